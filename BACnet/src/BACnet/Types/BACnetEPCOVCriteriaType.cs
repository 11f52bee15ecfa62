namespace BACnet.Types
{
    /// <summary>
    /// Choice numbers of the change-of-value criteria: 0 bitmask, 1 referenced property increment.
    /// </summary>
    public enum BACnetEPCOVCriteriaType
    {
        BitString = 0,
        BITMASK = 0,
        COV_Subscribed_Properties = 0,
        Increment = 1,
        COV_Referenced_Property = 1,
        ReferencedPropertyIncrement = 1
    }
}
