/*
 * A wizard page that lets the user limit a device search to an instance-number range and a set of
 * vendors, or load those limits from a saved filter. Load binds the control to its parent
 * BACnetObjectWizardForm, builds the vendor grid from the form's VendorList and fills the filter
 * combo from FilterList. After that, each checkbox, spinner, grid or combo change writes straight
 * into form.NewFilter and sets Modified, so that filter always mirrors the screen. The owner calls
 * ValidateData before moving on and can read the current choices back through FilterMin, FilterMax
 * and SelectedVendorDictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace BACnet.UI
{
    internal partial class DeviceRangeUserControl : UserControl
    {
        /// <summary>
        /// Null until Load runs, so handlers that can fire earlier must not touch it unguarded.
        /// </summary>
        private BACnetObjectWizardForm form;
        /// <summary>
        /// Starts true and is set true by every user-facing handler; nothing here resets it, so
        /// only the owner clears it through Modified.
        /// </summary>
        private bool modified = true;

        public DeviceRangeUserControl()
        {
            this.InitializeComponent();
        }

        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        /// <summary>
        /// Enum values double as column indexes in iGridVendor, matching the order initGridVendor
        /// adds the columns.
        /// </summary>
        private enum ColumnTypeGridVendor
        {
            Checked,
            VendorId,
            VendorName
        }

        /// <summary>
        /// Returns -1 as a "no range" marker whenever the device-id checkbox is clear, whatever the
        /// spinner shows.
        /// </summary>
        public int FilterMin
        {
            get
            {
                if (!checkBoxDeviceId.Checked)
                    return -1;
                else
                    return Convert.ToInt32(numericUpDownDeviceIdFrom.Value);
            }
        }
        public int FilterMax
        {
            get
            {
                if (!checkBoxDeviceId.Checked)
                    return -1;
                else
                    return Convert.ToInt32(numericUpDownDeviceIdTo.Value);
            }
        }

        /// <summary>
        /// Rebuilt from the grid's check marks on each read, not from NewFilter.VendorIdHashSet.
        /// Returns null both when vendor filtering is off and when it is on but no row is checked.
        /// A repeated vendor Id keeps the first row found.
        /// </summary>
        public Dictionary<int, BACnetObjectWizardForm.BACnetVendor> SelectedVendorDictionary
        {
            get
            {
                if (!checkBoxVendor.Checked)
                    return null;
                else
                {
                    Dictionary<int, BACnetObjectWizardForm.BACnetVendor> tempDic = new Dictionary<int, BACnetObjectWizardForm.BACnetVendor>();
                    foreach (iGRow row in iGridVendor.Rows)
                    {
                        if (row.Cells[(int)ColumnTypeGridVendor.Checked].Value != null && (bool)row.Cells[(int)ColumnTypeGridVendor.Checked].Value)
                        {
                            // Rows are sorted after filling, so the vendor comes from the row Tag
                            // rather than from a VendorList index.
                            BACnetObjectWizardForm.BACnetVendor vendor = (BACnetObjectWizardForm.BACnetVendor)row.Tag;
                            if (!tempDic.ContainsKey(vendor.Id))
                                tempDic.Add(vendor.Id, vendor);
                        }
                    }
                    if (tempDic.Count == 0)
                        return null;
                    else
                        return tempDic;
                }
            }
        }

        private void DeviceRangeUserControl_Load(object sender, EventArgs e)
        {
            // The control must sit on a BACnetObjectWizardForm; the cast throws otherwise.
            form = (BACnetObjectWizardForm)ParentForm;
            // In demo mode or EdeDevice mode the saved-filter controls stay disabled for the
            // page's life; FilterListChanged repeats the same check.
            if (BACnetObjectWizardForm.IsDemoMode || form.mode == BACnetObjectWizardForm.Mode.EdeDevice)
            {
                checkBoxFilterActive.Enabled = false;
                comboBoxFilter.Enabled = false;
                buttonFilterEdit.Enabled = false;
            }
            // Both range inputs and the vendor grid start disabled; their checkboxes enable them
            // in the CheckedChanged handlers.
            numericUpDownDeviceIdFrom.Enabled = false;
            numericUpDownDeviceIdFrom.Select(0, numericUpDownDeviceIdFrom.Text.Length);
            numericUpDownDeviceIdTo.Enabled = false;
            numericUpDownDeviceIdTo.Select(0, numericUpDownDeviceIdTo.Text.Length);
            iGridVendor.Enabled = false;
            buttonNoVendor.Enabled = false;
            // Order matters: form must be set before fillGridVendor and FilterListChanged read it,
            // and the columns must exist before rows get cells.
            this.initGridVendor();
            this.fillGridVendor();
            FilterListChanged();
        }

        private void initGridVendor()
        {
            // The resource string must split into at least three comma-separated headers, one per
            // entry in colsNames.
            string[] colsHeader = Strings.IDS_DEVICERANGEVENDOR_COLS.Split(',');
            int[] colsWidth = new int[] { 20, 80, 430 };
            string[] colsNames = new string[] { "Checked", "VendorId", "VendorName" };
            this.iGridVendor.RowMode = true;
            this.iGridVendor.GridLines.ExtendMode = iGGridLinesMode.Both;
            this.iGridVendor.Cols.Clear();
            for (int i = 0; i < colsNames.Length; i++)
            {
                iGCol col = this.iGridVendor.Cols.Add(colsNames[i], colsHeader[i], colsWidth[i]);
                col.SortType = iGSortType.ByText;
                switch ((ColumnTypeGridVendor)i)
                {
                    case ColumnTypeGridVendor.Checked:
                        col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.Type = iGCellType.Check;
                        break;
                    case ColumnTypeGridVendor.VendorId:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                // The Tag records which column role each column has, mirroring its index.
                iGridVendor.Cols[i].Tag = (ColumnTypeGridVendor)i;
            }
            //grid style
            this.iGridVendor.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.iGridVendor.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.iGridVendor.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.iGridVendor.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.iGridVendor.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.iGridVendor.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
        }

        private void fillGridVendor()
        {
            // Clearing first lets a repeat call rebuild the grid from scratch; with a null
            // VendorList the grid stays empty.
            iGridVendor.Rows.Count = 0;
            if (form.VendorList != null)
            {
                iGridVendor.Rows.Count = form.VendorList.Count;
                //loop trough all vendors
                for (Int32 lineIndex = 0; lineIndex < form.VendorList.Count; lineIndex++)
                {
                    BACnetObjectWizardForm.BACnetVendor vendor = form.VendorList[(int)lineIndex];
                    iGRow row = iGridVendor.Rows[lineIndex];
                    row.Cells[(int)ColumnTypeGridVendor.Checked].ValueType = typeof(System.Boolean);
                    row.Cells[(int)ColumnTypeGridVendor.Checked].ReadOnly = iGBool.False;
                    // Each row starts unchecked, so vendor selection is always an explicit user or
                    // saved-filter choice.
                    row.Cells[(int)ColumnTypeGridVendor.Checked].Value = false;
                    row.Cells[(int)ColumnTypeGridVendor.VendorId].ValueType = typeof(System.Int32);
                    row.Cells[(int)ColumnTypeGridVendor.VendorId].ReadOnly = iGBool.True;
                    row.Cells[(int)ColumnTypeGridVendor.VendorId].Value = vendor.Id;
                    row.Cells[(int)ColumnTypeGridVendor.VendorName].ValueType = typeof(System.String);
                    row.Cells[(int)ColumnTypeGridVendor.VendorName].ReadOnly = iGBool.True;
                    row.Cells[(int)ColumnTypeGridVendor.VendorName].Value = vendor.Name;
                    row.Tag = vendor;
                }
            }
            // Sorting by the "VendorId" column name reorders rows, which is why later code maps
            // rows to vendors through row.Tag.
            iGridVendor.SortObject.Add("VendorId");
            iGridVendor.Sort();
        }

        private void checkBoxDeviceId_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
            // Turning the range on copies both spinner values into NewFilter right away; turning
            // it off sets both bounds to null.
            if (checkBoxDeviceId.Checked)
            {
                numericUpDownDeviceIdFrom.Enabled = true;
                numericUpDownDeviceIdTo.Enabled = true;
                form.NewFilter.DeviceIdFrom = Convert.ToInt32(numericUpDownDeviceIdFrom.Value);
                form.NewFilter.DeviceIdTo = Convert.ToInt32(numericUpDownDeviceIdTo.Value);
            }
            else
            {
                numericUpDownDeviceIdFrom.Enabled = false;
                numericUpDownDeviceIdTo.Enabled = false;
                form.NewFilter.DeviceIdFrom = null;
                form.NewFilter.DeviceIdTo = null;
            }
        }

        private void checkBoxVendor_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
            // When enabled, the set is seeded from rows that are still checked only if NewFilter
            // has none yet, so an existing set is kept. Disabling drops the set but leaves grid
            // checks in place for re-enabling.
            if (checkBoxVendor.Checked)
            {
                iGridVendor.Enabled = true;
                buttonNoVendor.Enabled = true;
                Dictionary<int, BACnetObjectWizardForm.BACnetVendor> selected = SelectedVendorDictionary;
                if (form.NewFilter.VendorIdHashSet == null && selected != null)
                    form.NewFilter.VendorIdHashSet = new HashSet<int>(selected.Keys);
            }
            else
            {
                iGridVendor.Enabled = false;
                buttonNoVendor.Enabled = false;
                form.NewFilter.VendorIdHashSet = null;
            }
        }

        private void numericUpDownFrom_ValueChanged(object sender, EventArgs e)
        {
            modified = true;
            // The Checked guard keeps a cleared range out of NewFilter and also avoids touching
            // form while it may still be null.
            if (checkBoxDeviceId.Checked)
                form.NewFilter.DeviceIdFrom = Convert.ToInt32(numericUpDownDeviceIdFrom.Value);
        }

        private void numericUpDownTo_ValueChanged(object sender, EventArgs e)
        {
            modified = true;
            if (checkBoxDeviceId.Checked)
                form.NewFilter.DeviceIdTo = Convert.ToInt32(numericUpDownDeviceIdTo.Value);
        }

        /// <summary>
        /// Returns false after showing a warning when vendor filtering is on with no row checked,
        /// or when the range is on and From exceeds To. Equal bounds pass: 5..5 is accepted, 10..5
        /// is rejected.
        /// </summary>
        public bool ValidateData()
        {
            if (checkBoxVendor.Checked)
            {
                Boolean foundVendor = false;
                foreach (iGRow row in iGridVendor.Rows)
                {
                    if (row.Cells[(int)ColumnTypeGridVendor.Checked].Value != null && (bool)row.Cells[(int)ColumnTypeGridVendor.Checked].Value)
                    {
                        foundVendor = true;
                        break;
                    }
                }
                if (!foundVendor)
                {
					MessageBox.Show(this, Strings.IDS_E_VENDOR, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            //check device id from and to
            if (!checkBoxDeviceId.Checked)
                return true;
            if (FilterMin <= FilterMax)
                return true;
            MessageBox.Show(this, Strings.IDS_E_DEVICEINSTANCE_RANGE, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private void iGridVendor_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            modified = true;
            // Only edits in the check column matter. The vendor Id is added to or removed from
            // NewFilter's set. When the last Id is removed the set becomes null rather than
            // staying empty.
            if (e.ColIndex == (int)ColumnTypeGridVendor.Checked)
            {
                int rowIndex = e.RowIndex;
                iGRow row = iGridVendor.Rows[rowIndex];
                BACnetObjectWizardForm.BACnetVendor vendor = (BACnetObjectWizardForm.BACnetVendor)row.Tag;
                bool checkedState = false;
                if (row.Cells[(int)ColumnTypeGridVendor.Checked].Value != null && (bool)row.Cells[(int)ColumnTypeGridVendor.Checked].Value)
                    checkedState = true;
                if (checkedState)
                {
                    if (form.NewFilter.VendorIdHashSet == null)
                    {
                        form.NewFilter.VendorIdHashSet = new HashSet<int>();
                    }
                    if (!form.NewFilter.VendorIdHashSet.Contains(vendor.Id))
                    {
                        form.NewFilter.VendorIdHashSet.Add(vendor.Id);
                    }
                }
                else
                {
                    if (form.NewFilter.VendorIdHashSet != null)
                    {
                        if (form.NewFilter.VendorIdHashSet.Contains(vendor.Id))
                            form.NewFilter.VendorIdHashSet.Remove(vendor.Id);
                        if (form.NewFilter.VendorIdHashSet.Count == 0)
                            form.NewFilter.VendorIdHashSet = null;
                    }
                }
            }
        }

        internal void FilterListChanged()
        {
            // Rebuilds the combo from form.FilterList. Setting SelectedIndex to 0 raises
            // SelectedIndexChanged, which applies that filter to the page.
            comboBoxFilter.Items.Clear();
            foreach (Filter filter in form.FilterList)
            {
                comboBoxFilter.Items.Add(filter);
            }
            if (comboBoxFilter.Items.Count > 0)
            {
                int index = 0;
                comboBoxFilter.SelectedIndex = index;
                // When a saved filter is active, NewFilter is then replaced by a new Filter built
                // from the first list entry.
                if (checkBoxFilterActive.Checked)
                    form.NewFilter = new Filter((Filter)comboBoxFilter.Items[index]);
                // The active checkbox is re-enabled only outside demo and EdeDevice modes; the
                // combo's own enabled state is left to checkBoxFilterActive_CheckedChanged.
                if (BACnetObjectWizardForm.IsDemoMode || form.mode == BACnetObjectWizardForm.Mode.EdeDevice)
                {
                    checkBoxFilterActive.Enabled = false;
                    comboBoxFilter.Enabled = false;
                }
                else
                    checkBoxFilterActive.Enabled = true;
            }
            else
            {
                // With no saved filters NewFilter starts blank and the active checkbox is forced
                // off; its handler skips the combo because Items is empty.
                form.NewFilter = new Filter();
                checkBoxFilterActive.Enabled = false;
                comboBoxFilter.Enabled = false;
                checkBoxFilterActive.Checked = false;
            }
        }

        /// <summary>
        /// Also called directly with null arguments when the active checkbox toggles, and assumes
        /// SelectedIndex points at a valid item.
        /// </summary>
        private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            modified = true;
            int index = comboBoxFilter.SelectedIndex;
            Filter filter = (Filter)comboBoxFilter.Items[(int)index];
            form.NewFilter = new Filter(filter);

            // device id
            if (filter.DeviceIdFrom != null && filter.DeviceIdTo != null && checkBoxFilterActive.Checked)
            {
                // The checkbox is set before the values so its handler enables the spinners, and
                // the Value assignments then flow into NewFilter through the ValueChanged
                // handlers.
                checkBoxDeviceId.Checked = true;
                numericUpDownDeviceIdFrom.Value = (int)filter.DeviceIdFrom;
                numericUpDownDeviceIdTo.Value = (int)filter.DeviceIdTo;
            }
            else
            {
                // Unchecking fires the handler that nulls the bounds, and the spinners reset to
                // their full designer range. The explicit nulls below cover the case where the
                // checkbox was already clear and no event fired.
                checkBoxDeviceId.Checked = false;
                numericUpDownDeviceIdFrom.Value = 0;
                numericUpDownDeviceIdTo.Value = 4194303;
                form.NewFilter.DeviceIdFrom = null;
                form.NewFilter.DeviceIdTo = null;
            }
            // vendor
            if (filter.VendorIdHashSet != null && filter.VendorIdHashSet.Count > 0 && checkBoxFilterActive.Checked)
            {
                // Grid checks are set directly from the saved vendor Ids; only rows whose vendor
                // Id is in the set end up checked.
                checkBoxVendor.Checked = true;
                foreach (iGRow row in iGridVendor.Rows)
                {
                    BACnetObjectWizardForm.BACnetVendor vendor = (BACnetObjectWizardForm.BACnetVendor)row.Tag;
                    if (filter.VendorIdHashSet.Contains(vendor.Id))
                        row.Cells[(int)ColumnTypeGridVendor.Checked].Value = true;
                    else
                        row.Cells[(int)ColumnTypeGridVendor.Checked].Value = false;
                }
            }
            else
            {
                checkBoxVendor.Checked = false;
                foreach (iGRow row in iGridVendor.Rows)
                {
                    row.Cells[(int)ColumnTypeGridVendor.Checked].Value = false;
                }
                form.NewFilter.VendorIdHashSet = null;
            }
            if (!checkBoxFilterActive.Checked)
                form.NewFilter.DeviceIdHashSet.Clear();

            // Moves the chosen filter to the front of FilterList and of the combo. For example,
            // picking C from [A, B, C] gives [C, A, B] with index 0 selected. The list keeps the
            // original filter object, not NewFilter.
            form.FilterList.RemoveAt((int)index);
            form.FilterList.TrimExcess();
            form.FilterList.Insert(0, filter);
            // combobox
            object comboBoxItem = comboBoxFilter.Items[(int)index];
            
            // The handler is detached while reselecting index 0, so the move does not re-enter
            // this method.
            comboBoxFilter.SelectedIndexChanged -= comboBoxFilter_SelectedIndexChanged;
            comboBoxFilter.Items.RemoveAt((int)index);
            comboBoxFilter.Items.Insert(0, comboBoxItem);
            comboBoxFilter.SelectedIndex = 0;
            comboBoxFilter.SelectedIndexChanged += comboBoxFilter_SelectedIndexChanged;
        }

        private void checkBoxFilterActive_CheckedChanged(object sender, EventArgs e)
        {
            // The combo is usable only while a saved filter is active. Replaying the selection
            // either applies that filter's range and vendors or clears them when inactive.
            comboBoxFilter.Enabled = checkBoxFilterActive.Checked;
            if (comboBoxFilter.Items.Count > 0)
                comboBoxFilter_SelectedIndexChanged(null, null);
        }

        private void buttonFilterEdit_Click(object sender, EventArgs e)
        {
            // Edits happen in a modal dialog. Only on OK is the edited list adopted, saved through
            // the form and reloaded into the combo.
            FilterEditForm fo = new FilterEditForm(form.FilterList, this.form.Text);
            if (fo.ShowDialog(this) == DialogResult.OK)
            {
                form.FilterList = fo.FilterList;
                form.SaveFilterList();
                FilterListChanged();
            }
        }

        /// <summary>
        /// Unchecks every vendor row and drops the vendor set but leaves checkBoxVendor checked, so
        /// ValidateData will warn until a vendor is chosen or the checkbox is cleared.
        /// </summary>
        private void buttonNoVendor_Click(object sender, EventArgs e)
        {
            modified = true;
            form.NewFilter.VendorIdHashSet = null;
            foreach (iGRow row in iGridVendor.Rows)
            {
                row.Cells[(int)ColumnTypeGridVendor.Checked].Value = false;
            }
        }

        private void checkBoxScan_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
            // Guards against the event firing before Load assigns form; in that case MustScan is
            // not updated.
            if (form != null)
                form.MustScan = checkBoxScan.Checked;
        }
    }
}
