/*
 * Defines the abstract root of the data values. Each subclass reports its shape through BasicType
 * and its BACnet data type through AppDataType, and both enums give each value many alias
 * spellings that compare equal. GetBACnetDataType turns AppDataType into the stack's type number.
 * It casts primitive tags 0 to 12 directly, looks other types up in a static table, and returns
 * BACDT_ANY for anything else. XmlString serializes any value and hands the XmlSerializer every
 * public concrete subclass the importer accepts, gathered once by reflection. That lets it write
 * subclasses held in slots typed as the base class.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// The common base of every Lannonex data value. Each value says what shape it has (BasicType)
    /// and which BACnet data type it carries (AppDataType); readers and converters dispatch on the two.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public abstract class LannonexType {
        #region Nested types

        /// <summary>
        /// The shape of a value. The parts of the program spell the same shape under several names;
        /// each spelling stands for the same value.
        /// </summary>
        public enum BasicTypes {
            /// <summary>One primitive value (null, boolean, number, string, date, time, object id).</summary>
            Primitive = 0,
            /// <summary>
            /// Scalar has the same value as Primitive, so Scalar == Primitive is true.
            /// Enum.ToString or Enum.GetName on that value may return either name, so code must
            /// compare values, not names.
            /// </summary>
            Scalar = Primitive,

            /// <summary>A LannonexEnumerated value.</summary>
            Enumeration = 1,
            /// <summary>
            /// Enumeration and Enumerated are one value (1), so a switch can carry only one of them
            /// as a case label; both together fail to compile as duplicate cases.
            /// </summary>
            Enumerated = Enumeration,

            /// <summary>A LannonexSequence of fixed slots.</summary>
            Sequence = 2,
            /// <summary>
            /// Complex is the value of Sequence (2); LannonexSetpointReference returns Complex and
            /// still equals Sequence in any comparison.
            /// </summary>
            Complex = Sequence,

            /// <summary>A LannonexChoice handed to the stack as one opaque block.</summary>
            Opaque = 3,

            /// <summary>A LannonexArray of items.</summary>
            Array = 4,
            /// <summary>
            /// Every alias in this group equals Array (4), so IsArray is true whichever spelling a
            /// class returns. StandardArray (5) is a separate value and is not an array for
            /// IsArray.
            /// </summary>
            ARRAY = Array,
            BASIC_TYPE_ARRAY = Array,
            BT_ARRAY = Array,
            BasicTypeArray = Array,
            DynamicArray = Array,
            LannonexArray = Array,
            lannonexArray = Array,
            List = Array,
            TYPE_ARRAY = Array,
            TypeArray = Array,

            /// <summary>A value that is itself a run of bytes (octet string).</summary>
            StandardArray = 5
        }

        /// <summary>
        /// The BACnet data type of a value. Primitive types carry their application tag numbers;
        /// the constructed types follow. An array reports the type of its items. The parts of the
        /// program spell one type under several names; each spelling stands for the same value.
        /// </summary>
        public enum BACnetAppDataType {
            /// <summary>
            /// Invalid lies below Null, so GetBACnetDataType skips the direct cast for it, finds no
            /// table entry and returns BACDT_ANY.
            /// </summary>
            Invalid = -1,

            /// <summary>
            /// The primitive members 0 to 12 are cast straight to the stack's type number in
            /// GetBACnetDataType, so changing one of these values changes what the stack receives.
            /// </summary>
            Null = 0,
            /// <summary>
            /// Enum.Parse accepts any of these spellings and yields 0, and Enum.IsDefined is true
            /// for each.
            /// </summary>
            NULL = Null,
            NULL_VALUE = Null,
            BACNET_NULL = Null,
            ApplicationTagNumberTAG_NULL = Null,

            Boolean = 1,
            BOOLEAN = Boolean,
            APP_BOOLEAN = Boolean,
            BACnetBoolean = Boolean,
            bacnetBoolean = Boolean,
            BACNET_BOOLEAN = Boolean,
            BACNETAPPDATATYPE_BOOLEAN = Boolean,

            /// <summary>
            /// Unsigned carries many spellings, and all of them are the value 2, which reaches the
            /// stack as tag number 2.
            /// </summary>
            Unsigned = 2,
            UNSIGNED = Unsigned,
            UnSigned = Unsigned,
            UnsignedInt = Unsigned,
            UnsignedInteger = Unsigned,
            UNSIGNED_INT = Unsigned,
            UNSIGNED_VALUE = Unsigned,
            BACnetUnsigned = Unsigned,
            BacnetUnsigned = Unsigned,
            bacnetUnsignedInteger = Unsigned,
            BACNET_UNSIGNED = Unsigned,
            BACNET_APP_TAG_UNSIGNED = Unsigned,
            BACNET_APP_DATA_TYPE_UNSIGNED_INT = Unsigned,
            APP_DATA_TYPE_UNSIGNED = Unsigned,
            DT_UNSIGNED = Unsigned,
            LANNONEX_UNSIGNED = Unsigned,
            BACNETAPPDATATYPE_UNSIGNED_INTEGER = Unsigned,
            ReadOrWriteUnsigned = Unsigned,

            /// <summary>
            /// Signed and the other spellings below all give 3, so a value reporting Integer passes
            /// to the stack as tag number 3 unchanged.
            /// </summary>
            Integer = 3,
            Signed = Integer,
            SignedInt = Integer,
            SignedInteger = Integer,
            BACnetInteger = Integer,
            BacnetInteger = Integer,
            BACNET_SIGNED = Integer,
            APP_DATA_TYPE_SIGNED = Integer,
            DT_SIGNED = Integer,
            LANNONEX_SIGNED = Integer,
            BACNETAPPDATATYPE_SIGNED_INTEGER = Integer,
            ReadOrWriteSigned = Integer,

            /// <summary>
            /// For Real (4), GetBACnetDataType returns (BACnetDataType)4 through the direct cast,
            /// with no table lookup.
            /// </summary>
            Real = 4,
            REAL = Real,
            REAL_VALUE = Real,
            BACnetReal = Real,
            BacnetReal = Real,
            BACNET_REAL = Real,
            APP_DATA_TYPE_REAL = Real,
            DT_REAL = Real,
            LANNONEX_REAL = Real,
            BACNETAPPDATATYPE_REAL = Real,
            ReadOrWriteReal = Real,

            Double = 5,
            BACnetDouble = Double,
            BacnetDouble = Double,
            BACNET_DOUBLE = Double,
            APP_DATA_TYPE_DOUBLE = Double,
            DT_DOUBLE = Double,
            LANNONEX_DOUBLE = Double,
            BACNETAPPDATATYPE_DOUBLE = Double,
            ReadOrWriteDouble = Double,

            /// <summary>
            /// GetBACnetDataType looks only at AppDataType, so OctetString (6) is cast directly
            /// whatever BasicType the value reports, StandardArray included.
            /// </summary>
            OctetString = 6,
            OCTET_STRING = OctetString,
            BACnetOCTETSTRING = OctetString,
            BACNET_APPLICATION_TAG_OCTET_STRING = OctetString,
            DT_OCTET_STRING = OctetString,
            LANNONEX_OCTET_STRING = OctetString,
            BACNETAPPDATATYPE_OCTET_STRING = OctetString,

            CharacterString = 7,
            CHARACTER_STRING = CharacterString,
            CharString = CharacterString,
            CHAR_STRING = CharacterString,
            VisibleString = CharacterString,
            BACnetCharString = CharacterString,
            BacnetCharString = CharacterString,
            BACNET_APP_CHAR_STRING = CharacterString,
            BACNET_CHARACTER_STRING = CharacterString,
            APP_DATA_TYPE_CHARACTER_STRING = CharacterString,
            APP_DATA_TYPE_CHARSTRING = CharacterString,
            DT_CHARACTER_STRING = CharacterString,
            LANNONEX_CHARACTER_STRING = CharacterString,
            BACNETAPPDATATYPE_CHARACTER_STRING = CharacterString,
            ReadOrWriteCharacterString = CharacterString,

            /// <summary>
            /// EventTransitionBits and BACNET_APP_BOOL_ARRAY are the value 8 of BitString, so they
            /// reach the stack as tag 8.
            /// </summary>
            BitString = 8,
            BIT_STRING = BitString,
            APP_BIT_STRING = BitString,
            APPTAG_BITSTRING = BitString,
            BACnetBitString = BitString,
            BACNET_BIT_STRING = BitString,
            BACNET_APP_BOOL_ARRAY = BitString,
            DT_BIT_STRING = BitString,
            LANNONEX_BIT_STRING = BitString,
            BACNETAPPDATATYPE_BITSTRING = BitString,
            EventTransitionBits = BitString,
            BacnetEventTransitionBits = BitString,

            /// <summary>
            /// Enumerated (9) is inside the cast range, and ReadOrWriteEnum and
            /// SequenceOfEnmPropertyID are the same value, so they map the same way.
            /// </summary>
            Enumerated = 9,
            ENUMERATED = Enumerated,
            ENUMERATED_VALUE = Enumerated,
            APP_ENUMERATED = Enumerated,
            APP_DATA_TYPE_ENUMERATED = Enumerated,
            BACnetEnumerated = Enumerated,
            BacnetEnumerated = Enumerated,
            bacnetEnumerated = Enumerated,
            BACNET_ENUMERATED = Enumerated,
            BACNET_APP_TAG_ENUMERATED = Enumerated,
            DT_ENUMERATED = Enumerated,
            LANNONEX_ENUMERATED = Enumerated,
            BACNETAPPDATATYPE_ENUMERATED = Enumerated,
            ReadOrWriteEnum = Enumerated,
            SequenceOfEnmPropertyID = Enumerated,

            Date = 10,
            BACNET_DATE = Date,
            DT_DATE = Date,
            BACNETAPPDATATYPE_DATE = Date,

            Time = 11,
            BACNET_TIME = Time,
            DT_TIME = Time,
            BACNETAPPDATATYPE_TIME = Time,

            /// <summary>
            /// ObjectIdentifier (12) is the upper bound of the direct-cast range. A new primitive
            /// placed above it needs a table entry, or it maps to BACDT_ANY.
            /// </summary>
            ObjectIdentifier = 12,
            BACnetObjectIdentifier = ObjectIdentifier,
            BACnetObjId = ObjectIdentifier,
            BACNET_OBJECT_ID = ObjectIdentifier,
            BACNET_APPLICATION_TAG_OBJECTID = ObjectIdentifier,

            // Constructed types.

            DateTime = 20,
            /// <summary>
            /// Constructed types start at 20, outside the cast range, so DateTime and its aliases
            /// reach the stack only through the stackDataTypes entry BACDT_DATETIME.
            /// </summary>
            BACNET_DATE_TIME = DateTime,
            APP_DATA_TYPE_DATETIME = DateTime,
            DT_DATETIME = DateTime,
            BACNETAPPDATATYPE_DATETIME = DateTime,

            DateRange = 21,
            bacnetDateRange = DateRange,
            BACNET_DATE_RANGE = DateRange,

            WeekNDay = 22,

            CalendarEntry = 23,
            BacnetCalendarEntry = CalendarEntry,
            BACNET_APP_CAL_ENTRY = CalendarEntry,
            LANNONEX_CALENDAR_ENTRY = CalendarEntry,

            TimeStamp = 24,
            BACnetTimeStamp = TimeStamp,
            BACnetTimestamp = TimeStamp,
            BacnetTimestamp = TimeStamp,
            BACNET_APP_TIMESTAMP = TimeStamp,
            APP_EVENT_TIME_STAMPS = TimeStamp,

            /// <summary>
            /// Every spelling in this group, LANNONEX_LIST_OF_DEV_OBJ_PROP_REF included, is 25 and
            /// maps to BACDT_DEVICE_OBJECT_PROPERTY_REFERENCE.
            /// </summary>
            DevObjPropReference = 25,
            DevObjPropRef = DevObjPropReference,
            DEV_OBJ_PROP_REFERENCE = DevObjPropReference,
            devObjProperty = DevObjPropReference,
            BACnetDeviceObjectPropertyReference = DevObjPropReference,
            BacnetDeviceObjectPropertyReference = DevObjPropReference,
            BACnetDevObjPropRef = DevObjPropReference,
            BACnetDevObjPropReference = DevObjPropReference,
            BACNET_APP_DEVOBJPROP_REFERENCE = DevObjPropReference,
            APP_DATA_TYPE_DEVICE_OBJ_PROP_REF = DevObjPropReference,
            LANNONEX_DEVICE_OBJECT_PROPERTY_REFERENCE = DevObjPropReference,
            LANNONEX_LIST_OF_DEV_OBJ_PROP_REF = DevObjPropReference,
            BACNETAPPDATATYPE_BACNETDEVICEOBJECTPROPERTYREFERENCE = DevObjPropReference,
            SEQ_DeviceObjectPropertyReference = DevObjPropReference,

            DevObjReference = 26,
            BacnetDeviceObjectReference = DevObjReference,
            BACNET_DEVICE_OBJECT_REFERENCE = DevObjReference,
            BACNET_APP_DEVOBJ_REFERENCE = DevObjReference,
            LANNONEX_DEVICE_OBJECT_REFERENCE = DevObjReference,

            ObjPropReference = 27,
            BACnetObjPropRef = ObjPropReference,
            BACNET_APP_OBJPROP_REFERENCE = ObjPropReference,

            SetpointReference = 28,
            BACnetSetpointReference = SetpointReference,
            /// <summary>
            /// LannonexSetpointReference reports this value, and 28 maps to
            /// BACDT_SETPOINT_REFERENCE.
            /// </summary>
            BACNET_APP_SETPOINT_REFERENCE = SetpointReference,

            EventParameter = 29,
            EVENT_PARAMETER = EventParameter,
            BACnetEventParameter = EventParameter,
            LANNONEXEventParameter = EventParameter,
            BACNET_OPAQUE_EVENT_PARAMETER = EventParameter,
            SEQ_EventParameter = EventParameter,

            FaultParameter = 30,
            FAULT_PARAMETER = FaultParameter,
            BACNET_OPAQUE_FAULT_PARAMETER = FaultParameter,

            /// <summary>
            /// LannonexScale reports Scale (31) under the spelling BACNET_OPAQUE_SCALE, and it maps
            /// to BACDT_SCALE.
            /// </summary>
            Scale = 31,
            ScaleType = Scale,
            BACNET_OPAQUE_SCALE = Scale,

            Prescale = 32,
            PrescaleType = Prescale,
            BACNET_APP_PRESCALE = Prescale,

            ClientCov = 33,
            BACnetClientCov = ClientCov,
            BacnetClientCOV = ClientCov,
            APPTAG_CLIENT_COV = ClientCov,
            BACNET_OPAQUE_CLIENT_COV = ClientCov,

            AccumulatorRecord = 34,
            BACNET_APP_ACCUMULATOR_RECORD = AccumulatorRecord,

            Destination = 35,
            BACNET_APP_DESTINATION = Destination,

            Recipient = 36,
            BACnetRecipient = Recipient,
            BACNET_APP_RECIPIENT = Recipient,

            Address = 37,
            /// <summary>
            /// LANNONEX_ADDRESS takes the value of AddressBinding (48), declared further down, not
            /// Address (37). GetBACnetDataType therefore maps it to BACDT_ADDRESS_BINDING.
            /// </summary>
            LANNONEX_ADDRESS = AddressBinding,

            ActionList = 38,
            BACnetActionList = ActionList,
            BacnetActionList = ActionList,
            BACNET_APP_ACTIONERS = ActionList,

            LightingCommand = 39,
            BACNET_APP_LIGHTING_COMMAND = LightingCommand,

            HostNPort = 40,
            BACNET_APP_HOST_N_PORT = HostNPort,

            DailySchedule = 41,
            bacnetDailySchedule = DailySchedule,
            BACNET_APP_DAILY_SCHEDULE = DailySchedule,

            SpecialEvent = 42,
            bacnetSpecialEvent = SpecialEvent,
            BACNET_APP_SPECIAL_EVENT = SpecialEvent,

            PriorityValue = 43,
            /// <summary>
            /// ArrayOf is PriorityValue's value 43, so a value reporting ArrayOf maps to
            /// BACDT_PRIORITY_VALUE.
            /// </summary>
            ArrayOf = PriorityValue,
            APP_PRIORITY_ARRAY = PriorityValue,
            BACNET_APP_PRIORITY_ARRAY_ITEM = PriorityValue,
            BACNETAPPDATATYPE_CV_BACNETPRIORITYVALUE = PriorityValue,

            LogRecord = 44,
            BACNET_APP_LOG_RECORD = LogRecord,

            EventLogRecord = 45,
            BACNET_APP_EVENT_LOG_RECORD = EventLogRecord,

            EventLogDatum = 46,

            ReadList = 47,
            BACnetReadList = ReadList,
            BACNET_APP_READ_LIST = ReadList,

            AddressBinding = 48,
            /// <summary>
            /// All equals AddressBinding (48) and maps to BACDT_ADDRESS_BINDING.
            /// </summary>
            All = AddressBinding,
            BACNET_APP_ADDRESSBINDING = AddressBinding,

            COVSubscription = 49,
            /// <summary>
            /// SequenceOf equals COVSubscription (49) and maps to BACDT_COV_SUBSCRIPTION.
            /// </summary>
            SequenceOf = COVSubscription,

            OptionalCharString = 50,
            OPTIONAL_CHARACTER_STRING = OptionalCharString,
            BACNET_APP_OPTIONAL_CHAR_STRING = OptionalCharString,

            PropValue = 51,

            /// <summary>
            /// The members 52 to 60 have no table entry, so GetBACnetDataType returns BACDT_ANY for
            /// each of them.
            /// </summary>
            EPChangeOfBitstring = 52,
            EPChangeOfState = 53,
            EPChangeOfValue = 54,
            EPCommandFailure = 55,
            EPFloatingLimit = 56,
            EPOutOfRange = 57,
            EPBufferReady2 = 58,
            EPChangeOfLifeSafety = 59,
            EPUnsignedRange = 60,

            /// <summary>
            /// Of 61 to 66 only TimeValue has a table entry; Error, ErrorType, NotImplemented,
            /// EventNotifInfo and EventTimestamp give BACDT_ANY.
            /// </summary>
            Error = 61,
            ErrorType = 62,
            NotImplemented = 63,
            TimeValue = 64,
            EventNotifInfo = 65,
            EventTimestamp = 66,

            /// <summary>
            /// 0x63 is 99, between EventTimestamp (66) and the block from 211, and it maps to
            /// BACDT_READ_ACCESS_RESULT.
            /// </summary>
            ReadResultList = 0x63,
            BACnetReadResultList = ReadResultList,
            BACNET_APP_READ_RESULT_LIST = ReadResultList,
            BACNETAPPDATATYPE_x63__WRITEABLE__CV_READRESULTLIST = ReadResultList,

            /// <summary>
            /// 0xD1 is 209, just below BdtEntry (211), and it maps to BACDT_PROPERTY_ACCESS_RESULT.
            /// </summary>
            PropertyAccessResult = 0xD1,
            BACNET_APP_PROPERTY_ACCESS_RESULT = PropertyAccessResult,
            BACNETAPPDATATYPE_xD1____CV_PROPERTYACCESSRESULT = PropertyAccessResult,

            BdtEntry = 211,
            BACNET_APP_BDT_ENTRY = BdtEntry,

            FdtEntry = 212,
            BACNET_APP_FDT_ENTRY = FdtEntry,

            RouterEntry = 213,
            BACNET_APP_ROUTER_ENTRY = RouterEntry,

            VMACEntry = 214,
            BACNET_APP_VMAC_ENTRY = VMACEntry,

            NameValue = 215,
            BACNET_APP_NAME_VALUE = NameValue,

            PortHealth = 216,
            BACNET_APP_PORT_HEALTH = PortHealth,

            SCHubConnection = 217,
            BACNET_APP_SC_HUB_CONNECTION = SCHubConnection,

            /// <summary>
            /// COVMultipleSubscription (218) sits between the SC members and has its own table
            /// entry, BACDT_COV_MULTIPLE_SUBSCRIPTION.
            /// </summary>
            COVMultipleSubscription = 218,

            /// <summary>
            /// LannonexSCHubFunctionConnection reports this value, which maps to
            /// BACDT_SC_HUB_FUNCTION_CONNECTION.
            /// </summary>
            SCHubFunctionConnection = 219,
            BACNET_APP_SC_HUB_FUNCTION_CONNECTION = SCHubFunctionConnection,

            SCFailedConnectionRequest = 220,
            BACNET_APP_SC_FAILED_CONNECTION_REQUEST = SCFailedConnectionRequest,

            SCDirectConnection = 221,
            BACNET_APP_SC_DIRECT_CONNECTION = SCDirectConnection,

            // Types of the access wrappers (001) that no other name stands for.
            APDUProperties = 222,
            /// <summary>
            /// The members 222 to 235 have no table entry, so GetBACnetDataType gives BACDT_ANY for
            /// each of them.
            /// </summary>
            ActionCommand = 223,
            PropReference = 224,
            RecipientProcess = 225,
            COVPMulRefs = 226,
            COVPMulSubsSpec = 227,
            LogDatum = 228,
            LogRecordMultiple = 229,
            LogRecordMultipleEntry = 230,
            Period = 231,
            AlarmSummary = 232,
            EnrollmentSummary = 233,
            EventSummary = 234,
            EventNotifParams = 235
        }

        #endregion

        #region Properties

        /// <summary>
        /// The shape of the value; a primitive unless the class says otherwise.
        /// </summary>
        [XmlIgnore]
        public virtual BasicTypes BasicType {
            // A subclass that does not override BasicType stays Primitive, so IsArray is false for
            // it.
            get { return BasicTypes.Primitive; }
        }

        /// <summary>
        /// The BACnet data type the value carries.
        /// </summary>
        [XmlIgnore]
        public abstract BACnetAppDataType AppDataType { get; }

        /// <summary>
        /// True for a LannonexArray.
        /// </summary>
        [XmlIgnore]
        public bool IsArray {
            // Only BasicType is compared, so a class counts as an array only by overriding
            // BasicType with Array or one of its aliases. The item type comes from AppDataType.
            get { return BasicType == BasicTypes.Array; }
        }

        /// <summary>
        /// True when the value is the error a device answered instead of a value (a service error,
        /// or the error class and code a read result holds in place of a property value).
        /// </summary>
        [XmlIgnore]
        public bool IsErrorValue {
            // These are type tests, so subclasses of LannonexError or LannonexErrorType also
            // count, and BasicType and AppDataType play no part.
            get { return this is LannonexError || this is LannonexErrorType; }
        }

        /// <summary>
        /// The value written as XML by the XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public string XmlString {
            get {
                // A new serializer is built on each read. knownTypes is passed as extra types so
                // that values held in slots typed as LannonexType, such as
                // LannonexSequence.Values, can be written with their concrete classes.
                var serializer = new XmlSerializer(GetType(), knownTypes.Value);
                using (var writer = new StringWriter()) {
                    // Serialize throws InvalidOperationException when the value holds an object
                    // whose class is missing from knownTypes, for example a non-public subclass.
                    serializer.Serialize(writer, this);
                    // StringWriter reports UTF-16 as its encoding, so the XML declaration in the
                    // result names utf-16.
                    return writer.ToString();
                }
            }
        }

        /// <summary>
        /// The concrete Lannonex types of this library, which a serialized value may hold in its
        /// slots.
        /// </summary>
        private static readonly Lazy<Type[]> knownTypes = new Lazy<Type[]>(() =>
            typeof(LannonexType).Assembly.GetTypes()
                .Where(t => typeof(LannonexType).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition && t.IsPublic && serializable(t))
                .ToArray());

        /// <summary>A type the XmlSerializer can write (not one with an interface or IPAddress member).</summary>
        private static bool serializable(Type t) {
            // ImportTypeMapping throws InvalidOperationException for a type the serializer cannot
            // map. Such a type is left out, because one unmappable extra type would make the
            // XmlSerializer constructor in XmlString throw for every value.
            try {
                new XmlReflectionImporter().ImportTypeMapping(t);
                // Only InvalidOperationException is caught. Any other exception escapes the Lazy
                // factory, and Lazy then caches it and rethrows it on every later read of
                // XmlString.
                return true;
            } catch (InvalidOperationException) {
                return false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The text shown for the value in the user interface; ToString unless the class formats it
        /// otherwise.
        /// </summary>
        public virtual string FormatDisplayString() {
            // A class that overrides ToString to call this method must also override this method,
            // as LannonexSequence does, or the two calls recurse without end.
            return ToString();
        }

        /// <summary>
        /// The data type number the native stack uses for this value (for an array: of its items).
        /// </summary>
        public BACnet.Types.BACnetDataType GetBACnetDataType() {
            // AppDataType is read once; for an array it names the item type, so the result is the
            // stack type of the items.
            BACnetAppDataType appDataType = AppDataType;
            // The range is inclusive, 0 to 12; Invalid (-1) and every constructed type fall
            // through to the table.
            if (appDataType >= BACnetAppDataType.Null && appDataType <= BACnetAppDataType.ObjectIdentifier) {
                // The primitive types share the application tag numbers.
                return (BACnet.Types.BACnetDataType)(int)appDataType;
            }
            BACnet.Types.BACnetDataType dataType;
            // For example, EventTimestamp (66) has no entry, so TryGetValue fails and BACDT_ANY is
            // returned, while SetpointReference (28) finds BACDT_SETPOINT_REFERENCE.
            return stackDataTypes.TryGetValue(appDataType, out dataType) ? dataType : BACnet.Types.BACnetDataType.BACDT_ANY;
        }

        /// <summary>
        /// The table is built once when the class is first used and is only read afterwards. Its
        /// keys are enum values, so an alias finds the entry of its value. Adding an entry under an
        /// alias of an existing key makes the initializer throw ArgumentException, which surfaces
        /// as a TypeInitializationException on the first use of LannonexType.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<BACnetAppDataType, BACnet.Types.BACnetDataType> stackDataTypes =
            new System.Collections.Generic.Dictionary<BACnetAppDataType, BACnet.Types.BACnetDataType> {
                { BACnetAppDataType.DateTime, BACnet.Types.BACnetDataType.BACDT_DATETIME },
                { BACnetAppDataType.DateRange, BACnet.Types.BACnetDataType.BACDT_DATE_RANGE },
                { BACnetAppDataType.WeekNDay, BACnet.Types.BACnetDataType.BACNET_TAG_WEEK_N_DAY },
                { BACnetAppDataType.CalendarEntry, BACnet.Types.BACnetDataType.BACDT_CALENDAR_ENTRY },
                { BACnetAppDataType.TimeStamp, BACnet.Types.BACnetDataType.BACDT_TIMESTAMP },
                { BACnetAppDataType.DevObjPropReference, BACnet.Types.BACnetDataType.BACDT_DEVICE_OBJECT_PROPERTY_REFERENCE },
                { BACnetAppDataType.DevObjReference, BACnet.Types.BACnetDataType.BACDT_DEVICE_OBJECT_REFERENCE },
                { BACnetAppDataType.ObjPropReference, BACnet.Types.BACnetDataType.BACDT_OBJECT_PROPERTY_REFERENCE },
                { BACnetAppDataType.SetpointReference, BACnet.Types.BACnetDataType.BACDT_SETPOINT_REFERENCE },
                { BACnetAppDataType.EventParameter, BACnet.Types.BACnetDataType.BACDT_EVENT_PARAMETER },
                { BACnetAppDataType.FaultParameter, BACnet.Types.BACnetDataType.BACDT_FAULT_PARAMTER },
                { BACnetAppDataType.Scale, BACnet.Types.BACnetDataType.BACDT_SCALE },
                { BACnetAppDataType.Prescale, BACnet.Types.BACnetDataType.BACDT_PRESCALE },
                { BACnetAppDataType.ClientCov, BACnet.Types.BACnetDataType.BACDT_CLIENT_COV },
                { BACnetAppDataType.AccumulatorRecord, BACnet.Types.BACnetDataType.BACDT_ACCUMULATOR_RECORD },
                { BACnetAppDataType.Destination, BACnet.Types.BACnetDataType.BACDT_DESTINATION },
                { BACnetAppDataType.Recipient, BACnet.Types.BACnetDataType.BACDT_RECIPIENT },
                { BACnetAppDataType.Address, BACnet.Types.BACnetDataType.BACnetAddress },
                { BACnetAppDataType.ActionList, BACnet.Types.BACnetDataType.BACDT_ACTION_LIST },
                { BACnetAppDataType.LightingCommand, BACnet.Types.BACnetDataType.BACDT_LIGHTING_COMMAND },
                { BACnetAppDataType.HostNPort, BACnet.Types.BACnetDataType.BACDT_HOST_N_PORT },
                { BACnetAppDataType.DailySchedule, BACnet.Types.BACnetDataType.BACDT_DAILY_SCHEDULE },
                { BACnetAppDataType.SpecialEvent, BACnet.Types.BACnetDataType.BACDT_SPECIAL_EVENT },
                { BACnetAppDataType.PriorityValue, BACnet.Types.BACnetDataType.BACDT_PRIORITY_VALUE },
                { BACnetAppDataType.LogRecord, BACnet.Types.BACnetDataType.BACDT_LOG_RECORD },
                { BACnetAppDataType.EventLogRecord, BACnet.Types.BACnetDataType.BACDT_EVENT_LOG_RECORD },
                { BACnetAppDataType.ReadList, BACnet.Types.BACnetDataType.BACDT_READ_ACCESS_SPECIFICATION },
                { BACnetAppDataType.ReadResultList, BACnet.Types.BACnetDataType.BACDT_READ_ACCESS_RESULT },
                { BACnetAppDataType.PropertyAccessResult, BACnet.Types.BACnetDataType.BACDT_PROPERTY_ACCESS_RESULT },
                { BACnetAppDataType.AddressBinding, BACnet.Types.BACnetDataType.BACDT_ADDRESS_BINDING },
                { BACnetAppDataType.COVSubscription, BACnet.Types.BACnetDataType.BACDT_COV_SUBSCRIPTION },
                { BACnetAppDataType.COVMultipleSubscription, BACnet.Types.BACnetDataType.BACDT_COV_MULTIPLE_SUBSCRIPTION },
                { BACnetAppDataType.OptionalCharString, BACnet.Types.BACnetDataType.BACDT_OPTIONAL_CHARACTER_STRING },
                { BACnetAppDataType.TimeValue, BACnet.Types.BACnetDataType.BACNET_DATA_TYPE_TIME_VALUE },
                { BACnetAppDataType.BdtEntry, BACnet.Types.BACnetDataType.BACDT_BDT_ENTRY },
                { BACnetAppDataType.FdtEntry, BACnet.Types.BACnetDataType.BACDT_FDT_ENTRY },
                { BACnetAppDataType.RouterEntry, BACnet.Types.BACnetDataType.BACDT_ROUTER_ENTRY },
                { BACnetAppDataType.VMACEntry, BACnet.Types.BACnetDataType.BACDT_VMAC_ENTRY },
                { BACnetAppDataType.NameValue, BACnet.Types.BACnetDataType.BACDT_NAME_VALUE },
                { BACnetAppDataType.PortHealth, BACnet.Types.BACnetDataType.BACDT_PORT_HEALTH },
                { BACnetAppDataType.SCHubConnection, BACnet.Types.BACnetDataType.BACDT_SC_HUB_CONNECTION },
                { BACnetAppDataType.SCHubFunctionConnection, BACnet.Types.BACnetDataType.BACDT_SC_HUB_FUNCTION_CONNECTION },
                { BACnetAppDataType.SCFailedConnectionRequest, BACnet.Types.BACnetDataType.BACDT_SC_FAILED_CONNECTION },
                { BACnetAppDataType.SCDirectConnection, BACnet.Types.BACnetDataType.BACDT_SC_DIRECT_CONNECTION }
            };

        /// <summary>
        /// The message of the FormatException thrown for a format string a class does not know.
        /// </summary>
        protected static string getFormatExceptionText(string format) {
            // For example, format "Q" gives the message: The format 'Q' is not supported.
            return String.Format("The format '{0}' is not supported.", format);
        }

        #endregion
    }
}
