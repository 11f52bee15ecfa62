namespace BACnet.Types
{
    /// <summary>
    /// Selects one APDU setting of the native client configuration.
    /// </summary>
    public enum BACnetAPDUPropType
    {
        MaxLength = 0,
        MaxSegments = 1,
        WindowSize = 2,
        SegmentTimeout = 3,
        Timeout = 4,
        NumRetries = 5,
        MaxSegToSend = 6,
        RouteResolutionTimeout = 7,
        RouteResolutionRetries = 8
    }
}
