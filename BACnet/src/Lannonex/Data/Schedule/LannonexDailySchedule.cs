/*
 * Holds one day's time values as a sequence with a single slot, which keeps the list as a
 * LannonexArray. The parameterless constructor starts from an empty list.
 */
using System;
using System.Collections.Generic;

namespace Lannonex.Data.Schedule {
	/// <summary>
	/// The time values of one day of a weekly schedule.
	/// </summary>
	[Serializable]
	public sealed class LannonexDailySchedule : LannonexSequence {

		public LannonexDailySchedule()
			: this(new List<LannonexTimeValue>()) {
		}

		public LannonexDailySchedule(IEnumerable<LannonexTimeValue> timeValues)
			: base(_Size) {
			DaySchedule = new LannonexArray<LannonexTimeValue>(timeValues);
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_DAILY_SCHEDULE; }
		}

		public LannonexArray<LannonexTimeValue> DaySchedule {
			// The as cast returns null if the slot holds anything other than a LannonexArray of
			// time values.
			get { return Values[_DaySchedule] as LannonexArray<LannonexTimeValue>; }
			set { Values[_DaySchedule] = value; }
		}

		private const int _Size = 1;
		private const int _DaySchedule = 0;
	}
}
