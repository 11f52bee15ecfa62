/*
 * Edits three text length settings in a small dialog built in code. addRule creates one row of
 * check box, compare box and length box for each of the object name and the description. A check
 * box decides whether file objects are included. storeAttributes rebuilds both rules from the
 * controls. FormClosing calls it only on OK, and Check calls it before showing the result form
 * modally, so Cancel after Check does not undo the stored rules.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// Edits the text length rules of the plausibility check (PrjSettings.PtlObjName, PtlDescr and
    /// PtlIncludeFileObjects): per property whether it is checked, the comparison (= or &lt;) and the
    /// length. OK stores them; Check stores them and lists the breaking objects in
    /// PlausibilityTextLenResultForm.
    /// </summary>
    public class PlausibilityTextLenForm : Form
    {
        private MainForm mainForm;
        private CheckBox checkBoxObjName;
        private ComboBox comboBoxObjNameCompare;
        private NumericUpDown numericUpDownObjNameLen;
        private CheckBox checkBoxDescr;
        private ComboBox comboBoxDescrCompare;
        private NumericUpDown numericUpDownDescrLen;
        private CheckBox checkBoxIncludeFileObjects;

        public PlausibilityTextLenForm(MainForm mainForm)
        {
            this.mainForm = mainForm;

            // The title is the text-length format with an empty argument, with trailing spaces and
            // colons cut off.
            this.Text = Properties.Resources.IDS_PLAUSIBILITY_TEXTLENFormat("").TrimEnd(' ', ':');
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(380, 150);

            // Combo box index = PlausibilityTextLen.PlausibilityCompares (Equal, Smaller).
            addRule(12, mainForm.GetBACnetPropertyText(BACnetPropertyID.OBJECT_NAME), mainForm.PrjSettings.PtlObjName, out checkBoxObjName, out comboBoxObjNameCompare, out numericUpDownObjNameLen);
            // The description row sits 32 pixels below the object name row.
            addRule(44, mainForm.GetBACnetPropertyText(BACnetPropertyID.DESCRIPTION), mainForm.PrjSettings.PtlDescr, out checkBoxDescr, out comboBoxDescrCompare, out numericUpDownDescrLen);
            checkBoxIncludeFileObjects = new CheckBox { Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_FILE), Location = new Point(12, 78), AutoSize = true };
            checkBoxIncludeFileObjects.Checked = mainForm.PrjSettings.PtlIncludeFileObjects;

            Button buttonCheck = new Button { Text = "Check", Location = new Point(12, 112), Width = 90 };
            buttonCheck.Click += buttonCheck_Click;
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(196, 112), Width = 80 };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(284, 112), Width = 80 };
            // The rule controls were already added by addRule, so only the remaining controls are
            // added here.
            this.Controls.AddRange(new Control[] { checkBoxIncludeFileObjects, buttonCheck, buttonOk, buttonCancel });
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;

            this.FormClosing += PlausibilityTextLenForm_FormClosing;
        }

        /// <summary>
        /// Creates one rule row at height y and hands the controls back through the out parameters
        /// into the form's fields. The check box is offset by 2 pixels to line up with the other
        /// two controls.
        /// </summary>
        private void addRule(int y, string text, PlausibilityTextLen rule, out CheckBox checkBox, out ComboBox comboBox, out NumericUpDown numericUpDown)
        {
            checkBox = new CheckBox { Text = text, Location = new Point(12, y + 2), Width = 200, Checked = rule.Check };
            comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(220, y), Width = 50 };
            comboBox.Items.AddRange(new object[] { "=", "<" });
            // The combo box index equals the enum value, so rule.Compare must be 0 ("=") or 1
            // ("<").
            comboBox.SelectedIndex = (int)rule.Compare;
            numericUpDown = new NumericUpDown { Minimum = 0, Maximum = 65535, Location = new Point(280, y), Width = 84 };
            // The stored length is clamped into the box's range: 70000 shows as 65535, and -3
            // shows as 0.
            numericUpDown.Value = Math.Max(0, Math.Min(65535, rule.Len));
            this.Controls.AddRange(new Control[] { checkBox, comboBox, numericUpDown });
        }

        private void PlausibilityTextLenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK stores; Cancel and the close box discard the edits.
            if (DialogResult == DialogResult.OK)
            {
                // The edits reach PrjSettings only here on OK, or earlier through Check.
                storeAttributes();
            }
        }

        private void storeAttributes()
        {
            // A DropDownList always has a selected index here, because one was set in addRule, so
            // the cast back to the enum gets 0 or 1. The decimal length becomes an int.
            mainForm.PrjSettings.PtlObjName = new PlausibilityTextLen(checkBoxObjName.Checked, (PlausibilityTextLen.PlausibilityCompares)comboBoxObjNameCompare.SelectedIndex, (int)numericUpDownObjNameLen.Value);
            mainForm.PrjSettings.PtlDescr = new PlausibilityTextLen(checkBoxDescr.Checked, (PlausibilityTextLen.PlausibilityCompares)comboBoxDescrCompare.SelectedIndex, (int)numericUpDownDescrLen.Value);
            // Saved on its own; it is not part of either rule.
            mainForm.PrjSettings.PtlIncludeFileObjects = checkBoxIncludeFileObjects.Checked;
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            // The rules are stored before the check runs, so the result form reads them from the project.
            storeAttributes();
            // The result form reads the rules just stored in PrjSettings.
            PlausibilityTextLenResultForm resultForm = new PlausibilityTextLenResultForm(mainForm);
            resultForm.ShowDialog(this);
        }
    }
}
