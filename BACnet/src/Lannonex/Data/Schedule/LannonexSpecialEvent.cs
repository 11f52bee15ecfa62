/*
 * Keeps a special event's period and time values in two slots of the base sequence. EventPriority
 * is a plain property outside those slots. LannonexTimeValueMerger and LannonexTimeValueBuilder
 * read these members to resolve a day's values.
 */
using System;

namespace Lannonex.Data.Schedule {
	/// <summary>
	/// An exception schedule entry: a period, the time values that apply in it and their priority.
	/// </summary>
	[Serializable]
	public sealed class LannonexSpecialEvent : LannonexSequence {

		/// <summary>
		/// The default priority is 16. LannonexTimeValueBuilder ranks it below any event with a
		/// smaller number.
		/// </summary>
		public LannonexSpecialEvent()
			: this(new LannonexPeriod(), new LannonexArray<LannonexTimeValue>(), 16) {
		}

		public LannonexSpecialEvent(LannonexPeriod period, LannonexArray<LannonexTimeValue> timeValues, byte eventPriority)
			: base(_Size) {
			Period = period;
			TimeValues = timeValues;
			EventPriority = eventPriority;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_SPECIAL_EVENT; }
		}

		public LannonexPeriod Period {
			get { return Values[_Period] as LannonexPeriod; }
			set { Values[_Period] = value; }
		}

		public LannonexArray<LannonexTimeValue> TimeValues {
			get { return Values[_TimeValues] as LannonexArray<LannonexTimeValue>; }
			set { Values[_TimeValues] = value; }
		}

		public byte EventPriority { get; set; }

		private const int _Size = 2;
		private const int _Period = 0;
		private const int _TimeValues = 1;
	}
}
