/*
 * Searches the scanned devices for objects of one BACnet object type whose cached value of one
 * property passes a comparison, and lists them in a grid where rows can be ticked and the new
 * value written to each ticked object. On load, the grid columns are built, the saved window
 * bounds and column layout are applied, and the grid is filled by walking the scan tree. Each
 * object's cached value or error text is read from its Tag. The tick state of the Replace column
 * drives the button states, and the replace step writes synchronously row by row, recording each
 * outcome in the Result column. Window bounds and grid layout go back into the project settings on
 * closing.
 */
using ALROREN.Common;
using ALROREN.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using BACnet.Types;
using Lannonex.Data;
using BACnet;

namespace ValbeRix
{
    public class FindReplaceForm : Form
    {
        /// <summary>
        /// Member order is the grid column order. initGrid builds its parallel width and name
        /// arrays in this order, and fillGrid addresses cells by literal indexes 0 to 10 that match
        /// it.
        /// </summary>
        private enum ColumnTypeGrid
        {
            Replace,
            DevInst,
            VendorName,
            ModelName,
            Device,
            ObjInst,
            ObjName,
            Descr,
            CurValue,
            NewValue,
            Result
        }

        /// <summary>
        /// Only objects under object-type nodes whose Tag equals this type are searched.
        /// </summary>
        private BACnetObjectType objType;
        private BACnetPropertyID propertyId;
        /// <summary>
        /// Recognized values are "=", "&lt;&gt;", "&lt;", "&gt;", "&lt;=", "&gt;=" and "*". Any
        /// other string makes isMatch reject every object.
        /// </summary>
        private string comparisonOperator;
        /// <summary>
        /// The comparison value. When null, every object with a cached value matches, whatever the
        /// operator.
        /// </summary>
        private LannonexType curValue;
        /// <summary>
        /// The value written on replace. It is also rendered into every row's NewValue cell.
        /// </summary>
        private LannonexType newValue;

        private IContainer components;
        private Button buttonClose;
        private ExtGrid extGrid;
        private Button buttonReplace;
        private Button buttonAll;
        private Button buttonNo;
        private ImageList imageListGrid;
        private Label labelPropertyText;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemAll;
        private ToolStripMenuItem toolStripMenuItemNo;
        private Button buttonPrint;
        private Button buttonExport;
        private Label labelProperty;

        /// <summary>
        /// The grid is still empty here, so initControls leaves the All, No and Replace buttons
        /// disabled. Rows arrive only when the Load event runs fillGrid.
        /// </summary>
        public FindReplaceForm(BACnetObjectType objType, BACnetPropertyID propertyId, string comparisonOperator, LannonexType curValue, LannonexType newValue)
        {
            InitializeComponent();

            this.objType = objType;
            this.propertyId = propertyId;
            this.comparisonOperator = comparisonOperator;
            this.curValue = curValue;
            this.newValue = newValue;

            this.ActiveControl = extGrid;
            initControls();
        }

        private void initControls()
        {
            labelPropertyText.Text = Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)propertyId);
            updateButtons();
        }

        /// <summary>
        /// Derives the button states from how many rows are ticked. For example, with 4 rows of
        /// which 2 are ticked, All, No and Replace are all enabled. With all 4 ticked, All is
        /// disabled. With none ticked, only All is enabled. Every Replace cell must hold a bool,
        /// which fillGrid guarantees by setting false on each new row.
        /// </summary>
        private void updateButtons()
        {
            if (extGrid.Rows.Count == 0)
            {
                buttonAll.Enabled = false;
                buttonNo.Enabled = false;
                buttonReplace.Enabled = false;
                return;
            }

            int count = 0;
            foreach (iGRow row in extGrid.Rows)
            {
                if ((bool)row.Cells[(int)ColumnTypeGrid.Replace].Value)
                    count++;
            }

            if (count > 0)
            {
                // Rows with an error have a read-only tick box that buttonAll never sets. If any
                // such row exists, count stays below the row count and All stays enabled.
                if (count == extGrid.Rows.Count)
                    buttonAll.Enabled = false;
                else
                    buttonAll.Enabled = true;
                buttonNo.Enabled = true;
                buttonReplace.Enabled = true;
            }
            else
            {
                buttonAll.Enabled = true;
                buttonNo.Enabled = false;
                buttonReplace.Enabled = false;
            }
        }

        /// <summary>
        /// The saved column layout is applied after initGrid, because the layout can only refer to
        /// columns that already exist. Filling comes last, so the default VendorName sort runs over
        /// the final column set.
        /// </summary>
        private void FindReplaceForm_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.FindReplaceFrame))
                FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.FindReplaceFrame);
            initGrid();
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.FindReplaceGridColumns))
                extGrid.SetLayout(MainForm.Current.PrjSettings.FindReplaceGridColumns);
            fillGrid();
        }

        /// <summary>
        /// Captions are joined with commas and split again. Each caption text must therefore be
        /// free of commas, or later captions shift onto the wrong columns.
        /// </summary>
        private void initGrid()
        {
            string captionText = Properties.Resources.IDS_REPLACE;
            captionText += "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1);
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_VENDOR_NAME, null);
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_MODEL_NAME, null);
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, null) + " (" + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE) + ")";
            captionText += "," + LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 0);
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_OBJECT_NAME, null);
            captionText += "," + MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_DESCRIPTION, null);
            captionText += "," + Properties.Resources.IDS_CURVALUE;
            captionText += "," + Properties.Resources.IDS_NEWVALUE;
            captionText += "," + Properties.Resources.IDS_RESULT;
            string[] captions = captionText.Split(',');

            // The widths, the names and the split captions are parallel arrays indexed by
            // ColumnTypeGrid, so all three need 11 entries.
            int[] columnWidths = new int[] { 80, 100, 150, 150, 160, 140, 200, 200, 100, 90, 100 };
            string[] columnNames = new string[] { "Replace", "DevInst", "VendorName", "ModelName", "Device", "ObjInst", "ObjName", "Descr", "CurValue", "NewValue", "Result" };

            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGrid.Cols.Clear();
            for (int i = 0; i < columnNames.Length; i++)
            {
                iGCol col = extGrid.Cols.Add(columnNames[i], captions[i], columnWidths[i]);
                col.SortType = iGSortType.ByText;
                col.MinWidth = 30; // Größe incl. Rand! (bei 0,5px bleibt der Rand sichtbar)
                switch ((ColumnTypeGrid)i)
                {
                case ColumnTypeGrid.Replace:
                    col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                    col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                    col.CellStyle.Type = iGCellType.Check;
                    break;
                case ColumnTypeGrid.DevInst:
                    col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                    col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                    break;
                case ColumnTypeGrid.Result:
                    col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                    col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                    col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                    break;
                case ColumnTypeGrid.CurValue:
                case ColumnTypeGrid.NewValue:
                    // These columns hold formatted value strings, so sorting goes through
                    // extGrid_CustomSort rather than plain text order.
                    col.SortType = iGSortType.Custom;
                    col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
                    col.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
                    break;
                default:
                    col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                    col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                    break;
                }
                // Each column's Tag records its ColumnTypeGrid, which identifies the column
                // independently of its position after the user rearranges columns.
                extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }
            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // The default column widths are kept on the grid's Tag.
            extGrid.Tag = columnWidths;
        }

        /// <summary>
        /// Walks device nodes, then object-type nodes of the searched type, then object nodes.
        /// Objects whose Tag is null are skipped. A string Tag becomes an error row, and any other
        /// Tag is treated as the cached property value, which must pass isMatch. Any exception
        /// stops the walk and is shown in a message box. Rows added before it stay, and the button
        /// states are refreshed in every case.
        /// </summary>
        private void fillGrid()
        {
            extGrid.Rows.Clear();

            try
            {
                foreach (BACnetDeviceTreeNode deviceNode in MainForm.Current.ScanTreeNode.Nodes)
                {
                    foreach (BACnetObjectTypeTreeNode elementNode in deviceNode.Nodes)
                    {
                        if ((BACnetObjectType)elementNode.Tag != objType)
                            continue;

                        // Die Elemente zu jedem BACnetDeviceTreeNode-Element jedes BACnetNodes durchgehen
                        foreach (BACnetObjectTreeNode node in elementNode.Nodes)
                        {
                            BACnetObject bo = (BACnetObject)node.Tag;
                            LannonexType curProp = null;
                            string error = null;
                            if (bo.Tag != null)
                            {
                                if (bo.Tag is string)
                                    error = (string)bo.Tag;
                                else
                                {
                                    curProp = (LannonexType)bo.Tag;
                                    if (!isMatch(curProp))
                                        continue;
                                }
                                // Incrementing Rows.Count appends one empty row, and indexing with
                                // the old count fetches that new row.
                                iGRow row = extGrid.Rows[extGrid.Rows.Count++];
                                row.Cells[0].ValueType = typeof(System.Boolean);
                                // Error rows get a read-only tick box, so they cannot be selected
                                // for writing.
                                row.Cells[0].ReadOnly = (error == null ? iGBool.False : iGBool.True);
                                row.Cells[0].Value = false;
                                row.Cells[1].ValueType = typeof(System.String);
                                row.Cells[1].ReadOnly = iGBool.True;
                                row.Cells[1].Value = bo.BACnetDevice.DeviceNumber.ToString();
                                row.Cells[2].ValueType = typeof(System.String);
                                row.Cells[2].ReadOnly = iGBool.True;
                                row.Cells[2].Value = bo.BACnetDevice.BACnetDeviceObject.VendorName;
                                row.Cells[3].ValueType = typeof(System.String);
                                row.Cells[3].ReadOnly = iGBool.True;
                                row.Cells[3].Value = bo.BACnetDevice.BACnetDeviceObject.ModelName;
                                row.Cells[4].ValueType = typeof(System.String);
                                row.Cells[4].ReadOnly = iGBool.True;
                                row.Cells[4].Value = bo.BACnetDevice.DeviceName;
                                row.Cells[5].ValueType = typeof(GridObjectIdentifier);
                                row.Cells[5].ReadOnly = iGBool.True;
                                row.Cells[5].Value = new GridObjectIdentifier(bo.ObjId, null, null);
                                row.Cells[6].ValueType = typeof(System.String);
                                row.Cells[6].ReadOnly = iGBool.True;
                                row.Cells[6].Value = bo.ObjName;
                                row.Cells[7].ValueType = typeof(System.String);
                                row.Cells[7].ReadOnly = iGBool.True;
                                row.Cells[7].Value = bo.Descr;
                                row.Cells[8].ValueType = typeof(System.String);
                                row.Cells[8].ReadOnly = iGBool.True;
                                // Error rows have no cached value, so CurValue stays empty.
                                // NewValue is still shown.
                                row.Cells[8].Value = (curProp == null ? "" : bo.FormatDisplayObject(new BACnetProperty(propertyId, curProp), null));
                                row.Cells[9].ValueType = typeof(System.String);
                                row.Cells[9].ReadOnly = iGBool.True;
                                row.Cells[9].Value = bo.FormatDisplayObject(new BACnetProperty(propertyId, newValue), null);
                                row.Cells[10].ValueType = typeof(System.String);
                                row.Cells[10].ReadOnly = iGBool.True;
                                row.Cells[10].Value = error;
                                row.Cells[10].ImageIndex = -1;
                                if (error != null)
                                    row.CellStyle.BackColor = errorBackColor;
                                row.Tag = bo;
                            }
                        }
                    }
                }

                // Sorts by the VendorName column name after all rows are in, so the list comes up
                // ordered by vendor.
                extGrid.SortObject.Add("VendorName");
                extGrid.Sort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                updateButtons();
            }
        }

        /// <summary>
        /// Marks rows that failed to read during filling or failed to write during replace.
        /// </summary>
        static Color errorBackColor = Color.Red;

        /// <summary>
        /// Reduces both the cached value and the comparison value to arrays of doubles according to
        /// the cached value's data type, then applies comparisonOperator. A null cached value never
        /// matches. The comparison value is cast to the same type as the cached value, so both are
        /// expected to share a type. Data types not listed never match.
        /// </summary>
        private bool isMatch(LannonexType curValue)
        {
            if (curValue == null)
                return false;
            if (this.curValue == null)
                return true;
            double[] storedValues, comparisonValues;
            switch (curValue.AppDataType)
            {
            case LannonexType.BACnetAppDataType.Real:
                storedValues = new double[] { ((LannonexReal)curValue).Value };
                comparisonValues = new double[] { ((LannonexReal)(this.curValue)).Value };
                break;
            case LannonexType.BACnetAppDataType.Double:
                storedValues = new double[] { ((LannonexDouble)curValue).Value };
                comparisonValues = new double[] { ((LannonexDouble)(this.curValue)).Value };
                break;
            case LannonexType.BACnetAppDataType.UnSigned:
                // An Unsigned value with a sequence basic type is handled as an array of unsigned
                // items. Arrays of different lengths never match. For example, [1,2] against
                // [1,2,3] returns false before any operator is applied.
                if (curValue.BasicType == LannonexType.BasicTypes.Sequence)
                {   // Annahme: Wir betrachten hier nur Unsigned-Arrays
                    LannonexArray<LannonexUnsigned> storedList = (LannonexArray<LannonexUnsigned>)curValue;
                    LannonexArray<LannonexUnsigned> comparisonList = (LannonexArray<LannonexUnsigned>)this.curValue;
                    if (storedList == null || comparisonList == null || storedList.Items.Count != comparisonList.Items.Count)
                        return false;
                    storedValues = new double[storedList.Items.Count];
                    comparisonValues = new double[comparisonList.Items.Count];
                    for (int i = 0; i < storedList.Items.Count; i++)
                    {
                        LannonexUnsigned value = storedList.Items[i];
                        storedValues[i] = value.Value;
                        value = comparisonList.Items[i];
                        comparisonValues[i] = value.Value;
                    }
                }
                else
                {
                    storedValues = new double[] { ((LannonexUnsigned)curValue).Value };
                    comparisonValues = new double[] { ((LannonexUnsigned)(this.curValue)).Value };
                }
                break;
            case LannonexType.BACnetAppDataType.Signed:
                storedValues = new double[] { ((LannonexInteger)curValue).Value };
                comparisonValues = new double[] { ((LannonexInteger)(this.curValue)).Value };
                break;
            case LannonexType.BACnetAppDataType.Enumerated:
                storedValues = new double[] { ((LannonexEnumerated)curValue).EnumValue };
                comparisonValues = new double[] { ((LannonexEnumerated)(this.curValue)).EnumValue };
                break;
            case LannonexType.BACnetAppDataType.BitString:
                storedValues = new double[] { Convert.ToDouble(((LannonexBitString)curValue).Flags) };
                comparisonValues = new double[] { Convert.ToDouble(((LannonexBitString)(this.curValue)).Flags) };
                break;
            case LannonexType.BACnetAppDataType.Boolean:
                storedValues = new double[] { Convert.ToDouble(((LannonexBoolean)curValue).Value) };
                comparisonValues = new double[] { Convert.ToDouble(((LannonexBoolean)(this.curValue)).Value) };
                break;
            case LannonexType.BACnetAppDataType.COVSubscription:
                LannonexClientCOV subscription = (LannonexClientCOV)curValue;
                // A subscription that still uses its default increment never matches. Only
                // explicitly set increments are compared.
                if (subscription == null || subscription.IsDefaultIncrement)
                    return false;
                storedValues = new double[] { subscription.IncrementValue };
                comparisonValues = new double[] { ((LannonexClientCOV)(this.curValue)).IncrementValue };
                break;
            default:
                return false;
            }
            switch (comparisonOperator)
            {
            // Equality is tested after narrowing each double to float. Two Double values such as
            // 1.0 and 1.0000000001 therefore count as equal. For arrays, every element must be
            // equal.
            case "=":
                for (int i = 0; i < storedValues.Length; i++)
                {
                    float f1 = (float)storedValues[i];
                    float f2 = (float)comparisonValues[i];
                    if (f1 != f2)
                        return false;
                }
                return true;
            // For arrays, "<>" matches as soon as any one element differs in float precision.
            case "<>":
                for (int i = 0; i < storedValues.Length; i++)
                {
                    float f1 = (float)storedValues[i];
                    float f2 = (float)comparisonValues[i];
                    if (f1 != f2)
                        return true;
                }
                return false;
            // The relational operators look only at element 0, so for unsigned arrays the
            // remaining items are ignored.
            case "<":
                if (storedValues[0] < comparisonValues[0])
                    return true;
                return false;
            case ">":
                if (storedValues[0] > comparisonValues[0])
                    return true;
                return false;
            case "<=":
                if (storedValues[0] <= comparisonValues[0])
                    return true;
                return false;
            case ">=":
                if (storedValues[0] >= comparisonValues[0])
                    return true;
                return false;
            // "*" matches every value that got this far, meaning any non-null value of a supported
            // type.
            case "*":
                return true;
            default:
                return false;
            }
        }

        /// <summary>
        /// Ticking or unticking a cell commits an edit, so the button states follow the user's
        /// clicks.
        /// </summary>
        private void extGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            updateButtons();
        }

        /// <summary>
        /// Ticks every row except the read-only error rows.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            foreach (iGRow row in extGrid.Rows)
            {
                if (row.Cells[(int)ColumnTypeGrid.Replace].ReadOnly == iGBool.False)
                    row.Cells[(int)ColumnTypeGrid.Replace].Value = true;
            }
            updateButtons();
        }

        /// <summary>
        /// Clears every row's tick, including the read-only ones. Error rows were never ticked by
        /// the code anyway.
        /// </summary>
        private void buttonNo_Click(object sender, EventArgs e)
        {
            foreach (iGRow row in extGrid.Rows)
            {
                row.Cells[(int)ColumnTypeGrid.Replace].Value = false;
            }
            updateButtons();
        }

        /// <summary>
        /// The menu items work on the selected rows, so both are disabled when no row is selected.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (extGrid.SelectedRows.Count == 0)
            {
                toolStripMenuItemAll.Enabled = false;
                toolStripMenuItemNo.Enabled = false;
            }
            else
            {
                toolStripMenuItemAll.Enabled = true;
                toolStripMenuItemNo.Enabled = true;
            }
        }

        /// <summary>
        /// Same as buttonAll_Click, but only for the selected rows, again skipping error rows.
        /// </summary>
        private void toolStripMenuItemAll_Click(object sender, EventArgs e)
        {
            foreach (iGRow row in extGrid.SelectedRows)
            {
                if (row.Cells[(int)ColumnTypeGrid.Replace].ReadOnly == iGBool.False)
                    row.Cells[(int)ColumnTypeGrid.Replace].Value = true;
            }
            updateButtons();
        }

        private void toolStripMenuItemNo_Click(object sender, EventArgs e)
        {
            foreach (iGRow row in extGrid.SelectedRows)
            {
                row.Cells[(int)ColumnTypeGrid.Replace].Value = false;
            }
            updateButtons();
        }

        /// <summary>
        /// Counts the ticked rows for the confirmation text, then writes newValue to each ticked
        /// row's object one at a time with PropertyWriter.WriteSync. Failures put the error text in
        /// Result and paint the row red. Successes show image 0 of imageListGrid in Result. Ticks
        /// are left in place afterwards. The final message reports only the number of successful
        /// writes, for example 3 when 4 rows were ticked and 1 failed.
        /// </summary>
        private void buttonReplace_Click(object sender, EventArgs e)
        {
            int replaceCount = 0;
            foreach (iGRow row in extGrid.Rows)
            {
                if ((bool)row.Cells[(int)ColumnTypeGrid.Replace].Value)
                    replaceCount++;
            }

            if (MessageBox.Show(this, Properties.Resources.IDS_QUERY_REPLACEFormat(LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)propertyId), replaceCount), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int okCount = 0;
                foreach (iGRow row in extGrid.Rows)
                {
                    if ((bool)row.Cells[(int)ColumnTypeGrid.Replace].Value)
                    {
                        // fillGrid stored the BACnetObject on each row's Tag, which is how a grid
                        // row maps back to the device object to write.
                        BACnetObject bo = (BACnetObject)row.Tag;
                        PropertyWriter writer = new PropertyWriter();
                        WritePropertyEventArgs e1 = writer.WriteSync(bo, propertyId, newValue, null, true, null);
                        if (e1.IsError)
                        {
                            row.Cells[(int)ColumnTypeGrid.Result].Value = e1.Error;
                            row.CellStyle.BackColor = errorBackColor;
                        }
                        else
                        {
                            row.Cells[(int)ColumnTypeGrid.Result].ImageIndex = 0;
                            okCount++;
                        }
                    }
                }
                MessageBox.Show(this, Properties.Resources.IDS_REPLACE_OKFormat(okCount), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Orders the CurValue and NewValue strings so that numbers come before text. Two parseable
        /// strings compare numerically ("5" before "12", although text order would put "12" first).
        /// Two unparseable strings compare case-insensitively. A parseable string always sorts
        /// before an unparseable one. Parsing follows the current culture's number format.
        /// </summary>
        private void extGrid_CustomSort(object sender, iGCustomSortEventArgs e)
        {
            switch (e.ColIndex)
            {
            case (int)ColumnTypeGrid.CurValue:
            case (int)ColumnTypeGrid.NewValue:
                string s1 = (string)e.Value1;
                string s2 = (string)e.Value2;
                double f1, f2;
                bool x = Double.TryParse(s1, out f1);
                bool y = Double.TryParse(s2, out f2);
                if (x == true && y == false)
                    e.Result = -1;
                else if (x == false && y == true)
                    e.Result = 1;
                else if (x == true && y == true)
                    e.Result = f1.CompareTo(f2);
                else
                    e.Result = string.Compare(s1, s2, true);
                break;
            }
        }

        /// <summary>
        /// Builds the report table from the grid as it is now displayed. The subtitle is the
        /// property caption followed by the property's display name. Export and print both call
        /// this, so each reflects the latest Result values.
        /// </summary>
        private DataTable createPrintData()
        {
            string selProp = labelProperty.Text;
            selProp += " ";
            selProp += labelPropertyText.Text;
            return MainForm.Current.CreatePrintDataDefault("FindReplace", extGrid, Properties.Resources.IDS_FINDREPLACE, selProp, true);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            MainForm.Current.ExportReportCSV(createPrintData(), this, null, null, true, null);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            MainForm.Current.ShowReportBuilder(createPrintData(), this, null);
        }

        /// <summary>
        /// Stores the window bounds and column layout, which FindReplaceForm_Load applies again the
        /// next time the form opens.
        /// </summary>
        private void FindReplaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.Current.PrjSettings.FindReplaceFrame = FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.FindReplaceGridColumns = extGrid.GetLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires every event handler used above. buttonClose returns
        /// DialogResult.OK and is the AcceptButton, so Enter closes the form. The grid allows
        /// multi-row selection and single-click editing, so one click toggles a tick box.
        /// imageListGrid supplies the image 0 shown after a successful write.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FindReplaceForm));
            labelProperty = new Label();
            buttonClose = new Button();
            extGrid = new ExtGrid();
            contextMenuStrip = new ContextMenuStrip(components);
            toolStripMenuItemAll = new ToolStripMenuItem();
            toolStripMenuItemNo = new ToolStripMenuItem();
            imageListGrid = new ImageList(components);
            buttonReplace = new Button();
            buttonAll = new Button();
            buttonNo = new Button();
            labelPropertyText = new Label();
            buttonPrint = new Button();
            buttonExport = new Button();
            ((ISupportInitialize)extGrid).BeginInit();
            contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // labelProperty
            resources.ApplyResources(labelProperty, "labelProperty");
            labelProperty.Name = "labelProperty";
            // buttonClose
            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.DialogResult = DialogResult.OK;
            buttonClose.Name = "buttonClose";
            buttonClose.UseVisualStyleBackColor = true;
            // extGrid
            resources.ApplyResources(extGrid, "extGrid");
            extGrid.ContextMenuStrip = contextMenuStrip;
            extGrid.ImageList = imageListGrid;
            extGrid.Name = "extGrid";
            extGrid.RowMode = true;
            extGrid.SelectionMode = iGSelectionMode.MultiExtended;
            extGrid.SingleClickEdit = true;
            extGrid.AfterCommitEdit += new iGAfterCommitEditEventHandler(extGrid_AfterCommitEdit);
            extGrid.CustomSort += new iGCustomSortEventHandler(extGrid_CustomSort);
            // contextMenuStrip
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { toolStripMenuItemAll, toolStripMenuItemNo });
            contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(contextMenuStrip, "contextMenuStrip");
            contextMenuStrip.Opening += new CancelEventHandler(contextMenuStrip_Opening);
            // toolStripMenuItemAll
            toolStripMenuItemAll.Name = "toolStripMenuItemAll";
            resources.ApplyResources(toolStripMenuItemAll, "toolStripMenuItemAll");
            toolStripMenuItemAll.Click += new EventHandler(toolStripMenuItemAll_Click);
            // toolStripMenuItemNo
            toolStripMenuItemNo.Name = "toolStripMenuItemNo";
            resources.ApplyResources(toolStripMenuItemNo, "toolStripMenuItemNo");
            toolStripMenuItemNo.Click += new EventHandler(toolStripMenuItemNo_Click);
            // imageListGrid
            imageListGrid.ImageStream = (ImageListStreamer)resources.GetObject("imageListGrid.ImageStream");
            imageListGrid.TransparentColor = Color.Transparent;
            imageListGrid.Images.SetKeyName(0, "Ok_Green_16.png");
            // buttonReplace
            resources.ApplyResources(buttonReplace, "buttonReplace");
            buttonReplace.Name = "buttonReplace";
            buttonReplace.UseVisualStyleBackColor = true;
            buttonReplace.Click += new EventHandler(buttonReplace_Click);
            // buttonAll
            resources.ApplyResources(buttonAll, "buttonAll");
            buttonAll.Name = "buttonAll";
            buttonAll.UseVisualStyleBackColor = true;
            buttonAll.Click += new EventHandler(buttonAll_Click);
            // buttonNo
            resources.ApplyResources(buttonNo, "buttonNo");
            buttonNo.Name = "buttonNo";
            buttonNo.UseVisualStyleBackColor = true;
            buttonNo.Click += new EventHandler(buttonNo_Click);
            // labelPropertyText
            resources.ApplyResources(labelPropertyText, "labelPropertyText");
            labelPropertyText.Name = "labelPropertyText";
            // buttonPrint
            resources.ApplyResources(buttonPrint, "buttonPrint");
            buttonPrint.Name = "buttonPrint";
            buttonPrint.UseVisualStyleBackColor = true;
            buttonPrint.Click += new EventHandler(buttonPrint_Click);
            // buttonExport
            resources.ApplyResources(buttonExport, "buttonExport");
            buttonExport.Name = "buttonExport";
            buttonExport.UseVisualStyleBackColor = true;
            buttonExport.Click += new EventHandler(buttonExport_Click);
            // FindReplaceForm
            this.AcceptButton = buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(buttonPrint);
            this.Controls.Add(buttonExport);
            this.Controls.Add(labelPropertyText);
            this.Controls.Add(labelProperty);
            this.Controls.Add(buttonNo);
            this.Controls.Add(buttonAll);
            this.Controls.Add(buttonReplace);
            this.Controls.Add(extGrid);
            this.Controls.Add(buttonClose);
            this.MinimizeBox = false;
            this.Name = "FindReplaceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(FindReplaceForm_FormClosing);
            this.Load += new EventHandler(FindReplaceForm_Load);
            ((ISupportInitialize)extGrid).EndInit();
            contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
