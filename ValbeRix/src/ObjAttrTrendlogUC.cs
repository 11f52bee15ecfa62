/*
 * Shows and edits a trend-log object. updateControls copies the start time, stop time and
 * monitored reference from the property list into their groups and works out the buffer fill
 * level, and the write buttons pass edited values to iObjAttrForm.WriteProperty. A buffer read
 * runs a BACnetLogBufferReader whose completion, moved to the UI thread, stores logRecords and the
 * loaded range; a nonzero count then enables the list and chart buttons. A reference into a device
 * not in the scan tree also starts an UnknownDevicePropertiesReader that fills
 * unknownBACnetObject. The reference passes between handlers in textBoxDevObjPropRef.Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BACnet;
using BACnet.Types;
using Lannonex.Data;
using BACnet.ServiceModel;
using ALROREN.Trend;
using ALROREN.Database;

namespace ValbeRix
{
    /// <summary>
    /// Panel for a trend-log object. It shows and writes the start time, stop time and monitored
    /// reference, reads the log buffer and shows its fill level. It also opens the read records as
    /// a list or chart.
    /// </summary>
    public class ObjAttrTrendlogUC : ObjAttrUserControl
    {
        /// <summary>
        /// These delegate types let the reader completion handlers re-invoke themselves on the UI
        /// thread.
        /// </summary>
        private delegate void LogBufferReaderCompletedDelegate(object sender, BACnetLogBufferReaderCompletedEventArgs e);
        private delegate void PropertiesReaderCompletedDelegate(object sender, ReadPropertiesEventArgs e);
        /// <summary>
        /// Records of the last completed buffer read, handed unchanged to the list and chart forms.
        /// The field stays null until a read completes. A failed read with error details, or a tab
        /// change, leaves the previous array in place.
        /// </summary>
        private LannonexLogRecord[] logRecords;
        /// <summary>
        /// Object the chart is built on for the monitored reference. updateTrendDevObjPropRef sets
        /// it from a scan-tree device or from unknownBACnetObject, and the unknown-device
        /// completion handler sets it too. Nothing in this class sets it back to null, so it can
        /// still hold the object found for an earlier reference.
        /// </summary>
        private BACnetObject trendDevObjPropRef;

        /// <summary>
        /// Buffer size last parsed from the buffer-size control's text. It is the divisor of the
        /// fill level. It also becomes the read count's Maximum when it is at least 1, and the
        /// count restored when read-all is checked.
        /// </summary>
        private uint bufferSize;
        /// <summary>
        /// Object built for a reference into a device that is not in the scan tree.
        /// buttonReadLogBuffer_Click creates it, unknownDevicePropertiesReader_ReaderCompleted
        /// fills it, and buttonWriteDevObjPropRef_Click sets it to null. While it is non-null, a
        /// further buffer read does not look the reference up again.
        /// </summary>
        private BACnetProcessObject unknownBACnetObject;
        /// <summary>
        /// Set when an unknown-device read starts and cleared only by that reader's completion
        /// handler. If no completion arrives, the show-button warning stays active.
        /// </summary>
        private bool mustReadUnknownBACnetDevice;
        /// <summary>
        /// A new reader is created for each lookup, and its completion handler is attached before
        /// StartRead.
        /// </summary>
        private UnknownDevicePropertiesReader unknownDevicePropertiesReader;

        /// <summary>
        /// Container that owns the tool tip created in InitializeComponent; Dispose releases it
        /// when disposing is true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Holds five pages. InitializeComponent attaches tabControl_SelectedIndexChanged, so every
        /// page switch clears the loaded-range display.
        /// </summary>
        private TabControl tabControl;
        private TabPage tabPageParamater;
        private GroupBox groupBoxStopTime;
        private DateTimePicker dateTimePickerStopTime;
        private DateTimePicker dateTimePickerStopDate;
        private CheckBox checkBoxStopTimeActive;
        private Button buttonWriteStopTime;
        private GroupBox groupBoxStartTime;
        private DateTimePicker dateTimePickerStartTime;
        private DateTimePicker dateTimePickerStartDate;
        private CheckBox checkBoxStartTimeActive;
        private Button buttonWriteStartTime;
        private TabPage tabPageEvent;
        private TabPage tabPageTrend;
        private Button buttonShowTrendBufferList;
        private Label labelLogBufferReadFillLevel;
        private GroupBox groupBox2;
        private TextBox textBoxLogBufferRecordToTime;
        private TextBox textBoxLogBufferRecordFromTime;
        /// <summary>
        /// Its TextChanged handler is the only place that enables or disables the list and chart
        /// buttons after a read, and that handler parses this text as an integer.
        /// </summary>
        private TextBox textBoxLogBufferRecordCount;
        private TextBox textBoxLogBufferRecordToDate;
        private TextBox textBoxLogBufferRecordFromDate;
        private GroupBox groupBoxLogBufferRead;
        private Button buttonReadLogBuffer;
        /// <summary>
        /// Read count for a ranged read. initControls raises its Maximum to decimal.MaxValue and
        /// updateControls lowers it to the device's buffer size. When a ranged read starts, the
        /// direction radio buttons give the count its sign.
        /// </summary>
        private NumericUpDown numericUpDownLogBufferReadCount;
        /// <summary>
        /// Checked by the designer code, with the range controls disabled. Its handler is attached
        /// only after Checked is set, so that starting state comes from the designer's Enabled
        /// values, not from the handler.
        /// </summary>
        private CheckBox checkBoxLogBufferReadAll;
        private Label labelLogBufferReadCount;
        /// <summary>
        /// Kept equal to dateTimePickerLogBufferReadStartDate by the two ValueChanged handlers.
        /// Only this picker is read when a ranged read starts.
        /// </summary>
        private DateTimePicker dateTimePickerLogBufferReadStartTime;
        private DateTimePicker dateTimePickerLogBufferReadStartDate;
        private Label labelLogBufferReadStartTime;
        private RadioButton radioButtonLogBufferReadAfter;
        private RadioButton radioButtonLogBufferReadBefore;
        private ToolTip toolTip;
        private GroupBox groupBoxDevObjPropRef;
        private Button buttonSelectDevObjPropRef;
        /// <summary>
        /// Read-only text showing the reference. Its Tag holds the LannonexDevObjPropReference
        /// itself and stays null until a valid reference has been read or selected.
        /// </summary>
        private TextBox textBoxDevObjPropRef;
        private Button buttonWriteDevObjPropRef;
        private Button buttonShowTrend;
		private TabPage tabPageNC;
		private PropNotificationClassUC notificationClassUC;
		private PropBitStringUC bitStringUCEventEnable;
		private PropBitStringUC bitStringUCAckedTransitions;
		private PropCheckBoxUC checkBoxUCStopWhenFull;
		private PropCheckBoxUC checkBoxUCLogEnable;
		private PropNumericUpDownUC numericUpDownUCNotificationThreshold;
		private PropTextBoxUC textBoxUCProfileName;
		private PropTextBoxUC textBoxUCDescr;
		private PropTextBoxUC textBoxUCObjName;
		private PropComboBoxUC comboBoxUCNotifyType;
		private PropTextBoxUC textBoxUCEventState;
		private PropButtonUC buttonUCEventTimeStamps;
		private PropTextBoxUC textBoxUCLoggingType;
		private PropCheckBoxUC checkBoxUCEventDetectionEnable;
		private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
		private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
		private PropButtonUC propButtonUCEventMessageTextsConfig;
		private PropButtonUC propButtonUCEventMessageTexts;
		/// <summary>
		/// updateControls reads its value: any nonzero log interval disables the COV resubscribe
		/// interval control.
		/// </summary>
		private PropNumericUpDownUnitUC numericUpDownUnitUCLogInterval;
		private PropTextBoxUC textBoxUCRecordsSinceNotify;
		private PropTextBoxUC textBoxUCLastNotifyRecord;
		private PropTextBoxUC textBoxUCTotalRecordCount;
		/// <summary>
		/// updateControls parses the text of this control and of textBoxUCBufferSize to compute the
		/// fill level. The result therefore follows what these controls display, not the property
		/// list directly.
		/// </summary>
		private PropTextBoxUC textBoxUCRecordCount;
		private PropTextBoxUC textBoxUCBufferSize;
		private PropNumericUpDownUnitUC numericUpDownUnitUCCOVResubscribeInterval;
		private PropStatusFlagsUC propStatusFlagsUC;
        private TabPage tabPage1;
        private PropComboBoxUC comboBoxUCReliability;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropCheckBoxUC checkBoxUCTrigger;
        private PropTextBoxClientCOVIncrementUC textBoxUCClientCOVIncrement;
        private PropTextBoxUC textBoxUCProfileLocation;


        /// <summary>
        /// The field values set here are the state that initControls and updateControls start from.
        /// </summary>
        public ObjAttrTrendlogUC()
        {
            // The designer code sets the read-all box to checked before attaching its
            // CheckedChanged handler. No handler runs here, so the range controls start disabled
            // from their own designer Enabled values.
            this.InitializeComponent();

            // This value is the initial read count until updateControls parses the buffer size
            // property.
            this.bufferSize = 9999;
            // No unknown-device lookup is pending until a buffer read starts one.
            this.mustReadUnknownBACnetDevice = false;

            // Attached in code, outside the designer section. The handler stops whichever reader
            // the field holds at the moment the handle is destroyed.
            this.HandleDestroyed += new EventHandler(ObjAttrTrendlogUC_HandleDestroyed);
        }

        void ObjAttrTrendlogUC_HandleDestroyed(object sender, EventArgs e)
        {
            // A pending properties reader is stopped here because its completion handler calls
            // Invoke on this control.
            if (this.unknownDevicePropertiesReader != null)
            {
                this.unknownDevicePropertiesReader.Stop();
            }
        }

        /// <summary>
        /// Prepares the fixed parts of the panel: focus, the starting tab, group titles from the
        /// property text table, the read count range, tool tips and the license check.
        /// </summary>
        protected override void initControls()
        {
            // With focus on the tab control, none of the guarded pickers, checkboxes or the
            // reference box is active, so the first updateControls can fill every group.
            this.ActiveControl = this.tabControl;

            // Any SelectedIndexChanged this raises only resets the count to "0" and disables the
            // show buttons, which matches their designer state.
            this.tabControl.SelectedTab = this.tabPageTrend;

            // The titles come from the names MainForm returns for the three properties and replace
            // the designer's fixed labels.
            this.groupBoxStartTime.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_START_TIME);
            this.groupBoxStopTime.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_STOP_TIME);
            this.groupBoxDevObjPropRef.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY);

            // This Minimum matches the designer value. Together with the Maximum below, it keeps
            // every later Value assignment in range.
            this.numericUpDownLogBufferReadCount.Minimum = 1;
            // Maximum is raised before Value is set because the designer leaves it at the
            // NumericUpDown default of 100, and assigning 9999 above that would throw
            // ArgumentOutOfRangeException.
            this.numericUpDownLogBufferReadCount.Maximum = decimal.MaxValue;
            // Example: right after construction bufferSize is 9999, so the count shows 9999. It
            // drops only when updateControls sets a smaller Maximum, which pulls Value down with
            // it.
            this.numericUpDownLogBufferReadCount.Value = (decimal)this.bufferSize;

            // The buttons show images only, so the tool tips carry their action texts.
            this.toolTip.SetToolTip(this.buttonWriteStartTime, Properties.Resources.IDS_SEND);
            this.toolTip.SetToolTip(this.buttonWriteStopTime, Properties.Resources.IDS_SEND);
            this.toolTip.SetToolTip(this.buttonShowTrendBufferList, Properties.Resources.IDS_LIST);
            this.toolTip.SetToolTip(this.buttonShowTrend, Properties.Resources.IDS_GRAPHIC);
            this.toolTip.SetToolTip(this.buttonReadLogBuffer, Properties.Resources.IDS_READ_LOGBUFFER);
            this.toolTip.SetToolTip(this.buttonWriteDevObjPropRef, Properties.Resources.IDS_SEND);

            // Without the WriteProperties license, the send and select buttons are disabled. The
            // checkboxes and pickers stay editable but cannot be sent.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                this.buttonWriteStartTime.Enabled = false;
                this.buttonWriteStopTime.Enabled = false;
                this.buttonWriteDevObjPropRef.Enabled = false;
                this.buttonSelectDevObjPropRef.Enabled = false;
            }
        }

        /// <summary>
        /// Refreshes the three custom groups from objAttrInfo.PropertyList and leaves every other
        /// property to the property controls. It then recomputes the fill level and applies the
        /// log-interval rule. It can run many times, so each step either guards the control being
        /// edited or overwrites only derived values.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bacnetObject = this.objAttrInfo.BACnetObject;
            // Stays 0 when the buffer-size text is empty or parsing fails, which displays "0 %".
            uint logBufferFillLevel = 0;

            // Only start time, stop time and the monitored reference are handled here; any other
            // property id falls through the switch.
            foreach (BACnetProperty prop in this.objAttrInfo.PropertyList)
            {
                LannonexType value = prop.Value;

                switch (prop.PropertyId)
                {
                    case BACnetPropertyID.PROP_START_TIME:
                        // A null value or another data type leaves the group untouched. It then
                        // stays disabled, as the designer set it, unless an earlier update enabled
                        // it.
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_DATETIME)
                        {
                            // Nothing in this class disables the group again after the first valid
                            // date-time.
                            this.groupBoxStartTime.Enabled = true;
                            LannonexDateTime valStartTime = (LannonexDateTime)value;
                            // Values are not refreshed while one of this group's controls has
                            // focus, so an update does not overwrite an edit in progress.
                            if (this.ActiveControl != this.checkBoxStartTimeActive &&
                                this.ActiveControl != this.dateTimePickerStartDate &&
                                this.ActiveControl != this.dateTimePickerStartTime)
                            {
                                // A wildcard in either the date or the time is shown as an
                                // inactive start time with the pickers disabled.
                                if (valStartTime.Date.HasWildcards == false && valStartTime.Time.HasWildcards == false)
                                {
                                    this.checkBoxStartTimeActive.Checked = true;
                                    this.dateTimePickerStartDate.Enabled = true;
                                    this.dateTimePickerStartTime.Enabled = true;
                                    // Both pickers get the same DateTime. The date picker shows
                                    // only the date and the time picker only HH:mm.
                                    this.dateTimePickerStartDate.Value = valStartTime.ToDateTime(DateTimeKind.Local);
                                    this.dateTimePickerStartTime.Value = valStartTime.ToDateTime(DateTimeKind.Local);
                                }
                                else
                                {
                                    // The pickers keep their last values while disabled, and a
                                    // write with the box unchecked does not read them.
                                    this.checkBoxStartTimeActive.Checked = false;
                                    this.dateTimePickerStartDate.Enabled = false;
                                    this.dateTimePickerStartTime.Enabled = false;
                                }
                            }
                        }
                        break;
                    // Stop time follows the same rules as start time: the group is enabled, the
                    // focus guard applies, and a wildcard shows as inactive.
                    case BACnetPropertyID.PROP_STOP_TIME:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_DATETIME)
                        {
                            this.groupBoxStopTime.Enabled = true;
                            LannonexDateTime valStopTime = (LannonexDateTime)value;
                            if (this.ActiveControl != this.checkBoxStopTimeActive &&
                                this.ActiveControl != this.dateTimePickerStopDate &&
                                this.ActiveControl != this.dateTimePickerStopTime)
                            {
                                if (valStopTime.Date.HasWildcards == false && valStopTime.Time.HasWildcards == false)
                                {
                                    this.checkBoxStopTimeActive.Checked = true;
                                    this.dateTimePickerStopDate.Enabled = true;
                                    this.dateTimePickerStopTime.Enabled = true;
                                    this.dateTimePickerStopDate.Value = valStopTime.ToDateTime(DateTimeKind.Local);
                                    this.dateTimePickerStopTime.Value = valStopTime.ToDateTime(DateTimeKind.Local);
                                }
                                else
                                {
                                    this.checkBoxStopTimeActive.Checked = false;
                                    this.dateTimePickerStopDate.Enabled = false;
                                    this.dateTimePickerStopTime.Enabled = false;
                                }
                            }
                        }
                        break;
                    case BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY:
                        // Only a device-object-property reference is accepted. Any other type
                        // leaves the text and Tag as they were, including a reference that was
                        // selected but not yet written.
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_DEVICE_OBJ_PROP_REF)
                        {
                            this.groupBoxDevObjPropRef.Enabled = true;
                            LannonexDevObjPropReference valDevObjPropRef = (LannonexDevObjPropReference)value;
                            // The select button is part of the guard. Right after the selection
                            // dialog closes, while focus is still on that button, a refresh does
                            // not replace the chosen reference with the device's value.
                            if (this.ActiveControl != this.textBoxDevObjPropRef &&
                                this.ActiveControl != this.buttonSelectDevObjPropRef)
                            {
                                this.textBoxDevObjPropRef.Text = MainForm.FormatDevObjPropRefDisplayString(valDevObjPropRef);
                                // The Tag holds the LannonexDevObjPropReference that the write, select,
                                // show and read handlers cast back.
                                this.textBoxDevObjPropRef.Tag = valDevObjPropRef;
                            }
                        }
                        break;
                }
            }


            /// Berechnung den BufferFuellgrades
			try
			{
				// GetText returns what the property controls show at this moment.
				string proBufferSize = this.textBoxUCBufferSize.GetText();
				string proRecordCount = this.textBoxUCRecordCount.GetText();
				// An empty or whitespace buffer size skips the whole computation. bufferSize keeps
				// its earlier value and the label shows 0 %.
				if (!string.IsNullOrWhiteSpace(proBufferSize))
				{
					// Convert.ToUInt32 throws for non-numeric, negative or too-large text. The
					// catch below then leaves bufferSize unchanged, because the assignment never
					// happens, and the label shows 0 %.
					this.bufferSize = Convert.ToUInt32(proBufferSize);
					// With a buffer size of 0, Maximum keeps its previous value, so the read count
					// range never falls below Minimum 1.
					if (this.bufferSize >= 1)
					{
						// Maximum follows the device's buffer size only when it is at least 1. If
						// Value is above the new Maximum, NumericUpDown lowers it to Maximum.
						this.numericUpDownLogBufferReadCount.Maximum = this.bufferSize;
					}

					// Without record-count text the fill level stays 0, even though bufferSize and
					// Maximum were updated.
					if (!string.IsNullOrWhiteSpace(proRecordCount))
					{
						UInt32 recordCount = Convert.ToUInt32(proRecordCount);
						// Integer division truncates the fill level. For example, BufferSize 500
						// and RecordCount 123 give 12300 / 500 = 24 %. A buffer size of 0 shows 0
						// % instead of dividing.
						logBufferFillLevel = this.bufferSize > 0 ? (recordCount * 100) / this.bufferSize : 0;
					}
				}
			}
			catch (Exception)
			{
			}
			// Set outside the try, so the label is refreshed on every call, even after a parse
			// failure.
			this.labelLogBufferReadFillLevel.Text = string.Format("{0} %", logBufferFillLevel);


            // A nonzero log interval disables the COV resubscribe interval control.
            if (this.numericUpDownUnitUCLogInterval.GetValue() != 0)
            {
                // Nothing in this class sets Enabled back to true. Once a nonzero interval has
                // been seen, the control stays disabled.
                this.numericUpDownUnitUCCOVResubscribeInterval.Enabled = false;
            }
        }

        /// <summary>
        /// Sends the start-time group's state to the device. The pickers are read only when the
        /// active box is checked.
        /// </summary>
        private void buttonWriteStartTime_Click(object sender, EventArgs e)
        {
            // When the checkbox is unchecked, a default-constructed LannonexDateTime is written instead
            // of the picker values.
            LannonexDateTime valStartTime = new LannonexDateTime();

            if (this.checkBoxStartTimeActive.Checked == true)
            {
                // The date part comes from the date picker and the time part from the time picker.
                valStartTime = new LannonexDateTime(new LannonexDate(this.dateTimePickerStartDate.Value),
                    new LannonexTime(this.dateTimePickerStartTime.Value));
            }

            // iObjAttrForm performs the write. The group shows the device's value again only when
            // a later updateControls runs with focus outside the group.
            this.iObjAttrForm.WriteProperty(BACnetPropertyID.PROP_START_TIME, valStartTime, null, true);
        }

        /// <summary>
        /// Works like buttonWriteStartTime_Click, for the stop-time group and PROP_STOP_TIME.
        /// </summary>
        private void buttonWriteStopTime_Click(object sender, EventArgs e)
        {
            LannonexDateTime valStopTime = new LannonexDateTime();

            if (this.checkBoxStopTimeActive.Checked == true)
            {
                valStopTime = new LannonexDateTime(new LannonexDate(this.dateTimePickerStopDate.Value),
                    new LannonexTime(this.dateTimePickerStopTime.Value));
            }

            this.iObjAttrForm.WriteProperty(BACnetPropertyID.PROP_STOP_TIME, valStopTime, null, true);
        }

        /// <summary>
        /// Reads the log buffer, either all of it or a counted range around a start time. It also
        /// starts reading the referenced object's name, range and texts when the referenced device
        /// is not in the scan tree.
        /// </summary>
        private void buttonReadLogBuffer_Click(object sender, EventArgs e)
        {
            // The reader addresses this panel's object on its own device, whatever the monitored
            // reference points to.
            BACnetObject logObj = this.objAttrInfo.BACnetObject;
            // A new identifier is built from the object's type and instance number for the reader.
            LannonexObjectIdentifier objId = new LannonexObjectIdentifier(logObj.ObjId.Type, logObj.ObjId.InstNum);
            BACnetLogBufferReader bufferReader;

            bufferReader = new BACnetLogBufferReader(new BACnet.Access.BACnetAddress(logObj.BACnetDevice.Address), objId);

            // With read-all checked, no range is set on the reader before Start. The count,
            // direction and start-time controls are then ignored.
            if (this.checkBoxLogBufferReadAll.Checked == false)
            {
                // The sign of the count carries the direction: with "before" selected, 50 records
                // becomes -50, and with "after" it stays 50.
                int seqNumCount = this.radioButtonLogBufferReadBefore.Checked == true ?
                    (int)this.numericUpDownLogBufferReadCount.Value * -1 : (int)this.numericUpDownLogBufferReadCount.Value;
                // Only the time picker is read because the two start pickers mirror each other's
                // full Value, so this one already holds both date and time.
                LannonexDateTime valStartTime = new LannonexDateTime(this.dateTimePickerLogBufferReadStartTime.Value);
                bufferReader.InitByTime2(valStartTime, seqNumCount);
            }

            // Subscribed before Start, so a completion raised during or right after Start reaches
            // this panel.
            bufferReader.ReaderCompleted += new EventHandler<BACnetLogBufferReaderCompletedEventArgs>(logBufferReader_ReaderCompleted);
            // The buffer read is started before the referenced object is resolved. The early
            // returns below skip only the lookup, never the read.
            bufferReader.Start(128);

            // The referenced object is looked up only once per reference.
            // buttonWriteDevObjPropRef_Click resets unknownBACnetObject so a newly written
            // reference is looked up again.
            if (this.unknownBACnetObject == null && this.textBoxDevObjPropRef.Tag != null)
            {
                // The Tag holds the reference last shown or selected, which may not have been
                // written to the device yet.
                LannonexDevObjPropReference devObjPropRef = (LannonexDevObjPropReference)this.textBoxDevObjPropRef.Tag;
                // Without a device ID, the reference points into this panel's own device, which
                // needs no extra read.
                if (devObjPropRef.HasDeviceID == false)
                {
                    return;
                }

                BACnetDevice logDevice = null;
                // Each top-level scan tree node is checked in order, and the first device whose
                // number equals the reference's device instance is taken.
                foreach (object o in MainForm.Current.ScanTreeNode.Nodes)
                {
                    // Every scan tree node must be a BACnetDeviceTreeNode whose Tag is a
                    // BACnetDevice, or these casts throw InvalidCastException.
                    BACnetDevice dev = (BACnetDevice)((BACnetDeviceTreeNode)o).Tag;
                    if (dev.DeviceNumber == devObjPropRef.DeviceID.InstNum)
                    {
                        logDevice = dev;
                        break;
                    }
                }

                // A device already in the scan tree has its objects available, so nothing is read
                // remotely.
                if (logDevice != null)
                {
                    return;
                }

                // A reference to a device object needs no name or range read. No lookup starts and
                // the warning flag stays false.
                if (devObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
                {
                    return;
                }

                // This flag stays true until unknownDevicePropertiesReader_ReaderCompleted runs.
                // While it is set, the show-list and show-trend buttons warn before opening.
                this.mustReadUnknownBACnetDevice = true;

                // The device and object are built only from the reference's identifiers; the
                // reader supplies the rest.
                BACnetDevice unknownDevice = new BACnetDevice(devObjPropRef.DeviceID.InstNum);
                this.unknownBACnetObject = new BACnetProcessObject(devObjPropRef.ObjectID, unknownDevice);

                // Name and description are requested for every object type; the list then grows
                // according to the object type.
                List<BACnetPropertyID> propertyIDs = new List<BACnetPropertyID>();
                propertyIDs.Add(BACnetPropertyID.PROP_OBJECT_NAME);
                propertyIDs.Add(BACnetPropertyID.PROP_DESCRIPTION);
                // Range and unit properties are requested only for analog types, and state texts
                // only for binary and multistate types.
                if (OdbObject.IsAnalogObjType(devObjPropRef.ObjectID.Type))
                {
                    propertyIDs.Add(BACnetPropertyID.PROP_MIN_PRES_VALUE);
                    propertyIDs.Add(BACnetPropertyID.PROP_MAX_PRES_VALUE);
                    propertyIDs.Add(BACnetPropertyID.PROP_RESOLUTION);
                    propertyIDs.Add(BACnetPropertyID.PROP_UNITS);
                }
                else if (OdbObject.IsBinaryObjType(devObjPropRef.ObjectID.Type) ||
                    OdbObject.IsMultistateObjType(devObjPropRef.ObjectID.Type))
                {
                    propertyIDs.Add(BACnetPropertyID.PROP_STATE_TEXT);
                }

                // The previous reader is stopped before its reference is overwritten, because
                // HandleDestroyed only stops the reader held in this field.
                if (this.unknownDevicePropertiesReader != null)
                {
                    this.unknownDevicePropertiesReader.Stop();
                }

                // A new reader is created for each lookup. Its completion handler is attached
                // before StartRead so that the reply reaches this panel.
                this.unknownDevicePropertiesReader = new UnknownDevicePropertiesReader();
                this.unknownDevicePropertiesReader.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(unknownDevicePropertiesReader_ReaderCompleted);
                this.unknownDevicePropertiesReader.StartRead(this.unknownBACnetObject, propertyIDs.ToArray(), null);
            }
        }

        /// <summary>
        /// Handles the buffer reader's result. On success it replaces logRecords and rewrites the
        /// range and count boxes.
        /// </summary>
        private void logBufferReader_ReaderCompleted(object sender, BACnetLogBufferReaderCompletedEventArgs e)
        {
            // A completion arriving after the panel's handle is gone has nothing left to update.
            if (this.IsDisposed == true || this.IsHandleCreated == false)
            {
                return;
            }
            // Reader completions may arrive on another thread. Invoke runs this handler again on
            // the UI thread and waits for it to finish.
            if (this.InvokeRequired == true)
            {
                // The same method is passed as the delegate. On the second pass InvokeRequired is
                // false, so execution continues below.
                LogBufferReaderCompletedDelegate dlgt = new LogBufferReaderCompletedDelegate(logBufferReader_ReaderCompleted);
                this.Invoke(dlgt, new object[] { sender, e });
                return;
            }

            // On a failure with details, the previously loaded records stay in logRecords and the
            // displayed range is left as it was.
            if (e.Succeeded == false && e.ErrorDetails != null)
            {
                MessageBox.Show(this, e.ErrorDetails.ToString(),
                    Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The new array replaces the old one even when it holds no records.
            this.logRecords = e.LogRecords;

            // Cleared first, so a result without records leaves the range blank instead of showing
            // the previous one.
            this.textBoxLogBufferRecordFromDate.Text = "";
            this.textBoxLogBufferRecordFromTime.Text = "";
            this.textBoxLogBufferRecordToDate.Text = "";
            this.textBoxLogBufferRecordToTime.Text = "";
            // Setting the count raises textBoxLogBufferRecordCount_TextChanged, which enables the
            // show buttons and refreshes trendDevObjPropRef. That happens only if the text differs
            // from the previous count.
            this.textBoxLogBufferRecordCount.Text = this.logRecords.Length.ToString();

            if (this.logRecords.Length > 0)
            {
                // The first and last records supply the From and To range shown. An empty result
                // leaves both blank with a count of 0.
                DateTime logStart = this.logRecords[0].TimeStamp.ToDateTime(DateTimeKind.Local);
                // The short date and time strings follow the current culture.
                this.textBoxLogBufferRecordFromDate.Text = logStart.ToShortDateString();
                this.textBoxLogBufferRecordFromTime.Text = logStart.ToShortTimeString();

                // The last record gives the end of the range. With a single record, From and To
                // are the same.
                DateTime logEnd = this.logRecords[this.logRecords.Length - 1].TimeStamp.ToDateTime(DateTimeKind.Local);
                this.textBoxLogBufferRecordToDate.Text = logEnd.ToShortDateString();
                this.textBoxLogBufferRecordToTime.Text = logEnd.ToShortTimeString();
            }
        }

        /// <summary>
        /// Copies the properties read from the unknown device onto unknownBACnetObject and makes it
        /// the object used for charting.
        /// </summary>
        private void unknownDevicePropertiesReader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
        {
            // Moves to the UI thread the same way the buffer handler does, and the second pass
            // continues below.
            if (this.InvokeRequired == true)
            {
                PropertiesReaderCompletedDelegate dlgt = new PropertiesReaderCompletedDelegate(unknownDevicePropertiesReader_ReaderCompleted);
                this.Invoke(dlgt, new object[] { sender, e });
                return;
            }

            // The flag is cleared before the error check, so a failed read does not leave the
            // warning active.
            this.mustReadUnknownBACnetDevice = false;

            // On error, unknownBACnetObject keeps whatever it held and trendDevObjPropRef is not
            // changed.
            if (e.IsError == true)
            {
                MessageBox.Show(this, e.Error,
                    Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // unknownBACnetObject is null here when the reference was written after this read
            // started, so a reply for the old reference is dropped.
            if (e.PropertyList == null || this.unknownBACnetObject == null)
            {
                return;
            }

            // Each property is applied to unknownBACnetObject on its own, and property ids not
            // listed below are ignored.
            foreach (BACnetProperty bacnetProperty in e.PropertyList)
            {
                LannonexType value = bacnetProperty.Value;

                switch (bacnetProperty.PropertyId)
                {
                    case BACnetPropertyID.PROP_DESCRIPTION:
                        // Only a character string sets the description; any other type leaves the
                        // earlier text.
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_CHARSTRING)
                        {
                            this.unknownBACnetObject.Descr = ((LannonexCharString)value).Value;
                        }
                        break;
                    case BACnetPropertyID.PROP_OBJECT_NAME:
                        // Only a character string sets the object name; any other type leaves the
                        // earlier name.
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_CHARSTRING)
                        {
                            this.unknownBACnetObject.ObjName = ((LannonexCharString)value).Value;
                        }
                        break;
                    case BACnetPropertyID.PROP_MIN_PRES_VALUE:
                        // Only REAL, DOUBLE, UNSIGNED and SIGNED values are taken. Any other type
                        // overwrites MinPresValue with null.
                        if (value != null)
                        {
                            double? minPresValue = null;
                            switch (value.AppDataType)
                            {
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_REAL:
                                    // Example: a REAL 12.5 gives 12.5. An ENUMERATED value matches
                                    // no case, so MinPresValue becomes null.
                                    minPresValue = ((LannonexReal)value).Value;
                                    break;
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_DOUBLE:
                                    minPresValue = ((LannonexDouble)value).Value;
                                    break;
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_UNSIGNED:
                                    minPresValue = ((LannonexUnsigned)value).Value;
                                    break;
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_SIGNED:
                                    minPresValue = ((LannonexInteger)value).Value;
                                    break;
                            }
                            this.unknownBACnetObject.MinPresValue = minPresValue;
                        }
                        break;
                    case BACnetPropertyID.PROP_MAX_PRES_VALUE:
                        // Same type handling as MIN_PRES_VALUE: any other type sets MaxPresValue
                        // to null.
                        if (value != null)
                        {
                            double? maxPresValue = null;
                            switch (value.AppDataType)
                            {
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_REAL:
                                    maxPresValue = ((LannonexReal)value).Value;
                                    break;
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_DOUBLE:
                                    maxPresValue = ((LannonexDouble)value).Value;
                                    break;
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_UNSIGNED:
                                    maxPresValue = ((LannonexUnsigned)value).Value;
                                    break;
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_SIGNED:
                                    maxPresValue = ((LannonexInteger)value).Value;
                                    break;
                            }
                            this.unknownBACnetObject.MaxPresValue = maxPresValue;
                        }
                        break;
                    case BACnetPropertyID.PROP_RESOLUTION:
                        // Same type handling as MIN_PRES_VALUE: any other type sets Resolution to
                        // null.
                        if (value != null)
                        {
                            double? resolution = null;
                            switch (value.AppDataType)
                            {
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_REAL:
                                    resolution = ((LannonexReal)value).Value;
                                    break;
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_DOUBLE:
                                    resolution = ((LannonexDouble)value).Value;
                                    break;
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_UNSIGNED:
                                    resolution = ((LannonexUnsigned)value).Value;
                                    break;
                                case LannonexType.BACnetAppDataType.APP_DATA_TYPE_SIGNED:
                                    resolution = ((LannonexInteger)value).Value;
                                    break;
                            }
                            this.unknownBACnetObject.Resolution = resolution;
                        }
                        break;
                    case BACnetPropertyID.PROP_UNITS:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_ENUMERATED)
                        {
                            // The enumerated value is read as BACnetUnits and cast to
                            // BACnetEngineeringUnits, keeping its numeric value.
                            this.unknownBACnetObject.UnitId = (BACnetEngineeringUnits)((LannonexEnumerated)value).GetEnumValue<BACnetUnits>();
                        }
                        break;
                    case BACnetPropertyID.PROP_STATE_TEXT:
                        // The state texts must arrive as an array of character strings. The list
                        // is then replaced as a whole, not merged.
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_CHARSTRING &&
                            value.BasicType == LannonexType.BasicTypes.BasicTypeArray)
                        {
                            LannonexArray<LannonexCharString> propValue = (LannonexArray<LannonexCharString>)value;
                            // A new list is assigned before the copy, and the item order follows
                            // the array.
                            this.unknownBACnetObject.StateTextList = new List<string>();
                            foreach (LannonexCharString item in propValue.Items)
                            {
                                this.unknownBACnetObject.StateTextList.Add(item.Value);
                            }
                        }
                        break;
                }
            }

            // Properties missing from the reply keep their earlier values on unknownBACnetObject.
            this.trendDevObjPropRef = this.unknownBACnetObject;
        }

        /// <summary>
        /// Opens the record list modally. With a reference, it also passes the reference and
        /// unknownBACnetObject, which is null unless an unknown-device lookup has run.
        /// </summary>
        private void buttonShowTrendBufferList_Click(object sender, EventArgs e)
        {
            TrendLogBufferForm logForm = null;

            if (this.textBoxDevObjPropRef.Tag != null)
            {
                // The warning is modal and informative only. The list still opens afterwards with
                // whatever has been read so far.
                if (this.mustReadUnknownBACnetDevice == true)
                {
                    MessageBox.Show(this, Properties.Resources.IDS_E_READ_UNKOWN_DEVICEFormat(
                        MainForm.FormatDevObjPropRefDisplayString((LannonexDevObjPropReference)this.textBoxDevObjPropRef.Tag)),
                        Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                logForm = new TrendLogBufferForm(this.logRecords, this.objAttrInfo,
                    (LannonexDevObjPropReference)this.textBoxDevObjPropRef.Tag, this.unknownBACnetObject);
            }
            else
            {
                // Without a reference, only the records and the panel's object information are
                // passed.
                logForm = new TrendLogBufferForm(this.logRecords, this.objAttrInfo);
            }

            // The panel waits here until the list form closes.
            logForm.ShowDialog(this);
        }

        /// <summary>
        /// Resolves the object behind the monitored reference for charting: first from a device in
        /// the scan tree, then from the object read from an unknown device.
        /// </summary>
        private void updateTrendDevObjPropRef()
        {
            // Without a reference there is nothing to resolve, and trendDevObjPropRef keeps its
            // value.
            if (this.textBoxDevObjPropRef.Tag == null)
            {
                return;
            }

            LannonexDevObjPropReference devObjPropRef = (LannonexDevObjPropReference)this.textBoxDevObjPropRef.Tag;

            BACnetDevice logDevice = null;
            // A reference without a device ID points into this panel's device, so the scan tree is
            // not searched.
            if (devObjPropRef.HasDeviceID == false)
            {
                logDevice = this.bacnetDevice;
            }
            else
            {
                // Same lookup as in buttonReadLogBuffer_Click: the first scan-tree device with a
                // matching instance number.
                foreach (object o in MainForm.Current.ScanTreeNode.Nodes)
                {
                    BACnetDevice dev = (BACnetDevice)((BACnetDeviceTreeNode)o).Tag;
                    if (dev.DeviceNumber == devObjPropRef.DeviceID.InstNum)
                    {
                        logDevice = dev;
                        break;
                    }
                }
            }

            // A reference to a device object leaves trendDevObjPropRef as it was.
            if (devObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
            {
                return;
            }

            if (logDevice != null)
            {
                // A probe object that carries only the identifier, for BinarySearch to compare
                // with the device's objects.
                BACnetObject findObj = new BACnetProcessObject(devObjPropRef.ObjectID);
                // BinarySearch relies on BACnetObjectList being ordered for the comparison it
                // uses. A negative index means not found, which also leaves trendDevObjPropRef
                // unchanged.
                int objectIndex = logDevice.BACnetObjectList.BinarySearch(findObj);
                if (objectIndex < 0)
                {
                    return;
                }
                else
                {
                    // The device's own object is used, with the names and ranges that device
                    // already holds.
                    findObj = logDevice.BACnetObjectList[objectIndex];
                    this.trendDevObjPropRef = findObj;
                }
            }
            else if (this.unknownBACnetObject != null)
            {
                this.trendDevObjPropRef = this.unknownBACnetObject;
            }
        }

        private void buttonShowTrend_Click(object sender, EventArgs e)
        {
            // Resolved first, so the chart uses the current reference and not the one seen when
            // the count text last changed.
            this.updateTrendDevObjPropRef();
            // As for the list, the warning is informational only and the chart still opens.
            if (this.textBoxDevObjPropRef.Tag != null && this.mustReadUnknownBACnetDevice == true)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_READ_UNKOWN_DEVICEFormat(
                    MainForm.FormatDevObjPropRefDisplayString((LannonexDevObjPropReference)this.textBoxDevObjPropRef.Tag)),
                    Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            try
            {
                // The header text is built from the project. With project "P" and description "D"
                // it becomes "[ P ] [ D ]"; with no description it is "[ P ]".
                string projectInfos = "";

                if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.ProjectDescr))
                {
                    projectInfos = string.Format("[ {0} ] [ {1} ]", MainForm.Current.PrjInfo.Project, MainForm.Current.PrjSettings.ProjectDescr);
                }
                else
                {
                    projectInfos = string.Format("[ {0} ]", MainForm.Current.PrjInfo.Project);
                }
                // The form is built before any type question. If the type choice is cancelled, the
                // method returns and the form is never shown.
                BACnetTrendForm trendForm = new BACnetTrendForm(MainForm.Current, MainForm.Current.AppSettings.UserName, 
                    projectInfos, Properties.Resources.IDS_APP_TITLE, MainForm.Current.PrintPageSettings, false);
                // MainForm.Current serves as the trend configuration.
                trendForm.TrendConfiguration = MainForm.Current;

                TrendBACnetObject trendObject = null;
                // Analog or state properties are charted against the referenced object directly.
                // For any other property, the user picks an object type and the instance number is
                // kept.
                if (this.trendDevObjPropRef != null && this.textBoxDevObjPropRef.Tag != null)
                {
                    LannonexDevObjPropReference devObjPropRef = (LannonexDevObjPropReference)this.textBoxDevObjPropRef.Tag;

                    if (OdbObject.IsPropertyAnalog(devObjPropRef.ObjectID.Type, devObjPropRef.PropertyID) ||
                        OdbObject.IsPropertyState(devObjPropRef.ObjectID.Type, devObjPropRef.PropertyID))
                    {
                        trendObject = new TrendBACnetObject(this.trendDevObjPropRef, devObjPropRef.PropertyID);
                    }
                    else
                    {
                        SelectTrendObjTypeForm selectObjTypeForm = new SelectTrendObjTypeForm();
                        if (selectObjTypeForm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        // The chosen object type replaces the reference's type, while its instance
                        // number and property are kept. Example: a reference to instance 7 with
                        // type X chosen charts X instance 7 with the reference's property.
                        trendObject = new TrendBACnetObject(
                            new BACnetProcessObject(new LannonexObjectIdentifier(selectObjTypeForm.SelectedObjectType, devObjPropRef.ObjectID.InstNum)),
                            devObjPropRef.PropertyID);
                    }
                }
                else
                {
                    // Same type dialog as above; cancelling returns without charting.
                    SelectTrendObjTypeForm selectObjTypeForm = new SelectTrendObjTypeForm();
                    if (selectObjTypeForm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // Without a reference, only the object type comes from the user. The instance
                    // number and PROP_PRESENT_VALUE are fixed.
                    trendObject = new TrendBACnetObject(
                        new BACnetProcessObject(new LannonexObjectIdentifier(selectObjTypeForm.SelectedObjectType, 4194303)),
                        BACnetPropertyID.PROP_PRESENT_VALUE);
                }

                // The chart dialog opens only when AddObjData accepts the records.
                if (trendForm.AddObjData(trendObject, this.logRecords) == true)
                {
                    // Shown modally with this panel as owner.
                    trendForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or showing the chart is reported with its full
                // text, and the panel stays usable.
                MessageBox.Show(this, ex.ToString(),
                    Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// "Read all" disables the direction, start-time and count controls and resets the count to
        /// the buffer size.
        /// </summary>
        private void checkBoxLogBufferReadAll_CheckedChanged(object sender, EventArgs e)
        {
            // enabled holds the read-all state, so every range control is set to its inverse.
            bool enabled = this.checkBoxLogBufferReadAll.Checked;

            this.radioButtonLogBufferReadBefore.Enabled = !enabled;
            this.radioButtonLogBufferReadAfter.Enabled = !enabled;
            this.labelLogBufferReadStartTime.Enabled = !enabled;
            this.dateTimePickerLogBufferReadStartDate.Enabled = !enabled;
            this.dateTimePickerLogBufferReadStartTime.Enabled = !enabled;
            this.labelLogBufferReadCount.Enabled = !enabled;
            this.numericUpDownLogBufferReadCount.Enabled = !enabled;

            // Example: with bufferSize 500 the count resets to 500. With bufferSize 0, Math.Max
            // gives 1, the Minimum.
            if (enabled == true)
            {
                // Value must lie between Minimum 1 and the current Maximum, or the setter throws
                // ArgumentOutOfRangeException.
                this.numericUpDownLogBufferReadCount.Value = (decimal)Math.Max(this.bufferSize, 1u);
            }
        }

        /// <summary>
        /// Enables both start pickers exactly when the active box is checked. updateControls also
        /// sets Checked, which raises this handler whenever the value changes.
        /// </summary>
        private void checkBoxStartTimeActive_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = this.checkBoxStartTimeActive.Checked;

            this.dateTimePickerStartDate.Enabled = enabled;
            this.dateTimePickerStartTime.Enabled = enabled;
        }

        /// <summary>
        /// Same rule as for the start pickers, applied to the two stop pickers.
        /// </summary>
        private void checkBoxStopTimeActive_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = this.checkBoxStopTimeActive.Checked;

            this.dateTimePickerStopDate.Enabled = enabled;
            this.dateTimePickerStopTime.Enabled = enabled;
        }

        /// <summary>
        /// The start date and time pickers copy each other's Value. The loop ends because
        /// ValueChanged fires only when the value actually changes.
        /// </summary>
        private void dateTimePickerLogBufferReadStartDate_ValueChanged(object sender, EventArgs e)
        {
            // Copying the full Value keeps the date picker's time part and the time picker's date
            // part equal to each other.
            this.dateTimePickerLogBufferReadStartTime.Value = this.dateTimePickerLogBufferReadStartDate.Value;
        }

        private void dateTimePickerLogBufferReadStartTime_ValueChanged(object sender, EventArgs e)
        {
            this.dateTimePickerLogBufferReadStartDate.Value = this.dateTimePickerLogBufferReadStartTime.Value;
        }

        /// <summary>
        /// Sends the reference held in the Tag, whether it was just selected or read from the
        /// device.
        /// </summary>
        private void buttonWriteDevObjPropRef_Click(object sender, EventArgs e)
        {
            LannonexDevObjPropReference devObjPropRef = (LannonexDevObjPropReference)this.textBoxDevObjPropRef.Tag;
            if (devObjPropRef == null)
            {
                return;
            }

            // Sending does not change the text or Tag, because they already hold what was sent.
            this.iObjAttrForm.WriteProperty(BACnetPropertyID.PROP_LOG_DEVICE_OBJECT_PROPERTY, devObjPropRef, null, true);

            // Clearing the resolved object makes the next buffer read look up the newly written
            // reference.
            this.unknownBACnetObject = null;
        }

        /// <summary>
        /// Lets the user pick a device, object and property, and stores the choice in the reference
        /// box without sending it. buttonWriteDevObjPropRef_Click does the sending.
        /// </summary>
        private void buttonSelectDevObjPropRef_Click(object sender, EventArgs e)
        {
            // Communication is paused while the selection dialog is open and resumed below,
            // whether the dialog was confirmed or cancelled.
            MainForm.Current.StopCommunication();

            // The dialog is offered every device in the scan tree, and the same node casts apply
            // as in the other scan tree loops.
            List<BACnetDevice> deviceList = new List<BACnetDevice>();
            foreach (object o in MainForm.Current.ScanTreeNode.Nodes)
            {
                BACnetDevice dev = (BACnetDevice)((BACnetDeviceTreeNode)o).Tag;
                deviceList.Add(dev);
            }

            // The initial selection defaults to this panel's own device and no object.
            int? devInstNum = this.bacnetDevice.DeviceNumber;
            LannonexObjectIdentifier devObjPropRef_ObjID = null;
            if (this.textBoxDevObjPropRef.Tag != null)
            {
                LannonexDevObjPropReference foundObj = (LannonexDevObjPropReference)this.textBoxDevObjPropRef.Tag;
                // A reference without a device ID keeps this panel's device number as the dialog's
                // initial device.
                if (foundObj.DeviceID != null)
                {
                    devInstNum = foundObj.DeviceID.InstNum;
                }
                // The dialog starts on the object the current reference names.
                devObjPropRef_ObjID = foundObj.ObjectID;
            }

            SelectDevObjPropForm selectForm = new SelectDevObjPropForm(deviceList, devInstNum, devObjPropRef_ObjID, null, false);
            // On cancel, the reference box is left unchanged.
            if (selectForm.ShowDialog(this) == DialogResult.OK)
            {
                SelectDevObjPropForm.DevObjProp item = selectForm.GetSelectedItem();
                LannonexDevObjPropReference devObjPropRef = null;

                // A selection in this panel's own device is stored without a device ID, matching
                // updateTrendDevObjPropRef, which reads a missing ID as the own device.
                if (item.DevInstNum == this.bacnetDevice.DeviceNumber)
                {
                    devObjPropRef = new LannonexDevObjPropReference(item.ObjId, item.Property);
                }
                else
                {
                    devObjPropRef = new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, item.DevInstNum), item.ObjId, item.Property);
                }

                // unknownBACnetObject is not reset here. Until the new reference is written, a
                // buffer read keeps the object resolved for the previous reference.
                this.textBoxDevObjPropRef.Text = MainForm.FormatDevObjPropRefDisplayString(devObjPropRef);
                this.textBoxDevObjPropRef.Tag = devObjPropRef;
            }

            // Runs on both dialog outcomes.
            MainForm.Current.StartCommunication();
        }

        /// <summary>
        /// Reacts to every change of the count text, whether it comes from a read completion or a
        /// tab switch.
        /// </summary>
        private void textBoxLogBufferRecordCount_TextChanged(object sender, EventArgs e)
        {
            // This class only ever sets this text to a number: a record count or "0".
            if (Convert.ToInt32(this.textBoxLogBufferRecordCount.Text) > 0)
            {
                // Example: a read returning 120 records sets "120", which enables both buttons. A
                // tab switch sets "0", which disables them.
                this.buttonShowTrend.Enabled = true;
                this.buttonShowTrendBufferList.Enabled = true;

                // Resolving here gives the chart an object as soon as records arrive, before
                // either show button is pressed.
                this.updateTrendDevObjPropRef();
            }
            else
            {
                this.buttonShowTrend.Enabled = false;
                this.buttonShowTrendBufferList.Enabled = false;
            }
        }

        /// <summary>
        /// Any tab change clears the displayed range and count and disables the show buttons.
        /// logRecords itself is kept.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBoxLogBufferRecordFromDate.Text = "";
            this.textBoxLogBufferRecordFromTime.Text = "";
            this.textBoxLogBufferRecordToDate.Text = "";
            this.textBoxLogBufferRecordToTime.Text = "";
            // Setting "0" raises the count's TextChanged only when the text was different, and
            // that handler disables the same two buttons.
            this.textBoxLogBufferRecordCount.Text = "0";
            this.buttonShowTrendBufferList.Enabled = false;
            this.buttonShowTrend.Enabled = false;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container that owns the tool tip. A running properties reader is
            // stopped in the HandleDestroyed handler, not here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label labelLogBufferReadFillLevelText;
			System.Windows.Forms.Label labelLogBufferRecordCount;
			System.Windows.Forms.Label labelLogBufferRecordToText;
			System.Windows.Forms.Label labelLogBufferRecordFromText;
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageParamater = new System.Windows.Forms.TabPage();
			this.textBoxUCProfileLocation = new PropTextBoxUC();
			this.textBoxUCClientCOVIncrement = new PropTextBoxClientCOVIncrementUC();
			this.checkBoxUCTrigger = new PropCheckBoxUC();
			this.numericUpDownUnitUCCOVResubscribeInterval = new PropNumericUpDownUnitUC();
			this.textBoxUCRecordsSinceNotify = new PropTextBoxUC();
			this.textBoxUCLastNotifyRecord = new PropTextBoxUC();
			this.textBoxUCTotalRecordCount = new PropTextBoxUC();
			this.textBoxUCRecordCount = new PropTextBoxUC();
			this.textBoxUCBufferSize = new PropTextBoxUC();
			this.numericUpDownUnitUCLogInterval = new PropNumericUpDownUnitUC();
			this.textBoxUCLoggingType = new PropTextBoxUC();
			this.textBoxUCProfileName = new PropTextBoxUC();
			this.textBoxUCDescr = new PropTextBoxUC();
			this.textBoxUCObjName = new PropTextBoxUC();
			this.checkBoxUCStopWhenFull = new PropCheckBoxUC();
			this.checkBoxUCLogEnable = new PropCheckBoxUC();
			this.groupBoxDevObjPropRef = new System.Windows.Forms.GroupBox();
			this.buttonSelectDevObjPropRef = new System.Windows.Forms.Button();
			this.textBoxDevObjPropRef = new System.Windows.Forms.TextBox();
			this.buttonWriteDevObjPropRef = new System.Windows.Forms.Button();
			this.groupBoxStopTime = new System.Windows.Forms.GroupBox();
			this.dateTimePickerStopTime = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerStopDate = new System.Windows.Forms.DateTimePicker();
			this.checkBoxStopTimeActive = new System.Windows.Forms.CheckBox();
			this.buttonWriteStopTime = new System.Windows.Forms.Button();
			this.groupBoxStartTime = new System.Windows.Forms.GroupBox();
			this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
			this.checkBoxStartTimeActive = new System.Windows.Forms.CheckBox();
			this.buttonWriteStartTime = new System.Windows.Forms.Button();
			this.tabPageEvent = new System.Windows.Forms.TabPage();
			this.propButtonUCEventMessageTextsConfig = new PropButtonUC();
			this.propButtonUCEventMessageTexts = new PropButtonUC();
			this.referenceUCEventAlgorithmInhibitRef = new PropReferenceUC();
			this.checkBoxUCEventAlgorithmInhibit = new PropCheckBoxUC();
			this.checkBoxUCEventDetectionEnable = new PropCheckBoxUC();
			this.buttonUCEventTimeStamps = new PropButtonUC();
			this.textBoxUCEventState = new PropTextBoxUC();
			this.comboBoxUCNotifyType = new PropComboBoxUC();
			this.numericUpDownUCNotificationThreshold = new PropNumericUpDownUC();
			this.bitStringUCAckedTransitions = new PropBitStringUC();
			this.bitStringUCEventEnable = new PropBitStringUC();
			this.tabPageNC = new System.Windows.Forms.TabPage();
			this.notificationClassUC = new PropNotificationClassUC();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.comboBoxUCReliability = new PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
			this.tabPageTrend = new System.Windows.Forms.TabPage();
			this.buttonShowTrend = new System.Windows.Forms.Button();
			this.buttonShowTrendBufferList = new System.Windows.Forms.Button();
			this.labelLogBufferReadFillLevel = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.textBoxLogBufferRecordToTime = new System.Windows.Forms.TextBox();
			this.textBoxLogBufferRecordFromTime = new System.Windows.Forms.TextBox();
			this.textBoxLogBufferRecordCount = new System.Windows.Forms.TextBox();
			this.textBoxLogBufferRecordToDate = new System.Windows.Forms.TextBox();
			this.textBoxLogBufferRecordFromDate = new System.Windows.Forms.TextBox();
			this.groupBoxLogBufferRead = new System.Windows.Forms.GroupBox();
			this.buttonReadLogBuffer = new System.Windows.Forms.Button();
			this.numericUpDownLogBufferReadCount = new System.Windows.Forms.NumericUpDown();
			this.checkBoxLogBufferReadAll = new System.Windows.Forms.CheckBox();
			this.labelLogBufferReadCount = new System.Windows.Forms.Label();
			this.dateTimePickerLogBufferReadStartTime = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerLogBufferReadStartDate = new System.Windows.Forms.DateTimePicker();
			this.labelLogBufferReadStartTime = new System.Windows.Forms.Label();
			this.radioButtonLogBufferReadAfter = new System.Windows.Forms.RadioButton();
			this.radioButtonLogBufferReadBefore = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.propStatusFlagsUC = new PropStatusFlagsUC();
			labelLogBufferReadFillLevelText = new System.Windows.Forms.Label();
			labelLogBufferRecordCount = new System.Windows.Forms.Label();
			labelLogBufferRecordToText = new System.Windows.Forms.Label();
			labelLogBufferRecordFromText = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.tabPageParamater.SuspendLayout();
			this.groupBoxDevObjPropRef.SuspendLayout();
			this.groupBoxStopTime.SuspendLayout();
			this.groupBoxStartTime.SuspendLayout();
			this.tabPageEvent.SuspendLayout();
			this.tabPageNC.SuspendLayout();
            this.tabPage1.SuspendLayout();
			this.tabPageTrend.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxLogBufferRead.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogBufferReadCount)).BeginInit();
			this.SuspendLayout();
			// 
			// labelLogBufferReadFillLevelText
			// 
			labelLogBufferReadFillLevelText.AutoSize = true;
			labelLogBufferReadFillLevelText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelLogBufferReadFillLevelText.Location = new System.Drawing.Point(349, 247);
			labelLogBufferReadFillLevelText.Name = "labelLogBufferReadFillLevelText";
			labelLogBufferReadFillLevelText.Size = new System.Drawing.Size(128, 13);
			labelLogBufferReadFillLevelText.TabIndex = 2;
			labelLogBufferReadFillLevelText.Text = "Trendlog-Puffer Füllstand:";
			// 
			// labelLogBufferRecordCount
			// 
			labelLogBufferRecordCount.AutoSize = true;
			labelLogBufferRecordCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelLogBufferRecordCount.Location = new System.Drawing.Point(6, 84);
			labelLogBufferRecordCount.Name = "labelLogBufferRecordCount";
			labelLogBufferRecordCount.Size = new System.Drawing.Size(49, 13);
			labelLogBufferRecordCount.TabIndex = 6;
			labelLogBufferRecordCount.Text = "Einträge:";
			// 
			// labelLogBufferRecordToText
			// 
			labelLogBufferRecordToText.AutoSize = true;
			labelLogBufferRecordToText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelLogBufferRecordToText.Location = new System.Drawing.Point(6, 58);
			labelLogBufferRecordToText.Name = "labelLogBufferRecordToText";
			labelLogBufferRecordToText.Size = new System.Drawing.Size(24, 13);
			labelLogBufferRecordToText.TabIndex = 3;
			labelLogBufferRecordToText.Text = "Bis:";
			// 
			// labelLogBufferRecordFromText
			// 
			labelLogBufferRecordFromText.AutoSize = true;
			labelLogBufferRecordFromText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelLogBufferRecordFromText.Location = new System.Drawing.Point(6, 32);
			labelLogBufferRecordFromText.Name = "labelLogBufferRecordFromText";
			labelLogBufferRecordFromText.Size = new System.Drawing.Size(29, 13);
			labelLogBufferRecordFromText.TabIndex = 0;
			labelLogBufferRecordFromText.Text = "Von:";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageParamater);
			this.tabControl.Controls.Add(this.tabPageEvent);
			this.tabControl.Controls.Add(this.tabPageNC);
            this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPageTrend);
			this.tabControl.Location = new System.Drawing.Point(0, 96);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(897, 419);
			this.tabControl.TabIndex = 24;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabPageParamater
			// 
            this.tabPageParamater.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPageParamater.Controls.Add(this.textBoxUCClientCOVIncrement);
            this.tabPageParamater.Controls.Add(this.checkBoxUCTrigger);
			this.tabPageParamater.Controls.Add(this.numericUpDownUnitUCCOVResubscribeInterval);
			this.tabPageParamater.Controls.Add(this.textBoxUCRecordsSinceNotify);
			this.tabPageParamater.Controls.Add(this.textBoxUCLastNotifyRecord);
			this.tabPageParamater.Controls.Add(this.textBoxUCTotalRecordCount);
			this.tabPageParamater.Controls.Add(this.textBoxUCRecordCount);
			this.tabPageParamater.Controls.Add(this.textBoxUCBufferSize);
			this.tabPageParamater.Controls.Add(this.numericUpDownUnitUCLogInterval);
			this.tabPageParamater.Controls.Add(this.textBoxUCLoggingType);
			this.tabPageParamater.Controls.Add(this.textBoxUCProfileName);
			this.tabPageParamater.Controls.Add(this.textBoxUCDescr);
			this.tabPageParamater.Controls.Add(this.textBoxUCObjName);
			this.tabPageParamater.Controls.Add(this.checkBoxUCStopWhenFull);
			this.tabPageParamater.Controls.Add(this.checkBoxUCLogEnable);
			this.tabPageParamater.Controls.Add(this.groupBoxDevObjPropRef);
			this.tabPageParamater.Controls.Add(this.groupBoxStopTime);
			this.tabPageParamater.Controls.Add(this.groupBoxStartTime);
			this.tabPageParamater.Location = new System.Drawing.Point(4, 22);
			this.tabPageParamater.Name = "tabPageParamater";
			this.tabPageParamater.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageParamater.Size = new System.Drawing.Size(889, 393);
			this.tabPageParamater.TabIndex = 1;
			this.tabPageParamater.Text = "Trendlog-Parameter";
			this.tabPageParamater.UseVisualStyleBackColor = true;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 170);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = ((BACnet.Types.BACnetPropertyID)(485));
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 79;
            // 
            // textBoxUCClientCOVIncrement
            // 
            this.textBoxUCClientCOVIncrement.Location = new System.Drawing.Point(229, 114);
            this.textBoxUCClientCOVIncrement.Name = "textBoxUCClientCOVIncrement";
            this.textBoxUCClientCOVIncrement.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCClientCOVIncrement.TabIndex = 78;
            // 
            // checkBoxUCTrigger
            // 
            this.checkBoxUCTrigger.Location = new System.Drawing.Point(6, 267);
            this.checkBoxUCTrigger.Name = "checkBoxUCTrigger";
            this.checkBoxUCTrigger.PropertyId = ((BACnet.Types.BACnetPropertyID)(205));
            this.checkBoxUCTrigger.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCTrigger.TabIndex = 77;
			// 
			// numericUpDownUnitUCCOVResubscribeInterval
			// 
			this.numericUpDownUnitUCCOVResubscribeInterval.Location = new System.Drawing.Point(683, 226);
			this.numericUpDownUnitUCCOVResubscribeInterval.Name = "numericUpDownUnitUCCOVResubscribeInterval";
			this.numericUpDownUnitUCCOVResubscribeInterval.PropertyId = ((BACnet.Types.BACnetPropertyID)(128));
			this.numericUpDownUnitUCCOVResubscribeInterval.Size = new System.Drawing.Size(200, 50);
			this.numericUpDownUnitUCCOVResubscribeInterval.TabIndex = 75;
			// 
			// textBoxUCRecordsSinceNotify
			// 
			this.textBoxUCRecordsSinceNotify.Location = new System.Drawing.Point(683, 282);
			this.textBoxUCRecordsSinceNotify.Name = "textBoxUCRecordsSinceNotify";
			this.textBoxUCRecordsSinceNotify.PropertyId = ((BACnet.Types.BACnetPropertyID)(140));
			this.textBoxUCRecordsSinceNotify.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCRecordsSinceNotify.TabIndex = 74;
			// 
			// textBoxUCLastNotifyRecord
			// 
			this.textBoxUCLastNotifyRecord.Location = new System.Drawing.Point(452, 282);
			this.textBoxUCLastNotifyRecord.Name = "textBoxUCLastNotifyRecord";
			this.textBoxUCLastNotifyRecord.PropertyId = ((BACnet.Types.BACnetPropertyID)(173));
			this.textBoxUCLastNotifyRecord.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCLastNotifyRecord.TabIndex = 73;
			// 
			// textBoxUCTotalRecordCount
			// 
			this.textBoxUCTotalRecordCount.Location = new System.Drawing.Point(452, 226);
			this.textBoxUCTotalRecordCount.Name = "textBoxUCTotalRecordCount";
			this.textBoxUCTotalRecordCount.PropertyId = ((BACnet.Types.BACnetPropertyID)(145));
			this.textBoxUCTotalRecordCount.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCTotalRecordCount.TabIndex = 72;
			// 
			// textBoxUCRecordCount
			// 
			this.textBoxUCRecordCount.Location = new System.Drawing.Point(229, 226);
			this.textBoxUCRecordCount.Name = "textBoxUCRecordCount";
			this.textBoxUCRecordCount.PropertyId = ((BACnet.Types.BACnetPropertyID)(141));
			this.textBoxUCRecordCount.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCRecordCount.TabIndex = 71;
			// 
			// textBoxUCBufferSize
			// 
			this.textBoxUCBufferSize.Location = new System.Drawing.Point(229, 170);
			this.textBoxUCBufferSize.Name = "textBoxUCBufferSize";
			this.textBoxUCBufferSize.PropertyId = ((BACnet.Types.BACnetPropertyID)(126));
			this.textBoxUCBufferSize.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCBufferSize.TabIndex = 70;
			// 
			// numericUpDownUnitUCLogInterval
			// 
			this.numericUpDownUnitUCLogInterval.Location = new System.Drawing.Point(229, 58);
			this.numericUpDownUnitUCLogInterval.Name = "numericUpDownUnitUCLogInterval";
			this.numericUpDownUnitUCLogInterval.PropertyId = ((BACnet.Types.BACnetPropertyID)(134));
			this.numericUpDownUnitUCLogInterval.Size = new System.Drawing.Size(200, 50);
			this.numericUpDownUnitUCLogInterval.TabIndex = 68;
			// 
			// textBoxUCLoggingType
			// 
			this.textBoxUCLoggingType.Location = new System.Drawing.Point(229, 2);
			this.textBoxUCLoggingType.Name = "textBoxUCLoggingType";
			this.textBoxUCLoggingType.PropertyId = ((BACnet.Types.BACnetPropertyID)(197));
			this.textBoxUCLoggingType.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCLoggingType.TabIndex = 67;
			// 
			// textBoxUCProfileName
			// 
			this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 114);
			this.textBoxUCProfileName.Name = "textBoxUCProfileName";
			this.textBoxUCProfileName.PropertyId = ((BACnet.Types.BACnetPropertyID)(168));
			this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
			this.textBoxUCProfileName.TabIndex = 57;
			// 
			// textBoxUCDescr
			// 
			this.textBoxUCDescr.Location = new System.Drawing.Point(452, 58);
			this.textBoxUCDescr.Name = "textBoxUCDescr";
			this.textBoxUCDescr.PropertyId = ((BACnet.Types.BACnetPropertyID)(28));
			this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
			this.textBoxUCDescr.TabIndex = 56;
			// 
			// textBoxUCObjName
			// 
			this.textBoxUCObjName.Location = new System.Drawing.Point(452, 2);
			this.textBoxUCObjName.Name = "textBoxUCObjName";
			this.textBoxUCObjName.PropertyId = ((BACnet.Types.BACnetPropertyID)(77));
			this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
			this.textBoxUCObjName.TabIndex = 55;
			// 
			// checkBoxUCStopWhenFull
			// 
			this.checkBoxUCStopWhenFull.Location = new System.Drawing.Point(6, 54);
			this.checkBoxUCStopWhenFull.Name = "checkBoxUCStopWhenFull";
			this.checkBoxUCStopWhenFull.PropertyId = ((BACnet.Types.BACnetPropertyID)(144));
			this.checkBoxUCStopWhenFull.Size = new System.Drawing.Size(200, 46);
			this.checkBoxUCStopWhenFull.TabIndex = 16;
			// 
			// checkBoxUCLogEnable
			// 
			this.checkBoxUCLogEnable.Location = new System.Drawing.Point(6, 2);
			this.checkBoxUCLogEnable.Name = "checkBoxUCLogEnable";
			this.checkBoxUCLogEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(133));
			this.checkBoxUCLogEnable.Size = new System.Drawing.Size(200, 46);
			this.checkBoxUCLogEnable.TabIndex = 15;
			// 
			// groupBoxDevObjPropRef
			// 
			this.groupBoxDevObjPropRef.Controls.Add(this.buttonSelectDevObjPropRef);
			this.groupBoxDevObjPropRef.Controls.Add(this.textBoxDevObjPropRef);
			this.groupBoxDevObjPropRef.Controls.Add(this.buttonWriteDevObjPropRef);
			this.groupBoxDevObjPropRef.Enabled = false;
			this.groupBoxDevObjPropRef.Location = new System.Drawing.Point(229, 338);
			this.groupBoxDevObjPropRef.Name = "groupBoxDevObjPropRef";
			this.groupBoxDevObjPropRef.Size = new System.Drawing.Size(447, 50);
			this.groupBoxDevObjPropRef.TabIndex = 13;
			this.groupBoxDevObjPropRef.TabStop = false;
			this.groupBoxDevObjPropRef.Text = "DeviceObjectProperty-Reference";
			// 
			// buttonSelectDevObjPropRef
			// 
			this.buttonSelectDevObjPropRef.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonSelectDevObjPropRef.Location = new System.Drawing.Point(379, 13);
			this.buttonSelectDevObjPropRef.Name = "buttonSelectDevObjPropRef";
			this.buttonSelectDevObjPropRef.Size = new System.Drawing.Size(28, 28);
			this.buttonSelectDevObjPropRef.TabIndex = 2;
			this.buttonSelectDevObjPropRef.Text = "...";
			this.buttonSelectDevObjPropRef.UseVisualStyleBackColor = true;
			this.buttonSelectDevObjPropRef.Click += new System.EventHandler(this.buttonSelectDevObjPropRef_Click);
			// 
			// textBoxDevObjPropRef
			// 
			this.textBoxDevObjPropRef.Location = new System.Drawing.Point(7, 21);
			this.textBoxDevObjPropRef.Name = "textBoxDevObjPropRef";
			this.textBoxDevObjPropRef.ReadOnly = true;
			this.textBoxDevObjPropRef.Size = new System.Drawing.Size(366, 20);
			this.textBoxDevObjPropRef.TabIndex = 0;
			// 
			// buttonWriteDevObjPropRef
			// 
			this.buttonWriteDevObjPropRef.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
			this.buttonWriteDevObjPropRef.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonWriteDevObjPropRef.Location = new System.Drawing.Point(413, 13);
			this.buttonWriteDevObjPropRef.Name = "buttonWriteDevObjPropRef";
			this.buttonWriteDevObjPropRef.Size = new System.Drawing.Size(28, 28);
			this.buttonWriteDevObjPropRef.TabIndex = 1;
			this.buttonWriteDevObjPropRef.UseVisualStyleBackColor = true;
			this.buttonWriteDevObjPropRef.Click += new System.EventHandler(this.buttonWriteDevObjPropRef_Click);
			// 
			// groupBoxStopTime
			// 
			this.groupBoxStopTime.Controls.Add(this.dateTimePickerStopTime);
			this.groupBoxStopTime.Controls.Add(this.dateTimePickerStopDate);
			this.groupBoxStopTime.Controls.Add(this.checkBoxStopTimeActive);
			this.groupBoxStopTime.Controls.Add(this.buttonWriteStopTime);
			this.groupBoxStopTime.Enabled = false;
			this.groupBoxStopTime.Location = new System.Drawing.Point(6, 187);
			this.groupBoxStopTime.Name = "groupBoxStopTime";
			this.groupBoxStopTime.Size = new System.Drawing.Size(200, 74);
			this.groupBoxStopTime.TabIndex = 3;
			this.groupBoxStopTime.TabStop = false;
			this.groupBoxStopTime.Text = "Stop-Time";
			// 
			// dateTimePickerStopTime
			// 
			this.dateTimePickerStopTime.CustomFormat = "HH:mm";
			this.dateTimePickerStopTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStopTime.Location = new System.Drawing.Point(111, 42);
			this.dateTimePickerStopTime.Name = "dateTimePickerStopTime";
			this.dateTimePickerStopTime.ShowUpDown = true;
			this.dateTimePickerStopTime.Size = new System.Drawing.Size(67, 20);
			this.dateTimePickerStopTime.TabIndex = 2;
			// 
			// dateTimePickerStopDate
			// 
			this.dateTimePickerStopDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerStopDate.Location = new System.Drawing.Point(6, 42);
			this.dateTimePickerStopDate.Name = "dateTimePickerStopDate";
			this.dateTimePickerStopDate.Size = new System.Drawing.Size(99, 20);
			this.dateTimePickerStopDate.TabIndex = 1;
			// 
			// checkBoxStopTimeActive
			// 
			this.checkBoxStopTimeActive.AutoSize = true;
			this.checkBoxStopTimeActive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxStopTimeActive.Location = new System.Drawing.Point(7, 19);
			this.checkBoxStopTimeActive.Name = "checkBoxStopTimeActive";
			this.checkBoxStopTimeActive.Size = new System.Drawing.Size(50, 17);
			this.checkBoxStopTimeActive.TabIndex = 0;
			this.checkBoxStopTimeActive.Text = "Aktiv";
			this.checkBoxStopTimeActive.UseVisualStyleBackColor = true;
			this.checkBoxStopTimeActive.CheckedChanged += new System.EventHandler(this.checkBoxStopTimeActive_CheckedChanged);
			// 
			// buttonWriteStopTime
			// 
			this.buttonWriteStopTime.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
			this.buttonWriteStopTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonWriteStopTime.Location = new System.Drawing.Point(166, 12);
			this.buttonWriteStopTime.Name = "buttonWriteStopTime";
			this.buttonWriteStopTime.Size = new System.Drawing.Size(28, 28);
			this.buttonWriteStopTime.TabIndex = 3;
			this.buttonWriteStopTime.UseVisualStyleBackColor = true;
			this.buttonWriteStopTime.Click += new System.EventHandler(this.buttonWriteStopTime_Click);
			// 
			// groupBoxStartTime
			// 
			this.groupBoxStartTime.Controls.Add(this.dateTimePickerStartTime);
			this.groupBoxStartTime.Controls.Add(this.dateTimePickerStartDate);
			this.groupBoxStartTime.Controls.Add(this.checkBoxStartTimeActive);
			this.groupBoxStartTime.Controls.Add(this.buttonWriteStartTime);
			this.groupBoxStartTime.Enabled = false;
			this.groupBoxStartTime.Location = new System.Drawing.Point(6, 106);
			this.groupBoxStartTime.Name = "groupBoxStartTime";
			this.groupBoxStartTime.Size = new System.Drawing.Size(200, 74);
			this.groupBoxStartTime.TabIndex = 2;
			this.groupBoxStartTime.TabStop = false;
			this.groupBoxStartTime.Text = "Start-Time";
			// 
			// dateTimePickerStartTime
			// 
			this.dateTimePickerStartTime.CustomFormat = "HH:mm";
			this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStartTime.Location = new System.Drawing.Point(111, 42);
			this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
			this.dateTimePickerStartTime.ShowUpDown = true;
			this.dateTimePickerStartTime.Size = new System.Drawing.Size(67, 20);
			this.dateTimePickerStartTime.TabIndex = 2;
			// 
			// dateTimePickerStartDate
			// 
			this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerStartDate.Location = new System.Drawing.Point(6, 42);
			this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
			this.dateTimePickerStartDate.Size = new System.Drawing.Size(99, 20);
			this.dateTimePickerStartDate.TabIndex = 1;
			// 
			// checkBoxStartTimeActive
			// 
			this.checkBoxStartTimeActive.AutoSize = true;
			this.checkBoxStartTimeActive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxStartTimeActive.Location = new System.Drawing.Point(7, 19);
			this.checkBoxStartTimeActive.Name = "checkBoxStartTimeActive";
			this.checkBoxStartTimeActive.Size = new System.Drawing.Size(50, 17);
			this.checkBoxStartTimeActive.TabIndex = 0;
			this.checkBoxStartTimeActive.Text = "Aktiv";
			this.checkBoxStartTimeActive.UseVisualStyleBackColor = true;
			this.checkBoxStartTimeActive.CheckedChanged += new System.EventHandler(this.checkBoxStartTimeActive_CheckedChanged);
			// 
			// buttonWriteStartTime
			// 
			this.buttonWriteStartTime.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
			this.buttonWriteStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonWriteStartTime.Location = new System.Drawing.Point(166, 12);
			this.buttonWriteStartTime.Name = "buttonWriteStartTime";
			this.buttonWriteStartTime.Size = new System.Drawing.Size(28, 28);
			this.buttonWriteStartTime.TabIndex = 3;
			this.buttonWriteStartTime.UseVisualStyleBackColor = true;
			this.buttonWriteStartTime.Click += new System.EventHandler(this.buttonWriteStartTime_Click);
			// 
			// tabPageEvent
			// 
			this.tabPageEvent.Controls.Add(this.propButtonUCEventMessageTextsConfig);
			this.tabPageEvent.Controls.Add(this.propButtonUCEventMessageTexts);
			this.tabPageEvent.Controls.Add(this.referenceUCEventAlgorithmInhibitRef);
			this.tabPageEvent.Controls.Add(this.checkBoxUCEventAlgorithmInhibit);
			this.tabPageEvent.Controls.Add(this.checkBoxUCEventDetectionEnable);
			this.tabPageEvent.Controls.Add(this.buttonUCEventTimeStamps);
			this.tabPageEvent.Controls.Add(this.textBoxUCEventState);
			this.tabPageEvent.Controls.Add(this.comboBoxUCNotifyType);
			this.tabPageEvent.Controls.Add(this.numericUpDownUCNotificationThreshold);
			this.tabPageEvent.Controls.Add(this.bitStringUCAckedTransitions);
			this.tabPageEvent.Controls.Add(this.bitStringUCEventEnable);
			this.tabPageEvent.Location = new System.Drawing.Point(4, 22);
			this.tabPageEvent.Name = "tabPageEvent";
			this.tabPageEvent.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEvent.Size = new System.Drawing.Size(889, 334);
			this.tabPageEvent.TabIndex = 0;
			this.tabPageEvent.Text = "Ereignisbehandlung";
			this.tabPageEvent.UseVisualStyleBackColor = true;
			// 
			// propButtonUCEventMessageTextsConfig
			// 
			this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
			this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
			this.propButtonUCEventMessageTextsConfig.PropertyId = ((BACnet.Types.BACnetPropertyID)(352));
			this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
			this.propButtonUCEventMessageTextsConfig.TabIndex = 53;
			// 
			// propButtonUCEventMessageTexts
			// 
			this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
			this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
			this.propButtonUCEventMessageTexts.PropertyId = ((BACnet.Types.BACnetPropertyID)(351));
			this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
			this.propButtonUCEventMessageTexts.TabIndex = 52;
			// 
			// referenceUCEventAlgorithmInhibitRef
			// 
			this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 210);
			this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
			this.referenceUCEventAlgorithmInhibitRef.PropertyId = ((BACnet.Types.BACnetPropertyID)(355));
			this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
			this.referenceUCEventAlgorithmInhibitRef.TabIndex = 51;
			// 
			// checkBoxUCEventAlgorithmInhibit
			// 
			this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(6, 158);
			this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
			this.checkBoxUCEventAlgorithmInhibit.PropertyId = ((BACnet.Types.BACnetPropertyID)(354));
			this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
			this.checkBoxUCEventAlgorithmInhibit.TabIndex = 50;
			// 
			// checkBoxUCEventDetectionEnable
			// 
			this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
			this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
			this.checkBoxUCEventDetectionEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(353));
			this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
			this.checkBoxUCEventDetectionEnable.TabIndex = 49;
			// 
			// buttonUCEventTimeStamps
			// 
			this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
			this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
			this.buttonUCEventTimeStamps.PropertyId = ((BACnet.Types.BACnetPropertyID)(130));
			this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
			this.buttonUCEventTimeStamps.TabIndex = 48;
			// 
			// textBoxUCEventState
			// 
			this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
			this.textBoxUCEventState.Name = "textBoxUCEventState";
			this.textBoxUCEventState.PropertyId = ((BACnet.Types.BACnetPropertyID)(36));
			this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
			this.textBoxUCEventState.TabIndex = 47;
			// 
			// comboBoxUCNotifyType
			// 
			this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 62);
			this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
			this.comboBoxUCNotifyType.PropertyId = ((BACnet.Types.BACnetPropertyID)(72));
			this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
			this.comboBoxUCNotifyType.TabIndex = 46;
			// 
			// numericUpDownUCNotificationThreshold
			// 
			this.numericUpDownUCNotificationThreshold.Location = new System.Drawing.Point(233, 6);
			this.numericUpDownUCNotificationThreshold.Name = "numericUpDownUCNotificationThreshold";
			this.numericUpDownUCNotificationThreshold.PropertyId = ((BACnet.Types.BACnetPropertyID)(137));
			this.numericUpDownUCNotificationThreshold.Size = new System.Drawing.Size(200, 50);
			this.numericUpDownUCNotificationThreshold.TabIndex = 40;
			// 
			// bitStringUCAckedTransitions
			// 
			this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
			this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
			this.bitStringUCAckedTransitions.PropertyId = ((BACnet.Types.BACnetPropertyID)(0));
			this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
			this.bitStringUCAckedTransitions.TabIndex = 38;
			// 
			// bitStringUCEventEnable
			// 
			this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
			this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
			this.bitStringUCEventEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(35));
			this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
			this.bitStringUCEventEnable.TabIndex = 36;
			// 
			// tabPageNC
			// 
			this.tabPageNC.Controls.Add(this.notificationClassUC);
			this.tabPageNC.Location = new System.Drawing.Point(4, 22);
			this.tabPageNC.Name = "tabPageNC";
			this.tabPageNC.Size = new System.Drawing.Size(889, 334);
			this.tabPageNC.TabIndex = 3;
			this.tabPageNC.Text = "Notification-Class";
			this.tabPageNC.UseVisualStyleBackColor = true;
			// 
			// notificationClassUC
			// 
			this.notificationClassUC.Location = new System.Drawing.Point(6, 6);
			this.notificationClassUC.Margin = new System.Windows.Forms.Padding(0);
			this.notificationClassUC.Name = "notificationClassUC";
			this.notificationClassUC.Size = new System.Drawing.Size(427, 184);
			this.notificationClassUC.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.comboBoxUCReliability);
            this.tabPage1.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(889, 334);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "Datenbeschaffung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = ((BACnet.Types.BACnetPropertyID)(103));
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 69;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = ((BACnet.Types.BACnetPropertyID)(357));
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 68;
            // 
			// tabPageTrend
			// 
			this.tabPageTrend.Controls.Add(this.buttonShowTrend);
			this.tabPageTrend.Controls.Add(this.buttonShowTrendBufferList);
			this.tabPageTrend.Controls.Add(this.labelLogBufferReadFillLevel);
			this.tabPageTrend.Controls.Add(labelLogBufferReadFillLevelText);
			this.tabPageTrend.Controls.Add(this.groupBox2);
			this.tabPageTrend.Controls.Add(this.groupBoxLogBufferRead);
			this.tabPageTrend.Location = new System.Drawing.Point(4, 22);
			this.tabPageTrend.Name = "tabPageTrend";
			this.tabPageTrend.Size = new System.Drawing.Size(889, 334);
			this.tabPageTrend.TabIndex = 2;
			this.tabPageTrend.Text = "Trendlog auslesen";
			this.tabPageTrend.UseVisualStyleBackColor = true;
			// 
			// buttonShowTrend
			// 
			this.buttonShowTrend.Enabled = false;
			this.buttonShowTrend.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonShowTrend.Image = global::ValbeRix.Properties.Resources.Trend;
			this.buttonShowTrend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonShowTrend.Location = new System.Drawing.Point(352, 197);
			this.buttonShowTrend.Name = "buttonShowTrend";
			this.buttonShowTrend.Size = new System.Drawing.Size(44, 44);
			this.buttonShowTrend.TabIndex = 4;
			this.buttonShowTrend.UseVisualStyleBackColor = true;
			this.buttonShowTrend.Click += new System.EventHandler(this.buttonShowTrend_Click);
			// 
			// buttonShowTrendBufferList
			// 
			this.buttonShowTrendBufferList.Enabled = false;
			this.buttonShowTrendBufferList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonShowTrendBufferList.Image = global::ValbeRix.Properties.Resources.Trend_List;
			this.buttonShowTrendBufferList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonShowTrendBufferList.Location = new System.Drawing.Point(352, 147);
			this.buttonShowTrendBufferList.Name = "buttonShowTrendBufferList";
			this.buttonShowTrendBufferList.Size = new System.Drawing.Size(44, 44);
			this.buttonShowTrendBufferList.TabIndex = 1;
			this.buttonShowTrendBufferList.UseVisualStyleBackColor = true;
			this.buttonShowTrendBufferList.Click += new System.EventHandler(this.buttonShowTrendBufferList_Click);
			// 
			// labelLogBufferReadFillLevel
			// 
			this.labelLogBufferReadFillLevel.AutoSize = true;
			this.labelLogBufferReadFillLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLogBufferReadFillLevel.Location = new System.Drawing.Point(494, 247);
			this.labelLogBufferReadFillLevel.Name = "labelLogBufferReadFillLevel";
			this.labelLogBufferReadFillLevel.Size = new System.Drawing.Size(24, 13);
			this.labelLogBufferReadFillLevel.TabIndex = 3;
			this.labelLogBufferReadFillLevel.Text = "0 %";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(labelLogBufferRecordCount);
			this.groupBox2.Controls.Add(labelLogBufferRecordToText);
			this.groupBox2.Controls.Add(labelLogBufferRecordFromText);
			this.groupBox2.Controls.Add(this.textBoxLogBufferRecordToTime);
			this.groupBox2.Controls.Add(this.textBoxLogBufferRecordFromTime);
			this.groupBox2.Controls.Add(this.textBoxLogBufferRecordCount);
			this.groupBox2.Controls.Add(this.textBoxLogBufferRecordToDate);
			this.groupBox2.Controls.Add(this.textBoxLogBufferRecordFromDate);
			this.groupBox2.Location = new System.Drawing.Point(6, 142);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(314, 118);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Geladene Trendlog-Puffer Daten";
			// 
			// textBoxLogBufferRecordToTime
			// 
			this.textBoxLogBufferRecordToTime.Location = new System.Drawing.Point(237, 55);
			this.textBoxLogBufferRecordToTime.Name = "textBoxLogBufferRecordToTime";
			this.textBoxLogBufferRecordToTime.ReadOnly = true;
			this.textBoxLogBufferRecordToTime.Size = new System.Drawing.Size(67, 20);
			this.textBoxLogBufferRecordToTime.TabIndex = 5;
			this.textBoxLogBufferRecordToTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxLogBufferRecordFromTime
			// 
			this.textBoxLogBufferRecordFromTime.Location = new System.Drawing.Point(237, 29);
			this.textBoxLogBufferRecordFromTime.Name = "textBoxLogBufferRecordFromTime";
			this.textBoxLogBufferRecordFromTime.ReadOnly = true;
			this.textBoxLogBufferRecordFromTime.Size = new System.Drawing.Size(67, 20);
			this.textBoxLogBufferRecordFromTime.TabIndex = 2;
			this.textBoxLogBufferRecordFromTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxLogBufferRecordCount
			// 
			this.textBoxLogBufferRecordCount.Location = new System.Drawing.Point(132, 81);
			this.textBoxLogBufferRecordCount.Name = "textBoxLogBufferRecordCount";
			this.textBoxLogBufferRecordCount.ReadOnly = true;
			this.textBoxLogBufferRecordCount.Size = new System.Drawing.Size(99, 20);
			this.textBoxLogBufferRecordCount.TabIndex = 7;
			this.textBoxLogBufferRecordCount.Text = "0";
			this.textBoxLogBufferRecordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxLogBufferRecordCount.TextChanged += new System.EventHandler(this.textBoxLogBufferRecordCount_TextChanged);
			// 
			// textBoxLogBufferRecordToDate
			// 
			this.textBoxLogBufferRecordToDate.Location = new System.Drawing.Point(132, 55);
			this.textBoxLogBufferRecordToDate.Name = "textBoxLogBufferRecordToDate";
			this.textBoxLogBufferRecordToDate.ReadOnly = true;
			this.textBoxLogBufferRecordToDate.Size = new System.Drawing.Size(99, 20);
			this.textBoxLogBufferRecordToDate.TabIndex = 4;
			this.textBoxLogBufferRecordToDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxLogBufferRecordFromDate
			// 
			this.textBoxLogBufferRecordFromDate.Location = new System.Drawing.Point(132, 29);
			this.textBoxLogBufferRecordFromDate.Name = "textBoxLogBufferRecordFromDate";
			this.textBoxLogBufferRecordFromDate.ReadOnly = true;
			this.textBoxLogBufferRecordFromDate.Size = new System.Drawing.Size(99, 20);
			this.textBoxLogBufferRecordFromDate.TabIndex = 1;
			this.textBoxLogBufferRecordFromDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBoxLogBufferRead
			// 
			this.groupBoxLogBufferRead.Controls.Add(this.buttonReadLogBuffer);
			this.groupBoxLogBufferRead.Controls.Add(this.numericUpDownLogBufferReadCount);
			this.groupBoxLogBufferRead.Controls.Add(this.checkBoxLogBufferReadAll);
			this.groupBoxLogBufferRead.Controls.Add(this.labelLogBufferReadCount);
			this.groupBoxLogBufferRead.Controls.Add(this.dateTimePickerLogBufferReadStartTime);
			this.groupBoxLogBufferRead.Controls.Add(this.dateTimePickerLogBufferReadStartDate);
			this.groupBoxLogBufferRead.Controls.Add(this.labelLogBufferReadStartTime);
			this.groupBoxLogBufferRead.Controls.Add(this.radioButtonLogBufferReadAfter);
			this.groupBoxLogBufferRead.Controls.Add(this.radioButtonLogBufferReadBefore);
			this.groupBoxLogBufferRead.Location = new System.Drawing.Point(6, 6);
			this.groupBoxLogBufferRead.Name = "groupBoxLogBufferRead";
			this.groupBoxLogBufferRead.Size = new System.Drawing.Size(314, 129);
			this.groupBoxLogBufferRead.TabIndex = 0;
			this.groupBoxLogBufferRead.TabStop = false;
			this.groupBoxLogBufferRead.Text = "Trendlog-Puffer auslesen";
			// 
			// buttonReadLogBuffer
			// 
			this.buttonReadLogBuffer.Image = global::ValbeRix.Properties.Resources.Send2PDM_16;
			this.buttonReadLogBuffer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonReadLogBuffer.Location = new System.Drawing.Point(276, 88);
			this.buttonReadLogBuffer.Name = "buttonReadLogBuffer";
			this.buttonReadLogBuffer.Size = new System.Drawing.Size(28, 28);
			this.buttonReadLogBuffer.TabIndex = 8;
			this.buttonReadLogBuffer.UseVisualStyleBackColor = true;
			this.buttonReadLogBuffer.Click += new System.EventHandler(this.buttonReadLogBuffer_Click);
			// 
			// numericUpDownLogBufferReadCount
			// 
			this.numericUpDownLogBufferReadCount.Enabled = false;
			this.numericUpDownLogBufferReadCount.Location = new System.Drawing.Point(132, 94);
			this.numericUpDownLogBufferReadCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownLogBufferReadCount.Name = "numericUpDownLogBufferReadCount";
			this.numericUpDownLogBufferReadCount.Size = new System.Drawing.Size(99, 20);
			this.numericUpDownLogBufferReadCount.TabIndex = 7;
			this.numericUpDownLogBufferReadCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDownLogBufferReadCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// checkBoxLogBufferReadAll
			// 
			this.checkBoxLogBufferReadAll.AutoSize = true;
			this.checkBoxLogBufferReadAll.Checked = true;
			this.checkBoxLogBufferReadAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxLogBufferReadAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxLogBufferReadAll.Location = new System.Drawing.Point(6, 95);
			this.checkBoxLogBufferReadAll.Name = "checkBoxLogBufferReadAll";
			this.checkBoxLogBufferReadAll.Size = new System.Drawing.Size(48, 17);
			this.checkBoxLogBufferReadAll.TabIndex = 5;
			this.checkBoxLogBufferReadAll.Text = "Alles";
			this.checkBoxLogBufferReadAll.UseVisualStyleBackColor = true;
			this.checkBoxLogBufferReadAll.CheckedChanged += new System.EventHandler(this.checkBoxLogBufferReadAll_CheckedChanged);
			// 
			// labelLogBufferReadCount
			// 
			this.labelLogBufferReadCount.AutoSize = true;
			this.labelLogBufferReadCount.Enabled = false;
			this.labelLogBufferReadCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLogBufferReadCount.Location = new System.Drawing.Point(129, 78);
			this.labelLogBufferReadCount.Name = "labelLogBufferReadCount";
			this.labelLogBufferReadCount.Size = new System.Drawing.Size(81, 13);
			this.labelLogBufferReadCount.TabIndex = 6;
			this.labelLogBufferReadCount.Text = "Anzahl Einträge";
			// 
			// dateTimePickerLogBufferReadStartTime
			// 
			this.dateTimePickerLogBufferReadStartTime.CustomFormat = "HH:mm";
			this.dateTimePickerLogBufferReadStartTime.Enabled = false;
			this.dateTimePickerLogBufferReadStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerLogBufferReadStartTime.Location = new System.Drawing.Point(237, 36);
			this.dateTimePickerLogBufferReadStartTime.Name = "dateTimePickerLogBufferReadStartTime";
			this.dateTimePickerLogBufferReadStartTime.ShowUpDown = true;
			this.dateTimePickerLogBufferReadStartTime.Size = new System.Drawing.Size(67, 20);
			this.dateTimePickerLogBufferReadStartTime.TabIndex = 4;
			this.dateTimePickerLogBufferReadStartTime.ValueChanged += new System.EventHandler(this.dateTimePickerLogBufferReadStartTime_ValueChanged);
			// 
			// dateTimePickerLogBufferReadStartDate
			// 
			this.dateTimePickerLogBufferReadStartDate.Enabled = false;
			this.dateTimePickerLogBufferReadStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerLogBufferReadStartDate.Location = new System.Drawing.Point(132, 36);
			this.dateTimePickerLogBufferReadStartDate.Name = "dateTimePickerLogBufferReadStartDate";
			this.dateTimePickerLogBufferReadStartDate.Size = new System.Drawing.Size(99, 20);
			this.dateTimePickerLogBufferReadStartDate.TabIndex = 3;
			this.dateTimePickerLogBufferReadStartDate.ValueChanged += new System.EventHandler(this.dateTimePickerLogBufferReadStartDate_ValueChanged);
			// 
			// labelLogBufferReadStartTime
			// 
			this.labelLogBufferReadStartTime.AutoSize = true;
			this.labelLogBufferReadStartTime.Enabled = false;
			this.labelLogBufferReadStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLogBufferReadStartTime.Location = new System.Drawing.Point(129, 20);
			this.labelLogBufferReadStartTime.Name = "labelLogBufferReadStartTime";
			this.labelLogBufferReadStartTime.Size = new System.Drawing.Size(45, 13);
			this.labelLogBufferReadStartTime.TabIndex = 2;
			this.labelLogBufferReadStartTime.Text = "Startzeit";
			// 
			// radioButtonLogBufferReadAfter
			// 
			this.radioButtonLogBufferReadAfter.AutoSize = true;
			this.radioButtonLogBufferReadAfter.Enabled = false;
			this.radioButtonLogBufferReadAfter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButtonLogBufferReadAfter.Location = new System.Drawing.Point(68, 36);
			this.radioButtonLogBufferReadAfter.Name = "radioButtonLogBufferReadAfter";
			this.radioButtonLogBufferReadAfter.Size = new System.Drawing.Size(49, 17);
			this.radioButtonLogBufferReadAfter.TabIndex = 1;
			this.radioButtonLogBufferReadAfter.Text = "nach";
			this.radioButtonLogBufferReadAfter.UseVisualStyleBackColor = true;
			// 
			// radioButtonLogBufferReadBefore
			// 
			this.radioButtonLogBufferReadBefore.AutoSize = true;
			this.radioButtonLogBufferReadBefore.Checked = true;
			this.radioButtonLogBufferReadBefore.Enabled = false;
			this.radioButtonLogBufferReadBefore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButtonLogBufferReadBefore.Location = new System.Drawing.Point(6, 36);
			this.radioButtonLogBufferReadBefore.Name = "radioButtonLogBufferReadBefore";
			this.radioButtonLogBufferReadBefore.Size = new System.Drawing.Size(40, 17);
			this.radioButtonLogBufferReadBefore.TabIndex = 0;
			this.radioButtonLogBufferReadBefore.TabStop = true;
			this.radioButtonLogBufferReadBefore.Text = "vor";
			this.radioButtonLogBufferReadBefore.UseVisualStyleBackColor = true;
			// 
			// propStatusFlagsUC
			// 
			this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
			this.propStatusFlagsUC.Name = "propStatusFlagsUC";
			this.propStatusFlagsUC.PropertyId = ((BACnet.Types.BACnetPropertyID)(111));
			this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
			this.propStatusFlagsUC.TabIndex = 25;
			// 
			// ObjAttrTrendlogUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.propStatusFlagsUC);
			this.Controls.Add(this.tabControl);
			this.Name = "ObjAttrTrendlogUC";
			this.Size = new System.Drawing.Size(900, 523);
			this.tabControl.ResumeLayout(false);
			this.tabPageParamater.ResumeLayout(false);
			this.groupBoxDevObjPropRef.ResumeLayout(false);
			this.groupBoxDevObjPropRef.PerformLayout();
			this.groupBoxStopTime.ResumeLayout(false);
			this.groupBoxStopTime.PerformLayout();
			this.groupBoxStartTime.ResumeLayout(false);
			this.groupBoxStartTime.PerformLayout();
			this.tabPageEvent.ResumeLayout(false);
			this.tabPageNC.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
			this.tabPageTrend.ResumeLayout(false);
			this.tabPageTrend.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBoxLogBufferRead.ResumeLayout(false);
			this.groupBoxLogBufferRead.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogBufferReadCount)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
