using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// A text box with a unit label for the single property named by PropertyId. The value is
    /// shown as the object formats it for display; a number can be edited and sent with the write
    /// button, parsed into the type of the value last read.
    /// </summary>
    public partial class PropTextBoxUnitUC : ObjAttrUserControl
    {
        /// <summary>
        /// The value last read; its type decides how the text is written.
        /// </summary>
        private LannonexType curValue;

        public PropTextBoxUnitUC()
        {
            InitializeComponent();
        }

        public BACnetPropertyID PropertyId { get; set; }

        protected override void initControls()
        {
            groupBox.Text = MainForm.Current.GetBACnetPropertyText(PropertyId);
            toolTip.SetToolTip(buttonWrite, Properties.Resources.IDS_SEND);
            // The write button stays disabled unless every bit of WriteProperties is set in the
            // license activation.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                buttonWrite.Enabled = false;
            }
        }

        protected override void updateControls()
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;

            BACnetProperty property = new BACnetProperty(PropertyId);
            int index = propertyList.BinarySearch(property);
            if (index >= 0)
            {
                property = propertyList[index];
                LannonexType value = property.Value;
                if (value != null)
                {
                    groupBox.Enabled = true;
                    curValue = value;

                    // While the text box has focus, a refresh leaves the text alone, so typed
                    // input is not overwritten.
                    if (ActiveControl != textBox)
                    {
                        textBox.Text = Convert.ToString(bacnetObject.FormatDisplayObject(property));
                    }

                    bool writable = !value.IsErrorValue && (value is LannonexReal || value is LannonexDouble
                        || value is LannonexUnsigned || value is LannonexInteger);
                    buttonWrite.Visible = writable;
                    textBox.ReadOnly = !writable;
                }
            }
            updateUnitText(propertyList);
        }

        /// <summary>
        /// The unit is fixed by the property, except for the loop's bias and output limits, which
        /// are in the loop's output units. A property without a unit shows no unit text.
        /// </summary>
        private void updateUnitText(List<BACnetProperty> propertyList)
        {
            BACnetEngineeringUnits? unitId = null;
            switch (PropertyId)
            {
                case BACnetPropertyID.ElapsedActiveTime:
                case BACnetPropertyID.MinimumOnTime:
                case BACnetPropertyID.MinimumOffTime:
                    unitId = BACnetEngineeringUnits.SECONDS;
                    break;
                case BACnetPropertyID.FeedbackValue:
                case BACnetPropertyID.TrackingValue:
                    unitId = BACnetEngineeringUnits.PERCENT;
                    break;
                case BACnetPropertyID.Power:
                case BACnetPropertyID.InstantaneousPower:
                    unitId = (BACnetEngineeringUnits)48; // kilowatts
                    break;
                case BACnetPropertyID.PropBias:
                case BACnetPropertyID.PropMaximumOutput:
                case BACnetPropertyID.PropMinimumOutput:
                    BACnetProperty outputUnits = new BACnetProperty(BACnetPropertyID.OUTPUT_UNITS);
                    int index = propertyList.BinarySearch(outputUnits);
                    if (index >= 0 && propertyList[index].Value is LannonexEnumerated)
                    {
                        unitId = (BACnetEngineeringUnits)((LannonexEnumerated)propertyList[index].Value).EnumValue;
                    }
                    break;
            }
            labelUnit.Text = unitId.HasValue ? MainForm.Current.GetUnitTextShort(unitId.Value) : "";
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // The form's write methods parse the text into the type of the value read and report
            // invalid input; blank input writes nothing.
            if (curValue is LannonexReal)
            {
                iObjAttrForm.WriteRealProperty(PropertyId, textBox.Text);
            }
            else if (curValue is LannonexDouble)
            {
                iObjAttrForm.WriteDoubleProperty(PropertyId, textBox.Text);
            }
            else if (curValue is LannonexUnsigned)
            {
                iObjAttrForm.WriteUnsignedProperty(PropertyId, textBox.Text);
            }
            else if (curValue is LannonexInteger)
            {
                iObjAttrForm.WriteIntegerProperty(PropertyId, textBox.Text);
            }
        }

        private void PropTextBoxUnitUC_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                groupBox.Text = PropertyId.ToString();
            }
        }
    }
}
