namespace BACnet.Types
{
    /// <summary>
    /// Result of a native stack call or of a request. Zero is success, so a native int result of 0 reads
    /// as Success and anything else as a failure; NoStatus is the same zero: a call the stack accepted,
    /// or a request that completed with no error status (BACnetRequest.Succeeded).
    /// </summary>
    public enum BACnetStatus
    {
        NoStatus = 0,
        Success = 0,
        BACNET_STATUS_OK = 0,
        BACNET_STATUS_SUCCESS = 0,
        Good = 0,
        Ok = 0,
        STATUS_GOOD = 0,
        STATUS_SUCCESS = 0,
        ErrorStatus = 1,
        AbortStatus = 2,
        RejectStatus = 3,
        TimeoutStatus = 4,
        STATUS_SERVICE_REQUEST_DENIED = 5
    }
}
