/*
 * Event data carrying a LannonexTime, built from an existing time or from an hour and minute.
 */
using System;
using Lannonex.Data;


namespace Lannonex.ScheduleUI
{
	public class LannonexTimeEventArgs : EventArgs
	{
		
		public LannonexTimeEventArgs(byte hour, byte minute)
		{
			this.Time = new LannonexTime(hour, minute, 0, 0);
		}
		
		public LannonexTimeEventArgs(LannonexTime time)
		{
			this.Time = time;
		}
		
		public LannonexTime Time { get; private set; }
		
	}
}
