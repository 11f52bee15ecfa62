/*
 * Maps each named schedule to a date one day apart from a fixed start date, so schedules can be
 * addressed by date. Create rebuilds the table, AddSchedule appends the next day, and the lookups
 * turn a date back into an index or description.
 */
using System;
using System.Collections.Generic;

namespace Lannonex.ScheduleUI
{
    class NamedScheduleMapper
    {
        /// <summary>
        /// Index n maps to n days after this date, so index 2 is 3 January 2013.
        /// </summary>
        readonly DateTime startDate = new DateTime(2013, 1, 1);

        public NamedScheduleMapper()
        {
            ScheduleLookupTable = new List<DateTime>(32);
        }

        public List<DateTime> ScheduleLookupTable { get; private set; }

        public ScheduleData ScheduleData { get; private set; }

        public void Create(ScheduleData scheduleData)
        {
            ScheduleData = scheduleData;
            // Clearing first stops old entries from shifting the new indexes.
            ScheduleLookupTable.Clear();

            DateTime date = startDate;
            NamedSchedule[] schedules = ScheduleData.GetAllNamedSchedules();
            if (schedules != null)
            {
                foreach (var schedule in schedules)
                {
                    ScheduleLookupTable.Add(date);
                    date = date.AddDays(1);
                }
            }
        }

        internal void AddSchedule()
        {
            DateTime date = startDate;

            // An empty table starts at the start date, matching index 0.
            if (ScheduleLookupTable.Count > 0)
            {
                date = ScheduleLookupTable[ScheduleLookupTable.Count - 1];
                date = date.AddDays(1);
            }

            ScheduleLookupTable.Add(date);
        }

        public int GetScheduleIndex(DateTime date)
        {
            int idx = 0;
            foreach(var t in ScheduleLookupTable)
            {
                // Year and day of year are compared, so the time of day is ignored.
                if (t.Year == date.Year && t.DayOfYear == date.DayOfYear)
                    return idx;
                idx++;
            }
            return -1;
        }

        public string GetScheduleDescription(DateTime date)
        {
            int idx = 0;
            foreach (var t in ScheduleLookupTable)
            {
                // Only the day of year is matched, and a description is returned only for a date
                // in the start year.
                if (t.DayOfYear == date.DayOfYear)
                {
                    if (date.Year == startDate.Year)
                        return ScheduleData.GetDescription(idx);
                }
                idx++;
            }
            return "???";
        }
    }
}
