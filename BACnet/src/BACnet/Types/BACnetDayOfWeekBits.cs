namespace BACnet.Types
{
    /// <summary>
    /// Bit positions 0 to 6 of a days-of-week bit string: bit 0 is Monday, bit 6 Sunday.
    /// </summary>
    public enum BACnetDayOfWeekBits
    {
        Monday = 0,
        Tuesday = 1,
        Wednesday = 2,
        Thursday = 3,
        Friday = 4,
        Saturday = 5,
        Sunday = 6
    }
}
