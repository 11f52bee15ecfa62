namespace BACnet.Types
{
    /// <summary>
    /// Which count of a read-result list the native stack returns.
    /// </summary>
    public enum BACnetRPMResultCount
    {
        COUNT_ACTUAL = 0,
        COUNT_BUFFER = 1,
        COUNT_RETURNED = 2
    }
}
