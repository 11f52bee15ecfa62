/*
 * Lets the user edit the stack's configuration file: the constructor loads it into one
 * BACnetConfigData, the list view mirrors its data link items (each row's Tag is the item itself),
 * and closing with OK writes it back. Each action that rebuilds the list first copies the check
 * boxes into the items' active flags, because updateList recreates the rows from the items and
 * would otherwise drop unsaved checks. A failed load only warns, so the form still opens with
 * whatever configData holds then.
 */
using System;
using System.Windows.Forms;

namespace BACstack.Config
{
    /// <summary>
    /// Main window of BACstack.Config.exe (ValbeRix: Extras > Settings > BACnet stack config): the
    /// general settings and the data links of the stack's configuration file, each edited in
    /// DataLinkIPPropertiesForm; OK saves the file.
    /// </summary>
    internal class BACstackConfigForm : Form
    {
        /// <summary>
        /// The file that ValbeRix's CommunicationHandler reads when it starts the stack.
        /// </summary>
        internal const string ConfigFileName = "bacstackd.ini";

        /// <summary>
        /// The single configuration that the list, the data link dialogs and the save all share.
        /// </summary>
        private BACnetConfigData configData = new BACnetConfigData();

        internal BACstackConfigForm()
        {
            InitializeComponent();
            try
            {
                configData.LoadConfiguration(ConfigFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The designer range is 50..5000; a stored value outside it is shown at the nearest end.
            numericUpDownMaxMsgReq.Value = Math.Max(numericUpDownMaxMsgReq.Minimum, Math.Min(numericUpDownMaxMsgReq.Maximum, configData.MaxMessageRequest));
            // Runs after the load attempt, so the list shows whatever data links configData holds
            // at that point.
            updateList();
        }

        private void updateList()
        {
            listViewDataLinks.Items.Clear();
            foreach (DataLinkConfigItem item in configData.DataLinkItems)
            {
                ListViewItem listViewItem = item.CreateListViewItem();
                listViewItem.Tag = item;
                listViewDataLinks.Items.Add(listViewItem);
            }
            // Rebuilt rows start unselected, so the buttons that need a selection stay off until
            // SelectedIndexChanged turns them on again.
            buttonProperties.Enabled = buttonRemove.Enabled = false;
        }

        /// <summary>
        /// Keeps the active flags that the list's check boxes show before the list is rebuilt.
        /// </summary>
        private void storeActiveFlags()
        {
            foreach (ListViewItem listViewItem in listViewDataLinks.Items)
            {
                ((DataLinkConfigItem)listViewItem.Tag).DataLinkActive = listViewItem.Checked;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Saves the check boxes first, since updateList below rebuilds every row from the
            // items.
            storeActiveFlags();
            DataLinkConfigItemIP item = new DataLinkConfigItemIP();
            // The new item is added only when the dialog returns OK, so Cancel discards it.
            using (DataLinkIPPropertiesForm form = new DataLinkIPPropertiesForm(item, configData.DataLinkItems))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    configData.DataLinkItems.Add(item);
                }
            }
            updateList();
        }

        private void buttonProperties_Click(object sender, EventArgs e)
        {
            if (listViewDataLinks.SelectedItems.Count == 0)
            {
                return;
            }
            storeActiveFlags();
            // Only BACnet/IP data links are loaded, so every entry is a DataLinkConfigItemIP.
            DataLinkConfigItemIP item = (DataLinkConfigItemIP)listViewDataLinks.SelectedItems[0].Tag;
            // The dialog result is ignored; the list is rebuilt either way so the row shows the
            // item as it now stands.
            using (DataLinkIPPropertiesForm form = new DataLinkIPPropertiesForm(item, configData.DataLinkItems))
            {
                form.ShowDialog(this);
            }
            updateList();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The question is only asked when a row is selected, because the first test
            // short-circuits.
            if (listViewDataLinks.SelectedItems.Count == 0 ||
                MessageBox.Show(this, Properties.Resources.IDS_QueryRemove, Properties.Resources.IDS_AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            storeActiveFlags();
            configData.DataLinkItems.Remove((DataLinkConfigItem)listViewDataLinks.SelectedItems[0].Tag);
            updateList();
        }

        private void listViewDataLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonProperties.Enabled = buttonRemove.Enabled = listViewDataLinks.SelectedItems.Count > 0;
        }

        /// <summary>
        /// OK saves; a failed save keeps the window open.
        /// </summary>
        private void BACstackConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or the window's close box ends the dialog without saving.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            storeActiveFlags();
            // The control keeps its value within 50..5000, so the cast to int cannot overflow.
            configData.MaxMessageRequest = (int)numericUpDownMaxMsgReq.Value;
            try
            {
                configData.SaveConfiguration(ConfigFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing DialogResult as well as cancelling the close keeps the modal dialog
                // open, so the user can retry or cancel.
                DialogResult = DialogResult.None;
                e.Cancel = true;
            }
        }

        private void InitializeComponent()
        {
            Label labelMaxMsgReq = new Label();
            numericUpDownMaxMsgReq = new NumericUpDown();
            listViewDataLinks = new ListView();
            buttonAdd = new Button();
            buttonProperties = new Button();
            buttonRemove = new Button();
            buttonOk = new Button();
            buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)numericUpDownMaxMsgReq).BeginInit();
            SuspendLayout();

            labelMaxMsgReq.AutoSize = true;
            labelMaxMsgReq.Location = new System.Drawing.Point(12, 15);
            labelMaxMsgReq.Text = "Max. message requests:";

            numericUpDownMaxMsgReq.Location = new System.Drawing.Point(160, 13);
            numericUpDownMaxMsgReq.Size = new System.Drawing.Size(80, 20);
            numericUpDownMaxMsgReq.Minimum = 50;
            numericUpDownMaxMsgReq.Maximum = 5000;
            numericUpDownMaxMsgReq.Name = "numericUpDownMaxMsgReq";

            listViewDataLinks.Location = new System.Drawing.Point(12, 44);
            listViewDataLinks.Size = new System.Drawing.Size(430, 200);
            listViewDataLinks.View = View.Details;
            listViewDataLinks.CheckBoxes = true;
            listViewDataLinks.FullRowSelect = true;
            listViewDataLinks.GridLines = true;
            listViewDataLinks.HideSelection = false;
            listViewDataLinks.MultiSelect = false;
            listViewDataLinks.Name = "listViewDataLinks";
            listViewDataLinks.Columns.Add("Active", 50);
            listViewDataLinks.Columns.Add("Port ID", 60);
            listViewDataLinks.Columns.Add("Network", 70);
            listViewDataLinks.Columns.Add("Type", 80);
            listViewDataLinks.Columns.Add("Address", 150);
            listViewDataLinks.SelectedIndexChanged += listViewDataLinks_SelectedIndexChanged;
            listViewDataLinks.DoubleClick += buttonProperties_Click;

            buttonAdd.Location = new System.Drawing.Point(12, 252);
            buttonAdd.Size = new System.Drawing.Size(90, 25);
            buttonAdd.Text = "Add...";
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Click += buttonAdd_Click;

            buttonProperties.Location = new System.Drawing.Point(108, 252);
            buttonProperties.Size = new System.Drawing.Size(90, 25);
            buttonProperties.Text = "Properties...";
            buttonProperties.Name = "buttonProperties";
            buttonProperties.Click += buttonProperties_Click;

            buttonRemove.Location = new System.Drawing.Point(204, 252);
            buttonRemove.Size = new System.Drawing.Size(90, 25);
            buttonRemove.Text = "Remove";
            buttonRemove.Name = "buttonRemove";
            buttonRemove.Click += buttonRemove_Click;

            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new System.Drawing.Point(286, 292);
            buttonOk.Size = new System.Drawing.Size(75, 25);
            buttonOk.Text = "OK";
            buttonOk.Name = "buttonOk";

            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(367, 292);
            buttonCancel.Size = new System.Drawing.Size(75, 25);
            buttonCancel.Text = "Cancel";
            buttonCancel.Name = "buttonCancel";

            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(454, 329);
            Controls.Add(labelMaxMsgReq);
            Controls.Add(numericUpDownMaxMsgReq);
            Controls.Add(listViewDataLinks);
            Controls.Add(buttonAdd);
            Controls.Add(buttonProperties);
            Controls.Add(buttonRemove);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "BACstackConfigForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Properties.Resources.IDS_AppTitle;
            FormClosing += BACstackConfigForm_FormClosing;
            ((System.ComponentModel.ISupportInitialize)numericUpDownMaxMsgReq).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private NumericUpDown numericUpDownMaxMsgReq;
        private ListView listViewDataLinks;
        private Button buttonAdd;
        private Button buttonProperties;
        private Button buttonRemove;
        private Button buttonOk;
        private Button buttonCancel;
    }
}
