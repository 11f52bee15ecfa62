/*
 * Edits the single client COV increment limit. Layout and default texts are read from the aliased
 * ClientCovLayout class. The constructor then replaces the field label with the property name and
 * fills the box from PrjSettings. validateAttributes guards both ways of storing: on OK, the
 * closing handler keeps the dialog open with an error icon while the text is not a number; the
 * Check button opens the result form only after a valid value has been stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BACnet.Types;
using ClientCovLayout = ValbeRix.Plausibility.PlausibilityClientCovIncrementForm;

namespace ValbeRix
{
    /// <summary>
    /// Asks for the client COV increment limit of the plausibility check
    /// (PrjSettings.PlausibilityClientCovIncrement). OK stores it; Check stores it and lists the
    /// objects at or below it in PlausibilityClientCovIncrementResultForm. A value that is no number is
    /// refused. Texts and layout come from ValbeRix.Plausibility.PlausibilityClientCovIncrementForm.
    /// </summary>
    public class PlausibilityClientCovIncrementForm : Form
    {
        private MainForm mainForm;
        private Label label1;
        private Label labelClientCovIncrement;
        private TextBox textBoxClientCovIncrement;
        private Button buttonCheck;
        private Button buttonOk;
        private Button buttonCancel;
        private ErrorProvider errorProvider;

        public PlausibilityClientCovIncrementForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();

            // This replaces the layout text set in InitializeComponent. The window title is then
            // built from the property name.
            labelClientCovIncrement.Text = mainForm.GetBACnetPropertyText(BACnetPropertyID.PROP_CLIENT_COV_INCREMENT, null);
            this.Text = Properties.Resources.IDS_PLAUSIBILITY + " " + labelClientCovIncrement.Text;
            textBoxClientCovIncrement.Text = mainForm.PrjSettings.PlausibilityClientCovIncrement.ToString();
            this.ActiveControl = textBoxClientCovIncrement;
        }

        private void InitializeComponent()
        {
            label1 = new Label { AutoSize = ClientCovLayout.label1_AutoSize, ImeMode = ClientCovLayout.label1_ImeMode, Location = ClientCovLayout.label1_Location, Size = ClientCovLayout.label1_Size, TabIndex = ClientCovLayout.label1_TabIndex, Text = ClientCovLayout.label1_Text };
            labelClientCovIncrement = new Label { AutoSize = ClientCovLayout.labelClientCovIncrement_AutoSize, ImeMode = ClientCovLayout.labelClientCovIncrement_ImeMode, Location = ClientCovLayout.labelClientCovIncrement_Location, Size = ClientCovLayout.labelClientCovIncrement_Size, TabIndex = ClientCovLayout.labelClientCovIncrement_TabIndex, Text = ClientCovLayout.labelClientCovIncrement_Text };
            textBoxClientCovIncrement = new TextBox { Location = ClientCovLayout.textBoxClientCovIncrement_Location, Size = ClientCovLayout.textBoxClientCovIncrement_Size, TabIndex = ClientCovLayout.textBoxClientCovIncrement_TabIndex };
            buttonCheck = new Button { Location = ClientCovLayout.buttonCheck_Location, Size = ClientCovLayout.buttonCheck_Size, TabIndex = ClientCovLayout.buttonCheck_TabIndex, Text = ClientCovLayout.buttonCheck_Text, UseVisualStyleBackColor = true };
            buttonCheck.Click += buttonCheck_Click;
            buttonOk = new Button { Location = ClientCovLayout.buttonOk_Location, Size = ClientCovLayout.buttonOk_Size, TabIndex = ClientCovLayout.buttonOk_TabIndex, Text = ClientCovLayout.buttonOk_Text, DialogResult = DialogResult.OK, UseVisualStyleBackColor = true };
            buttonCancel = new Button { Location = ClientCovLayout.buttonCancel_Location, Size = ClientCovLayout.buttonCancel_Size, TabIndex = ClientCovLayout.buttonCancel_TabIndex, Text = ClientCovLayout.buttonCancel_Text, DialogResult = DialogResult.Cancel, UseVisualStyleBackColor = true };
            errorProvider = new ErrorProvider { ContainerControl = this };

            this.Controls.AddRange(new Control[] { labelClientCovIncrement, label1, textBoxClientCovIncrement, buttonCheck, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;
            this.ClientSize = new Size(360, 92);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += PlausibilityClientCovIncrementForm_FormClosing;
        }

        private void PlausibilityClientCovIncrementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK validates and stores; Cancel and the close box discard the edit.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            if (validateAttributes())
            {
                storeAttributes();
                return;
            }
            // Cancelling the close keeps the dialog open with the entered text and the error icon.
            e.Cancel = true;
        }

        private bool validateAttributes()
        {
            // Clearing first removes an earlier error icon once the text becomes valid.
            errorProvider.Clear();
            double value;
            // TryParse here and Double.Parse in storeAttributes both use the current culture on
            // the same trimmed text, so a value that passes here also parses there.
            if (!Double.TryParse(textBoxClientCovIncrement.Text.Trim(), out value))
            {
                errorProvider.SetError(textBoxClientCovIncrement, Properties.Resources.IDS_CONTROLINPUT_ERROR);
                return false;
            }
            return true;
        }

        private void storeAttributes()
        {
            mainForm.PrjSettings.PlausibilityClientCovIncrement = Double.Parse(textBoxClientCovIncrement.Text.Trim());
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            // The limit is stored before the check runs, so the result form reads it from the project.
            if (!validateAttributes())
            {
                // Invalid text leaves the error icon showing and opens no result form.
                return;
            }
            storeAttributes();
            PlausibilityClientCovIncrementResultForm resultForm = new PlausibilityClientCovIncrementResultForm(mainForm);
            resultForm.ShowDialog(this);
        }
    }
}
