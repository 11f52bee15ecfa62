/*
 * Stores an accumulator record in four positions of the base Values list, with typed properties
 * over them. The two counters are wrapped in LannonexUnsigned and the status in LannonexEnumerated
 * on set. Getters unwrap them, or give null or a default for an empty slot.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// One record of an accumulator: time stamp, present and accumulated value and status.
	/// </summary>
	[Serializable]
	public sealed class LannonexAccumulatorRecord : LannonexSequence {

		/// <summary>
		/// Leaves all four slots empty, so getters return null, or the zero value of the status
		/// enum, until each is set.
		/// </summary>
		public LannonexAccumulatorRecord()
			: base(_Size) {
		}

		public LannonexAccumulatorRecord(LannonexDateTime timestamp, uint presentValue, uint accumulatedValue,
			BACnetAccumulatorStatus accumulatorStatus)
			: base(_Size) {
			Timestamp = timestamp;
			PresentValue = new LannonexUnsigned(presentValue);
			AccumulatedValue = new LannonexUnsigned(accumulatedValue);
			AccumulatorStatus = accumulatorStatus;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_ACCUMULATOR_RECORD; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		public LannonexDateTime Timestamp {
			get { return Values[_Timestamp] as LannonexDateTime; }
			set { Values[_Timestamp] = value; }
		}

		public LannonexUnsigned PresentValue {
			get { return Values[_PresentValue] as LannonexUnsigned; }
			set { Values[_PresentValue] = value; }
		}

		public LannonexUnsigned AccumulatedValue {
			get { return Values[_AccumulatedValue] as LannonexUnsigned; }
			set { Values[_AccumulatedValue] = value; }
		}

		public BACnetAccumulatorStatus AccumulatorStatus {
			// An empty slot reads as the zero value of BACnetAccumulatorStatus. The setter stores
			// typeof(BACnetAccumulatorStatus) beside the number.
			get { return Values[_AccumulatorStatus] == null ? default(BACnetAccumulatorStatus) : (BACnetAccumulatorStatus)((LannonexEnumerated)Values[_AccumulatorStatus]).EnumValue; }
			set { Values[_AccumulatorStatus] = new LannonexEnumerated((int)value, typeof(BACnetAccumulatorStatus)); }
		}

		/// <summary>
		/// _Size is the slot count passed to the base constructor; the four indexes below stay
		/// distinct and below it.
		/// </summary>
		private const int _Size = 4;
		private const int _Timestamp = 0;
		private const int _PresentValue = 1;
		private const int _AccumulatedValue = 2;
		private const int _AccumulatorStatus = 3;
	}
}
