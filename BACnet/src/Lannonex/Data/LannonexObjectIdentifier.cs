using System;
using System.Diagnostics;
using System.Xml.Serialization;

using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// Representation of the BACnet object identifier with two primary components, namely
	/// the object type (upper 10 bits) and the instance number (lower 22 bits).
	/// <para>
	/// The object type and instance number are kept separately and exposed through
	/// separate get/set accessors; the combined uint value is available as Identifier.</para>
	/// </summary>
	[Serializable]
	[DebuggerDisplay("{" + nameof(Type) + "}({" + nameof(Data.LannonexObjectIdentifier.InstNum) + "})")]
	public sealed class LannonexObjectIdentifier : LannonexType, IComparable<LannonexObjectIdentifier>, IFormattable, ILannonexCloneable, ILannonexCloneable<LannonexObjectIdentifier>, IEquatable<LannonexObjectIdentifier> {
		BACnetObjectType objType;
		int instNum;


		public LannonexObjectIdentifier() { }

		public LannonexObjectIdentifier(uint identifier) {
			Identifier = identifier;
		}

		public LannonexObjectIdentifier(BACnetObjectType objType, int instNum) {
			this.objType = objType;
			this.instNum = instNum;
		}

		public override int GetHashCode() {
			// Hashes the packed value, so two instances that are equal by type and instance number
			// hash alike.
			return ToIdentifier(this.objType, this.instNum).GetHashCode();
		}

		public override bool Equals(object obj) {
			LannonexObjectIdentifier objid = obj as LannonexObjectIdentifier;
			if (objid == null) {
				return false;
			}

			return this.Equals(objid);
		}

		public bool Equals(LannonexObjectIdentifier other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}

			// Ignore C# type, comparing the object type and instance numbers is sufficient
			return this.Type == other.Type && this.InstNum == other.InstNum;
		}

		public static uint ToIdentifier(BACnetObjectType objType, int instNumber) {
			return ((uint)objType << 22) | ((uint)instNumber);
		}
		#region IFormattable

		public override string ToString() {
			return ToString(null, null);
		}

		public override string FormatDisplayString() {
			return ToString("D", null);
		}

		public string ToString(string format, IFormatProvider formatProvider) {
			if (string.IsNullOrEmpty(format)) {
				format = "G";
			}

			string typeValue;
			switch (format.ToUpperInvariant()) {
				case "D":
					typeValue = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)this.objType);
					break;
				case "G":
					typeValue = this.objType.ToString();
					break;
				default:
					// Only "G" (enum name) and "D" (display string) are accepted,
					// case-insensitively; null or empty means "G".
					throw new FormatException(getFormatExceptionText(format));
			}

			// Formats as "(type,instance)", e.g. "(8,1234)" style with the type text chosen above.
			return $"({typeValue},{this.instNum})";
		}

		#endregion

		#region Extended class LannonexType


		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.ObjectIdentifier; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Primitive; }
		}

		#endregion

		#region BACnetObjectIdentifier

		/// <summary>
		/// Get/Set Identifier as combination of ObjectType and InstanceNumber.
		/// </summary>
		[XmlAttribute("identifier")]
		public uint Identifier {
			// Packs type into the upper 10 bits and instance into the lower 22, e.g. type 8,
			// instance 1234 gives 8 << 22 | 1234 = 33555666. Bits of an instance above 0x3FFFFF
			// overlap the type bits.
			get { return (uint)((int)this.objType << 22) | ((uint)this.instNum); }
			set {
				// Unpacking masks the instance to 22 bits, so a value read back through this
				// setter always has an instance of at most 4194303.
				this.objType = (BACnetObjectType)(value >> 22);
				this.instNum = (int)(value & 0x3FFFFF);
			}
		}

		/// <summary>
		/// Gets/Sets the object type part of the identifier.
		/// </summary>
		[XmlIgnore]
		public BACnetObjectType Type {
			get { return this.objType; }
			set { this.objType = value; }
		}

		[XmlIgnore]
		public int InstNum {
			get { return this.instNum; }
			set { this.instNum = value; }
		}
		#endregion

		#region IComparable<LannonexObjectIdentifier> Member

		public int CompareTo(LannonexObjectIdentifier other) {
			// Orders by packed value, so type sorts first, then instance. Throws on a null other.
			return this.Identifier.CompareTo(other.Identifier);
		}

		#endregion

		#region ILannonexCloneable Member

		LannonexType ILannonexCloneable.CloneType() {
			return Clone();
		}

		#endregion

		#region ILannonexCloneable<LannonexObjectIdentifier> Member

		public LannonexObjectIdentifier Clone() {
			// A new instance with the same type and instance number; shares no state with the
			// original.
			return new LannonexObjectIdentifier(Type, InstNum);
		}

		#endregion
	}
}
