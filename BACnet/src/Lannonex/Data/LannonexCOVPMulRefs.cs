/*
 * Holds one monitored property in three slots: the property reference, the time-stamp flag and an
 * optional real COV increment, which comes last.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// One monitored property of a SubscribeCOVPropertyMultiple specification: the property, an
	/// optional COV increment and whether notifications carry a time stamp.
	/// </summary>
	[Serializable]
	public sealed class LannonexCOVPMulRefs : LannonexSequence {

		public LannonexCOVPMulRefs()
			: base(_Size) {
		}

		/// <summary>
		/// The increment slot is left empty here, so HasIncrement is false until Increment is
		/// assigned.
		/// </summary>
		public LannonexCOVPMulRefs(LannonexPropReference monitoredPropRef, bool timestamped)
			: base(_Size) {
			MonitoredPropRef = monitoredPropRef;
			Timestamped = timestamped;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.COVPMulRefs; }
		}

		public LannonexPropReference MonitoredPropRef {
			get { return Values[_MonitoredPropRef] as LannonexPropReference; }
			set { Values[_MonitoredPropRef] = value; }
		}

		public double Increment {
			// An empty slot reads as NaN. The setter always fills the slot, so after any
			// assignment, even of NaN, HasIncrement is true, and no member here empties the slot
			// again.
			get { var v = Values[_Increment] as LannonexReal; return v == null ? double.NaN : v.Value; }
			set { Values[_Increment] = new LannonexReal(value); }
		}

		public bool HasIncrement { get { return Values[_Increment] != null; } }

		public bool Timestamped {
			get { var v = Values[_Timestamped] as LannonexBoolean; return v != null && v.Value; }
			set { Values[_Timestamped] = new LannonexBoolean(value); }
		}

		private const int _Size = 3;
		private const int _MonitoredPropRef = 0;
		private const int _Timestamped = 1;
		private const int _Increment = 2;
	}
}
