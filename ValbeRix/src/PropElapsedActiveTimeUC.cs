/*
 * Shows a numeric property as hours in a read-only text box. updateControls finds the property in
 * the object's property list and accepts only an unsigned integer value. It treats that value as
 * seconds and divides by 3600. It then appends the short text of the hours unit, taken from
 * MainForm's unit list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    ///     UserControl for objects with PropElapsedActiveTime (AccumulatorObject)
    /// </summary>
    public class PropElapsedActiveTimeUC : ObjAttrUserControl
    {
        private IContainer components;
        private GroupBox groupBox;
        private TextBox textBox;

        /// <summary>
        ///     Instance of UserControl with default settings.
        /// </summary>
        public PropElapsedActiveTimeUC() => InitializeComponent();

        /// <summary>
        ///     Collect references to child controls.
        /// </summary>
        protected override void initControls() => groupBox.Text =
            MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PropElapsedActiveTime);

        /// <summary>
        ///     Update visualization of child controls.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;
            BACnetProperty propertyEatRaw = new BACnetProperty(BACnetPropertyID.PropElapsedActiveTime);
            // List.BinarySearch needs the list sorted by the same comparison BACnetProperty uses.
            // The probe carries only the property ID, so this finds the entry with that ID.
            var index = propertyList.BinarySearch(propertyEatRaw);
            // A negative index means the property is absent. The method then returns without
            // touching the controls, so they keep their current state (the group box is created
            // disabled).
            if (index < 0) return;
            propertyEatRaw = propertyList[index];
            LannonexType type = propertyEatRaw.Value;
            // A null value or a value of another data type is ignored the same way, so the group
            // box is never enabled for it.
            if (type == null || type.AppDataType != LannonexType.BACnetAppDataType.UNSIGNED_INT) return;
            groupBox.Enabled = true;
            // For example, 5400 becomes 1.5 and is shown as "1.50" followed by the unit text.
            var hours = ((LannonexUnsigned)propertyEatRaw.Value).Value / 3600.0;
            OdbUnit odbUnit = new OdbUnit(BACnetEngineeringUnits.UNITS_HOURS);
            // If the hours unit is not in the unit list, the probe object's own TextS1 is used
            // instead.
            var unitIndex = MainForm.Current.OdbUnitList.BinarySearch(odbUnit);
            if (unitIndex >= 0)
                odbUnit = MainForm.Current.OdbUnitList[unitIndex];
            var textS1 = odbUnit.TextS1;
            textBox.Text = $"{hours:0.00} {textS1}";
        }

        /// <summary>
        ///     Dispose of used resources.
        /// </summary>
        /// <param name="disposing">Are there resources to clean and free.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox = new System.Windows.Forms.GroupBox();
            textBox = new System.Windows.Forms.TextBox();
            groupBox.SuspendLayout();
            SuspendLayout();
            //
            // groupBox
            //
            groupBox.Controls.Add(textBox);
            groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox.Enabled = false;
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.Name = "groupBox";
            groupBox.Size = new System.Drawing.Size(440,60);
            groupBox.TabIndex = 3;
            groupBox.TabStop = false;
            groupBox.Text = "Elapsed Active Time";
            //
            // textBox
            //
            textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top |
                                                                     System.Windows.Forms.AnchorStyles.Left)
                                                                    | System.Windows.Forms.AnchorStyles.Right)));
            textBox.BackColor = System.Drawing.Color.LightBlue;
            textBox.Font = new System.Drawing.Font("Microsoft Sans Serif",15.75F,System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,0);
            textBox.Location = new System.Drawing.Point(7,20);
            textBox.Name = "textBox";
            textBox.ReadOnly = true;
            textBox.Size = new System.Drawing.Size(427,31);
            textBox.TabIndex = 0;
            textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // PropElapsedActiveTimeUC
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox);
            Name = "PropElapsedActiveTimeUC";
            Size = new System.Drawing.Size(440,60);
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
