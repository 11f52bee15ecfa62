using System;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet OCTET STRING value. The display format "A" shows it as an address (4 and 16 bytes
    /// as an IPv4 or IPv6 address, a 6-byte B/IP MAC as a.b.c.d:port, a 1-byte MS/TP MAC as its
    /// number); otherwise as hex bytes.
    /// </summary>
    [Serializable]
    public sealed class LannonexOctetString : LannonexType, IFormattable, ILannonexCloneable, ILannonexCloneable<LannonexOctetString> {
        private byte[] octetString;
        private string displayStringFormat;

        public LannonexOctetString() {
            octetString = new byte[0];
        }

        /// <summary>
        /// A zeroed octet string of the given length.
        /// </summary>
        public LannonexOctetString(int length) {
            octetString = new byte[length];
        }

        /// <summary>
        /// A zeroed octet string of the given length, shown in the given display format.
        /// </summary>
        public LannonexOctetString(int length, string displayStringFormat) {
            octetString = new byte[length];
            this.displayStringFormat = displayStringFormat;
        }

        /// <summary>
        /// Holds a copy of the bytes.
        /// </summary>
        public LannonexOctetString(byte[] octetString) {
            this.octetString = octetString == null ? new byte[0] : (byte[])octetString.Clone();
        }

        /// <summary>
        /// The bytes themselves; callers may fill them in place.
        /// </summary>
        [XmlArray("octetString")]
        public byte[] OctetString {
            get { return octetString; }
            set { octetString = value ?? new byte[0]; }
        }

        [XmlAttribute("format")]
        public string DisplayStringFormat {
            get { return displayStringFormat; }
            set { displayStringFormat = value; }
        }

        [XmlIgnore]
        public int Length {
            get { return octetString.Length; }
        }

        public override BasicTypes BasicType {
            get { return BasicTypes.StandardArray; }
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.OctetString; }
        }

        public LannonexOctetString Clone() {
            var copy = new LannonexOctetString(octetString);
            copy.displayStringFormat = displayStringFormat;
            return copy;
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public override bool Equals(object obj) {
            var other = obj as LannonexOctetString;
            if (other == null || other.octetString.Length != octetString.Length) return false;
            for (int i = 0; i < octetString.Length; i++) {
                if (other.octetString[i] != octetString[i]) return false;
            }
            return true;
        }

        public override int GetHashCode() {
            int hash = octetString.Length;
            foreach (byte b in octetString) hash = hash * 31 + b;
            return hash;
        }

        public override string ToString() {
            return ToString(displayStringFormat, null);
        }

        /// <summary>
        /// "A" formats as an address, "G" (or none) as hex bytes separated by '-'.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider) {
            if (String.IsNullOrEmpty(format)) format = "G";
            switch (format.ToUpperInvariant()) {
                case "A":
                    if (octetString.Length == 4 || octetString.Length == 16) {
                        return new IPAddress(octetString).ToString();
                    }
                    if (octetString.Length == 6) {
                        return String.Format("{0}.{1}.{2}.{3}:{4}", octetString[0], octetString[1], octetString[2], octetString[3], (octetString[4] << 8) | octetString[5]);
                    }
                    if (octetString.Length == 1) {
                        return octetString[0].ToString();
                    }
                    goto case "G";
                case "G":
                    var sb = new StringBuilder();
                    for (int i = 0; i < octetString.Length; i++) {
                        if (i > 0) sb.Append('-');
                        sb.Append(octetString[i].ToString("X2"));
                    }
                    return sb.ToString();
                default:
                    throw new FormatException(getFormatExceptionText(format));
            }
        }
    }
}
