namespace BACnet.Types
{
    /// <summary>
    /// Bit positions 0 to 3 of the status flags bit string, in the standard's order.
    /// </summary>
    public enum BACnetStatusFlagsBits
    {
        IN_ALARM = 0,
        FAULT = 1,
        OVERRIDDEN = 2,
        OUT_OF_SERVICE = 3
    }
}
