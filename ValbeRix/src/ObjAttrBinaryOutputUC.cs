/*
 * Displays a binary output object's attributes and lets the user write its polarity. initControls
 * sets the start tab, polarity label and license-dependent send button; updateControls mirrors the
 * polarity from the property list into the radio buttons; clicking send passes the chosen polarity
 * to the owning form.
 */
using System;
using System.Windows.Forms;
using Lannonex.Data;

namespace ValbeRix
{
    public partial class ObjAttrBinaryOutputUC : ObjAttrUserControl
    {
        /// <summary>
        /// Set only by the second constructor; makes initControls open the Priority Array tab.
        /// </summary>
        private bool selectCmdPrioTab = false;

        public ObjAttrBinaryOutputUC()
        {
            InitializeComponent();
        }

        public ObjAttrBinaryOutputUC(bool selectCmdPrioTab)
            : this()
        {
            this.selectCmdPrioTab = selectCmdPrioTab;
        }

        protected override void initControls()
        {
            ActiveControl = tabControl;
            if (selectCmdPrioTab)
            {
                tabControl.SelectedTab = tabPageCmdPrio;
            }

            groupBoxPolarity.Text = MainForm.Current.GetBACnetPropertyText(
                BACnet.Types.BACnetPropertyID.PROP_POLARITY);
            toolTip.SetToolTip(buttonWritePolarity, Properties.Resources.IDS_SEND);

            // Unless the WriteProperties flag is set, the send button stays disabled.
            if ((MainForm.Current.LicenseActivation &
                MainForm.LicenseActivationFlags.WriteProperties) !=
                MainForm.LicenseActivationFlags.WriteProperties)
            {
                buttonWritePolarity.Enabled = false;
            }
        }

        protected override void updateControls()
        {
            _ = objAttrInfo.BACnetObject;
            foreach (BACnetProperty prop in objAttrInfo.PropertyList)
            {
                LannonexType value = prop.Value;
                if (prop.PropertyId == BACnet.Types.BACnetPropertyID.PROP_POLARITY)
                {
                    // The polarity group stays disabled, as designed, until an enumerated polarity
                    // value arrives.
                    if (value != null &&
                        value.AppDataType == LannonexType.BACnetAppDataType.Enumerated)
                    {
                        groupBoxPolarity.Enabled = true;
                        // Skipped while a radio button has focus, so a choice in progress isn't
                        // overwritten.
                        if (ActiveControl != radioButtonPolarityNormal &&
                            ActiveControl != radioButtonPolarityReverse)
                        {
                            // 0 checks Normal; any other value checks Reverse.
                            bool normal = ((LannonexEnumerated)value).EnumValue == 0;
                            radioButtonPolarityNormal.Checked = normal;
                            radioButtonPolarityReverse.Checked = !normal;
                        }
                    }
                }
            }
        }

        private void buttonWritePolarity_Click(object sender, EventArgs e)
        {
            // Passes true when Reverse is checked.
            iObjAttrForm.WritePolarity(radioButtonPolarityReverse.Checked);
        }
    }
}
