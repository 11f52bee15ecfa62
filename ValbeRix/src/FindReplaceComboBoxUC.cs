using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// Selection editor of the find/replace dialog for an enumerated property: the members of an
    /// enum type, or the engineering units of the unit list for OdbUnit.
    /// </summary>
    public class FindReplaceComboBoxUC : UserControl, IFindReplaceValue
    {
        private ComboBox comboBox;
        private Type valueType;
        private LannonexType value;

        public FindReplaceComboBoxUC(Type valueType)
        {
            this.valueType = valueType;

            comboBox = new ComboBox();
            comboBox.Dock = DockStyle.Top;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Name = "comboBox";
            Controls.Add(comboBox);
            Dock = DockStyle.Fill;
            Height = comboBox.Height;

            if (valueType == typeof(OdbUnit))
            {
                foreach (OdbUnit unit in MainForm.Current.OdbUnitList)
                {
                    comboBox.Items.Add(unit);
                }
            }
            else if (valueType != null && valueType.IsEnum)
            {
                // Items are LannonexEnumerated values of the enum type; they show its texts. A
                // value with several names is listed once.
                HashSet<int> values = new HashSet<int>();
                foreach (object e in Enum.GetValues(valueType))
                {
                    if (values.Add(Convert.ToInt32(e)))
                    {
                        comboBox.Items.Add(new LannonexEnumerated(Convert.ToInt32(e), valueType));
                    }
                }
            }
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The value of the last successful ValidateAttributes; null before.
        /// </summary>
        public LannonexType Value
        {
            get { return value; }
        }

        /// <summary>
        /// Both a unit and an enum member are written and read as an enumerated value.
        /// </summary>
        public bool ValidateAttributes(Type type)
        {
            object item = comboBox.SelectedItem;
            if (item == null)
            {
                return false;
            }
            if (type == typeof(OdbUnit) && item is OdbUnit)
            {
                OdbUnit unit = (OdbUnit)item;
                value = new LannonexEnumerated((int)unit.UnitId, typeof(BACnetEngineeringUnits));
                return true;
            }
            if (type == typeof(LannonexEnumerated) && item is LannonexEnumerated)
            {
                value = (LannonexEnumerated)item;
                return true;
            }
            return false;
        }
    }
}
