/*
 * Asks for the COV increment limit in a small dialog built in code. Both OK and Check pass the
 * text through validateAttributes before storeAttributes writes it to PrjSettings. OK does this in
 * FormClosing, which keeps the dialog open when the text is not a number. Check stores the limit
 * and then shows the result form modally over this dialog, so Cancel afterwards does not undo that
 * store.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BACnet.Types;

namespace ValbeRix
{
    /// <summary>
    /// Asks for the COV increment limit of the plausibility check (PrjSettings.PlausibilityCovIncrement).
    /// OK stores it; Check stores it and lists the objects at or below it in
    /// PlausibilityCovIncrementResultForm. A value that is no number is refused.
    /// </summary>
    public class PlausibilityCovIncrementForm : Form
    {
        private MainForm mainForm;
        private TextBox textBoxCovIncrement;
        private ErrorProvider errorProvider;

        public PlausibilityCovIncrementForm(MainForm mainForm)
        {
            this.mainForm = mainForm;

            // The localized property name serves as both the window title suffix and the label
            // before the text box.
            string propertyText = mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_COV_INCREMENT, null);
            this.Text = Properties.Resources.IDS_PLAUSIBILITY + " " + propertyText;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(370, 90);

            Label labelCovIncrement = new Label { Text = propertyText + " <=", Location = new Point(12, 15), AutoSize = true };
            this.textBoxCovIncrement = new TextBox { Location = new Point(200, 12), Width = 140 };
            // The text box is prefilled with the stored limit as double.ToString writes it.
            this.textBoxCovIncrement.Text = mainForm.PrjSettings.PlausibilityCovIncrement.ToString();
            Button buttonCheck = new Button { Text = "Check", Location = new Point(12, 52), Width = 90 };
            buttonCheck.Click += buttonCheck_Click;
            // OK only sets DialogResult; validation and storing happen in FormClosing.
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(184, 52), Width = 80 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(272, 52), Width = 80 };
            this.Controls.AddRange(new Control[] { labelCovIncrement, this.textBoxCovIncrement, buttonCheck, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;
            // Shows the error icon next to the text box when validation fails.
            this.errorProvider = new ErrorProvider { ContainerControl = this };
            this.ActiveControl = this.textBoxCovIncrement;

            this.FormClosing += PlausibilityCovIncrementForm_FormClosing;
        }

        private void PlausibilityCovIncrementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK validates and stores; Cancel and the close box discard the edit.
            if (DialogResult != DialogResult.OK)
            {
                // Any result other than OK closes the dialog without checking the text.
                return;
            }
            if (validateAttributes())
            {
                storeAttributes();
                return;
            }
            // Cancelling the close keeps the dialog open, with the error icon shown.
            e.Cancel = true;
        }

        private bool validateAttributes()
        {
            errorProvider.Clear();
            double value;
            // The trimmed text is parsed in the current culture, so " 0.5 " is accepted where '.'
            // is the decimal separator. Blank text fails.
            if (!Double.TryParse(textBoxCovIncrement.Text.Trim(), out value))
            {
                errorProvider.SetError(textBoxCovIncrement, Properties.Resources.IDS_CONTROLINPUT_ERROR);
                return false;
            }
            return true;
        }

        private void storeAttributes()
        {
            // This is only called after validateAttributes succeeds, so parsing the same trimmed
            // text cannot fail here.
            mainForm.PrjSettings.PlausibilityCovIncrement = Double.Parse(textBoxCovIncrement.Text.Trim());
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            // The limit is stored before the check runs, so the result form reads it from the project.
            if (!validateAttributes())
            {
                return;
            }
            storeAttributes();
            // The result form reads the limit from PrjSettings, which is why the limit was stored
            // first.
            PlausibilityCovIncrementResultForm resultForm = new PlausibilityCovIncrementResultForm(mainForm);
            resultForm.ShowDialog(this);
        }
    }
}
