/*
 * Shows the main form's vendor list in a read-only two-column grid of vendor ID and name, sorted
 * by ID. On load it restores the saved window bounds and the column layout from the project
 * settings, rebuilds the columns and then fills the rows. On closing it writes the bounds and the
 * layout back to the same settings, so the next load starts where this one ended. Column text and
 * vendor data come from the instance passed in, while settings are read through MainForm.Current.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix
{
    public partial class VendorListForm : Form
    {
        private MainForm mainForm;

        public VendorListForm(MainForm mainForm)
        {
            InitializeComponent();

            this.mainForm = mainForm;
            ActiveControl = extGrid;
        }

        private void VendorListForm_Load(object sender, EventArgs e)
        {
            // Saved bounds are applied only when a non-blank value was stored; otherwise the
            // designer size stays.
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.VendorListFrame))
                ALROREN.Common.FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.VendorListFrame);

            initGrid();

            // The layout must be applied after initGrid, because initGrid clears and recreates
            // every column and would discard it.
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.VendorListGridColumns))
                extGrid.SetLayout(MainForm.Current.PrjSettings.VendorListGridColumns);
            fillGrid();
        }

        enum ColumnTypeGrid { VendorId = 0, VendorName = 1 }
        private void initGrid()
        {
            var columnTypes = new BACnet.Types.BACnetPropertyID[] { BACnet.Types.BACnetPropertyID.PROP_VENDOR_IDENTIFIER, BACnet.Types.BACnetPropertyID.PROP_VENDOR_NAME };
            // The property texts are joined with commas and split back, so arrColumnTexts[i] lines
            // up with headers[i] and wdt[i].
            var columnTexts = "";
            foreach (var ct in columnTypes)
            {
                // A comma goes in only once some text exists, so the first entry has no leading
                // separator.
                if (!string.IsNullOrWhiteSpace(columnTexts))
                    columnTexts += ",";

                columnTexts += mainForm.GetBACnetPropertyText(ct);
            }
            var arrColumnTexts = columnTexts.Split(',');
            var wdt = new int[] { 170, 540 };
            var headers = new string[] { "VendorId", "VendorName" };
            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;

            extGrid.Cols.Clear();
            for (var i = 0; i < headers.Length; i++)
            {
                // Each header string becomes the column key, which fillGrid later uses to sort by
                // "VendorId".
                var col = extGrid.Cols.Add(headers[i], arrColumnTexts[i], wdt[i]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.ByValue;
                col.MinWidth = 30;
                if (i == 0)
                {
                    col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                    col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                }
                else
                {
                    col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                    col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                }
                // The tag maps the column index to ColumnTypeGrid (0 is VendorId, 1 is
                // VendorName), the same order fillGrid indexes cells by.
                extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            extGrid.Tag = wdt;
        }

        private void fillGrid()
        {
            extGrid.Rows.Clear();
            // Setting the count first creates every row, so Rows[i] exists for each vendor; an
            // empty list gives zero rows.
            extGrid.Rows.Count = mainForm.BACVendorList.Count;
            for (var i = 0; i < mainForm.BACVendorList.Count; i++)
            {
                var row = mainForm.BACVendorList[i];

                var gridRow = extGrid.Rows[i];
                // Typing the ID cells as int lets the by-value sort order IDs numerically, so 9
                // comes before 10 rather than after it as text would.
                gridRow.Cells[(int)ColumnTypeGrid.VendorId].ValueType = typeof(int);
                gridRow.Cells[(int)ColumnTypeGrid.VendorId].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                gridRow.Cells[(int)ColumnTypeGrid.VendorId].Value = row.Id;
                gridRow.Cells[(int)ColumnTypeGrid.VendorName].ValueType = typeof(string);
                gridRow.Cells[(int)ColumnTypeGrid.VendorName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                gridRow.Cells[(int)ColumnTypeGrid.VendorName].Value = row.Name;
            }

            extGrid.SortObject.Add("VendorId");
            extGrid.Sort();
        }

        private void VendorListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Bounds and layout are stored on every close, whatever the dialog result.
            MainForm.Current.PrjSettings.VendorListFrame = ALROREN.Common.FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.VendorListGridColumns = extGrid.GetLayout();
        }
    }
}
