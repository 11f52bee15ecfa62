using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// One value of a trend-log-multiple record and its data type. The typed getters
	/// read the value for the matching record type.
	/// </summary>
	[Serializable]
	public sealed class LannonexLogRecordMultipleEntry : LannonexChoice {

		public LannonexLogRecordMultipleEntry() {
		}

		public LannonexLogRecordMultipleEntry(LannonexType value, BACnetLogRecordMultipleDataType dataType) {
			Value = value;
			tag = (int)dataType;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.LogRecordMultipleEntry; }
		}

		public BACnetLogRecordMultipleDataType Tag {
			get { return (BACnetLogRecordMultipleDataType)tag; }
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
