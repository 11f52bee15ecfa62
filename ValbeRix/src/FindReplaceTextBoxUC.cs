using System;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// Text editor of the find/replace dialog for numbers, the client COV increment and, for
    /// BACnetEventTransitionBits, the three event priorities (to-offnormal, to-fault, to-normal)
    /// separated by commas or blanks.
    /// </summary>
    public class FindReplaceTextBoxUC : UserControl, IFindReplaceValue
    {
        private TextBox textBox;
        private Type valueType;
        private LannonexType value;

        /// <summary>
        /// valueType is the type the editor stands for; null for a plain number, whose type
        /// ValidateAttributes is told.
        /// </summary>
        public FindReplaceTextBoxUC(Type valueType)
        {
            this.valueType = valueType;

            textBox = new TextBox();
            textBox.Dock = DockStyle.Top;
            textBox.Name = "textBox";
            Controls.Add(textBox);
            Dock = DockStyle.Fill;
            Height = textBox.Height;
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
            string text = textBox.Text.Trim();
            try
            {
                if (type == typeof(uint))
                {
                    value = new LannonexUnsigned(Convert.ToUInt32(text));
                }
                else if (type == typeof(int))
                {
                    value = new LannonexInteger(Convert.ToInt32(text));
                }
                else if (type == typeof(double))
                {
                    value = new LannonexReal(Convert.ToDouble(text));
                }
                else if (type == typeof(LannonexClientCOV))
                {
                    // Blank or "null" stands for the default increment, as in the property editor.
                    if (text.Length == 0 || string.Compare(text, "null", true) == 0)
                    {
                        value = new LannonexClientCOV();
                    }
                    else
                    {
                        value = new LannonexClientCOV(Convert.ToDouble(text));
                    }
                }
                else if (type == typeof(BACnetEventTransitionBits))
                {
                    // One priority per transition, e.g. "100, 120, 200".
                    string[] parts = text.Split(new char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length != 3)
                    {
                        return false;
                    }
                    LannonexArray<LannonexUnsigned> priorities = new LannonexArray<LannonexUnsigned>();
                    foreach (string part in parts)
                    {
                        priorities.Items.Add(new LannonexUnsigned(Convert.ToUInt32(part)));
                    }
                    value = priorities;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // FormatException and OverflowException: not a value of that type.
                return false;
            }
            return true;
        }
    }
}
