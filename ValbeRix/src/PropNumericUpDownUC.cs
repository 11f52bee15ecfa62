/*
 * Shows one BACnet property of the current object in a spin box and writes the edited value back
 * through the owning form. initControls sets the title, tooltip, write permission and per-property
 * limits. updateControls finds the property in the object's property list and loads its value.
 * buttonWrite_Click sends the spin box value back as a signed or unsigned value. PropertyId
 * chooses the title, the limits, the type that is read and the type that is written, so one id
 * governs the whole control.
 */
namespace ValbeRix
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BACnet.Types;
    using Lannonex.Data;

    /// <summary>
    /// A spin box for the single property named by PropertyId. PropertyId must be set before
    /// initControls, because the title and limits depend on it.
    /// </summary>
    public class PropNumericUpDownUC : ObjAttrUserControl
    {
        /// <summary>
        /// Owns the ToolTip, so disposing this container in Dispose also releases the tooltip.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.Button buttonWrite;
        private ToolTip toolTip;

        /// <summary>
        /// updateControls and buttonWrite_Click read this on every call, so it also decides which
        /// value type is accepted on read and sent on write.
        /// </summary>
        public BACnetPropertyID PropertyId { get; set; }

        public PropNumericUpDownUC()
        {
            this.InitializeComponent();
        }

        protected override void initControls()
        {
            this.groupBox.Text = MainForm.Current.GetBACnetPropertyText(this.PropertyId);
            this.toolTip.SetToolTip(this.buttonWrite, Properties.Resources.IDS_SEND);

            // disable buttons
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                // Only writing is blocked here; the group box can still be enabled by
                // updateControls, so values are still shown.
                this.buttonWrite.Enabled = false;
            }

            // For PROP_OUT_OF_RANGE_INCREMENT the range is -780 to 780. For
            // PROP_PROCESS_IDENTIFIER the range is 0 to 100. Other properties keep the designer
            // range of 0 to 4294967295.
            switch (this.PropertyId)
            {
                case BACnetPropertyID.PROP_OUT_OF_RANGE_INCREMENT:
                    this.numericUpDown.Maximum = 780;
                    this.numericUpDown.Minimum = -780;
                    break;

                case BACnetPropertyID.PROP_PROCESS_IDENTIFIER:
                    // Minimum keeps its designer value of 0, so the range starts as 0 to 100.
                    this.numericUpDown.Maximum = 100;
                    break;
            }
        }

        protected override void updateControls()
        {
            BACnetObject bo = this.objAttrInfo.BACnetObject;
            System.Collections.Generic.List<BACnetProperty> properties = this.objAttrInfo.PropertyList;

            // A probe carrying only the id is the search key; List.BinarySearch compares with
            // BACnetProperty's default comparer, so PropertyList must be sorted in that order. A
            // negative index means the property is absent, and the control is left as it was.
            BACnetProperty property = new BACnetProperty(this.PropertyId);
            int index = properties.BinarySearch(property);
            if (index >= 0)
            {
                property = properties[index];
                LannonexType var = property.Value;
                // PROP_OUT_OF_RANGE_INCREMENT is read as SignedInt; every other property is read
                // as Unsigned.
                if (this.PropertyId == BACnetPropertyID.PROP_OUT_OF_RANGE_INCREMENT)
                {
                    // A null value or one of another type is skipped, leaving both the spin box
                    // value and the group box state unchanged.
                    if (var != null && var.AppDataType == LannonexType.BACnetAppDataType.SignedInt)
                    {
                        // The group box starts disabled and is enabled only once a value of the
                        // expected type has been read.
                        this.groupBox.Enabled = true;
                        // The value is not refreshed while the spin box has focus, so the user's
                        // edit is kept. A read value outside Minimum..Maximum makes
                        // NumericUpDown.Value throw ArgumentOutOfRangeException.
                        if (this.ActiveControl != this.numericUpDown)
                        {
                            // The AppDataType check just above is what ties this cast to the
                            // stored value.
                            LannonexInteger readvalueas = (LannonexInteger)var;
                            this.numericUpDown.Value = readvalueas.Value;
                        }
                    }
                }
                else
                {
                    if (var != null && var.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
                    {
                        this.groupBox.Enabled = true;
                        if (this.ActiveControl != this.numericUpDown)
                        {
                            LannonexUnsigned readvalueas = (LannonexUnsigned)var;
                            // A read value above the limit raises it, so the device's value is
                            // shown as it is.
                            this.numericUpDown.Maximum = Math.Max(this.numericUpDown.Maximum, readvalueas.Value);
                            this.numericUpDown.Value = readvalueas.Value;
                        }
                    }
                }
            }
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // The written type mirrors the type updateControls accepts for the same property.
            if (this.PropertyId == BACnetPropertyID.PROP_OUT_OF_RANGE_INCREMENT)
            {
                // The limits of -780 to 780 keep this cast within int.
                LannonexInteger value = new LannonexInteger((int)this.numericUpDown.Value);
                this.iObjAttrForm.WriteProperty(this.PropertyId, value);
                return;
            }

            // With Minimum left at 0, the value is never negative before the uint cast.
            LannonexUnsigned v = new LannonexUnsigned((uint)this.numericUpDown.Value);
            this.iObjAttrForm.WriteProperty(this.PropertyId, v);
        }

        private void NumericUpDownUC_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                // In the designer, the title is the raw enum name.
                this.groupBox.Text = this.PropertyId.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The managed components are released only on the disposing path, while base.Dispose
            // runs in both cases.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box starts disabled, and updateControls enables it once a value is read.
        /// BeginInit and EndInit let the spin box take Maximum and its other settings as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.numericUpDown);
            this.groupBox.Controls.Add(this.buttonWrite);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Enabled = false;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(200, 50);
            this.groupBox.TabIndex = 5;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Property";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown.Location = new System.Drawing.Point(7, 20);
            this.numericUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(153, 20);
            this.numericUpDown.TabIndex = 0;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonWrite
            // 
            this.buttonWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWrite.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWrite.Location = new System.Drawing.Point(166, 14);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(28, 28);
            this.buttonWrite.TabIndex = 1;
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // PropNumericUpDownUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "PropNumericUpDownUC";
            this.Size = new System.Drawing.Size(200, 50);
            this.Load += new System.EventHandler(this.NumericUpDownUC_Load);
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
