/*
 * Defines a contract for reading and writing a device's calendar entries, with device and calendar
 * named by object identifiers.
 */
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    public interface ILannonexServiceAdapter
    {
        /// <summary>
        /// Returns success as a bool, handing back entries, name, description and error text
        /// through out parameters.
        /// </summary>
        bool ReadCalendar(
            LannonexObjectIdentifier deviceId, LannonexObjectIdentifier calendarId, out LannonexArray<LannonexCalendarEntry> calEntries,
            out string ObjName, out string Description, out string errorDetails);

        bool WriteCalendar(
            LannonexObjectIdentifier deviceId, LannonexObjectIdentifier calendarId, LannonexArray<LannonexCalendarEntry> calEntries,
            out string errorDetails);
    }
}
