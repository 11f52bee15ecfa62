namespace BACnet.Types
{
    /// <summary>
    /// Week-of-month octet of a BACnet week-and-day: 1 to 5 are the days 1-7 to 29-31, 6 the last seven
    /// days of the month.
    /// </summary>
    public enum BACnetWeekOfMonth
    {
        LAST_WEEK = 6
    }
}
