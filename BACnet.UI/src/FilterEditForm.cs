using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BACnet.UI
{
    /// <summary>
    /// Lists the saved filters and lets the user delete them. Written for this project: the form
    /// the device range page opens with its "edit filters" button. It works on a copy; FilterList
    /// is the edited list, taken over by the caller on OK.
    /// </summary>
    internal class FilterEditForm : Form
    {
        private List<Filter> filterList;
        private ListView listView;

        public FilterEditForm(List<Filter> filterList, string title)
        {
            // Each filter is copied, so the caller's list and its filters stay unchanged if the
            // dialog is cancelled.
            this.filterList = new List<Filter>();
            foreach (Filter filter in filterList)
                this.filterList.Add(new Filter(filter));

            listView = new ListView();
            listView.View = View.Details;
            listView.FullRowSelect = true;
            // Keeps the selection visible while focus is on the Delete button or the confirmation
            // box.
            listView.HideSelection = false;
            listView.Location = new System.Drawing.Point(12, 12);
            listView.Size = new System.Drawing.Size(560, 260);
            listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Column headers come from a comma-separated resource, each column 135 wide. Their
            // order must match the sub-items added in fillList: name, device range, vendor IDs,
            // device IDs.
            foreach (string colText in Strings.IDS_FILTEREDIT_COLS.Split(','))
                listView.Columns.Add(colText, 135);

            Button buttonDelete = new Button();
            buttonDelete.Text = "Delete";
            buttonDelete.Location = new System.Drawing.Point(12, 285);
            buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonDelete.Click += buttonDelete_Click;
            Button buttonOk = new Button();
            buttonOk.Text = "OK";
            buttonOk.Location = new System.Drawing.Point(416, 285);
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // A button's DialogResult closes the modal form with that result, so OK and Cancel
            // need no click handlers.
            buttonOk.DialogResult = DialogResult.OK;
            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new System.Drawing.Point(497, 285);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;

            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(584, 320);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { listView, buttonDelete, buttonOk, buttonCancel });

            fillList();
        }

        public List<Filter> FilterList
        {
            get { return filterList; }
        }

        private void fillList()
        {
            listView.Items.Clear();
            foreach (Filter filter in filterList)
            {
                ListViewItem item = new ListViewItem(filter.Name);
                // The range is shown only when both ends are set, for example "100...200".
                // Otherwise the cell is left empty.
                item.SubItems.Add(filter.DeviceIdFrom != null && filter.DeviceIdTo != null ? String.Format("{0}...{1}", filter.DeviceIdFrom, filter.DeviceIdTo) : "");
                // IDs are sorted so the text does not depend on hash set order, for example "3, 7,
                // 12".
                item.SubItems.Add(filter.VendorIdHashSet != null ? String.Join(", ", filter.VendorIdHashSet.OrderBy(id => id)) : "");
                item.SubItems.Add(String.Join(", ", filter.DeviceIdHashSet.OrderBy(id => id)));
                // The filter instance is kept in Tag so Delete can remove exactly that object from
                // filterList.
                item.Tag = filter;
                listView.Items.Add(item);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected there is no confirmation prompt.
            if (listView.SelectedItems.Count == 0)
                return;
            if (MessageBox.Show(this, Strings.IDS_QUERY_DELETE_FILTER, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (ListViewItem item in listView.SelectedItems)
                filterList.Remove((Filter)item.Tag);
            // Rebuilt from filterList so the view shows only the remaining filters.
            fillList();
        }
    }
}
