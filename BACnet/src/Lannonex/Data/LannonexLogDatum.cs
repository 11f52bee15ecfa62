using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// The datum of a trend-log record: the logged value and its record type. The typed getters
	/// read the value for the matching record type.
	/// </summary>
	[Serializable]
	public sealed class LannonexLogDatum : LannonexChoice {

		public LannonexLogDatum() {
		}

		public LannonexLogDatum(LannonexType value, BACnetLogRecordType logRecordType) {
			Value = value;
			tag = (int)logRecordType;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.LogDatum; }
		}

		public BACnetLogRecordType Tag {
			get { return (BACnetLogRecordType)tag; }
		}

		public int EnumValue {
			get { return ((LannonexEnumerated)Value).EnumValue; }
		}

		public double RealValue {
			get { return ((LannonexReal)Value).Value; }
		}

		public int SignedValue {
			get { return ((LannonexInteger)Value).Value; }
		}

		public uint UnsignedValue {
			get { return ((LannonexUnsigned)Value).Value; }
		}
	}
}
