/*
 * Shows a BACnet binary value object's properties in a tabbed control and lets the user write its
 * alarm value. The constructor can store a flag that initControls reads to pick the starting tab,
 * and initControls also sets the alarm-value caption, the tooltip and the write button's
 * license-dependent state. updateControls walks the object's property list, copying the active and
 * inactive texts onto the two radio buttons and mirroring AlarmValue into their selection. The
 * write button sends the chosen state through iObjAttrForm.
 */
using BACnet.Types;
using Lannonex.Data;
using System;
using System.Windows.Forms;



namespace ValbeRix
{
    public partial class ObjAttrBinaryValueUC : ObjAttrUserControl
    {
 
        /// <summary>
        /// When true, initControls opens the Priority Array tab instead of the first tab.
        /// </summary>
        bool selectCmdPrioTab;

        public ObjAttrBinaryValueUC()
        {
            this.InitializeComponent();
        }

        public ObjAttrBinaryValueUC(bool selectCmdPrioTab)
            : this()
        {
            this.selectCmdPrioTab = selectCmdPrioTab;
        }

        protected override void initControls()
        {
            this.ActiveControl = this.tabControl;
            if (this.selectCmdPrioTab)
            {
                this.tabControl.SelectedTab = this.tabPageCmdPrio;
            }

            this.groupBoxAlarmValue.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.AlarmValue);
            this.toolTip.SetToolTip(this.buttonWriteAlarmValue, ValbeRix.Properties.Resources.IDS_SEND);
            // The write button is disabled unless every bit of WriteProperties is set in the
            // license flags, and nothing here enables it again.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                this.buttonWriteAlarmValue.Enabled = false;
            }
        }

        protected override void updateControls()
        {
            foreach (BACnetProperty prop in this.objAttrInfo.PropertyList)
            {
                Lannonex.Data.LannonexType lannonexType = prop.Value;
                switch (prop.PropertyId)
                {
                    case BACnet.Types.BACnetPropertyID.ActiveText:
                        // Only a non-null character string changes the caption, and comparing
                        // first avoids reassigning unchanged text.
                        if (lannonexType != null && lannonexType.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.CharacterString)
                        {
                            string txt = ((Lannonex.Data.LannonexCharString)lannonexType).Value;
                            if (this.radioButtonAlarmValueActive.Text != txt)
                            {
                                this.radioButtonAlarmValueActive.Text = txt;
                            }
                        }
                        break;

                    case BACnet.Types.BACnetPropertyID.AlarmValue:
                        if (lannonexType != null && lannonexType.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.Enumerated)
                        {
                            // The group box starts disabled and becomes usable only once
                            // AlarmValue arrives as an Enumerated value; nothing here disables it
                            // again.
                            this.groupBoxAlarmValue.Enabled = true;
                            Lannonex.Data.LannonexEnumerated lannonexBool = (Lannonex.Data.LannonexEnumerated)lannonexType;
                            // While either radio button is the active control, an update leaves
                            // the selection alone so it does not overwrite a choice the user is
                            // making.
                            if (this.ActiveControl != this.radioButtonAlarmValueInactive && this.ActiveControl != this.radioButtonAlarmValueActive)
                            {
                                // Value 0 selects the inactive button, and any other value, such
                                // as 1, selects the active one.
                                if (lannonexBool.EnumValue == 0)
                                {
                                    this.radioButtonAlarmValueInactive.Checked = true;
                                }
                                else
                                {
                                    this.radioButtonAlarmValueActive.Checked = true;
                                }
                            }
                        }
                        break;

                    case BACnet.Types.BACnetPropertyID.InactiveText:
                        if (lannonexType != null && lannonexType.AppDataType == Lannonex.Data.LannonexType.BACnetAppDataType.CharacterString)
                        {
                            string txt = ((Lannonex.Data.LannonexCharString)lannonexType).Value;
                            if (this.radioButtonAlarmValueInactive.Text != txt)
                            {
                                this.radioButtonAlarmValueInactive.Text = txt;
                            }
                        }
                        break;
                }
            }
        }

        private void buttonWriteAlarmValue_Click(object sender, EventArgs e)
        {
            // Sends true when the active button is checked and false otherwise, including when
            // neither button is checked.
            this.iObjAttrForm.WriteAlarmValue(this.radioButtonAlarmValueActive.Checked);
        }
    }
}
