/*
 * Edits the three APDU plausibility rules held in the project settings. The constructor builds one
 * row per rule through addRule, each row a check box and a number box filled from the current
 * PrjSettings value. storeAttributes writes all three back as new PlausibilityApdu objects. The
 * closing handler calls it only on OK, and the Check button calls it at once, before opening the
 * result form, which reads the rules from the project.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix
{
    /// <summary>
    /// Edits the APDU rules of the plausibility check (PrjSettings.PapduTimeout, PapduSegmentTimeout
    /// and PapduRetries): per setting whether it is checked and the value a device must have. OK
    /// stores them; Check stores them and lists the devices that differ in PlausibilityApduResultForm.
    /// </summary>
    public class PlausibilityApduForm : Form
    {
        private MainForm mainForm;
        private CheckBox checkBoxTimeout;
        private NumericUpDown numericUpDownTimeout;
        private CheckBox checkBoxSegmentTimeout;
        private NumericUpDown numericUpDownSegmentTimeout;
        private CheckBox checkBoxRetries;
        private NumericUpDown numericUpDownRetries;

        public PlausibilityApduForm(MainForm mainForm)
        {
            this.mainForm = mainForm;

            // The format is filled with an empty argument and any trailing spaces or colons are
            // trimmed, so the title carries no inserted value.
            this.Text = Properties.Resources.IDS_PLAUSIBILITY_APDUFormat("").TrimEnd(' ', ':');
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 150);

            // The rows sit 32 pixels apart (y = 12, 44, 76). The out arguments assign the six
            // control fields that storeAttributes later reads.
            addRule(12, Properties.Resources.IDS_APDU_TIMEOUT, mainForm.PrjSettings.PapduTimeout, out checkBoxTimeout, out numericUpDownTimeout);
            addRule(44, Properties.Resources.IDS_APDU_SEGMENTTIMEOUT, mainForm.PrjSettings.PapduSegmentTimeout, out checkBoxSegmentTimeout, out numericUpDownSegmentTimeout);
            addRule(76, Properties.Resources.IDS_APDU_RETRIES, mainForm.PrjSettings.PapduRetries, out checkBoxRetries, out numericUpDownRetries);

            // Check has no DialogResult, so it leaves the dialog open after the result form
            // closes.
            Button buttonCheck = new Button { Text = "Check", Location = new Point(12, 112), Width = 90 };
            buttonCheck.Click += buttonCheck_Click;
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(176, 112), Width = 80 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(264, 112), Width = 80 };
            this.Controls.AddRange(new Control[] { buttonCheck, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            this.FormClosing += PlausibilityApduForm_FormClosing;
        }

        private void addRule(int y, string text, PlausibilityApdu rule, out CheckBox checkBox, out NumericUpDown numericUpDown)
        {
            checkBox = new CheckBox { Text = text, Location = new Point(12, y + 2), Width = 220, Checked = rule.Check };
            // A maximum of Int32.MaxValue lets any non-negative int rule value be shown.
            numericUpDown = new NumericUpDown { Minimum = 0, Maximum = Int32.MaxValue, Location = new Point(244, y), Width = 100 };
            // NumericUpDown throws ArgumentOutOfRangeException for a Value below Minimum, so a
            // negative stored value is shown as 0. For example, -5 becomes 0, while 3000 stays
            // 3000.
            numericUpDown.Value = Math.Max(0, rule.Value);
            this.Controls.AddRange(new Control[] { checkBox, numericUpDown });
        }

        private void PlausibilityApduForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK stores; Cancel and the close box discard the edits.
            if (DialogResult == DialogResult.OK)
            {
                storeAttributes();
            }
        }

        private void storeAttributes()
        {
            // Each decimal casts to int without overflow because the boxes are bounded to
            // 0..Int32.MaxValue. Fresh objects replace the settings' instances.
            mainForm.PrjSettings.PapduTimeout = new PlausibilityApdu(checkBoxTimeout.Checked, (int)numericUpDownTimeout.Value);
            mainForm.PrjSettings.PapduSegmentTimeout = new PlausibilityApdu(checkBoxSegmentTimeout.Checked, (int)numericUpDownSegmentTimeout.Value);
            mainForm.PrjSettings.PapduRetries = new PlausibilityApdu(checkBoxRetries.Checked, (int)numericUpDownRetries.Value);
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            // The rules are stored before the check runs, so the result form reads them from the project.
            storeAttributes();
            // Once Check has run, the rules stay stored even if the dialog is then cancelled,
            // because the closing handler only skips storing and does not restore the earlier
            // values.
            PlausibilityApduResultForm resultForm = new PlausibilityApduResultForm(mainForm);
            resultForm.ShowDialog(this);
        }
    }
}
