/*
 * Shows and edits an object's client COV increment as text. A write button sends the parsed value,
 * and a null button fills in the display text of a default value. updateControls refreshes the
 * text from the property list unless the user is working in the text box, and buttonWrite_Click
 * turns the text back into a value and writes it through iObjAttrForm.
 */
using System;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix {
    public partial class PropTextBoxClientCOVIncrementUC : ObjAttrUserControl {
        public PropTextBoxClientCOVIncrementUC() {
            InitializeComponent();
        }

        protected override void initControls() {
            groupBox.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_CLIENT_COV_INCREMENT);
            toolTip.SetToolTip(buttonWrite, ValbeRix.Properties.Resources.IDS_SEND);
            // The write button stays disabled unless the WriteProperties bit is set in the license
            // activation flags.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties) {
                // feature not licensed
                this.buttonWrite.Enabled = false;
            }
        }

        protected override void updateControls() {
            var iObj = objAttrInfo.BACnetObject;
            var keyValues = objAttrInfo.PropertyList;

            var idx = new BACnetProperty(BACnetPropertyID.PROP_CLIENT_COV_INCREMENT);
            int index = keyValues.BinarySearch(idx);

            if (index >= 0) {
                idx = keyValues[index];

                if (idx.Value is not null && idx.Value.AppDataType == LannonexType.BACnetAppDataType.APPTAG_CLIENT_COV) {
                    groupBox.Enabled = true;

                    // Skipped while the text box or the null button has focus, so that refreshes
                    // don't overwrite what the user is typing.
                    if (this.ActiveControl != textBox && this.ActiveControl != buttonNull) {
                        textBox.Text = ((LannonexClientCOV)idx.Value).FormatDisplayString();
                    }
                }
            }
        }

        private void buttonWrite_Click(object sender, EventArgs e) {
            var iObj = objAttrInfo.BACnetObject;
            LannonexClientCOV clientCOV = new LannonexClientCOV();

            if (string.Compare(textBox.Text, "null", true) != 0 && string.IsNullOrWhiteSpace(textBox.Text) == false) {
                try {
                    clientCOV = new LannonexClientCOV(Convert.ToDouble(textBox.Text));
                } catch (Exception ex) {
                    // A failed conversion is reported in a warning box, and nothing is written.
                    MessageBox.Show(this,
                        ex.Message,
                        Properties.Resources.IDS_APP_TITLE,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
            }

            iObjAttrForm.WriteProperty(BACnetPropertyID.PROP_CLIENT_COV_INCREMENT, clientCOV, null, true);
        }

        private void PropTextBoxClientCOVIncrementUC_Load(object sender, EventArgs e) {
            if (DesignMode) {
                groupBox.Text = BACnetPropertyID.PROP_CLIENT_COV_INCREMENT.ToString();
            }
        }

        private void buttonNull_Click(object sender, EventArgs e) {
            // Only fills the text box with the default value's display text; writing it still
            // needs the write button.
            var val = new LannonexClientCOV();
            textBox.Text = val.FormatDisplayString();
        }
    }
}
