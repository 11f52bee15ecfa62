namespace BACnet.Types
{
    /// <summary>
    /// Trace event ids written when a service hook handler throws; each hook has its own id.
    /// </summary>
    public enum BACnetErrorEvents
    {
        ExceptionInWhoHasHook = 1,
        ExceptionInWhoIsHook = 2,
        ExceptionInIAmHook = 3,
        ExceptionInNetworkEventHook = 4,
        ExceptionInIHaveHook = 5,
        ExceptionInCOVNotifHook = 6,
        ExceptionInCovMultipleEvent = 7,
        ExceptionInEventNotifHook = 8,
        ExceptionInCreateObjectHook = 9,
        ExceptionInDeleteObjectHook = 10
    }
}
