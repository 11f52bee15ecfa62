namespace BACnet.Types
{
    /// <summary>
    /// Values are the standard error code numbers; MAX_BACNET_ERROR_CODE (0xFFFF) stands for no error
    /// code.
    /// </summary>
    public enum BACnetErrorCode
    {
        Other = 0,
        ERROR_CODE_OTHER = 0,
        DynamicCreationNotSupported = 4,
        MissingRequiredParameter = 16,
        Timeout = 30,
        UNKNOWN_OBJECT = 31,
        MAX_BACNET_ERROR_CODE = 65535
    }
}
