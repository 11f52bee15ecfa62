/*
 * Models one priority array slot as a choice: Value holds the payload and the tag field records
 * which kind it is. Each typed setter replaces Value and sets tag together. The matching getter
 * throws InvalidCastException unless the tag agrees, so Tag is the guide to which getter may be
 * read. The parameterless constructor starts in the Null state.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// One slot of a priority array: null (relinquished) or a value of the commandable types.
	/// Tag holds the data type of the value.
	/// </summary>
	[Serializable]
	public sealed class LannonexPriorityValue : LannonexChoice {

		/// <summary>
		/// Fills Value with a LannonexNull and sets the Null tag, so a new slot reads as
		/// relinquished and its Value is not null.
		/// </summary>
		public LannonexPriorityValue() {
			Value = new LannonexNull();
			tag = (int)BACnetDataType.Null;
		}

		/// <summary>
		/// A plain int becomes an Enumerated value, not a Signed one; use the LannonexInteger
		/// overload for a signed integer.
		/// </summary>
		public LannonexPriorityValue(int value) {
			EnumValue = value;
		}

		public LannonexPriorityValue(uint value) {
			UnsignedValue = value;
		}

		/// <summary>
		/// The double is handed to LannonexReal, so the slot carries a Float tag rather than
		/// Double.
		/// </summary>
		public LannonexPriorityValue(double value) {
			RealValue = value;
		}

		public LannonexPriorityValue(LannonexInteger value) {
			IntegerValue = value;
		}

		public LannonexPriorityValue(LannonexDouble value) {
			DoubleValue = value;
		}

		public LannonexPriorityValue(LannonexCharString value) {
			CharStringValue = value;
		}

		public LannonexPriorityValue(LannonexOctetString value) {
			OctetStringValue = value;
		}

		public LannonexPriorityValue(LannonexBitString value) {
			BitStringValue = value;
		}

		public LannonexPriorityValue(LannonexTime value) {
			TimeValue = value;
		}

		public LannonexPriorityValue(LannonexDate value) {
			DateValue = value;
		}

		public LannonexPriorityValue(LannonexDateTime value) {
			DateTimeValue = value;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_PRIORITY_ARRAY_ITEM; }
		}

		public BACnetDataType Tag {
			get { return (BACnetDataType)tag; }
		}

		/// <summary>
		/// True only while the tag is Null; any typed setter clears it.
		/// </summary>
		public bool IsNull {
			get { return Tag == BACnetDataType.Null; }
		}

		/// <summary>
		/// Valid only while Tag is Enumerated; after RealValue = 1.5, for example, the tag is Float
		/// and this getter throws.
		/// </summary>
		public int EnumValue {
			get {
				if (Tag != BACnetDataType.Enumerated)
					throw new InvalidCastException();
				return ((LannonexEnumerated)Value).EnumValue;
			}
			set {
				Value = new LannonexEnumerated(value);
				tag = (int)BACnetDataType.Enumerated;
			}
		}

		public uint UnsignedValue {
			get {
				if (Tag != BACnetDataType.Unsigned)
					throw new InvalidCastException();
				return ((LannonexUnsigned)Value).Value;
			}
			set {
				Value = new LannonexUnsigned(value);
				tag = (int)BACnetDataType.Unsigned;
			}
		}

		/// <summary>
		/// LannonexReal keeps single precision, so setting 0.1 reads back as about
		/// 0.100000001490116.
		/// </summary>
		public double RealValue {
			get {
				if (Tag != BACnetDataType.Float)
					throw new InvalidCastException();
				return ((LannonexReal)Value).Value;
			}
			set {
				Value = new LannonexReal(value);
				tag = (int)BACnetDataType.Float;
			}
		}

		/// <summary>
		/// The object setters store the given reference as is, null included, and still change the
		/// tag, so Tag can name a type while Value is null.
		/// </summary>
		public LannonexInteger IntegerValue {
			get {
				if (Tag != BACnetDataType.Signed)
					throw new InvalidCastException();
				return Value as LannonexInteger;
			}
			set {
				Value = value;
				tag = (int)BACnetDataType.Signed;
			}
		}

		public LannonexDouble DoubleValue {
			get {
				if (Tag != BACnetDataType.Double)
					throw new InvalidCastException();
				return Value as LannonexDouble;
			}
			set {
				Value = value;
				tag = (int)BACnetDataType.Double;
			}
		}

		public LannonexCharString CharStringValue {
			get {
				if (Tag != BACnetDataType.CharString)
					throw new InvalidCastException();
				return Value as LannonexCharString;
			}
			set {
				Value = value;
				tag = (int)BACnetDataType.CharString;
			}
		}

		public LannonexOctetString OctetStringValue {
			get {
				if (Tag != BACnetDataType.OctetString)
					throw new InvalidCastException();
				return Value as LannonexOctetString;
			}
			set {
				Value = value;
				tag = (int)BACnetDataType.OctetString;
			}
		}

		public LannonexBitString BitStringValue {
			get {
				if (Tag != BACnetDataType.BitString)
					throw new InvalidCastException();
				return Value as LannonexBitString;
			}
			set {
				Value = value;
				tag = (int)BACnetDataType.BitString;
			}
		}

		public LannonexTime TimeValue {
			get {
				if (Tag != BACnetDataType.Time)
					throw new InvalidCastException();
				return Value as LannonexTime;
			}
			set {
				Value = value;
				tag = (int)BACnetDataType.Time;
			}
		}

		public LannonexDate DateValue {
			get {
				if (Tag != BACnetDataType.Date)
					throw new InvalidCastException();
				return Value as LannonexDate;
			}
			set {
				Value = value;
				tag = (int)BACnetDataType.Date;
			}
		}

		public LannonexDateTime DateTimeValue {
			get {
				if (Tag != BACnetDataType.DateTime)
					throw new InvalidCastException();
				return Value as LannonexDateTime;
			}
			set {
				Value = value;
				tag = (int)BACnetDataType.DateTime;
			}
		}
	}
}
