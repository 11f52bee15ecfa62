namespace BACnet.Types
{
    /// <summary>
    /// What a service hook reports to the native stack: OK (0) when the hook handled the indication.
    /// </summary>
    public enum BACnetHookStatus
    {
        OK = 0,
        UNHANDLED = 1
    }
}
