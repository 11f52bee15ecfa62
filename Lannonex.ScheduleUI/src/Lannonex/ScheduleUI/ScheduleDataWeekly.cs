using System;
using System.Collections.Generic;
using System.Linq;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// The weekly schedule: seven schedules, Monday to Sunday, one per daily schedule of the
    /// Weekly_Schedule property.
    /// </summary>
    public class ScheduleDataWeekly : ScheduleData
    {
        /// <summary>
        /// Takes the daily schedules of the property (a missing day gets an empty one); the editor
        /// changes them in place.
        /// </summary>
        public void FillData(LannonexArray<LannonexDailySchedule> weeklySchedule)
        {
            clearSchedules();
            for (int day = 0; day < 7; day++)
            {
                LannonexDailySchedule daily = (weeklySchedule != null && day < weeklySchedule.Count) ? weeklySchedule[day] : null;
                if (daily == null)
                {
                    daily = new LannonexDailySchedule();
                }
                if (daily.DaySchedule == null)
                {
                    daily.DaySchedule = new LannonexArray<LannonexTimeValue>();
                }
                string text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetDayOfWeek), day + 1);
                namedSchedules.Add(new NamedSchedule(text, daily));
            }
        }

        /// <summary>
        /// The Weekly_Schedule property value as the editor holds it: seven daily schedules, each
        /// with its time values ordered by time.
        /// </summary>
        public LannonexArray<LannonexDailySchedule> GetWeeklySchedule()
        {
            var days = new List<LannonexDailySchedule>(namedSchedules.Count);
            foreach (NamedSchedule ns in namedSchedules)
            {
                days.Add(new LannonexDailySchedule(ns.ScheduleArray.Items.OrderBy(tv => tv.Time.ToMilliseconds())));
            }
            return new LannonexArray<LannonexDailySchedule>(days);
        }
    }
}
