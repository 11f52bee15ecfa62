namespace BACnet.Types
{
    /// <summary>
    /// Kind of failure a native error structure holds.
    /// </summary>
    public enum BACnetFailureType
    {
        Error = 0,
        BACNET_FAILURE_ERROR = 0,
        Reject = 1,
        BACNET_FAILURE_REJECT = 1,
        Abort = 2,
        BACNET_FAILURE_ABORT = 2
    }
}
