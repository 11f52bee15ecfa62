using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// A property of an object, with an optional array index.
	/// </summary>
	[Serializable]
	public sealed class LannonexObjPropReference : LannonexSequence, IComparable<LannonexObjPropReference> {

		public LannonexObjPropReference()
			: base(_Size) {
		}

		public LannonexObjPropReference(LannonexObjectIdentifier objectID, BACnetPropertyID propertyID, int? arrayIndex = null)
			: base(_Size) {
			ObjectID = objectID;
			PropertyID = propertyID;
			ArrayIndex = arrayIndex;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_OBJPROP_REFERENCE; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		public LannonexObjectIdentifier ObjectID {
			get { return Values[_ObjectID] as LannonexObjectIdentifier; }
			set { Values[_ObjectID] = value; }
		}

		public BACnetPropertyID PropertyID {
			get { return Values[_PropertyID] == null ? default(BACnetPropertyID) : (BACnetPropertyID)((LannonexEnumerated)Values[_PropertyID]).EnumValue; }
			set { Values[_PropertyID] = new LannonexEnumerated((int)value, typeof(BACnetPropertyID)); }
		}

		/// <summary>
		/// Null (or -1) when the reference is to the whole property.
		/// </summary>
		public int? ArrayIndex {
			get { var v = Values[_ArrayIndex] as LannonexInteger; return v == null ? (int?)null : v.Value; }
			set { Values[_ArrayIndex] = value.HasValue ? new LannonexInteger(value.Value) : null; }
		}

		/// <summary>
		/// Equal when object, property and array index are equal (no index equals -1).
		/// </summary>
		public override bool Equals(object obj) {
			return CompareTo(obj as LannonexObjPropReference) == 0;
		}

		public override int GetHashCode() {
			return (ObjectID == null ? 0 : ObjectID.GetHashCode()) ^ ((int)PropertyID << 8) ^ (ArrayIndex ?? -1);
		}

		/// <summary>
		/// Orders by object, then property, then array index.
		/// </summary>
		public int CompareTo(LannonexObjPropReference other) {
			if (other == null)
				return 1;
			int result = ObjectID.CompareTo(other.ObjectID);
			if (result != 0)
				return result;
			result = PropertyID.CompareTo(other.PropertyID);
			if (result != 0)
				return result;
			return (ArrayIndex ?? -1).CompareTo(other.ArrayIndex ?? -1);
		}

		private const int _Size = 3;
		private const int _ObjectID = 0;
		private const int _PropertyID = 1;
		private const int _ArrayIndex = 2;
	}
}
