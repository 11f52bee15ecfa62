/*
 * Builds a fixed-size modal dialog entirely in code. A FormClosing handler checks the name before
 * an OK close is allowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Asks for the name of a new action of a command object (ObjAttrCommandUC adds it as a
    /// CommandAction). OK is refused while the name is blank.
    /// </summary>
    public class NewActionForm : Form
    {
        private TextBox textBoxName;

        public NewActionForm()
        {
            this.Text = "New Action";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 90);

            Label label = new Label { Text = "Name:", Location = new Point(12, 15), AutoSize = true };
            this.textBoxName = new TextBox { Location = new Point(70, 12), Width = 238 };
            // Setting DialogResult on the buttons makes a click close the dialog with that result.
            // AcceptButton maps Enter to OK and CancelButton maps Escape to Cancel.
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 52), Width = 75 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 52), Width = 75 };
            this.Controls.AddRange(new Control[] { label, this.textBoxName, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            // The FormClosing hook lets the check veto an OK close after the button has already
            // set DialogResult.
            this.FormClosing += NewActionForm_FormClosing;
        }

        /// <summary>
        /// The entered name, without leading and trailing blanks.
        /// </summary>
        public string ActionName
        {
            get { return this.textBoxName.Text.Trim(); }
        }

        private void NewActionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Escape or the close box end the dialog without any check.
            if (this.DialogResult != DialogResult.OK)
                return;

            // A name made only of blanks is refused, so an OK result always gives a non-empty
            // ActionName.
            if (string.IsNullOrWhiteSpace(this.textBoxName.Text))
            {
                MessageBox.Show(this, Properties.Resources.IDS_E_INVALID, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBoxName.Focus();
                // Cancelling the close keeps the dialog open with the focus back in the name
                // field.
                e.Cancel = true;
            }
        }
    }
}
