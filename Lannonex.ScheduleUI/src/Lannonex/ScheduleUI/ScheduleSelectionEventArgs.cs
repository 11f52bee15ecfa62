/*
 * Event data that carries a start index and a count, both fixed at construction with read-only
 * public access.
 */
using System;

namespace Lannonex.ScheduleUI
{
    public class ScheduleSelectionEventArgs : EventArgs
    {
        public ScheduleSelectionEventArgs(int firstSelectionIndex, int Count)
        {
            FirstSelectionIndex = firstSelectionIndex;
            this.Count = Count;
        }

        public int FirstSelectionIndex { get; private set; }
        public int Count { get; private set; }
    }
}
