/*
 * Wraps BACnet values for the Lannonex data layer in three shapes. LannonexEnumerated holds an int
 * together with the enum Type it belongs to, and builds its display text from an event hook, then
 * a resource lookup, then the bare number, with a native rewrite in demo mode. The choice types
 * (event log datum, event parameter) hold one Value and an int tag drawn from a BACnet enum; their
 * typed setters write the value and the tag together, and their getters refuse a tag that does not
 * match. The sequence types keep each field in a fixed slot of the inherited Values array, indexed
 * by private constants. Several sequence getters create a default object the first time they read
 * an empty slot, so a read can change the instance. Display text for choice tags goes through
 * LannonexEnumerated.GetDisplayStringForType.
 */
using System;
using System.Net.Mime;
using System.Resources;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using BACnet.Types;
using ALROREN.Common.Control;
using System.Runtime.InteropServices;

namespace Lannonex.Data {
    #region Enumerated

    /// <summary>
    /// Only the number is a DataMember here; the enum type travels separately as its name through
    /// EnumTypeName, so a value read back is only typed again if that name resolves.
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class LannonexEnumerated : LannonexType, IFormattable, ILannonexCloneable, ILannonexCloneable<LannonexEnumerated> {
        #region memeber variables

        /// <summary>
        /// Raw number of the enum member. The value -1 means "not available" to
        /// GetDisplayStringForType whenever a type is known.
        /// </summary>
        [DataMember(Name=@"enumValue",Order=1)]
        private int enumValue;
        /// <summary>
        /// When null the instance is untyped: GetEnumValue&lt;T&gt; accepts any enum T,
        /// IsEnumeration&lt;T&gt; is false for every T, and the resource lookup is skipped, so
        /// display falls back to the number.
        /// </summary>
        private Type enumType;
        /// <summary>
        /// Text returned for the value -1 in place of a resource lookup.
        /// </summary>
        private static string Label_NotAvailable = @"-/-";

        #endregion

        #region constructors

        /// <summary>
        /// Leaves the value 0 and the type null; serializers need this form and fill the fields
        /// afterwards.
        /// </summary>
        public LannonexEnumerated() {
        }

        /// <summary>
        /// The value stays 0 until it is set.
        /// </summary>
        public LannonexEnumerated(Type enumType) {
            this.enumType = enumType;
        }

        /// <summary>
        /// Neither argument is checked: the Type may be any type and the number need not name a
        /// member.
        /// </summary>
        public LannonexEnumerated(int enumValue, Type enumType) {
            this.enumValue = enumValue;
            this.enumType = enumType;
        }

        /// <summary>
        /// Takes the value as any number or enum member.
        /// </summary>
        public LannonexEnumerated(IConvertible enumValue, Type enumType)
            : this(enumValue.ToInt32(null), enumType) {
        }

        /// <summary>
        /// Untyped, so the value displays as its number unless a RetrieveEnumText handler supplies
        /// text.
        /// </summary>
        public LannonexEnumerated(int enumValue) {
            this.enumValue = enumValue;
        }

        /// <summary>
        /// Each typed constructor below goes through SetEnumValue&lt;T&gt;, which stores the
        /// member's number and records typeof(T). For example, building from a BACnetReliability
        /// member makes IsEnumeration&lt;BACnetReliability&gt;() true and lets
        /// GetEnumValue&lt;BACnetReliability&gt;() succeed.
        /// </summary>
        public LannonexEnumerated(BACnetUnits unit) {
            SetEnumValue(unit);
        }

        public LannonexEnumerated(BACnetDeviceStatus deviceStatus) {
            SetEnumValue(deviceStatus);
        }

        public LannonexEnumerated(BACnetReliability reliability) {
            SetEnumValue(reliability);
        }

        public LannonexEnumerated(BACnetPolarity polarity) {
            SetEnumValue(polarity);
        }

        public LannonexEnumerated(BACnetEventState eventState) {
            SetEnumValue(eventState);
        }

        public LannonexEnumerated(BACnetEventType eventType) {
            SetEnumValue(eventType);
        }

        public LannonexEnumerated(BACnetFaultParamType faultType) {
            SetEnumValue(faultType);
        }

        public LannonexEnumerated(BACnetObjectType objectType) {
            SetEnumValue(objectType);
        }

        public LannonexEnumerated(BACnetNotifyType notifyType) {
            SetEnumValue(notifyType);
        }

        public LannonexEnumerated(BACnetAction action) {
            SetEnumValue(action);
        }

        public LannonexEnumerated(BACnetSegmentation segmentation) {
            SetEnumValue(segmentation);
        }

        public LannonexEnumerated(BACnetStatus status) {
            SetEnumValue(status);
        }

        public LannonexEnumerated(BACnetBinaryPV binaryPV) {
            SetEnumValue(binaryPV);
        }

        public LannonexEnumerated(BACnetPropertyID propertyID) {
            SetEnumValue(propertyID);
        }

        public LannonexEnumerated(BACnetAbortReason abortReason) {
            SetEnumValue(abortReason);
        }

        public LannonexEnumerated(BACnetRejectReason rejectReason) {
            SetEnumValue(rejectReason);
        }

        public LannonexEnumerated(BACnetErrorClass errorClass) {
            SetEnumValue(errorClass);
        }

        public LannonexEnumerated(BACnetErrorCode errorCode) {
            SetEnumValue(errorCode);
        }

        public LannonexEnumerated(BACnetProgramError programError) {
            SetEnumValue(programError);
        }

        /// <summary>
        /// Records BACnetEngineeringUnits as the type, which differs from the BACnetUnits
        /// constructor above, so IsEnumeration and GetEnumValue tell the two apart even when the
        /// numbers are equal.
        /// </summary>
        public LannonexEnumerated(BACnetEngineeringUnits units) {
            SetEnumValue(units);
        }

        public LannonexEnumerated(BACnetLifeSafetyMode safetyMode) {
            SetEnumValue(safetyMode);
        }

        public LannonexEnumerated(BACnetLifeSafetyState safetyState) {
            SetEnumValue(safetyState);
        }

        public LannonexEnumerated(BACnetProgramState programState) {
            SetEnumValue(programState);
        }

        public LannonexEnumerated(BACnetProgramRequest programRequest) {
            SetEnumValue(programRequest);
        }

        public LannonexEnumerated(BACnetEPCOVCriteriaType epCOVCriteriaType) {
            SetEnumValue(epCOVCriteriaType);
        }

        public LannonexEnumerated(BACnetLoggingType loggingType) {
            SetEnumValue(loggingType);
        }

        public LannonexEnumerated(BACnetNodeType nodeType) {
            SetEnumValue(nodeType);
        }

        public LannonexEnumerated(BACnetDataType dataType) {
            SetEnumValue(dataType);
        }

        public LannonexEnumerated(BACnetAccumulatorStatus status) {
            SetEnumValue(status);
        }

        public LannonexEnumerated(BACnetFileAccessMethod method) {
            SetEnumValue(method);
        }

        public LannonexEnumerated(BACnetSilenced silenced) {
            SetEnumValue(silenced);
        }

        public LannonexEnumerated(BACnetLifeSafetyOperation operation) {
            SetEnumValue(operation);
        }

        public LannonexEnumerated(BACnetMaintenance maintenance) {
            SetEnumValue(maintenance);
        }

        public LannonexEnumerated(BACnetLightingInProgress lightingInProgress) {
            SetEnumValue(lightingInProgress);
        }

        public LannonexEnumerated(BACnetLightingTransition lightingTransition) {
            SetEnumValue(lightingTransition);
        }

        public LannonexEnumerated(BACnetLightingOperation lightingOperation) {
            SetEnumValue(lightingOperation);
        }

        public LannonexEnumerated(BACnetHostNPortType type) {
            SetEnumValue(type);
        }

        public LannonexEnumerated(BACnetRouterStatus status) {
            SetEnumValue(status);
        }

        public LannonexEnumerated(BACnetNetworkType type) {
            SetEnumValue(type);
        }

        public LannonexEnumerated(BACnetProtocolLevel level) {
            SetEnumValue(level);
        }

        public LannonexEnumerated(BACnetNetworkNumberQuality quality) {
            SetEnumValue(quality);
        }

        public LannonexEnumerated(BACnetIpMode mode) {
            SetEnumValue(mode);
        }

        public LannonexEnumerated(BACnetNetworkPortCommand command) {
            SetEnumValue(command);
        }

        public LannonexEnumerated(BACnetSubscribeMulErrorChoise choise) {
            SetEnumValue(choise);
        }

        public LannonexEnumerated(BACnetSCHubConnectorState state) {
            SetEnumValue(state);
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Returns the stored number as a T member. A T that is not an enum throws
        /// NotImplementedException, and a typed instance asked for another enum throws
        /// ArgumentException. An untyped instance converts to any enum.
        /// </summary>
        public T GetEnumValue<T>() {
            var t = typeof(T);

            if (!t.IsEnum) throw new NotImplementedException(@"T should have an enumeration type");
            if (enumType != null && enumType != t) throw new ArgumentException(@"enumeration type does not match");

            // Enum.ToObject does not require a defined member. For example, value 3 with T =
            // BACnetEventState gives the member numbered 3, or an unnamed value if there is none.
            return (T)Enum.ToObject(typeof(T), enumValue);
        }

        /// <summary>
        /// T cannot be inferred from an int, so callers name it explicitly. The check runs before
        /// any field changes, so a rejected call leaves the instance as it was.
        /// </summary>
        public void SetEnumValue<T>(int value) where T:IConvertible {
            if (!typeof(T).IsEnum) throw new NotImplementedException("T should have an enumeration type");

            enumValue = value;
            enumType = typeof(T);
        }

        /// <summary>
        /// ToInt32(null) turns the member into its underlying number. An int or other IConvertible
        /// that is not an enum is converted first and then rejected by the int overload. A member
        /// whose value lies outside the int range makes ToInt32 throw OverflowException.
        /// </summary>
        public void SetEnumValue<T>(T value) where T:IConvertible {
            SetEnumValue<T>(value.ToInt32(null));
        }

        /// <summary>
        /// Exact Type equality, so a derived or related type never matches.
        /// </summary>
        public bool IsEnumeration<T>() {
            return (enumType == typeof(T));
        }

        #region ILannonexCloneable<LannonexEnumerated> Members

        /// <summary>
        /// Copies the number and shares the same Type reference. Type objects are immutable, so the
        /// clone and the original stay independent.
        /// </summary>
        public LannonexEnumerated Clone() {
            return new LannonexEnumerated(enumValue, enumType);
        }

        #endregion

        /// <summary>
        /// Format "D" routes to GetDisplayStringForType with this instance's type and value.
        /// </summary>
        public override string FormatDisplayString() {
            return ToString("D", null);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter changes only the number; the recorded type stays as it was.
        /// </summary>
        [XmlAttribute("enumValue")]
        public int EnumValue
        {
            get { return enumValue; }
            set { enumValue = value; }
        }

        /// <summary>
        /// Serialized as Type.FullName, which carries no assembly name. Type.GetType resolves such
        /// a name only from the calling assembly or mscorlib and returns null otherwise, leaving
        /// the instance untyped after it is read back.
        /// </summary>
        [XmlAttribute("enumType")]
        [DataMember(Name=@"enumType", Order=2)]
        public string EnumTypeName
        {
            get
            {
                if (enumType == null) return null;
                else return enumType.FullName;
            }
            set
            {
                if (value == null) { this.enumType = null; }
                else { this.enumType = Type.GetType(value); }
            }
        }
        
        /// <summary>
        /// Direct access to the Type. In XML the type is carried as text by EnumTypeName.
        /// </summary>
        [XmlIgnore]
        public Type EnumType
        {
            get { return enumType; }
            set { enumType = value; }
        }

        /// <summary>
        /// Builds the display text in stages. First a RetrieveEnumText handler may answer. If none
        /// answers and a type is known, the text comes from a resource. A null result at that point
        /// becomes the number, and finally demo mode may rewrite the text. An untyped value with no
        /// handler comes out as its number, for example "7".
        /// </summary>
        public static string GetDisplayStringForType(Type enumType, int enumValue) {
            String value = null;
            bool needsLookup = true;

            if (RetrieveEnumText != null) {
                var e = new LannonexRetrieveEnumTextEventArgs(enumType, enumValue);

                // Sender is null because the method is static. All subscribed handlers share the
                // one args object, so the state left by the last handler decides the outcome.
                RetrieveEnumText(null, e);

                // With Cancel false the handler's EnumText is taken as the answer and the resource
                // lookup is skipped, even when EnumText is null; the null then becomes the number
                // below.
                if (e.Cancel == false) {
                    needsLookup = false;
                    value = e.EnumText;
                }
            }

            // An untyped value skips the resources entirely.
            if (needsLookup && enumType != null)
            {
                // -1 yields the not-available label for every enum type, before any resource id is
                // built.
                if (enumValue == -1)
                {
                    value = Label_NotAvailable;
                }
                else
                {
                    // The resource id drops the type prefix. For example, BACnetEventState with
                    // value 3 gives "EventState_3", and LannonexFoo with value 2 gives "Foo_2". Names
                    // with neither prefix are used whole.
                    int cutChars = 0;

                    if (enumType.Name.StartsWith(@"BACnet")) cutChars = 6;
                    else if (enumType.Name.StartsWith(@"Lannonex")) cutChars = 8;

                    // A name with neither prefix keeps cutChars 0; for example, type Other with
                    // value 5 gives the id "Other_5".
                    string id = enumType.Name.Substring(cutChars) + @"_" + enumValue;

                    // The prefix rule would turn BACnetTimestampType into "TimestampType_n"; this
                    // replaces it with the id spelled "TimeStampType_n".
                    if (enumType == typeof(BACnetTimestampType))
                    {
                        id = @"TimeStampType_" + enumValue;
                    }

                    // ResourceManager.GetString returns null for an id that has no entry, and the
                    // numeric fallback below then applies.
                    value = LannonexTextManager.GetEnumTextResourceManager().GetString(id);
                }
            }

            // Also covers a handler that answered with null and a typed value whose resource entry
            // is missing.
            if (value == null) { value = enumValue.ToString(); }

            // In demo mode the text is copied into a StringBuilder, passed with its capacity to
            // the native call, and read back from the builder. Every path, including the number
            // and the not-available label, goes through this step.
            if (LannonexDemoMode.DemoMode) {
                var sb = new StringBuilder(value);

                NativeMethods.GetVerifiedText1(sb, sb.Capacity);

                value = sb.ToString();
            }

            return value;
        }

        #endregion

        /// <summary>
        /// Takes the value as any number or enum member.
        /// </summary>
        public static string GetDisplayStringForType(Type enumType, IConvertible enumValue) {
            // The number is taken with ToInt32(null), so an enum member, an int or any other
            // IConvertible works, and the text comes from the int overload.
            return GetDisplayStringForType(enumType, enumValue.ToInt32(null));
        }

        /// <summary>
        /// Static, so a handler serves every instance and every caller of GetDisplayStringForType
        /// until it is removed. It receives the enum type and value, and it either sets EnumText
        /// with Cancel false or sets Cancel to hand over to the resource lookup.
        /// </summary>
        public static event EventHandler<LannonexRetrieveEnumTextEventArgs> RetrieveEnumText;

        public override BasicTypes BasicType {
            get {
                return BasicTypes.Enumeration;
            }
        }

        public override BACnetAppDataType AppDataType {
            get {
                return BACnetAppDataType.Enumerated;
            }
        }

        /// <summary>
        /// Compares only the numbers and ignores the type. For example, a BACnetEventState 1 equals
        /// a BACnetReliability 1, and an untyped 1 equals both.
        /// </summary>
        public override bool Equals(object obj) {
            var other = obj as LannonexEnumerated;

            return other != null && other.EnumValue == EnumValue;
        }

        /// <summary>
        /// The value itself is the hash, so numbers that Equals treats as equal always share a hash
        /// code.
        /// </summary>
        public override int GetHashCode() {
            return enumValue;
        }

        #region ILannonexCloneable Members

        /// <summary>
        /// Non-generic clone interface; returns the same copy as Clone().
        /// </summary>
        public LannonexType CloneType() {
            return Clone();
        }

        #endregion

        #region IFormattable Members

        /// <summary>
        /// No format means "G", which is the display text rather than the number.
        /// </summary>
        public override string ToString() {
            return ToString(null, null);
        }

        /// <summary>
        /// Format letters are case-insensitive and formatProvider is not used. "D" and "G" (and
        /// null or empty) give the display text, "N" gives the bare number, and any other letter
        /// throws FormatException with the base class text.
        /// </summary>
        public String ToString(string format, IFormatProvider formatProvider) {
            if (String.IsNullOrEmpty(format)) format = "G";

            switch (format.ToUpperInvariant()) {
                case "D":
                case "G":
                    return GetDisplayStringForType(enumType, enumValue);
                case "N":
                    return enumValue.ToString();
                default:
                    throw new FormatException(getFormatExceptionText(format));
            }
        }

        #endregion
    }

    #endregion

    #region LannonexEventLogDatum

    /// <summary>
    /// Choice between a status bit string, an event notification and a time change, keyed by a
    /// BACnetEventLogRecordType tag. The XmlInclude list names the concrete types Value may hold so
    /// XmlSerializer can read it back.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEventLogDatum")]
    [XmlInclude(typeof(ServiceInfo.LannonexEventNotifInfo))]
    [XmlInclude(typeof(LannonexBitString))]
    [XmlInclude(typeof(LannonexReal))]
    public sealed class LannonexEventLogDatum : LannonexChoice {
        #region Constructors

        public LannonexEventLogDatum() {
        }

        /// <summary>
        /// Nothing checks that logDatum fits the tag; the typed getters then return null through
        /// their as-casts.
        /// </summary>
        public LannonexEventLogDatum(LannonexType logDatum, BACnetEventLogRecordType logRecordType) {
            Value = logDatum;
            tag = (int)logRecordType;
        }

        #endregion

        #region Overridden Properties

        public override BACnetAppDataType AppDataType {
            get {
                return BACnetAppDataType.EventLogDatum;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Tag text goes through the enumerated lookup. For example, tag value 1 gives the resource
        /// id "EventLogRecordType_1", or "1" when no entry exists.
        /// </summary>
        protected override string getDisplayStringForTag() {
            return LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventLogRecordType), (int)Tag);
        }

        #endregion

        #region Properties

        /// <summary>
        /// A plain cast of the stored int, so a number with no named member still comes back as an
        /// enum value.
        /// </summary>
        public BACnetEventLogRecordType Tag {
            get { return (BACnetEventLogRecordType)tag; }
        }

        /// <summary>
        /// The getter throws InvalidCastException when the tag is not Status and returns null if
        /// Value holds another type. The setter rejects null and writes the value and the tag
        /// together, which switches the choice.
        /// </summary>
        [XmlIgnore]
        public LannonexBitString Status {
            get {
                if (Tag != BACnetEventLogRecordType.Status) throw new InvalidCastException();
                return Value as LannonexBitString;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventLogRecordType.Status;
            }
        }

        /// <summary>
        /// Same rules as Status: the tag must be Notification to read, and setting a non-null value
        /// switches the choice.
        /// </summary>
        [XmlIgnore]
        public ServiceInfo.LannonexEventNotifInfo Notification {
            get {
                if (Tag != BACnetEventLogRecordType.Notification) throw new InvalidCastException();
                return Value as ServiceInfo.LannonexEventNotifInfo;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventLogRecordType.Notification;
            }
        }

        /// <summary>
        /// Unlike the other accessors, a tag mismatch throws InvalidOperationException here rather
        /// than InvalidCastException.
        /// </summary>
        [XmlIgnore]
        public Double TimeChange {
            get {
                if (Tag != BACnetEventLogRecordType.TimeChange) throw new InvalidOperationException();
                // Throws NullReferenceException if the tag says TimeChange but Value is not a
                // LannonexReal.
                return (Value as LannonexReal).Value;
            }
            // The setter takes a plain double and always wraps it, so there is no null case to
            // reject.
            set
            {
                Value = new LannonexReal(value);
                tag = (int)BACnetEventLogRecordType.TimeChange;
            }
        }

        #endregion
    }

    #endregion

    #region LannonexEventLogRecord

    /// <summary>
    /// Two-slot sequence: slot 0 holds the timestamp and slot 1 the datum.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEventLogRecord")]
    [XmlInclude(typeof(LannonexTimestamp))]
    [XmlInclude(typeof(LannonexEventLogDatum))]
    public sealed class LannonexEventLogRecord : LannonexSequence {
        #region Fields

        /// <summary>
        /// The base class receives this as the Values length, so every slot index below has to stay
        /// under it.
        /// </summary>
        const int _Size = 2;

        const int _TimeStamp = 0;
        const int _LogDatum = 1;

        #endregion

        #region Constructors

        public LannonexEventLogRecord() : base(_Size) {
        }

        /// <summary>
        /// Both setters reject null, so either argument being null throws ArgumentNullException.
        /// </summary>
        public LannonexEventLogRecord(LannonexDateTime timeStamp, LannonexEventLogDatum logDatum) : base(_Size) {
            TimeStamp = timeStamp;
            LogDatum = logDatum;
        }

        #endregion

        #region Overridden Properties

        public override BACnetAppDataType AppDataType {
            get {
                return BACnetAppDataType.EventLogRecord;
            }
        }

        #endregion

        #region Properties

        [XmlIgnore]
        public LannonexDateTime TimeStamp {
            // An empty slot gets a new LannonexDateTime on first read, so the getter returns null
            // only if the slot holds some other type.
            get {
                if (Values[_TimeStamp] == null) Values[_TimeStamp] = new LannonexDateTime();
                return Values[_TimeStamp] as LannonexDateTime;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Values[_TimeStamp] = value;
            }
        }

        [XmlIgnore]
        public LannonexEventLogDatum LogDatum {
            // Creates an empty datum on first read. That datum has tag 0 and no Value.
            get {
                if (Values[_LogDatum] == null) Values[_LogDatum] = new LannonexEventLogDatum();
                return Values[_LogDatum] as LannonexEventLogDatum;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Values[_LogDatum] = value;
            }
        }

        #endregion
    }

    #endregion

    #region LannonexEventParameter

    /// <summary>
    /// Choice of event-parameter bodies keyed by a BACnetEventType tag. Each typed accessor checks
    /// the tag before reading and sets the tag when writing.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEventParameter")]
    [XmlInclude(typeof(LannonexEPChangeOfBitstring))]
    [XmlInclude(typeof(LannonexEPChangeOfState))]
    [XmlInclude(typeof(LannonexEPChangeOfValue))]
    [XmlInclude(typeof(LannonexEPCommandFailure))]
    [XmlInclude(typeof(LannonexEPFloatingLimit))]
    [XmlInclude(typeof(LannonexEPOutOfRange))]
    [XmlInclude(typeof(LannonexEPBufferReady2))]
    [XmlInclude(typeof(LannonexEPChangeOfLifeSafety))]
    [XmlInclude(typeof(LannonexEPUnsignedRange))]
    public sealed class LannonexEventParameter : LannonexChoice {
        #region Constructors

        public LannonexEventParameter() {
        }

        /// <summary>
        /// Builds a default parameter for the event type. ChangeOfLifeSafety is declared as an
        /// XmlInclude and has an accessor, but it falls to default and throws here. None stores a
        /// LannonexNull.
        /// </summary>
        public LannonexEventParameter(BACnetEventType eventType) {
            tag = (int)eventType;

            // Each case stores a freshly built body with its own defaults. For example,
            // ChangeOfValue starts with the Increment criterion and ChangeOfBitstring starts with
            // a LannonexBitString built with argument 1 as its mask.
            switch (eventType) {
                case BACnetEventType.ChangeOfBitstring:
                    Value = new LannonexEPChangeOfBitstring();
                    break;
                case BACnetEventType.ChangeOfState:
                    Value = new LannonexEPChangeOfState();
                    break;
                case BACnetEventType.ChangeOfValue:
                    Value = new LannonexEPChangeOfValue();
                    break;
                case BACnetEventType.CommandFailure:
                    Value = new LannonexEPCommandFailure();
                    break;
                case BACnetEventType.FloatingLimit:
                    Value = new LannonexEPFloatingLimit();
                    break;
                case BACnetEventType.OutOfRange:
                    Value = new LannonexEPOutOfRange();
                    break;
                case BACnetEventType.BufferReady2:
                    Value = new LannonexEPBufferReady2();
                    break;
                case BACnetEventType.UnsignedRange:
                    Value = new LannonexEPUnsignedRange();
                    break;
                case BACnetEventType.None:
                    Value = new LannonexNull();
                    break;
                default:
                    throw new ArgumentException(@"not implemented event-type");
            }
        }

        /// <summary>
        /// Value and tag are taken as given. If they disagree, the matching typed getter returns
        /// null instead of throwing.
        /// </summary>
        public LannonexEventParameter(LannonexType epParam, BACnetEventType eventType) {
            Value = epParam;
            tag = (int)eventType;
        }

        #endregion

        #region Overridden Properties

        public override BACnetAppDataType AppDataType {
            get {
                return BACnetAppDataType.EventParameter;
            }
        }

        /// <summary>
        /// The tag is shown through the BACnetEventType resources. For example, ChangeOfValue uses
        /// an id starting with "EventType_".
        /// </summary>
        protected override string getDisplayStringForTag() {
            return LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventType), (int)Tag);
        }

        /// <summary>
        /// Passes format "T" to the inherited formatter instead of the default format.
        /// </summary>
        public override string ToString() {
            return ToString(@"T", null);
        }

        /// <summary>
        /// Same "T" rendering as ToString.
        /// </summary>
        public override string FormatDisplayString() {
            return ToString(@"T", null);
        }

        #endregion

        #region Properties

        /// <summary>
        /// A plain cast of the stored tag, so unnamed event-type numbers pass through.
        /// </summary>
        public BACnetEventType Tag {
            get { return (BACnetEventType)tag; }
        }

        /// <summary>
        /// Pattern shared by every accessor below: the getter throws InvalidCastException when the
        /// tag does not match and returns null if Value has another type, and the setter rejects
        /// null and replaces the value and the tag together.
        /// </summary>
        [XmlIgnore]
        public LannonexEPChangeOfBitstring EPChangeOfBitstring {
            get {
                if (Tag != BACnetEventType.ChangeOfBitstring) throw new InvalidCastException();
                return Value as LannonexEPChangeOfBitstring;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventType.ChangeOfBitstring;
            }
        }

        [XmlIgnore]
        public LannonexEPChangeOfState EPChangeOfState {
            get {
                if (Tag != BACnetEventType.ChangeOfState) throw new InvalidCastException();
                return Value as LannonexEPChangeOfState;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventType.ChangeOfState;
            }
        }

        [XmlIgnore]
        public LannonexEPChangeOfValue EPChangeOfValue {
            get {
                if (Tag != BACnetEventType.ChangeOfValue) throw new InvalidCastException();
                return Value as LannonexEPChangeOfValue;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventType.ChangeOfValue;
            }
        }

        [XmlIgnore]
        public LannonexEPCommandFailure EPCommandFailure {
            get {
                if (Tag != BACnetEventType.CommandFailure) throw new InvalidCastException();
                return Value as LannonexEPCommandFailure;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventType.CommandFailure;
            }
        }

        [XmlIgnore]
        public LannonexEPFloatingLimit EPFloatingLimit {
            get {
                if (Tag != BACnetEventType.FloatingLimit) throw new InvalidCastException();
                return Value as LannonexEPFloatingLimit;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventType.FloatingLimit;
            }
        }

        [XmlIgnore]
        public LannonexEPOutOfRange EPOutOfRange {
            get {
                if (Tag != BACnetEventType.OutOfRange) throw new InvalidCastException();
                return Value as LannonexEPOutOfRange;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventType.OutOfRange;
            }
        }

        [XmlIgnore]
        public LannonexEPBufferReady2 EPBufferReady2 {
            get {
                if (Tag != BACnetEventType.BufferReady2) throw new InvalidCastException();
                return Value as LannonexEPBufferReady2;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventType.BufferReady2;
            }
        }

        /// <summary>
        /// The setter is the only way here to hold a ChangeOfLifeSafety body together with a
        /// matching tag.
        /// </summary>
        [XmlIgnore]
        public LannonexEPChangeOfLifeSafety EPChangeOfLifeSafety {
            get {
                if (Tag != BACnetEventType.ChangeOfLifeSafety) throw new InvalidCastException();
                return Value as LannonexEPChangeOfLifeSafety;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventType.ChangeOfLifeSafety;
            }
        }

        [XmlIgnore]
        public LannonexEPUnsignedRange EPUnsignedRange {
            get {
                if (Tag != BACnetEventType.UnsignedRange) throw new InvalidCastException();
                return Value as LannonexEPUnsignedRange;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                Value = value;
                tag = (int)BACnetEventType.UnsignedRange;
            }
        }

        #endregion
    }

    #endregion

    #region LannonexEPChangeOfBitstring

    /// <summary>
    /// Three slots: time delay, bit mask and list of bit-string values.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEPChangeOfBitstring")]
    [XmlInclude(typeof(LannonexUnsigned))]
    [XmlInclude(typeof(LannonexBitString))]
    [XmlInclude(typeof(LannonexArray<LannonexBitString>))]
    public sealed class LannonexEPChangeOfBitstring : LannonexSequence {
        #region Fields

        const int _Size = 3;

        const int _TimeDelay = 0;
        const int _BitMask = 1;
        const int _ListOfValues = 2;

        #endregion

        #region Constructors

        /// <summary>
        /// Only the mask is filled. The delay slot stays empty and reads as 0, and the value list
        /// is created on first read.
        /// </summary>
        public LannonexEPChangeOfBitstring() : base(_Size) {
            BitMask = new LannonexBitString(1);
        }

        /// <summary>
        /// Only the time delay is always stored; bitMask and valueArray go in unchecked and may be
        /// null.
        /// </summary>
        public LannonexEPChangeOfBitstring(UInt32 timeDelay, LannonexBitString bitMask, LannonexArray<LannonexBitString> valueArray) : base(_Size) {
            TimeDelay = timeDelay;
            BitMask = bitMask;
            ValueArray = valueArray;
        }

        #endregion

        #region Overridden Properties

        public override BACnetAppDataType AppDataType {
            get {
                return BACnetAppDataType.EPChangeOfBitstring;
            }
        }

        #endregion

        #region Properties

        [XmlIgnore]
        public UInt32 TimeDelay {
            // A missing delay reads as 0. A non-LannonexUnsigned value in the slot would throw
            // NullReferenceException.
            get {
                if (Values[_TimeDelay] == null) return 0;
                return (Values[_TimeDelay] as LannonexUnsigned).Value;
            }
            set {
                // Each assignment stores a new LannonexUnsigned rather than updating the old one.
                Values[_TimeDelay] = new LannonexUnsigned(value);
            }
        }

        [XmlIgnore]
        public LannonexBitString BitMask {
            // Unlike ValueArray, an empty slot stays empty and reads as null.
            get {
                if (Values[_BitMask] == null) return null;
                return Values[_BitMask] as LannonexBitString;
            }
            set {
                Values[_BitMask] = value;
            }
        }

        [XmlIgnore]
        public LannonexArray<LannonexBitString> ValueArray {
            get {
                // An empty slot gets an empty array on first read, so a caller can add to the
                // result and the change stays in this sequence.
                if (Values[_ListOfValues] == null) Values[_ListOfValues] = new LannonexArray<LannonexBitString>();
                return Values[_ListOfValues] as LannonexArray<LannonexBitString>;
            }
            set {
                Values[_ListOfValues] = value;
            }
        }

        #endregion
    }

    #endregion

    #region EventParameter class: LannonexEPChangeOfState

    /// <summary>
    /// Two slots: time delay and list of property states.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEPChangeOfState")]
    [XmlInclude(typeof(LannonexUnsigned))]
    [XmlInclude(typeof(LannonexArray<LannonexUnsigned>))]
    [XmlInclude(typeof(LannonexArray<LannonexEnumerated>))]
    [XmlInclude(typeof(LannonexArray<LannonexBoolean>))]
    public sealed class LannonexEPChangeOfState : LannonexSequence {
        #region Fields

        const int _Size = 2;

        const int _TimeDelay = 0;
        const int _ListOfValues = 1;

        #endregion

        #region Constructors

        public LannonexEPChangeOfState() : base(_Size) {
        }

        /// <summary>
        /// The states array is stored through a cast to LannonexType, so it has to be one.
        /// </summary>
        public LannonexEPChangeOfState(UInt32 timeDelay, ILannonexArray<LannonexType> propertyStatesArray) : base(_Size) {
            TimeDelay = timeDelay;
            PropertyStatesArray = propertyStatesArray;
        }

        #endregion

        #region Overridden Properties

        public override BACnetAppDataType AppDataType {
            get {
                return BACnetAppDataType.EPChangeOfState;
            }
        }

        #endregion

        #region Properties

        [XmlIgnore]
        public UInt32 TimeDelay {
            get {
                if (Values[_TimeDelay] == null) return 0;
                return (Values[_TimeDelay] as LannonexUnsigned).Value;
            }
            set {
                Values[_TimeDelay] = new LannonexUnsigned(value);
            }
        }

        [XmlIgnore]
        public ILannonexArray<LannonexType> PropertyStatesArray {
            get {
                // An empty default list is created with LannonexUnsigned elements. The cast to
                // ILannonexArray<LannonexType> relies on that interface accepting it, and otherwise yields
                // null.
                if (Values[_ListOfValues] == null) Values[_ListOfValues] = new LannonexArray<LannonexUnsigned>();
                return Values[_ListOfValues] as ILannonexArray<LannonexType>;
            }
            set {
                // A value that is not a LannonexType throws InvalidCastException here.
                Values[_ListOfValues] = (LannonexType)value;
            }
        }

        #endregion
    }

    #endregion

    #region LannonexEPChangeOfValue

    /// <summary>
    /// Three slots: time delay, the criterion type, and a criterion slot that holds either a bit
    /// mask or a real increment depending on the criterion type.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEPChangeOfValue")]
    [XmlInclude(typeof(LannonexUnsigned))]
    [XmlInclude(typeof(LannonexEnumerated))]
    [XmlInclude(typeof(LannonexBitString))]
    [XmlInclude(typeof(LannonexReal))]
    public sealed class LannonexEPChangeOfValue : LannonexSequence {
        #region Fields

        const int _Size = 3;

        const int _TimeDelay = 0;
        const int _CriteriaType = 1;
        const int _Criteria = 2;

        #endregion

        #region Constructors

        /// <summary>
        /// The criterion starts as Increment with an empty criterion slot, so
        /// ReferencedPropertyIncrement reads 0.
        /// </summary>
        public LannonexEPChangeOfValue() : base(_Size) {
            CriteriaType = BACnetEPCOVCriteriaType.Increment;
        }

        /// <summary>
        /// CriteriaType is set before the mask so the BitMask getter accepts reads on the new
        /// instance.
        /// </summary>
        public LannonexEPChangeOfValue(UInt32 timeDelay, LannonexBitString bitMask) : base(_Size) {
            TimeDelay = timeDelay;
            CriteriaType = BACnetEPCOVCriteriaType.BitString;
            BitMask = bitMask;
        }

        /// <summary>
        /// Sets the Increment criterion and then stores the increment wrapped in a LannonexReal.
        /// </summary>
        public LannonexEPChangeOfValue(UInt32 timeDelay, Double referencedPropertyIncrement) : base(_Size) {
            TimeDelay = timeDelay;
            CriteriaType = BACnetEPCOVCriteriaType.Increment;
            ReferencedPropertyIncrement = referencedPropertyIncrement;
        }

        #endregion

        #region Overridden Properties

        public override BACnetAppDataType AppDataType {
            get {
                return BACnetAppDataType.EPChangeOfValue;
            }
        }

        #endregion

        #region Properties

        [XmlIgnore]
        public UInt32 TimeDelay {
            get {
                if (Values[_TimeDelay] == null) return 0;
                return (Values[_TimeDelay] as LannonexUnsigned).Value;
            }
            set {
                Values[_TimeDelay] = new LannonexUnsigned(value);
            }
        }

        /// <summary>
        /// Stored as a LannonexEnumerated typed as BACnetEPCOVCriteriaType. An empty slot reads as
        /// BitString, though every constructor here fills it.
        /// </summary>
        [XmlIgnore]
        public BACnetEPCOVCriteriaType CriteriaType {
            get {
                if (Values[_CriteriaType] == null) return BACnetEPCOVCriteriaType.BitString;
                return (BACnetEPCOVCriteriaType)(Values[_CriteriaType] as LannonexEnumerated).EnumValue;
            }
            set {
                Values[_CriteriaType] = new LannonexEnumerated(value);
            }
        }

        /// <summary>
        /// Only the getter checks the criterion; the setter writes the shared criterion slot
        /// without changing CriteriaType. For example, on a default instance (Increment), setting
        /// BitMask and then reading it throws, and a later read of ReferencedPropertyIncrement
        /// finds a bit string in the slot.
        /// </summary>
        [XmlIgnore]
        public LannonexBitString BitMask {
            get {
                if (CriteriaType != BACnetEPCOVCriteriaType.BitString) throw new InvalidCastException(@"invalid criteria type");
                if (Values[_Criteria] == null) return null;
                return Values[_Criteria] as LannonexBitString;
            }
            set {
                Values[_Criteria] = value;
            }
        }

        /// <summary>
        /// Reads only under the Increment criterion. An empty slot gives 0, and a slot holding a
        /// bit string makes the as-cast null and throws NullReferenceException.
        /// </summary>
        [XmlIgnore]
        public Double ReferencedPropertyIncrement {
            get {
                if (CriteriaType != BACnetEPCOVCriteriaType.Increment) throw new InvalidCastException(@"invalid criteria type");
                if (Values[_Criteria] == null) return 0;
                return (Values[_Criteria] as LannonexReal).Value;
            }
            // The setter wraps the number in a new LannonexReal and leaves CriteriaType unchanged.
            set {
                Values[_Criteria] = new LannonexReal(value);
            }
        }

        #endregion
    }

    #endregion
}
