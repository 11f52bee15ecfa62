/*
 * Shows and edits the properties of a binary-input object. InitializeComponent builds the layout.
 * initControls labels the alarm-value and polarity groups and turns off their write buttons unless
 * the license allows writing. updateControls walks the object's property list: it uses the active
 * and inactive texts as radio-button captions, and it selects the polarity and alarm-value buttons
 * from enumerated values. Both groups are disabled in the designer and are enabled only once an
 * enumerated value arrives for them. The two write buttons pass the current radio state on to
 * iObjAttrForm.
 */
using System;
using System.Windows.Forms;
using BACnet;
using BACnet.Types;

namespace ValbeRix
{
    public partial class ObjAttrBinaryInputUC : ObjAttrUserControl
    {
        public ObjAttrBinaryInputUC()
        {
            InitializeComponent();
        }

        protected override void initControls()
        {
            // Focus starts on the tab control. updateControls leaves a radio pair alone only while
            // one of its buttons is the ActiveControl.
            ActiveControl = tabControl;

            groupBoxAlarmValue.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.alarmValue);
            groupBoxPolarity.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.polarity);
            toolTip.SetToolTip(buttonWriteAlarmValue, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(buttonWritePolarity, Properties.Resources.IDS_SEND);

            // The mask test needs every bit of WriteProperties to be set. If only some of them are
            // set, the buttons stay disabled.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties)
                != MainForm.LicenseActivationFlags.WriteProperties)
            {
                buttonWriteAlarmValue.Enabled = false;
                buttonWritePolarity.Enabled = false;
            }
        }

        protected override void updateControls()
        {
            var dev = objAttrInfo.BACnetObject;
            foreach (var prop in objAttrInfo.PropertyList)
            {
                // A property whose value is null or of another data type is skipped, and its
                // controls keep their earlier state.
                var appData = prop.Value;
                switch (prop.PropertyId)
                {
                    case BACnetPropertyID.inactiveText:
                        if (appData != null &&
                            appData.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.CharString)
                        {
                            var cs = ((Lannonex.Data.LannonexCharString)appData).Value;
                            // The object's inactiveText becomes the caption of the alarm-value
                            // "Aus" button. For example, an inactiveText of "Closed" relabels that
                            // button "Closed".
                            if (radioButtonAlarmValueInactive.Text != cs)
                            {
                                radioButtonAlarmValueInactive.Text = cs;
                            }
                        }
                        break;
                    case BACnetPropertyID.activeText:
                        if (appData != null &&
                            appData.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.CharString)
                        {
                            var cs = ((Lannonex.Data.LannonexCharString)appData).Value;
                            if (radioButtonAlarmValueActive.Text != cs)
                            {
                                radioButtonAlarmValueActive.Text = cs;
                            }
                        }
                        break;
                    case BACnetPropertyID.polarity:
                        if (appData != null &&
                            appData.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.Enumerated)
                        {
                            groupBoxPolarity.Enabled = true;
                            var enumPolarity = (Lannonex.Data.LannonexEnumerated)appData;
                            // While the user is focused on either polarity button, the polled
                            // value does not overwrite a selection that hasn't been written yet.
                            if (ActiveControl != radioButtonPolarityNormal && ActiveControl != radioButtonPolarityReverse)
                            {
                                // Clearing a radio button checks no other one, so both are set.
                                radioButtonPolarityNormal.Checked = enumPolarity.EnumValue == (uint)BACnetPolarity.Normal;
                                radioButtonPolarityReverse.Checked = enumPolarity.EnumValue == (uint)BACnetPolarity.Reverse;
                            }
                        }
                        break;
                    case BACnetPropertyID.alarmValue:
                        if (appData != null &&
                            appData.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.Enumerated)
                        {
                            groupBoxAlarmValue.Enabled = true;
                            var enumAlarmValue = (Lannonex.Data.LannonexEnumerated)appData;

                            if (ActiveControl != radioButtonAlarmValueInactive && ActiveControl != radioButtonAlarmValueActive)
                            {
                                // Every value other than INACTIVE checks the Active button,
                                // including an unexpected enum value.
                                if (enumAlarmValue.EnumValue == (uint)BACnetBinaryPV.INACTIVE)
                                    radioButtonAlarmValueInactive.Checked = true;
                                else
                                    radioButtonAlarmValueActive.Checked = true;
                            }
                        }
                        break;
                }
            }
        }

        private void buttonWriteAlarmValue_Click(object sender, EventArgs e)
        {
            // Passes true when Active is checked. If Inactive is checked, or neither button is, it
            // passes false.
            iObjAttrForm.WriteAlarmValue(radioButtonAlarmValueActive.Checked);
        }

        private void buttonWritePolarity_Click(object sender, EventArgs e)
        {
            // Passes true only when Reverse is checked. Normal, or no selection at all, gives
            // false.
            iObjAttrForm.WritePolarity(radioButtonPolarityReverse.Checked);
        }
    }
}
