using System;

namespace Lannonex.Data.Schedule {
	/// <summary>
	/// A time of day and the value a schedule takes from then on (real, unsigned, enumerated or
	/// null).
	/// </summary>
	[Serializable]
	public class LannonexTimeValue : LannonexSequence {

		public LannonexTimeValue()
			: base(_Size) {
		}

		public LannonexTimeValue(LannonexTime time, LannonexType value)
			: base(_Size) {
			Time = time;
			Value = value;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.TimeValue; }
		}

		public LannonexTime Time {
			get { return Values[_Time] as LannonexTime; }
			set { Values[_Time] = value; }
		}

		public LannonexType Value {
			get { return Values[_Value]; }
			set { Values[_Value] = value; }
		}

		private const int _Size = 2;
		private const int _Time = 0;
		private const int _Value = 1;
	}
}
