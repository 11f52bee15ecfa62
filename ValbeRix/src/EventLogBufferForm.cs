namespace ValbeRix
{
    using Lannonex.Data;
    using Lannonex.Data.ServiceInfo;
    using ALROREN.Controls;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;

    [System.CodeDom.Compiler.GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class EventLogBufferForm : Form
    {
        private ObjAttrInfo objAttrInfo;
        private IContainer components;
        private Button buttonOk;
        private GroupBox groupBox;
        private Button buttonExport;
        private Button buttonPrint;
        private ExtGrid extGrid;

        private static ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static CultureInfo _resourceCulture;

        public EventLogBufferForm(LannonexEventLogRecord[] logRecords, ObjAttrInfo objAttrInfo)
        {
            this.InitializeComponent();
            this.objAttrInfo = objAttrInfo;
            this.initControls();
            this.fillGrid(logRecords);
        }

        public EventLogBufferForm()
        {
        }

        private void initControls()
        {
            this.initGrid();
        }

        private void initGrid()
        {
            string strExtEventHeaders = global::ValbeRix.Properties.Resources.IDS_EVENTLOG_BUFFER_COLS;

            string[] eventHeaders = strExtEventHeaders.Split(',');
            int[] eventWidths = new int[] { 70, 75, 100, 100, 200, 250, 100, 100, 100, 150, 200, 80, 150 };
            string[] eventNames = new string[] { "Date", "Time", "LogDatum", "ObjId", "ObjName", "Descr", "EventState", 
                                                 "EventType", "NotifyType", "EventTimeStamp", "EventMessageText", "EventPriority", "NotificationClass" };

            this.extGrid.RowMode = true;
            this.extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            this.extGrid.Cols.Clear();

            for (int i = 0; i < eventNames.Length; i++)
            {
                iGCol dataCol = this.extGrid.Cols.Add(eventNames[i], eventHeaders[i], eventWidths[i]);

                dataCol.SortType = iGSortType.ByText;
                dataCol.MinWidth = 30;

                switch ((ColumnTypeGrid)i)
                {
                    case ColumnTypeGrid.Date:
                    case ColumnTypeGrid.Time:
                    case ColumnTypeGrid.EventState:
                    case ColumnTypeGrid.EventType:
                    case ColumnTypeGrid.NotifyType:
                    case ColumnTypeGrid.EventTimeStamp:
                    case ColumnTypeGrid.EventPriority:
                        dataCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        dataCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        dataCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        dataCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                this.extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            this.extGrid.Tag = eventWidths;

            this.extGrid.SortObject.Add("Date");
            this.extGrid.SortObject.Add("Time");
            this.extGrid.Sort();
        }

        private void fillGrid(LannonexEventLogRecord[] logRecords)
        {
            if (logRecords == null)
                return;

            this.extGrid.BeginUpdate();
            this.extGrid.Rows.Clear();

            foreach (LannonexEventLogRecord logRecord in logRecords)
            {
                long eventTimeStamp = logRecord.TimeStamp.ToFileTime();

                iGRow row = this.extGrid.Rows.Add();

                row.Cells[(int)ColumnTypeGrid.Date].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.Date].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.Date].Value = ALROREN.Database.OdbObject.GetDisplayDate(eventTimeStamp);

                row.Cells[(int)ColumnTypeGrid.Time].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.Time].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.Time].Value = ALROREN.Database.OdbObject.GetDisplayTime(eventTimeStamp);

                row.Cells[(int)ColumnTypeGrid.LogDatum].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.LogDatum].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.LogDatum].Value = this.formatLogDatum(logRecord.LogDatum);

                row.Cells[(int)ColumnTypeGrid.ObjId].ValueType = typeof(GridObjectIdentifier);
                row.Cells[(int)ColumnTypeGrid.ObjId].ReadOnly = iGBool.True;

                row.Cells[(int)ColumnTypeGrid.ObjName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.ObjName].ReadOnly = iGBool.True;

                row.Cells[(int)ColumnTypeGrid.Descr].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.Descr].ReadOnly = iGBool.True;

                row.Cells[(int)ColumnTypeGrid.EventState].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.EventState].ReadOnly = iGBool.True;

                row.Cells[(int)ColumnTypeGrid.EventType].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.EventType].ReadOnly = iGBool.True;

                row.Cells[(int)ColumnTypeGrid.NotifyType].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.NotifyType].ReadOnly = iGBool.True;

                row.Cells[(int)ColumnTypeGrid.EventTimeStamp].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.EventTimeStamp].ReadOnly = iGBool.True;

                row.Cells[(int)ColumnTypeGrid.EventMessageText].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.EventMessageText].ReadOnly = iGBool.True;

                row.Cells[(int)ColumnTypeGrid.EventPriority].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGrid.EventPriority].ReadOnly = iGBool.True;

                row.Cells[(int)ColumnTypeGrid.NotificationClass].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.NotificationClass].ReadOnly = iGBool.True;

                if (logRecord.LogDatum.Tag == BACnet.Types.BACnetEventLogRecordType.notification)
                {
                    LannonexEventNotifInfo notifyInfo = logRecord.LogDatum.Notification;

                    row.Cells[(int)ColumnTypeGrid.ObjId].Value = new GridObjectIdentifier(notifyInfo.EventObjectID, null, null);

                    LannonexDevObjReference objRef = new LannonexDevObjReference(notifyInfo.EventObjectID, new LannonexObjectIdentifier(BACnet.Types.BACnetObjectType.OBJECT_DEVICE, this.objAttrInfo.BACnetObject.BACnetDevice.DeviceNumber));
                    BACnetObject bacObject = MainForm.FindBACnetObject(objRef, this.objAttrInfo.BACnetObject.BACnetDevice);
                    if (bacObject != null)
                    {
                        row.Cells[(int)ColumnTypeGrid.ObjName].Value = bacObject.ObjName;
                        row.Cells[(int)ColumnTypeGrid.Descr].Value = bacObject.Descr;
                    }

                    row.Cells[(int)ColumnTypeGrid.EventState].Value = notifyInfo.FromState.HasValue ? LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetEventState), (int)notifyInfo.FromState.Value) : "";

                    row.Cells[(int)ColumnTypeGrid.EventType].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetEventType), (int)notifyInfo.EventType);

                    row.Cells[(int)ColumnTypeGrid.NotifyType].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetNotifyType), (int)notifyInfo.NotifyType);

                    row.Cells[(int)ColumnTypeGrid.EventTimeStamp].Value = this.formatEventTimeStamp(notifyInfo.TimeStamp);

                    row.Cells[(int)ColumnTypeGrid.EventMessageText].Value = notifyInfo.MessageText;

                    row.Cells[(int)ColumnTypeGrid.EventPriority].Value = notifyInfo.Priority;

                    BACnetProcessObject notifyObj = null;
                    BACnetObject searchObj = new BACnetProcessObject(new LannonexObjectIdentifier(BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)notifyInfo.NotificationClass));
                    int index = this.objAttrInfo.BACnetObject.BACnetDevice.BACnetObjectList.BinarySearch(searchObj);
                    if (index >= 0)
                        notifyObj = (BACnetProcessObject)this.objAttrInfo.BACnetObject.BACnetDevice.BACnetObjectList[index];

                    if (notifyObj != null)
                        row.Cells[(int)ColumnTypeGrid.NotificationClass].Value = notifyObj.ToString();
                    else
                        row.Cells[(int)ColumnTypeGrid.NotificationClass].Value = notifyInfo.NotificationClass.ToString();
                }

                row.Tag = logRecord;
            }

            this.extGrid.EndUpdate();
        }

        private void EventLogBufferForm_Load(object sender, EventArgs e)
        {
        }

        private DataTable createPrintData()
        {
            string title = string.Format("{0} {1} ({2})", LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType), (int)BACnet.Types.BACnetObjectType.OBJECT_EVENT_LOG), this.objAttrInfo.BACnetObject.ObjName, this.objAttrInfo.BACnetObject.Descr);
            string subtitle = "";

            DataTable printDataTable = MainForm.Current.CreatePrintDataDefault("EventLogBuffer", this.extGrid, title, subtitle, true);
            return printDataTable;
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            MainForm.Current.ExportReportCSV(this.createPrintData(), this, null, null, true, null);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            MainForm.Current.ShowReportBuilder(this.createPrintData(), this, null);
        }

        private string formatLogDatum(LannonexEventLogDatum logDatum)
        {
            string strData;

            switch (logDatum.Tag)
            {
                case BACnet.Types.BACnetEventLogRecordType.logStatus:
                    strData = "log-status: ";

                    ILannonexEventLogStatusBits logStatusBits = logDatum.Status.AsEventLogStatusBits();

                    if (logStatusBits.LogDisabled)
                        strData += "LOG_DISABLED";
                    if (logStatusBits.BufferPurged)
                    {
                        if (!strData.EndsWith(": "))
                            strData += ", ";
                        strData += "BUFFER_PURGED";
                    }
                    if (logStatusBits.LogInterrupted)
                    {
                        if (!strData.EndsWith(": "))
                            strData += ", ";
                        strData += "LOG_INTERRUPTED";
                    }
                    break;

                case BACnet.Types.BACnetEventLogRecordType.notification:
                    strData = "notification";
                    break;

                case BACnet.Types.BACnetEventLogRecordType.timeChange:
                    strData = "time-change: " + logDatum.TimeChange.ToString();
                    break;

                default:
                    throw new ArgumentException("invalid BACnetEventLogRecordType");
            }
            return strData;
        }

        private string formatEventTimeStamp(LannonexEventTimestamp timestamp)
        {
            string strData = "";

            switch (timestamp.Type)
            {
                case BACnet.Types.BACnetTimestampType.time:
                    strData = timestamp.ToLannonexTimestamp().Time.FormatDisplayString().TrimRoundBrackets();
                    break;

                case BACnet.Types.BACnetTimestampType.sequence:
                    strData = timestamp.ToLannonexTimestamp().SequenceNumber.ToString();
                    break;

                case BACnet.Types.BACnetTimestampType.dateTime:
                    strData = ALROREN.Database.OdbObject.GetDisplayTimeStamp(timestamp.Value);
                    break;
                default:
                    throw new ArgumentException("invalid BACnetTimestampType");
            }
            return strData;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EventLogBufferForm));
            this.buttonOk = new Button();
            this.groupBox = new GroupBox();
            this.extGrid = new ExtGrid();
            this.buttonExport = new Button();
            this.buttonPrint = new Button();
            this.groupBox.SuspendLayout();
            ((ISupportInitialize)this.extGrid).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Controls.Add(this.extGrid);
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            base.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.buttonPrint);
            base.Controls.Add(this.buttonExport);
            base.Controls.Add(this.groupBox);
            base.Controls.Add(this.buttonOk);
            base.MinimizeBox = false;
            base.Name = "EventLogBufferForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.EventLogBufferForm_Load);
            this.groupBox.ResumeLayout(false);
            ((ISupportInitialize)this.extGrid).EndInit();
            base.ResumeLayout(false);
        }

        public static object InternalSyncObject
        {
            get
            {
                if (_internalSyncObject == null)
                {
                    Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (_resourceManager == null)
                        {
                            Interlocked.Exchange(ref _resourceManager, new ResourceManager("ValbeRix.EventLogBufferForm", typeof(EventLogBufferForm).Assembly));
                        }
                    }
                    finally
                    {
                        Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        public static AnchorStyles buttonExport_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.buttonExport_Anchor, _resourceCulture); }
        }

        public static ImeMode buttonExport_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.buttonExport_ImeMode, _resourceCulture); }
        }

        public static Point buttonExport_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonExport_Location, _resourceCulture); }
        }

        public static Size buttonExport_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonExport_Size, _resourceCulture); }
        }

        public static int buttonExport_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonExport_TabIndex, _resourceCulture); }
        }

        public static string buttonExport_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonExport_Text, _resourceCulture); }
        }

        public static AnchorStyles buttonOk_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.buttonOk_Anchor, _resourceCulture); }
        }

        public static Point buttonOk_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonOk_Location, _resourceCulture); }
        }

        public static Size buttonOk_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonOk_Size, _resourceCulture); }
        }

        public static int buttonOk_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonOk_TabIndex, _resourceCulture); }
        }

        public static string buttonOk_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonOk_Text, _resourceCulture); }
        }

        public static AnchorStyles buttonPrint_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.buttonPrint_Anchor, _resourceCulture); }
        }

        public static ImeMode buttonPrint_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.buttonPrint_ImeMode, _resourceCulture); }
        }

        public static Point buttonPrint_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonPrint_Location, _resourceCulture); }
        }

        public static Size buttonPrint_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonPrint_Size, _resourceCulture); }
        }

        public static int buttonPrint_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonPrint_TabIndex, _resourceCulture); }
        }

        public static string buttonPrint_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonPrint_Text, _resourceCulture); }
        }

        public static AnchorStyles extGrid_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.extGrid_Anchor, _resourceCulture); }
        }

        public static Point extGrid_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.extGrid_Location, _resourceCulture); }
        }

        public static Size extGrid_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.extGrid_Size, _resourceCulture); }
        }

        public static int extGrid_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.extGrid_TabIndex, _resourceCulture); }
        }

        public static AnchorStyles groupBox_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.groupBox_Anchor, _resourceCulture); }
        }

        public static Point groupBox_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.groupBox_Location, _resourceCulture); }
        }

        public static Size groupBox_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.groupBox_Size, _resourceCulture); }
        }

        public static int groupBox_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.groupBox_TabIndex, _resourceCulture); }
        }

        public static string groupBox_Text
        {
            get { return ResourceManager.GetString(ResourceNames.groupBox_Text, _resourceCulture); }
        }

        public class ResourceNames
        {
            public const string buttonExport_Anchor = "buttonExport.Anchor";
            public const string buttonExport_ImeMode = "buttonExport.ImeMode";
            public const string buttonExport_Location = "buttonExport.Location";
            public const string buttonExport_Size = "buttonExport.Size";
            public const string buttonExport_TabIndex = "buttonExport.TabIndex";
            public const string buttonExport_Text = "buttonExport.Text";
            public const string buttonOk_Anchor = "buttonOk.Anchor";
            public const string buttonOk_Location = "buttonOk.Location";
            public const string buttonOk_Size = "buttonOk.Size";
            public const string buttonOk_TabIndex = "buttonOk.TabIndex";
            public const string buttonOk_Text = "buttonOk.Text";
            public const string buttonPrint_Anchor = "buttonPrint.Anchor";
            public const string buttonPrint_ImeMode = "buttonPrint.ImeMode";
            public const string buttonPrint_Location = "buttonPrint.Location";
            public const string buttonPrint_Size = "buttonPrint.Size";
            public const string buttonPrint_TabIndex = "buttonPrint.TabIndex";
            public const string buttonPrint_Text = "buttonPrint.Text";
            public const string extGrid_Anchor = "extGrid.Anchor";
            public const string extGrid_Location = "extGrid.Location";
            public const string extGrid_Size = "extGrid.Size";
            public const string extGrid_TabIndex = "extGrid.TabIndex";
            public const string groupBox_Anchor = "groupBox.Anchor";
            public const string groupBox_Location = "groupBox.Location";
            public const string groupBox_Size = "groupBox.Size";
            public const string groupBox_TabIndex = "groupBox.TabIndex";
            public const string groupBox_Text = "groupBox.Text";
        }

        private enum ColumnTypeGrid
        {
            Date,
            Time,
            LogDatum,
            ObjId,
            ObjName,
            Descr,
            EventState,
            EventType,
            NotifyType,
            EventTimeStamp,
            EventMessageText,
            EventPriority,
            NotificationClass
        }
    }
}
