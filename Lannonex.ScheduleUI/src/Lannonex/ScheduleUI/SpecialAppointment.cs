/*
 * Wraps one schedule time/value entry as a scheduler appointment. The constructor puts it on the
 * given date at the entry's hour and minute, and sets its summary, background and status.
 * MoveTimeValue writes a dragged-to time back into the entry. If the day changes, it moves the
 * entry's reference from the old day's named schedule to the new one, using indexes from the
 * mapper. Both paths finish by rebuilding the tooltip from the reference time.
 */
using Lannonex.Data;
using System;
using System.Diagnostics;
using Telerik.WinControls.UI;

namespace Lannonex.ScheduleUI
{
    /*
    * This class is used for the appointment objects that are attached to the scheduler in the selected schedule list.
    */
    class SpecialAppointment : Appointment
    {
        private const int TentativeStatusId = 4;

        public SpecialAppointment() : base() { }

        public LannonexTimeValueDerived TimeValue { get; private set; }
        public DateTime MappedDate { get; private set; }

        public SpecialAppointment(ColorMapper colorMapper, ScheduleData scheduleData, DateTime date, LannonexTimeValueDerived tv)
        {
            TimeValue = tv;

            // Seconds are dropped, so an entry at 08:30:45 starts at 08:30 on the given date.
            var time = new TimeSpan(tv.Time.Hour, tv.Time.Minute, 0);
            Start = date.Add(time);
            MappedDate = Start;
            // Every entry gets a fixed 15-minute block on the canvas, whatever its real extent.
            Duration = new TimeSpan(0, 15, 0);

            // For event canvas
            Summary = scheduleData.GetDisplayValueText(tv.Value);
            // An invalid data type has no native value to map, so the mapper's null background is
            // used instead.
            if( tv.Value.AppDataType != Lannonex.Data.LannonexType.BACnetAppDataType.Invalid )
            {
                var x = scheduleData.GetDisplayValueNative(tv.Value);
                BackgroundId = colorMapper.GetBackgroundId(x);
            }
            else
            {
                BackgroundId = colorMapper.BackgroundIdNull;
            }
            // Times with wildcard fields are marked with the tentative status.
            if( TimeValue.Reference.Time.HasWildcards )
            {
                StatusId = TentativeStatusId;
            }

            updateToolTipText();
        }

        internal void MoveTimeValue(ScheduleData scheduleData, NamedScheduleMapper scheduleMapper, DateTime newDateTime)
        {
            TimeValue.UpdateTime((byte)newDateTime.Hour, (byte)newDateTime.Minute, (byte)newDateTime.Second, 0);
            Trace.WriteLine(string.Format("TimeValue moved (newDateTime={0})", newDateTime.ToString()));
            // Only the calendar day is compared, so a move within the same day leaves the schedule
            // arrays untouched.
            if( MappedDate.Year != newDateTime.Year || MappedDate.Month != newDateTime.Month || MappedDate.Day != newDateTime.Day )
            {
                // It's moved into a different day, so we have to remove it from its original array
                var schedules = scheduleData.GetAllNamedSchedules();
                // The old index is looked up at midnight of the mapped day, while the new one uses
                // the full new time.
                var oldIndex = scheduleMapper.GetScheduleIndex(new DateTime(MappedDate.Year, MappedDate.Month, MappedDate.Day));
                var oldSchedule = schedules[oldIndex];
                oldSchedule.ScheduleArray.Items.Remove(TimeValue.Reference);

                // Now we add it to the new array.
                var newIndex = scheduleMapper.GetScheduleIndex(newDateTime);
                var newSchedule = schedules[newIndex];
                newSchedule.ScheduleArray.Items.Add(TimeValue.Reference);
                Trace.WriteLine(string.Format("TimeValue moved to other schedule (srcIndex={0}, dstIndex={1})", oldIndex, newIndex));
            }
            // MappedDate is updated after the array move, so the next move compares against the
            // new day.
            MappedDate = newDateTime;
            updateToolTipText();
        }

        private void updateToolTipText()
        {
            ToolTipText = TimeValue.Reference.Time.ToString() + " " + Summary;
        }
    }
}
