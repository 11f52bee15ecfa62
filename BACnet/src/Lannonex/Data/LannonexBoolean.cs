/*
 * Wraps a bool as a BACnet value that can be cloned and compared by value. It is shown either as
 * resource text or as the plain .NET bool string.
 */
using System;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet BOOLEAN value.
    /// </summary>
    [Serializable]
    public sealed class LannonexBoolean : LannonexType, ILannonexCloneable, ILannonexCloneable<LannonexBoolean> {
        private bool value;

        public LannonexBoolean() {
        }

        public LannonexBoolean(bool value) {
            this.value = value;
        }

        [XmlAttribute("value")]
        public bool Value {
            get { return value; }
            set { this.value = value; }
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.Boolean; }
        }

        /// <summary>
        /// A new instance with the same value, so changing the copy leaves this one as it is.
        /// </summary>
        public LannonexBoolean Clone() {
            return new LannonexBoolean(value);
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public override bool Equals(object obj) {
            var other = obj as LannonexBoolean;
            return other != null && other.value == value;
        }

        public override int GetHashCode() {
            // Equal values give equal hashes, matching Equals, which compares only the wrapped
            // bool.
            return value ? 1 : 0;
        }

        /// <summary>
        /// The localized true/false text.
        /// </summary>
        public override string FormatDisplayString() {
            // Looks up the resource key boolean_true or boolean_false through the text manager, so
            // the word shown depends on the resources. ToString instead gives True or False.
            return LannonexTextManager.GetBasicTextResourceManager().GetString(value ? "boolean_true" : "boolean_false");
        }

        public override string ToString() {
            return value.ToString();
        }
    }
}
