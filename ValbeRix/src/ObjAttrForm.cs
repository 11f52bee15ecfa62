/*
 * Shows the attributes of one BACnet object in a dialog. The type of the object decides which
 * hosted user control is built; that control and any IObjAttrUC controls nested inside it are
 * initialized, and the read-only header boxes are refreshed each time MainForm raises
 * ObjAttrInfoEvent. Hosted controls call back into the public Write* and Show* methods. These wrap
 * text or numbers into Lannonex values and hand them to a PropertyWriter, showing any failure in a
 * message box. Schedule and calendar objects also get an edit button that opens the schedule UI
 * editors, and ReadCalendar and WriteCalendar do synchronous reads and writes of a calendar's
 * Date_List.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValbeRix.Properties;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using Lannonex.ScheduleUI;
using ALROREN.Controls;
using ALROREN.Database;

namespace ValbeRix
{
    public partial class ObjAttrForm : Form, IObjAttrForm, ILannonexServiceAdapter
    {
        #region Data Members

        /// <summary>
        /// Current attribute snapshot. mainForm_ObjAttrInfoEvent replaces it, so property lookups,
        /// writes and schedule edits all use whatever object and property list arrived last.
        /// </summary>
        private ObjAttrInfo objAttrInfo;
        /// <summary>
        /// Device that owns the object. Its object list is searched for calendars and for
        /// referenced objects, and ReadCalendar and WriteCalendar check incoming device ids against
        /// its device number.
        /// </summary>
        private BACnetDevice bacnetDevice;
        /// <summary>
        /// Type-specific control shown in panel. initControls creates it once; it is later cast to
        /// IObjAttrUC when the form closes and to ObjAttrScheduleUC when a schedule is edited.
        /// </summary>
        private UserControl userControl;

        #endregion

        #region Constructors

        /// <summary>
        /// selectCmdPrioTab only reaches the analog, binary and multistate output and value
        /// controls, because those are the only constructors below that take it.
        /// </summary>
        public ObjAttrForm(ObjAttrInfo objAttrInfo, BACnetDevice bacnetDevice, bool selectCmdPrioTab = false)
        {
            InitializeComponent();

            this.objAttrInfo = objAttrInfo;
            this.bacnetDevice = bacnetDevice;

            // The subscription is made before FireObjAttrInfoEvent is called two lines later, so
            // an event raised by that call reaches this form's handler and fills the header boxes.
            MainForm.Current.ObjAttrInfoEvent += new EventHandler<ObjAttrInfoEventArgs>(mainForm_ObjAttrInfoEvent);
            initControls(selectCmdPrioTab);
            // The handler subscribed above sets objAttrInfo to the event's ObjAttrInfo and then
            // runs updateControls.
            MainForm.Current.FireObjAttrInfoEvent();

            ActiveControl = groupBoxObjName;
        }

        #endregion

        #region Private Methods

        private void ObjAttrForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the two group box captions, builds the control for the object type, collects every
        /// IObjAttrUC in that control's tree, initializes them, and then sizes the panel and the
        /// form to fit.
        /// </summary>
        private void initControls(bool selectCmdPrioTab)
        {
            // Each caption joins three property display names with " / ", in the same order as the
            // three text boxes inside that group box.
            groupBoxObjName.Text = string.Format("{0} / {1} / {2}",
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectName, null),
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.Description, null),
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.Location, null));

            groupBoxObjId.Text = string.Format("{0} / {1} / {2}",
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectIdentifier, null),
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ProfileName, null),
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ProfileLocation, null));

            // Only the schedule and calendar cases set up buttonEdit; for every other type the
            // button keeps its designer settings.
            switch (objAttrInfo.BACnetObject.ObjId.Type)
            {
                case BACnetObjectType.OBJECT_ACCUMULATOR:
                    userControl = new ObjAttrAccumulatorUC();
                    break;
                case BACnetObjectType.OBJECT_ANALOG_INPUT:
                    userControl = new ObjAttrAnalogInputUC();
                    break;
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                    userControl = new ObjAttrAnalogOutputUC(selectCmdPrioTab);
                    break;
                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                    userControl = new ObjAttrAnalogValueUC(selectCmdPrioTab);
                    break;
                case BACnetObjectType.OBJECT_AVERAGING:
                    userControl = new ObjAttrAveragingUC();
                    break;
                case BACnetObjectType.OBJECT_BINARY_INPUT:
                    userControl = new ObjAttrBinaryInputUC();
                    break;
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                    userControl = new ObjAttrBinaryOutputUC(selectCmdPrioTab);
                    break;
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                    userControl = new ObjAttrBinaryValueUC(selectCmdPrioTab);
                    break;
                case BACnetObjectType.OBJECT_COMMAND:
                    userControl = new ObjAttrCommandUC();
                    break;
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                    userControl = new ObjAttrMultistateInputUC();
                    break;
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                    userControl = new ObjAttrMultistateOutputUC(selectCmdPrioTab);
                    break;
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                    userControl = new ObjAttrMultistateValueUC(selectCmdPrioTab);
                    break;
                case BACnetObjectType.OBJECT_TRENDLOG:
                    userControl = new ObjAttrTrendlogUC();
                    break;
                case BACnetObjectType.OBJECT_LOOP:
                    userControl = new ObjAttrLoopUC();
                    break;
                case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                    userControl = new ObjAttrNCUC();
                    break;
                case BACnetObjectType.OBJECT_DEVICE:
                    userControl = new ObjAttrDeviceUC();
                    break;
                case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                    userControl = new ObjAttrPulseConverterUC();
                    break;
                case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                    userControl = new ObjAttrEventEnrollmentUC();
                    break;
                case BACnetObjectType.OBJECT_SCHEDULE:
                    // setupEditButtonSchedule wires buttonEditSchedule_Click, which casts
                    // userControl to ObjAttrScheduleUC, so this case has to keep building that
                    // control type.
                    setupEditButtonSchedule();
                    userControl = new ObjAttrScheduleUC();
                    break;
                case BACnetObjectType.OBJECT_CALENDAR:
                    // The calendar button handler reads only objAttrInfo, not userControl.
                    setupEditButtonCalendar();
                    userControl = new ObjAttrCalendarUC();
                    break;
                case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
                    userControl = new ObjAttrStructuredViewUC();
                    break;
                case BACnetObjectType.OBJECT_FILE:
                    userControl = new ObjAttrFileUC();
                    break;
                case BACnetObjectType.OBJECT_GROUP:
                    userControl = new ObjAttrGroupUC();
                    break;
                case BACnetObjectType.OBJECT_PROGRAM:
                    userControl = new ObjAttrProgramUC();
                    break;
                case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
                    userControl = new ObjAttrLifeSafetyPointUC();
                    break;
                case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
                    userControl = new ObjAttrLifeSafetyZoneUC();
                    break;
                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                    userControl = new ObjAttrLargeAnalogValueUC();
                    break;
                case BACnetObjectType.OBJECT_INTEGER_VALUE:
                    userControl = new ObjAttrIntegerValueUC();
                    break;
                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                    userControl = new ObjAttrPositiveIntegerValueUC();
                    break;
                case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                    userControl = new ObjAttrBitStringValueUC();
                    break;
                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                    userControl = new ObjAttrOctetStringValueUC();
                    break;
                case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                    userControl = new ObjAttrCharacterStringValueUC();
                    break;
                case BACnetObjectType.OBJECT_TIME_VALUE:
                    userControl = new ObjAttrTimeValueUC();
                    break;
                case BACnetObjectType.OBJECT_DATE_VALUE:
                    userControl = new ObjAttrDateValueUC();
                    break;
                case BACnetObjectType.OBJECT_DATETIME_VALUE:
                    userControl = new ObjAttrDateTimeValueUC();
                    break;
                case BACnetObjectType.OBJECT_EVENT_LOG:
                    userControl = new ObjAttrEventlogUC();
                    break;
                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                    userControl = new ObjAttrTrendlogMultipleUC();
                    break;
                case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                    userControl = new ObjAttrLightingOutputUC();
                    break;
                case BACnetObjectType.OBJECT_GLOBAL_GROUP:
                    userControl = new ObjAttrGlobalGroupUC();
                    break;
                case BACnetObjectType.OBJECT_NETWORK_PORT:
                    userControl = new ObjAttrNetworkPortUC();
                    break;
            }
            // The top-level control goes in at index 0, and init then appends the nested
            // IObjAttrUC controls in depth-first pre-order.
            List<IObjAttrUC> controlList = new List<IObjAttrUC>();
            controlList.Add((IObjAttrUC)userControl);
            init(userControl.Controls, controlList);

            // Walking the list backwards initializes each nested control before every control that
            // contains it, and the top-level control last. For example, the list [top, A, A1, B]
            // gives the Init order B, A1, A, top.
            for (int i = controlList.Count - 1; i >= 0; i--)
            {
                // Every control gets the same snapshot and device, and this form as the callback
                // target for its writes and dialogs.
                controlList[i].Init(objAttrInfo, bacnetDevice, this);
            }

            // Form height is the name group box, the panel and the OK button plus 80 pixels. For
            // example, 100 + 300 + 23 + 80 = 503.
            panel.Controls.Add(userControl);
            panel.Height = userControl.Height;
            this.Height = groupBoxObjName.Height + panel.Height + buttonOk.Height + 80;
        }

        /// <summary>
        /// Copies the name, description, device location and identifier into the read-only boxes.
        /// Profile name and location are filled only when the property list holds them as character
        /// strings; otherwise those boxes keep their previous text.
        /// </summary>
        private void updateControls()
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;

            textBoxObjName.Text = bacnetObject.ObjName;
            textBoxDescr.Text = bacnetObject.Descr;
            textBoxDeviceLocation.Text = bacnetObject.BACnetDevice.BACnetDeviceObject.Location;
            textBoxObjectIdentifier.Text = bacnetObject.ObjId.FormatDisplayString().TrimRoundBrackets();

            // A BACnetProperty with only an id set is the search key. BinarySearch finds the entry
            // only if PropertyList is sorted by the same ordering BACnetProperty compares with; a
            // negative result skips the box.
            BACnetProperty p = new BACnetProperty(BACnetPropertyID.ProfileName);
            int i = propertyList.BinarySearch(p);
            if (i >= 0)
            {
                p = propertyList[i];
                LannonexType v1 = p.Value;
                // A null value or a value of another data type also leaves the box unchanged
                // instead of clearing it.
                if (v1 != null && v1.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                {
                    textBoxProfileName.Text = ((LannonexCharString)v1).Value;
                }
            }

            // The same lookup is repeated for ProfileLocation, reusing p and i.
            p = new BACnetProperty(BACnetPropertyID.ProfileLocation);
            i = propertyList.BinarySearch(p);
            if (i >= 0)
            {
                p = propertyList[i];
                LannonexType v2 = p.Value;
                if (v2 != null && v2.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                {
                    textBoxProfileLocation.Text = ((LannonexCharString)v2).Value;
                }
            }
        }

        /// <summary>
        /// Runs each time MainForm raises ObjAttrInfoEvent while the form is subscribed.
        /// </summary>
        private void mainForm_ObjAttrInfoEvent(object sender, ObjAttrInfoEventArgs e)
        {
            // The snapshot is replaced as a whole, so later writes go to
            // e.ObjAttrInfo.BACnetObject.
            this.objAttrInfo = e.ObjAttrInfo;

            updateControls();
        }

        /// <summary>
        /// Unsubscribes first so that no refresh reaches the closing form. Then it notifies nested
        /// controls in init's order, parents before children, and calls Closing on the top-level
        /// control last.
        /// </summary>
        private void ObjAttrForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same method and target compares equal to the one added in the
            // constructor, so -= removes that subscription.
            MainForm.Current.ObjAttrInfoEvent -= new EventHandler<ObjAttrInfoEventArgs>(mainForm_ObjAttrInfoEvent);
            closeControls(userControl.Controls);
            ((IObjAttrUC)userControl).Closing();
        }

        /// <summary>
        /// Recursive depth-first walk. A null or empty collection ends the branch, and every child
        /// is descended into, so IObjAttrUC controls inside plain panels or tab pages are found
        /// too.
        /// </summary>
        private void init(Control.ControlCollection controls, List<IObjAttrUC> controlList)
        {
            if (controls == null || controls.Count == 0)
            {
                return;
            }

            foreach (var c in controls)
            {
                if (c is IObjAttrUC)
                {
                    controlList.Add((IObjAttrUC)c);
                }
                // The walk also recurses into controls that were just added, so editors nested
                // inside other editors are collected as well.
                init(((Control)c).Controls, controlList);
            }
        }

        /// <summary>
        /// Same traversal as init, calling Closing on each IObjAttrUC instead of collecting it.
        /// </summary>
        private void closeControls(Control.ControlCollection controls)
        {
            if (controls == null || controls.Count == 0)
            {
                return;
            }

            foreach (var c in controls)
            {
                if (c is IObjAttrUC)
                {
                    ((IObjAttrUC)c).Closing();
                }
                closeControls(((Control)c).Controls);
            }
        }

        /// <summary>
        /// Shared write path for all the typed helpers. It starts the write through a new
        /// PropertyWriter, and results come back through propertyWriter_Completed. A null priority
        /// is passed on as it is.
        /// </summary>
        public void WriteProperty(BACnetPropertyID propertyId, LannonexType value, int? priority = null, bool showError = true)
        {
            try
            {
                PropertyWriter propertyWriter = new PropertyWriter();
                // Each call creates its own writer and subscription, so separate writes share no
                // writer state.
                propertyWriter.WriterCompleted += new EventHandler<WritePropertyEventArgs>(propertyWriter_Completed);
                // A false return from StartWrite is turned into an exception so that it shows in
                // the same message box as any exception StartWrite itself throws.
                if (!propertyWriter.StartWrite(objAttrInfo.BACnetObject, propertyId, value, priority, showError))
                {
                    throw new Exception("write-property not supported");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Shows an error only when the result says it failed and e.ShowError is set; successful
        /// writes give no feedback here.
        /// </summary>
        private void propertyWriter_Completed(object sender, WritePropertyEventArgs e)
        {
            if (e.IsError && e.ShowError)
            {
                MessageBox.Show(this, e.Error, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void WriteRealProperty(BACnetPropertyID propertyId, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            try
            {
                LannonexReal v = new LannonexReal(Convert.ToDouble(value));
                WriteProperty(propertyId, v);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Convert.ToUInt32 rejects negative text and values above 4294967295 with
        /// OverflowException, and text such as "1.5" with FormatException; both are shown in the
        /// message box.
        /// </summary>
        public void WriteUnsignedProperty(BACnetPropertyID propertyId, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            try
            {
                LannonexUnsigned v = new LannonexUnsigned(Convert.ToUInt32(value));
                WriteProperty(propertyId, v);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Parses like WriteRealProperty but wraps the number as LannonexDouble instead of
        /// LannonexReal.
        /// </summary>
        public void WriteDoubleProperty(BACnetPropertyID propertyId, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            try
            {
                LannonexDouble v = new LannonexDouble(Convert.ToDouble(value));
                WriteProperty(propertyId, v);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Accepts whole numbers from -2147483648 to 2147483647; anything else fails to convert and
        /// is shown in the message box.
        /// </summary>
        public void WriteIntegerProperty(BACnetPropertyID propertyId, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            try
            {
                LannonexInteger v = new LannonexInteger(Convert.ToInt32(value));
                WriteProperty(propertyId, v);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Already-typed overload, so nothing is parsed and there is no blank check.
        /// </summary>
        public void WriteUnsignedProperty(BACnetPropertyID propertyId, uint value)
        {
            try
            {
                LannonexUnsigned v = new LannonexUnsigned(value);
                WriteProperty(propertyId, v);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// There is no blank check, so an empty or whitespace string is written as text.
        /// </summary>
        public void WriteCharacterStringProperty(BACnetPropertyID propertyId, string value)
        {
            try
            {
                LannonexCharString v = new LannonexCharString(value);
                WriteProperty(propertyId, v);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Blank text writes LannonexNull to PresentValue at the given priority; in BACnet, NULL at
        /// a priority relinquishes that command. For example, ("", 8) writes Null at priority 8,
        /// and ("22", 8) writes Real 22 at priority 8.
        /// </summary>
        public void WritePresentValueReal(string presentValue, int? priority)
        {
            try
            {
                LannonexType pv = new LannonexNull();
                if (!string.IsNullOrWhiteSpace(presentValue))
                {
                    pv = new LannonexReal(Convert.ToDouble(presentValue));
                }
                WriteProperty(BACnetPropertyID.PresentValue, pv, priority);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// A missing value writes Null; there is nothing to parse, so no try block is needed.
        /// </summary>
        public void WritePresentValueEnumerated(int? presentValue, int? priority)
        {
            LannonexType pv = new LannonexNull();
            if (presentValue.HasValue)
            {
                pv = new LannonexEnumerated(presentValue.Value);
            }
            WriteProperty(BACnetPropertyID.PresentValue, pv, priority);
        }

        /// <summary>
        /// Same pattern as the enumerated variant, wrapping the value as LannonexUnsigned.
        /// </summary>
        public void WritePresentValueUnsigned(uint? presentValue, int? priority)
        {
            LannonexType pv = new LannonexNull();
            if (presentValue.HasValue)
            {
                pv = new LannonexUnsigned(presentValue.Value);
            }
            WriteProperty(BACnetPropertyID.PresentValue, pv, priority);
        }

        /// <summary>
        /// Same as WritePresentValueReal but encodes the number as LannonexDouble.
        /// </summary>
        public void WritePresentValueDouble(string presentValue, int? priority)
        {
            try
            {
                LannonexType pv = new LannonexNull();
                if (!string.IsNullOrWhiteSpace(presentValue))
                {
                    pv = new LannonexDouble(Convert.ToDouble(presentValue));
                }
                WriteProperty(BACnetPropertyID.PresentValue, pv, priority);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Blank text writes Null; other text must fit Int32 or the error is shown.
        /// </summary>
        public void WritePresentValueInteger(string presentValue, int? priority)
        {
            try
            {
                LannonexType pv = new LannonexNull();
                if (!string.IsNullOrWhiteSpace(presentValue))
                {
                    pv = new LannonexInteger(Convert.ToInt32(presentValue));
                }
                WriteProperty(BACnetPropertyID.PresentValue, pv, priority);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Blank text writes Null; negative or fractional text fails in Convert.ToUInt32 and is
        /// shown.
        /// </summary>
        public void WritePresentValueUnsigned(string presentValue, int? priority)
        {
            try
            {
                LannonexType pv = new LannonexNull();
                if (!string.IsNullOrWhiteSpace(presentValue))
                {
                    pv = new LannonexUnsigned(Convert.ToUInt32(presentValue));
                }
                WriteProperty(BACnetPropertyID.PresentValue, pv, priority);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Whitespace-only text is written as Null, not as a character string.
        /// </summary>
        public void WritePresentValueCharacterString(string presentValue, int? priority)
        {
            try
            {
                LannonexType pv = new LannonexNull();
                if (!string.IsNullOrWhiteSpace(presentValue))
                {
                    pv = new LannonexCharString(presentValue);
                }
                WriteProperty(BACnetPropertyID.PresentValue, pv, priority);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// A null reference is written as LannonexNull; any other value is passed through
        /// unchanged.
        /// </summary>
        public void WritePresentValue(LannonexType presentValue, int? priority)
        {
            try
            {
                LannonexType pv = new LannonexNull();
                if (presentValue != null)
                {
                    pv = presentValue;
                }
                WriteProperty(BACnetPropertyID.PresentValue, pv, priority);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// There is no blank check here. Convert.ToUInt32 turns null into 0, which is then written,
        /// while empty or blank text throws FormatException and is shown in the message box.
        /// </summary>
        public void WriteUpdateInterval(string interval)
        {
            try
            {
                LannonexUnsigned v = new LannonexUnsigned(Convert.ToUInt32(interval));
                WriteProperty(BACnetPropertyID.UpdateInterval, v);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Encodes true as 1 and false as 0, typed as BACnetBinaryPV; in BACnet, 1 is active and 0
        /// is inactive.
        /// </summary>
        public void WriteAlarmValue(bool active)
        {
            LannonexEnumerated v = new LannonexEnumerated(active ? 1 : 0, typeof(BACnetBinaryPV));
            WriteProperty(BACnetPropertyID.AlarmValue, v);
        }

        /// <summary>
        /// Normal polarity is 0 and reverse is 1, following the BACnet polarity enumeration.
        /// </summary>
        public void WritePolarity(bool normal)
        {
            LannonexEnumerated v = new LannonexEnumerated(normal ? 0 : 1, typeof(BACnetPolarity));
            WriteProperty(BACnetPropertyID.Polarity, v);
        }

        /// <summary>
        /// Each Show* method opens a modal dialog owned by this form and returns after it closes.
        /// </summary>
        public void ShowEventTimeStamps(LannonexArray<LannonexTimestamp> eventTimeStamps)
        {
            EventTimeStampsForm f = new EventTimeStampsForm(eventTimeStamps);
            f.ShowDialog(this);
        }

        public void ShowEventMessageTexts(LannonexArray<LannonexCharString> eventMessageTexts)
        {
            // The false flag here and the true flag in ShowEventMessageTextsConfig are the only
            // difference between the two calls; both also pass this form.
            EventMessageTextsForm f = new EventMessageTextsForm(eventMessageTexts, false, this);
            f.ShowDialog(this);
        }

        public void ShowEventMessageTextsConfig(LannonexArray<LannonexCharString> eventMessageTextsConfig)
        {
            EventMessageTextsForm f = new EventMessageTextsForm(eventMessageTextsConfig, true, this);
            f.ShowDialog(this);
        }

        public void ShowBitStringValueBits(LannonexArray<LannonexCharString> bitText, LannonexBitString bitMask)
        {
            // The dialog gets the bit texts, the bit mask and this form.
            BitStringValueBitsForm f = new BitStringValueBitsForm(bitText, bitMask, this);
            f.ShowDialog(this);
        }

        public void ShowVmacEntries(LannonexArray<LannonexVMACEntry> vmacEntries)
        {
            VmacEntriesForm f = new VmacEntriesForm(vmacEntries);
            f.ShowDialog(this);
        }

        public void ShowRouterEntries(LannonexArray<LannonexRouterEntry> routerEntries)
        {
            RouterEntriesForm f = new RouterEntriesForm(routerEntries);
            f.ShowDialog(this);
        }

        #endregion

        #region Schedule/Calendar

        /// <summary>
        /// Makes the edit button visible for calendars. The handler is added with +=, so this must
        /// run only once per form, as initControls does.
        /// </summary>
        private void setupEditButtonCalendar()
        {
            buttonEdit.Image = Resources.Calendar_Clock_16;
            buttonEdit.Text = "  " + Resources.IDS_EDIT_CALENDAR;
            buttonEdit.Visible = true;
            buttonEdit.Enabled = true;
            buttonEdit.Click += new EventHandler(buttonEditCalendar_Click);
        }

        /// <summary>
        /// Schedule counterpart of setupEditButtonCalendar, with its own text and click handler.
        /// </summary>
        private void setupEditButtonSchedule()
        {
            buttonEdit.Image = Resources.Calendar_Clock_16;
            buttonEdit.Text = "  " + Resources.IDS_EDIT_SCHEDULE;
            buttonEdit.Visible = true;
            buttonEdit.Enabled = true;
            buttonEdit.Click += new EventHandler(buttonEditSchedule_Click);
        }

        /// <summary>
        /// Checks again that the current snapshot is a calendar, then opens the calendar editor
        /// with a device identifier built from the owner's device number, the object's id, name and
        /// description, and this form.
        /// </summary>
        private void buttonEditCalendar_Click(object sender, EventArgs e)
        {
            try
            {
                BACnetObject bacnetObject = objAttrInfo.BACnetObject;

                if (bacnetObject.ObjId.Type != BACnetObjectType.OBJECT_CALENDAR)
                {
                    throw new ArgumentException("invalid object-type");
                }

                // The device id is rebuilt as an OBJECT_DEVICE identifier from the device number.
                var f = new Lannonex.ScheduleUI.LannonexCalendarForm(this, new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, bacnetObject.BACnetDevice.DeviceNumber),
                    bacnetObject.ObjId, bacnetObject.ObjName, bacnetObject.Descr);
                f.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Gathers what the schedule editor needs: results of Clone on the weekly and exception
        /// schedules, the tab to open, the referenced object's type, state texts, resolution and
        /// unit, and every calendar on the device. It then opens the editor.
        /// </summary>
        private void buttonEditSchedule_Click(object sender, EventArgs e)
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;

            if (bacnetObject.ObjId.Type != BACnetObjectType.OBJECT_SCHEDULE)
            {
                throw new ArgumentException("invalid object-type");
            }

            // Stays null when the property is missing or not an array of daily schedules, and is
            // passed to the editor as null.
            LannonexArray<LannonexDailySchedule> weekly = null;
            LannonexArray<LannonexSpecialEvent> exception = null;
            try
            {
                BACnetProperty p = new BACnetProperty(BACnetPropertyID.WeeklySchedule);
                int i = propertyList.BinarySearch(p);
                if (i >= 0)
                {
                    p = propertyList[i];
                    if (p.Value is LannonexArray<LannonexDailySchedule> && p.Value.BasicType == LannonexType.BasicTypes.Array)
                    {
                        // The editor receives the result of Clone rather than the cached value;
                        // the cached property changes only in scheduleWriter_Completed after a
                        // successful write.
                        weekly = ((LannonexArray<LannonexDailySchedule>)p.Value).Clone();
                    }
                }

                p = new BACnetProperty(BACnetPropertyID.ExceptionSchedule);
                i = propertyList.BinarySearch(p);
                if (i >= 0)
                {
                    p = propertyList[i];
                    if (p.Value is LannonexArray<LannonexSpecialEvent> && p.Value.BasicType == LannonexType.BasicTypes.Array)
                    {
                        exception = ((LannonexArray<LannonexSpecialEvent>)p.Value).Clone();
                    }
                }
            }
            catch (Exception ex)
            {
                // If either Clone throws, the editor is not opened.
                MessageBox.Show(this, Resources.IDS_E_CLONESCHEDULEFormat(ex.Message), Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            LannonexScheduleEditForm.SelectedTab tab;
            // Opens the editor on whichever tab the hosted schedule control has selected.
            if (((ObjAttrScheduleUC)userControl).IsExceptionScheduleTabSelected)
            {
                tab = LannonexScheduleEditForm.SelectedTab.Exception;
            }
            else
            {
                tab = LannonexScheduleEditForm.SelectedTab.Weekly;
            }

            LannonexDevObjPropReference listOfObjPropRef = null;
            // Defaults when nothing is referenced: no state texts, null resolution and unit, and,
            // further down, a null type.
            string[] stateTextArray = new string[] { };
            double? resolution = null;
            string unitText = null;
            BACnetProperty bacnetProperty = new BACnetProperty(BACnetPropertyID.ListOfObjectPropertyReferences);
            int j = propertyList.BinarySearch(bacnetProperty);
            if (j >= 0)
            {
                bacnetProperty = propertyList[j];
                if (bacnetProperty.Value is LannonexArray<LannonexDevObjPropReference> && bacnetProperty.Value.BasicType == LannonexType.BasicTypes.Array)
                {
                    var a = (LannonexArray<LannonexDevObjPropReference>)bacnetProperty.Value;
                    // Only the first entry of the reference list feeds the type, state texts,
                    // resolution and unit.
                    if (a.Count > 0)
                    {
                        listOfObjPropRef = a.Items[0];
                    }
                }
            }

            List<LannonexObjPropValues> calEntries = new List<LannonexObjPropValues>();
            // One pass over the device's objects collects every calendar and finds the referenced
            // object.
            foreach (var bo in bacnetDevice.BACnetObjectList)
            {
                if (bo.ObjId.Type == BACnetObjectType.OBJECT_CALENDAR)
                {
                    List<LannonexPropValue> values = new List<LannonexPropValue>();
                    values.Add(new LannonexPropValue(BACnetPropertyID.ObjectIdentifier, bo.ObjId));
                    values.Add(new LannonexPropValue(BACnetPropertyID.ObjectName, new LannonexCharString(bo.ObjName)));
                    values.Add(new LannonexPropValue(BACnetPropertyID.Description, new LannonexCharString(bo.Descr)));
                    var oc = new LannonexObjPropValues(bo.ObjId, values);
                    calEntries.Add(oc);
                }

                // A device object that matches the reference is skipped; any other match is cast
                // to BACnetProcessObject.
                if (listOfObjPropRef != null && bo.ObjId.Equals(listOfObjPropRef.ObjectID)
                    && bo.ObjId.Type != BACnetObjectType.OBJECT_DEVICE)
                {
                    var bpo = (BACnetProcessObject)bo;
                    if (bpo.StateTextList != null)
                    {
                        stateTextArray = bpo.StateTextList.ToArray();
                    }

                    // Default state texts are made only for binary and multistate types; other
                    // types keep an empty array.
                    if (stateTextArray == null || stateTextArray.Length == 0)
                    {
                        if (OdbObject.IsBinaryObjType(bpo.ObjId.Type) || OdbObject.IsMultistateObjType(bpo.ObjId.Type))
                        {
                            stateTextArray = MainForm.CreateDefaultStateTextArray(bpo);
                        }
                    }

                    resolution = bpo.Resolution;

                    // The unit text is found by binary search in MainForm's unit list; an id that
                    // is not found leaves unitText null.
                    if (bpo.UnitId.HasValue)
                    {
                        OdbUnit unit = new OdbUnit(bpo.UnitId.Value);
                        var j2 = MainForm.Current.OdbUnitList.BinarySearch(unit);
                        if (j2 >= 0)
                        {
                            unit = MainForm.Current.OdbUnitList[j2];
                            unitText = unit.TextS1;
                        }
                    }
                }
            }

            BACnetObjectType? type = null;
            if (listOfObjPropRef != null)
            {
                type = listOfObjPropRef.ObjectID.Type;
            }
            LannonexScheduleEditForm f = new LannonexScheduleEditForm(weekly, exception, calEntries, tab, type, stateTextArray, resolution, unitText,
                this, new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, bacnetObject.BACnetDevice.DeviceNumber));
            // Apply can write while the dialog is open. Closing with OK calls the same handler
            // once more, so the final state is written even if Apply was never pressed.
            f.Apply += new EventHandler(scheduleEditForm_Apply);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                scheduleEditForm_Apply(f, new EventArgs());
            }
        }

        /// <summary>
        /// Writes each schedule the editor returns as non-null, each with its own writer, always
        /// showing errors and using no priority. Each array is also passed as the tag so the
        /// completion handler can tell the two writes apart.
        /// </summary>
        private void scheduleEditForm_Apply(object sender, EventArgs e)
        {
            LannonexScheduleEditForm f = sender as LannonexScheduleEditForm;

            LannonexArray<LannonexDailySchedule> weekly = f.GetWeeklySchedule();
            LannonexArray<LannonexSpecialEvent> exception = f.GetExceptionSchedule();

            if (weekly != null)
            {
                PropertyWriter propertyWriter = new PropertyWriter();
                propertyWriter.WriterCompleted += new EventHandler<WritePropertyEventArgs>(scheduleWriter_Completed);
                propertyWriter.StartWrite(objAttrInfo.BACnetObject, BACnetPropertyID.WeeklySchedule, weekly, null, true, weekly);
            }

            if (exception != null)
            {
                PropertyWriter propertyWriter = new PropertyWriter();
                propertyWriter.WriterCompleted += new EventHandler<WritePropertyEventArgs>(scheduleWriter_Completed);
                propertyWriter.StartWrite(objAttrInfo.BACnetObject, BACnetPropertyID.ExceptionSchedule, exception, null, true, exception);
            }
        }

        /// <summary>
        /// On error, shows the message and leaves the cached value alone. On success, stores the
        /// written array in the matching property so the next editor session starts from it; if the
        /// property is not in the list, nothing is stored.
        /// </summary>
        private void scheduleWriter_Completed(object sender, WritePropertyEventArgs e)
        {
            if (e.IsError)
            {
                MessageBox.Show(this, e.Error, Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;

            // The tag's type decides which property is updated, since both writes share this
            // handler.
            if (e.Tag is LannonexArray<LannonexDailySchedule>)
            {
                LannonexArray<LannonexDailySchedule> weekly = (LannonexArray<LannonexDailySchedule>)e.Tag;
                BACnetProperty p = new BACnetProperty(BACnetPropertyID.WeeklySchedule);
                int i = propertyList.BinarySearch(p);
                if (i >= 0)
                {
                    p = propertyList[i];
                    p.Value = weekly;
                }
            }
            else if (e.Tag is LannonexArray<LannonexSpecialEvent>)
            {
                LannonexArray<LannonexSpecialEvent> exception = (LannonexArray<LannonexSpecialEvent>)e.Tag;
                BACnetProperty p = new BACnetProperty(BACnetPropertyID.ExceptionSchedule);
                int i = propertyList.BinarySearch(p);
                if (i >= 0)
                {
                    p = propertyList[i];
                    p.Value = exception;
                }
            }
        }

        /// <summary>
        /// Synchronously reads Date_List, ObjectName and Description from a calendar on this form's
        /// device. A wrong id throws ArgumentException, and a failed read returns false with
        /// errorDetails. A missing name or description leaves that output null, and a Date_List
        /// that is missing or of another type returns true with calEntries null.
        /// </summary>
        public bool ReadCalendar(LannonexObjectIdentifier deviceId, LannonexObjectIdentifier calendarId,
            out LannonexArray<LannonexCalendarEntry> calEntries, out string objName, out string description,
            out string errorDetails)
        {
            calEntries = null;
            objName = null;
            description = null;
            errorDetails = null;

            // Only calendars on this form's own device can be served; any other device number is
            // rejected.
            if (bacnetDevice.DeviceNumber != deviceId.InstNum)
            {
                throw new ArgumentException(string.Format("invalid deviceId (Id={0})", deviceId.InstNum));
            }

            BACnetProcessObject bo = new BACnetProcessObject(calendarId);
            // A BACnetProcessObject that carries only the id is the search key, so the device's
            // object list must be sorted by the same ordering.
            int index = bacnetDevice.BACnetObjectList.BinarySearch(bo);
            if (index < 0)
            {
                throw new ArgumentException(string.Format("invalid calendarId (Id={0})", calendarId.InstNum));
            }

            bo = (BACnetProcessObject)bacnetDevice.BACnetObjectList[index];

            PropertiesReader propertiesReader = new PropertiesReader();
            ReadPropertiesEventArgs re = propertiesReader.ReadSync(bo, new BACnetPropertyID[]
                {
                BACnetPropertyID.Date_List,
                BACnetPropertyID.ObjectName,
                BACnetPropertyID.Description
                }, null);

            // A failure of the whole read returns false before any output except errorDetails is
            // set.
            if (re.IsError)
            {
                errorDetails = re.Error;
                return false;
            }

            BACnetProperty p = new BACnetProperty(BACnetPropertyID.ObjectName);
            index = re.PropertyList.BinarySearch(p);
            if (index >= 0)
            {
                p = re.PropertyList[index];
                var value = p.Value;
                if (!value.IsErrorValue && value.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                {
                    objName = ((LannonexCharString)value).Value;
                }
            }

            p = new BACnetProperty(BACnetPropertyID.Description);
            index = re.PropertyList.BinarySearch(p);
            if (index >= 0)
            {
                p = re.PropertyList[index];
                var value = p.Value;
                if (!value.IsErrorValue && value.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                {
                    description = ((LannonexCharString)value).Value;
                }
            }

            p = new BACnetProperty(BACnetPropertyID.Date_List);
            index = re.PropertyList.BinarySearch(p);
            if (index >= 0)
            {
                p = re.PropertyList[index];
                var value = p.Value;
                // An error value in Date_List fails the whole call, whereas an error value in the
                // name or description only leaves that output null.
                if (value.IsErrorValue)
                {
                    errorDetails = Lannonex.ScheduleUI.Strings.IDS_E_READ_CALENDAR_DATAFormat(value.ToString());
                    return false;
                }
                else if (value.AppDataType == LannonexType.BACnetAppDataType.CalendarEntry && value.BasicType == LannonexType.BasicTypes.Array)
                {
                    calEntries = (LannonexArray<LannonexCalendarEntry>)value;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the ids the same way as ReadCalendar, then writes calEntries to Date_List
        /// synchronously with no priority. Returns true on success, or false with the writer's
        /// error text.
        /// </summary>
        public bool WriteCalendar(LannonexObjectIdentifier deviceId, LannonexObjectIdentifier calendarId,
            LannonexArray<LannonexCalendarEntry> calEntries, out string errorDetails)
        {
            errorDetails = null;
            if (bacnetDevice.DeviceNumber != deviceId.InstNum)
            {
                throw new ArgumentException(string.Format("invalid deviceId (Id={0})", deviceId.InstNum));
            }

            BACnetProcessObject bo = new BACnetProcessObject(calendarId);
            int index = bacnetDevice.BACnetObjectList.BinarySearch(bo);
            if (index < 0)
            {
                throw new ArgumentException(string.Format("invalid calendarId (Id={0})", calendarId.InstNum));
            }
            bo = (BACnetProcessObject)bacnetDevice.BACnetObjectList[index];
            PropertyWriter propertyWriter = new PropertyWriter();
            WritePropertyEventArgs we = propertyWriter.WriteSync(bo, BACnetPropertyID.Date_List, calEntries, null, true);
            if (we.IsError)
            {
                errorDetails = we.Error;
                return false;
            }
            return true;
        }
        #endregion
    }
}
