/*
 * Holds an error class and an error code as two LannonexEnumerated slots of the base sequence,
 * read back as BACnetErrorClass and BACnetErrorCode.
 */
using System;
using System.Xml.Serialization;
using BACnet.Types;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnet Error: error class and error code.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(LannonexEnumerated))]
    public sealed class LannonexErrorType : LannonexSequence, ILannonexCloneable, ILannonexCloneable<LannonexErrorType> {
        const int _Size = 2;

        const int _ErrorClass = 0;
        const int _ErrorCode = 1;

        public LannonexErrorType() : base(_Size) {
        }

        public LannonexErrorType(BACnetErrorClass errorClass, BACnetErrorCode errorCode) : base(_Size) {
            ErrorClass = errorClass;
            ErrorCode = errorCode;
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.ErrorType; }
        }

        [XmlIgnore]
        public BACnetErrorClass ErrorClass {
            get {
                // An empty slot reads as the enum's default, so an unset class and the default
                // class look the same; ErrorCode does the same.
                if (Values[_ErrorClass] == null) return default(BACnetErrorClass);
                return (BACnetErrorClass)(Values[_ErrorClass] as LannonexEnumerated).EnumValue;
            }
            set { Values[_ErrorClass] = new LannonexEnumerated(value); }
        }

        [XmlIgnore]
        public BACnetErrorCode ErrorCode {
            get {
                if (Values[_ErrorCode] == null) return default(BACnetErrorCode);
                return (BACnetErrorCode)(Values[_ErrorCode] as LannonexEnumerated).EnumValue;
            }
            set { Values[_ErrorCode] = new LannonexEnumerated(value); }
        }

        public LannonexErrorType Clone() {
            // Built from the enum values, so slots empty in this instance come out filled with the
            // default values in the copy.
            return new LannonexErrorType(ErrorClass, ErrorCode);
        }

        public LannonexType CloneType() {
            return Clone();
        }

        /// <summary>
        /// The texts of class and code, for example "{Property, Unknown property}".
        /// </summary>
        public override string FormatDisplayString() {
            // Each enum is passed as an int to LannonexEnumerated for its display text. Empty
            // slots show the text of the default value.
            return "{" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetErrorClass), (int)ErrorClass) + ", "
                + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetErrorCode), (int)ErrorCode) + "}";
        }
    }
}
