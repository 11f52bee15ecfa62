using System;

namespace Lannonex.Data {
    /// <summary>
    /// The BACnet NULL value (for example a relinquished priority or an unset schedule value).
    /// </summary>
    [Serializable]
    public sealed class LannonexNull : LannonexType, ILannonexCloneable, ILannonexCloneable<LannonexNull> {
        public LannonexNull() {
        }

        /// <summary>
        /// The text shown for a NULL value.
        /// </summary>
        public static string NullValueText {
            get { return LannonexTextManager.GetBasicTextResourceManager().GetString("null_value"); }
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.Null; }
        }

        public LannonexNull Clone() {
            return new LannonexNull();
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public override bool Equals(object obj) {
            return obj is LannonexNull;
        }

        public override int GetHashCode() {
            return 0;
        }

        public override string ToString() {
            return NullValueText;
        }
    }
}
