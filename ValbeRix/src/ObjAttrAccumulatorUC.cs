/*
 * Shows and edits the accumulator-specific properties of a BACnet object. initControls localizes
 * group captions, fills the scale data-type list and locks the write buttons when the license
 * lacks write rights. updateControls walks the object's property list and copies Scale, Prescale
 * and Logging-Record values into their dedicated controls. The two click handlers parse the text
 * boxes back into typed values and hand them to iObjAttrForm.WriteProperty.
 */
using System;
using System.Windows.Forms;
using BACnet;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    public partial class ObjAttrAccumulatorUC : ObjAttrUserControl
    {
        public ObjAttrAccumulatorUC()
        {
            InitializeComponent();
        }

        protected override void initControls()
        {
            ActiveControl = tabControl;

            // The designer captions are replaced with the main form's display texts for the
            // matching property IDs.
            groupBoxScale.Text = ValbeRix.MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ScaleProp);
            groupBoxPrescale.Text = ValbeRix.MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PrescaleProp);
            groupBoxLoggingRecord.Text = ValbeRix.MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.LoggingRecord);
            groupBoxLoggingRecordPresentValue.Text = ValbeRix.MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PresentValue);

            // Item order is relied on elsewhere: index 0 must be REAL and index 1 SIGNED INTEGER,
            // because updateControls selects by index and buttonWriteScale_Click parses by index.
            comboBoxScaleDataType.Items.Add(new LannonexEnumerated(BACnetDataType.BACNET_REAL_APPLICATION_TAG, typeof(BACnetDataType)));
            comboBoxScaleDataType.Items.Add(new LannonexEnumerated(BACnetDataType.BACNET_SIGNED_INTEGER_APPLICATION_TAG, typeof(BACnetDataType)));

            toolTip.SetToolTip(buttonWriteScale, Properties.Resources.IDS_SEND);
            toolTip.SetToolTip(buttonWritePrescale, Properties.Resources.IDS_SEND);

            // Bitwise test that the WriteProperties flag is set. Without it, both write buttons
            // are disabled, so scale and prescale can only be viewed.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                buttonWriteScale.Enabled = false;
                buttonWritePrescale.Enabled = false;
            }
        }

        protected override void updateControls()
        {
            BACnetObject bo = objAttrInfo.BACnetObject;

            // Only the three cases below are handled here. Any other property in the list falls
            // through the switch untouched.
            foreach (BACnetProperty propInfo in objAttrInfo.PropertyList)
            {
                LannonexType val = propInfo.Value;
                switch (propInfo.PropertyId)
                {
                    case BACnetPropertyID.ScaleProp:
                        // The group starts disabled in the designer and is enabled only once a
                        // value of the expected type arrives. This method never disables it again.
                        if (val != null && val.AppDataType == LannonexType.BACnetAppDataType.ScaleType)
                        {
                            groupBoxScale.Enabled = true;

                            LannonexScale bv = (LannonexScale)val;
                            switch (bv.Tag)
                            {
                                case BACnetDataType.BACNET_SIGNED_INTEGER_APPLICATION_TAG:
                                    comboBoxScaleDataType.SelectedIndex = 1;
                                    // The text is not refreshed while the box has focus, so a
                                    // value the user is typing is not overwritten. The data-type
                                    // selection is still updated. A tag other than these two
                                    // leaves both controls as they were.
                                    if (ActiveControl != textBoxScale) textBoxScale.Text = bv.Value.FormatDisplayString();
                                    break;

                                case BACnetDataType.BACNET_REAL_APPLICATION_TAG:
                                    comboBoxScaleDataType.SelectedIndex = 0;
                                    if (ActiveControl != textBoxScale) textBoxScale.Text = bv.Value.FormatDisplayString();
                                    break;
                            }
                        }
                        break;

                    case BACnetPropertyID.PrescaleProp:
                        if (val != null && val.AppDataType == LannonexType.BACnetAppDataType.PrescaleType)
                        {
                            groupBoxPrescale.Enabled = true;

                            LannonexPrescale bv = (LannonexPrescale)val;
                            // If either box is active, both boxes are skipped, so the multiplier
                            // and divisor shown always come from the same update.
                            if (ActiveControl != textBoxPrescaleMultiplier && ActiveControl != textBoxPrescaleModuloDivide)
                            {
                                textBoxPrescaleMultiplier.Text = bv.Multiplier.FormatDisplayString();
                                textBoxPrescaleModuloDivide.Text = bv.ModuloDivide.FormatDisplayString();
                            }
                        }
                        break;

                    case BACnetPropertyID.LoggingRecord:
                        if (val != null && val.AppDataType == LannonexType.BACnetAppDataType.AccumulatorRecord)
                        {
                            groupBoxLoggingRecord.Enabled = true;

                            LannonexAccumulatorRecord ar = (LannonexAccumulatorRecord)val;
                            LannonexDateTime dt = ar.Timestamp;
                            // These read-only boxes are refreshed on every update regardless of
                            // focus.
                            textBoxTimestamp.Text = dt.FormatDisplayString();
                            textBoxLoggingRecordPresentValue.Text = ar.PresentValue.FormatDisplayString();
                            textBoxLoggingRecordAccumulatedValue.Text = ar.AccumulatedValue.FormatDisplayString();
                            // The raw status is wrapped as an enumerated value and then turned
                            // into display text for the BACnetAccumulatorStatus type.
                            textBoxLoggingRecordAccumulatorStatus.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetAccumulatorStatus), new LannonexEnumerated(ar.AccumulatorStatus).EnumValue);
                        }
                        break;
                }
            }
        }

        #region Events management

        private void buttonWriteScale_Click(object sender, EventArgs e)
        {
            try
            {
                LannonexScale bv = null;

                // The combo box is disabled for the user, so its index reflects the tag last
                // received. The text is parsed to that type; for example, "2.5" with index 1 makes
                // Convert.ToInt32 throw, and the catch below reports it.
                if (comboBoxScaleDataType.SelectedIndex == 0)
                {
                    // Real
                    bv = new LannonexScale(Convert.ToDouble(textBoxScale.Text));
                }

                else if (comboBoxScaleDataType.SelectedIndex == 1)
                {
                    // Integer
                    bv = new LannonexScale(Convert.ToInt32(textBoxScale.Text));
                }

                iObjAttrForm.WriteProperty(BACnetPropertyID.ScaleProp, bv);
            }

            catch (Exception ex)
            {
                // A parse or write exception is shown as a warning using the exception's message,
                // and the handler then returns.
                MessageBox.Show(MainForm.Current, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void buttonWritePrescale_Click(object sender, EventArgs e)

        {
            try
            {
                // Both texts are parsed as unsigned 32-bit values before any write is attempted. A
                // negative or non-numeric entry in either box throws, and nothing is sent.
                LannonexPrescale bv = new LannonexPrescale(Convert.ToUInt32(textBoxPrescaleMultiplier.Text), Convert.ToUInt32(textBoxPrescaleModuloDivide.Text));
                iObjAttrForm.WriteProperty(BACnetPropertyID.PrescaleProp, bv);
            }

            catch (Exception ex)
            {
                MessageBox.Show(MainForm.Current, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
    }
}
