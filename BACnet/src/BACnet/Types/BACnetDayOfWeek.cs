namespace BACnet.Types
{
    /// <summary>
    /// Values are the day-of-week octet of a BACnet date: 1 is Monday through 7 Sunday, 255 any day.
    /// One name per value, because day lists are built from Enum.GetValues.
    /// </summary>
    public enum BACnetDayOfWeek
    {
        BACNET_UNINITIALIZED_DATA = 0,
        Monday = 1,
        TUESDAY = 2,
        WEDNESDAY = 3,
        THURSDAY = 4,
        FRIDAY = 5,
        SATURDAY = 6,
        Sunday = 7,
        Unspecified = 255
    }
}
