/*
 * Checks a weekly schedule's round trip: seven daily schedules are loaded into ScheduleDataWeekly,
 * read back as named schedules, reduced by the editor's internal TimeValueProfile to the value
 * changes it draws, and written back as the weekly property. Monday is given out of time order and
 * with a repeated value, so both the reduction and the re-ordering show. The other six days stay
 * empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using Lannonex.ScheduleUI;
using Xunit;

namespace ValbeRix.Tests.Lannonex
{
    public class WeeklyScheduleTests
    {
        /// <summary>
        /// Builds a time value at a whole hour and minute with seconds and hundredths zero, which
        /// is why the times below print as hh:mm:00.00.
        /// </summary>
        private static LannonexTimeValue tv(byte hour, byte minute, LannonexType value)
        {
            return new LannonexTimeValue(new LannonexTime(hour, minute, 0, 0), value);
        }

        [Fact]
        public void DailySchedulesGiveTheValueChangesOfEachDayAndComeBackOrderedByTime()
        {
            // Given unsorted: 17:00 null comes first, and 12:00 repeats the 21.5 set at 08:00.
            var monday = new LannonexDailySchedule(new[] {
                tv(17, 0, new LannonexNull()), tv(8, 0, new LannonexReal(21.5)), tv(12, 0, new LannonexReal(21.5)), tv(13, 0, new LannonexReal(19.0)) });
            var days = new List<LannonexDailySchedule> { monday };
            for (int i = 1; i < 7; i++) days.Add(new LannonexDailySchedule());

            var data = new ScheduleDataWeekly();
            // InitObjData is called before FillData; the display values checked below are read
            // through this same data object.
            data.InitObjData(BACnetObjectType.OBJECT_ANALOG_VALUE, "°C", 0.1, null);
            data.FillData(new LannonexArray<LannonexDailySchedule>(days));

            NamedSchedule[] schedules = data.GetAllNamedSchedules();
            Assert.Equal(7, schedules.Length);

            // The periods the editor draws: each value change of the day, a repeated value left out.
            Type profileType = typeof(ScheduleData).Assembly.GetType("Lannonex.ScheduleUI.TimeValueProfile");
            // TimeValueProfile is not public, so it is looked up by name, and the true argument
            // lets Activator use its non-public constructor.
            object profile = Activator.CreateInstance(profileType, true);
            var changes = ((IEnumerable)profileType.GetMethod("Process").Invoke(profile,
                new object[] { data, schedules[0].ScheduleArray.Items })).Cast<LannonexTimeValue>().ToList();
            // Traced: sorted, Monday is 08:00 21.5, 12:00 21.5, 13:00 19.0, 17:00 null; 12:00
            // repeats 21.5 and is dropped, leaving three changes.
            Assert.Equal(new[] { "08:00:00.00", "13:00:00.00", "17:00:00.00" }, changes.Select(c => c.Time.ToString()));
            Assert.Equal(21.5, data.GetDisplayValueNative(changes[0].Value));
            Assert.Equal(19.0, data.GetDisplayValueNative(changes[1].Value));
            Assert.Equal(LannonexType.BACnetAppDataType.Null, changes[2].Value.AppDataType);

            // Back to the property: seven days, the time values of each ordered by time.
            LannonexArray<LannonexDailySchedule> weekly = data.GetWeeklySchedule();
            Assert.Equal(7, weekly.Count);
            // All four entries come back, 12:00 included, now in time order: the property keeps
            // the repeat that the editor's view leaves out.
            Assert.Equal(new[] { "08:00:00.00", "12:00:00.00", "13:00:00.00", "17:00:00.00" },
                weekly[0].DaySchedule.Items.Select(t => t.Time.ToString()));
            Assert.Equal(new[] { 21.5, 21.5, 19.0 }, weekly[0].DaySchedule.Items.Take(3).Select(t => (double)((LannonexReal)t.Value).Value));
            // The last of the seven days was filled empty and stays empty.
            Assert.Empty(weekly[6].DaySchedule.Items);
        }
    }
}
