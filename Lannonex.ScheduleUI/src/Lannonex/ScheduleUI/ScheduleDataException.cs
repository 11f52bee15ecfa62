/*
 * Holds the exception schedule for the editor. FillData loads each special event of an
 * Exception_Schedule as one named schedule, labelled by its period text, and GetExceptionSchedule
 * builds a new array back from them with each event's time values sorted by time. Periods that
 * reference a calendar are labelled with names looked up in the calendar list given to FillData.
 * AddSchedule, RemoveSchedules and SetPeriod change the list and raise the base class's change
 * events so views can redraw; FillData raises none itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// The exception schedule: one schedule per special event of the Exception_Schedule property,
    /// described by its period (calendar entry, or the name of the referenced calendar).
    /// </summary>
    public class ScheduleDataException : ScheduleData
    {
        private List<LannonexObjPropValues> calendarNames = new List<LannonexObjPropValues>();

        public List<LannonexObjPropValues> CalendarNames
        {
            get { return calendarNames; }
        }

        public void FillData(LannonexArray<LannonexSpecialEvent> exceptionSchedule, List<LannonexObjPropValues> calendarNames)
        {
            clearSchedules();
            // Assigned before the loop because GetPeriodText looks calendar names up in this list;
            // with null, references fall back to their identifier.
            this.calendarNames = calendarNames ?? new List<LannonexObjPropValues>();
            if (exceptionSchedule == null)
            {
                return;
            }
            foreach (LannonexSpecialEvent se in exceptionSchedule.Items)
            {
                // An empty array here lets later reads of TimeValues.Items, as in
                // GetExceptionSchedule, find an array.
                if (se.TimeValues == null)
                {
                    se.TimeValues = new LannonexArray<LannonexTimeValue>();
                }
                namedSchedules.Add(new NamedSchedule(GetPeriodText(se.Period), se));
            }
        }

        /// <summary>
        /// The Exception_Schedule property value as the editor holds it.
        /// </summary>
        public LannonexArray<LannonexSpecialEvent> GetExceptionSchedule()
        {
            var events = new List<LannonexSpecialEvent>(namedSchedules.Count);
            foreach (NamedSchedule ns in namedSchedules)
            {
                var se = (LannonexSpecialEvent)ns.LannonexSchedule;
                // Time values are ordered by Time.ToMilliseconds(), so edits made in any order
                // come out sorted; OrderBy is stable, so equal times keep their order.
                events.Add(new LannonexSpecialEvent(se.Period, new LannonexArray<LannonexTimeValue>(
                    se.TimeValues.Items.OrderBy(tv => tv.Time.ToMilliseconds())), se.EventPriority));
            }
            return new LannonexArray<LannonexSpecialEvent>(events);
        }

        /// <summary>
        /// The name of a calendar of the device, or its identifier if the device has no such calendar.
        /// </summary>
        public string GetCalendarName(LannonexObjectIdentifier calendarId)
        {
            foreach (LannonexObjPropValues cal in calendarNames)
            {
                // The first matching entry with a non-null object name gives the name.
                if (cal.ObjectID != null && cal.ObjectID.Equals(calendarId))
                {
                    foreach (LannonexPropValue pv in cal.PropValues)
                    {
                        if (pv.PropertyID == BACnetPropertyID.PROP_OBJECT_NAME && pv.Value != null)
                        {
                            return pv.Value.FormatDisplayString();
                        }
                    }
                }
            }
            // Without a match, the identifier's own display string; a null identifier gives an
            // empty text.
            return calendarId == null ? "" : calendarId.FormatDisplayString();
        }

        public string GetPeriodText(LannonexPeriod period)
        {
            if (period == null)
            {
                return "";
            }
            if (period.Tag == BACnetPeriodType.CalendarReference)
            {
                return Strings.IDS_CALENDAR + " " + GetCalendarName(period.CalReference);
            }
            return period.CalEntry == null ? "" : period.CalEntry.FormatDisplayString();
        }

        /// <summary>
        /// Adds a special event for today's date, priority 16, with no time values, and selects it.
        /// </summary>
        public void AddSchedule()
        {
            // The new event gets priority 16.
            var se = new LannonexSpecialEvent(new LannonexPeriod(new LannonexCalendarEntry(new LannonexDate(DateTime.Today))),
                new LannonexArray<LannonexTimeValue>(), 16);
            namedSchedules.Add(new NamedSchedule(GetPeriodText(se.Period), se));
            OnContentChanged(null);
            // Count - 1 is the new event's index: with three events before, it is 3.
            ChangeSelectedSchedules(new int[] { namedSchedules.Count - 1 });
        }

        public void RemoveSchedules(int[] indexes)
        {
            // Going from the highest index down keeps lower indexes valid: for {1, 3}, 3 is
            // removed, then 1. Out-of-range indexes are skipped.
            foreach (int i in indexes.Where(i => i >= 0 && i < namedSchedules.Count).OrderByDescending(i => i))
            {
                namedSchedules.RemoveAt(i);
            }
            OnContentChanged(null);
            // The old indexes may now point at other schedules, so the selection is emptied.
            ChangeSelectedSchedules(new int[0]);
        }

        /// <summary>
        /// Sets the period and priority of a special event.
        /// </summary>
        public void SetPeriod(int index, LannonexPeriod period, byte eventPriority)
        {
            // The index must be in range and name a special event.
            var se = (LannonexSpecialEvent)namedSchedules[index].LannonexSchedule;
            se.Period = period;
            se.EventPriority = eventPriority;
            // The description is recomputed so the list shows the new period.
            namedSchedules[index].Description = GetPeriodText(period);
            OnDataChanged(new DataChangedArgs(new int[] { index }));
        }
    }
}
