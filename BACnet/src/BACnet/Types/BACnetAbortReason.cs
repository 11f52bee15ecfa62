namespace BACnet.Types
{
    /// <summary>
    /// Values are the standard abort reasons 0 to 11; MAX_BACNET_ABORT_REASON (12) stands for no abort reason.
    /// </summary>
    public enum BACnetAbortReason
    {
        OTHER = 0,
        BufferOverflow = 1,
        InvalidApduInThisState = 2,
        PreemptedByHigherPriorityTask = 3,
        SegmentationNotSupported = 4,
        SecurityError = 5,
        InsufficientSecurity = 6,
        WindowSizeOutOfRange = 7,
        ApplicationExceededReplyTime = 8,
        OutOfResources = 9,
        TsmTimeout = 10,
        ApduTooLong = 11,
        MAX_BACNET_ABORT_REASON = 12
    }
}
