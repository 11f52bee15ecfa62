/*
 * Wraps a single 32-bit unsigned number as a BACnet Unsigned value. Equality, hashing and ordering
 * all go through the stored number. Formatting also goes through it, using the current culture
 * unless a provider is given. Clone returns a new instance holding the same number, and CloneType
 * returns that same copy typed as LannonexType.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet Unsigned Integer value.
    /// </summary>
    [Serializable]
    public sealed class LannonexUnsigned : LannonexType, IFormattable, IComparable<LannonexUnsigned>, ILannonexCloneable, ILannonexCloneable<LannonexUnsigned> {
        private uint value;

        public LannonexUnsigned() {
        }

        public LannonexUnsigned(uint value) {
            this.value = value;
        }

        [XmlAttribute("value")]
        public uint Value {
            get { return value; }
            set { this.value = value; }
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.Unsigned; }
        }

        public LannonexUnsigned Clone() {
            return new LannonexUnsigned(value);
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public int CompareTo(LannonexUnsigned other) {
            // A null other ranks below any instance, so a sort puts nulls first. Otherwise the
            // uint comparison decides: for example, 3 against 7 gives a negative result.
            return other == null ? 1 : value.CompareTo(other.value);
        }

        public override bool Equals(object obj) {
            var other = obj as LannonexUnsigned;
            // Only another LannonexUnsigned with the same number is equal. A boxed uint of the
            // same number is not equal, because the as cast yields null.
            return other != null && other.value == value;
        }

        public override int GetHashCode() {
            return value.GetHashCode();
        }

        public override string ToString() {
            return ToString(null, null);
        }

        public string ToString(string format, IFormatProvider formatProvider) {
            // A null provider falls back to the current culture, and a null format gives the
            // general format, so 42 prints as "42".
            return value.ToString(format, formatProvider ?? CultureInfo.CurrentCulture);
        }

        public static implicit operator uint(LannonexUnsigned unsignedValue) {
            // A null reference throws NullReferenceException here, because the field is read
            // without a check.
            return unsignedValue.value;
        }
    }
}
