namespace BACnet.Types
{
    /// <summary>
    /// Zero selects a calendar entry and one a calendar reference.
    /// </summary>
    public enum BACnetPeriodType
    {
        CalendarEntry = 0,
        CalendarReference = 1,

        // Names 001 (BACnet.Access) uses for the same values.
        calendarEntry = CalendarEntry,
        calendarReference = CalendarReference
    }
}
