namespace BACnet.Types
{
    /// <summary>
    /// Values are the standard reject reasons 0 to 10; MAX_BACNET_REJECT_REASON (11) stands for no reject reason.
    /// </summary>
    public enum BACnetRejectReason
    {
        Other = 0,
        BufferOverflow = 1,
        InconsistentParameters = 2,
        InvalidParameterDataType = 3,
        InvalidTag = 4,
        MissingRequiredParameter = 5,
        ParameterOutOfRange = 6,
        TooManyArguments = 7,
        UndefinedEnumeration = 8,
        UnrecognizedService = 9,
        InvalidDataEncoding = 10,
        MAX_BACNET_REJECT_REASON = 11
    }
}
