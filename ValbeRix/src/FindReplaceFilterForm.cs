/*
 * Builds a search dialog over the scanned BACnet device tree: the user picks an object type, then
 * one of the properties listed for it, a comparison operator, and a current and a new value, and
 * the search reads that property from every matching object. Selection changes cascade: the
 * object-type handler refills the property list, the property handler refills the operator list
 * and builds a fresh pair of value editors in the two panels, and the operator handler enables or
 * disables the current-value editor. The two editor fields are the state these handlers share with
 * validateAttributes and buttonSearch_Click. A search first validates both editors against a
 * datatype chosen from the property and the object type. It then leaves a per-object result in
 * each BACnetObject's Tag and opens FindReplaceForm with the chosen type, property, operator and
 * both values.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using BACnet;

using Lannonex.Data;
using BACnet.Types;
using BACnet.Access;

namespace ValbeRix
{
    public partial class FindReplaceFilterForm : Form
    {
        /// <summary>
        /// These point at the editors currently inside panelCurValue and panelNewValue. They are
        /// null until the first property selection, then replaced together on every property
        /// change.
        /// </summary>
        IFindReplaceValue curValueInterface;
        /// <summary>
        /// The form reaches both editors only through IFindReplaceValue, using just Enabled,
        /// ValidateAttributes and Value. That lets text-box, combo-box and check-box editors be
        /// swapped in without the validation and search code knowing which kind is present.
        /// newValueInterface is the one whose AppDataType later decides which read results count as
        /// matching.
        /// </summary>
        IFindReplaceValue newValueInterface;

        /// <summary>
        /// initControls must run after InitializeComponent. The change handlers are wired there,
        /// and the selection made in initControls relies on them to fill the rest of the dialog.
        /// </summary>
        public FindReplaceFilterForm()
        {
            // Creates the combo boxes, the two value panels and errorProvider that every method
            // below reads, so nothing that touches a control may run before this call.
            InitializeComponent();
            // When this returns, the object-type list holds 25 entries with Analog Input selected,
            // the property list holds that type's 16 properties with index 0 selected, and both
            // value editors exist. The later handlers and validateAttributes therefore never meet
            // null editor fields once the constructor has finished.
            initControls();
        }
        /// <summary>
        /// Offers only these object types. Each one needs a case in
        /// comboBoxObjType_SelectedIndexChanged, or its property list stays empty.
        /// </summary>
        private void initControls()
        {
            // Every entry wraps a BACnetObjectType value. The handlers and buttonSearch_Click cast
            // SelectedItem back to LannonexEnumListItem<BACnetObjectType> and read Value, so an
            // item of any other kind added here would make those casts throw.
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_ACCUMULATOR));
            // Kept in a local so the very same instance can be selected just below. Selecting by
            // SelectedItem relies on finding this object in Items; a separately built wrapper for
            // the same enum value would not be the same reference.
            LannonexEnumListItem<BACnetObjectType> analogInputItem = new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_ANALOG_INPUT);
            comboBoxObjType.Items.Add(analogInputItem);
            // Selecting here, while the list is still being filled, already raises
            // SelectedIndexChanged, because InitializeComponent wired the handler. That handler
            // fills the property list and, through it, the operator list and both value editors,
            // so the dialog opens with Analog Input fully set up. The list is Sorted, so the order
            // of these Add calls does not decide the order the user sees.
            comboBoxObjType.SelectedItem = analogInputItem;
            // Each type added from here on has a matching case in
            // comboBoxObjType_SelectedIndexChanged. Removing a line here only hides that type from
            // the user, and its case stays in place unused.
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_ANALOG_OUTPUT));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_ANALOG_VALUE));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_AVERAGING));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_BINARY_INPUT));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_BINARY_OUTPUT));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_BINARY_VALUE));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_DEVICE));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_EVENT_ENROLLMENT));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_INTEGER_VALUE));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_LIFE_SAFETY_POINT));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_LOOP));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_MULTI_STATE_INPUT));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_MULTI_STATE_VALUE));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_NOTIFICATION_CLASS));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_PROGRAM));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_PULSE_CONVERTER));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_SCHEDULE));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_TRENDLOG));
            comboBoxObjType.Items.Add(new LannonexEnumListItem<BACnetObjectType>(BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE));
        }
        /// <summary>
        /// Removes any error marks before the form is first shown.
        /// </summary>
        private void FindReplaceFilterForm_Load(object sender, EventArgs e)
        {
            errorProvider.Clear();
        }
        /// <summary>
        /// Lists only the properties this dialog can search for the selected type. The cast assumes
        /// every item is a LannonexEnumListItem&lt;BACnetObjectType&gt;, which initControls guarantees.
        /// </summary>
        private void comboBoxObjType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // addProperty only appends and never checks for an existing entry, so without this
            // clear, switching between two types would stack their property lists and show
            // duplicates such as two NOTIFICATION_CLASS entries.
            comboBoxProperty.Items.Clear();
            // The selection is never null on the constructor path, because initControls selects
            // analogInputItem before any other code reads it. The switch has no default, so an
            // unlisted type simply leaves the property list empty.
            switch (((LannonexEnumListItem<BACnetObjectType>)comboBoxObjType.SelectedItem).Value)
            {
                // Accumulator offers 12 properties. It has MAX_PRES_VALUE but no MIN_PRES_VALUE
                // and no COV_INCREMENT or DEADBAND. Its limits and MAX_PRES_VALUE are later
                // checked as uint, unlike the analog types below, which get double.
                case BACnetObjectType.OBJECT_ACCUMULATOR:
                    {
                        addProperty(BACnetPropertyID.PROP_LOW_LIMIT);
                        addProperty(BACnetPropertyID.PROP_HIGH_LIMIT);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_MAX_PRES_VALUE);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_UNITS);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        addProperty(BACnetPropertyID.PROP_LIMIT_ENABLE);
                        break;
                    }
                // Analog Input offers the full analog set of 16 entries. Because
                // validateAttributes gives Analog Input no special branch, every numeric entry
                // here is checked as double, apart from NOTIFICATION_CLASS and TIME_DELAY, which
                // are always uint.
                case BACnetObjectType.OBJECT_ANALOG_INPUT:
                    {
                        addProperty(BACnetPropertyID.PROP_COV_INCREMENT);
                        addProperty(BACnetPropertyID.PROP_DEADBAND);
                        addProperty(BACnetPropertyID.PROP_LOW_LIMIT);
                        addProperty(BACnetPropertyID.PROP_HIGH_LIMIT);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_MIN_PRES_VALUE);
                        addProperty(BACnetPropertyID.PROP_MAX_PRES_VALUE);
                        addProperty(BACnetPropertyID.PROP_RESOLUTION);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_UNITS);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        addProperty(BACnetPropertyID.PROP_LIMIT_ENABLE);
                        break;
                    }
                // Analog Output lists the same 16 properties in the same order as Analog Input,
                // and they are validated the same way.
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                    {
                        addProperty(BACnetPropertyID.PROP_COV_INCREMENT);
                        addProperty(BACnetPropertyID.PROP_DEADBAND);
                        addProperty(BACnetPropertyID.PROP_LOW_LIMIT);
                        addProperty(BACnetPropertyID.PROP_HIGH_LIMIT);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_MIN_PRES_VALUE);
                        addProperty(BACnetPropertyID.PROP_MAX_PRES_VALUE);
                        addProperty(BACnetPropertyID.PROP_RESOLUTION);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_UNITS);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        addProperty(BACnetPropertyID.PROP_LIMIT_ENABLE);
                        break;
                    }
                // Analog Value drops MIN_PRES_VALUE, MAX_PRES_VALUE, RESOLUTION and UNITS from the
                // Analog Input list, which leaves 12 entries.
                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                    {
                        addProperty(BACnetPropertyID.PROP_COV_INCREMENT);
                        addProperty(BACnetPropertyID.PROP_DEADBAND);
                        addProperty(BACnetPropertyID.PROP_LOW_LIMIT);
                        addProperty(BACnetPropertyID.PROP_HIGH_LIMIT);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        addProperty(BACnetPropertyID.PROP_LIMIT_ENABLE);
                        break;
                    }
                // Averaging offers only the two window properties. Both get a plain text editor,
                // all seven operators and a uint check.
                case BACnetObjectType.OBJECT_AVERAGING:
                    {
                        addProperty(BACnetPropertyID.PROP_WINDOW_INTERVAL);
                        addProperty(BACnetPropertyID.PROP_WINDOW_SAMPLES);
                        break;
                    }
                // Binary Input is the only binary type offering both POLARITY and ALARM_VALUE.
                // These two get enum combo-box editors and only the =, <> and * operators.
                case BACnetObjectType.OBJECT_BINARY_INPUT:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_POLARITY);
                        addProperty(BACnetPropertyID.PROP_ALARM_VALUE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                // Binary Output has POLARITY but no ALARM_VALUE, which gives 8 entries.
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_POLARITY);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                // Binary Value has ALARM_VALUE but no POLARITY, which also gives 8 entries.
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_ALARM_VALUE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                // Device offers just two properties. UTC_OFFSET gets a text box checked as signed
                // int, and DAYLIGHT_SAVINGS_STATUS gets a BACnetBoolean check box.
                case BACnetObjectType.OBJECT_DEVICE:
                    {
                        addProperty(BACnetPropertyID.PROP_UTC_OFFSET);
                        addProperty(BACnetPropertyID.PROP_DAYLIGHT_SAVINGS_STATUS);
                        break;
                    }
                // Event Enrollment lists only notification and event settings, with no TIME_DELAY
                // and no OUT_OF_SERVICE.
                case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        break;
                    }
                // Integer Value has the same 12 entries as Analog Value, but the numbers are
                // checked differently. A value of -1 is checked as int when the property is
                // LOW_LIMIT, yet as uint when it is DEADBAND or COV_INCREMENT.
                case BACnetObjectType.OBJECT_INTEGER_VALUE:
                    {
                        addProperty(BACnetPropertyID.PROP_COV_INCREMENT);
                        addProperty(BACnetPropertyID.PROP_DEADBAND);
                        addProperty(BACnetPropertyID.PROP_LOW_LIMIT);
                        addProperty(BACnetPropertyID.PROP_HIGH_LIMIT);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        addProperty(BACnetPropertyID.PROP_LIMIT_ENABLE);
                        break;
                    }
                // Large Analog Value has no branch of its own in validateAttributes, so each of
                // its numeric entries except NOTIFICATION_CLASS and TIME_DELAY is checked as
                // double.
                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                    {
                        addProperty(BACnetPropertyID.PROP_COV_INCREMENT);
                        addProperty(BACnetPropertyID.PROP_DEADBAND);
                        addProperty(BACnetPropertyID.PROP_LOW_LIMIT);
                        addProperty(BACnetPropertyID.PROP_HIGH_LIMIT);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        addProperty(BACnetPropertyID.PROP_LIMIT_ENABLE);
                        break;
                    }
                // Life Safety Point has UNITS, with an OdbUnit combo editor, but no limits or
                // increments.
                case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_UNITS);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                // Life Safety Zone has the same list as Life Safety Point without UNITS, which
                // leaves 7 entries.
                case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                // Loop is the only type here offering CONTROLLED_VARIABLE_VALUE, ERROR_LIMIT and
                // CONTROLLED_VARIABLE_UNITS. It also shares PRIORITY_FOR_WRITING with Schedule,
                // which gives 13 entries.
                case BACnetObjectType.OBJECT_LOOP:
                    {
                        addProperty(BACnetPropertyID.PROP_CONTROLLED_VARIABLE_VALUE);
                        addProperty(BACnetPropertyID.PROP_COV_INCREMENT);
                        addProperty(BACnetPropertyID.PROP_DEADBAND);
                        addProperty(BACnetPropertyID.PROP_ERROR_LIMIT);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_PRIORITY_FOR_WRITING);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_CONTROLLED_VARIABLE_UNITS);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                // The three multi-state types each list the same 7 notification, event and service
                // properties.
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                // Notification Class mixes three editor kinds: NOTIFICATION_CLASS gets a plain
                // text box, ACK_REQUIRED a BACnetEventTransitionBits check box, and PRIORITY a
                // text box built with BACnetEventTransitionBits.
                case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_ACK_REQUIRED);
                        addProperty(BACnetPropertyID.PROP_PRIORITY);
                        break;
                    }
                // Positive Integer Value is checked as uint for all of its numeric entries,
                // including the limits, COV_INCREMENT and DEADBAND.
                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                    {
                        addProperty(BACnetPropertyID.PROP_COV_INCREMENT);
                        addProperty(BACnetPropertyID.PROP_DEADBAND);
                        addProperty(BACnetPropertyID.PROP_LOW_LIMIT);
                        addProperty(BACnetPropertyID.PROP_HIGH_LIMIT);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        addProperty(BACnetPropertyID.PROP_LIMIT_ENABLE);
                        break;
                    }
                // Program has a single entry, so the index-0 selection below always lands on
                // OUT_OF_SERVICE.
                case BACnetObjectType.OBJECT_PROGRAM:
                    {
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        break;
                    }
                // Pulse Converter has the analog-style list with UNITS, 13 entries, and none of
                // the min/max present-value or resolution properties. Its numeric entries other
                // than NOTIFICATION_CLASS and TIME_DELAY fall to the double branches.
                case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                    {
                        addProperty(BACnetPropertyID.PROP_COV_INCREMENT);
                        addProperty(BACnetPropertyID.PROP_DEADBAND);
                        addProperty(BACnetPropertyID.PROP_HIGH_LIMIT);
                        addProperty(BACnetPropertyID.PROP_LOW_LIMIT);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_TIME_DELAY);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_UNITS);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_OUT_OF_SERVICE);
                        addProperty(BACnetPropertyID.PROP_LIMIT_ENABLE);
                        break;
                    }
                // Schedule offers only PRIORITY_FOR_WRITING, which is checked as uint.
                case BACnetObjectType.OBJECT_SCHEDULE:
                    {
                        addProperty(BACnetPropertyID.PROP_PRIORITY_FOR_WRITING);
                        break;
                    }
                // Trendlog is the only type offering CLIENT_COV_INCREMENT, which gives 8 entries.
                case BACnetObjectType.OBJECT_TRENDLOG:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_ENABLE);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_THRESHOLD);
                        addProperty(BACnetPropertyID.PROP_CLIENT_COV_INCREMENT);
                        break;
                    }
                // Trend Log Multiple has the Trendlog list without CLIENT_COV_INCREMENT, which
                // leaves 7 entries.
                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                    {
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
                        addProperty(BACnetPropertyID.PROP_NOTIFY_TYPE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE);
                        addProperty(BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT);
                        addProperty(BACnetPropertyID.PROP_ENABLE);
                        addProperty(BACnetPropertyID.PROP_NOTIFICATION_THRESHOLD);
                        break;
                    }
            }

            // Guards against an empty list, where index 0 would throw. Every type added in
            // initControls has at least one property below, so this matters only for a type that
            // has no case here.
            if (comboBoxProperty.Items.Count > 0)
            {
                // Raises comboBoxProperty_SelectedIndexChanged, which builds the editors. Because
                // the list is Sorted, index 0 is the first property in display order, not the
                // first one added.
                comboBoxProperty.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Every property item must be this wrapper type, because the form casts SelectedItem back
        /// to it whenever it reads the selection.
        /// </summary>
        private void addProperty(BACnetPropertyID propertyId)
        {
            // A new wrapper is created on each call, so adding the same id twice would produce two
            // separate list entries.
            LannonexEnumListItem<BACnetPropertyID> listItem = new LannonexEnumListItem<BACnetPropertyID>(propertyId);
            comboBoxProperty.Items.Add(listItem);
        }
        /// <summary>
        /// Rebuilds the operator list and both value editors for the selected property. Numeric
        /// properties offer the ordering operators; enumerated, bit-string and boolean ones offer
        /// only =, &lt;&gt; and *. A property without a case here leaves the operator list and both
        /// panels empty. curValueInterface and newValueInterface would then still point at the
        /// removed editors.
        /// </summary>
        private void comboBoxProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three targets are emptied before the switch. The operator list, the
            // current-value panel and the new-value panel therefore hold only what the chosen case
            // adds next.
            comboBoxComparisonOperator.Items.Clear();
            panelCurValue.Controls.Clear();
            panelNewValue.Controls.Clear();

            // Every entry came from addProperty, so this cast matches the wrapper type stored
            // there.
            BACnetPropertyID propertyId = ((LannonexEnumListItem<BACnetPropertyID>)comboBoxProperty.SelectedItem).Value;
            switch (propertyId)
            {
                // These 17 properties share one layout: a plain text editor and all seven
                // operators. The datatype is not fixed here. validateAttributes later picks uint,
                // int, double or LannonexClientCOV for each of them.
                case BACnetPropertyID.PROP_NOTIFICATION_CLASS:
                case BACnetPropertyID.PROP_CONTROLLED_VARIABLE_VALUE:
                case BACnetPropertyID.PROP_COV_INCREMENT:
                case BACnetPropertyID.PROP_DEADBAND:
                case BACnetPropertyID.PROP_ERROR_LIMIT:
                case BACnetPropertyID.PROP_HIGH_LIMIT:
                case BACnetPropertyID.PROP_LOW_LIMIT:
                case BACnetPropertyID.PROP_MAX_PRES_VALUE:
                case BACnetPropertyID.PROP_MIN_PRES_VALUE:
                case BACnetPropertyID.PROP_PRIORITY_FOR_WRITING:
                case BACnetPropertyID.PROP_RESOLUTION:
                case BACnetPropertyID.PROP_TIME_DELAY:
                case BACnetPropertyID.PROP_UTC_OFFSET:
                case BACnetPropertyID.PROP_CLIENT_COV_INCREMENT:
                case BACnetPropertyID.PROP_NOTIFICATION_THRESHOLD:
                case BACnetPropertyID.PROP_WINDOW_INTERVAL:
                case BACnetPropertyID.PROP_WINDOW_SAMPLES:
                    {
                        // The operators are plain strings. The operator handler and
                        // buttonSearch_Click cast SelectedItem to string and compare against
                        // literals such as "*", so the spelling here must match those literals
                        // exactly.
                        comboBoxComparisonOperator.Items.Add("=");
                        comboBoxComparisonOperator.Items.Add("<>");
                        comboBoxComparisonOperator.Items.Add("<");
                        comboBoxComparisonOperator.Items.Add(">");
                        comboBoxComparisonOperator.Items.Add("<=");
                        comboBoxComparisonOperator.Items.Add(">=");
                        comboBoxComparisonOperator.Items.Add("*");
                        // Selecting "=" raises comboBoxComparisonOperator_SelectedIndexChanged
                        // before curValueInterface is reassigned below, so that handler acts on
                        // the previous editor, or on null for the very first property. The new
                        // editor keeps its own initial enabled state. Because "=" is reselected on
                        // every property change, a "*" choice never carries over to another
                        // property.
                        comboBoxComparisonOperator.SelectedItem = "=";

                        // This text box is not tied to a type. validateAttributes chooses uint,
                        // int or double from the property and the object type.
                        FindReplaceTextBoxUC controlCurValue = new FindReplaceTextBoxUC(null);
                        // The field is assigned only after the "=" selection above. From this line
                        // on, the operator handler acts on this new editor.
                        curValueInterface = controlCurValue;
                        panelCurValue.Controls.Add(controlCurValue);

                        // A second, separate instance is needed. A WinForms control can have only
                        // one parent, so adding one instance to both panels would leave it only in
                        // the second panel.
                        FindReplaceTextBoxUC controlNewValue = new FindReplaceTextBoxUC(null);
                        newValueInterface = controlNewValue;
                        panelNewValue.Controls.Add(controlNewValue);
                        break;
                    }
                // NOTIFY_TYPE offers only the three operators =, <> and *. Both of its editors are
                // combo boxes built over BACnetNotifyType.
                case BACnetPropertyID.PROP_NOTIFY_TYPE:
                    {
                        comboBoxComparisonOperator.Items.Add("=");
                        comboBoxComparisonOperator.Items.Add("<>");
                        comboBoxComparisonOperator.Items.Add("*");
                        comboBoxComparisonOperator.SelectedItem = "=";

                        // The current and new editors are built identically, so a value picked in
                        // one can be picked in the other.
                        FindReplaceComboBoxUC controlCurValue = new FindReplaceComboBoxUC(typeof(BACnetNotifyType));
                        curValueInterface = controlCurValue;
                        panelCurValue.Controls.Add(controlCurValue);

                        FindReplaceComboBoxUC controlNewValue = new FindReplaceComboBoxUC(typeof(BACnetNotifyType));
                        newValueInterface = controlNewValue;
                        panelNewValue.Controls.Add(controlNewValue);
                        break;
                    }
                // POLARITY uses combo boxes over BACnetPolarity. validateAttributes still checks
                // them as the generic LannonexEnumerated.
                case BACnetPropertyID.PROP_POLARITY:
                    {
                        comboBoxComparisonOperator.Items.Add("=");
                        comboBoxComparisonOperator.Items.Add("<>");
                        comboBoxComparisonOperator.Items.Add("*");
                        comboBoxComparisonOperator.SelectedItem = "=";

                        FindReplaceComboBoxUC controlCurValue = new FindReplaceComboBoxUC(typeof(BACnetPolarity));
                        curValueInterface = controlCurValue;
                        panelCurValue.Controls.Add(controlCurValue);

                        FindReplaceComboBoxUC controlNewValue = new FindReplaceComboBoxUC(typeof(BACnetPolarity));
                        newValueInterface = controlNewValue;
                        panelNewValue.Controls.Add(controlNewValue);
                        break;
                    }
                // ALARM_VALUE uses combo boxes over BACnetBinaryPV and is validated like POLARITY.
                case BACnetPropertyID.PROP_ALARM_VALUE:
                    {
                        comboBoxComparisonOperator.Items.Add("=");
                        comboBoxComparisonOperator.Items.Add("<>");
                        comboBoxComparisonOperator.Items.Add("*");
                        comboBoxComparisonOperator.SelectedItem = "=";

                        FindReplaceComboBoxUC controlCurValue = new FindReplaceComboBoxUC(typeof(BACnetBinaryPV));
                        curValueInterface = controlCurValue;
                        panelCurValue.Controls.Add(controlCurValue);

                        FindReplaceComboBoxUC controlNewValue = new FindReplaceComboBoxUC(typeof(BACnetBinaryPV));
                        newValueInterface = controlNewValue;
                        panelNewValue.Controls.Add(controlNewValue);
                        break;
                    }
                // Both unit properties share one editor type. Here the editor type and the type
                // passed to ValidateAttributes are the same, OdbUnit.
                case BACnetPropertyID.PROP_CONTROLLED_VARIABLE_UNITS:
                case BACnetPropertyID.PROP_UNITS:
                    {
                        comboBoxComparisonOperator.Items.Add("=");
                        comboBoxComparisonOperator.Items.Add("<>");
                        comboBoxComparisonOperator.Items.Add("*");
                        comboBoxComparisonOperator.SelectedItem = "=";

                        FindReplaceComboBoxUC controlCurValue = new FindReplaceComboBoxUC(typeof(OdbUnit));
                        curValueInterface = controlCurValue;
                        panelCurValue.Controls.Add(controlCurValue);

                        FindReplaceComboBoxUC controlNewValue = new FindReplaceComboBoxUC(typeof(OdbUnit));
                        newValueInterface = controlNewValue;
                        panelNewValue.Controls.Add(controlNewValue);
                        break;
                    }
                case BACnetPropertyID.PROP_ACK_REQUIRED:
                case BACnetPropertyID.PROP_EVENT_ENABLE:
                    {
                        comboBoxComparisonOperator.Items.Add("=");
                        comboBoxComparisonOperator.Items.Add("<>");
                        comboBoxComparisonOperator.Items.Add("*");
                        comboBoxComparisonOperator.SelectedItem = "=";

                        // ACK_REQUIRED and EVENT_ENABLE both use the BACnetEventTransitionBits
                        // check-box editor.
                        FindReplaceCheckBoxUC controlCurValue = new FindReplaceCheckBoxUC(typeof(BACnetEventTransitionBits));
                        curValueInterface = controlCurValue;
                        panelCurValue.Controls.Add(controlCurValue);

                        FindReplaceCheckBoxUC controlNewValue = new FindReplaceCheckBoxUC(typeof(BACnetEventTransitionBits));
                        newValueInterface = controlNewValue;
                        panelNewValue.Controls.Add(controlNewValue);
                        break;
                    }

                // Five on/off properties share a BACnetBoolean check-box editor.
                // validateAttributes checks them against that same type.
                case BACnetPropertyID.PROP_DAYLIGHT_SAVINGS_STATUS:
                case BACnetPropertyID.PROP_OUT_OF_SERVICE:
                case BACnetPropertyID.PROP_ENABLE:
                case BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE:
                case BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT:
                    {
                        comboBoxComparisonOperator.Items.Add("=");
                        comboBoxComparisonOperator.Items.Add("<>");
                        comboBoxComparisonOperator.Items.Add("*");
                        comboBoxComparisonOperator.SelectedItem = "=";

                        FindReplaceCheckBoxUC controlCurValue = new FindReplaceCheckBoxUC(typeof(BACnetBoolean));
                        curValueInterface = controlCurValue;
                        panelCurValue.Controls.Add(controlCurValue);

                        FindReplaceCheckBoxUC controlNewValue = new FindReplaceCheckBoxUC(typeof(BACnetBoolean));
                        newValueInterface = controlNewValue;
                        panelNewValue.Controls.Add(controlNewValue);
                        break;
                    }

                // LIMIT_ENABLE gets its own check-box editor over BACnetLimitEnableBits, and that
                // is also the type it is validated against.
                case BACnetPropertyID.PROP_LIMIT_ENABLE:
                    {
                        comboBoxComparisonOperator.Items.Add("=");
                        comboBoxComparisonOperator.Items.Add("<>");
                        comboBoxComparisonOperator.Items.Add("*");
                        comboBoxComparisonOperator.SelectedItem = "=";

                        FindReplaceCheckBoxUC controlCurValue = new FindReplaceCheckBoxUC(typeof(BACnetLimitEnableBits));
                        curValueInterface = controlCurValue;
                        panelCurValue.Controls.Add(controlCurValue);

                        FindReplaceCheckBoxUC controlNewValue = new FindReplaceCheckBoxUC(typeof(BACnetLimitEnableBits));
                        newValueInterface = controlNewValue;
                        panelNewValue.Controls.Add(controlNewValue);
                        break;
                    }
                // PRIORITY is the one text-box property whose editor is built with a type rather
                // than null. It offers only three operators, unlike the numeric text-box group.
                case BACnetPropertyID.PROP_PRIORITY:
                    {
                        comboBoxComparisonOperator.Items.Add("=");
                        comboBoxComparisonOperator.Items.Add("<>");
                        comboBoxComparisonOperator.Items.Add("*");
                        comboBoxComparisonOperator.SelectedItem = "=";

                        FindReplaceTextBoxUC controlCurValue = new FindReplaceTextBoxUC(typeof(BACnetEventTransitionBits));
                        curValueInterface = controlCurValue;
                        panelCurValue.Controls.Add(controlCurValue);

                        FindReplaceTextBoxUC controlNewValue = new FindReplaceTextBoxUC(typeof(BACnetEventTransitionBits));
                        newValueInterface = controlNewValue;
                        panelNewValue.Controls.Add(controlNewValue);
                        break;
                    }
            }

            // Repaints both panels at once so the newly added editors appear immediately.
            panelCurValue.Refresh();
            panelNewValue.Refresh();
            // Update paints any still-invalid area at once, instead of waiting until the message
            // queue is next idle.
            panelCurValue.Update();
            panelNewValue.Update();
        }
        /// <summary>
        /// Runs on every operator change, including the forced "=" that each property change makes.
        /// It only toggles Enabled and does not clear the editor's content.
        /// </summary>
        private void comboBoxComparisonOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null on the first property selection, which comes from the constructor before any
            // editor exists.
            if (curValueInterface != null)
            {
                // "*" matches any current value, so the current-value editor is disabled.
                // validateAttributes checks the current value only while its editor is enabled,
                // but always checks the new value.
                if ((string)comboBoxComparisonOperator.SelectedItem == "*")
                {
                    curValueInterface.Enabled = false;
                }
                else
                {
                    // Every operator other than "*", including the ordering ones, switches the
                    // current-value editor back on.
                    curValueInterface.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Checks the current value, only while its editor is enabled, and then the new value. It
        /// stops at the first failure and marks only that panel. The datatype depends on the
        /// property and sometimes on the object type. For example, HIGH_LIMIT is checked as uint on
        /// Accumulator or Positive Integer Value, as int on Integer Value, and as double on any
        /// other type such as Analog Input. So -5 is checked against uint on one object type and
        /// against int on another. Both combo boxes must have a selection and both editors must
        /// exist, otherwise this throws.
        /// </summary>
        bool validateAttributes()
        {
            // Clears marks from an earlier attempt so that a field which is now valid no longer
            // shows an error.
            errorProvider.Clear();
            // Both selections are read fresh on each call rather than cached, so the types checked
            // here always match the selections that buttonSearch_Click reads right after a
            // successful check.
            BACnetObjectType objType = ((LannonexEnumListItem<BACnetObjectType>)comboBoxObjType.SelectedItem).Value;
            BACnetPropertyID propertyId = ((LannonexEnumListItem<BACnetPropertyID>)comboBoxProperty.SelectedItem).Value;

            // Every case has the same shape. It checks the current value (while enabled) and then
            // the new value against one Type, and the first failure marks its panel and returns
            // false. The editor decides what a given Type means for its own input.
            switch (propertyId)
            {
                case BACnetPropertyID.PROP_COV_INCREMENT:
                case BACnetPropertyID.PROP_DEADBAND:
                {
                    // Both integer object types are checked as uint here. This differs from
                    // CONTROLLED_VARIABLE_VALUE and the limits below, where Integer Value is
                    // checked as signed int.
                    if (objType == BACnetObjectType.OBJECT_INTEGER_VALUE || objType == BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE)
                    {
                        if (curValueInterface.Enabled == true)
                        {
                            if (curValueInterface.ValidateAttributes(typeof(uint)) == false)
                            {
                                // The mark is set on the panel rather than on the editor inside
                                // it, so it still shows after the editor is replaced. The
                                // errorProvider.Clear at the start of the next call removes it.
                                errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                                // Returning at this point means the new value is not checked at
                                // all, so one attempt shows at most one error icon.
                                return false;
                            }
                        }
                        // With the operator "*", the current field is skipped. On Positive Integer
                        // Value, a new value of 10 therefore decides the result alone, while 2.5
                        // is sent to the uint check.
                        if (newValueInterface.ValidateAttributes(typeof(uint)) == false)
                        {
                            errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    else
                    {
                        // This branch covers every other type listing COV_INCREMENT or DEADBAND:
                        // Analog Input, Analog Output, Analog Value, Large Analog Value, Loop and
                        // Pulse Converter.
                        if (curValueInterface.Enabled == true)
                        {
                            if (curValueInterface.ValidateAttributes(typeof(double)) == false)
                            {
                                errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                                return false;
                            }
                        }
                        if (newValueInterface.ValidateAttributes(typeof(double)) == false)
                        {
                            errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    break;
                }
                // Checked as LannonexClientCOV even though the editor built for this property is a
                // plain text box.
                case BACnetPropertyID.PROP_CLIENT_COV_INCREMENT:
                {
                    // CLIENT_COV_INCREMENT is listed only for Trendlog, so this case has no
                    // object-type branches.
                    if (curValueInterface.Enabled == true)
                    {
                        if (curValueInterface.ValidateAttributes(typeof(LannonexClientCOV)) == false)
                        {
                            errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    if (newValueInterface.ValidateAttributes(typeof(LannonexClientCOV)) == false)
                    {
                        errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                        return false;
                    }
                    break;
                }
                case BACnetPropertyID.PROP_CONTROLLED_VARIABLE_VALUE:
                case BACnetPropertyID.PROP_ERROR_LIMIT:
                case BACnetPropertyID.PROP_MIN_PRES_VALUE:
                case BACnetPropertyID.PROP_RESOLUTION:
                {
                    if (objType == BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE)
                    {
                        if (curValueInterface.Enabled == true)
                        {
                            if (curValueInterface.ValidateAttributes(typeof(uint)) == false)
                            {
                                errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                                return false;
                            }
                        }
                        if (newValueInterface.ValidateAttributes(typeof(uint)) == false)
                        {
                            errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    else if (objType == BACnetObjectType.OBJECT_INTEGER_VALUE)
                    {
                        if (curValueInterface.Enabled == true)
                        {
                            if (curValueInterface.ValidateAttributes(typeof(int)) == false)
                            {
                                errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                                return false;
                            }
                        }
                        if (newValueInterface.ValidateAttributes(typeof(int)) == false)
                        {
                            errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    else
                    {
                        // Here 2.5 and -2.5 are both checked against double.
                        if (curValueInterface.Enabled == true)
                        {
                            if (curValueInterface.ValidateAttributes(typeof(double)) == false)
                            {
                                errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                                return false;
                            }
                        }
                        if (newValueInterface.ValidateAttributes(typeof(double)) == false)
                        {
                            errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    break;
                }
                case BACnetPropertyID.PROP_HIGH_LIMIT:
                case BACnetPropertyID.PROP_LOW_LIMIT:
                case BACnetPropertyID.PROP_MAX_PRES_VALUE:
                {
                    // MAX_PRES_VALUE follows the same split as the limits: an Accumulator entry is
                    // checked as uint, while the same property on Analog Input or Analog Output
                    // falls to the double branch below.
                    if (objType == BACnetObjectType.OBJECT_ACCUMULATOR || objType == BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE)
                    {
                        if (curValueInterface.Enabled == true)
                        {
                            if (curValueInterface.ValidateAttributes(typeof(uint)) == false)
                            {
                                errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                                return false;
                            }
                        }
                        if (newValueInterface.ValidateAttributes(typeof(uint)) == false)
                        {
                            errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    else if (objType == BACnetObjectType.OBJECT_INTEGER_VALUE)
                    {
                        if (curValueInterface.Enabled == true)
                        {
                            if (curValueInterface.ValidateAttributes(typeof(int)) == false)
                            {
                                errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                                return false;
                            }
                        }
                        if (newValueInterface.ValidateAttributes(typeof(int)) == false)
                        {
                            errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    else
                    {
                        if (curValueInterface.Enabled == true)
                        {
                            if (curValueInterface.ValidateAttributes(typeof(double)) == false)
                            {
                                errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                                return false;
                            }
                        }
                        if (newValueInterface.ValidateAttributes(typeof(double)) == false)
                        {
                            errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    break;
                }
                // These are checked as uint for every object type that offers them.
                case BACnetPropertyID.PROP_NOTIFICATION_CLASS:
                case BACnetPropertyID.PROP_PRIORITY_FOR_WRITING:
                case BACnetPropertyID.PROP_TIME_DELAY:
                case BACnetPropertyID.PROP_NOTIFICATION_THRESHOLD:
                case BACnetPropertyID.PROP_WINDOW_INTERVAL:
                case BACnetPropertyID.PROP_WINDOW_SAMPLES:
                {
                    if (curValueInterface.Enabled == true)
                    {
                        if (curValueInterface.ValidateAttributes(typeof(uint)) == false)
                        {
                            errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    if (newValueInterface.ValidateAttributes(typeof(uint)) == false)
                    {
                        errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                        return false;
                    }
                    break;
                }
                // Checked as signed int for every object type, so a negative offset such as -60 is
                // within the range of the type.
                case BACnetPropertyID.PROP_UTC_OFFSET:
                {
                    if (curValueInterface.Enabled == true)
                    {
                        if (curValueInterface.ValidateAttributes(typeof(int)) == false)
                        {
                            errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    if (newValueInterface.ValidateAttributes(typeof(int)) == false)
                    {
                        errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                        return false;
                    }
                    break;
                }
                // Checked as the generic LannonexEnumerated, not as the specific enum type the
                // combo-box editor was built with.
                case BACnetPropertyID.PROP_ALARM_VALUE:
                case BACnetPropertyID.PROP_NOTIFY_TYPE:
                case BACnetPropertyID.PROP_POLARITY:
                {
                    if (curValueInterface.Enabled == true)
                    {
                        if (curValueInterface.ValidateAttributes(typeof(LannonexEnumerated)) == false)
                        {
                            errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    if (newValueInterface.ValidateAttributes(typeof(LannonexEnumerated)) == false)
                    {
                        errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                        return false;
                    }
                    break;
                }
                case BACnetPropertyID.PROP_CONTROLLED_VARIABLE_UNITS:
                case BACnetPropertyID.PROP_UNITS:
                {
                    // Unlike the three enum properties above, the units properties are validated
                    // against the same type, OdbUnit, that their combo editors were built with.
                    if (curValueInterface.Enabled == true)
                    {
                        if (curValueInterface.ValidateAttributes(typeof(OdbUnit)) == false)
                        {
                            errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    if (newValueInterface.ValidateAttributes(typeof(OdbUnit)) == false)
                    {
                        errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                        return false;
                    }
                    break;
                }
                // ACK_REQUIRED, EVENT_ENABLE and PROP_PRIORITY share the BACnetEventTransitionBits
                // check, although PROP_PRIORITY's editor is a text box.
                case BACnetPropertyID.PROP_ACK_REQUIRED:
                case BACnetPropertyID.PROP_EVENT_ENABLE:
                case BACnetPropertyID.PROP_PRIORITY:
                {
                    if (curValueInterface.Enabled == true)
                    {
                        if (curValueInterface.ValidateAttributes(typeof(BACnetEventTransitionBits)) == false)
                        {
                            errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    if (newValueInterface.ValidateAttributes(typeof(BACnetEventTransitionBits)) == false)
                    {
                        errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                        return false;
                    }
                    break;
                }
                case BACnetPropertyID.PROP_DAYLIGHT_SAVINGS_STATUS:
                case BACnetPropertyID.PROP_OUT_OF_SERVICE:
                case BACnetPropertyID.PROP_ENABLE:
                case BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE:
                case BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT:
                {
                    // The check type matches the BACnetBoolean check-box editor built for these
                    // five properties.
                    if (curValueInterface.Enabled == true)
                    {
                        if (curValueInterface.ValidateAttributes(typeof(BACnetBoolean)) == false)
                        {
                            errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    if (newValueInterface.ValidateAttributes(typeof(BACnetBoolean)) == false)
                    {
                        errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                        return false;
                    }
                    break;
                }
                case BACnetPropertyID.PROP_LIMIT_ENABLE:
                {
                    // The check type matches the BACnetLimitEnableBits editor built for this
                    // property.
                    if (curValueInterface.Enabled == true)
                    {
                        if (curValueInterface.ValidateAttributes(typeof(BACnetLimitEnableBits)) == false)
                        {
                            errorProvider.SetError(panelCurValue, Properties.Resources.IDS_E_INVALID);
                            return false;
                        }
                    }
                    if (newValueInterface.ValidateAttributes(typeof(BACnetLimitEnableBits)) == false)
                    {
                        errorProvider.SetError(panelNewValue, Properties.Resources.IDS_E_INVALID);
                        return false;
                    }
                    break;
                }
                // A property offered in the list but missing here is rejected, with the error
                // shown on the property combo. Every property added in
                // comboBoxObjType_SelectedIndexChanged therefore needs a case here as well as in
                // comboBoxProperty_SelectedIndexChanged.
                default:
                {
                    errorProvider.SetError(comboBoxProperty, Properties.Resources.IDS_E_INVALID);
                    return false;
                }
            }
            // Reached only through a case's break, so both required checks passed, and the
            // errorProvider is left clear by the Clear at the top.
            return true;
        }
        /// <summary>
        /// Validates the input, then reads the chosen property from every object of the chosen type
        /// under each scanned device. A per-object result is stored in the object's Tag. Finally it
        /// opens FindReplaceForm modally. The reads run one object at a time on the UI thread, so
        /// the dialog does not respond until the loop ends; the wait cursor signals this.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Validate the values
            if (validateAttributes() == false)
            {
                // Nothing has been read or tagged yet. A failed check therefore leaves every
                // object's Tag as the previous search left it.
                return;    // Exit this handler and wait for the next click
            }

            // Get attributes
            BACnetObjectType objType = ((LannonexEnumListItem<BACnetObjectType>)comboBoxObjType.SelectedItem).Value;
            // Nothing between validateAttributes and these reads can change the selections, so
            // they are the values that were just validated.
            BACnetPropertyID propertyId = ((LannonexEnumListItem<BACnetPropertyID>)comboBoxProperty.SelectedItem).Value;

            // Set before any read and reset after the loop finishes, before the result dialog
            // opens.
            this.Cursor = Cursors.WaitCursor;

            // Both values are taken once, before any read. curValue is taken even when "*" has
            // disabled its editor and it was not validated.
            LannonexType curValue = curValueInterface.Value;
            // newValue's AppDataType is the reference that every object's read value is compared
            // with below.
            LannonexType newValue = newValueInterface.Value;

            // Reset tag property, it'll be the current value
            foreach (BACnetDeviceTreeNode deviceItem in MainForm.Current.ScanTreeNode.Nodes)
            {
                // The casts here rely on this tree shape. Device nodes sit directly under
                // ScanTreeNode. Object-type nodes sit under each device and hold a
                // BACnetObjectType in Tag. Object nodes sit under those and hold a BACnetObject in
                // Tag. Any other node type or Tag content makes these casts throw.
                foreach (BACnetObjectTypeTreeNode objTypeItem in deviceItem.Nodes)
                {
                    // Object-type nodes of other types are skipped without any read.
                    if ((BACnetObjectType)objTypeItem.Tag == objType)
                    {
                        // No filtering by operator or current value happens in this loop. Every
                        // object under a node of the chosen type is read and tagged, and cmp and
                        // curValue are only handed on to FindReplaceForm afterwards.
                        foreach (BACnetObjectTreeNode objectItem in objTypeItem.Nodes)
                        {
                            // The tree node's Tag holds the BACnetObject, and the results are
                            // written to the BACnetObject's own Tag. The two Tags are distinct, so
                            // the tree structure is left unchanged.
                            BACnetObject bObj = (BACnetObject)objectItem.Tag;
                            // After this object is handled, its Tag holds one of four things: null
                            // when the read returned no property, the read error, the string
                            // "invalid datatype", or the LannonexType value that was read. Clearing it
                            // first stops a result from an earlier search surviving on an object
                            // that returns nothing this time.
                            bObj.Tag = null;
                            // A fresh reader is created for every object, and none is shared
                            // across iterations.
                            PropertiesReader propertiesReader = new PropertiesReader();
                            // One request per object, asking only for the chosen property. An
                            // object whose read fails does not stop the others; its error is
                            // recorded instead.
                            ReadPropertiesEventArgs rpe = propertiesReader.ReadSync(bObj, new BACnetPropertyID[] { propertyId }, null);
                            if (rpe.IsError)
                            {
                                bObj.Tag = rpe.Error;
                            }
                            else
                            {
                                // An empty property list leaves the Tag null.
                                if (rpe.PropertyList.Count > 0)
                                {
                                    // Only the first entry is used, in line with the one-id
                                    // request above.
                                    LannonexType t = rpe.PropertyList[0].Value;
                                    // Compared with newValue because the new value is always
                                    // validated, while the current-value editor may be disabled by
                                    // "*". A value whose application datatype differs from the new
                                    // value's is marked, not stored.
                                    if (t.AppDataType != newValue.AppDataType)
                                    {
                                        bObj.Tag = "invalid datatype";
                                    }
                                    else
                                    {
                                        // The stored value is the one read from the object, not
                                        // curValue or newValue.
                                        bObj.Tag = t;
                                    }
                                    // Runs for every successful read that returned a property,
                                    // whether or not the datatype matched. It passes the value
                                    // just read to bObj.Update.
                                    bObj.Update(new BACnetProperty(propertyId, t));
                                }
                            }
                        }
                    }
                }
            }

            this.Cursor = Cursors.Default;
            // Taken after the loop. The operator combo cannot change while the loop runs on this
            // thread.
            string cmp = (string)comboBoxComparisonOperator.SelectedItem;

            // objType and propertyId are the same values that drove the reads. curValue may come
            // from an editor that "*" disabled and that was never validated.
            FindReplaceForm findReplaceForm = new FindReplaceForm(objType, propertyId, cmp, curValue, newValue);
            // Modal and owned by this dialog. This dialog stays open afterwards, so another search
            // can be run with different settings.
            findReplaceForm.ShowDialog(this);
        }
    }
}
