/*
 * Stores a property identifier and an array index in two slots of the base sequence; both
 * constructors fill both slots, with -1 standing for no index.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// A property identifier with an array index (-1: the whole property).
	/// </summary>
	[Serializable]
	public sealed class LannonexPropReference : LannonexSequence {

		public LannonexPropReference()
			: this(default(BACnetPropertyID), -1) {
		}

		public LannonexPropReference(BACnetPropertyID propertyID, int arrayIndex = -1)
			: base(_Size) {
			PropertyID = propertyID;
			ArrayIndex = arrayIndex;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.PropReference; }
		}

		public BACnetPropertyID PropertyID {
			get { return Values[_PropertyID] == null ? default(BACnetPropertyID) : (BACnetPropertyID)((LannonexEnumerated)Values[_PropertyID]).EnumValue; }
			set { Values[_PropertyID] = new LannonexEnumerated((int)value, typeof(BACnetPropertyID)); }
		}

		/// <summary>
		/// An empty slot reads as 0, which HasArrayIndex counts as an index; only -1 means the
		/// whole property.
		/// </summary>
		public int ArrayIndex {
			get { var v = Values[_ArrayIndex] as LannonexInteger; return v == null ? 0 : v.Value; }
			set { Values[_ArrayIndex] = new LannonexInteger(value); }
		}

		public bool HasArrayIndex { get { return ArrayIndex != -1; } }

		/// <summary>
		/// Equal when property and array index are equal.
		/// </summary>
		public override bool Equals(object obj) {
			LannonexPropReference other = obj as LannonexPropReference;
			return other != null && other.PropertyID == PropertyID && other.ArrayIndex == ArrayIndex;
		}

		/// <summary>
		/// Multiplying by 397 spreads the identifier before the XOR with the index; for identifier
		/// 85 and index -1, 33745 ^ -1 gives -33746.
		/// </summary>
		public override int GetHashCode() {
			return ((int)PropertyID * 397) ^ ArrayIndex;
		}

		private const int _Size = 2;
		private const int _PropertyID = 0;
		private const int _ArrayIndex = 1;
	}
}
