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
			get { return increment ?? double.NaN; }
			set { increment = value; }
		}

		public bool HasIncrement { get { return increment.HasValue; } }

		public bool Timestamped { get; set; }

		private double? increment;

		private const int _Size = 1;
		private const int _MonitoredPropRef = 0;
	}
}
