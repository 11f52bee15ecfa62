/*
 * Offers the watchlist names, minus excluded ones, as a sorted modal choice. The constructor fills
 * the list and preselects the given name. New... can add a name through MainForm, and closing with
 * OK is refused until an item is selected. The caller reads WatchlistName afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Lets the user pick one watchlist: to show it, to add objects to it, or to delete it. The
    /// watchlists in excludedList (the open ones, when deleting) are not offered. With allowNew, a
    /// button creates a new watchlist through MainForm.CreateNewWatchlist and selects it.
    /// </summary>
    public class WatchlistSelectForm : Form
    {
        private ListBox listBox;

        public WatchlistSelectForm(List<string> watchlistList, List<string> excludedList, string selectedWatchlist, bool allowNew)
        {
            this.Text = "Watchlists";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(340, 300);

            // Sorted, so items don't keep watchlistList's order, and positions must be found by
            // searching, as select does.
            this.listBox = new ListBox { Location = new Point(12, 12), Size = new Size(316, 238), Sorted = true };
            // Setting DialogResult closes the dialog through the same FormClosing check as OK, and
            // only when an item is selected.
            this.listBox.DoubleClick += (s, e) => { if (this.listBox.SelectedIndex != -1) { this.DialogResult = DialogResult.OK; } };
            Button buttonNew = new Button { Text = "New...", Location = new Point(12, 262), Width = 75, Visible = allowNew };
            buttonNew.Click += buttonNew_Click;
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(172, 262), Width = 75 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(253, 262), Width = 75 };
            this.Controls.AddRange(new Control[] { this.listBox, buttonNew, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            foreach (string watchlist in watchlistList)
            {
                // Exclusion uses a case-sensitive Contains, while select compares names without
                // case.
                if (!excludedList.Contains(watchlist))
                {
                    this.listBox.Items.Add(watchlist);
                }
            }
            // A blank name, or one not in the list (including an excluded one), leaves nothing
            // selected.
            select(selectedWatchlist);

            this.FormClosing += WatchlistSelectForm_FormClosing;
        }

        /// <summary>
        /// Null while no watchlist is selected.
        /// </summary>
        public string WatchlistName
        {
            get { return (string)this.listBox.SelectedItem; }
        }

        private void select(string watchlist)
        {
            if (string.IsNullOrWhiteSpace(watchlist))
                return;
            for (int i = 0; i < this.listBox.Items.Count; i++)
            {
                // Case-insensitive, and the first match wins; for example, "Boiler" selects the
                // item "boiler".
                if (string.Compare((string)this.listBox.Items[i], watchlist, true) == 0)
                {
                    this.listBox.SelectedIndex = i;
                    break;
                }
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            string newWatchlistName = null;
            // The name is added only when CreateNewWatchlist returns true, and it is not checked
            // against excludedList or the existing items.
            if (MainForm.Current.CreateNewWatchlist(false, ref newWatchlistName))
            {
                this.listBox.Items.Add(newWatchlistName);
                select(newWatchlistName);
            }
        }

        private void WatchlistSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel and other ways of closing skip the check.
            if (this.DialogResult != DialogResult.OK)
                return;

            if (this.listBox.SelectedIndex == -1)
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_SELECT, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Cancelling keeps the dialog open so a watchlist can still be picked.
                e.Cancel = true;
            }
        }
    }
}
