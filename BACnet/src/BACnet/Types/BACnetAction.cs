namespace BACnet.Types
{
    /// <summary>
    /// Values are the standard action numbers: 0 direct (OFF), 1 reverse (ON).
    /// </summary>
    public enum BACnetAction
    {
        OFF = 0,
        ON = 1
    }
}
