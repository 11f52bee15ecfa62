/*
 * Shows a device's event summaries in a grid with a two-row header and lets the user acknowledge
 * transitions that are not yet acknowledged on the selected rows. The constructor stores the
 * device and the summary array, then initGrid builds the sixteen columns; OnLoad fills the rows
 * through refreshGrid, and UpdateEventSummaryData replaces the array and refills them. The refresh
 * button does not reload anything itself: it raises UpdateEventSummary for whoever supplies fresh
 * data. Acknowledgement runs through contextMenuStrip_Opening, which enables the menu items, and
 * ackAlarms, which starts one AckAlarmWriter per transition and then clicks refresh. Window bounds
 * and grid column layout are restored from project settings on load and saved back on close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BACnet;
using BACnet.Types;

namespace ValbeRix
{
    internal partial class EventInformationForm : Form
    {
        /// <summary>
        /// Device whose object list resolves names and descriptions in refreshGrid and decides
        /// which rows can be acknowledged; assigned once in the constructor.
        /// </summary>
        private BACnetDeviceObject bacnetDeviceObject;
        /// <summary>
        /// Summaries currently shown, one grid row each; every row's Tag points to an element of
        /// this array, so replacing it only takes effect after refreshGrid rebuilds the rows.
        /// </summary>
        private Lannonex.Data.ServiceInfo.LannonexEventSummary[] summaries;

        /// <summary>
        /// Raised only by the refresh button; with no subscriber, clicking refresh (including the
        /// one ackAlarms performs) does nothing.
        /// </summary>
        public event EventHandler UpdateEventSummary;

        public EventInformationForm(
            BACnetDeviceObject bacnetDeviceObject,
            Lannonex.Data.ServiceInfo.LannonexEventSummary[] summaries)
        {
            // Both fields are set before initControls, which reads bacnetDeviceObject.ObjName for
            // the caption; rows are not filled here but in OnLoad.
            this.bacnetDeviceObject = bacnetDeviceObject;
            this.summaries = summaries;
            InitializeComponent();
            this.initControls();
        }

        #region Methods

        /// <summary>
        /// Replaces the whole array and rebuilds every row, so the current selection is lost
        /// because refreshGrid clears all rows first.
        /// </summary>
        public void UpdateEventSummaryData(Lannonex.Data.ServiceInfo.LannonexEventSummary[] summaries)
        {
            this.summaries = summaries;
            this.refreshGrid();
        }

        /// <summary>
        /// Grid control initialization.
        /// </summary>
        private void initControls()
        {
            // Appends the device name to the designer caption, e.g. caption "X" and ObjName "Y"
            // give "X - [Y]".
            this.Text = string.Format("{0} - [{1}]", this.Text, this.bacnetDeviceObject.ObjName);
            
            this.initGrid();                      
        }

        /// <summary>        
        /// Инициализация таблицы событий.
        /// </summary>
        private void initGrid()
        {
            // Titles are joined with commas and split back into an array, so none of the texts may
            // contain a comma; an extra comma would add an entry and shift every later title one
            // column to the right. The three transition titles appear four times, once per group,
            // because the group name goes into the second header row instead.
            string[] columnTitles = (
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME) + "," +
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_DESCRIPTION) + "," +
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_EVENT_STATE) + "," +
                MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_NOTIFY_TYPE) + "," +
                Properties.Resources.IDS_TOOFFNORMAL + "," + Properties.Resources.IDS_TOFAULT + "," + Properties.Resources.IDS_TONORMAL + "," +
                Properties.Resources.IDS_TOOFFNORMAL + "," + Properties.Resources.IDS_TOFAULT + "," + Properties.Resources.IDS_TONORMAL + "," +
                Properties.Resources.IDS_TOOFFNORMAL + "," + Properties.Resources.IDS_TOFAULT + "," + Properties.Resources.IDS_TONORMAL + "," +
                Properties.Resources.IDS_TOOFFNORMAL + "," + Properties.Resources.IDS_TOFAULT + "," + Properties.Resources.IDS_TONORMAL).Split(',');

            // Widths in pixels, in the same order as columnKeys and ColumnTypeGrid.
            int[] columnWidths = new int[] {
                200, // ObjName
                200, // Descr 
                100, // EventState 
                80, // NotifyType 
                90, // AckedTransitionsToOffN 
                70, // AckedTransitionsToF 
                70, // AckedTransitionsToN 
                120, // EventTimeStampToOffN 
                120, // EventTimeStampToF 
                120, // EventTimeStampToN 
                90, // EventEnableToOffN 
                70, // EventEnableToF 
                70, // EventEnableToN 
                90, // EventPrioritiesToOffN 
                70, // EventPrioritiesToF 
                70, // EventPrioritiesToN 
            };

            // Position i must equal ColumnTypeGrid value i, because refreshGrid addresses cells by
            // (int)ColumnTypeGrid rather than by key.
            string[] columnKeys = new string[] {
                "ObjName",
                "Descr",
                "EventState",
                "NotifyType",
                "AckedTransitionsToOffN",
                "AckedTransitionsToF",
                "AckedTransitionsToN",
                "EventTimeStampToOffN",
                "EventTimeStampToF",
                "EventTimeStampToN",
                "EventEnableToOffN",
                "EventEnableToF",
                "EventEnableToN",
                "EventPrioritiesToOffN",
                "EventPrioritiesToF",
                "EventPrioritiesToN",
            };

            this.extGrid.RowMode = true;
            this.extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.ExtendOnTextCol;

            // Columns are cleared before adding; the second header row is added only when exactly
            // one exists, so the header ends with two rows.
            this.extGrid.Cols.Clear();
            if (this.extGrid.Header.Rows.Count == 1)
                this.extGrid.Header.Rows.Add();

            this.extGrid.DefaultRow.Height = 19;
            for (int i = 0; i < columnKeys.Length; i++)
            {
                // Adds a column with its key, title and width; Auto sort and a 30-pixel minimum
                // apply to every column before the switch below adjusts some of them.
                TenTec.Windows.iGridLib.iGCol col = this.extGrid.Cols.Add(columnKeys[i], columnTitles[i], columnWidths[i]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                col.MinWidth = 30;

                // The first four columns (ObjName to NotifyType) belong to no group, so their
                // title cell spans both header rows; columns 4 and above leave the second row free
                // for the group caption.
                if (i < (int)ColumnTypeGrid.AckedTransitionsToOffN)
                    this.extGrid.Header.Cells[0, i].SpanRows = 2;

                // Chooses alignment per column kind: text values that are short or fixed-format
                // are centred, image-only columns are centred and sorted differently, and the
                // remaining name and description columns are left-aligned.
                switch ((ColumnTypeGrid)i)
                {
                    case ColumnTypeGrid.EventState:
                    case ColumnTypeGrid.NotifyType:
                    case ColumnTypeGrid.EventTimeStampToOffN:
                    case ColumnTypeGrid.EventTimeStampToF:
                    case ColumnTypeGrid.EventTimeStampToN:
                    case ColumnTypeGrid.EventPrioritiesToOffN:
                    case ColumnTypeGrid.EventPrioritiesToF:
                    case ColumnTypeGrid.EventPrioritiesToN:

                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGrid.AckedTransitionsToOffN:
                    case ColumnTypeGrid.AckedTransitionsToF:
                    case ColumnTypeGrid.AckedTransitionsToN:
                    case ColumnTypeGrid.EventEnableToOffN:
                    case ColumnTypeGrid.EventEnableToF:
                    case ColumnTypeGrid.EventEnableToN:
                        // These six columns hold no value, only an image (see refreshGrid), and
                        // use the CheckMark sort type instead of Auto.
                        col.SortType = TenTec.Windows.iGridLib.iGSortType.CheckMark;
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        break;

                }

                // Each column's Tag carries its ColumnTypeGrid value, so code can identify a
                // column without relying on its key.
                this.extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            // Group captions start at columns 4, 7, 10 and 13 and each spans three columns; these
            // literals are the first columns of the AckedTransitions, EventTimeStamp, EventEnable
            // and EventPriorities groups in ColumnTypeGrid and must change if that enum is
            // reordered.
            this.extGrid.Header.Cells[1, 4].SpanCols = 3;
            this.extGrid.Header.Cells[1, 4].Value = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
            this.extGrid.Header.Cells[1, 7].SpanCols = 3;
            this.extGrid.Header.Cells[1, 7].Value = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_EVENT_TIME_STAMPS);
            this.extGrid.Header.Cells[1, 10].SpanCols = 3;
            this.extGrid.Header.Cells[1, 10].Value = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_EVENT_ENABLE);
            this.extGrid.Header.Cells[1, 13].SpanCols = 3;
            this.extGrid.Header.Cells[1, 13].Value = Properties.Resources.IDS_EVENT_PRIORITIES;
            
            this.extGrid.GridLines.Horizontal.Color = System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.Vertical.Color = System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalExtended.Color = System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalExtended.Color = System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalLastRow.Color = System.Drawing.SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalLastCol.Color = System.Drawing.SystemColors.ControlLight;

            // The width array is kept on the grid's Tag.
            this.extGrid.Tag = columnWidths;

            // Sets the initial sort to the object-name column; refreshGrid sorts again after each
            // fill so new rows follow the current sort order.
            this.extGrid.SortObject.Add("ObjName");
            this.extGrid.Sort();
        }

        #endregion

        /// <summary>
        /// base.OnLoad raises the Load event, so EventInformationForm_Load restores the saved
        /// bounds and column layout before the rows are filled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.refreshGrid();
        }

        #region Private instance methods

        /// <summary>
        /// Rebuilds all rows from the summaries between BeginUpdate and EndUpdate so the grid
        /// repaints once. Each row's Tag holds its summary, which contextMenuStrip_Opening and
        /// ackAlarms read back from the selection.
        /// </summary>
        private void refreshGrid()
        {
            this.extGrid.BeginUpdate();
            this.extGrid.Rows.Clear();
            foreach (Lannonex.Data.ServiceInfo.LannonexEventSummary summary in this.summaries)
            {
                TenTec.Windows.iGridLib.iGRow _row = this.extGrid.Rows.Add();
                _row.Tag = summary;

                // BinarySearch looks the object up by ID in the device's object list and depends
                // on that list being sorted in the order its comparison uses; a negative index
                // means not found.
                BACnetProcessObject searchObject = new BACnetProcessObject(summary.ObjectID);
                int searchIndex = this.bacnetDeviceObject.BACnetDevice.BACnetObjectList.BinarySearch(searchObject);
                _row.Cells[(int)ColumnTypeGrid.ObjName].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.ObjName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.Descr].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.Descr].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // Found objects show their name and description; otherwise the name column shows
                // the formatted object ID and the description stays empty.
                if (searchIndex >= 0)
                {
                    BACnetObject item = this.bacnetDeviceObject.BACnetDevice.BACnetObjectList[searchIndex];
                    _row.Cells[(int)ColumnTypeGrid.ObjName].Value = item.ObjName;
                    _row.Cells[(int)ColumnTypeGrid.Descr].Value = item.Descr;
                }
                else
                {
                    _row.Cells[(int)ColumnTypeGrid.ObjName].Value = summary.ObjectID.FormatDisplayString();
                    _row.Cells[(int)ColumnTypeGrid.Descr].Value = string.Empty;
                }

                _row.Cells[(int)ColumnTypeGrid.EventState].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.EventState].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // The numeric event state is turned into display text through the BACnetEventState
                // enumeration.
                _row.Cells[(int)ColumnTypeGrid.EventState].Value = Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventState), (int)summary.EventState);
                
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToOffN].ValueType = typeof(int);
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToOffN].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToOffN].Value = null;
                // AckedTransitions is a bit set: 1 for to-offnormal, 2 for to-fault, 4 for
                // to-normal. A set bit shows image 0 (the green check in imageListGrid), a clear
                // bit shows none (-1). Example: value 5 checks the OffNormal and Normal columns
                // and leaves Fault blank.
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToOffN].ImageIndex = ((int)summary.AckedTransitions & 1) == 1 ? 0 : -1;

                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToF].ValueType = typeof(int);
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToF].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToF].Value = null;
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToF].ImageIndex = ((int)summary.AckedTransitions & 2) == 2 ? 0 : -1;

                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToN].ValueType = typeof(int);
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToN].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToN].Value = null;
                _row.Cells[(int)ColumnTypeGrid.AckedTransitionsToN].ImageIndex = ((int)summary.AckedTransitions & 4) == 4 ? 0 : -1;
                
                _row.Cells[(int)ColumnTypeGrid.EventTimeStampToOffN].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.EventTimeStampToOffN].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // EventTimeStamps entries 0, 1 and 2 belong to the offnormal, fault and normal
                // transitions; a null entry shows as an empty cell, but the array itself must hold
                // at least three entries.
                _row.Cells[(int)ColumnTypeGrid.EventTimeStampToOffN].Value = summary.EventTimeStamps[0] == null ? "" : summary.EventTimeStamps[0].FormatDisplayString();
                
                _row.Cells[(int)ColumnTypeGrid.EventTimeStampToF].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.EventTimeStampToF].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.EventTimeStampToF].Value = summary.EventTimeStamps[1] == null ? "" : summary.EventTimeStamps[1].FormatDisplayString();

                _row.Cells[(int)ColumnTypeGrid.EventTimeStampToN].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.EventTimeStampToN].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.EventTimeStampToN].Value = summary.EventTimeStamps[2] == null ? "" : summary.EventTimeStamps[2].FormatDisplayString();
                
                _row.Cells[(int)ColumnTypeGrid.NotifyType].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.NotifyType].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.NotifyType].Value = Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetNotifyType), (int)summary.NotifyType);
                
                _row.Cells[(int)ColumnTypeGrid.EventEnableToOffN].ValueType = typeof(int);
                _row.Cells[(int)ColumnTypeGrid.EventEnableToOffN].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.EventEnableToOffN].Value = null;
                // EventEnable uses the same three-bit layout as AckedTransitions: 1 offnormal, 2
                // fault, 4 normal.
                _row.Cells[(int)ColumnTypeGrid.EventEnableToOffN].ImageIndex = ((int)summary.EventEnable & 1) == 1 ? 0 : -1;
               
                _row.Cells[(int)ColumnTypeGrid.EventEnableToF].ValueType = typeof(int);
                _row.Cells[(int)ColumnTypeGrid.EventEnableToF].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.EventEnableToF].Value = null;
                _row.Cells[(int)ColumnTypeGrid.EventEnableToF].ImageIndex = ((int)summary.EventEnable & 2) == 2 ? 0 : -1;

                _row.Cells[(int)ColumnTypeGrid.EventEnableToN].ValueType = typeof(int);
                _row.Cells[(int)ColumnTypeGrid.EventEnableToN].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.EventEnableToN].Value = null;
                _row.Cells[(int)ColumnTypeGrid.EventEnableToN].ImageIndex = ((int)summary.EventEnable & 4) == 4 ? 0 : -1;
                
                _row.Cells[(int)ColumnTypeGrid.EventPrioritiesToOffN].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.EventPrioritiesToOffN].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // Priorities entries 0 to 2 follow the same transition order and are stored as
                // text.
                _row.Cells[(int)ColumnTypeGrid.EventPrioritiesToOffN].Value = summary.Priorities[0].ToString();

                _row.Cells[(int)ColumnTypeGrid.EventPrioritiesToF].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.EventPrioritiesToF].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.EventPrioritiesToF].Value = summary.Priorities[1].ToString();

                _row.Cells[(int)ColumnTypeGrid.EventPrioritiesToN].ValueType = typeof(string);
                _row.Cells[(int)ColumnTypeGrid.EventPrioritiesToN].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                _row.Cells[(int)ColumnTypeGrid.EventPrioritiesToN].Value = summary.Priorities[2].ToString();
            }
            // Sorts again so the freshly added rows follow the active sort order before repainting
            // resumes.
            this.extGrid.Sort();
            this.extGrid.EndUpdate();
        }

        #endregion

        /// <summary>
        /// Values 0 to 15 are the grid column indices; the order must match columnKeys,
        /// columnTitles, columnWidths and the group caption positions in initGrid.
        /// </summary>
        private enum ColumnTypeGrid
        {
            ObjName,
            Descr,
            EventState,
            NotifyType,

            AckedTransitionsToOffN,
            AckedTransitionsToF,
            AckedTransitionsToN,

            EventTimeStampToOffN,
            EventTimeStampToF,
            EventTimeStampToN,

            EventEnableToOffN,
            EventEnableToF,
            EventEnableToN,

            EventPrioritiesToOffN,
            EventPrioritiesToF,
            EventPrioritiesToN
        }
        #region Private event handlers

        /// <summary>
        /// The button is disabled while the subscribers run synchronously, so it cannot be clicked
        /// again during a reload.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (this.UpdateEventSummary != null)
            {
                this.btnRefresh.Enabled = false;
                this.UpdateEventSummary(this, new EventArgs());
                this.btnRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// Cancels the menu when nothing is selected. Otherwise all four items start disabled and
        /// stay so unless the license carries WriteProperties. Each usable selected row then
        /// enables the items for its transitions that are not yet acknowledged, and "All" is
        /// enabled whenever any one of them is. Example: a single row with TO_OFFNORMAL and
        /// TO_NORMAL acknowledged enables only the fault item and "All".
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(this.extGrid.SelectedRows.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            this.toolStripMenuItemAckAlarmToOffNormal.Enabled = false;
            this.toolStripMenuItemAckAlarmToFault.Enabled = false;
            this.toolStripMenuItemAckAlarmToNormal.Enabled = false;
            this.toolStripMenuItemAckAlarmAll.Enabled = false;

            // All bits of WriteProperties must be set in LicenseActivation; without them the
            // submenu still opens, but every item stays disabled.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
                return;

            bool enabledToOffNormal = false;
            bool enabledToFault = false;
            bool enabledToNormal = false;

            foreach(TenTec.Windows.iGridLib.iGRow row in this.extGrid.SelectedRows)
            {
                Lannonex.Data.ServiceInfo.LannonexEventSummary eventSummary = (Lannonex.Data.ServiceInfo.LannonexEventSummary)row.Tag;

                // Device-object rows and objects missing from the device list are skipped, using
                // the same tests ackAlarms applies, so an item is enabled only if ackAlarms would
                // act on at least one row.
                if (eventSummary.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
                    continue;

                BACnetProcessObject searchObject = new BACnetProcessObject(eventSummary.ObjectID);
                if (this.bacnetDeviceObject.BACnetDevice.BACnetObjectList.BinarySearch(searchObject) < 0)
                    continue;

                BACnetEventTransitions ackedTransitions = eventSummary.AckedTransitions;
                if((ackedTransitions & BACnetEventTransitions.TO_OFFNORMAL) == 0)
                    enabledToOffNormal = true;

                if ((ackedTransitions & BACnetEventTransitions.TO_FAULT) == 0)
                    enabledToFault = true;

                if ((ackedTransitions & BACnetEventTransitions.TO_NORMAL) == 0)
                    enabledToNormal = true;
            }

            if (enabledToOffNormal)
            {
                this.toolStripMenuItemAckAlarmToOffNormal.Enabled = true;
                this.toolStripMenuItemAckAlarmAll.Enabled = true;
            }

            if (enabledToFault)
            {
                this.toolStripMenuItemAckAlarmToFault.Enabled = true;
                this.toolStripMenuItemAckAlarmAll.Enabled = true;
            }

            if (enabledToNormal)
            {
                this.toolStripMenuItemAckAlarmToNormal.Enabled = true;
                this.toolStripMenuItemAckAlarmAll.Enabled = true;
            }
        }

        /// <summary>
        /// Each menu handler passes the transition bits to acknowledge; the "All" handler combines
        /// all three, and ackAlarms sends only those still unacknowledged.
        /// </summary>
        private void toolStripMenuItemAckAlarmToOffNormal_Click(object sender, EventArgs e)
        {
            this.ackAlarms(BACnetEventTransitions.TO_OFFNORMAL);
        }

        private void toolStripMenuItemAckAlarmToFault_Click(object sender, EventArgs e)
        {
            this.ackAlarms(BACnetEventTransitions.TO_FAULT);
        }

        private void toolStripMenuItemAckAlarmToNormal_Click(object sender, EventArgs e)
        {
            this.ackAlarms(BACnetEventTransitions.TO_NORMAL);
        }
        
        private void toolStripMenuItemAckAlarmAll_Click(object sender, EventArgs e)
        {
            this.ackAlarms(BACnetEventTransitions.TO_OFFNORMAL | BACnetEventTransitions.TO_FAULT | BACnetEventTransitions.TO_NORMAL);           
        }

        /// <summary>
        /// For each selected row, skips device objects, objects not in the device list and
        /// summaries without exactly three timestamps. Then, for each requested transition that the
        /// summary has not yet acknowledged, it starts a new AckAlarmWriter with the list object,
        /// the matching event state, that transition's timestamp and the current user name.
        /// Example: requesting all three on a row whose AckedTransitions is TO_FAULT starts writers
        /// for OffNormal and Normal only.
        /// </summary>
        private void ackAlarms(BACnetEventTransitions ackedTransitions)
        {
            bool refreshGrid = false;
            try
            {
                foreach (TenTec.Windows.iGridLib.iGRow row in this.extGrid.SelectedRows)
                {
                    Lannonex.Data.ServiceInfo.LannonexEventSummary eventSummary = (Lannonex.Data.ServiceInfo.LannonexEventSummary)row.Tag;
                    if (eventSummary.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
                        continue;

                    BACnetProcessObject searchObject = new BACnetProcessObject(eventSummary.ObjectID);
                    int index = this.bacnetDeviceObject.BACnetDevice.BACnetObjectList.BinarySearch(searchObject);
                    if (index < 0)
                        continue;

                    // Uses the instance stored in the device list instead of the search key; the
                    // list element must be a BACnetProcessObject, otherwise the cast throws and
                    // the catch below reports it.
                    searchObject = (BACnetProcessObject)this.bacnetDeviceObject.BACnetDevice.BACnetObjectList[index];
                    // The length check guarantees the indices 0, 1 and 2 used below exist.
                    if (eventSummary.EventTimeStamps == null || eventSummary.EventTimeStamps.Length != 3)
                        continue;

                    if ((ackedTransitions & BACnetEventTransitions.TO_OFFNORMAL) == BACnetEventTransitions.TO_OFFNORMAL)
                    {
                        if ((eventSummary.AckedTransitions & BACnetEventTransitions.TO_OFFNORMAL) == 0)
                        {
                            // Timestamp index 0 pairs with TO_OFFNORMAL and
                            // BACnetEventState.OffNormal, just as 1 pairs with Fault and 2 with
                            // Normal further down.
                            Lannonex.Data.ServiceInfo.LannonexEventTimestamp eventTimestamp = eventSummary.EventTimeStamps[0];
                            AckAlarmWriter ackAlarmWriter = new AckAlarmWriter();
                            ackAlarmWriter.Start(searchObject, BACnetEventState.OffNormal, eventTimestamp.ToLannonexTimestamp(), MainForm.Current.AppSettings.UserName);
                            // Marks that at least one writer was started, so the grid is reloaded
                            // after the loop.
                            refreshGrid = true;
                        }
                    }

                    if ((ackedTransitions & BACnetEventTransitions.TO_FAULT) == BACnetEventTransitions.TO_FAULT)
                    {
                        if ((eventSummary.AckedTransitions & BACnetEventTransitions.TO_FAULT) == 0)
                        {
                            Lannonex.Data.ServiceInfo.LannonexEventTimestamp eventTimestamp = eventSummary.EventTimeStamps[1];
                            AckAlarmWriter ackAlarmWriter = new AckAlarmWriter();
                            ackAlarmWriter.Start(searchObject, BACnetEventState.Fault, eventTimestamp.ToLannonexTimestamp(), MainForm.Current.AppSettings.UserName);
                            refreshGrid = true;
                        }
                    }

                    if ((ackedTransitions & BACnetEventTransitions.TO_NORMAL) == BACnetEventTransitions.TO_NORMAL)
                    {
                        if ((eventSummary.AckedTransitions & BACnetEventTransitions.TO_NORMAL) == 0)
                        {
                            Lannonex.Data.ServiceInfo.LannonexEventTimestamp eventTimestamp = eventSummary.EventTimeStamps[2];
                            AckAlarmWriter ackAlarmWriter = new AckAlarmWriter();
                            ackAlarmWriter.Start(searchObject, BACnetEventState.Normal, eventTimestamp.ToLannonexTimestamp(), MainForm.Current.AppSettings.UserName);
                            refreshGrid = true;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception stops the loop and is shown as a warning; writers already started
                // for earlier rows are not undone.
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The reload goes through the refresh button so the UpdateEventSummary subscribers
            // supply new data; it runs even after an exception if some writer had already started.
            if(refreshGrid)
                this.btnRefresh.PerformClick();
        }

        /// <summary>
        /// Restores the window bounds and column layout saved by EventInformationForm_FormClosing;
        /// empty or whitespace settings leave the designer defaults.
        /// </summary>
        private void EventInformationForm_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.EventInformationFrame))
                ALROREN.Common.FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.EventInformationFrame);

            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.EventInformationGridColumns))
                this.extGrid.SetLayout(MainForm.Current.PrjSettings.EventInformationGridColumns);
        }

        /// <summary>
        /// Saves bounds and column layout on every close, overwriting the previous values in the
        /// project settings.
        /// </summary>
        private void EventInformationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.Current.PrjSettings.EventInformationFrame = ALROREN.Common.FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.EventInformationGridColumns = this.extGrid.GetLayout();
        }
        #endregion

    }
}
