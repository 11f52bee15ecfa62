namespace BACnet.Types
{
    /// <summary>
    /// Choice numbers of a calendar entry: date, date range or week-and-day.
    /// </summary>
    public enum BACnetCalendarEntryType
    {
        Date = 0,
        DateRange = 1,
        Range = 1,
        WeekNDay = 2
    }
}
