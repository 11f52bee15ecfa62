/*
 * Shows a trend-log buffer whose records each hold values for several referenced properties, as a
 * read-only grid with one row per record. The constructor stores the reference list and the
 * matching objects, then builds the columns (Date, Time, then one per reference) before filling
 * the rows. Filling first resolves each reference to a BACnetObject, either from the given array
 * or by walking the main form's scan tree, and then formats each value through that object's type,
 * states, resolution and unit. Print and CSV export both rebuild a DataTable from the filled grid,
 * with a title and a reference summary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lannonex.Data;
using ALROREN.Database;
using System.Linq;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    /// <summary>
    /// ViewForm für Trend-Buffer mit mehreren Referenzen (Logobjekt mehrere LogObjRefs)
    /// </summary>
    public class TrendLogMultipleBufferForm : Form
    {
        /// <summary>
        /// Tags the first two grid columns; reference columns get the same cast from their index,
        /// which gives values with no enum name.
        /// </summary>
        private enum ColumnTypeGrid
        {
            Date,
            Time
        }

        /// <summary>
        /// Attribute info of the log object itself; its device number is used for references that
        /// carry no device ID, and its name and description go into the report title.
        /// </summary>
        private ObjAttrInfo objAttrInfo;
        /// <summary>
        /// References in the order of the log record entries; entry j of a record belongs to
        /// reference j and to column ObjRef_(j+1).
        /// </summary>
        private List<LannonexDevObjPropReference> lannonexDevObjPropReferenceList;
        /// <summary>
        /// Parallel to the reference list: a non-null slot supplies the object for that reference
        /// directly, and the tree search is skipped for it.
        /// </summary>
        private BACnetObject[] unknownBACnetObjects;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="logRecordsMultiple"></param>
        /// <param name="objAttrInfo"></param>
        /// <param name="lannonexDevObjPropReferenceList"></param>
        /// <param name="unknownBACnetObjects"></param>
        public TrendLogMultipleBufferForm(LannonexLogRecordMultiple[] logRecordsMultiple, ObjAttrInfo objAttrInfo, List<LannonexDevObjPropReference> lannonexDevObjPropReferenceList, BACnetObject[] unknownBACnetObjects)
        {
            // The fields must be set before initControls and fillGrid, since both read the
            // reference list, and the columns must exist before fillGrid addresses cells by key.
            InitializeComponent();
            this.objAttrInfo = objAttrInfo;
            this.lannonexDevObjPropReferenceList = lannonexDevObjPropReferenceList;
            this.unknownBACnetObjects = unknownBACnetObjects;
            

            initControls();
            fillGrid(logRecordsMultiple);
        }

        /// <summary>
        /// initControls
        /// </summary>
        private void initControls()
        {
            initGrid();
        }

        static private string getObjRefColKey(int index)
        {
            // Column keys are 1-based: index 0 gives "ObjRef_1", index 2 gives "ObjRef_3";
            // fillGrid uses the same method, so both sides agree on the key.
            return string.Format("ObjRef_{0}", index + 1);
        }

        /// <summary>
        /// initGrid
        /// </summary>
        private void initGrid()
        {
            // The resource must split into exactly the Date and Time headers, because the
            // reference headers appended below are matched to keys and widths by position.
            List<string> headers = Properties.Resources.IDS_TRENDLOG_MULTIPLE_BUFFER_COLS
                .Split(',')
                .ToList();
            // One width per column in column order: 70 for Date, 75 for Time, then 200 for each
            // reference added in the loop below.
            List<int> widths = new int[]
            {
                70, 75
            }.ToList();
            List<string> columnKeys = new string[]
            {
                "Date",
                "Time",
            }.ToList();

            // Referenzen
            for (int i = 0; i < lannonexDevObjPropReferenceList.Count; i++)
            {
                LannonexDevObjPropReference lannonexDevObjPropReference = lannonexDevObjPropReferenceList[i];
                // Header text is the formatted reference, so with three references the grid ends
                // up with five columns: Date, Time, ObjRef_1, ObjRef_2, ObjRef_3.
                headers.Add(MainForm.FormatDevObjPropRefDisplayString(lannonexDevObjPropReference));
                widths.Add(200);
                columnKeys.Add(getObjRefColKey(i));
            }

            // Grids
            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;
            // Clearing first keeps repeated calls from stacking duplicate columns.
            extGrid.Cols.Clear();
            for (int i = 0; i < columnKeys.Count; i++)
            {
                // Headers, keys and widths were built side by side, so index i picks the matching
                // triple for each column.
                TenTec.Windows.iGridLib.iGCol col = extGrid.Cols.Add(columnKeys[i], headers[i], widths[i]);
                // Auto sort lets the grid sort by column, but all cells are strings, so dates and
                // times sort as text.
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Auto;
                col.MinWidth = 30;
                col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            // andere Grid-Einstellungen
            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            // All grid lines, including the extended areas past the last row and column, use the
            // same light system colour.
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // später für Print übergeben
            extGrid.Tag = widths.ToArray();
        }

        /// <summary>
        /// Grid mit Daten füllen
        /// </summary>
        /// <param name="logRecordsMultiple"></param>
        private void fillGrid(LannonexLogRecordMultiple[] logRecordsMultiple)
        {
            // A null record array leaves the grid with columns and no rows.
            if (logRecordsMultiple == null)
            {
                return;
            }

            // Resolved object per reference, same index as the reference list; a slot stays null
            // when no object is found.
            BACnetObject[] bacnetLogRefObjects = new BACnetObject[lannonexDevObjPropReferenceList.Count];
            for (int i = 0; i < lannonexDevObjPropReferenceList.Count; i++)
            {
                LannonexDevObjPropReference lannonexDevObjPropReference = lannonexDevObjPropReferenceList[i];

                // unknownBACnetObjects must have at least as many slots as there are references.
                if (unknownBACnetObjects[i] != null)
                {
                    bacnetLogRefObjects[i] = unknownBACnetObjects[i];
                }
                else
                {
                    // Walks device nodes, then object-type nodes, then instance nodes of the scan
                    // tree; each level's Tag holds the device, the object type or the object.
                    foreach (BACnetDeviceTreeNode deviceNode in MainForm.Current.ScanTreeNode.Nodes)
                    {
                        BACnetDevice bacnetDevice = (BACnetDevice)deviceNode.Tag;
                        // A reference without a device ID is taken to point at the log object's
                        // own device.
                        int compareDeviceID = objAttrInfo.BACnetObject.BACnetDevice.DeviceNumber;
                        if (lannonexDevObjPropReference.DeviceID != null)
                        {
                            compareDeviceID = lannonexDevObjPropReference.DeviceID.InstNum;
                        }

                        if (compareDeviceID == bacnetDevice.DeviceNumber)
                        {
                            foreach (BACnetObjectTypeTreeNode objTypeNode in deviceNode.Nodes)
                            {
                                BACnet.Types.BACnetObjectType refObjectType = (BACnet.Types.BACnetObjectType)objTypeNode.Tag;
                                // Only the first type node of the matching type is searched; the
                                // break below ends the type loop whether or not an instance
                                // matched.
                                if (refObjectType == lannonexDevObjPropReference.ObjectID.Type)
                                {
                                    foreach (BACnetObjectTreeNode objInstNode in objTypeNode.Nodes)
                                    {
                                        BACnetObject refBACnetObject = (BACnetObject)objInstNode.Tag;
                                        // Both type and instance number must match; a reference to
                                        // an object not in the tree leaves the slot null and its
                                        // values are shown as raw text.
                                        if (refBACnetObject.ObjId.Type == lannonexDevObjPropReference.ObjectID.Type
                                            && refBACnetObject.ObjId.InstNum == lannonexDevObjPropReference.ObjectID.InstNum)
                                        {
                                            bacnetLogRefObjects[i] = refBACnetObject;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            // Stops after the first device with the matching number, so a device
                            // listed twice is searched only once.
                            break;
                        }
                    }
                }
            }


            // Suspends redraw while all rows are added, and Rows.Clear drops rows from an earlier
            // fill.
            extGrid.BeginUpdate();
            extGrid.Rows.Clear();

            foreach (LannonexLogRecordMultiple logRecordMultiple in logRecordsMultiple)
            {
                // Converts the record time to a Windows file time, the long form that the date and
                // time display helpers take.
                long timeStamp = logRecordMultiple.TimeStamp.ToFileTime();

                // neue Zeile im Grid - Date/Time sind immer gleich
                iGRow row = extGrid.Rows.Add();
                row.Cells[0].ValueType = typeof(string);
                row.Cells[0].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[0].Value = OdbObject.GetDisplayDate(timeStamp);

                // Zeit
                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[1].Value = OdbObject.GetDisplayTime(timeStamp);

                // The row keeps its record so later code can reach the source data from the row.
                row.Tag = logRecordMultiple;

                // A record carries either data entries or a time-change event; any other kind
                // throws, which stops filling.
                switch (logRecordMultiple.LogDatum.Tag)
                {
                    case BACnet.Types.BACnetLogRecordMultipleType.LogData:

                        LannonexArray<LannonexLogRecordMultipleEntry> dataEntries = logRecordMultiple.LogDatum.DataEntries;
                        // Entry j goes to column ObjRef_(j+1), so entry order must match the
                        // reference order.
                        for (int j = 0; j < dataEntries.Items.Count;j++)
                        {
                            LannonexLogRecordMultipleEntry logRecordMultipleEntry = dataEntries.Items[j];

                            string displayValue = "";
                            // Formatting through the object needs both a resolved object and a
                            // reference for this index; otherwise the entry's own "T" text is
                            // shown.
                            if (bacnetLogRefObjects[j] != null
                                && lannonexDevObjPropReferenceList.Count > j)
                            {
                                // Only enum, real, signed and unsigned values are formatted
                                // through the object; other kinds use the entry's own text.
                                if (logRecordMultipleEntry.Tag == BACnet.Types.BACnetLogRecordMultipleDataType.EnumValue
                                    || logRecordMultipleEntry.Tag == BACnet.Types.BACnetLogRecordMultipleDataType.RealValue
                                    || logRecordMultipleEntry.Tag == BACnet.Types.BACnetLogRecordMultipleDataType.SignedValue
                                    || logRecordMultipleEntry.Tag == BACnet.Types.BACnetLogRecordMultipleDataType.UnsignedValue)
                                {
                                    // Pulls out the field named by the tag; the default case can't
                                    // be reached after the check above.
                                    object plainValue = null;
                                    switch (logRecordMultipleEntry.Tag)
                                    {
                                        case BACnet.Types.BACnetLogRecordMultipleDataType.EnumValue: plainValue = logRecordMultipleEntry.EnumValue; break;
                                        case BACnet.Types.BACnetLogRecordMultipleDataType.RealValue: plainValue = logRecordMultipleEntry.RealValue; break;
                                        case BACnet.Types.BACnetLogRecordMultipleDataType.SignedValue: plainValue = logRecordMultipleEntry.SignedValue; break;
                                        case BACnet.Types.BACnetLogRecordMultipleDataType.UnsignedValue: plainValue = logRecordMultipleEntry.UnsignedValue; break;
                                        default: throw new InvalidOperationException();
                                    }

                                    // The property ID of the reference decides the formatting,
                                    // e.g. present value versus elapsed active time.
                                    displayValue = getDisplayValueText(
                                        bacnetLogRefObjects[j],
                                        lannonexDevObjPropReferenceList[j].PropertyID,
                                        plainValue);
                                }
                                else
                                {
                                    displayValue = logRecordMultipleEntry.ToString("T", null);
                                }
                            }
                            else
                            {
                                displayValue = logRecordMultipleEntry.ToString("T", null);
                            }

                            // Spalte mit Referenz-Wert
                            string logRefColumnKey = getObjRefColKey(j);
                            row.Cells[logRefColumnKey].ValueType = typeof(string);
                            row.Cells[logRefColumnKey].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                            row.Cells[logRefColumnKey].Value = displayValue;
                        }
                        break;

                    case BACnet.Types.BACnetLogRecordMultipleType.TimeChange:
                        // A time change has no per-reference values, so every reference column in
                        // the row shows the same text of the datum.
                        for (int j = 0; j < lannonexDevObjPropReferenceList.Count; j++)
                        {
                            // Spalte mit Referenz-Wert
                            string logRefColumnKey = getObjRefColKey(j);
                            row.Cells[logRefColumnKey].ValueType = typeof(string);
                            row.Cells[logRefColumnKey].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                            row.Cells[logRefColumnKey].Value = logRecordMultiple.LogDatum.ToString("T", null);
                        }
                        break;

                    default:
                        throw new ArgumentException("invalid LogDatum");
                }
            }

            // Redraw resumes only here, so the grid updates once after all rows are in.
            extGrid.EndUpdate();
        }

        private void TrendLogMultipleBufferForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Anzeigetext für einen Referenz-Wert
        /// </summary>
        /// <param name="bacnetLogRefObject"></param>
        /// <param name="logRefPropertyId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string getDisplayValueText(BACnetObject bacnetLogRefObject, BACnet.Types.BACnetPropertyID logRefPropertyId, object value)
        {
            // Builds the text for one value from its property and object type, then appends the
            // object's unit short name when one is found.
            string displayValue = "";

            // Any failure in conversion or lookup falls back to the value's plain ToString,
            // without the formatting but still with the unit.
            try
            {
                switch (logRefPropertyId)
                {

                    // RUNTIME
                    case BACnet.Types.BACnetPropertyID.ElapsedActiveTime:
                        // Elapsed active time is in seconds and is shown in hours: 7200 gives "2",
                        // 5400 gives "1.5" with a dot-decimal culture.
                        displayValue = (Convert.ToDouble(value) / 3600.0).ToString();
                        break;

                    // PRESENT_VALUE
                    case BACnet.Types.BACnetPropertyID.PresentValue:
                    {
                        switch (bacnetLogRefObject.ObjId.Type)
                        {
                            case BACnet.Types.BACnetObjectType.OBJECT_ANALOG_INPUT:
                            case BACnet.Types.BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                            case BACnet.Types.BACnetObjectType.OBJECT_ANALOG_VALUE:
                            case BACnet.Types.BACnetObjectType.OBJECT_LOOP:
                            case BACnet.Types.BACnetObjectType.OBJECT_PULSE_CONVERTER:
                                {
                                    // Analog, loop and pulse converter objects are formatted as
                                    // numbers; the object's own resolution wins over the
                                    // application default when it is set.
                                    BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetLogRefObject;
                                    double doubleValue = Convert.ToDouble(value);
                                    double? bacnetProcessObjectResolution = MainForm.Current.AppSettings.DefaultResolution;
                                    if (bacnetProcessObject.Resolution != null)
                                    {
                                        bacnetProcessObjectResolution = bacnetProcessObject.Resolution;
                                    }
                                    displayValue = OdbObject.GetDisplayValueTextAnalog(doubleValue, bacnetProcessObjectResolution);
                                }
                                break;

                            // BinaryInput / BinaryOutput / BinaryValue
                            // Zustände
                            case BACnet.Types.BACnetObjectType.OBJECT_BINARY_INPUT:
                            case BACnet.Types.BACnetObjectType.OBJECT_BINARY_OUTPUT:
                            case BACnet.Types.BACnetObjectType.OBJECT_BINARY_VALUE:
                                {
                                    BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetLogRefObject;
                                    // Binary states index the state text list from 0: value 1 with
                                    // texts "Off","On" gives "On"; a value past the list end shows
                                    // as the number.
                                    uint uinValue = Convert.ToUInt32(value);
                                    if (bacnetProcessObject.StateTextList != null && bacnetProcessObject.StateTextList.Count > uinValue)
                                        displayValue = bacnetProcessObject.StateTextList[(int)uinValue];
                                    else
                                        displayValue = value.ToString();

                                    // An empty or blank state text becomes the value in brackets,
                                    // e.g. "[1]".
                                    if (string.IsNullOrWhiteSpace(displayValue))
                                        displayValue = string.Format("[{0}]", uinValue);
                                }
                                break;

                            // MultistateInput / MultistateOutput / MultistateValue
                            // Zustände
                            case BACnet.Types.BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                            case BACnet.Types.BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                            case BACnet.Types.BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                {
                                    BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetLogRefObject;
                                    // Multistate states are counted from 1, so value 3 picks the
                                    // third text at index 2.
                                    uint usintValue = Convert.ToUInt32(value);
                                    if (bacnetProcessObject.StateTextList != null && bacnetProcessObject.StateTextList.Count >= usintValue)
                                        displayValue = bacnetProcessObject.StateTextList[(int)usintValue - 1];
                                    else
                                        displayValue = value.ToString();

                                    // As with binary objects, a blank state text is replaced by
                                    // the number in brackets.
                                    if (string.IsNullOrWhiteSpace(displayValue))
                                        displayValue = string.Format("[{0}]", usintValue);
                                }
                                break;

                            default:
                                // Other object types show the value unformatted, e.g. a real as
                                // its default string.
                                displayValue = value.ToString();
                                break;
                        }
                    }
                    break;

                    // andere Parameter
                    default:
                        // Properties other than present value and elapsed active time are shown
                        // unformatted.
                        displayValue = value.ToString();
                        break;
                }
            }
            catch (Exception)
            {
                displayValue = value.ToString();
            }

            // Device objects get no unit; every other object is treated as a process object with
            // an optional unit ID.
            if (bacnetLogRefObject.ObjId.Type != BACnet.Types.BACnetObjectType.OBJECT_DEVICE)
            {
                BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetLogRefObject;
                if (bacnetProcessObject.UnitId != null)
                {
                    // A temporary unit with only the ID serves as the search key; BinarySearch
                    // needs OdbUnitList sorted in the same order that OdbUnit compares.
                    OdbUnit dummyOdbUnit = new OdbUnit(bacnetProcessObject.UnitId.Value);
                    int idx = MainForm.Current.OdbUnitList.BinarySearch(dummyOdbUnit);

                    // A negative index means the unit is not in the list, and the text stays
                    // without a unit.
                    if (idx >= 0)
                    {
                        dummyOdbUnit = MainForm.Current.OdbUnitList[idx];

                        string shortName = dummyOdbUnit.TextS1; // ShortName for Text
                        if (string.IsNullOrWhiteSpace(shortName) == false)
                        {
                            // A found short name is added after a space, e.g. "21.5" becomes "21.5
                            // °C" if the short name is "°C".
                            displayValue += " ";
                            displayValue += shortName;
                        }
                    }
                }
            }

            return displayValue;
        }

        /// <summary>
        /// createPrintData
        /// </summary>
        /// <returns></returns>
        private DataTable createPrintData()
        {
            // The title combines a type display string with the log object's name and, in
            // brackets, its description.
            string reportTitle = string.Format("{0} {1} ({2})",
                LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType), 20),
                objAttrInfo.BACnetObject.ObjName,
                objAttrInfo.BACnetObject.Descr);


            // Joins all reference display strings with commas, e.g. two references give
            // "Referenzen: A, B"; an empty list leaves just the prefix.
            string referencesDisplayString = "Referenzen: ";
            for (int i = 0; i < lannonexDevObjPropReferenceList.Count; i++)
            {
                LannonexDevObjPropReference lannonexDevObjPropReference = lannonexDevObjPropReferenceList[i];
                if (i > 0)
                {
                    referencesDisplayString += ", ";
                }

                referencesDisplayString += MainForm.FormatDevObjPropRefDisplayString(lannonexDevObjPropReference);
            }

            // The print table is built from the grid as it is now, so it holds whatever rows
            // fillGrid produced.
            DataTable dataTable = MainForm.Current.CreatePrintDataDefault(
                "TrendlogMultipleBuffer",
                extGrid,
                reportTitle,
                referencesDisplayString,
                true);
            return dataTable;
        }

        /// <summary>
        /// buttonExport_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Exports a fresh table built from the current grid to CSV, with this form as owner.
            MainForm.Current.ExportReportCSV(createPrintData(), this, null, null, true, null);
        }

        /// <summary>
        /// buttonPrint_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Opens the report builder on a freshly built table, so print and export never share
            // one table.
            MainForm.Current.ShowReportBuilder(createPrintData(), this, null);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container along with the form.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region gererierter Code
        /// <summary>
        /// Holds designer-created components so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button buttonOk;
        private GroupBox groupBox;
        private Button buttonExport;
        private Button buttonPrint;
        private ALROREN.Controls.ExtGrid extGrid;

        /// <summary>
        /// Positions, sizes and texts come from the form's resources; OK is both the accept button
        /// and returns DialogResult.OK, so Enter closes the form, and grid column headers can't be
        /// pressed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrendLogMultipleBufferForm));
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // groupBox
            // 
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Controls.Add(this.extGrid);
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // extGrid
            // 
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.Header.AllowPress = false;
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // TrendLogMultipleBufferForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.buttonOk);
            this.MinimizeBox = false;
            this.Name = "TrendLogMultipleBufferForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TrendLogMultipleBufferForm_Load);
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
