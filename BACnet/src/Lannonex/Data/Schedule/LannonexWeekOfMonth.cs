namespace Lannonex.Data.Schedule {
    /// <summary>
    /// The week of the month of a LannonexWeekNDay. Values are those of the BACnet week-of-month
    /// octet: 1 to 5 are the days 1-7 to 29-31, 6 the last seven days, 255 any week.
    /// </summary>
    public enum LannonexWeekOfMonth {
        Days1To7 = 1,
        Days8To14 = 2,
        Days15To21 = 3,
        Days22To28 = 4,
        Days29To31 = 5,
        DaysLast7 = 6,
        LAST_WEEK = DaysLast7,
        Unspecified = 255
    }
}
