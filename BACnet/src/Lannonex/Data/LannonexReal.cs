/*
 * Wraps one float for BACnet REAL values. Comparison, equality and hashing come from float, and
 * text comes from float formatting. FormatDisplayString maps the three non-finite values to
 * resource texts and falls back to ToString for the rest.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet REAL (single precision) value.
    /// </summary>
    [Serializable]
    public sealed class LannonexReal : LannonexType, IFormattable, IComparable<LannonexReal>, ILannonexCloneable, ILannonexCloneable<LannonexReal> {
        private float value;

        public LannonexReal() {
        }

        public LannonexReal(float value) {
            this.value = value;
        }

        /// <summary>
        /// Stores the value at single precision, as BACnet carries it.
        /// </summary>
        public LannonexReal(double value) {
            // Narrowing can lose digits: 0.1 is stored as the nearest float, about
            // 0.100000001490116 when read back as a double, and values beyond float range become
            // infinity.
            this.value = (float)value;
        }

        [XmlAttribute("value")]
        public float Value {
            get { return value; }
            set { this.value = value; }
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.Real; }
        }

        public LannonexReal Clone() {
            return new LannonexReal(value);
        }

        public LannonexType CloneType() {
            return Clone();
        }

        /// <summary>
        /// A null other sorts first; float.CompareTo orders NaN below every number and equal to
        /// another NaN.
        /// </summary>
        public int CompareTo(LannonexReal other) {
            return other == null ? 1 : value.CompareTo(other.value);
        }

        /// <summary>
        /// float.Equals treats NaN as equal to NaN, which keeps Equals in step with CompareTo and
        /// GetHashCode.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as LannonexReal;
            return other != null && other.value.Equals(value);
        }

        public override int GetHashCode() {
            return value.GetHashCode();
        }

        public override string ToString() {
            return ToString(null, null);
        }

        /// <summary>
        /// NaN and the infinities read as the texts of the basic text resources.
        /// </summary>
        public override string FormatDisplayString() {
            if (float.IsNaN(value)) return LannonexTextManager.GetBasicTextResourceManager().GetString("double_nan");
            if (float.IsPositiveInfinity(value)) return LannonexTextManager.GetBasicTextResourceManager().GetString("double_pos_inf");
            if (float.IsNegativeInfinity(value)) return LannonexTextManager.GetBasicTextResourceManager().GetString("double_neg_inf");
            return ToString();
        }

        /// <summary>
        /// A null format gives general formatting and a null provider falls back to the current
        /// culture, so 1.5 reads as 1,5 under a culture that uses comma decimals.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider) {
            return value.ToString(format, formatProvider ?? CultureInfo.CurrentCulture);
        }
    }
}
