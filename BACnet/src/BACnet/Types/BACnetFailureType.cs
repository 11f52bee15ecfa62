namespace BACnet.Types
{
    /// <summary>
    /// Kind of failure a native error structure holds.
    /// </summary>
    public enum BACnetFailureType
    {
        Error = 0,
        BACNET_FAILURE_ERROR = 0,
        Abort = 1,
        BACNET_FAILURE_ABORT = 1,
        Reject = 2,
        BACNET_FAILURE_REJECT = 2
    }
}
