/*
 * Edits an object's unsigned-range event parameter. updateControls finds EVENT_PARAMETERS in
 * objAttrInfo's property list and loads time delay, high limit and low limit into three spin
 * boxes. EPUnsignedRange builds a new value from what the boxes hold. The group boxes start
 * disabled and are enabled once a value is loaded.
 */
using System;

using System.Windows.Forms;

using BACnet;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    public partial class EPUnsignedRangeUC : ObjAttrUserControl
    {
        public EPUnsignedRangeUC()
        {
            InitializeComponent();
        }

        public LannonexEPUnsignedRange EPUnsignedRange
        {
            get
            {
                // Arguments go in time delay, low, high order, unlike the high-above-low order on
                // screen.
                return new LannonexEPUnsignedRange(
                    Convert.ToUInt32(numericUpDownTimeDelay.Value),
                    Convert.ToUInt32(numericUpDownLowLimit.Value),
                    Convert.ToUInt32(numericUpDownHighLimit.Value));
            }
        }

        protected override void initControls()
        {
            this.ActiveControl = groupBoxTimeDelay;

            groupBoxTimeDelay.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.TIME_DELAY);
            groupBoxHighLimit.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.HIGH_LIMIT);
            groupBoxLowLimit.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.LOW_LIMIT);
        }

        protected override void updateControls()
        {
            // Skips the refresh while a box has focus, so typed input is not overwritten.
            if (this.ActiveControl == numericUpDownTimeDelay || this.ActiveControl == numericUpDownHighLimit || this.ActiveControl == numericUpDownLowLimit)
                return;

            BACnetProperty key = new BACnetProperty(BACnetPropertyID.EVENT_PARAMETERS);
            // A negative result means the property is absent, and the controls are left unchanged.
            int i = objAttrInfo.PropertyList.BinarySearch(key);
            if (i < 0)
                return;

            key = objAttrInfo.PropertyList[i];
            LannonexType bt = key.Value;
            if (bt == null || bt.AppDataType != LannonexType.BACnetAppDataType.EventParameter)
                return;

            LannonexEventParameter bep = (LannonexEventParameter)bt;
            // For any other event type, a new UnsignedRange parameter is used instead of the
            // stored one, so the boxes do not show unrelated data.
            if (bep.Tag != BACnetEventType.UnsignedRange)
                bep = new LannonexEventParameter(BACnetEventType.UnsignedRange);

            LannonexEPUnsignedRange uRng = bep.EPUnsignedRange;

            this.groupBoxTimeDelay.Enabled = true;
            this.numericUpDownTimeDelay.Value = uRng.TimeDelay;

            this.groupBoxHighLimit.Enabled = true;
            this.numericUpDownHighLimit.Value = uRng.HighLimit;

            this.groupBoxLowLimit.Enabled = true;
            this.numericUpDownLowLimit.Value = uRng.LowLimit;
        }
    }
}
