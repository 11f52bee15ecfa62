/*
 * Wraps a .NET string as a BACnet character string whose text is never null. It compares ordinally
 * and clones by value.
 */
using System;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet CharacterString value. The text is held as a .NET string; the character set it
    /// travels in is chosen when it is sent.
    /// </summary>
    [Serializable]
    public sealed class LannonexCharString : LannonexType, IComparable<LannonexCharString>, ILannonexCloneable, ILannonexCloneable<LannonexCharString> {
        private string value = String.Empty;

        public LannonexCharString() {
        }

        public LannonexCharString(string value) {
            // Null becomes the empty string here and in the setter, so value is never null and
            // GetHashCode, Equals and CompareTo use it without checks.
            this.value = value ?? String.Empty;
        }

        [XmlAttribute("value")]
        public string Value {
            get { return value; }
            set { this.value = value ?? String.Empty; }
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.CharacterString; }
        }

        public LannonexCharString Clone() {
            return new LannonexCharString(value);
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public int CompareTo(LannonexCharString other) {
            // Culture-independent comparison by UTF-16 code units, and any instance sorts after
            // null. For example "B" sorts before "a", because 'B' is 0x42 and 'a' is 0x61.
            return other == null ? 1 : String.CompareOrdinal(value, other.value);
        }

        public override bool Equals(object obj) {
            var other = obj as LannonexCharString;
            // Case-sensitive ordinal equality, consistent with CompareTo returning 0.
            return other != null && other.value == value;
        }

        public override int GetHashCode() {
            return value.GetHashCode();
        }

        public override string ToString() {
            return value;
        }
    }
}
