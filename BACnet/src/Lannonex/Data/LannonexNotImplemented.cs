/*
 * Represents a value of a data type the library does not convert. It carries no data, so any two
 * instances compare equal, all share hash code 0, and each clone is a new empty instance.
 */
using System;

namespace Lannonex.Data {
    /// <summary>
    /// Stands for a property value whose data type this library does not convert.
    /// </summary>
    [Serializable]
    public sealed class LannonexNotImplemented : LannonexType, ILannonexCloneable, ILannonexCloneable<LannonexNotImplemented> {
        public LannonexNotImplemented() {
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.NotImplemented; }
        }

        public LannonexNotImplemented Clone() {
            return new LannonexNotImplemented();
        }

        public LannonexType CloneType() {
            return Clone();
        }

        public override bool Equals(object obj) {
            return obj is LannonexNotImplemented;
        }

        public override int GetHashCode() {
            return 0;
        }

        public override string ToString() {
            // Looks up the text under the key not_implemented_value in the library's basic
            // resource manager on every call.
            return LannonexTextManager.GetBasicTextResourceManager().GetString("not_implemented_value");
        }
    }
}
