using System;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet CHOICE: one value and the tag that says which of the alternatives it is. Derived
    /// classes give the tag its enum type and name the alternatives.
    /// </summary>
    [Serializable]
    public abstract class LannonexChoice : LannonexType, IFormattable {
        protected LannonexType value;
        protected int tag;

        protected LannonexChoice() {
        }

        /// <summary>
        /// The chosen value.
        /// </summary>
        public LannonexType Value {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// The tag as a number, for serialization.
        /// </summary>
        [XmlAttribute("tag")]
        public int TagValue {
            get { return tag; }
            set { tag = value; }
        }

        public override BasicTypes BasicType {
            get { return BasicTypes.Opaque; }
        }

        /// <summary>
        /// The display text of the tag.
        /// </summary>
        protected virtual string getDisplayStringForTag() {
            return tag.ToString();
        }

        public override bool Equals(object obj) {
            var other = obj as LannonexChoice;
            return other != null && other.GetType() == GetType() && other.tag == tag && Equals(other.value, value);
        }

        public override int GetHashCode() {
            return tag ^ (value == null ? 0 : value.GetHashCode());
        }

        public override string ToString() {
            return ToString(null, null);
        }

        public override string FormatDisplayString() {
            return ToString("D", null);
        }

        public string ToString(string format) {
            return ToString(format, null);
        }

        /// <summary>
        /// "T" gives the text of the tag, "G" and "D" the display text of the value ("" for none).
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider) {
            if (String.IsNullOrEmpty(format)) format = "G";
            switch (format.ToUpperInvariant()) {
                case "T":
                    return getDisplayStringForTag();
                case "G":
                case "D":
                    return value == null ? String.Empty : value.FormatDisplayString();
                default:
                    throw new FormatException(getFormatExceptionText(format));
            }
        }
    }
}
