/*
 * Shows a device's alarm summaries in a grid, one row per summary, with the object's name and
 * description looked up in the device's object list, its event state, and a check image for each
 * acknowledged transition. Data arrives only through the constructor or UpdateAlarmSummaryData;
 * the Refresh button raises UpdateAlarmSummary and fetches nothing itself. The context menu offers
 * acknowledgement only for selected, known, non-device objects with unacknowledged transitions,
 * and only under the WriteProperties license flag. Acknowledging reads the object's event
 * timestamps, starts a writer per transition, then clicks Refresh. Window bounds and grid layout
 * are restored on load and saved on closing in the project settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lannonex.Data.ServiceInfo;
using TenTec.Windows.iGridLib;
using BACnet;
using BACnet.Access;
using Lannonex.Data;

namespace ValbeRix
{
	internal partial class AlarmSummaryForm : Form
	{
        /// <summary>
        /// Raised by the Refresh button, and indirectly after a successful acknowledgement through
        /// PerformClick; with no subscriber the button does nothing.
        /// </summary>
        public event EventHandler UpdateAlarmSummary;

		private MainForm mainForm;
		private BACnetDeviceObject bacnetDeviceObject;
        /// <summary>
        /// Rows keep a reference to these items in their Tag, and the context menu and ackAlarms
        /// read AckedTransitions from them, so acknowledgement state is as of the last update, not
        /// live.
        /// </summary>
        private LannonexAlarmSummary[] summaries;

        /// <summary>
        /// Values equal the column indexes; they must stay aligned with the three arrays in
        /// initGrid and with the cell indexes used in refreshGrid.
        /// </summary>
        private enum ColumnTypeGrid
        {
            ObjName = 0,
            Descr = 1,
            AlarmState = 2,
            AckedTransitionsToOffN = 3,
            AckedTransitionsToF = 4,
            AckedTransitionsToN = 5,
        }

        /// <summary>
        /// Fields are assigned before initControls, which reads bacnetDeviceObject.ObjName and
        /// mainForm's property texts; the grid stays empty until OnLoad.
        /// </summary>
        public AlarmSummaryForm(BACnetDeviceObject bacnetDeviceObject, LannonexAlarmSummary[] summaries, MainForm mainForm)
		{
			this.mainForm = mainForm;
			this.bacnetDeviceObject = bacnetDeviceObject;
			this.summaries = summaries;

			InitializeComponent();
			initControls();
		}

		/// <summary>
		/// Clears and rebuilds every row, so any current selection is lost.
		/// </summary>
		public void UpdateAlarmSummaryData(LannonexAlarmSummary[] summaries)
		{
			this.summaries = summaries;
			refreshGrid();
		}

		#region Private methods

		private void initControls()
		{
			// The resource caption becomes a prefix, followed by the device object's name in
			// square brackets.
			this.Text = string.Format("{0} - [{1}]", this.Text, bacnetDeviceObject.ObjName);

			initGrid();
		}

		private void initGrid()
		{
            // The six header texts are joined with commas and split back, so the localized texts
            // must contain no comma or the captions shift out of their columns.
            string[] columnNames = (
			    mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.OBJECT_NAME) + "," +
			    mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.DESCRIPTION) + "," +
			    mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.EVENT_STATE) + "," +
			    Properties.Resources.IDS_TOOFFNORMAL + "," +
			    Properties.Resources.IDS_TOFAULT + "," +
			    Properties.Resources.IDS_TONORMAL
			    ).Split(',');

            // Pixel widths in ColumnTypeGrid order.
            int[] columnsWidths = { 250, 250, 150, 90, 70, 70 };

            // Column keys; the first one, "ObjName", is the key the initial sort uses below.
            string[] columnNamesGrid = { nameof(BACnetObject.ObjName), nameof(BACnetObject.Descr), "AlarmState", "AckedTransitionsToOffN", "AckedTransitionsToF", "AckedTransitionsToN" };

			extGrid.RowMode = true;

			extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;

			extGrid.Cols.Clear();
            // Adds a second header row only when exactly one exists, so the header ends up with
            // two rows.
            if (extGrid.Header.Rows.Count == 1) extGrid.Header.Rows.Add();

            for (int i = 0; i < columnNamesGrid.Length; i++)
            {
                iGCol col = extGrid.Cols.Add(columnNamesGrid[i], columnNames[i], columnsWidths[i]);
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;
                // The first three columns (indexes 0 to 2) span both header rows; columns 3 to 5
                // keep their own caption in row 0 under a shared caption set after the loop.
                if (i < 3) extGrid.Header.Cells[0, i].SpanRows = 2;
                switch ((ColumnTypeGrid)i)
                {
                    case ColumnTypeGrid.AlarmState:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;

                    case ColumnTypeGrid.AckedTransitionsToOffN:
                    case ColumnTypeGrid.AckedTransitionsToF:
                    case ColumnTypeGrid.AckedTransitionsToN:
                        // These columns hold no value, only an image, so they sort by image index:
                        // 0 for acknowledged, -1 for not.
                        col.SortType = iGSortType.ByImageIndex;
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        break;

                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            // The header row 1 cell at column 3 spans the three acknowledgement columns and
            // carries the ACKED_TRANSITIONS caption for all of them.
            extGrid.Header.Cells[1, 3].SpanCols = 3;
            extGrid.Header.Cells[1, 3].Value = mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.ACKED_TRANSITIONS);
            extGrid.Header.Cells[1, 3].SpanCols = 3;

            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			extGrid.Tag = columnsWidths;

			// Sorting by the object-name column; refreshGrid calls Sort again after each rebuild
			// to apply it to the new rows.
			extGrid.SortObject.Add("ObjName");
			extGrid.Sort();
		}

        /// <summary>
        /// base.OnLoad raises Load, so AlarmSummaryForm_Load applies the saved layout before the
        /// rows are filled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            refreshGrid();
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold back repainting while every row is rebuilt.
        /// </summary>
        private void refreshGrid()
        {
			extGrid.BeginUpdate();

			extGrid.Rows.Clear();

            // An empty array leaves the grid empty.
            foreach (LannonexAlarmSummary summary in this.summaries)
            {
                iGRow row = extGrid.Rows.Add();
                row.Tag = summary;

                BACnetProcessObject bacnetObj = new BACnetProcessObject(summary.ObjectID);
                // A negative result means the object is not in the device's list; BinarySearch
                // relies on that list being sorted in the order the search compares by.
                int idxOfObj = bacnetDeviceObject.BACnetDevice.BACnetObjectList.BinarySearch(bacnetObj);
                row.Cells[0].ValueType = typeof(string);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                if (idxOfObj >= 0)
                {
                    BACnetObject bacnetObject = bacnetDeviceObject.BACnetDevice.BACnetObjectList[idxOfObj];
                    row.Cells[0].Value = bacnetObject.ObjName;
                    row.Cells[1].Value = bacnetObject.Descr;
                }
                else
                {
                    // Unknown objects show their formatted object identifier and an empty
                    // description.
                    row.Cells[0].Value = ((LannonexType)summary.ObjectID).FormatDisplayString();
                    row.Cells[1].Value = string.Empty;
                }

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetEventState), (int)summary.AlarmState);

                row.Cells[3].ValueType = typeof(int);
                row.Cells[3].ReadOnly = iGBool.True;
                // The value stays null so only the image shows; index 0 is the single image in
                // imageListGrid and -1 shows none. Example: AckedTransitions ToOffNormal|ToNormal
                // gives a check in cells 3 and 5 and none in 4.
                row.Cells[3].Value = null;
                row.Cells[3].ImageIndex = ((summary.AckedTransitions & BACnet.Types.BACnetEventTransitions.ToOffNormal) == BACnet.Types.BACnetEventTransitions.ToOffNormal) ? 0 : -1;

                row.Cells[4].ValueType = typeof(bool);
                row.Cells[4].ReadOnly = iGBool.True;
                row.Cells[4].Value = null;
                row.Cells[4].ImageIndex = ((summary.AckedTransitions & BACnet.Types.BACnetEventTransitions.ToFault) == BACnet.Types.BACnetEventTransitions.ToFault) ? 0 : -1;

                row.Cells[5].ValueType = typeof(bool);
                row.Cells[5].ReadOnly = iGBool.True;
                row.Cells[5].Value = null;
                row.Cells[5].ImageIndex = ((summary.AckedTransitions & BACnet.Types.BACnetEventTransitions.ToNormal) == BACnet.Types.BACnetEventTransitions.ToNormal) ? 0 : -1;
            }

			extGrid.Sort();
			extGrid.EndUpdate();
		}

		/// <summary>
		/// The button is disabled while the subscribers run synchronously on this thread, then
		/// re-enabled.
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
            if (this.UpdateAlarmSummary != null)
            {
                this.btnRefresh.Enabled = false;

                this.UpdateAlarmSummary(this, new EventArgs());

                this.btnRefresh.Enabled = true;
            }
		}

		#endregion

		#region Form events

		/// <summary>
		/// No selection suppresses the menu. All items start disabled and stay so without the
		/// WriteProperties license flag; each transition item is enabled if any qualifying selected
		/// row still has that bit clear, and the all item if any is. Example: rows with
		/// ToOffNormal|ToFault and ToOffNormal|ToFault|ToNormal enable only the to-normal and all
		/// items.
		/// </summary>
		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (extGrid.SelectedRows.Count == 0)
			{
				e.Cancel = true;
				return;
			}

			toolStripMenuItemAckAlarmToOffNormal.Enabled = false;
			toolStripMenuItemAckAlarmToFault.Enabled = false;
			toolStripMenuItemAckAlarmToNormal.Enabled = false;
			toolStripMenuItemAckAlarmAll.Enabled = false;

            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) !=
                MainForm.LicenseActivationFlags.WriteProperties)
            {
                return;
            }

            bool hasOffNormalTransitionEnabled = false;
            bool hasFaultTransitionEnabled = false;
            bool hasNormalTransitionEnabled = false;

            foreach (iGRow row in extGrid.SelectedRows)
			{
                LannonexAlarmSummary summary = (LannonexAlarmSummary)row.Tag;
                // Device-object rows and objects missing from the device list never enable items;
                // ackAlarms skips them in the same way.
                if (summary.ObjectID.Type != BACnet.Types.BACnetObjectType.OBJECT_DEVICE)
                {
                    BACnetProcessObject bacnetObj = new BACnetProcessObject(summary.ObjectID);
                    if (bacnetDeviceObject.BACnetDevice.BACnetObjectList.BinarySearch(bacnetObj) >= 0)
                    {
                        BACnet.Types.BACnetEventTransitions transitions = summary.AckedTransitions;
                        if ((transitions & BACnet.Types.BACnetEventTransitions.ToOffNormal) == BACnet.Types.BACnetEventTransitions.NONE) hasOffNormalTransitionEnabled = true;
                        if ((transitions & BACnet.Types.BACnetEventTransitions.ToFault) == BACnet.Types.BACnetEventTransitions.NONE) hasFaultTransitionEnabled = true;
                        if ((transitions & BACnet.Types.BACnetEventTransitions.ToNormal) == BACnet.Types.BACnetEventTransitions.NONE) hasNormalTransitionEnabled = true;
                    }
                }
			}

			if (hasOffNormalTransitionEnabled)
			{
				toolStripMenuItemAckAlarmToOffNormal.Enabled = true;
				toolStripMenuItemAckAlarmAll.Enabled = true;
			}
			if (hasFaultTransitionEnabled)
			{
				toolStripMenuItemAckAlarmToFault.Enabled = true;
				toolStripMenuItemAckAlarmAll.Enabled = true;
			}
			if (hasNormalTransitionEnabled)
			{
				toolStripMenuItemAckAlarmToNormal.Enabled = true;
				toolStripMenuItemAckAlarmAll.Enabled = true;
			}
		}

		private void toolStripMenuItemAckAlarmToOffNormal_Click(object sender, EventArgs e)
		{
			ackAlarms(BACnet.Types.BACnetEventTransitions.ToOffNormal);
		}

		private void toolStripMenuItemAckAlarmToFault_Click(object sender, EventArgs e)
		{
			ackAlarms(BACnet.Types.BACnetEventTransitions.ToFault);
		}

		private void toolStripMenuItemAckAlarmToNormal_Click(object sender, EventArgs e)
		{
			ackAlarms(BACnet.Types.BACnetEventTransitions.ToNormal);
		}

		private void toolStripMenuItemAckAlarmAll_Click(object sender, EventArgs e)
		{
            ackAlarms(BACnet.Types.BACnetEventTransitions.ToAll);
        }

        /// <summary>
        /// The requested transitions are tested bit by bit, so ToAll acknowledges every one of the
        /// three that it contains and the summary still shows as unacknowledged.
        /// </summary>
        private void ackAlarms(BACnet.Types.BACnetEventTransitions ackedTransitions)
        {
            bool reloadData = false;

            try
            {
                foreach (iGRow row in extGrid.SelectedRows)
                {
                    LannonexAlarmSummary summary = (LannonexAlarmSummary)row.Tag;
                    if (summary.ObjectID.Type != BACnet.Types.BACnetObjectType.OBJECT_DEVICE)
                    {
                        BACnetProcessObject processObj = new BACnetProcessObject(summary.ObjectID);
                        int idxOfObj = bacnetDeviceObject.BACnetDevice.BACnetObjectList.BinarySearch(processObj);
                        if (idxOfObj >= 0)
                        {
                            processObj = (BACnetProcessObject)bacnetDeviceObject.BACnetDevice.BACnetObjectList[idxOfObj];

                            PropertiesReader propReader = new PropertiesReader();
                            ReadPropertiesEventArgs readResults = propReader.ReadSync(processObj, new[] { BACnet.Types.BACnetPropertyID.EVENT_TIME_STAMPS }, null);
                            // A read error jumps to the catch below, which stops processing the
                            // remaining rows; writes already started are kept, and reloadData
                            // still triggers a refresh.
                            if (readResults.IsError) throw new Exception(readResults.Error);

                            if (readResults.PropertyList.Count != 0)
                            {
                                var lannoNexTimestamps = readResults.PropertyList[0].Value;
                                if (lannoNexTimestamps != null && lannoNexTimestamps.IsArray && lannoNexTimestamps.AppDataType == LannonexType.BACnetAppDataType.BACnetTimestamp)
                                {
                                    LannonexArray<LannonexTimestamp> timestampArray = (LannonexArray<LannonexTimestamp>)lannoNexTimestamps;
                                    // The property must be a timestamp array of exactly three
                                    // entries; anything else skips the row without a message.
                                    if (timestampArray != null && timestampArray.Items.Count == 3)
                                    {
                                        if ((ackedTransitions & BACnet.Types.BACnetEventTransitions.ToOffNormal) == BACnet.Types.BACnetEventTransitions.ToOffNormal && (summary.AckedTransitions & BACnet.Types.BACnetEventTransitions.ToOffNormal) == BACnet.Types.BACnetEventTransitions.NONE)
                                        {
                                            // item[0] => OffNormal
                                            LannonexTimestamp timestamp = timestampArray.Items[0];
                                            AckAlarmWriter alarmWriter = new AckAlarmWriter();
                                            // Passes the state being acknowledged, the timestamp
                                            // of that transition and the user name from the
                                            // application settings.
                                            alarmWriter.Start(processObj, BACnet.Types.BACnetEventState.OffNormal, timestamp, MainForm.Current.AppSettings.UserName);
                                            reloadData = true;
                                        }
                                        if ((ackedTransitions & BACnet.Types.BACnetEventTransitions.ToFault) == BACnet.Types.BACnetEventTransitions.ToFault && (summary.AckedTransitions & BACnet.Types.BACnetEventTransitions.ToFault) == BACnet.Types.BACnetEventTransitions.NONE)
                                        {
                                            // item[1] => Fault
                                            LannonexTimestamp timestamp = timestampArray.Items[1];
                                            AckAlarmWriter alarmWriter = new AckAlarmWriter();
                                            alarmWriter.Start(processObj, BACnet.Types.BACnetEventState.Fault, timestamp, MainForm.Current.AppSettings.UserName);
                                            reloadData = true;
                                        }
                                        if ((ackedTransitions & BACnet.Types.BACnetEventTransitions.ToNormal) == BACnet.Types.BACnetEventTransitions.ToNormal && (summary.AckedTransitions & BACnet.Types.BACnetEventTransitions.ToNormal) == BACnet.Types.BACnetEventTransitions.NONE)
                                        {
                                            // item[2] => Normal
                                            LannonexTimestamp timestamp = timestampArray.Items[2];
                                            AckAlarmWriter alarmWriter = new AckAlarmWriter();
                                            alarmWriter.Start(processObj, BACnet.Types.BACnetEventState.Normal, timestamp, MainForm.Current.AppSettings.UserName);
                                            reloadData = true;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            if (reloadData)
            {
                // Goes through btnRefresh_Click, so UpdateAlarmSummary subscribers get a chance to
                // supply fresh summaries.
                btnRefresh.PerformClick();
            }

        }

        #endregion

        /// <summary>
        /// Bounds and layout are restored only when the stored strings are not blank.
        /// </summary>
        private void AlarmSummaryForm_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.AlarmSummaryFrame))
            {
                ALROREN.Common.FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.AlarmSummaryFrame);
            }
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.AlarmSummaryGridColumns))
            {
                extGrid.SetLayout(MainForm.Current.PrjSettings.AlarmSummaryGridColumns);
            }
        }

        /// <summary>
        /// Saves bounds and column layout every time closing is raised, for AlarmSummaryForm_Load
        /// to read back on the next open.
        /// </summary>
        private void AlarmSummaryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.Current.PrjSettings.AlarmSummaryFrame = ALROREN.Common.FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.AlarmSummaryGridColumns = this.extGrid.GetLayout();
        }
    }
}
