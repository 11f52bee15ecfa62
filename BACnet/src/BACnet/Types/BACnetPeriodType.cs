/*
 * Period kinds: a calendar entry is 0 or a calendar reference is 1.
 */
namespace BACnet.Types
{
    public enum BACnetPeriodType
    {
        CalendarEntry = 0,
        CalendarReference = 1
    }
}
