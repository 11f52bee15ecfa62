namespace BACnet.Types
{
    /// <summary>
    /// Who-Has selects the object either by identifier (0) or by name (1).
    /// </summary>
    public enum BACnetWhoHasType
    {
        Object = 0,
        ObjectName = 1
    }
}
