namespace BACnet.Types
{
    /// <summary>
    /// Access choice of the atomic file services: 0 stream access, 1 record access.
    /// </summary>
    public enum BACnetFileAccessType
    {
        Stream = 0,
        BACNET_FILE_STREAM = 0,
        STREAM_ACCESS = 0,
        Record = 1,
        BACNET_FILE_RECORD = 1
    }
}
