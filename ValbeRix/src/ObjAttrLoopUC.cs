/*
 * Shows the properties of one BACnet control-loop object and writes edited values back to it.
 * initControls sets captions, fills the three unit lists and tooltips, and disables the send
 * buttons when the write license is missing. updateControls walks the object's property list and
 * refreshes the hand-built editors for Present-Value and for the proportional, integral and
 * derivative constants and their units. The click handlers pass the edited text or the chosen unit
 * to iObjAttrForm. The unit combos and updateControls share MainForm.Current.OdbUnitList, and a
 * unit can only be selected once initControls has put the list's items into the combos.
 */
using System;
using System.Windows.Forms;
using BACnet;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    public partial class ObjAttrLoopUC : ObjAttrUserControl
    {
        /// <summary>
        /// Builds only the designer layout; captions, unit items and the license check are applied
        /// later in initControls.
        /// </summary>
        public ObjAttrLoopUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the fixed designer captions of the four group boxes with MainForm's text for
        /// each property.
        /// </summary>
        protected override void initControls()
        {
            ActiveControl = tabControl;
            groupBoxPresentValue.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PropPresentValue);
            groupBoxPropConst.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PropProportionalConstant);
            groupBoxIntConst.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PropIntegralConstant);
            groupBoxDerConst.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PropDerivativeConstant);

            // The same OdbUnit instances go into all three combos, so updateControls can select a
            // unit with an instance taken from this same list.
            foreach (var item in MainForm.Current.OdbUnitList)
            {
                comboBoxPropConstUnits.Items.Add(item);
                comboBoxIntConstUnits.Items.Add(item);
                comboBoxDerConstUnits.Items.Add(item);
            }

            toolTip.SetToolTip(buttonWritePresentValue, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(buttonWritePropConst, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(buttonWritePropConstUnits, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(buttonWriteIntConst, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(buttonWriteIntConstUnits, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(buttonWriteDerConst, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(buttonWriteDerConstUnits, Properties.Resources.IDS_SEND);

            // Every bit of WriteProperties must be set; if any is missing, the seven send buttons
            // are disabled. The Prop*UC controls are not touched here.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                this.buttonWritePresentValue.Enabled = false;
                this.buttonWritePropConst.Enabled = false;
                this.buttonWritePropConstUnits.Enabled = false;
                this.buttonWriteIntConst.Enabled = false;
                this.buttonWriteIntConstUnits.Enabled = false;
                this.buttonWriteDerConst.Enabled = false;
                this.buttonWriteDerConstUnits.Enabled = false;
            }
        }

        /// <summary>
        /// Each case first checks that the value is non-null and of the expected application data
        /// type. If it is not, the matching control keeps its current state and text.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bacObject = objAttrInfo.BACnetObject;

            foreach (BACnetProperty property in objAttrInfo.PropertyList)
            {
                LannonexType lannonexType = (LannonexType)property.Value;

                switch ((BACnetPropertyID)property.PropertyId)
                {
                    case BACnetPropertyID.PropPresentValue:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Real)
                        {
                            // The text is not replaced while the box has focus, so a value the
                            // user is typing is not lost on refresh.
                            if (this.ActiveControl != textBoxPresentValue2)
                                textBoxPresentValue2.Text = bacObject.FormatDisplayObject(property).ToString();
                        }
                        break;
                    case BACnetPropertyID.PropOutOfService:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Boolean)
                        {
                            // Present-Value becomes editable only while Out-Of-Service is true,
                            // and a false value disables the group again. The designer starts it
                            // disabled.
                            groupBoxPresentValue.Enabled = ((LannonexBoolean)lannonexType).Value;
                        }
                        break;
                    case BACnetPropertyID.PropPriorityForWriting:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
                        {
                            // This only enables the combo and nothing here disables it again, so
                            // it stays enabled once an Unsigned value has been seen.
                            comboBoxUCPriorityForWriting.Enabled = true;
                        }
                        break;

                    case BACnetPropertyID.PropProportionalConstant:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Real)
                        {
                            // The group is enabled as soon as a Real arrives. A NaN value keeps
                            // the previous text but leaves the group enabled.
                            this.groupBoxPropConst.Enabled = true;
                            LannonexReal lannonexReal = (LannonexReal)lannonexType;
                            if (!Double.IsNaN(lannonexReal.Value))
                            {
                                if (this.ActiveControl != textBoxPropConst)
                                    textBoxPropConst.Text = lannonexReal.FormatDisplayString();
                            }
                        }
                        break;
                    case BACnetPropertyID.PropProportionalConstantUnits:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Enumerated)
                        {
                            // The enumerated value is converted to BACnetEngineeringUnits, wrapped
                            // in an OdbUnit and binary-searched. This needs OdbUnitList sorted in
                            // the order OdbUnit compares, and a negative index (unit not listed)
                            // leaves the combo unchanged.
                            OdbUnit odbUnit = new OdbUnit((BACnetEngineeringUnits)((LannonexEnumerated)lannonexType).GetEnumValue<BACnet.Types.BACnetUnits>());
                            int iIndex = MainForm.Current.OdbUnitList.BinarySearch(odbUnit);
                            if (iIndex >= 0)
                            {
                                // The list's own instance replaces the search key, because the
                                // combo holds those instances and selects by them.
                                odbUnit = MainForm.Current.OdbUnitList[iIndex];
                                if (this.ActiveControl != comboBoxPropConstUnits)
                                    comboBoxPropConstUnits.SelectedItem = odbUnit;
                            }
                        }
                        break;
                    case BACnetPropertyID.PropIntegralConstant:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Real)
                        {
                            // Same rule as the proportional constant: enable on Real and keep the
                            // old text on NaN.
                            this.groupBoxIntConst.Enabled = true;
                            LannonexReal lannonexReal = (LannonexReal)lannonexType;
                            if (!Double.IsNaN(lannonexReal.Value))
                            {
                                if (this.ActiveControl != textBoxIntConst)
                                    textBoxIntConst.Text = lannonexReal.FormatDisplayString();
                            }
                        }
                        break;
                    case BACnetPropertyID.PropIntegralConstantUnits:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Enumerated)
                        {
                            // Same lookup and selection as the proportional-constant units,
                            // applied to the integral combo.
                            OdbUnit odbUnit = new OdbUnit((BACnetEngineeringUnits)((LannonexEnumerated)lannonexType).GetEnumValue<BACnet.Types.BACnetUnits>());
                            int iIndex = MainForm.Current.OdbUnitList.BinarySearch(odbUnit);
                            if (iIndex >= 0)
                            {
                                odbUnit = MainForm.Current.OdbUnitList[iIndex];
                                if (this.ActiveControl != comboBoxIntConstUnits)
                                    comboBoxIntConstUnits.SelectedItem = odbUnit;
                            }
                        }
                        break;
                    case BACnetPropertyID.PropDerivativeConstant:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Real)
                        {
                            // Same rule as the proportional constant, for the derivative group.
                            this.groupBoxDerConst.Enabled = true;
                            LannonexReal lannonexReal = (LannonexReal)lannonexType;
                            if (!Double.IsNaN(lannonexReal.Value))
                            {
                                if (this.ActiveControl != textBoxDerConst)
                                    textBoxDerConst.Text = lannonexReal.FormatDisplayString();
                            }
                        }
                        break;
                    case BACnetPropertyID.PropDerivativeConstantUnits:
                        if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Enumerated)
                        {
                            // Same lookup and selection as the proportional-constant units,
                            // applied to the derivative combo.
                            OdbUnit odbUnit = new OdbUnit((BACnetEngineeringUnits)((LannonexEnumerated)lannonexType).GetEnumValue<BACnet.Types.BACnetUnits>());
                            int iIndex = MainForm.Current.OdbUnitList.BinarySearch(odbUnit);
                            if (iIndex >= 0)
                            {
                                odbUnit = MainForm.Current.OdbUnitList[iIndex];
                                if (this.ActiveControl != comboBoxDerConstUnits)
                                    comboBoxDerConstUnits.SelectedItem = odbUnit;
                            }
                        }
                        break;
                }
            }

            // Any non-blank setpoint reference disables the direct setpoint box. Nothing in this
            // method enables it again.
            if (!string.IsNullOrWhiteSpace(referenceUCSetpointRef.GetTextBoxText()))
                textBoxUCSetpoint.Enabled = false;
        }
        
        private void buttonWritePresentValue_Click(object sender, EventArgs e)
        {
            // The raw text goes through unparsed; converting it to a Real is left to iObjAttrForm.
            iObjAttrForm.WritePresentValueReal(textBoxPresentValue2.Text, null);
        }

        private void buttonWritePropConst_Click(object sender, EventArgs e)
        {
            // The text is passed as typed, and iObjAttrForm turns it into a Real write of the
            // proportional constant.
            iObjAttrForm.WriteRealProperty(BACnetPropertyID.PropProportionalConstant, textBoxPropConst.Text);
        }

        private void buttonWritePropConstUnits_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when no unit is chosen, and then nothing is written.
            OdbUnit odbItem = (OdbUnit)comboBoxPropConstUnits.SelectedItem;
            if (odbItem == null)
                return;
            // UnitId is sent as an Enumerated value, the same type updateControls accepts when
            // reading the units back.
            LannonexEnumerated lannonexValue = new LannonexEnumerated((int)odbItem.UnitId);
            iObjAttrForm.WriteProperty(BACnetPropertyID.PropProportionalConstantUnits, lannonexValue);
        }

        private void buttonWriteIntConst_Click(object sender, EventArgs e)
        {
            // Same as the proportional constant, for the integral constant.
            iObjAttrForm.WriteRealProperty(BACnetPropertyID.PropIntegralConstant, textBoxIntConst.Text);
        }

        private void buttonWriteIntConstUnits_Click(object sender, EventArgs e)
        {
            // With no unit selected the handler returns without writing.
            OdbUnit odbItem = (OdbUnit)comboBoxIntConstUnits.SelectedItem;
            if (odbItem == null)
                return;

            LannonexEnumerated lannonexValue = new LannonexEnumerated((int)odbItem.UnitId);
            iObjAttrForm.WriteProperty(BACnetPropertyID.PropIntegralConstantUnits, lannonexValue);
        }

        private void buttonWriteDerConst_Click(object sender, EventArgs e)
        {
            // Same as the proportional constant, for the derivative constant.
            iObjAttrForm.WriteRealProperty(BACnetPropertyID.PropDerivativeConstant, textBoxDerConst.Text);
        }

        private void buttonWriteDerConstUnits_Click(object sender, EventArgs e)
        {
            // With no unit selected the handler returns without writing.
            OdbUnit odbItem = (OdbUnit)comboBoxDerConstUnits.SelectedItem;
            if (odbItem == null)
                return;

            LannonexEnumerated lannonexValue = new LannonexEnumerated((int)odbItem.UnitId);
            iObjAttrForm.WriteProperty(BACnetPropertyID.PropDerivativeConstantUnits, lannonexValue);
        }
    }
}
