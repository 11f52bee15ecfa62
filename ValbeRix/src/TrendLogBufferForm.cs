/*
 * Shows the records of a trend log buffer in a read-only four-column grid (date, time, value,
 * status flags) and lets the user export or print them. The constructor stores the object info and
 * the optional property reference, builds the columns, then fills one row per record. When a
 * reference is present, fillGrid takes the logged BACnet object either from the passed object or
 * from MainForm's scan tree. Signed, real, unsigned and enum records are then formatted by
 * getDisplayValueText with resolution, state texts and units, while other records show the datum's
 * own "T" text. Export and print both build the same report table from the grid through
 * createPrintData.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Lannonex.Data;
using BACnet.Types;
using ALROREN.Database;


namespace ValbeRix
{
    public partial class TrendLogBufferForm : Form
    {
        /// <summary>
        /// Supplies the trend log's name and description for the report header and the default
        /// device number for the scan-tree search.
        /// </summary>
        private ObjAttrInfo objAttrInfo;
        /// <summary>
        /// When null, every value is shown as raw datum text and the report gets no sub-header.
        /// </summary>
        private LannonexDevObjPropReference lannonexDevObjPropReference;
        /// <summary>
        /// When set, this object is used for value formatting and the scan-tree search is skipped.
        /// </summary>
        private BACnetObject unknownBACnetObject;

        /// <summary>
        /// Values 0 to 3 follow the column order built in initGrid, and each column's Tag holds its
        /// member.
        /// </summary>
        private enum ColumnTypeGrid
        {
            Date = 0,
            Time,
            Value,
            StatusFlags
        };


        /// <summary>
        /// The fields must be assigned before fillGrid runs, because the lookup of the logged
        /// object reads them.
        /// </summary>
        public TrendLogBufferForm(LannonexLogRecord[] logRecords, ObjAttrInfo objAttrInfo, LannonexDevObjPropReference lannonexDevObjPropReference, BACnetObject unknownBACnetObject)
        {
            InitializeComponent();

            this.objAttrInfo = objAttrInfo;
            this.lannonexDevObjPropReference = lannonexDevObjPropReference;
            this.unknownBACnetObject = unknownBACnetObject;

            this.initControls();

            this.fillGrid(logRecords);
        }

        /// <summary>
        /// With no reference and no object, every value falls back to the datum's "T" text.
        /// </summary>
        public TrendLogBufferForm(LannonexLogRecord[] logRecords, ObjAttrInfo objAttrInfo)
            : this(logRecords, objAttrInfo, null, null)
        {            
        }

        private void initControls()
        {
            this.initGrid();            
        }

        private void initGrid()
        {
            // The resource string must split into at least four comma-separated header texts, one
            // for each entry of colNames, or the loop reads past its end.
            string[] colTexts = ValbeRix.Properties.Resources.IDS_TRENDLOG_BUFFER_COLS.Split(',');
            int[] colWidths = new int[] { 70, 75, 310, 150 };
            string[] colNames = new string[] { "Date", "Time", "Value", "StatusFlags" };

            this.extGrid.RowMode = true;
            this.extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            this.extGrid.Cols.Clear();
            for (int i = 0; i < colNames.Length; i++)
            {
                iGCol col = this.extGrid.Cols.Add(colNames[i], colTexts[i], colWidths[i]);
                // All cells hold strings, so sorting by value compares the displayed text.
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;
                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                this.extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }
            this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            this.extGrid.Tag = colWidths;
        }

        private void fillGrid(LannonexLogRecord[] logRecords)
        {
            // A null array leaves the grid as it is, without clearing it.
            if (logRecords == null) return;

            BACnetObject bacnetObject = null;
            BACnetPropertyID? bacnetPropertyID = null;
            if (lannonexDevObjPropReference != null)
            {
                // The property ID is taken whenever a reference exists, but formatting also needs
                // a resolved object, so both must be non-null.
                bacnetPropertyID = (BACnetPropertyID)lannonexDevObjPropReference.PropertyID;
                if (unknownBACnetObject != null)
                {
                    bacnetObject = unknownBACnetObject;
                }
                else
                {
                    // Walks device, object-type and object nodes of the scan tree, whose Tags hold
                    // a BACnetDevice, a BACnetObjectType and a BACnetObject.
                    foreach (BACnetDeviceTreeNode deviceNode in MainForm.Current.ScanTreeNode.Nodes)
                    {
                        BACnetDevice bacnetDevice = (BACnetDevice)deviceNode.Tag;
                        // Defaults to the trend log's own device and is overridden by the
                        // reference's DeviceID: with the trend log on device 1000 and a DeviceID
                        // of 1200, device 1200 is searched.
                        int deviceNr = this.objAttrInfo.BACnetObject.BACnetDevice.DeviceNumber;
                        if (this.lannonexDevObjPropReference.DeviceID != null)
                        {
                            deviceNr = this.lannonexDevObjPropReference.DeviceID.InstNum;
                        }
                        if (deviceNr == bacnetDevice.DeviceNumber)
                        {
                            foreach (BACnetObjectTypeTreeNode objTypeNode in deviceNode.Nodes)
                            {
                                // Narrows first by object type, then by instance number within
                                // that type node.
                                if ((BACnetObjectType)objTypeNode.Tag == lannonexDevObjPropReference.ObjectID.Type)
                                {
                                    foreach (BACnetObjectTreeNode objNode in objTypeNode.Nodes)
                                    {
                                        BACnetObject bObj = (BACnetObject)objNode.Tag;
                                        if (bObj.ObjId.Type == lannonexDevObjPropReference.ObjectID.Type &&
                                            bObj.ObjId.InstNum == lannonexDevObjPropReference.ObjectID.InstNum)
                                        {
                                            bacnetObject = bObj;
                                            break;
                                        }
                                    }
                                    // Only the first type node with a matching type is searched;
                                    // if the instance is not found there, the search ends with no
                                    // object.
                                    break;
                                }
                            }
                            // Only the first device with the matching number is searched, so if
                            // the object is missing there, bacnetObject stays null and rows get
                            // raw text.
                            break;
                        }
                    }
                }
            }

            // BeginUpdate and EndUpdate bracket the clear and all adds so the grid redraws once.
            this.extGrid.BeginUpdate();
            this.extGrid.Rows.Clear();
            foreach (LannonexLogRecord logRecord in logRecords)
            {
                string valueStr = "";
                // Only these four numeric tags get object-aware formatting; any other tag takes
                // the raw-text branch below.
                if (bacnetObject != null && bacnetPropertyID != null && (
                    logRecord.LogDatum.Tag == BACnetLogRecordType.SignedValue ||
                    logRecord.LogDatum.Tag == BACnetLogRecordType.RealValue ||
                    logRecord.LogDatum.Tag == BACnetLogRecordType.UnsignedValue ||
                    logRecord.LogDatum.Tag == BACnetLogRecordType.EnumValue
                    ))
                {
                    object val = null;
                    switch (logRecord.LogDatum.Tag)
                    {
                        case BACnetLogRecordType.EnumValue:
                            val = logRecord.LogDatum.EnumValue;
                            break;
                        case BACnetLogRecordType.RealValue:
                            val = logRecord.LogDatum.RealValue;
                            break;
                        case BACnetLogRecordType.SignedValue:
                            val = logRecord.LogDatum.SignedValue;
                            break;
                        case BACnetLogRecordType.UnsignedValue:
                            val = logRecord.LogDatum.UnsignedValue;
                            break;
                        default:
                            // Cannot be reached, because the condition above admits only the four
                            // tags handled here.
                            throw new InvalidOperationException();
                    }
                    valueStr = this.getDisplayValueText(bacnetObject, bacnetPropertyID.Value, val);
                }
                else
                {
                    valueStr = logRecord.LogDatum.ToString("T");
                }
                // The timestamp is converted to a file-time count, from which the OdbObject
                // helpers produce the date and time texts.
                long timeStamp = logRecord.TimeStamp.ToFileTime();
                iGRow row = this.extGrid.Rows.Add();
                // Each cell is typed as string and made read-only, so the grid is display-only.
                row.Cells[0].ValueType = typeof(string);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = OdbObject.GetDisplayDate(timeStamp);
                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = OdbObject.GetDisplayTime(timeStamp);
                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = valueStr;
                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                // Empty when the record carries no status flags.
                row.Cells[3].Value = logRecord.HasStatusFlags ? logRecord.StatusFlags.FormatDisplayString() : "";
                // The row keeps its source record in Tag.
                row.Tag = logRecord;
            }
            this.extGrid.EndUpdate();
        }

        private void TrendLogBufferForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds text from the logged property and the object's type, then appends the object's
        /// unit text when one is found.
        /// </summary>
        private string getDisplayValueText(BACnetObject bacnetLogRefObject, 
            BACnetPropertyID logRefPropertyId, object value)
        {
            string displayText = "";
            try
            {
                // The raw value is divided by 3600, so 7200 is shown as "2".
                if (logRefPropertyId == BACnetPropertyID.PROP_ELAPSED_ACTIVE_TIME)
                {
                    displayText = (Convert.ToDouble(value) / 3600).ToString();
                }
                else if (logRefPropertyId == BACnetPropertyID.PROP_PRESENT_VALUE)
                {
                    BACnetObjectType objectType = bacnetLogRefObject.ObjId.Type;
                    switch (objectType)
                    {
                        case BACnetObjectType.OBJECT_ANALOG_INPUT:
                        case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                        case BACnetObjectType.OBJECT_ANALOG_VALUE:
                        case BACnetObjectType.OBJECT_LOOP:
                        case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                            {
                                BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetLogRefObject;
                                double val = Convert.ToDouble(value);
                                // The application's default resolution is used unless the object
                                // has its own.
                                double? resolution = MainForm.Current.AppSettings.DefaultResolution;
                                if (bacnetProcessObject.Resolution != null)
                                {
                                    resolution = bacnetProcessObject.Resolution.Value;
                                }
                                displayText = OdbObject.GetDisplayValueTextAnalog(val, resolution);
                            }
                            break;
                        case BACnetObjectType.OBJECT_BINARY_INPUT:
                        case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                        case BACnetObjectType.OBJECT_BINARY_VALUE:
                            {
                                BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetLogRefObject;
                                // Binary values index the state texts from zero: value 1 reads
                                // StateTextList[1] and needs Count greater than 1, otherwise the
                                // number itself is shown.
                                uint nStateTextIndex = Convert.ToUInt32(value);
                                if (bacnetProcessObject.StateTextList != null && 
                                    bacnetProcessObject.StateTextList.Count > nStateTextIndex)
                                {
                                    displayText = bacnetProcessObject.StateTextList[(int)nStateTextIndex];
                                }
                                else
                                {
                                    displayText = value.ToString();
                                }
                                // A blank state text is replaced by the bracketed index, for
                                // example "[1]".
                                if (string.IsNullOrWhiteSpace(displayText))
                                {
                                    displayText = string.Format("[{0}]", nStateTextIndex);
                                }
                            }
                            break;
                        case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                        case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                        case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                            {
                                BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetLogRefObject;
                                // Multi-state values index the state texts from one: value 3 reads
                                // StateTextList[2] and needs Count of at least 3.
                                uint nStateTextIndex = Convert.ToUInt32(value);
                                if (bacnetProcessObject.StateTextList != null &&
                                    bacnetProcessObject.StateTextList.Count >= nStateTextIndex)
                                {
                                    displayText = bacnetProcessObject.StateTextList[(int)nStateTextIndex - 1];
                                }
                                else
                                {
                                    displayText = value.ToString();
                                }
                                if (string.IsNullOrWhiteSpace(displayText))
                                {
                                    displayText = string.Format("[{0}]", nStateTextIndex);
                                }
                            }
                            break;
                        case BACnetObjectType.OBJECT_INTEGER_VALUE:
                        default:
                            displayText = value.ToString();
                            break;
                    }
                }
                else
                {
                    displayText = value.ToString();
                }
            }
            catch (Exception)
            {
                // Any conversion, cast or index failure above falls back to the plain value text,
                // and the unit is still appended below.
                displayText = value.ToString();
            }
            // The unit is appended for every object type except device, whichever branch produced
            // the text, joined by one space.
            if (bacnetLogRefObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE)
            {
                BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetLogRefObject;
                if (bacnetProcessObject.UnitId != null)
                {
                    OdbUnit odbCUnit = new OdbUnit((BACnetEngineeringUnits)bacnetProcessObject.UnitId);
                    // BinarySearch needs OdbUnitList sorted by OdbUnit's comparison; the temporary
                    // OdbUnit built from the unit ID is only the search key and is replaced by the
                    // list entry found.
                    int idx = MainForm.Current.OdbUnitList.BinarySearch(odbCUnit);
                    if (idx >= 0)
                    {
                        odbCUnit = MainForm.Current.OdbUnitList[idx];
                        string unitText = odbCUnit.TextS1;
                        if (!string.IsNullOrWhiteSpace(unitText))
                        {
                            displayText += " ";
                            displayText += unitText;
                        }
                    }
                }
            }
            return displayText;
        }

        private DataTable createPrintData()
        {
            // Header reads as the trend log type's display name, then the object name, then the
            // description in parentheses.
            string headerText = string.Format("{0} {1} ({2})",
                LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType),
                (uint)BACnetObjectType.OBJECT_TRENDLOG), objAttrInfo.BACnetObject.ObjName,
                objAttrInfo.BACnetObject.Descr);
            string subHeaderText = "";
            if (lannonexDevObjPropReference != null)
            {
                // The "Referenz" sub-header is added only when a property reference exists.
                subHeaderText = string.Format("Referenz {0}",
                    MainForm.FormatDevObjPropRefDisplayString(this.lannonexDevObjPropReference));
            }
            return MainForm.Current.CreatePrintDataDefault("TrendlogBuffer", 
                this.extGrid, headerText, subHeaderText, true);
        }

        /// <summary>
        /// The report table is rebuilt from the grid on each click.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            MainForm.Current.ExportReportCSV(createPrintData(), this);
        }

        /// <summary>
        /// Uses the same table as export, rebuilt on each click, and opens it in the report
        /// builder.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            MainForm.Current.ShowReportBuilder(createPrintData(), this);
        }
    }
}
