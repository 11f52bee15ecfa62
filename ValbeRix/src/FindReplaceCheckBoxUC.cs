/*
 * The constructor builds one check box per bit for the two bit-string types, or a single box for
 * any other type. ValidateAttributes then turns the boxes into Value, checking first that the
 * requested type is the one the control was built for.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// Check-box editor of the find/replace dialog: one box for a boolean (BACnetBoolean), or one
    /// box per bit for the event transition bits and the limit enable bits.
    /// </summary>
    public class FindReplaceCheckBoxUC : UserControl, IFindReplaceValue
    {
        private FlowLayoutPanel panel;
        private List<CheckBox> checkBoxes = new List<CheckBox>();
        /// <summary>
        /// Decides which boxes exist and is the only type ValidateAttributes accepts.
        /// </summary>
        private Type valueType;
        private LannonexType value;

        public FindReplaceCheckBoxUC(Type valueType)
        {
            this.valueType = valueType;

            panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.Name = "panel";
            Controls.Add(panel);
            Dock = DockStyle.Fill;

            // The order of the addBit calls sets the bit index: box i becomes bit i in
            // ValidateAttributes.
            if (valueType == typeof(BACnetEventTransitionBits))
            {
                // Bit 0 to-offnormal, bit 1 to-fault, bit 2 to-normal.
                addBit(BACnetEventTransitionBits.TO_OFFNORMAL);
                addBit(BACnetEventTransitionBits.TO_FAULT);
                addBit(BACnetEventTransitionBits.TO_NORMAL);
            }
            else if (valueType == typeof(BACnetLimitEnableBits))
            {
                // Low limit is bit 0 and high limit is bit 1.
                addBit(BACnetLimitEnableBits.LowLimitEnable);
                addBit(BACnetLimitEnableBits.HighLimitEnable);
            }
            else
            {
                CheckBox checkBox = new CheckBox();
                checkBox.AutoSize = true;
                // Any other type gets one box labelled with bool.TrueString.
                checkBox.Text = bool.TrueString;
                checkBoxes.Add(checkBox);
                panel.Controls.Add(checkBox);
            }
        }

        private void addBit(Enum bit)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.AutoSize = true;
            // The box is labelled with the enum value's display string.
            checkBox.Text = LannonexEnumerated.GetDisplayStringForType(bit.GetType(), Convert.ToInt32(bit));
            checkBoxes.Add(checkBox);
            panel.Controls.Add(checkBox);
        }

        /// <summary>
        /// The value of the last successful ValidateAttributes; null before.
        /// </summary>
        public LannonexType Value
        {
            get { return value; }
        }

        public bool ValidateAttributes(Type type)
        {
            // A mismatched type returns false and leaves Value as it was.
            if (type != valueType)
            {
                return false;
            }
            if (type == typeof(BACnetEventTransitionBits) || type == typeof(BACnetLimitEnableBits))
            {
                // The bit string is as long as the box list, three or two bits; ticking only
                // to-fault gives bits 0, 1, 0.
                LannonexBitString bits = new LannonexBitString(checkBoxes.Count);
                for (int i = 0; i < checkBoxes.Count; i++)
                {
                    bits.SetBit(i, checkBoxes[i].Checked);
                }
                value = bits;
            }
            else
            {
                // Reads the single box, which is the only one made for this case.
                value = new LannonexBoolean(checkBoxes[0].Checked);
            }
            return true;
        }
    }
}
