using System;

namespace BACnet.Types
{
    /// <summary>
    /// Masks of the status flags, 1 &lt;&lt; the bit position in BACnetStatusFlagsBits, so a bit string read
    /// as a number converts directly: in-alarm is bit 0 (1), out-of-service bit 3 (8).
    /// </summary>
    [Flags]
    public enum BACnetStatusFlags
    {
        None = 0,
        inAlarm = 1,
        fault = 2,
        overridden = 4,
        outOfService = 8
    }
}
