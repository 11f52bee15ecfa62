/*
 * Builds a read-only report of scanned devices that break an enabled APDU rule. On Load, the saved
 * window frame is applied, initGrid creates the six columns and the saved column layout is
 * restored. fillGrid then walks the device nodes under MainForm.ScanTreeNode, compares each
 * device's three APDU values with the rules through differs, and adds a row only when at least one
 * rule fails. The criteria label is built once from the enabled rules and also becomes the
 * subtitle of the print and CSV data. Closing stores the frame and column layout back into
 * PrjSettings, however the form was closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

using BACnet.Types;
using Lannonex.Data;
using ALROREN.Controls;
using ALROREN.Common;

namespace ValbeRix
{
    /// <summary>
    /// Lists the scanned devices whose APDU timeout, APDU segment timeout or number of APDU retries
    /// differs from the value of an enabled rule (PrjSettings.PapduTimeout, PapduSegmentTimeout,
    /// PapduRetries). A device that has not given the value counts as differing ("-/-"). Differing
    /// values are drawn bold red. Frame and columns are kept in PrjSettings.PlausibilityApduResult*.
    /// </summary>
    public class PlausibilityApduResultForm : Form
    {
        /// <summary>
        /// Member order is the column index (see initGrid).
        /// </summary>
        private enum ColumnTypeGrid
        {
            DevInst,
            VendorName,
            Device,
            /// <summary>
            /// ApduTimeout is the first value column. fillGrid addresses the three value cells as
            /// ApduTimeout + i, so these three members must stay consecutive and in the order of
            /// its values array.
            /// </summary>
            ApduTimeout,
            ApduSegmentTimeout,
            ApduRetries
        }

        private MainForm mainForm;
        private ExtGrid extGrid;
        private Label labelCriteria;

        public PlausibilityApduResultForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();
            this.ActiveControl = this.extGrid;
        }

        /// <summary>
        /// Only builds the controls; columns and rows are added in the Load handler, so the grid
        /// stays empty until the form is shown. The criteria label is filled here from the rules as
        /// stored when the form is created.
        /// </summary>
        private void InitializeComponent()
        {
            Button buttonPrint = new Button { Text = "Print", Location = new Point(12, 12), Size = new Size(100, 27), UseVisualStyleBackColor = true };
            buttonPrint.Click += buttonPrint_Click;
            Button buttonExport = new Button { Text = "Export", Location = new Point(118, 12), Size = new Size(100, 27), UseVisualStyleBackColor = true };
            buttonExport.Click += buttonExport_Click;
            labelCriteria = new Label { Location = new Point(12, 48), AutoSize = true, Text = getCriteria() };
            extGrid = new ExtGrid();
            ((System.ComponentModel.ISupportInitialize)extGrid).BeginInit();
            extGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            extGrid.Location = new Point(12, 72);
            extGrid.Size = new Size(660, 336);
            extGrid.RowMode = true;
            Button buttonClose = new Button { Text = "Close", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Location = new Point(12, 414), Size = new Size(100, 27), UseVisualStyleBackColor = true };

            this.Text = Properties.Resources.IDS_PLAUSIBILITY_APDUFormat("").TrimEnd(' ', ':');
            this.AcceptButton = buttonClose;
            this.ClientSize = new Size(684, 453);
            this.Controls.AddRange(new Control[] { buttonPrint, buttonExport, labelCriteria, extGrid, buttonClose });
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += PlausibilityApduResultForm_FormClosing;
            this.Load += PlausibilityResultForm_Load;
            ((System.ComponentModel.ISupportInitialize)extGrid).EndInit();
        }

        /// <summary>
        /// The enabled rules, e.g. "APDU Timeout = 3000, APDU Retries = 3".
        /// </summary>
        private string getCriteria()
        {
            List<string> criteria = new List<string>();
            if (mainForm.PrjSettings.PapduTimeout.Check) criteria.Add(Properties.Resources.IDS_APDU_TIMEOUT + " = " + mainForm.PrjSettings.PapduTimeout.Value);
            if (mainForm.PrjSettings.PapduSegmentTimeout.Check) criteria.Add(Properties.Resources.IDS_APDU_SEGMENTTIMEOUT + " = " + mainForm.PrjSettings.PapduSegmentTimeout.Value);
            if (mainForm.PrjSettings.PapduRetries.Check) criteria.Add(Properties.Resources.IDS_APDU_RETRIES + " = " + mainForm.PrjSettings.PapduRetries.Value);
            // With only the retries rule enabled at 3, the result is the retries text followed by
            // " = 3". With no rule enabled, it is an empty string and the label is blank.
            return string.Join(", ", criteria);
        }

        private void PlausibilityResultForm_Load(object sender, EventArgs e)
        {
            // An empty or whitespace frame setting leaves the size and centered start position set
            // in InitializeComponent.
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityApduResultFrame))
            {
                FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.PlausibilityApduResultFrame);
            }
            // The columns must exist before SetLayout restores their widths and order.
            this.initGrid();
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityApduResultGridColumns))
            {
                this.extGrid.SetLayout(MainForm.Current.PrjSettings.PlausibilityApduResultGridColumns);
            }
            this.fillGrid();
        }

        private void initGrid()
        {
            string[] headerList = {
                LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1),
                mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_VENDOR_NAME, null),
                mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, null) + " (" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE) + ")",
                Properties.Resources.IDS_APDU_TIMEOUT,
                Properties.Resources.IDS_APDU_SEGMENTTIMEOUT,
                Properties.Resources.IDS_APDU_RETRIES };
            int[] widthList = { 100, 150, 200, 110, 140, 100 };
            string[] tagList = { "DevInst", "VendorName", "Device", "ApduTimeout", "ApduSegmentTimeout", "ApduRetries" };

            this.extGrid.RowMode = true;
            this.extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            // The columns are rebuilt from the three arrays, which are matched by index. A new
            // column needs an entry in each array and a member in ColumnTypeGrid at the same
            // position.
            this.extGrid.Cols.Clear();
            for (int i = 0; i < tagList.Length; i++)
            {
                var col = this.extGrid.Cols.Add(tagList[i], headerList[i], widthList[i]);
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;
                // Only the vendor and device-name columns (i = 1 and i = 2) are left aligned;
                // every other column is centered.
                bool centered = (ColumnTypeGrid)i != ColumnTypeGrid.VendorName && (ColumnTypeGrid)i != ColumnTypeGrid.Device;
                col.ColHdrStyle.TextAlign = centered ? iGContentAlignment.MiddleCenter : iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = centered ? iGContentAlignment.MiddleCenter : iGContentAlignment.MiddleLeft;
                // Each column's Tag holds its ColumnTypeGrid member, so its kind stays attached to
                // it after SetLayout restores a different order.
                this.extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }
            this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // The default widths are kept on the grid's Tag.
            this.extGrid.Tag = widthList;
        }

        /// <summary>
        /// A value differs from an enabled rule when it is missing or not equal to the rule's value.
        /// </summary>
        private static bool differs(PlausibilityApdu rule, uint? value)
        {
            // With a rule that is checked and has the value 3000, a device value of 3000 gives
            // false, 2500 gives true and a missing value gives true. An unchecked rule gives false
            // for any value. The rule's int is cast to uint for the comparison.
            return rule.Check && (value == null || value.Value != (uint)rule.Value);
        }

        private void fillGrid()
        {
            // Clearing first means each fill replaces the whole list.
            this.extGrid.Rows.Clear();
            try
            {
                foreach (BACnetDeviceTreeNode devNode in this.mainForm.ScanTreeNode.Nodes)
                {
                    // Each node's Tag is cast to BACnetDevice. A failed cast, or any other
                    // exception, ends the loop in the catch block. Rows already added stay, and
                    // the sort is skipped.
                    BACnetDevice device = (BACnetDevice)devNode.Tag;
                    BACnetDeviceObject deviceObj = device.BACnetDeviceObject;
                    uint?[] values = { deviceObj.ApduTimeout, deviceObj.ApduSegmentTimeout, deviceObj.NumberOfApduRetries };
                    bool[] failed = {
                        differs(mainForm.PrjSettings.PapduTimeout, values[0]),
                        differs(mainForm.PrjSettings.PapduSegmentTimeout, values[1]),
                        differs(mainForm.PrjSettings.PapduRetries, values[2]) };
                    // A device that fails no enabled rule is skipped. When all rules are disabled,
                    // differs is false for every value and the grid stays empty.
                    if (!failed[0] && !failed[1] && !failed[2])
                    {
                        continue;
                    }
                    var row = this.extGrid.Rows.Add();
                    // The three texts fill columns 0 to 2 in ColumnTypeGrid order: DevInst,
                    // VendorName, Device.
                    string[] texts = { device.DeviceNumber.ToString(), deviceObj.VendorName, device.DeviceName };
                    for (int i = 0; i < texts.Length; i++)
                    {
                        row.Cells[i].ValueType = typeof(string);
                        row.Cells[i].ReadOnly = iGBool.True;
                        row.Cells[i].Value = texts[i];
                    }
                    for (int i = 0; i < values.Length; i++)
                    {
                        // For i = 0, 1 and 2, the value cells are columns 3, 4 and 5.
                        iGCell cell = row.Cells[(int)ColumnTypeGrid.ApduTimeout + i];
                        cell.ValueType = typeof(string);
                        cell.ReadOnly = iGBool.True;
                        // Only failing cells get bold red, so one row can mix styles. For example,
                        // a timeout of 3000 that matches its rule stays plain beside a missing
                        // retries value shown as "-/-" in red.
                        cell.Value = values[i].HasValue ? values[i].Value.ToString() : "-/-";
                        if (failed[i])
                        {
                            cell.ForeColor = Color.Red;
                            cell.Font = new Font(this.extGrid.Font, FontStyle.Bold);
                        }
                    }
                    row.Tag = device;
                }
                // The sort is set on the VendorName column key, so the rows appear ordered by
                // vendor after each fill.
                this.extGrid.SortObject.Add("VendorName");
                this.extGrid.Sort();
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private System.Data.DataTable createPrintData()
        {
            // Print and export share this table. The criteria label text goes into the formatted
            // subtitle, so the report shows which rules were applied.
            return this.mainForm.CreatePrintDataDefault("PlausibilityApdu", extGrid, Properties.Resources.IDS_PLAUSIBILITY, Properties.Resources.IDS_PLAUSIBILITY_APDUFormat(this.labelCriteria.Text), true);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            MainForm.Current.ExportReportCSV(this.createPrintData(), this);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            this.mainForm.ShowReportBuilder(this.createPrintData(), this);
        }

        private void PlausibilityApduResultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, including the close box, so the frame and column layout
            // are saved each time.
            MainForm.Current.PrjSettings.PlausibilityApduResultFrame = FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.PlausibilityApduResultGridColumns = this.extGrid.GetLayout();
        }
    }
}
