/*
 * Builds a dialog that edits one command of an action and hands back a new command built from what
 * the user entered. The constructor lays out the controls in code and fills them from the given
 * command, or with defaults when it is null. The chosen target is kept in devObjPropRef, which
 * both the constructor and the picker button can set. When the dialog closes with OK, the
 * FormClosing handler checks that a target exists before parseValue reads it, then builds
 * ActionCommand; any failed check cancels the close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using ValbeRix.Properties;

namespace ValbeRix
{
    /// <summary>
    /// Edits one command of an action of a command object (BACnetActionCommand): the object
    /// property to write (picked with SelectDevObjPropForm; a property of the command's own
    /// device is kept without device identifier), the value, the priority (none or 1..16 with the
    /// project's priority texts), the post delay and the two flags. The value is typed by the
    /// target: the present value of analog objects is a Real, of binary objects an inactive/active
    /// enumeration, of multistate and positive integer objects an Unsigned, of large analog values
    /// a Double, of integer values an Integer; any other property keeps the type of the value
    /// being edited, and a new one is a Real. OK is refused without a target or with a value that
    /// does not parse.
    /// </summary>
    public class ActionCommandForm : Form
    {
        /// <summary>
        /// The device that owns the command: the picker opens on its device number, and a property
        /// picked on it is stored without a device identifier.
        /// </summary>
        private readonly BACnetDevice bacnetDevice;
        /// <summary>
        /// Value of the command being edited, or null for a new one. It sets the text shown at
        /// start and, for any property other than the present value, the type that parseValue uses.
        /// </summary>
        private readonly LannonexType oldValue;
        /// <summary>
        /// The current target, null until the constructor or the picker sets it.
        /// </summary>
        private LannonexDevObjPropReference devObjPropRef;

        private TextBox textBoxObjectProperty;
        private TextBox textBoxValue;
        private ComboBox comboBoxPriority;
        private CheckBox checkBoxPostDelay;
        private NumericUpDown numericUpDownPostDelay;
        private CheckBox checkBoxQuitOnFailure;
        private CheckBox checkBoxWriteSuccessful;

        public ActionCommandForm(LannonexActionCommand actionCommand, BACnetDevice bacnetDevice)
        {
            this.bacnetDevice = bacnetDevice;

            // Object Property,Description,Value,Priority,Post Delay,Quit On Failure,Write Successful,Object Name
            string[] cols = Resources.IDS_ACTIONCOMMANDSLIST_COLS.Split(',');

            // The dialog title is the display string of the ACTION property.
            this.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (Int32)BACnetPropertyID.ACTION);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(460, 230);

            this.Controls.Add(new Label { Text = cols[0], Location = new Point(12, 15), AutoSize = true });
            this.textBoxObjectProperty = new TextBox { Location = new Point(130, 12), Width = 280, ReadOnly = true };
            Button buttonSelect = new Button { Text = "...", Location = new Point(416, 11), Width = 32 };
            buttonSelect.Click += buttonSelect_Click;
            this.Controls.AddRange(new Control[] { this.textBoxObjectProperty, buttonSelect });

            this.Controls.Add(new Label { Text = cols[2], Location = new Point(12, 45), AutoSize = true });
            this.textBoxValue = new TextBox { Location = new Point(130, 42), Width = 318 };
            this.Controls.Add(this.textBoxValue);

            this.Controls.Add(new Label { Text = cols[3], Location = new Point(12, 75), AutoSize = true });
            this.comboBoxPriority = new ComboBox { Location = new Point(130, 72), Width = 318, DropDownStyle = ComboBoxStyle.DropDownList };
            this.comboBoxPriority.Items.Add(Resources.IDS_NONE_PRIORITY);
            // Item index equals the priority number, and index 0 means none. With three project
            // priority texts, items 1 to 3 read "1 text" and so on, while items 4 to 16 show only
            // the number, because Trim removes the trailing space.
            List<OdbCmdPrio> odbCmdPrioList = MainForm.Current.PrjSettings.OdbCmdPrioList;
            for (int priority = 1; priority <= 16; priority++)
            {
                string text = priority <= odbCmdPrioList.Count ? odbCmdPrioList[priority - 1].Text : "";
                this.comboBoxPriority.Items.Add(string.Format("{0} {1}", priority, text).Trim());
            }
            this.Controls.Add(this.comboBoxPriority);

            this.checkBoxPostDelay = new CheckBox { Text = cols[4], Location = new Point(12, 104), AutoSize = true };
            // A maximum of uint.MaxValue lets any stored post delay fit. The box stays disabled
            // until the post delay checkbox is checked.
            this.numericUpDownPostDelay = new NumericUpDown { Location = new Point(130, 102), Width = 120, Minimum = 0, Maximum = uint.MaxValue, Enabled = false };
            this.checkBoxPostDelay.CheckedChanged += (s, e) => this.numericUpDownPostDelay.Enabled = this.checkBoxPostDelay.Checked;
            this.checkBoxQuitOnFailure = new CheckBox { Text = cols[5], Location = new Point(12, 134), AutoSize = true };
            this.checkBoxWriteSuccessful = new CheckBox { Text = cols[6], Location = new Point(200, 134), AutoSize = true };
            this.Controls.AddRange(new Control[] { this.checkBoxPostDelay, this.numericUpDownPostDelay, this.checkBoxQuitOnFailure, this.checkBoxWriteSuccessful });

            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(292, 192), Width = 75 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(373, 192), Width = 75 };
            this.Controls.AddRange(new Control[] { buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            if (actionCommand != null)
            {
                // Only a command that names a device gets a three-part reference. Otherwise the
                // property belongs to the command's own device.
                if (actionCommand.HasDeviceID)
                    this.devObjPropRef = new LannonexDevObjPropReference(actionCommand.DeviceId, actionCommand.ObjectId, actionCommand.PropertyId);
                else
                    this.devObjPropRef = new LannonexDevObjPropReference(actionCommand.ObjectId, actionCommand.PropertyId);
                this.oldValue = actionCommand.PropertyValue;
                // An enumerated value is shown as its number so that parseValue's Enumerated
                // branch, which reads an integer, can read it back. All other types show their
                // display string.
                if (this.oldValue != null)
                    this.textBoxValue.Text = this.oldValue.BasicType == LannonexType.BasicTypes.Enumerated
                        ? ((LannonexEnumerated)this.oldValue).EnumValue.ToString()
                        : this.oldValue.FormatDisplayString();
                // The selected index is the priority itself. A priority outside 1 to 16, such as
                // 0, shows "none".
                this.comboBoxPriority.SelectedIndex = (actionCommand.Priority >= 1 && actionCommand.Priority <= 16) ? actionCommand.Priority : 0;
                this.checkBoxPostDelay.Checked = actionCommand.PostDelay.HasValue;
                if (actionCommand.PostDelay.HasValue)
                    this.numericUpDownPostDelay.Value = actionCommand.PostDelay.Value;
                this.checkBoxQuitOnFailure.Checked = actionCommand.QuitOnFailure;
                this.checkBoxWriteSuccessful.Checked = actionCommand.WriteSuccessful;
            }
            else
            {
                this.comboBoxPriority.SelectedIndex = 0;
            }
            showObjectProperty();

            // Checking happens in FormClosing so that setting e.Cancel can keep the dialog open
            // after an error message.
            this.FormClosing += ActionCommandForm_FormClosing;
        }

        /// <summary>
        /// The command as edited, set when the dialog closes with OK.
        /// </summary>
        public LannonexActionCommand ActionCommand { get; private set; }

        private void showObjectProperty()
        {
            this.textBoxObjectProperty.Text = this.devObjPropRef != null ? MainForm.FormatDevObjPropRefDisplayString(this.devObjPropRef) : "";
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // Reading the object lists of other devices needs the communication stopped, as in the
            // other reference pickers.
            MainForm.Current.StopCommunication();
            // The finally block restarts communication even when the picker is cancelled or
            // throws.
            try
            {
                List<BACnetDevice> devList = new List<BACnetDevice>();
                // Only the devices under the scan tree node are offered to the picker, each taken
                // from its node's Tag.
                foreach (BACnetDeviceTreeNode devNode in MainForm.Current.ScanTreeNode.Nodes)
                {
                    devList.Add((BACnetDevice)devNode.Tag);
                }
                // The picker starts on the target's device when the target names one. Otherwise it
                // starts on the edited device, and with no object preselected when there is no
                // target.
                int? devInstNum = this.bacnetDevice.DeviceNumber;
                LannonexObjectIdentifier objId = null;
                if (this.devObjPropRef != null)
                {
                    if (this.devObjPropRef.HasDeviceID) devInstNum = this.devObjPropRef.DeviceID.InstNum;
                    objId = this.devObjPropRef.ObjectID;
                }
                SelectDevObjPropForm form = new SelectDevObjPropForm(devList, devInstNum, objId, null, false);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    SelectDevObjPropForm.DevObjProp item = form.GetSelectedItem();
                    // A property picked on the edited device drops the device identifier. Any
                    // other device gets an OBJECT_DEVICE identifier with the picked instance
                    // number.
                    if (item.DevInstNum == this.bacnetDevice.DeviceNumber)
                        this.devObjPropRef = new LannonexDevObjPropReference(item.ObjId, item.Property);
                    else
                        this.devObjPropRef = new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, item.DevInstNum), item.ObjId, item.Property);
                    showObjectProperty();
                }
            }
            finally
            {
                MainForm.Current.StartCommunication();
            }
        }

        /// <summary>
        /// Parses the value text for the target; null when it does not parse.
        /// </summary>
        private LannonexType parseValue(string text)
        {
            // Trimming is needed because the NumberStyles.None parses below accept no leading or
            // trailing white space.
            text = text.Trim();
            CultureInfo ci = CultureInfo.InvariantCulture;
            // Real is the default. It is used for the present value of any object type the switch
            // does not list, such as analog objects, and for a new command on any other property.
            LannonexType.BACnetAppDataType type = LannonexType.BACnetAppDataType.Real;
            Type enumType = null;
            // For the present value, only the object type decides the type and oldValue is
            // ignored. For example, "1" for a binary value becomes enumerated 1 of BACnetBinaryPV.
            if (this.devObjPropRef.PropertyID == BACnetPropertyID.PresentValue)
            {
                switch (this.devObjPropRef.ObjectID.Type)
                {
                    case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                    case BACnetObjectType.OBJECT_BINARY_VALUE:
                        type = LannonexType.BACnetAppDataType.Enumerated;
                        enumType = typeof(BACnetBinaryPV);
                        break;
                    case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                    case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                    case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                        type = LannonexType.BACnetAppDataType.UnsignedInteger;
                        break;
                    case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                        type = LannonexType.BACnetAppDataType.Double;
                        break;
                    case BACnetObjectType.OBJECT_INTEGER_VALUE:
                        type = LannonexType.BACnetAppDataType.SignedInteger;
                        break;
                }
            }
            else if (this.oldValue != null)
            {
                // Any other property reuses the edited value's application type, and its enum type
                // when it is enumerated. With no old value the type stays Real.
                type = this.oldValue.AppDataType;
                if (this.oldValue.BasicType == LannonexType.BasicTypes.Enumerated)
                    enumType = ((LannonexEnumerated)this.oldValue).EnumType;
            }

            float f;
            double d;
            uint u;
            int i;
            bool b;
            switch (type)
            {
                case LannonexType.BACnetAppDataType.Double:
                    return double.TryParse(text, NumberStyles.Float, ci, out d) ? new LannonexDouble(d) : null;
                case LannonexType.BACnetAppDataType.UnsignedInteger:
                    // NumberStyles.None accepts digits only, so "-1" and "+1" are refused, and so
                    // is any number above uint.MaxValue.
                    return uint.TryParse(text, NumberStyles.None, ci, out u) ? new LannonexUnsigned(u) : null;
                case LannonexType.BACnetAppDataType.SignedInteger:
                    return int.TryParse(text, NumberStyles.Integer, ci, out i) ? new LannonexInteger(i) : null;
                case LannonexType.BACnetAppDataType.Enumerated:
                    // An enumerated value must be non-negative digits. It carries the enum type
                    // only when one is known.
                    if (!int.TryParse(text, NumberStyles.None, ci, out i)) return null;
                    return enumType != null ? new LannonexEnumerated(i, enumType) : new LannonexEnumerated(i);
                case LannonexType.BACnetAppDataType.Boolean:
                    // bool.TryParse accepts "true" and "false" in any letter case, not "1" or "0".
                    return bool.TryParse(text, out b) ? new LannonexBoolean(b) : null;
                case LannonexType.BACnetAppDataType.CharString:
                    // Character strings never fail to parse; empty text gives an empty string.
                    return new LannonexCharString(text);
                default:
                    // Real, and any application type not listed above, is read as a float, with
                    // '.' as the decimal point.
                    return float.TryParse(text, NumberStyles.Float, ci, out f) ? new LannonexReal(f) : null;
            }
        }

        private void ActionCommandForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK closes without checks, and ActionCommand stays null.
            if (this.DialogResult != DialogResult.OK)
                return;

            // This check must come before parseValue, which reads devObjPropRef without testing it
            // for null.
            if (this.devObjPropRef == null)
            {
                MessageBox.Show(this, Resources.IDS_E_SELECT, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }
            LannonexType value = parseValue(this.textBoxValue.Text);
            if (value == null)
            {
                MessageBox.Show(this, Resources.IDS_E_INVALID, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Focus goes back to the value box so the user can correct the text.
                this.textBoxValue.Focus();
                e.Cancel = true;
                return;
            }

            // The priority is the selected index, 0 for none or 1 to 16. The post delay is null
            // when its box is unchecked, and otherwise the decimal from the spinner converted to
            // uint.
            this.ActionCommand = new LannonexActionCommand(
                this.devObjPropRef.HasDeviceID ? this.devObjPropRef.DeviceID : null,
                this.devObjPropRef.ObjectID,
                this.devObjPropRef.PropertyID,
                null,
                value,
                this.comboBoxPriority.SelectedIndex,
                this.checkBoxPostDelay.Checked ? (uint?)this.numericUpDownPostDelay.Value : null,
                this.checkBoxQuitOnFailure.Checked,
                this.checkBoxWriteSuccessful.Checked);
        }
    }
}
