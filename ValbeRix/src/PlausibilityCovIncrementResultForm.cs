/*
 * Shows, in a read-only grid, the scanned analog-type objects whose COV increment is at or below
 * the project's plausibility threshold or is not set, and lets the user print or export that list.
 * The constructor stores the MainForm and fills the captions. On Load, the saved window bounds are
 * applied, initGrid builds nine columns, a saved column layout is laid over them, and fillGrid
 * walks the scan tree to add the rows. createPrintData turns the grid and the threshold text into
 * one table used by both printing and CSV export, and FormClosing writes bounds and layout back
 * into the settings that Load reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

using BACnet.Types;
using Lannonex.Data;
using ALROREN.Controls;
using ALROREN.Common;


namespace ValbeRix
{
    public partial class PlausibilityCovIncrementResultForm : Form
    {
        /// <summary>
        /// Column positions. The member order must match tagList, the header pieces and widthList
        /// in initGrid, and the cell indexes used in fillGrid, because each column's Tag is set by
        /// casting its loop index.
        /// </summary>
        private enum ColumnTypeGrid
        {
            DevInst,
            VendorName,
            Device,
            ObjInst,
            ObjName,
            Descr,
            CovIncrement,
            Unit,
            Resolution
        }


        /// <summary>
        /// Source of the property captions, the threshold, the scan tree, the unit list and the
        /// report functions; it is assigned in the constructor before initControls, which reads it.
        /// </summary>
        MainForm mainForm;


        public PlausibilityCovIncrementResultForm(MainForm mainForm)
        {
            this.InitializeComponent();

            this.mainForm = mainForm;

            this.ActiveControl = this.extGrid;

            this.initControls();
        }

        private void initControls()
        {
            // Appends a space and the COV-increment caption to the title loaded from resources; it
            // runs once per instance from the constructor, so the title is extended only once.
            this.Text += " ";
            this.Text += mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_COV_INCREMENT, null);

            this.groupBoxCovIncrement.Text = mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_COV_INCREMENT, null);
            // Shows the threshold as its plain ToString text; createPrintData copies this label
            // text into the report's filter line, so the same format appears there.
            this.labelCovIncrement.Text = this.mainForm.PrjSettings.PlausibilityCovIncrement.ToString();
        }


        private void PlausibilityResultForm_Load(object sender, EventArgs e)
        {
            // Bounds are applied only when a frame was saved; an empty or whitespace setting keeps
            // the resource-defined size and position.
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityCovIncrementResultFrame))
            {
                FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.PlausibilityCovIncrementResultFrame);
            }

            this.initGrid();

            // The saved layout is applied after initGrid, because initGrid clears and recreates
            // the columns and would otherwise discard it.
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityCovIncrementResultGridColumns))
            {
                this.extGrid.SetLayout(MainForm.Current.PrjSettings.PlausibilityCovIncrementResultGridColumns);
            }

            // Rows are added last, once the columns and their layout exist.
            this.fillGrid();
        }

        private void initGrid()
        {
            // Columns

            string headers = LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_VENDOR_NAME, null);
            // Device column header: the object-name caption followed by the device object type
            // name in parentheses.
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, null) + " (" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE) + ")";
            headers += "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 0);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, null);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_DESCRIPTION, null);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_COV_INCREMENT, null);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_UNITS, null);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_RESOLUTION, null);
            // The joined header text is split back by position, so the nine pieces line up with
            // tagList and widthList by index.
            var headerList = headers.Split(',');

            // Default widths in pixels, one per column in ColumnTypeGrid order.
            var widthList = new int[] { 100, 150, 160, 140, 200, 200, 100, 90, 90 };

            var tagList = new string[] { "DevInst", "VendorName", "Device", "ObjInst", "ObjName", "Descr", "CovIncrement", "Unit", "Resolution" };

            this.extGrid.RowMode = true;

            this.extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;

            this.extGrid.Cols.Clear();

            for (int i = 0; i < tagList.Length; i++)
            {
                var col = this.extGrid.Cols.Add(tagList[i], headerList[i], widthList[i]);
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;

                // Device instance, COV increment and resolution are centred; the text columns are
                // left-aligned.
                switch ((ColumnTypeGrid)i)
                {
                    case ColumnTypeGrid.DevInst:
                    case ColumnTypeGrid.CovIncrement:
                    case ColumnTypeGrid.Resolution:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                // Tags each column with its ColumnTypeGrid value, which relies on the enum order
                // matching the loop index.
                this.extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            this.extGrid.Tag = widthList;
        }

        private void fillGrid()
        {
            // Clears earlier rows so that a repeated fill does not duplicate them.
            this.extGrid.Rows.Clear();

            try
            {
                // Walks three tree levels: device nodes, then object-type nodes whose Tag is the
                // BACnetObjectType, then object nodes whose Tag is the object itself.
                foreach (BACnetDeviceTreeNode devNode in this.mainForm.ScanTreeNode.Nodes)
                {
                    foreach (BACnetObjectTypeTreeNode firstLevelNode in devNode.Nodes)
                    {
                        var objtype = (BACnetObjectType)firstLevelNode.Tag;

                        // Only these eight object types are checked; any other type node is
                        // skipped together with all of its objects.
                        if (   objtype != BACnetObjectType.OBJECT_ANALOG_INPUT
                            && objtype != BACnetObjectType.OBJECT_ANALOG_OUTPUT
                            && objtype != BACnetObjectType.OBJECT_ANALOG_VALUE
                            && objtype != BACnetObjectType.OBJECT_LOOP
                            && objtype != BACnetObjectType.OBJECT_PULSE_CONVERTER
                            && objtype != BACnetObjectType.OBJECT_INTEGER_VALUE
                            && objtype != BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE
                            && objtype != BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE
                            )
                        {
                            continue;
                        }

                        foreach (BACnetObjectTreeNode secondLevelNode in firstLevelNode.Nodes)
                        {
                            // The cast assumes each object under these types is a
                            // BACnetProcessObject. Any exception here or below ends the walk,
                            // keeps the rows already added and is shown by the catch block.
                            var processObj = (BACnetProcessObject)secondLevelNode.Tag;

                            if (processObj.CovIncrement != null)
                            {
                                // Objects above the threshold are skipped; those at or below it,
                                // and those with no COV increment, are listed. With a threshold of
                                // 0.1, values of 0.05 and 0.1 are shown and 0.2 is not.
                                if (!(processObj.CovIncrement.Value <= this.mainForm.PrjSettings.PlausibilityCovIncrement))
                                {
                                    continue;
                                }
                            }

                            var row = this.extGrid.Rows.Add();

                            row.Cells[0].ValueType = typeof(string);
                            row.Cells[0].ReadOnly = iGBool.True;
                            // Cells are filled by index in ColumnTypeGrid order; each one is
                            // read-only, and all hold text except the object identifier in column
                            // 3.
                            row.Cells[0].Value = processObj.BACnetDevice.DeviceNumber.ToString();
                            
                            row.Cells[1].ValueType = typeof(string);
                            row.Cells[1].ReadOnly = iGBool.True;
                            row.Cells[1].Value = processObj.BACnetDevice.BACnetDeviceObject.VendorName;
                            
                            row.Cells[2].ValueType = typeof(string);
                            row.Cells[2].ReadOnly = iGBool.True;
                            row.Cells[2].Value = processObj.BACnetDevice.DeviceName;
                            
                            row.Cells[3].ValueType = typeof(GridObjectIdentifier);
                            row.Cells[3].ReadOnly = iGBool.True;
                            row.Cells[3].Value = new GridObjectIdentifier(processObj.ObjId);
                            
                            row.Cells[4].ValueType = typeof(string);
                            row.Cells[4].ReadOnly = iGBool.True;
                            row.Cells[4].Value = processObj.ObjName;

                            row.Cells[5].ValueType = typeof(string);
                            row.Cells[5].ReadOnly = iGBool.True;
                            row.Cells[5].Value = processObj.Descr;
                            
                            row.Cells[6].ValueType = typeof(string);
                            row.Cells[6].ReadOnly = iGBool.True;
                            // A missing COV increment shows as "-/-". Every value in this column
                            // is drawn in bold red, with a new Font created for each row.
                            row.Cells[6].Value = (processObj.CovIncrement != null) ? new LannonexReal(processObj.CovIncrement.Value).FormatDisplayString() : "-/-";
                            row.Cells[6].ForeColor = Color.Red;
                            row.Cells[6].Font = new Font(this.extGrid.Font, FontStyle.Bold);

                            row.Cells[7].ValueType = typeof(string);
                            row.Cells[7].ReadOnly = iGBool.True;
                            row.Cells[7].Value = this.getUnitText(processObj.UnitId);
                            
                            row.Cells[8].ValueType = typeof(string);
                            row.Cells[8].ReadOnly = iGBool.True;
                            // A missing resolution leaves the cell empty.
                            row.Cells[8].Value = (processObj.Resolution != null) ? new LannonexReal(processObj.Resolution.Value).FormatDisplayString() : "";

                            // The row keeps its source object on the Tag.
                            row.Tag = processObj;
                        }
                    }
                }

                // Sorts by vendor name once all rows exist.
                this.extGrid.SortObject.Add("VendorName");
                this.extGrid.Sort();
            }
            catch (Exception exc)
            {
                // Errors are shown in a dialog instead of propagating out of the Load handler.
                MessageBox.Show(this, exc.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Finds the unit's display text by binary search in MainForm's OdbUnitList. This works
        /// only while that list is ordered by the same comparison OdbUnit uses; a null unit, or one
        /// that is not found (negative index), gives an empty string.
        /// </summary>
        private string getUnitText(BACnetEngineeringUnits? unitId)
        {
            string result = "";

            if (unitId != null)
            {
                OdbUnit selUnit = new OdbUnit(unitId.Value);
                int idxUnit = this.mainForm.OdbUnitList.BinarySearch(selUnit);
                if (idxUnit >= 0)
                {
                    selUnit = this.mainForm.OdbUnitList[idxUnit];
                    result = selUnit.TextS1;
                }
            }

            return result;
        }


        /// <summary>
        /// Builds the filter line from the group box caption, a space, "&lt;= " and the threshold
        /// label text, then passes it with the grid to CreatePrintDataDefault; export and print
        /// both use this table.
        /// </summary>
        private System.Data.DataTable createPrintData()
        {
            string selectionOrFilterCriteria = "";
            selectionOrFilterCriteria += this.groupBoxCovIncrement.Text;
            selectionOrFilterCriteria += " ";
            selectionOrFilterCriteria += "<= ";
            selectionOrFilterCriteria += this.labelCovIncrement.Text;

            return this.mainForm.CreatePrintDataDefault("PlausibilityCovIncrement", extGrid, Properties.Resources.IDS_PLAUSIBILITY, selectionOrFilterCriteria, true);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            MainForm.Current.ExportReportCSV(this.createPrintData(), this);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            this.mainForm.ShowReportBuilder(this.createPrintData(), this);
        }


        /// <summary>
        /// Saves the window bounds and grid layout into the settings that Load reads, so the next
        /// opening restores them.
        /// </summary>
        private void PlausibilityCovIncrementResultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.Current.PrjSettings.PlausibilityCovIncrementResultFrame = FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.PlausibilityCovIncrementResultGridColumns = this.extGrid.GetLayout();
        }
    }
}
