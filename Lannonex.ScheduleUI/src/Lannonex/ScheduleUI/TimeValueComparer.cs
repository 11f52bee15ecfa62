using System.Collections.Generic;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// Orders time values by their time of day.
    /// </summary>
    internal class TimeValueComparer : IComparer<LannonexTimeValue>
    {
        public int Compare(LannonexTimeValue x, LannonexTimeValue y)
        {
            return x.Time.CompareTo(y.Time);
        }
    }
}
