/*
 * Shows a dialog that lists each error of the given devices in a read-only four-column grid and
 * lets the user save those rows as a delimited report through ErrorCSVFileDataWriter. The
 * constructor builds the columns, then fills one row per error and sorts by the device text. The
 * wizard form passed in supplies the export folder, project name and user name at export time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lannonex.Data;

using BACnet.Types;

using TenTec.Windows.iGridLib;

namespace BACnet.UI
{
    internal partial class ErrorForm : Form
    {
        /// <summary>
        /// The owning wizard, read only when exporting.
        /// </summary>
        private BACnetObjectWizardForm form = null;

        /// <summary>
        /// Values double as column indexes and are stored in each column's Tag; export reads cells
        /// 0 to 3 by raw index, so this order must stay in step with it.
        /// </summary>
        private enum ColumnTypeGrid
        {
            Device = 0,
            Object = 1,
            Property = 2,
            Error = 3
        };

        public ErrorForm(List<BACnetObjectWizardForm.BACnetDevice> bacnetErrorDeviceList, BACnetObjectWizardForm form)
        {
            // Must run first because it creates iGrid, which initGrid and fillGrid use.
            InitializeComponent();

            this.form = form;

            initGrid();

            fillGrid(bacnetErrorDeviceList);
        }

        private void ErrorForm_Load(object sender, EventArgs e)
        {
        }

        private void initGrid()
        {
            // The resource string must hold at least four comma-separated labels, or the loop
            // below indexes past the end of the array.
            string[] colLabels = Strings.IDS_ERROR_COLS.Split(',');
            int[] colWidths = { 200, 200, 250, 250 };
            string[] requestColIdents = { "Device", "Object", "Property", "Error" };

            iGrid.RowMode = true;
            iGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            iGrid.Cols.Clear();

            for (int i = 0; i < requestColIdents.Length; ++i)
            {
                iGCol col = iGrid.Cols.Add(requestColIdents[i], colLabels[i], colWidths[i]);
                col.SortType = iGSortType.ByText;
                ColumnTypeGrid coltype = (ColumnTypeGrid)i;
                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                iGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            iGrid.GridLines.Horizontal.Color = System.Drawing.SystemColors.ControlLight;
            iGrid.GridLines.Vertical.Color = System.Drawing.SystemColors.ControlLight;
            iGrid.GridLines.HorizontalExtended.Color = System.Drawing.SystemColors.ControlLight;
            iGrid.GridLines.VerticalExtended.Color = System.Drawing.SystemColors.ControlLight;
            iGrid.GridLines.HorizontalLastRow.Color = System.Drawing.SystemColors.ControlLight;
            iGrid.GridLines.VerticalLastCol.Color = System.Drawing.SystemColors.ControlLight;
        }

        private void fillGrid(List<BACnetObjectWizardForm.BACnetDevice> bacnetErrorDeviceList)
        {
            // BeginUpdate and EndUpdate bracket the fill so the grid repaints once rather than
            // once per row.
            iGrid.BeginUpdate();

            iGrid.Rows.Clear();

            for (int i = 0; i < bacnetErrorDeviceList.Count; ++i)
            {
                BACnetObjectWizardForm.BACnetDevice bacnetDevice = bacnetErrorDeviceList[i];
                // Callers are expected to pass only devices that have errors; the assert runs only
                // in debug builds.
                System.Diagnostics.Debug.Assert(bacnetDevice.HasErrors);
                // Number 1001, name "AHU1" and description "Roof" give "[1001]  AHU1  (Roof)"; a
                // blank or whitespace-only name or description is left out together with its
                // spacing.
                string deviceFieldValue = String.Format("[{0}]", bacnetDevice.DeviceNumber);
                if (!String.IsNullOrWhiteSpace(bacnetDevice.DeviceName))
                {
                    deviceFieldValue += "  ";
                    deviceFieldValue += bacnetDevice.DeviceName;
                }
                if (!String.IsNullOrWhiteSpace(bacnetDevice.Descr))
                {
                    deviceFieldValue += "  ";
                    deviceFieldValue += "(";
                    deviceFieldValue += bacnetDevice.Descr;
                    deviceFieldValue += ")";
                }
                // One row per error, each repeating the device text; a device with an empty
                // ErrorList adds no rows.
                foreach (Error error in bacnetDevice.ErrorList)
                {
                    iGRow row = iGrid.Rows.Add();
                    row.Cells[(int)ColumnTypeGrid.Device].ValueType = typeof(string);
                    row.Cells[(int)ColumnTypeGrid.Device].ReadOnly = iGBool.True;
                    row.Cells[(int)ColumnTypeGrid.Device].Value = deviceFieldValue;
                    row.Cells[(int)ColumnTypeGrid.Object].ValueType = typeof(string);
                    row.Cells[(int)ColumnTypeGrid.Object].ReadOnly = iGBool.True;
                    // A missing object id or property id leaves the cell empty; a property id is
                    // turned into its display name.
                    row.Cells[(int)ColumnTypeGrid.Object].Value = error.ObjId != null ? error.ObjId.FormatDisplayString() : "";
                    row.Cells[(int)ColumnTypeGrid.Property].ValueType = typeof(string);
                    row.Cells[(int)ColumnTypeGrid.Property].ReadOnly = iGBool.True;
                    row.Cells[(int)ColumnTypeGrid.Property].Value = error.PropertyId.HasValue ? global::Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetPropertyID), (int)error.PropertyId.Value) : "";
                    row.Cells[(int)ColumnTypeGrid.Error].ValueType = typeof(string);
                    row.Cells[(int)ColumnTypeGrid.Error].ReadOnly = iGBool.True;
                    row.Cells[(int)ColumnTypeGrid.Error].Value = error.ErrorText;
                }
            }

            // The sort is by text, so "[1001]" comes before "[999]" because '1' precedes '9'.
            iGrid.SortObject.Add("Device");
            iGrid.Sort();

            iGrid.EndUpdate();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = form.GetExportPath();
            dlg.Filter = Strings.IDS_SAVE_CSV;
            // Cancelling, or a blank file name, returns before any file is created.
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            if (String.IsNullOrWhiteSpace(dlg.FileName)) return;

            ErrorCSVFileDataWriter csv = null;

            try
            {
                string path = dlg.FileName;
                csv = new ErrorCSVFileDataWriter(path);
                csv.WriteHeader(form.ProjectName, form.UserName);
                csv.WriteDataHeader();
                // Rows are written in the order of iGrid.Rows, and the four cells are read by
                // index.
                foreach (iGRow row in iGrid.Rows)
                {
                    string device = (String)row.Cells[0].Value;
                    string obj = (String)row.Cells[1].Value;
                    string property = (String)row.Cells[2].Value;
                    string error = (String)row.Cells[3].Value;
                    csv.WriteDataColumn(device, obj, property, error);
                }
            }
            catch (Exception ex)
            {
                // Any failure while creating or writing the file is reported in a message box
                // instead of propagating.
                MessageBox.Show(this, ex.Message, "BACnet.UI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Runs on success and on failure alike so the file handle is released; csv stays
                // null if the constructor threw.
                if (csv != null) csv.Close();
            }
        }
    }
}
