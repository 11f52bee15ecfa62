/*
 * Lists the trend logs of the scan tree whose client COV increment is at or below the project
 * limit, and shows them in a sortable, read-only grid. On Load the form restores its saved bounds
 * and then builds the columns. It then restores the saved column layout and fills the rows from
 * the scan tree. On closing it writes the bounds and the layout back to the project settings.
 * Export and Print each turn the grid, plus a line naming the filter, into a data table for
 * MainForm's report output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

using BACnet.Types;
using Lannonex.Data;
using ALROREN.Controls;
using ALROREN.Common;
using ClientCovLayout = ValbeRix.Plausibility.PlausibilityClientCovIncrementResultForm;

namespace ValbeRix
{
    /// <summary>
    /// Lists the scanned trend logs whose client COV increment is at or below
    /// PrjSettings.PlausibilityClientCovIncrement; a trend log with no explicit increment is listed
    /// with "-/-". Built like PlausibilityCovIncrementResultForm; texts and layout come from
    /// ValbeRix.Plausibility.PlausibilityClientCovIncrementResultForm.
    /// </summary>
    public class PlausibilityClientCovIncrementResultForm : Form
    {
        /// <summary>
        /// Member order is the column index (see initGrid).
        /// </summary>
        private enum ColumnTypeGrid
        {
            /// <summary>
            /// Each member's value is its column index. DevInst (0) and ClientCovIncrement (6) are
            /// centered, and ObjInst (3) is the only cell typed GridObjectIdentifier.
            /// </summary>
            DevInst,
            VendorName,
            Device,
            ObjInst,
            ObjName,
            Descr,
            ClientCovIncrement
        }

        /// <summary>
        /// Supplies property texts, the project settings and the scan tree read by fillGrid, and
        /// the report output used by Export and Print.
        /// </summary>
        private MainForm mainForm;

        private Button buttonClose;
        private Button buttonExport;
        private Button buttonPrint;
        /// <summary>
        /// After initGrid, its Tag holds the default column widths.
        /// </summary>
        private ExtGrid extGrid;
        private GroupBox groupBoxClientCovIncrement;
        private Label labelClientCovIncrement;
        private Label labelClientCovIncrementCompare;

        public PlausibilityClientCovIncrementResultForm(MainForm mainForm)
        {
            // The controls must exist before ActiveControl can point at the grid.
            this.InitializeComponent();
            this.mainForm = mainForm;
            this.ActiveControl = this.extGrid;
            // This runs after mainForm is set, because initControls reads texts and the limit from
            // it.
            this.initControls();
        }

        /// <summary>
        /// Layout values come from ClientCovLayout. Close returns DialogResult.OK and is also the
        /// AcceptButton. BeginInit/EndInit bracket the grid's setup, and the Load and FormClosing
        /// handlers that carry the form's logic are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            buttonClose = new Button { Anchor = ClientCovLayout.buttonClose_Anchor, Location = ClientCovLayout.buttonClose_Location, Size = ClientCovLayout.buttonClose_Size, TabIndex = ClientCovLayout.buttonClose_TabIndex, Text = ClientCovLayout.buttonClose_Text, DialogResult = DialogResult.OK, UseVisualStyleBackColor = true };
            buttonExport = new Button { Anchor = ClientCovLayout.buttonExport_Anchor, Location = ClientCovLayout.buttonExport_Location, Size = ClientCovLayout.buttonExport_Size, TabIndex = ClientCovLayout.buttonExport_TabIndex, Text = ClientCovLayout.buttonExport_Text, UseVisualStyleBackColor = true };
            buttonExport.Click += buttonExport_Click;
            buttonPrint = new Button { Anchor = ClientCovLayout.buttonPrint_Anchor, ImeMode = ClientCovLayout.buttonPrint_ImeMode, Location = ClientCovLayout.buttonPrint_Location, Size = ClientCovLayout.buttonPrint_Size, TabIndex = ClientCovLayout.buttonPrint_TabIndex, Text = ClientCovLayout.buttonPrint_Text, UseVisualStyleBackColor = true };
            buttonPrint.Click += buttonPrint_Click;
            extGrid = new ExtGrid();
            ((System.ComponentModel.ISupportInitialize)extGrid).BeginInit();
            extGrid.Anchor = ClientCovLayout.extGrid_Anchor;
            extGrid.Location = ClientCovLayout.extGrid_Location;
            extGrid.Size = ClientCovLayout.extGrid_Size;
            extGrid.TabIndex = ClientCovLayout.extGrid_TabIndex;
            extGrid.RowMode = true;
            labelClientCovIncrementCompare = new Label { AutoSize = ClientCovLayout.labelClientCovIncrementCompare_AutoSize, ImeMode = ClientCovLayout.labelClientCovIncrementCompare_ImeMode, Location = ClientCovLayout.labelClientCovIncrementCompare_Location, Size = ClientCovLayout.labelClientCovIncrementCompare_Size, TabIndex = ClientCovLayout.labelClientCovIncrementCompare_TabIndex, Text = ClientCovLayout.labelClientCovIncrementCompare_Text };
            labelClientCovIncrement = new Label { AutoSize = ClientCovLayout.labelClientCovIncrement_AutoSize, ImeMode = ClientCovLayout.labelClientCovIncrement_ImeMode, Location = ClientCovLayout.labelClientCovIncrement_Location, Size = ClientCovLayout.labelClientCovIncrement_Size, TabIndex = ClientCovLayout.labelClientCovIncrement_TabIndex, Text = ClientCovLayout.labelClientCovIncrement_Text };
            groupBoxClientCovIncrement = new GroupBox { Anchor = ClientCovLayout.groupBoxClientCovIncrement_Anchor, Location = ClientCovLayout.groupBoxClientCovIncrement_Location, Size = ClientCovLayout.groupBoxClientCovIncrement_Size, TabIndex = ClientCovLayout.groupBoxClientCovIncrement_TabIndex, Text = ClientCovLayout.groupBoxClientCovIncrement_Text, TabStop = false };
            groupBoxClientCovIncrement.Controls.Add(labelClientCovIncrementCompare);
            groupBoxClientCovIncrement.Controls.Add(labelClientCovIncrement);

            this.AcceptButton = buttonClose;
            this.ClientSize = new Size(584, 453);
            this.Controls.AddRange(new Control[] { buttonPrint, buttonExport, groupBoxClientCovIncrement, extGrid, buttonClose });
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += PlausibilityClientCovIncrementResultForm_FormClosing;
            this.Load += PlausibilityResultForm_Load;
            ((System.ComponentModel.ISupportInitialize)extGrid).EndInit();
        }

        private void initControls()
        {
            // The group box title is set first, because the window title below and the filter text
            // in createPrintData both reuse it.
            this.groupBoxClientCovIncrement.Text = mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_CLIENT_COV_INCREMENT, null);
            this.Text = Properties.Resources.IDS_PLAUSIBILITY + " " + this.groupBoxClientCovIncrement.Text;
            // The limit is shown using double.ToString; createPrintData copies this label text
            // into the report.
            this.labelClientCovIncrement.Text = this.mainForm.PrjSettings.PlausibilityClientCovIncrement.ToString();
        }

        private void PlausibilityResultForm_Load(object sender, EventArgs e)
        {
            // Saved bounds are applied only when a frame string exists; otherwise the designer
            // size and CenterParent placement apply.
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityClientCovIncrementResultFrame))
            {
                FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.PlausibilityClientCovIncrementResultFrame);
            }
            // The columns must exist before SetLayout restores their widths and order.
            this.initGrid();
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityClientCovIncrementResultGridColumns))
            {
                this.extGrid.SetLayout(MainForm.Current.PrjSettings.PlausibilityClientCovIncrementResultGridColumns);
            }
            this.fillGrid();
        }

        private void initGrid()
        {
            // Seven headers are joined by commas and split again, and they must stay in the same
            // order as tagList and widthList, because the loop indexes all three by i.
            string headers = LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_VENDOR_NAME, null);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, null) + " (" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE) + ")";
            headers += "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 0);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, null);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_DESCRIPTION, null);
            headers += "," + mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_CLIENT_COV_INCREMENT, null);
            var headerList = headers.Split(',');
            // Column widths in pixels; the same array is stored in the grid's Tag at the end.
            var widthList = new int[] { 100, 150, 160, 140, 200, 200, 120 };
            var tagList = new string[] { "DevInst", "VendorName", "Device", "ObjInst", "ObjName", "Descr", "ClientCovIncrement" };

            this.extGrid.RowMode = true;
            this.extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            // Clearing first means the loop below always creates exactly the seven columns,
            // whatever the grid held before.
            this.extGrid.Cols.Clear();
            for (int i = 0; i < tagList.Length; i++)
            {
                var col = this.extGrid.Cols.Add(tagList[i], headerList[i], widthList[i]);
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;
                // The device number and the increment are centered; every other column is
                // left-aligned.
                bool centered = (ColumnTypeGrid)i == ColumnTypeGrid.DevInst || (ColumnTypeGrid)i == ColumnTypeGrid.ClientCovIncrement;
                col.ColHdrStyle.TextAlign = centered ? iGContentAlignment.MiddleCenter : iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = centered ? iGContentAlignment.MiddleCenter : iGContentAlignment.MiddleLeft;
                // Each column carries its ColumnTypeGrid as its Tag.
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
            // Old rows are cleared before the scan tree is read again.
            this.extGrid.Rows.Clear();
            try
            {
                // The tree has three levels: device nodes, then object-type nodes whose Tag is a
                // BACnetObjectType, then object nodes whose Tag is a BACnetProcessObject. A node
                // of any other type throws in these casts and ends in the catch below.
                foreach (BACnetDeviceTreeNode devNode in this.mainForm.ScanTreeNode.Nodes)
                {
                    foreach (BACnetObjectTypeTreeNode firstLevelNode in devNode.Nodes)
                    {
                        // The client COV increment is a property of the trend log.
                        if ((BACnetObjectType)firstLevelNode.Tag != BACnetObjectType.OBJECT_TRENDLOG)
                        {
                            continue;
                        }
                        foreach (BACnetObjectTreeNode secondLevelNode in firstLevelNode.Nodes)
                        {
                            var processObj = (BACnetProcessObject)secondLevelNode.Tag;
                            // As in the COV increment check the limit is inclusive, and a trend log
                            // without an explicit increment is listed.
                            if (processObj.ClientCovIncrement != null && !(processObj.ClientCovIncrement.Value <= this.mainForm.PrjSettings.PlausibilityClientCovIncrement))
                            {
                                // For example, with a limit of 0.5, an increment of 0.5 is listed,
                                // 0.7 is skipped here, and null is listed.
                                continue;
                            }
                            // The row is added first, and each cell is then typed and filled.
                            var row = this.extGrid.Rows.Add();
                            // The values are in ColumnTypeGrid order; a missing increment is shown
                            // as "-/-".
                            object[] values = {
                                processObj.BACnetDevice.DeviceNumber.ToString(),
                                processObj.BACnetDevice.BACnetDeviceObject.VendorName,
                                processObj.BACnetDevice.DeviceName,
                                new GridObjectIdentifier(processObj.ObjId),
                                processObj.ObjName,
                                processObj.Descr,
                                (processObj.ClientCovIncrement != null) ? new LannonexReal(processObj.ClientCovIncrement.Value).FormatDisplayString() : "-/-" };
                            for (int i = 0; i < values.Length; i++)
                            {
                                // Only the object identifier keeps its own type for ByValue
                                // sorting; the other cells, including the device number, hold
                                // strings.
                                row.Cells[i].ValueType = (i == (int)ColumnTypeGrid.ObjInst) ? typeof(GridObjectIdentifier) : typeof(string);
                                row.Cells[i].ReadOnly = iGBool.True;
                                row.Cells[i].Value = values[i];
                            }
                            // The flagged value is shown in bold red.
                            row.Cells[(int)ColumnTypeGrid.ClientCovIncrement].ForeColor = Color.Red;
                            // A new bold Font is created for each listed row.
                            row.Cells[(int)ColumnTypeGrid.ClientCovIncrement].Font = new Font(this.extGrid.Font, FontStyle.Bold);
                            // The row keeps its process object in Tag.
                            row.Tag = processObj;
                        }
                    }
                }
                // Once every row is in place, the grid is sorted by vendor name.
                this.extGrid.SortObject.Add("VendorName");
                this.extGrid.Sort();
            }
            catch (Exception exc)
            {
                // Any exception while filling is shown as a message, and the rows added before it
                // stay in the grid.
                MessageBox.Show(this, exc.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private System.Data.DataTable createPrintData()
        {
            // This builds the filter line for the report, e.g. "Client COV Increment <= 0.5", from
            // the texts set in initControls.
            string selectionOrFilterCriteria = this.groupBoxClientCovIncrement.Text + " <= " + this.labelClientCovIncrement.Text;
            // The shared report builder turns the grid into a DataTable under the key
            // "PlausibilityClientCovIncrement".
            return this.mainForm.CreatePrintDataDefault("PlausibilityClientCovIncrement", extGrid, Properties.Resources.IDS_PLAUSIBILITY, selectionOrFilterCriteria, true);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // The data table is built again on each click, so it matches the grid's current rows
            // and sort order.
            MainForm.Current.ExportReportCSV(this.createPrintData(), this);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Opens the report builder with the same data that Export writes.
            this.mainForm.ShowReportBuilder(this.createPrintData(), this);
        }

        private void PlausibilityClientCovIncrementResultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Bounds and column layout are saved here and read back by Load the next time the form
            // opens.
            MainForm.Current.PrjSettings.PlausibilityClientCovIncrementResultFrame = FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.PlausibilityClientCovIncrementResultGridColumns = this.extGrid.GetLayout();
        }
    }
}
