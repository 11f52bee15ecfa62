using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Text;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet SEQUENCE: a fixed number of slots, each holding a Lannonex value or null. Derived
    /// classes name the slots through typed properties.
    /// </summary>
    [Serializable]
    public abstract class LannonexSequence : LannonexType {
        private LannonexType[] values;

        protected LannonexSequence() {
            values = new LannonexType[0];
        }

        protected LannonexSequence(int size) {
            values = new LannonexType[size];
        }

        /// <summary>
        /// The slots of the sequence.
        /// </summary>
        [XmlArray("values")]
        public LannonexType[] Values {
            get { return values; }
            set {
                if (value == null) throw new ArgumentNullException();
                values = value;
            }
        }

        /// <summary>
        /// The name of slot slotIndex of a sequence type: from its nested enum Property where it has
        /// one, else from its slot constants (for example _DeviceID gives "Device ID").
        /// </summary>
        public static string GetDisplayStringForType(Type sequenceType, int slotIndex) {
            Type slots = sequenceType.GetNestedType("Property");
            if (slots != null && slots.IsEnum && Enum.IsDefined(slots, slotIndex)) {
                return splitWords(Enum.GetName(slots, slotIndex));
            }
            foreach (var field in sequenceType.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)) {
                if (field.IsLiteral && field.FieldType == typeof(int) && field.Name.StartsWith("_") && field.Name != "_Size"
                    && (int)field.GetRawConstantValue() == slotIndex) {
                    return splitWords(field.Name.Substring(1));
                }
            }
            return slotIndex.ToString();
        }

        private static string splitWords(string name) {
            return Regex.Replace(name, @"(?<=[a-z])(?=[A-Z])", " ");
        }

        public override BasicTypes BasicType {
            get { return BasicTypes.Sequence; }
        }

        /// <summary>
        /// Equal when the other value is of the same class and every slot is equal.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as LannonexSequence;
            if (other == null || other.GetType() != GetType() || other.values.Length != values.Length) return false;
            for (int i = 0; i < values.Length; i++) {
                if (!Equals(values[i], other.values[i])) return false;
            }
            return true;
        }

        public override int GetHashCode() {
            int hash = values.Length;
            foreach (var v in values) {
                if (v != null) hash = hash * 31 + v.GetHashCode();
            }
            return hash;
        }

        /// <summary>
        /// The display strings of the slots in braces, empty slots left blank.
        /// </summary>
        public override string FormatDisplayString() {
            var sb = new StringBuilder();
            sb.Append('{');
            for (int i = 0; i < values.Length; i++) {
                if (i > 0) sb.Append(", ");
                if (values[i] != null) sb.Append(values[i].FormatDisplayString());
            }
            sb.Append('}');
            return sb.ToString();
        }

        public override string ToString() {
            return FormatDisplayString();
        }
    }
}
