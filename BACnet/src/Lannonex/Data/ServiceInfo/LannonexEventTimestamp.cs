using System;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
    /// <summary>
    /// The time stamp of an event as the services hand it on: one number and its kind (file time
    /// of a date-time or a time, or a sequence number).
    /// </summary>
    [Serializable]
    public sealed class LannonexEventTimestamp : LannonexType, IComparable<LannonexEventTimestamp>, ILannonexCloneable, ILannonexCloneable<LannonexEventTimestamp> {
        private long value;
        private BACnetTimestampType type;

        public LannonexEventTimestamp() {
        }

        public LannonexEventTimestamp(long value, BACnetTimestampType type) {
            this.value = value;
            this.type = type;
        }

        /// <summary>
        /// The file time (date-time and time) or the sequence number.
        /// </summary>
        public long Value {
            get { return value; }
            set { this.value = value; }
        }

        public BACnetTimestampType Type {
            get { return type; }
            set { type = value; }
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.EventTimestamp; }
        }

        public LannonexTimestamp ToLannonexTimestamp() {
            return new LannonexTimestamp(value, type);
        }

        public LannonexEventTimestamp Clone() {
            return new LannonexEventTimestamp(value, type);
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public int CompareTo(LannonexEventTimestamp other) {
            if (other == null) return 1;
            if (other.type != type) return ((int)type).CompareTo((int)other.type);
            return value.CompareTo(other.value);
        }

        public override bool Equals(object obj) {
            var other = obj as LannonexEventTimestamp;
            return other != null && other.type == type && other.value == value;
        }

        public override int GetHashCode() {
            return value.GetHashCode() ^ (int)type;
        }

        public override string FormatDisplayString() {
            return ToLannonexTimestamp().FormatDisplayString();
        }

        public override string ToString() {
            return FormatDisplayString();
        }
    }
}
