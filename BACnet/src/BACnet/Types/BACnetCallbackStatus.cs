namespace BACnet.Types
{
    /// <summary>
    /// What a property read/write callback reports to the native stack. Zero means the handler served
    /// the property; NOT_FOUND is the default when no handler takes it, ABORT makes the stack abort the
    /// request.
    /// </summary>
    public enum BACnetCallbackStatus
    {
        NOT_FOUND = 1,
        ABORT = 2
    }
}
