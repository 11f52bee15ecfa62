using System;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// A text box for the single property named by PropertyId, showing its value as the object
    /// formats it for display. Values that are plain text or numbers can be edited and sent with
    /// the write button; the text is parsed into the type of the value last read.
    /// </summary>
    public partial class PropTextBoxUC : ObjAttrUserControl
    {
        /// <summary>
        /// The value last read; its type decides how the text is written.
        /// </summary>
        private LannonexType curValue;

        public PropTextBoxUC()
        {
            InitializeComponent();
        }

        public BACnetPropertyID PropertyId { get; set; }

        /// <summary>
        /// The text shown, e.g. for callers that compute with a counter read as a number.
        /// </summary>
        public string GetText()
        {
            return textBox.Text;
        }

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
            System.Collections.Generic.List<BACnetProperty> propertyList = objAttrInfo.PropertyList;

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

                    bool writable = isWritableType(value) && !isReadOnly(PropertyId);
                    buttonWrite.Visible = writable;
                    textBox.ReadOnly = !writable;
                }
            }
        }

        /// <summary>
        /// Text can be turned back only into a character string or a number.
        /// </summary>
        private static bool isWritableType(LannonexType value)
        {
            if (value.IsErrorValue)
            {
                return false;
            }
            return value is LannonexCharString || value is LannonexReal || value is LannonexDouble
                || value is LannonexUnsigned || value is LannonexInteger;
        }

        /// <summary>
        /// Properties that the standard defines as read-only are shown without write button.
        /// </summary>
        private static bool isReadOnly(BACnetPropertyID propertyId)
        {
            switch (propertyId)
            {
                case BACnetPropertyID.ApplicationSoftwareVersion:
                case BACnetPropertyID.ChangeOfStateTime:
                case BACnetPropertyID.FirmwareRevision:
                case BACnetPropertyID.MaxAPDULengthAccepted:
                case BACnetPropertyID.ModelName:
                case BACnetPropertyID.ProtocolVersion:
                case BACnetPropertyID.TimeOfActiveTimeReset:
                case BACnetPropertyID.TimeOfStateCountReset:
                case BACnetPropertyID.VendorIdentifier:
                case BACnetPropertyID.VendorName:
                case BACnetPropertyID.AVERAGE_VALUE:
                case BACnetPropertyID.MAXIMUM_VALUE:
                case BACnetPropertyID.MINIMUM_VALUE:
                case BACnetPropertyID.ProtocolRevision:
                case BACnetPropertyID.RecordsSinceNotification:
                case BACnetPropertyID.TotalRecordCount:
                case BACnetPropertyID.VALID_SAMPLES:
                case BACnetPropertyID.MAXIMUM_VALUE_TIMESTAMP:
                case BACnetPropertyID.MINIMUM_VALUE_TIMESTAMP:
                case BACnetPropertyID.VARIANCE_VALUE:
                case BACnetPropertyID.DatabaseRevision:
                case BACnetPropertyID.LastNotifyRecord:
                    return true;
            }
            return false;
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // The form's write methods parse the text into the type of the value read and report
            // invalid input; blank input writes no number.
            if (curValue is LannonexCharString)
            {
                iObjAttrForm.WriteCharacterStringProperty(PropertyId, textBox.Text);
            }
            else if (curValue is LannonexReal)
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

        private void PropTextBoxUC_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                groupBox.Text = PropertyId.ToString();
            }
        }
    }
}
