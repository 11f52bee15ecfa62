/*
 * Shows the three texts in a fixed-size dialog built entirely in the constructor, with no designer
 * file: each row is a label and a text box, filled by position from the given array. Any edit
 * raises the modified flag. The write button packs all three boxes into a new array, passes it to
 * iObjAttrForm.WriteProperty and clears the flag. Closing the dialog with the flag still set asks
 * whether to write first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using ValbeRix.Properties;

namespace ValbeRix
{
    /// <summary>
    /// Shows the three event message texts of an object, one per transition (to-offnormal,
    /// to-fault, to-normal). Event_Message_Texts is read-only and is only shown; with config set,
    /// the texts are Event_Message_Texts_Config, which can be edited and written through the
    /// object-attribute form (which applies its own write checks).
    /// </summary>
    public class EventMessageTextsForm : Form
    {
        /// <summary>
        /// Chooses both the property named in the title and whether the boxes can be edited and
        /// written.
        /// </summary>
        private readonly bool config;
        private readonly IObjAttrForm iObjAttrForm;
        private readonly TextBox[] textBoxes;
        /// <summary>
        /// Set by any box's TextChanged and cleared after a write; FormClosing checks it only in
        /// config mode.
        /// </summary>
        private bool modified;

        public EventMessageTextsForm(LannonexArray<LannonexCharString> eventMessageTexts, bool config, IObjAttrForm iObjAttrForm)
        {
            this.config = config;
            this.iObjAttrForm = iObjAttrForm;

            BACnetPropertyID propertyId = config ? BACnetPropertyID.EventMessageTextsConfig : BACnetPropertyID.EventMessageTexts;
            this.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (Int32)propertyId);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(460, 150);

            string[] labels = new string[] { Resources.IDS_TOOFFNORMAL, Resources.IDS_TOFAULT, Resources.IDS_TONORMAL };
            this.textBoxes = new TextBox[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                // Rows sit 30 pixels apart from y 12, so at 12, 42 and 72, with the buttons below
                // at 112; the label is moved down 3 pixels to line up with its box.
                int y = 12 + i * 30;
                this.Controls.Add(new Label { Text = labels[i], Location = new Point(12, y + 3), AutoSize = true });
                this.textBoxes[i] = new TextBox { Location = new Point(120, y), Width = 328, ReadOnly = !config };
                // A null or shorter array leaves the remaining boxes empty; entries past the third
                // are not shown.
                if (eventMessageTexts != null && i < eventMessageTexts.Count)
                {
                    this.textBoxes[i].Text = eventMessageTexts.Items[i].Value;
                }
                // Subscribed after the initial text is set, so filling the boxes does not count as
                // a change.
                this.textBoxes[i].TextChanged += (s, e) => this.modified = true;
                this.Controls.Add(this.textBoxes[i]);
            }

            // Hidden unless config is set, so WriteProperty can only be reached in config mode.
            Button buttonWrite = new Button { Text = Resources.IDS_SEND, Location = new Point(12, 112), Width = 75, Visible = config };
            buttonWrite.Click += buttonWrite_Click;
            Button buttonClose = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(373, 112), Width = 75 };
            this.Controls.AddRange(new Control[] { buttonWrite, buttonClose });
            // One button serves as both accept and cancel, so Enter and Escape both close with OK
            // and pass through FormClosing.
            this.AcceptButton = buttonClose;
            this.CancelButton = buttonClose;

            this.FormClosing += EventMessageTextsForm_FormClosing;
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // Always three entries, one per box in row order; an empty box gives an empty string.
            LannonexArray<LannonexCharString> texts = new LannonexArray<LannonexCharString>();
            foreach (TextBox textBox in this.textBoxes)
            {
                texts.Items.Add(new LannonexCharString(textBox.Text));
            }
            this.iObjAttrForm.WriteProperty(BACnetPropertyID.EventMessageTextsConfig, texts);
            // Cleared only once WriteProperty returns, so closing afterwards asks nothing.
            this.modified = false;
        }

        /// <summary>
        /// Unwritten changes of the configured texts are offered for writing before the dialog
        /// closes.
        /// </summary>
        private void EventMessageTextsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.config || !this.modified)
                return;

            switch (MessageBox.Show(this, Resources.IDS_QUERY_MODIFIED, Resources.IDS_APP_TITLE, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    // Yes writes and then closes, No closes without writing, and Cancel keeps the
                    // dialog open.
                    buttonWrite_Click(null, null);
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
    }
}
