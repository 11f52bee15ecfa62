using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Asks for the name of a new watchlist. The name becomes the watchlist's file name, so OK is
    /// refused for a blank name, a name with characters a file name cannot hold, and the name of an
    /// existing watchlist (compared without case).
    /// </summary>
    public class WatchlistNewForm : Form
    {
        private readonly List<string> watchlistList;
        private TextBox textBoxName;

        public WatchlistNewForm(List<string> watchlistList)
        {
            this.watchlistList = watchlistList;

            this.Text = "New Watchlist";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(340, 90);

            Label label = new Label { Text = "Name:", Location = new Point(12, 15), AutoSize = true };
            this.textBoxName = new TextBox { Location = new Point(70, 12), Width = 258 };
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(172, 52), Width = 75 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(253, 52), Width = 75 };
            this.Controls.AddRange(new Control[] { label, this.textBoxName, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            this.FormClosing += WatchlistNewForm_FormClosing;
        }

        /// <summary>
        /// The entered name, without leading and trailing blanks.
        /// </summary>
        public string WatchlistName
        {
            get { return this.textBoxName.Text.Trim(); }
        }

        private void WatchlistNewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;

            string name = this.WatchlistName;
            string error = null;
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(new char[] { '\\', '/', ':' }) >= 0)
            {
                error = Properties.Resources.IDS_E_INVALID;
            }
            else if (this.watchlistList.Exists(w => string.Compare(w, name, true) == 0))
            {
                error = string.Format("The watchlist \"{0}\" exists already.", name);
            }

            if (error != null)
            {
                MessageBox.Show(this, error, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBoxName.Focus();
                e.Cancel = true;
            }
        }
    }
}
