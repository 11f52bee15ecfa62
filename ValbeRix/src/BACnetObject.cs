/*
 * Models one data point of a BACnet device: its identifier, name and description, plus the label
 * strings built from them for tree nodes, tooltips and ToString. GetExtPropertyIds chooses, by
 * object type, which properties to read besides the name. FormatDisplayObject turns each received
 * value into something to show, using resolution and state texts from this object or an optional
 * reference process object. Update takes a new name and description from a received property list
 * and reports whether anything changed. Its lookups use a binary search, so the list must already
 * be sorted. Update never raises UpdateEvent; that happens only when SetUpdateEvent is called
 * separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Schema;

using Lannonex.Data;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.Access;
using BACnet.UI;
using ALROREN.Database;

namespace ValbeRix
{
    /// <summary>
    /// Shared base for a device's data points. It holds name, description and identifier, picks the
    /// extra properties to query, formats values for display and takes new names and descriptions
    /// from received data. Sorting uses only the object identifier.
    /// </summary>
    public abstract class BACnetObject : IComparable<BACnetObject>
    {
        #region Variables

        /// <summary>
        /// Shown by Text, TreeToolTipText and ToString. It is replaced by Update only when
        /// PROP_OBJECT_NAME arrives as a character string. It stays null under the two
        /// identifier-based constructors until Update or the setter fills it.
        /// </summary>
        string objName;
        /// <summary>
        /// Written only by the constructors, the Descr setter and Update. A whitespace-only
        /// description is still shown inside the brackets, because Text tests only the name for
        /// whitespace.
        /// </summary>
        string descr;

        /// <summary>
        /// Assigned only in constructors and exposed without a setter, so the type and instance are
        /// fixed for the object's lifetime. Sorting, the choice of extra properties and every label
        /// depend on this value.
        /// </summary>
        LannonexObjectIdentifier objId;

        /// <summary>
        /// Stored for callers through the read-only BACnetDevice property. Nothing else in this
        /// class reads it, and no setter exists, so a constructor that leaves it null leaves it
        /// null for good.
        /// </summary>
        BACnetDevice bacnetDevice;

        /// <summary>
        /// Opaque caller data. Nothing in this class reads it, and the copy constructor does not
        /// carry it over.
        /// </summary>
        object tag;

        #endregion

        #region Events

        /// <summary>
        /// Raised only from SetUpdateEvent. Changing fields through Update or the setters does not
        /// raise it.
        /// </summary>
        public event EventHandler<EventArgs> UpdateEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// Name, description and identifier come from the wizard entry; the identifier is built
        /// from its type and instance number.
        /// </summary>
        public BACnetObject(BACnetObjectWizardForm.BACnetObject bacnetObject, BACnetDevice bacnetDevice)
        {
            // Name and description are stored exactly as the wizard entry returns them, with no
            // trimming or null check here; Text later decides how a blank name is shown.
            objName = bacnetObject.GetObjName();
            descr = bacnetObject.GetDescr();

            // The instance number given here is the number that TreeText, TreeToolTipText and
            // ToString later print inside square brackets.
            objId = new LannonexObjectIdentifier(bacnetObject.ObjType, bacnetObject.InstNum);

            // Only the reference is kept. This object does not register itself with the device or
            // change it in any way.
            this.bacnetDevice = bacnetDevice;
        }

        /// <summary>
        /// Copy constructor; the device reference and Tag are not copied and stay null on the new
        /// object.
        /// </summary>
        public BACnetObject(BACnetObject bacnetObject)
        {
            // The other instance's private fields are read directly, which C# allows within the
            // same class. Its property setters are not involved.
            objName = bacnetObject.objName;
            descr = bacnetObject.descr;
            // After this, both objects compare equal under CompareTo, because ordering looks only
            // at the identifier.
            objId = bacnetObject.objId;
        }

        /// <summary>
        /// Takes every field except Tag directly, with no validation. A null or blank name or
        /// description is accepted and left for Text to handle.
        /// </summary>
        public BACnetObject(LannonexObjectIdentifier objId, string objName, string descr, BACnetDevice bacnetDevice)
        {
            this.objId = objId;

            this.objName = objName;
            this.descr = descr;

            this.bacnetDevice = bacnetDevice;
        }

        /// <summary>
        /// Name, description and device all stay null here until Update or the setters fill them.
        /// </summary>
        public BACnetObject(LannonexObjectIdentifier objId)
        {
            // The device stays null here and BACnetDevice returns null for this object, because no
            // member sets it later.
            this.objId = objId;
        }

        public BACnetObject(LannonexObjectIdentifier objId, BACnetDevice bacnetDevice)
        {
            // Keeps the identifier and device. Name and description remain null until Update
            // receives them as character strings or the setters assign them.
            this.objId = objId;

            this.bacnetDevice = bacnetDevice;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Plain get/set over the tag field. Its value is not used by comparison, formatting or
        /// Update.
        /// </summary>
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Assigning here bypasses Update's change detection and does not raise UpdateEvent.
        /// Subscribers only learn of the change if SetUpdateEvent is called afterwards.
        /// </summary>
        public string ObjName
        {
            get { return objName; }
            set { objName = value; }
        }

        /// <summary>
        /// Like ObjName, this setter writes the field directly, without a change check and without
        /// raising an event.
        /// </summary>
        public string Descr
        {
            get { return descr; }
            set { descr = value; }
        }

        /// <summary>
        /// Read-only, so the only way to get a different identifier is to construct a new object.
        /// </summary>
        public LannonexObjectIdentifier ObjId
        {
            get { return objId; }
        }

        /// <summary>
        /// Read-only access to the device passed at construction; may be null depending on which
        /// constructor was used.
        /// </summary>
        public BACnetDevice BACnetDevice
        {
            get { return bacnetDevice; }
        }

        /// <summary>
        /// A null or whitespace name leaves only the description in brackets, e.g. "(Room temp)". A
        /// null description still gives empty brackets "()".
        /// </summary>
        public string Text
        {
            get
            {
                // A name made only of spaces counts as absent. For example, name "   " with
                // description "Fan" gives "(Fan)" rather than a blank prefix followed by the
                // brackets.
                if (!String.IsNullOrWhiteSpace(objName))
                {
                    // Two spaces separate the name from the bracket. For example, name "AHU1" with
                    // description "Supply" gives "AHU1  (Supply)"; a null description concatenates
                    // as nothing, giving "AHU1  ()".
                    return objName + "  (" + descr + ")";
                }
                else
                {
                    return "(" + descr + ")";
                }
            }
        }

        /// <summary>
        /// Prefixes the instance number, e.g. "[3]  Fan  (Supply)".
        /// </summary>
        public string TreeText
        {
            get
            {
                // Builds on Text, so the blank-name and null-description rules above apply here as
                // well; only the bracketed instance number is added in front.
                return String.Format("[{0}]  {1}", objId.InstNum, Text);
            }
        }

        /// <summary>
        /// Four lines: instance number, the type's display name, name, and description, joined by
        /// CRLF.
        /// </summary>
        public string TreeToolTipText
        {
            get
            {
                // The type's label comes from the enumeration's display lookup, keyed by the
                // numeric type value. String.Format prints a null name or description as an empty
                // line, so the text always has four lines.
                return String.Format(
                    "[{0}]  {1}\r\n{2}\r\n{3}",
                    objId.InstNum,
                    LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)objId.Type),
                    objName,
                    descr
                    );
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Same content as TreeText, but with one space after the bracket instead of two.
        /// </summary>
        public override string ToString()
        {
            // Reads the identifier through the ObjId property instead of the field; the result is
            // the same, because the property returns the field unchanged.
            return String.Format("[{0}] {1}", ObjId.InstNum, Text);
        }

        /// <summary>
        /// Ordering is taken from the identifier alone, so objects with the same type and instance
        /// compare equal regardless of name. A null other throws.
        /// </summary>
        public int CompareTo(BACnetObject other)
        {
            // Because only the identifier is compared, sorting or binary-searching objects from
            // different devices treats two points with the same type and instance as equal, even
            // if their names differ.
            return objId.CompareTo(other.objId);
        }


        /// <summary>
        /// True only for the object types in this fixed list; every other type, including
        /// proprietary ones, returns false.
        /// </summary>
        public static bool IsKnownObjType(BACnetObjectType objType)
        {
            // This list is maintained separately from the switch in GetExtPropertyIds. Adding a
            // type here does not give it extra properties, and adding one there does not make it
            // known here.
            switch (objType)
            {
                case BACnetObjectType.OBJECT_ANALOG_INPUT:
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                case BACnetObjectType.OBJECT_BINARY_INPUT:
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                case BACnetObjectType.OBJECT_CALENDAR:
                case BACnetObjectType.OBJECT_COMMAND:
                case BACnetObjectType.OBJECT_DEVICE:
                case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                case BACnetObjectType.OBJECT_FILE:
                case BACnetObjectType.OBJECT_GROUP:
                case BACnetObjectType.OBJECT_LOOP:
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                case BACnetObjectType.OBJECT_PROGRAM:
                case BACnetObjectType.OBJECT_SCHEDULE:
                case BACnetObjectType.OBJECT_AVERAGING:
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                case BACnetObjectType.OBJECT_TRENDLOG:
                case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                case BACnetObjectType.OBJECT_ACCUMULATOR:
                case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                case BACnetObjectType.OBJECT_EVENT_LOG:
                case BACnetObjectType.OBJECT_GLOBAL_GROUP:
                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
                case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                case BACnetObjectType.OBJECT_DATE_VALUE:
                case BACnetObjectType.OBJECT_DATETIME_VALUE:
                case BACnetObjectType.OBJECT_INTEGER_VALUE:
                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                case BACnetObjectType.OBJECT_TIME_VALUE:
                case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                case BACnetObjectType.OBJECT_NETWORK_PORT:
                    // Forty object types reach this return.
                    return true;

                default:
                    // Covers every enumeration value without a case above, including numeric
                    // values that have no named constant in BACnetObjectType.
                    return false;
            }
        }

        /// <summary>
        /// Builds the extra properties to query for this object's type. Description always comes
        /// first; an unlisted type gets only Description. The order of IDs is the order in which
        /// they are added, with no sorting or duplicate removal.
        /// </summary>
        public BACnetPropertyID[] GetExtPropertyIds()
        {
            // A new list is built on every call, so the result never depends on an earlier call or
            // on other objects.
            List<BACnetPropertyID> idList = new List<BACnetPropertyID>();
            // Added before the switch, so even the default case returns a one-element array rather
            // than an empty one.
            idList.Add(BACnetPropertyID.PROP_DESCRIPTION);

            // Types accepted by IsKnownObjType but missing here, such as file, also get only
            // Description.
            switch (objId.Type)
            {
                // Accumulator, analog input, life-safety point and pulse converter each add the
                // same eight properties in the same order: present value, units, status flags,
                // then five event properties, ending with algorithm inhibit.
                case BACnetObjectType.OBJECT_ACCUMULATOR:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_UNITS);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_ANALOG_INPUT:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_UNITS);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // Analog output adds the priority array right after units, giving nine additions.
                // Analog value, large analog value, integer value and positive integer value
                // follow the same nine in the same order.
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_UNITS);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_UNITS);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // Only two additions, with no status flags or event properties. The average value
                // read here is formatted through the average, maximum and minimum branch of
                // FormatDisplayObject.
                case BACnetObjectType.OBJECT_AVERAGING:
                    idList.Add(BACnetPropertyID.PROP_AVERAGE_VALUE);
                    idList.Add(BACnetPropertyID.PROP_OBJECT_PROPERTY_REFERENCE);
                    break;

                // Binary input puts elapsed active time where the analog types put units. It has
                // no priority array, while binary output and binary value insert one right after
                // elapsed active time.
                case BACnetObjectType.OBJECT_BINARY_INPUT:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_ELAPSED_ACTIVE_TIME);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_ELAPSED_ACTIVE_TIME);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_BINARY_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_ELAPSED_ACTIVE_TIME);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // Calendar and group each add only present value; command adds action after it.
                case BACnetObjectType.OBJECT_CALENDAR:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    break;

                case BACnetObjectType.OBJECT_COMMAND:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_ACTION);
                    break;

                // Device objects get only the address binding beyond the description, with no
                // status or event properties.
                case BACnetObjectType.OBJECT_DEVICE:
                    idList.Add(BACnetPropertyID.PROP_DEVICE_ADDRESS_BINDING);
                    break;

                // Event enrollment has no present value. Its six status and event properties come
                // first, and the object property reference is appended last.
                case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    idList.Add(BACnetPropertyID.PROP_OBJECT_PROPERTY_REFERENCE);
                    break;

                case BACnetObjectType.OBJECT_GROUP:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    break;

                case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_UNITS);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_LOOP:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // The multi-state types have no units. Output and value insert the priority array
                // after present value; input goes straight to status flags.
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // The notification class value read here comes back from FormatDisplayObject as a
                // raw unsigned number when it arrives as an unsigned type.
                case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                    idList.Add(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                    idList.Add(BACnetPropertyID.PROP_ACK_REQUIRED);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY);
                    break;

                // Program adds three properties: status flags, message texts and detection enable,
                // with no acked transitions, time stamps or algorithm inhibit.
                case BACnetObjectType.OBJECT_PROGRAM:
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    break;

                case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_UNITS);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // Schedule adds its list of referenced object properties between status flags and
                // the two event properties.
                case BACnetObjectType.OBJECT_SCHEDULE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_LIST_OF_OBJECT_PROPERTY_REFERENCES);
                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    break;

                // Sixteen additions. Log interval, buffer size and record count are among the
                // properties FormatDisplayObject returns as raw numbers. Trend log multiple below
                // adds the same sixteen in the same order.
                case BACnetObjectType.OBJECT_TRENDLOG:
                    idList.Add(BACnetPropertyID.PROP_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_LOG_INTERVAL);
                    idList.Add(BACnetPropertyID.PROP_BUFFER_SIZE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_STATE);
                    idList.Add(BACnetPropertyID.PROP_START_TIME);
                    idList.Add(BACnetPropertyID.PROP_STOP_TIME);
                    idList.Add(BACnetPropertyID.PROP_STOP_WHEN_FULL);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);
                    idList.Add(BACnetPropertyID.PROP_CLIENT_COV_INCREMENT);
                    idList.Add(BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY);
                    idList.Add(BACnetPropertyID.PROP_LOGGING_TYPE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    idList.Add(BACnetPropertyID.PROP_TRIGGER);
                    idList.Add(BACnetPropertyID.PROP_RECORD_COUNT);
                    break;

                // Structured view adds only its node and subordinate properties, with no status
                // flags.
                case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
                    idList.Add(BACnetPropertyID.PROP_NODE_TYPE);
                    idList.Add(BACnetPropertyID.PROP_NODE_SUBTYPE);
                    idList.Add(BACnetPropertyID.PROP_SUBORDINATE_LIST);
                    idList.Add(BACnetPropertyID.PROP_SUBORDINATE_ANNOTATIONS);
                    break;

                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_UNITS);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_INTEGER_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_UNITS);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_UNITS);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // Bitstring value and character string value each add present value, priority
                // array, status flags and five event properties; unlike the numeric value types,
                // there are no units.
                case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // Octet string value adds only present value and status flags, with no priority
                // array.
                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    break;

                case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // Time value, date value, date-time value and lighting output each add the same
                // three: present value, priority array and status flags.
                case BACnetObjectType.OBJECT_TIME_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    break;

                case BACnetObjectType.OBJECT_DATE_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    break;

                case BACnetObjectType.OBJECT_DATETIME_VALUE:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    break;

                // Ten additions: the trend log list without log interval, COV increment, log
                // device object property, logging type, trigger and record count.
                case BACnetObjectType.OBJECT_EVENT_LOG:
                    idList.Add(BACnetPropertyID.PROP_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_BUFFER_SIZE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_STATE);
                    idList.Add(BACnetPropertyID.PROP_START_TIME);
                    idList.Add(BACnetPropertyID.PROP_STOP_TIME);
                    idList.Add(BACnetPropertyID.PROP_STOP_WHEN_FULL);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                    idList.Add(BACnetPropertyID.PROP_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_LOG_INTERVAL);
                    idList.Add(BACnetPropertyID.PROP_BUFFER_SIZE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_STATE);
                    idList.Add(BACnetPropertyID.PROP_START_TIME);
                    idList.Add(BACnetPropertyID.PROP_STOP_TIME);
                    idList.Add(BACnetPropertyID.PROP_STOP_WHEN_FULL);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);
                    idList.Add(BACnetPropertyID.PROP_CLIENT_COV_INCREMENT);
                    idList.Add(BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY);
                    idList.Add(BACnetPropertyID.PROP_LOGGING_TYPE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    idList.Add(BACnetPropertyID.PROP_TRIGGER);
                    idList.Add(BACnetPropertyID.PROP_RECORD_COUNT);
                    break;

                case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_PRIORITY_ARRAY);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    break;

                // Global group adds seven: present value, status flags and the five event
                // properties, with no units or priority array.
                case BACnetObjectType.OBJECT_GLOBAL_GROUP:
                    idList.Add(BACnetPropertyID.PROP_PRESENT_VALUE);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    idList.Add(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                    break;

                // Network port starts with the network type and has no present value. Its event
                // properties end at detection enable, without algorithm inhibit.
                case BACnetObjectType.OBJECT_NETWORK_PORT:
                    idList.Add(BACnetPropertyID.PROP_NETWORK_TYPE);
                    idList.Add(BACnetPropertyID.PROP_STATUS_FLAGS);
                    idList.Add(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);

                    idList.Add(BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS);
                    idList.Add(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                    break;

                default:
                    // Reached by any type without its own case, including types IsKnownObjType
                    // accepts; the list then holds only the description.
                    break;
            }

            // ToArray copies the list into a new array, so a caller can change the result without
            // affecting later calls.
            return idList.ToArray();
        }

        public object FormatDisplayObject(BACnetProperty bacnetProperty, BACnetProcessObject bacnetRefProcessObject = null)
        {
            // Unpacks the property's id and value and passes the optional reference object through
            // unchanged, so both overloads format identically.
            return FormatDisplayObject(bacnetProperty.PropertyId, bacnetProperty.Value, bacnetRefProcessObject);
        }

        /// <summary>
        /// Turns a received property value into a display object, usually a string, but a number
        /// for the unsigned counters. The optional reference object supplies resolution and state
        /// texts that take priority over this object's own.
        /// </summary>
        public object FormatDisplayObject(BACnetPropertyID propertyId, LannonexType value, BACnetProcessObject bacnetRefProcessObject = null)
        {
            // Cases that do nothing on a null value return this empty string.
            object item = "";

            // The property id picks the branch first; within a branch, the value's application
            // data type and sometimes the object type decide the final format.
            switch (propertyId)
            {
                case BACnetPropertyID.PROP_PRESENT_VALUE:
                    // A null present value skips all of the formatting below and returns the empty
                    // string set above.
                    if (value != null)
                    {
                        // Present value is only handled on process objects; this cast throws
                        // InvalidCastException if a subclass of another kind gets here with a
                        // non-null value.
                        BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)this;

                        // The real and double branches apply the same resolution priority and
                        // differ only in the value type they cast to.
                        if (value.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteReal)
                        {
                            // Resolution priority: the referenced object's, then this object's,
                            // then the application default. A null resolution on either object
                            // means "not set" and falls through to the next.
                            double? display_resolution = MainForm.Current.AppSettings.DefaultResolution;

                            // Worked example: with default resolution 2, a reference object whose
                            // Resolution is null, and this object's Resolution 1, the first test
                            // fails, the second succeeds, and 1 is used.
                            if (bacnetRefProcessObject != null && bacnetRefProcessObject.Resolution != null)
                            {
                                display_resolution = bacnetRefProcessObject.Resolution;
                            }
                            else if (bacnetProcessObject.Resolution != null)
                            {
                                display_resolution = bacnetProcessObject.Resolution;
                            }

                            // The float and the chosen resolution are passed to the shared analog
                            // text helper, which decides the rounding and the layout of the
                            // number.
                            item = OdbObject.GetDisplayValueTextAnalog(((LannonexReal)value).Value, display_resolution);
                        }
                        else if (value.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteDouble)
                        {
                            // Same lookup as the real branch above, including the case where the
                            // reference object exists but has no resolution of its own.
                            double? display_resolution = MainForm.Current.AppSettings.DefaultResolution;

                            if (bacnetRefProcessObject != null && bacnetRefProcessObject.Resolution != null)
                            {
                                display_resolution = bacnetRefProcessObject.Resolution;
                            }
                            else if (bacnetProcessObject.Resolution != null)
                            {
                                display_resolution = bacnetProcessObject.Resolution;
                            }

                            item = OdbObject.GetDisplayValueTextAnalog(((LannonexDouble)value).Value, display_resolution);
                        }
                        else if (value.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteEnum)
                        {
                            // Enumerated present values index the state text list from zero,
                            // unlike the unsigned branch further down, which subtracts one first.
                            LannonexEnumerated val = (LannonexEnumerated)value;

                            // Life-safety points and zones always show the library's own
                            // enumeration text, so they never use state texts.
                            if (objId.Type == BACnetObjectType.OBJECT_LIFE_SAFETY_POINT || objId.Type == BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE)
                            {
                                item = value.FormatDisplayString().TrimRoundBrackets();
                            }                        
                            else if (val.EnumValue >= 0)
                            {
                                // A state text list on the referenced object, when it covers the
                                // value, wins over this object's own list.
                                if (bacnetRefProcessObject != null && (bacnetRefProcessObject.StateTextList != null && bacnetRefProcessObject.StateTextList.Count > val.EnumValue))
                                {
                                    // Worked example: value 1 with a reference list of "Off" and
                                    // "On" has Count 2 greater than 1, so "On" is shown.
                                    item = bacnetRefProcessObject.StateTextList[val.EnumValue];
                                }
                                else if (bacnetProcessObject.StateTextList != null && (bacnetProcessObject.StateTextList.Count > val.EnumValue))
                                {
                                    // Reached when there is no reference object, when its list is
                                    // null, or when its list is too short for the value.
                                    item = bacnetProcessObject.StateTextList[val.EnumValue];
                                }

                                // Item starts as an empty string, so this also catches the case
                                // where neither list covered the value.
                                if (String.IsNullOrWhiteSpace((string)item))
                                {
                                    // A state text that is empty or whitespace is treated like a
                                    // missing one, so the library's formatted value replaces it.
                                    item = value.FormatDisplayString().TrimRoundBrackets();
                                }
                            }
                            else
                            {
                                // A negative enumeration value is never used as an index and
                                // always shows the library's formatted text.
                                item = value.FormatDisplayString().TrimRoundBrackets();
                            }
                        }
                        else if (value.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteSigned)
                        {
                            // Signed integers are shown as plain numbers, with no resolution and
                            // no state text lookup.
                            item = ((LannonexInteger)value).Value.ToString();
                        }
                        else if (value.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteUnsigned && objId.Type == BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE)
                        {
                            // This test must come before the general unsigned branch below;
                            // otherwise a positive integer value's number would be looked up as a
                            // state index instead of being printed.
                            item = ((LannonexUnsigned)value).Value.ToString();
                        }
                        else if (value.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteUnsigned)
                        {
                            // Covers unsigned present values of every other object type, which are
                            // treated as one-based state numbers.
                            LannonexUnsigned val = (LannonexUnsigned)value;

                            // Zero has no state text under 1-based numbering, so it skips the
                            // lookup and shows the raw formatted value.
                            if (val.Value >= 1)
                            {
                                if (bacnetRefProcessObject != null && (bacnetRefProcessObject.StateTextList != null && bacnetRefProcessObject.StateTextList.Count >= val.Value))
                                {
                                    // Unsigned state values are 1-based while the list is 0-based,
                                    // hence the minus one and the "Count >= value" test. Example:
                                    // with three state texts, value 3 shows StateTextList[2], and
                                    // value 4 falls through to the next source.
                                    item = bacnetRefProcessObject.StateTextList[(int)val.Value - 1];
                                }
                                else if (bacnetProcessObject.StateTextList != null && (bacnetProcessObject.StateTextList.Count >= val.Value))
                                {
                                    // This object's own state list is used when there is no
                                    // reference object, or when the reference list is null or
                                    // shorter than the value.
                                    item = bacnetProcessObject.StateTextList[(int)val.Value - 1];
                                }
                                else if (bacnetProcessObject.ActionTextList != null && (bacnetProcessObject.ActionTextList.Count >= val.Value))
                                {
                                    // The action text list is a third source, used only when
                                    // neither state list covers the value. No other branch in this
                                    // method reads it.
                                    item = bacnetProcessObject.ActionTextList[(int)val.Value - 1];
                                }
                                
                                // An empty or whitespace state text counts as missing, so the
                                // number is shown in square brackets instead, e.g. "[4]".
                                if (String.IsNullOrWhiteSpace((string)item))
                                {
                                    item = string.Format("[{0}]", val.Value);
                                }
                            }
                            else
                            {
                                // Zero reaches here and shows the library's formatted value
                                // instead of a bracketed number.
                                item = value.FormatDisplayString().TrimRoundBrackets();
                            }
                        }
                        else
                        {
                            // Any other application data type, such as boolean or character
                            // string, is shown through the library formatting with round brackets
                            // trimmed.
                            item = value.FormatDisplayString().TrimRoundBrackets();
                        }
                    }
                    break;

                case BACnetPropertyID.PROP_NOTIFICATION_CLASS:
                case BACnetPropertyID.PROP_BUFFER_SIZE:
                case BACnetPropertyID.PROP_LOG_INTERVAL:
                case BACnetPropertyID.PROP_RECORD_COUNT:
                    // Returned as the raw unsigned number rather than a string, so callers receive
                    // a numeric object for these properties.
                    if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteUnsigned)
                    {
                        // The number is boxed into the returned object as is, so callers get an
                        // unsigned value rather than a string for these four properties.
                        item = ((LannonexUnsigned)value).Value;
                    }
                    else if (value != null)
                    {
                        // A null value skips this branch and leaves the empty string.
                        item = value.FormatDisplayString().TrimRoundBrackets();
                    }
                    break;


                case BACnetPropertyID.PROP_CLIENT_COV_INCREMENT:
                    if (value != null)
                    {
                        // Shown through the library formatting even when numeric; no resolution is
                        // applied, unlike the average and present value branches.
                        item = value.FormatDisplayString().TrimRoundBrackets();
                    }
                    break;

                // The received enumeration value is rewrapped with the binary present value type,
                // so its text follows that type's names whatever enumeration type it arrived with.
                case BACnetPropertyID.PROP_ALARM_VALUE:
                    // Alarm value is always read as a binary present value, so a non-enumerated or
                    // null value makes the cast throw.
                    item = ((LannonexType)new LannonexEnumerated(((LannonexEnumerated)value).EnumValue, typeof(BACnetBinaryPV))).FormatDisplayString().TrimRoundBrackets();
                    break;                

                case BACnetPropertyID.PROP_UNITS:
                    {
                        // Units must arrive as an enumerated value; the cast has no null or type
                        // guard.
                        LannonexEnumerated val = (LannonexEnumerated)value;
                        // The enumeration value is cast straight to an engineering unit, and the
                        // short unit text comes from the main form.
                        item = MainForm.Current.GetUnitTextShort((BACnetEngineeringUnits)val.EnumValue);
                    }
                    break;

                // Average, maximum and minimum values share one formatting path that applies
                // resolution only to single-precision reals.
                case BACnetPropertyID.PROP_AVERAGE_VALUE:
                case BACnetPropertyID.PROP_MAXIMUM_VALUE:
                case BACnetPropertyID.PROP_MINIMUM_VALUE:
                    if (value != null)
                    {
                        // As with present value, this cast assumes the instance is a process
                        // object.
                        BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)this;

                        // Only single-precision reals get resolution formatting here; doubles and
                        // other types use the library's default display string.
                        if (value.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteReal)
                        {
                            // The same three-step resolution priority as for present values:
                            // reference object, then this object, then the application default.
                            double? display_resolution = MainForm.Current.AppSettings.DefaultResolution;

                            if (bacnetRefProcessObject != null && bacnetRefProcessObject.Resolution != null)
                            {
                                display_resolution = bacnetRefProcessObject.Resolution;
                            }
                            else if (bacnetProcessObject.Resolution != null)
                            {
                                display_resolution = bacnetProcessObject.Resolution;
                            }

                            // Only the real's value and the chosen resolution go to the analog
                            // helper; units are not appended here.
                            item = OdbObject.GetDisplayValueTextAnalog(((LannonexReal)value).Value, display_resolution);
                        }
                        else
                        {
                            // Covers doubles, integers and any other value types for these three
                            // properties.
                            item = value.FormatDisplayString().TrimRoundBrackets();
                        }
                    }
                    break;

                case BACnetPropertyID.PROP_DEVICE_UUID:
                    if (value != null)
                    {
                        // Only an octet string is converted to a GUID; any other value type falls
                        // back to the library text.
                        if (value.AppDataType == LannonexType.BACnetAppDataType.BACnetOCTETSTRING)
                        {
                            LannonexOctetString lannonexValue = (LannonexOctetString)value;
                            // The Guid constructor needs exactly 16 bytes; an octet string of any
                            // other length throws ArgumentException.
                            Guid uid = new Guid(lannonexValue.OctetString);
                            // Guid.ToString gives the hyphenated 32-hex-digit form. The Guid
                            // byte-array constructor reads the first three groups little-endian,
                            // so the text need not follow the octet string's byte order.
                            item = uid.ToString();
                        }
                        else
                        {
                            // A non-octet-string UUID is shown as the library formats it.
                            item = value.FormatDisplayString().TrimRoundBrackets();
                        }
                    }
                    break;

                case BACnetPropertyID.PROP_IP_ADDRESS:
                case BACnetPropertyID.PROP_IP_DEFAULT_GATEWAY:
                case BACnetPropertyID.PROP_IP_DHCP_SERVER:
                case BACnetPropertyID.PROP_BACNET_IP_MULTICAST_ADDRESS:
                case BACnetPropertyID.PROP_IP_SUBNET_MASK:
                case BACnetPropertyID.PROP_MAC_ADDRESS:
                case BACnetPropertyID.PROP_IPV6_ADDRESS:
                case BACnetPropertyID.PROP_IPV6_DEFAULT_GATEWAY:
                case BACnetPropertyID.PROP_BACNET_IPV6_MULTICAST_ADDRESS:
                case BACnetPropertyID.PROP_IPV6_DHCP_SERVER:
                    if (value != null)
                    {
                        // Single-address properties take the "A" display format only when the
                        // value is an octet string.
                        if (value.AppDataType == LannonexType.BACnetAppDataType.BACnetOCTETSTRING)
                        {
                            LannonexOctetString lannonexValue = (LannonexOctetString)value;
                            // This sets the display format on the received value object itself, so
                            // the change stays with that value after this call returns.
                            lannonexValue.DisplayStringFormat = "A";
                            // Unlike most branches, this result is not passed through
                            // TrimRoundBrackets, so any brackets produced by the library
                            // formatting remain.
                            item = ((LannonexType)lannonexValue).FormatDisplayString();
                        }
                        else
                        {
                            // Values that are not octet strings use the default library text with
                            // round brackets trimmed.
                            item = value.FormatDisplayString().TrimRoundBrackets();
                        }
                    }
                    break;

                case BACnetPropertyID.PROP_IP_DNS_SERVER:
                case BACnetPropertyID.PROP_IPV6_DNS_SERVER:
                    // The special handling needs both an octet string application type and an
                    // array basic type; a single octet string falls to the else branch.
                    if (value != null)
                    {
                        // DNS servers can arrive as an array of octet strings; each element gets
                        // the same display format before the array is formatted as a whole.
                        if (value.AppDataType == LannonexType.BACnetAppDataType.BACnetOCTETSTRING && value.BasicType == LannonexType.BasicTypes.Array)
                        {
                            // This mutates the elements inside the received array in place.
                            LannonexArray<LannonexOctetString> lannonexValue = (LannonexArray<LannonexOctetString>)value;
                            // Each element's format is set before the array is formatted, so the
                            // array text is built from the formatted elements.
                            foreach (LannonexOctetString octetString in lannonexValue.Items)
                            {
                                octetString.DisplayStringFormat = "A";
                            }
                            // As with the single-address case, this result is returned without
                            // trimming round brackets.
                            item = ((LannonexType)lannonexValue).FormatDisplayString();
                        }
                        else
                        {
                            // A single octet string DNS address lands here and gets the library's
                            // default format rather than the "A" format used for the other address
                            // properties.
                            item = value.FormatDisplayString().TrimRoundBrackets();
                        }
                    }
                    break;

                default:
                    // Any property not listed above falls back to the library formatting with
                    // round brackets trimmed; a null value throws here.
                    item = value.FormatDisplayString().TrimRoundBrackets();
                    break;
            }

            // The runtime type of the result depends on the branch: a boxed unsigned number for
            // the four counter properties, otherwise the value each branch assigned.
            return item;
        }

        /// <summary>
        /// Raises UpdateEvent with this object as sender; nothing happens when there are no
        /// subscribers.
        /// </summary>
        public void SetUpdateEvent()
        {
            // Reading the event and invoking it are two separate steps, so a handler removed on
            // another thread in between could still leave a null to invoke.
            if (UpdateEvent != null)
            {
                // A new empty EventArgs is passed on each call, so handlers must read the sender's
                // properties to see the current state.
                UpdateEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Protected, so derived classes can use the same lookup in their own Update overrides.
        /// </summary>
        protected LannonexType findPropertyValue(List<BACnetProperty> propertyList, BACnetPropertyID propertyId)
        {
            // A probe carrying only the property ID, used as the search key; its value is never
            // read.
            BACnetProperty prop = new BACnetProperty(propertyId);

            // BinarySearch only finds the entry if propertyList is already sorted by the same
            // ordering BACnetProperty uses for comparison; on an unsorted list it can miss a
            // property that is present, and the caller then sees null as if the property were
            // absent.
            int index = propertyList.BinarySearch(prop);

            // List.BinarySearch returns a negative number when no matching entry is found; only a
            // non-negative index points at a real entry.
            if (index >= 0)
            {
                prop = propertyList[index];
                // Only the stored value is returned; the caller never receives the matching
                // property object itself.
                return prop.Value;
            }

            // Null means the property was not in the list; callers must treat it as "not
            // received", not as an empty value.
            return null;
        }

        /// <summary>
        /// Wraps a single property in a one-element list, which is trivially sorted for the binary
        /// search.
        /// </summary>
        public virtual bool Update(BACnetProperty property)
        {
            // A fresh list is built for each call, so the caller's property object is not added to
            // any shared collection.
            List<BACnetProperty> list = new List<BACnetProperty>();
            list.Add(property);

            // The list overload is virtual, so a derived class that overrides it also handles
            // single-property calls made through this method.
            return Update(list);
        }

        /// <summary>
        /// Copies description and object name from received data, but only values whose type is
        /// character string; anything else is ignored. Returns true only if either value actually
        /// changed, so an unchanged read does not count as an update. A null list returns false.
        /// </summary>
        public virtual bool Update(List<BACnetProperty> propertyList)
        {
            // An empty but non-null list passes this check; both lookups then find nothing and the
            // method returns false.
            if (propertyList == null)
            {
                return false;
            }

            // Set by either field below, so the result is true if the description, the name or
            // both changed.
            bool updated = false;

            // This lookup relies on the same sorted-list rule as findPropertyValue.
            LannonexType lannonexValue = findPropertyValue(propertyList, BACnetPropertyID.PROP_DESCRIPTION);
            // A description of any type other than character string is ignored and the stored
            // description stays as it was.
            if (lannonexValue != null && lannonexValue.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteCharacterString)
            {
                string value = ((LannonexCharString)lannonexValue).Value;
                // String inequality compares contents, so an identical text does not count as a
                // change. A null stored description and a received empty string do differ, so that
                // case returns true.
                if (value != descr)
                {
                    descr = value;
                    updated = true;
                }
            }

            // The name is checked even when the description changed, because there is no early
            // return; one call can update both fields.
            lannonexValue = findPropertyValue(propertyList, BACnetPropertyID.PROP_OBJECT_NAME);
            if (lannonexValue != null && lannonexValue.AppDataType == LannonexType.BACnetAppDataType.ReadOrWriteCharacterString)
            {
                string value = ((LannonexCharString)lannonexValue).Value;
                // The same content comparison as for the description, applied to the stored name.
                if (value != objName)
                {
                    objName = value;
                    updated = true;
                }
            }

            // Returns the result without raising UpdateEvent; a caller that wants subscribers
            // notified must call SetUpdateEvent itself.
            return updated;
        }
        #endregion
    }
}
