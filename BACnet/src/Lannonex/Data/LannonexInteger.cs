/*
 * Wraps a signed 32-bit integer as a BACnet value with value equality, ordering and formatting.
 * Clone builds a new instance with the same number. Equality and the hash code both use only that
 * number, so equal instances hash alike. XML serialization writes the number as an attribute named
 * value.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet Signed Integer value.
    /// </summary>
    [Serializable]
    public sealed class LannonexInteger : LannonexType, IFormattable, IComparable<LannonexInteger>, ILannonexCloneable, ILannonexCloneable<LannonexInteger> {
        private int value;

        public LannonexInteger() {
        }

        public LannonexInteger(int value) {
            this.value = value;
        }

        [XmlAttribute("value")]
        public int Value {
            get { return value; }
            set { this.value = value; }
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.Integer; }
        }

        public LannonexInteger Clone() {
            return new LannonexInteger(value);
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public int CompareTo(LannonexInteger other) {
            // A null other counts as smaller, so any instance sorts after null.
            return other == null ? 1 : value.CompareTo(other.value);
        }

        public override bool Equals(object obj) {
            var other = obj as LannonexInteger;
            return other != null && other.value == value;
        }

        public override int GetHashCode() {
            // The integer itself is the hash, so 5 hashes to 5.
            return value;
        }

        public override string ToString() {
            return ToString(null, null);
        }

        public string ToString(string format, IFormatProvider formatProvider) {
            // With no provider the current culture formats the number, and a null format gives the
            // general form.
            return value.ToString(format, formatProvider ?? CultureInfo.CurrentCulture);
        }
    }
}
