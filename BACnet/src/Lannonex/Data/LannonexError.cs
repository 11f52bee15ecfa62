/*
 * Represents a failed service as a choice of three alternatives: an abort reason or a reject
 * reason, each wrapped as LannonexEnumerated, or a LannonexErrorType with class and code. Each
 * setter stores its value and sets the tag at once. Each getter first checks the tag and throws
 * InvalidCastException when another alternative is held. ErrorClass and ErrorCode read through
 * ErrorType, so they throw the same way for aborts and rejects.
 */
using System;
using System.Xml.Serialization;
using BACnet.Types;

namespace Lannonex.Data {
    /// <summary>
    /// The failure of a BACnet service: an abort reason, a reject reason or an error (class and
    /// code), told apart by the tag.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(LannonexEnumerated))]
    [XmlInclude(typeof(LannonexErrorType))]
    public sealed class LannonexError : LannonexChoice, ILannonexCloneable, ILannonexCloneable<LannonexError> {
        /// <summary>
        /// Leaves value null and the tag at the int default of 0. FormatDisplayString then returns
        /// an empty string.
        /// </summary>
        public LannonexError() {
        }

        public LannonexError(BACnetAbortReason abortReason) {
            AbortReason = abortReason;
        }

        public LannonexError(BACnetRejectReason rejectReason) {
            RejectReason = rejectReason;
        }

        public LannonexError(BACnetErrorClass errorClass, BACnetErrorCode errorCode)
            : this(new LannonexErrorType(errorClass, errorCode)) {
        }

        public LannonexError(LannonexErrorType errorType) {
            ErrorType = errorType;
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.Error; }
        }

        public BACnetFailureType Tag {
            // Casts the stored int as is. A tag outside the enum's members, set through TagValue,
            // still casts without error.
            get { return (BACnetFailureType)tag; }
        }

        protected override string getDisplayStringForTag() {
            // Looks up the display text of the tag's BACnetFailureType member through
            // LannonexEnumerated, instead of the bare number the base prints.
            return LannonexEnumerated.GetDisplayStringForType(typeof(BACnetFailureType), tag);
        }

        [XmlIgnore]
        public BACnetAbortReason AbortReason {
            get {
                if (Tag != BACnetFailureType.Abort) throw new InvalidCastException();
                return (BACnetAbortReason)(value as LannonexEnumerated).EnumValue;
            }
            set {
                this.value = new LannonexEnumerated(value);
                tag = (int)BACnetFailureType.Abort;
            }
        }

        [XmlIgnore]
        public BACnetRejectReason RejectReason {
            get {
                if (Tag != BACnetFailureType.Reject) throw new InvalidCastException();
                return (BACnetRejectReason)(value as LannonexEnumerated).EnumValue;
            }
            set {
                this.value = new LannonexEnumerated(value);
                tag = (int)BACnetFailureType.Reject;
            }
        }

        [XmlIgnore]
        public LannonexErrorType ErrorType {
            get {
                if (Tag != BACnetFailureType.Error) throw new InvalidCastException();
                return value as LannonexErrorType;
            }
            set {
                // Null is refused, so this setter never tags a null value as an error.
                if (value == null) throw new ArgumentNullException();
                this.value = value;
                tag = (int)BACnetFailureType.Error;
            }
        }

        [XmlIgnore]
        public BACnetErrorClass ErrorClass {
            get { return ErrorType.ErrorClass; }
        }

        [XmlIgnore]
        public BACnetErrorCode ErrorCode {
            get { return ErrorType.ErrorCode; }
        }

        public LannonexError Clone() {
            var copy = new LannonexError();
            copy.tag = tag;
            var cloneable = value as ILannonexCloneable;
            // Copies tag and value together. The value is cloned when it supports
            // ILannonexCloneable and shared otherwise, so any of the three alternatives, or an
            // empty error, copies without tag checks.
            copy.value = cloneable != null ? cloneable.CloneType() : value;
            return copy;
        }

        public LannonexType CloneType() {
            return Clone();
        }

        /// <summary>
        /// The text of the reason, or of class and code for an error.
        /// </summary>
        public override string FormatDisplayString() {
            // An error built with the parameterless constructor has no value and shows as an empty
            // string.
            if (value == null) return String.Empty;
            return value.FormatDisplayString();
        }
    }
}
