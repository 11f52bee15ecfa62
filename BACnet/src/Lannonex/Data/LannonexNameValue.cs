/*
 * Pairs a name, stored as a LannonexCharString, with an optional value of any LannonexType in a
 * two-slot sequence. Setting a null name or value empties its slot.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// A name with an optional value.
	/// </summary>
	[Serializable]
	public sealed class LannonexNameValue : LannonexSequence {

		public LannonexNameValue()
			: base(_Size) {
		}

		public LannonexNameValue(string name)
			: base(_Size) {
			Name = name;
		}

		public LannonexNameValue(string name, LannonexType value)
			: base(_Size) {
			Name = name;
			Value = value;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_NAME_VALUE; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		public string Name {
			get { var v = Values[_Name] as LannonexCharString; return v == null ? null : v.Value; }
			set { Values[_Name] = value == null ? null : new LannonexCharString(value); }
		}

		public LannonexType Value {
			get { return Values[_Value]; }
			set { Values[_Value] = value; }
		}

		/// <summary>
		/// True for any stored value, including a LannonexNull, since only an empty slot reads as
		/// null.
		/// </summary>
		public bool ValueIsPresent { get { return Value != null; } }

		private const int _Size = 2;
		/// <summary>
		/// The value is slot 0 and the name is slot 1, the reverse of the constructor's argument
		/// order.
		/// </summary>
		private const int _Value = 0;
		private const int _Name = 1;
	}
}
