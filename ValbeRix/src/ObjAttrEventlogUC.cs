/*
 * Backs the panel for an event-log object. It shows the start and stop time properties, lets the
 * user write them back, and reads the device's log buffer on demand. updateControls walks the
 * object's property list to fill the start/stop groups, then takes the read-count limit and a
 * fill-level percentage from the buffer-size and record-count fields. A read starts a
 * BACnetEventLogBufferReader, which can be limited by a start time and a signed count; its
 * completion handler stores the records in logRecords and fills the summary boxes. The
 * record-count box's text change then enables the list button, which opens the stored records in a
 * dialog.
 */
using System;
using System.Windows.Forms;

using Lannonex.Data;

using BACnet;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.Types;

namespace ValbeRix
{
    public partial class ObjAttrEventlogUC : ObjAttrUserControl
    {
        /// <summary>
        /// Null until the first read completes without a reported error. The list button stays
        /// disabled until the count box shows more than 0, so the dialog gets an array from a
        /// finished read.
        /// </summary>
        private LannonexEventLogRecord[] logRecords;
        /// <summary>
        /// Last known buffer size. It starts at 9999 and is replaced by updateControls once the
        /// buffer-size field parses. It is shared by initControls, updateControls and the read-all
        /// checkbox handler.
        /// </summary>
        private uint bufferSize;

        public ObjAttrEventlogUC()
        {
            InitializeComponent();

            bufferSize = 9999;

            this.HandleDestroyed += new System.EventHandler(this.ObjAttrEventlogUC_HandleDestroyed);
        }

        private void ObjAttrEventlogUC_HandleDestroyed(object sender, EventArgs e)
        {
        }

        protected override void initControls()
        {
            this.ActiveControl = tabControl;
            tabControl.SelectedTab = tabPageTrend;

            groupBoxStartTime.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.StartTime);
            groupBoxStopTime.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.StopTime);

            // Maximum is raised before Value is assigned, because NumericUpDown rejects a Value
            // above Maximum. Its default Maximum of 100 would not fit 9999.
            numericUpDownLogBufferReadCount.Minimum = 1;
            numericUpDownLogBufferReadCount.Maximum = Decimal.MaxValue;
            numericUpDownLogBufferReadCount.Value = bufferSize;

            toolTip.SetToolTip(this.buttonWriteStartTime, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(this.buttonWriteStopTime, Properties.Resources.IDS_SEND);

            toolTip.SetToolTip(this.buttonShowEventlogBufferList, Properties.Resources.IDS_LIST);
            toolTip.SetToolTip(this.buttonReadLogBuffer, Properties.Resources.IDS_READ_LOGBUFFER);

            // Flag test: both write buttons stay enabled only when the WriteProperties bit is set
            // in the license flags.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties)
                != MainForm.LicenseActivationFlags.WriteProperties)
            {
                buttonWriteStartTime.Enabled = false;
                buttonWriteStopTime.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the start/stop properties from objAttrInfo.PropertyList into their groups. Each
        /// group is enabled only when its value is a non-null DateTime; any other property falls
        /// through to default.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bnObj = objAttrInfo.BACnetObject;

            foreach (var prop in objAttrInfo.PropertyList)
            {
                LannonexType propValue = prop.Value;

                switch (prop.PropertyId)
                {
                    case BACnetPropertyID.StartTime:
                        if ((propValue != null) && (propValue.AppDataType == LannonexType.BACnetAppDataType.DateTime))
                        {
                            groupBoxStartTime.Enabled = true;

                            LannonexDateTime startTime = (LannonexDateTime)propValue;
                            // Skips the refresh while the user has focus on one of the start-time
                            // controls, so values being edited are not overwritten.
                            if ((this.ActiveControl != this.checkBoxStartTimeActive)
                                && (this.ActiveControl != this.dateTimePickerStartDate)
                                && (this.ActiveControl != this.dateTimePickerStartTime))
                            {
                                // A fully specified date and time counts as active and is shown in
                                // both pickers. Any wildcard in either part leaves the checkbox
                                // cleared and the pickers disabled, and the old picker values
                                // stay.
                                if (!startTime.Date.HasWildcards && !startTime.Time.HasWildcards)
                                {
                                    checkBoxStartTimeActive.Checked = true;
                                    dateTimePickerStartDate.Enabled = true;
                                    dateTimePickerStartTime.Enabled = true;
                                    dateTimePickerStartDate.Value = startTime.ToDateTime();
                                    dateTimePickerStartTime.Value = startTime.ToDateTime();
                                }
                                else
                                {
                                    checkBoxStartTimeActive.Checked = false;
                                    dateTimePickerStartDate.Enabled = false;
                                    dateTimePickerStartTime.Enabled = false;
                                }
                            }
                        }
                        break;

                    case BACnetPropertyID.StopTime:
                        if ((propValue != null) && (propValue.AppDataType == LannonexType.BACnetAppDataType.DateTime))
                        {
                            groupBoxStopTime.Enabled = true;

                            LannonexDateTime stopTime = (LannonexDateTime)propValue;
                            // Same focus guard and wildcard rule as for the start time.
                            if ((this.ActiveControl != this.checkBoxStopTimeActive)
                                && (this.ActiveControl != this.dateTimePickerStopDate)
                                && (this.ActiveControl != this.dateTimePickerStopTime))
                            {
                                if (!stopTime.Date.HasWildcards && !stopTime.Time.HasWildcards)
                                {
                                    checkBoxStopTimeActive.Checked = true;
                                    dateTimePickerStopDate.Enabled = true;
                                    dateTimePickerStopTime.Enabled = true;
                                    dateTimePickerStopDate.Value = stopTime.ToDateTime();
                                    dateTimePickerStopTime.Value = stopTime.ToDateTime();
                                }
                                else
                                {
                                    checkBoxStopTimeActive.Checked = false;
                                    dateTimePickerStopDate.Enabled = false;
                                    dateTimePickerStopTime.Enabled = false;
                                }
                            }
                        }
                        break;

                                           
                    default:
                        break;
                }
            } 
            // Fill level is integer percent, truncated: 250 records in a buffer of 1000 gives
            // 25000 / 1000 = 25 %, and 999 of 1000 gives 99 %.
            uint fillLevel = 0;
            try
            {
                string bufferSizeSTR = textBoxUCBufferSize.GetText();
                string recordCountSTR = textBoxUCRecordCount.GetText();

                // An empty buffer-size field leaves bufferSize unchanged and the level at 0. Text
                // that does not parse, or that is too large for uint, throws and is swallowed by
                // the catch, which also leaves the level at 0.
                if (!String.IsNullOrWhiteSpace(bufferSizeSTR))
                {
                    bufferSize = Convert.ToUInt32(bufferSizeSTR);
                    // A size of 0 does not lower the read-count Maximum, and the ternary below
                    // keeps the division by 0 from running.
                    if (bufferSize >= 1)
                    {
                        numericUpDownLogBufferReadCount.Maximum = bufferSize;
                    }
                    if (!String.IsNullOrWhiteSpace(recordCountSTR))
                    {
                        UInt32 recordCount = Convert.ToUInt32(recordCountSTR);
                        fillLevel = bufferSize > 0 ? ((recordCount * 100) / bufferSize) : (uint)0;
                    }
                }
            }
            catch (Exception)
            { }
            labelLogBufferReadFillLevel.Text = String.Format("{0} %", fillLevel);         
        }


        private void buttonWriteStartTime_Click(object sender, EventArgs e)
        {
            // When the box is unchecked, the default LannonexDateTime is written in place of the picker
            // values, which clears the start time on the device.
            LannonexDateTime dateTime = new LannonexDateTime();

            if (checkBoxStartTimeActive.Checked)
            {
                dateTime = new LannonexDateTime(new LannonexDate(dateTimePickerStartDate.Value), new LannonexTime(dateTimePickerStartTime.Value));
            }

            // Writes StartTime through the hosting form.
            iObjAttrForm.WriteProperty(BACnetPropertyID.StartTime, dateTime,null,true);
        }

        private void buttonWriteStopTime_Click(object sender, EventArgs e)
        {
            // Mirrors the start-time write: an unchecked box sends the default LannonexDateTime.
            LannonexDateTime dateTime = new LannonexDateTime();

            if (checkBoxStopTimeActive.Checked)
            {
                dateTime = new LannonexDateTime(new LannonexDate(dateTimePickerStopDate.Value), new LannonexTime(dateTimePickerStopTime.Value));
            }

            iObjAttrForm.WriteProperty(BACnetPropertyID.StopTime, dateTime, null, true);
        }

        private void buttonReadLogBuffer_Click(object sender, EventArgs e)
        {
            BACnetObject bnObj = objAttrInfo.BACnetObject;

            LannonexObjectIdentifier objId = new LannonexObjectIdentifier(bnObj.ObjId.Type, bnObj.ObjId.InstNum);
            BACnetEventLogBufferReader eventLogBufferReader = new BACnetEventLogBufferReader(new BACnetAddress(bnObj.BACnetDevice.Address), objId);
            // With "Alles" checked no time or count is set on the reader. Otherwise the count is
            // signed by direction: 50 with "vor" becomes -50, and with "nach" it stays +50.
            if (!checkBoxLogBufferReadAll.Checked)
            {
                int recordCount = radioButtonLogBufferReadBefore.Checked ? ((int)numericUpDownLogBufferReadCount.Value) * -1 : ((int)numericUpDownLogBufferReadCount.Value);
                // Only the time picker's value is used. The ValueChanged pair below keeps it equal
                // to the date picker, so it holds the full date and time.
                LannonexDateTime fromTime = new LannonexDateTime(dateTimePickerLogBufferReadStartTime.Value);

                eventLogBufferReader.InitByTime2(fromTime, recordCount);
            }

            // The handler is attached before Start so the reader's completion always has a
            // handler.
            eventLogBufferReader.ReaderCompleted += eventLogBufferReader_ReaderCompleted;
            eventLogBufferReader.Start(128);
        }

        private delegate void EventLogBufferReaderCompletedDelegate(object sender, BACnetEventLogBufferReaderCompletedEventArgs e);
        private void eventLogBufferReader_ReaderCompleted(object sender, BACnetEventLogBufferReaderCompletedEventArgs e)
        {
            // A completion arriving after the panel's handle is gone has nothing left to update.
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                EventLogBufferReaderCompletedDelegate d = new EventLogBufferReaderCompletedDelegate(eventLogBufferReader_ReaderCompleted);
                // The event may arrive on a worker thread. Invoke runs this same method again on
                // the UI thread and blocks until it returns; the first call then stops here.
                this.Invoke(d, new object[] { sender, e });
                return;
            }

            // On a failure with details a warning is shown and the earlier records and summary
            // stay as they were.
            if (!e.Succeeded && (e.ErrorDetails != null))
            {
                MessageBox.Show(this, e.ErrorDetails.ToString(), Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            logRecords = e.LogRecords;

            textBoxLogBufferRecordFromDate.Text = "";
            textBoxLogBufferRecordFromTime.Text = "";
            textBoxLogBufferRecordToDate.Text = "";
            textBoxLogBufferRecordToTime.Text = "";

            // Setting this text raises TextChanged, which enables the list button when the count
            // is above 0.
            textBoxLogBufferRecordCount.Text = logRecords.Length.ToString();

            if (logRecords.Length > 0)
            {
                DateTime from, to;

                // From and To come from the first and last records in the order the reader
                // returned them. An empty result leaves all four boxes blank.
                from = logRecords[0].TimeStamp.ToDateTime();
                textBoxLogBufferRecordFromDate.Text = from.ToShortDateString();
                textBoxLogBufferRecordFromTime.Text = from.ToShortTimeString();

                to = logRecords[logRecords.Length - 1].TimeStamp.ToDateTime();
                textBoxLogBufferRecordToDate.Text = to.ToShortDateString();
                textBoxLogBufferRecordToTime.Text = to.ToShortTimeString();
            }
        }

        private void buttonShowEventlogBufferList_Click(object sender, EventArgs e)
        {
            // The dialog is modal and owned by this panel, and it receives the array from the last
            // completed read.
            EventLogBufferForm logBufferForm = new EventLogBufferForm(logRecords, objAttrInfo);
            logBufferForm.ShowDialog(this);
        }

        private void checkBoxLogBufferReadAll_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBoxLogBufferReadAll.Checked;

            radioButtonLogBufferReadBefore.Enabled = !check;
            radioButtonLogBufferReadAfter.Enabled = !check;
            labelLogBufferReadStartTime.Enabled = !check;
            dateTimePickerLogBufferReadStartDate.Enabled = !check;
            dateTimePickerLogBufferReadStartTime.Enabled = !check;
            labelLogBufferReadCount.Enabled = !check;
            numericUpDownLogBufferReadCount.Enabled = !check;

            // Rechecking "all" resets the count to the last known buffer size, when that is not 0.
            if (check && bufferSize >= 1) numericUpDownLogBufferReadCount.Value = bufferSize;
        }

        private void checkBoxStartTimeActive_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox only toggles the pickers. Nothing is sent until the write button is
            // pressed.
            bool check = checkBoxStartTimeActive.Checked;

            dateTimePickerStartDate.Enabled = check;
            dateTimePickerStartTime.Enabled = check;
        }

        private void checkBoxStopTimeActive_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBoxStopTimeActive.Checked;

            dateTimePickerStopDate.Enabled = check;
            dateTimePickerStopTime.Enabled = check;
        }

        private void dateTimePickerLogBufferReadStartDate_ValueChanged(object sender, EventArgs e)
        {
            // The two read-start pickers mirror each other's full DateTime. Assigning an equal
            // value raises no further ValueChanged, so the pair settles after one copy.
            dateTimePickerLogBufferReadStartTime.Value = dateTimePickerLogBufferReadStartDate.Value;
        }

        private void dateTimePickerLogBufferReadStartTime_ValueChanged(object sender, EventArgs e)
        {
            dateTimePickerLogBufferReadStartDate.Value = dateTimePickerLogBufferReadStartTime.Value;
        }

        private void textBoxLogBufferRecordCount_TextChanged(object sender, EventArgs e)
        {
            // The text is only ever set from an array length or the designer's "0", so it parses
            // as a non-negative integer.
            if (Convert.ToInt32(textBoxLogBufferRecordCount.Text) > 0)
            {
                buttonShowEventlogBufferList.Enabled = true;
            }
            else
            {
                buttonShowEventlogBufferList.Enabled = false;
            }
        }
    }
}
