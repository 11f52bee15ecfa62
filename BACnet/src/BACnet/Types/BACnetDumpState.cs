namespace BACnet.Types
{
    /// <summary>
    /// State word of a database dump, read from the native buffer as a 32-bit number.
    /// </summary>
    public enum BACnetDumpState
    {

    }
}
