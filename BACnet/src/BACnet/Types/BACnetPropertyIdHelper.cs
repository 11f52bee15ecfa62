namespace BACnet.Types
{
    /// <summary>
    /// Tells standard property identifiers from proprietary ones (ASHRAE 135: 0 to 511 and from
    /// 4194304 on are the standard's, 512 to 4194303 are for vendors).
    /// </summary>
    public static class BACnetPropertyIdHelper
    {
        public static bool IsStandard(BACnetPropertyID propertyId)
        {
            uint id = (uint)propertyId;
            return id <= 511 || id >= 4194304;
        }
    }
}
