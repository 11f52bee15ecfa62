/*
 * Holds the cached, type-specific settings of one BACnet point and keeps them current. The wizard
 * constructor picks fields by object type and then reads the fields common to all types. For trend
 * logs, trend-log-multiples and schedules, it also records this object as a referrer of each
 * target in sorted cross-reference lists reached through MainForm. Update merges a list of read
 * properties into the cache, calling the base Update first. It returns whether any compared value
 * changed and raises the update event once in that case. The properties mostly expose the cache,
 * and the few setters change it without raising any event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lannonex.Data;
using BACnet.Types;
using Lannonex.Data.Schedule;

namespace ValbeRix {
	/// <summary>
	/// Cached settings of one BACnet point. The wizard-based constructor fills only the fields that
	/// belong to the object's type, and Update refreshes them from property reads. Fields that no
	/// read or wizard value has set stay null.
	/// </summary>
	public class BACnetProcessObject : BACnetObject
    {
        /// <summary>
        /// Filled by the wizard for binary and multi-state types. Update fills it either from the
        /// inactive/active text pair or from PROP_STATE_TEXT.
        /// </summary>
        private List<string> stateTextList;
        /// <summary>
        /// The wizard sets this only for multi-state types. Update takes any unsigned
        /// PROP_NUMBER_OF_STATES read, whatever the object type.
        /// </summary>
        private UInt32? numberOfStates;

        /// <summary>
        /// Each date-list read in Update replaces this, but a replacement never counts as a change.
        /// </summary>
        private LannonexArray<LannonexCalendarEntry> calendarDateList;

        /// <summary>
        /// Filled for structured views. In Update both the subordinate list and the annotations are
        /// replaced without change detection.
        /// </summary>
        private LannonexArray<LannonexDevObjReference> subordinateList;
        private LannonexArray<LannonexCharString>  subordinateAnnotations;

        private Double? resolution;
        private UInt32? notificationClass;
        /// <summary>
        /// Update compares this only by its EventTransitions bits, so a new instance with the same
        /// bits is not stored.
        /// </summary>
        private ILannonexEventTransitionBits ackRequired;
        /// <summary>
        /// The wizard sets this only for notification classes. Update replaces it on any unsigned
        /// array read without reporting a change.
        /// </summary>
        private LannonexArray<LannonexUnsigned> priority;
        /// <summary>
        /// Read from PROP_OUTPUT_UNITS for loop objects and from PROP_UNITS for all other types.
        /// </summary>
        private BACnetEngineeringUnits? unitId;
        /// <summary>
        /// Min and max present value come from wizard text in the constructor, and from Real,
        /// Double, Unsigned or Integer reads in Update.
        /// </summary>
        private Double? minPresValue;
        private Double? maxPresValue;

        /// <summary>
        /// Starts with all three transitions acknowledged, until PROP_ACKED_TRANSITIONS is read.
        /// </summary>
        private BACnetEventTransitions ackedTransitions = BACnetEventTransitions.TO_OFFNORMAL | BACnetEventTransitions.TO_FAULT | BACnetEventTransitions.TO_NORMAL;

        /// <summary>
        /// The wizard constructor never sets this. Only Update or the EventTimeStamps setter fill
        /// it.
        /// </summary>
        private LannonexArray<LannonexTimestamp> eventTimeStamps;

        /// <summary>
        /// The wizard sets this for every type. Update also accepts Real, Double, Unsigned or
        /// Integer reads and converts them to double.
        /// </summary>
        private Double? covIncrement;
        /// <summary>
        /// Kept as the raw value read, whatever its data type. A new value replaces it without
        /// counting as a change.
        /// </summary>
        private LannonexType presentValue;

        /// <summary>
        /// May stay null, and the LowLimitEnable and HighLimitEnable properties then report false.
        /// </summary>
        private ILannonexLimitEnableBits limitEnable;
        private Double? lowLimit;
        private Double? highLimit;

        /// <summary>
        /// -1 is not a defined event state, so the first PROP_EVENT_STATE read always differs from
        /// it and counts as a change.
        /// </summary>
        private BACnetEventState eventState = unchecked((BACnetEventState)(-1));

        /// <summary>
        /// Filled for command objects by the wizard, and from PROP_ACTION_TEXT lists in Update.
        /// </summary>
        private List<string> actionTextList;

        /// <summary>
        /// The wizard sets this for structured views, and Update accepts any enumerated
        /// PROP_NODE_TYPE read.
        /// </summary>
        private BACnetNodeType? nodeType;
        private String nodeSubtype;
        private LannonexArray<LannonexCharString> eventMessageTexts;

        /// <summary>
        /// The wizard sets this for event enrollment and averaging objects. Update sets it from any
        /// PROP_OBJECT_PROPERTY_REFERENCE read.
        /// </summary>
        private LannonexDevObjPropReference objectPropertyReference;
        /// <summary>
        /// These are the schedule's targets. Only the constructor enters them into the schedule
        /// cross-reference index, and later reads just replace this array.
        /// </summary>
        private LannonexArray<LannonexDevObjPropReference> objPropReferencesList;

        /// <summary>
        /// The single reference of a trend log. The list form of the same property fills
        /// trendlogMultipleDeviceObjProp instead.
        /// </summary>
        private LannonexDevObjPropReference trendlogDeviceObjProp;
        private LannonexArray<LannonexDevObjPropReference> trendlogMultipleDeviceObjProp;

        /// <summary>
        /// Command-object actions. Update replaces them when the item sequence differs.
        /// </summary>
        private LannonexArray<LannonexActionList> action;
        /// <summary>
        /// Null means no value or the default increment. Only an explicit increment is held as a
        /// number.
        /// </summary>
        private Double? clientCovIncrement;

        /// <summary>
        /// The wizard sets logging type, interval and record count for trend logs and
        /// trend-log-multiples.
        /// </summary>
        private BACnetLoggingType? loggingType;
        private UInt32? logInterval;
        private UInt32? recordCount;

        /// <summary>
        /// The base constructor runs first, so bacnetDevice is already attached when the switch
        /// reads the wizard values. The switch sets the type-specific fields, and the values after
        /// it are read for every type. Types listed in no case, and those in the empty case, get
        /// only the common values.
        /// </summary>
        public BACnetProcessObject(BACnet.UI.BACnetObjectWizardForm.BACnetProcessObject bacnetProcessObject, BACnetDevice bacnetDevice) : base(bacnetProcessObject,bacnetDevice) {
            switch (bacnetProcessObject.ObjType) {
                case BACnetObjectType.OBJECT_BINARY_INPUT:
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                    // Binary types take only the state texts, so numberOfStates stays null for
                    // them.
                    stateTextList = bacnetProcessObject.GetStateText();
                    break;
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                    stateTextList = bacnetProcessObject.GetStateText();
                    numberOfStates = bacnetProcessObject.GetNumberOfStates();
                    break;
                case BACnetObjectType.OBJECT_CALENDAR:
                    calendarDateList = bacnetProcessObject.GetCalendarDateList();
                    break;
                case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
                    // The four structured-view values are copied as the wizard returns them.
                    subordinateList = bacnetProcessObject.GetSubordinateList();
                    subordinateAnnotations = bacnetProcessObject.GetSubordinateAnnotations();
                    nodeType = bacnetProcessObject.GetNodeType();
                    nodeSubtype = bacnetProcessObject.GetNodeSubtype();
                    break;
                case BACnetObjectType.OBJECT_TRENDLOG:
                    // A null reference skips the index step, but the client COV increment and
                    // logging settings below are still read.
                    trendlogDeviceObjProp = bacnetProcessObject.GetTrendDevObjPropReference();
                    if (trendlogDeviceObjProp!=null) {
                        // The referenced device defaults to this object's own device when the
                        // reference carries no device ID. The key for the shared trend index is
                        // that target device, type and instance, not this trend log.
                        DevObjCrossReference crossRef=new DevObjCrossReference(new DevObjReference(trendlogDeviceObjProp.HasDeviceID?trendlogDeviceObjProp.DeviceID.InstNum:bacnetDevice.DeviceNumber,trendlogDeviceObjProp.ObjectID.Type,trendlogDeviceObjProp.ObjectID.InstNum));
                        // TrendDevObjCrossRefList must stay sorted for BinarySearch to work. A
                        // negative result is the bitwise complement of the insertion point, so
                        // ~crossRefPos inserts in order.
                        int crossRefPos=MainForm.TrendDevObjCrossRefList.BinarySearch(crossRef);
                        if(crossRefPos>=0) {
                            // An existing entry is reused so that every referrer collects in the
                            // one entry already in the shared list. Without this the new crossRef
                            // would be a detached copy, and changes to it would be lost.
                            crossRef=MainForm.TrendDevObjCrossRefList[crossRefPos];
                        } else {
                            MainForm.TrendDevObjCrossRefList.Insert(~crossRefPos,crossRef);
                        }

                        // This is the referrer, this trend log on its own device. It is added only
                        // when absent, so building the same object twice leaves no duplicate.
                        DevObjReference devObjRef=new DevObjReference(bacnetDevice.DeviceNumber,bacnetProcessObject.ObjType,bacnetProcessObject.InstNum);
                        // The same sorted rule applies to the referrer list inside the entry. For
                        // example, with referrers A and C already present and B ordered between
                        // them, BinarySearch returns -2, ~(-2) is 1, and B lands between A and C.
                        int refPos=crossRef.DevObjRefList.BinarySearch(devObjRef);
                        if(refPos<0) {
                            crossRef.DevObjRefList.Insert(~refPos,devObjRef);
                        }
                    }
                    // The increment object is used only to pick the number and is not stored.
                    LannonexClientCOV clientCov = bacnetProcessObject.GetClientCovIncrement();
                    // A missing value and a default increment are both cached as null. Only an
                    // explicit increment is kept as a number.
                    if (clientCov == null || clientCov.IsDefaultIncrement) {
                        clientCovIncrement = null;
                    }
                    else {
                        clientCovIncrement = clientCov.IncrementValue;
                    }
                    // These three are read whether or not the log has a device-object-property
                    // reference.
                    loggingType = bacnetProcessObject.GetLoggingType();
                    logInterval = bacnetProcessObject.GetLogInterval();
                    recordCount = bacnetProcessObject.GetRecordCount();
                    break;
                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                    trendlogMultipleDeviceObjProp = bacnetProcessObject.GetTrendMultipleDevObjPropReferences();
                    if(trendlogMultipleDeviceObjProp!=null) {
                        // Each member reference of a log-multiple object indexes this object under
                        // its target. The steps are the same as for a single trend log, and the
                        // same sorted-insert rule applies.
                        foreach (LannonexDevObjPropReference logMult in trendlogMultipleDeviceObjProp.Items) {
                            // Two members naming the same device, type and instance give the same
                            // key, so the second finds the entry the first one created.
                            DevObjCrossReference crossRef=new DevObjCrossReference(new DevObjReference(logMult.HasDeviceID?logMult.DeviceID.InstNum:bacnetDevice.DeviceNumber,logMult.ObjectID.Type,logMult.ObjectID.InstNum));
                            int crossRefPos=MainForm.TrendDevObjCrossRefList.BinarySearch(crossRef);
                            if(crossRefPos>=0) {
                                crossRef=MainForm.TrendDevObjCrossRefList[crossRefPos];
                            } else {
                                MainForm.TrendDevObjCrossRefList.Insert(~crossRefPos,crossRef);
                            }

                            // The referrer is the same for every member. For a repeated target the
                            // search finds it, and nothing is inserted twice.
                            DevObjReference devObjRef=new DevObjReference(bacnetDevice.DeviceNumber,bacnetProcessObject.ObjType,bacnetProcessObject.InstNum);
                            int refPos=crossRef.DevObjRefList.BinarySearch(devObjRef);
                            if(refPos<0) {
                                crossRef.DevObjRefList.Insert(~refPos,devObjRef);
                            }
                        }
                    }
                    // Read after the member loop, and also when the reference array is null.
                    loggingType = bacnetProcessObject.GetLoggingType();
                    logInterval = bacnetProcessObject.GetLogInterval();
                    recordCount = bacnetProcessObject.GetRecordCount();
                    break;
                case BACnetObjectType.OBJECT_SCHEDULE:
                    objPropReferencesList = bacnetProcessObject.GetScheduleDevObjPropReferencesList();
                    // With no reference list the rest of this case is skipped. Notification class,
                    // units and the other common fields after the switch are still read.
                    if(objPropReferencesList==null) break;
                    // Each referenced target gets one entry, and this schedule is recorded once as
                    // its referrer, as for trend logs.
                    foreach (LannonexDevObjPropReference schedObjProp in objPropReferencesList.Items) {
                        DevObjCrossReference crossRef=new DevObjCrossReference(new DevObjReference(schedObjProp.HasDeviceID?schedObjProp.DeviceID.InstNum:bacnetDevice.DeviceNumber,schedObjProp.ObjectID.Type,schedObjProp.ObjectID.InstNum));
                        // Schedules keep a separate sorted index, ScheduleDevObjCrossRefList. A
                        // schedule's targets are never entered in the trend index.
                        int crossRefPos=MainForm.ScheduleDevObjCrossRefList.BinarySearch(crossRef);
                        if(crossRefPos>=0) {
                            crossRef=MainForm.ScheduleDevObjCrossRefList[crossRefPos];
                        } else {
                            MainForm.ScheduleDevObjCrossRefList.Insert(~crossRefPos,crossRef);
                        }

                        DevObjReference devObjRef=new DevObjReference(bacnetDevice.DeviceNumber,bacnetProcessObject.ObjType,bacnetProcessObject.InstNum);
                        int refPos=crossRef.DevObjRefList.BinarySearch(devObjRef);
                        if(refPos<0) {
                            crossRef.DevObjRefList.Insert(~refPos,devObjRef);
                        }
                    }
                    break;
                // These types set nothing specific here and go straight to the common reads after
                // the switch.
                case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                case BACnetObjectType.OBJECT_DATE_VALUE:
                case BACnetObjectType.DatePatternValue:
                case BACnetObjectType.DateTimePatternValue:
                case BACnetObjectType.OBJECT_DATETIME_VALUE:
                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                case BACnetObjectType.TimePatternValue:
                case BACnetObjectType.OBJECT_TIME_VALUE:
                case BACnetObjectType.OBJECT_EVENT_LOG:
                case BACnetObjectType.OBJECT_GLOBAL_GROUP:
                    break;
                case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                    // The acknowledgement bits and the priority array are stored as returned, with
                    // no checks.
                    ILannonexEventTransitionBits ack = bacnetProcessObject.GetAckRequired();
                    ackRequired = ack;
                    LannonexArray<LannonexUnsigned> priorArr = bacnetProcessObject.GetPriority();
                    priority = priorArr;
                    break;
                case BACnetObjectType.OBJECT_COMMAND:
                    // The action list and the action texts are taken as two separate values.
                    action = bacnetProcessObject.GetAction();
                    actionTextList = bacnetProcessObject.GetActionText();
                    break;
                case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                case BACnetObjectType.OBJECT_AVERAGING:
                    // Event enrollment and averaging objects each keep one device-object-property
                    // reference.
                    objectPropertyReference = bacnetProcessObject.GetObjectPropertyReference();
                    break;
                case BACnetObjectType.OBJECT_ANALOG_INPUT:
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                case BACnetObjectType.OBJECT_INTEGER_VALUE:
                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                    // An empty or whitespace resolution leaves resolution null. Text that does not
                    // parse as a double is swallowed by the catch, and resolution also stays null.
                    if(String.IsNullOrWhiteSpace(bacnetProcessObject.GetResolution())) break;
                    try {
                        resolution = Convert.ToDouble(bacnetProcessObject.GetResolution());
                    }
                    catch (Exception) {
                        ;
                    }
                    break;

            }
            // These values are read for every object type, whatever the switch above did.
            notificationClass = bacnetProcessObject.GetNotificationClass();
            // The unit code is read even for types without units, and whatever the wizard returns
            // is stored.
            unitId = bacnetProcessObject.GetUnitCode();
            if (!String.IsNullOrWhiteSpace(bacnetProcessObject.GetMinPresentValue())) {
                // Unlike resolution there is no try/catch here. Min/max text that is not numeric
                // throws a FormatException out of the constructor.
                minPresValue = Convert.ToDouble(bacnetProcessObject.GetMinPresentValue());
            }
            if (!String.IsNullOrWhiteSpace(bacnetProcessObject.GetMaxPresentValue())) {
                maxPresValue = Convert.ToDouble(bacnetProcessObject.GetMaxPresentValue());
            }

            covIncrement = bacnetProcessObject.GetCovIncrement();
            // The present value is fetched by property ID rather than through a typed getter, so
            // it keeps the wizard's own LannonexType.
            presentValue = bacnetProcessObject.GetPropertyValue(BACnetPropertyID.PROP_PRESENT_VALUE);
            limitEnable = bacnetProcessObject.GetLimitEnable();
            // The limits are cached separately from limitEnable, so a limit can hold a value while
            // its enable bit is off.
            lowLimit = bacnetProcessObject.GetLowLimitDouble();
            highLimit = bacnetProcessObject.GetHighLimitDouble();

            // Event message texts are read for every type, like the values above.
            eventMessageTexts = bacnetProcessObject.GetEventMessageTexts();
        }

        /// <summary>
        /// Builds from an identifier, name and description alone. The type-specific fields keep
        /// their declared defaults, and no cross-reference entry is made.
        /// </summary>
        public BACnetProcessObject(LannonexObjectIdentifier objId, String objName, String descr, BACnetDevice bacnetDevice) : base(objId,objName,descr,bacnetDevice) { }

        /// <summary>
        /// Objects built from an ID alone add nothing to the cross-reference lists, and every field
        /// keeps its declared default.
        /// </summary>
        public BACnetProcessObject(LannonexObjectIdentifier objId) : base(objId) { }
        /// <summary>
        /// Like the other identifier-based constructors, this sets nothing beyond the base state.
        /// </summary>
        public BACnetProcessObject(LannonexObjectIdentifier objId, BACnetDevice bacnetDevice) : base(objId, bacnetDevice) { }

        /// <summary>
        /// The only list property with a setter. Assigning it raises no update event, and the next
        /// Update compares state-text reads against the assigned list.
        /// </summary>
        public List<String> StateTextList {
            get {
                return stateTextList;
            }
            set {
                stateTextList = value;
            }
        }

        /// <summary>
        /// Read-only, and changed only by the wizard constructor or by Update.
        /// </summary>
        public UInt32? NumberOfStates {
            get {
                return numberOfStates;
            }
        }

        public List<String> ActionTextList {
            get {
                return actionTextList;
            }
        }

        public LannonexArray<LannonexCalendarEntry> CalendarDateList {
            get {
                return calendarDateList;
            }
        }

        public LannonexArray<LannonexDevObjReference> SubordinateList {
            get {
                return subordinateList;
            }
        }

        public LannonexArray<LannonexCharString> SubordinateAnnotations {
            get {
                return subordinateAnnotations;
            }
        }

        public BACnetNodeType? NodeType {
            get {
                return nodeType;
            }
        }

        public String NodeSubtype {
            get {
                return nodeSubtype;
            }
        }

        /// <summary>
        /// The setter stores the value directly, and the next Update compares resolution reads
        /// against it.
        /// </summary>
        public Double? Resolution {
            get {
                return resolution;
            }
            set {
                resolution = value;
            }
        }

        public UInt32? NotificationClass {
            get {
                return notificationClass;
            }
        }

        /// <summary>
        /// Stays null for objects that are not notification classes until a PROP_ACK_REQUIRED read
        /// arrives.
        /// </summary>
        public ILannonexEventTransitionBits AckRequired {
            get {
                return ackRequired;
            }
        }

        public LannonexArray<LannonexUnsigned> Priority {
            get {
                return priority;
            }
        }

        /// <summary>
        /// A value set here is what the next unit read is compared against.
        /// </summary>
        public BACnetEngineeringUnits? UnitId {
            get {
                return unitId;
            }
            set {
                unitId = value;
            }
        }

        public Double? MinPresValue {
            get {
                return minPresValue;
            }
            set {
                minPresValue = value;
            }
        }

        public Double? MaxPresValue {
            get {
                return maxPresValue;
            }
            set {
                maxPresValue = value;
            }
        }

        /// <summary>
        /// Assigning here skips change detection and raises no event. The next
        /// PROP_ACKED_TRANSITIONS read that differs counts as a change.
        /// </summary>
        public BACnetEventTransitions AckedTransitions {
            get {
                return ackedTransitions;
            }
            set {
                ackedTransitions = value;
            }
        }

        /// <summary>
        /// Setting the state replaces the -1 start value. The first read after that counts as a
        /// change only when it differs from the value set.
        /// </summary>
        public BACnetEventState EventState {
            get {
                return eventState;
            }
            set {
                eventState = value;
            }
        }

        /// <summary>
        /// The setter replaces the array without raising any event.
        /// </summary>
        public LannonexArray<LannonexTimestamp> EventTimeStamps {
            get {
                return eventTimeStamps;
            }
            set {
                eventTimeStamps = value;
            }
        }

        public Double? CovIncrement {
            get {
                return covIncrement;
            }
        }

        /// <summary>
        /// May be of any Lannonex data type, so callers need to check AppDataType before casting.
        /// </summary>
        public LannonexType PresentValue {
            get {
                return presentValue;
            }
        }

        /// <summary>
        /// A missing limitEnable reads as disabled rather than throwing.
        /// </summary>
        public Boolean LowLimitEnable {
            get {
                return limitEnable != null && limitEnable.LowLimitEnable;
            }
        }

        /// <summary>
        /// Follows the same null rule as LowLimitEnable.
        /// </summary>
        public Boolean HighLimitEnable {
            get {
                return limitEnable != null && limitEnable.HighLimitEnable;
            }
        }

        /// <summary>
        /// Null until the wizard gives a limit or a limit is read.
        /// </summary>
        public Double? LowLimit {
            get {
                return lowLimit;
            }
        }

        public Double? HighLimit {
            get {
                return highLimit;
            }
        }

        public LannonexArray<LannonexCharString> EventMessageTexts {
            get {
                return eventMessageTexts;
            }
        }

        public LannonexDevObjPropReference ObjectPropertyReference {
            get {
                return objectPropertyReference;
            }
        }
        public LannonexArray<LannonexDevObjPropReference> ObjPropReferencesList {
            get {
                return objPropReferencesList;
            }
        }

        public LannonexDevObjPropReference TrendlogDeviceObjProp {
            get {
                return trendlogDeviceObjProp;
            }
        }

        public LannonexArray<LannonexDevObjPropReference> TrendlogMultipleDeviceObjProp {
            get {
                return trendlogMultipleDeviceObjProp;
            }
        }

        public LannonexArray<LannonexActionList> Action {
            get {
                return action;
            }
        }

        /// <summary>
        /// Null for a default increment as well as when none was read.
        /// </summary>
        public Double? ClientCovIncrement {
            get {
                return clientCovIncrement;
            }
        }

        public BACnetLoggingType? LoggingType {
            get {
                return loggingType;
            }
        }

        public UInt32? LogInterval {
            get {
                return logInterval;
            }
        }


        public UInt32? RecordCount {
            get {
                return recordCount;
            }
        }

        /// <summary>
        /// Returns true when the base update or any tracked field changed; a null list returns
        /// false without touching anything. Properties absent from the list leave their cached
        /// values as they are. Assignments with no comparison (date list, subordinates, node
        /// subtype, priority, time stamps, present value) replace the value but never set the
        /// result on their own.
        /// </summary>
        public override Boolean Update(List<BACnetProperty> propertyList) {
            // A null list returns before base.Update, so the base object is not refreshed either.
            if (propertyList == null) return false;
            // The base result seeds ret. A change found only by the base class still makes this
            // method return true and raise the event.
            Boolean ret = base.Update(propertyList);
            // lannonexType is reused for each property below, and each findPropertyValue result
            // replaces the previous one.
            LannonexType lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_INACTIVE_TEXT);
            LannonexType descrLannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_ACTIVE_TEXT);
            // Binary objects report two texts, inactive and active. Together they form a two-entry
            // state text list, inactive first: for example "Off" and "On" give ["Off", "On"]. Both
            // must be non-blank, otherwise the pair is ignored.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetCharString && descrLannonexType!=null && descrLannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetCharString) {
                // These casts rely on the AppDataType checks above.
                String label0=((LannonexCharString)lannonexType).Value;
                String descr0=((LannonexCharString)descrLannonexType).Value;
                if(!String.IsNullOrWhiteSpace(label0) && !String.IsNullOrWhiteSpace(descr0)){
                    List<String> lst=new List<String>();
                    lst.Add(label0);
                    lst.Add(descr0);
                    // SequenceEqual compares the strings in order, so ["On", "Off"] differs from a
                    // cached ["Off", "On"] and replaces it.
                    if(stateTextList==null || !lst.SequenceEqual(stateTextList)) {
                        stateTextList=lst;
                        ret=true;
                    }
                }
            }
            // A PROP_STATE_TEXT list in the same property list is applied after the binary pair,
            // so it wins if both are present.
            lannonexType=findPropertyValue(propertyList,BACnetPropertyID.PROP_STATE_TEXT);
            // Both the CharString data type and the List basic type are required, so a single
            // character string is ignored.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetCharString && lannonexType.BasicType==LannonexType.BasicTypes.List) {
                LannonexArray<LannonexCharString> arr=(LannonexArray<LannonexCharString>)lannonexType;
                List<String> lst=new List<String>();
                // Every entry's text is copied in order, including blank ones, unlike the binary
                // pair.
                for(int i=0;i<arr.Count;i++){
                    lst.Add(arr.Items[i].Value);
                }
                if(stateTextList==null || !lst.SequenceEqual(stateTextList)) {
                    stateTextList=lst;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_NUMBER_OF_STATES);
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetUnsigned) {
                UInt32 tmp = ((LannonexUnsigned)lannonexType).Value;
                // Comparing a UInt32 with a nullable value is false while nothing is cached yet,
                // so the first read always counts as a change.
                if(tmp!=numberOfStates) {
                    numberOfStates=tmp;
                    ret=true;
                }
            }
            // A new array is stored on each read, but ret is left alone.
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_DATE_LIST);
            if(lannonexType!=null && lannonexType.IsArray && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetCalendarEntry) {
                LannonexArray<LannonexCalendarEntry> arr = (LannonexArray<LannonexCalendarEntry>)lannonexType;
                calendarDateList = arr;
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_SUBORDINATE_LIST);
            if(lannonexType!=null && lannonexType.IsArray && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetDeviceObjectReference) {
                LannonexArray<LannonexDevObjReference> arr = (LannonexArray<LannonexDevObjReference>)lannonexType;
                subordinateList = arr;
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_SUBORDINATE_ANNOTATIONS);
            if(lannonexType!=null && lannonexType.IsArray && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetCharString) {
                LannonexArray<LannonexCharString> arr = (LannonexArray<LannonexCharString>)lannonexType;
                subordinateAnnotations = arr;
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_NODE_TYPE);
            // The nullable comparison makes the first node type read count as a change.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetEnumerated) {
                BACnetNodeType tmp = ((LannonexEnumerated)lannonexType).GetEnumValue<BACnetNodeType>();
                if(tmp != nodeType) {
                    nodeType = tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_NODE_SUBTYPE);
            // The subtype string is replaced on each read without reporting a change.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetCharString) {
                nodeSubtype = ((LannonexCharString)lannonexType).Value;
            }
            // A resolution of an unlisted type leaves tmp null. It then clears a cached value and
            // reports a change.
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_RESOLUTION);
            if(lannonexType!=null) {
                Double? tmp=null;
                // Each numeric type is widened to double. For example, an Unsigned 5 becomes 5.0
                // and an Integer -2 becomes -2.0.
                switch(lannonexType.AppDataType) {
                    case LannonexType.BACnetAppDataType.BacnetReal:
                        tmp = ((LannonexReal)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetDouble:
                        tmp = ((LannonexDouble)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetUnsigned:
                        tmp = ((LannonexUnsigned)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetInteger:
                        tmp = ((LannonexInteger)lannonexType).Value;
                        break;
                }
                // The comparison is exact. A Real 0.1 widens to about 0.10000000149, which differs
                // from a Double 0.1, so switching between Real and Double reads of the same value
                // counts as a change.
                if(tmp!=resolution) {
                    resolution = tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_NOTIFICATION_CLASS);
            // Only an unsigned value is accepted, and other types leave the cached class as it is.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetUnsigned) {
                UInt32 tmp = ((LannonexUnsigned)lannonexType).Value;
                if(tmp!=notificationClass) {
                    notificationClass=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_ACK_REQUIRED);
            if(lannonexType!=null) {
                // This is a direct cast with no AppDataType check, so a value of another type
                // throws InvalidCastException. Only the transition bits are compared, not the
                // instance.
                ILannonexEventTransitionBits tmp = (ILannonexEventTransitionBits)lannonexType;
                if(ackRequired==null || tmp.EventTransitions!=ackRequired.EventTransitions) {
                    ackRequired=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_PRIORITY);
            // An array of unsigned values is required. The array read is stored by reference
            // without a change check.
            if(lannonexType!=null && lannonexType.IsArray && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetUnsigned) {
                LannonexArray<LannonexUnsigned> tmp = (LannonexArray<LannonexUnsigned>)lannonexType;
                priority = tmp;
            }

            // Loop objects report units through PROP_OUTPUT_UNITS. Every other type uses
            // PROP_UNITS.
            if(ObjId.Type==BACnetObjectType.OBJECT_LOOP) {
                lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_OUTPUT_UNITS);
            } else {
                lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_UNITS);
            }
            // A value of any type other than enumerated leaves unitId as it is.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetEnumerated) {
                // The enum is read as BACnetUnits and stored as BACnetEngineeringUnits.
                BACnetEngineeringUnits tmp = (BACnetEngineeringUnits)((LannonexEnumerated)lannonexType).GetEnumValue<BACnetUnits>();
                if(tmp!=unitId) {
                    unitId=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_MIN_PRES_VALUE);
            // Unlike the low and high limits, no type filter comes before the switch. An unlisted
            // type therefore clears a cached minimum and reports a change.
            if(lannonexType!=null) {
                Double? tmp = null;
                switch(lannonexType.AppDataType) {
                    case LannonexType.BACnetAppDataType.BacnetReal:
                        tmp = ((LannonexReal)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetDouble:
                        tmp = ((LannonexDouble)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetUnsigned:
                        tmp = ((LannonexUnsigned)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetInteger:
                        tmp = ((LannonexInteger)lannonexType).Value;
                        break;
                }
                if(tmp!=minPresValue) {
                    minPresValue=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_MAX_PRES_VALUE);
            // The same rule as for the minimum applies, so an unlisted type gives null.
            if(lannonexType!=null) {
                Double? tmp = null;
                switch(lannonexType.AppDataType) {
                    case LannonexType.BACnetAppDataType.BacnetReal:
                        tmp = ((LannonexReal)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetDouble:
                        tmp = ((LannonexDouble)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetUnsigned:
                        tmp = ((LannonexUnsigned)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetInteger:
                        tmp = ((LannonexInteger)lannonexType).Value;
                        break;
                }
                if(tmp!=maxPresValue) {
                    maxPresValue=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_ACKED_TRANSITIONS);
            // The whole flags value is compared, so a difference in any one of the three
            // transition bits counts as a change.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetEventTransitionBits) {
                BACnetEventTransitions tmp = ((ILannonexEventTransitionBits)lannonexType).EventTransitions;
                if(tmp!=ackedTransitions) {
                    ackedTransitions=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_EVENT_STATE);
            if(lannonexType!=null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.BacnetEnumerated) {
                // On the first read this is compared with the -1 start value.
                BACnetEventState tmp = ((LannonexEnumerated)lannonexType).GetEnumValue<BACnetEventState>();
                if(tmp!=eventState) {
                    eventState = tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_EVENT_TIME_STAMPS);
            // Time stamps are stored by reference without change detection.
            if(lannonexType!=null && lannonexType.IsArray && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetTimestamp) {
                LannonexArray<LannonexTimestamp> arr = (LannonexArray<LannonexTimestamp>)lannonexType;
                eventTimeStamps = arr;
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_COV_INCREMENT);
            // As with resolution and min/max, an unlisted type clears a cached increment and
            // counts as a change.
            if(lannonexType!=null) {
                Double? tmp = null;
                switch(lannonexType.AppDataType) {
                    case LannonexType.BACnetAppDataType.BacnetReal:
                        tmp = ((LannonexReal)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetDouble:
                        tmp = ((LannonexDouble)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetUnsigned:
                        tmp = ((LannonexUnsigned)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetInteger:
                        tmp = ((LannonexInteger)lannonexType).Value;
                        break;
                }
                if(tmp!=covIncrement) {
                    covIncrement=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_PRESENT_VALUE);
            // No type check and no comparison are made, so present value changes alone never make
            // this method return true.
            if(lannonexType!=null) {
                presentValue=lannonexType;
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_LIMIT_ENABLE);
            if(lannonexType!=null) {
                // A direct cast, like the one for PROP_ACK_REQUIRED. A change is detected only
                // from the two enable bits.
                ILannonexLimitEnableBits limitEnableTmp = (ILannonexLimitEnableBits)lannonexType;
                // Nothing in the bit string besides these two bits is compared.
                if(limitEnable==null || limitEnableTmp.HighLimitEnable!=limitEnable.HighLimitEnable || limitEnableTmp.LowLimitEnable!=limitEnable.LowLimitEnable) {
                    limitEnable = limitEnableTmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_LOW_LIMIT);
            // Real, Double, Unsigned and Integer limits are taken.
            if(lannonexType!=null && (lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetReal || lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetDouble ||
                lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetUnsigned || lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetInteger)) {
                // The outer check already limits the type. tmp therefore always gets a value in
                // one of the four cases, and an unlisted type leaves lowLimit untouched.
                Double? tmp=null;
                switch(lannonexType.AppDataType) {
                    case LannonexType.BACnetAppDataType.BacnetReal:
                        tmp = ((LannonexReal)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetDouble:
                        tmp = ((LannonexDouble)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetUnsigned:
                        tmp = ((LannonexUnsigned)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetInteger:
                        tmp = ((LannonexInteger)lannonexType).Value;
                        break;
                }
                if(tmp!=lowLimit) {
                    lowLimit=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_HIGH_LIMIT);
            // The same applies to the high limit.
            if(lannonexType!=null && (lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetReal || lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetDouble ||
                lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetUnsigned || lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetInteger)) {
                // As for the low limit, the outer check guarantees that one case assigns tmp.
                Double? tmp = null;
                switch(lannonexType.AppDataType) {
                    case LannonexType.BACnetAppDataType.BacnetReal:
                        tmp = ((LannonexReal)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetDouble:
                        tmp = ((LannonexDouble)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetUnsigned:
                        tmp = ((LannonexUnsigned)lannonexType).Value;
                        break;
                    case LannonexType.BACnetAppDataType.BacnetInteger:
                        tmp = ((LannonexInteger)lannonexType).Value;
                        break;
                }
                if(tmp!=highLimit) {
                    highLimit=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_ACTION_TEXT);
            // The same List and CharString rule as for state text applies, and the texts are
            // compared in order.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetCharString && lannonexType.BasicType==LannonexType.BasicTypes.List) {
                LannonexArray<LannonexCharString> arr=(LannonexArray<LannonexCharString>)lannonexType;
                Int32 count=arr.Count;
                List<String> lst=new List<String>();
                for(Int32 i=0;i<count;i++){
                    lst.Add(arr.Items[i].Value);
                }
                if(actionTextList==null || !lst.SequenceEqual(actionTextList)) {
                    actionTextList=lst;
                    ret=true;
                }
            }

            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
            if(lannonexType!=null && lannonexType.IsArray && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetCharString) {
                LannonexArray<LannonexCharString> arr = (LannonexArray<LannonexCharString>)lannonexType;
                Int32 count=arr.Count;
                // This copy exists only for the comparison.
                List<LannonexCharString> lst=new List<LannonexCharString>();
                for(Int32 i=0;i<count;i++){
                    lst.Add(arr.Items[i]);
                }
                // Items are compared element by element with SequenceEqual, so the result depends
                // on how LannonexCharString defines equality. On a change the array read is stored, not
                // the copied list.
                if(eventMessageTexts==null || !lst.SequenceEqual(eventMessageTexts.Items)) {
                    eventMessageTexts=arr;
                    ret=true;
                }
            }


            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_OBJECT_PROPERTY_REFERENCE);
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetDeviceObjectPropertyReference) {
                LannonexDevObjPropReference opref=(LannonexDevObjPropReference)lannonexType;
                // The existing reference may be null. The result then depends on how CompareTo
                // treats a null argument.
                if(opref.CompareTo(objectPropertyReference)!=0) {
                    objectPropertyReference=opref;
                    ret=true;
                }
            }
            // The list is compared item by item with the cached array's Items. A changed list
            // replaces this field but leaves ScheduleDevObjCrossRefList as it is.
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_LIST_OF_OBJECT_PROPERTY_REFERENCES);
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetDeviceObjectPropertyReference && lannonexType.BasicType==LannonexType.BasicTypes.List) {
                LannonexArray<LannonexDevObjPropReference> opref=(LannonexArray<LannonexDevObjPropReference>)lannonexType;
                Int32 count=opref.Count;
                List<LannonexDevObjPropReference> tmpList=new List<LannonexDevObjPropReference>();
                for(Int32 i=0;i<count;i++){
                    tmpList.Add(opref.Items[i]);
                }
                if(objPropReferencesList==null || !tmpList.SequenceEqual(objPropReferencesList.Items)) {
                    objPropReferencesList = opref;
                    ret = true;
                }
            }

            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY);
            // PROP_LOG_DEVICE_OBJECT_PROPERTY is read twice. The single form fills the trend-log
            // reference, and the list form fills the log-multiple references. The shared
            // cross-reference indexes are not updated here, only in the constructor.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetDeviceObjectPropertyReference && lannonexType.BasicType!=LannonexType.BasicTypes.List) {
                LannonexDevObjPropReference opref=(LannonexDevObjPropReference)lannonexType;
                if(opref.CompareTo(trendlogDeviceObjProp)!=0) {
                    trendlogDeviceObjProp=opref;
                    ret=true;
                }
            }
            // The same property is fetched again. At most one of the two branches can match,
            // because one requires the List basic type and the other excludes it.
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY);
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetDeviceObjectPropertyReference && lannonexType.BasicType==LannonexType.BasicTypes.List) {
                LannonexArray<LannonexDevObjPropReference> opref=(LannonexArray<LannonexDevObjPropReference>)lannonexType;
                Int32 count=opref.Count;
                List<LannonexDevObjPropReference> tmpList=new List<LannonexDevObjPropReference>();
                for(Int32 i=0;i<count;i++){
                    tmpList.Add(opref.Items[i]);
                }
                // A null cache or any difference in item order or content stores the new array.
                if(trendlogMultipleDeviceObjProp==null || !tmpList.SequenceEqual(trendlogMultipleDeviceObjProp.Items)) {
                    trendlogMultipleDeviceObjProp = opref;
                    ret = true;
                }
            }

            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_ACTION);
            // The ActionList data type in List form is required, and items are compared in order
            // using LannonexActionList equality.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetActionList && lannonexType.BasicType==LannonexType.BasicTypes.List) {
                LannonexArray<LannonexActionList> opref=(LannonexArray<LannonexActionList>)lannonexType;
                Int32 count=opref.Count;
                List<LannonexActionList> tmpList=new List<LannonexActionList>();
                for(Int32 i=0;i<count;i++){
                    tmpList.Add(opref.Items[i]);
                }
                if(action==null || !tmpList.SequenceEqual(action.Items)) {
                    action=opref;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_CLIENT_COV_INCREMENT);
            if(lannonexType!=null) {
                Double? tmp=null;
                // A value of any other type, or a default increment, is cached as null. A cached
                // explicit increment is then reported as changed.
                if(lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetClientCOV) {
                    LannonexClientCOV clientCov = (LannonexClientCOV)lannonexType;
                    if(!clientCov.IsDefaultIncrement) {
                        tmp=clientCov.IncrementValue;
                    }
                }
                if(tmp!=clientCovIncrement) {
                    clientCovIncrement=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_LOGGING_TYPE);
            // Logging type, interval and record count use the nullable comparison, so each first
            // read counts as a change.
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetEnumerated) {
                BACnetLoggingType tmp = ((LannonexEnumerated)lannonexType).GetEnumValue<BACnetLoggingType>();
                if(tmp!=loggingType) {
                    loggingType=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_LOG_INTERVAL);
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetUnsigned) {
                UInt32 tmp = ((LannonexUnsigned)lannonexType).Value;
                if(tmp!=logInterval) {
                    logInterval=tmp;
                    ret=true;
                }
            }
            lannonexType = findPropertyValue(propertyList, BACnetPropertyID.PROP_RECORD_COUNT);
            if(lannonexType!=null && lannonexType.AppDataType==LannonexType.BACnetAppDataType.BacnetUnsigned) {
                UInt32 tmp = ((LannonexUnsigned)lannonexType).Value;
                if(tmp!=recordCount) {
                    recordCount=tmp;
                    ret=true;
                }
            }

            // The update event fires once per call, and only when something changed.
            if(ret) {
                SetUpdateEvent();
            }
            // ret is true when the base update or any compared field changed.
            return ret;
        }
    }
}
