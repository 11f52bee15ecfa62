/*
 * Displays the properties of one averaging object in a Windows Forms panel, mostly through child
 * controls each bound to one BACnet property by PropertyId. Only Attempted-Samples is handled
 * here: updateControls shows its value, and a reset checkbox plus a send button write zero back
 * through the hosting form. The write path is gated twice, by the licence flag and by the
 * checkbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lannonex.Data;
using BACnet;
using BACnet.Types;

namespace ValbeRix
{
    public class ObjAttrAveragingUC : ObjAttrUserControl
    {
        #region Designer controls

        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPage2;
        private ToolTip toolTip;
        private GroupBox groupBoxAttemptedSamples;
        private TextBox textBoxAttemptedSamples;
        private CheckBox checkBoxAttemptedSamplesReset;
        private Button buttonWriteAttemptedSamples;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCVarianceValue;
        private PropTextBoxUC textBoxUCMaximumValue;
        private PropTextBoxUC textBoxUCAverageValue;
        private PropTextBoxUC textBoxUCMinimumValue;
        private PropTextBoxUC textBoxUCValidSamples;
        private PropNumericUpDownUC numericUpDownUCWindowSamples;
        private PropTextBoxUC textBoxUCMaximumValueTimestamp;
        private PropTextBoxUC textBoxUCMinimumValueTimestamp;
        private PropReferenceUC referenceUCObjectPropertyReference;
        private PropPresentValueUC presentValueUC;
        private PropNumericUpDownUnitUC numericUpDownUnitUCWindowInterval;
        private PropTextBoxUC textBoxUCProfileLocation;

        #endregion


        #region Constructor

        public ObjAttrAveragingUC()
        {
            InitializeComponent();
        }

        #endregion


        #region Init controls

        /// <summary>
        /// Override that sets focus, the group caption and the button tooltip, and leaves the write
        /// button disabled.
        /// </summary>
        protected override void initControls()
        {
            ActiveControl = tabControl;

            groupBoxAttemptedSamples.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_ATTEMPTED_SAMPLES);

            toolTip.SetToolTip(buttonWriteAttemptedSamples, ValbeRix.Properties.Resources.IDS_SEND);

            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                buttonWriteAttemptedSamples.Enabled = false;
            }

            // Runs whatever the licence check found, so the button always starts disabled; only
            // checkbox handling can enable it.
            buttonWriteAttemptedSamples.Enabled = false;
        }

        #endregion


        #region Update controls

        /// <summary>
        /// Override that refreshes the Attempted-Samples box from the object's property list.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bacnetObject = objAttrInfo.BACnetObject;
            List<BACnetProperty> propertyList = objAttrInfo.PropertyList;

            BACnetProperty propertyToFind = new BACnetProperty(BACnetPropertyID.PROP_ATTEMPTED_SAMPLES);

            // List.BinarySearch needs the list sorted in the order BACnetProperty compares; a
            // negative index means not found, and nothing here changes.
            int index = propertyList.BinarySearch(propertyToFind);

            if (index >= 0)
            {
                BACnetProperty bacnetProperty = propertyList[index];

                // Only an unsigned value enables the group; this method never disables it again,
                // so it stays enabled after the first match.
                if ((bacnetProperty.Value != null) && (bacnetProperty.Value.AppDataType == LannonexType.BACnetAppDataType.BACNET_APP_DATA_TYPE_UNSIGNED_INT))
                {
                    groupBoxAttemptedSamples.Enabled = true;

                    // Leaves the text alone while the box is the active control.
                    if (ActiveControl != textBoxAttemptedSamples)
                    {
                        textBoxAttemptedSamples.Text = bacnetObject.FormatDisplayObject(bacnetProperty, null).ToString();
                    }
                }
            }
        }

        #endregion


        #region checkBoxAttemptedSamplesReset_CheckedChanged

        private void checkBoxAttemptedSamplesReset_CheckedChanged(object sender, EventArgs e)
        {
            // Enables sending only when reset is ticked and the WriteProperties licence flag is
            // set; any other combination disables it.
            if (checkBoxAttemptedSamplesReset.Checked && ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) == MainForm.LicenseActivationFlags.WriteProperties))
            {
                buttonWriteAttemptedSamples.Enabled = true;
            }
            else
            {
                buttonWriteAttemptedSamples.Enabled = false;
            }
        }

        #endregion


        #region buttonWriteAttemptedSamples_Click

        private void buttonWriteAttemptedSamples_Click(object sender, EventArgs e)
        {
            // Writes unsigned 0 to Attempted-Samples through the hosting form.
            iObjAttrForm.WriteProperty(BACnetPropertyID.PROP_ATTEMPTED_SAMPLES, new LannonexUnsigned(0), null, true);

            // Unticking raises CheckedChanged, which disables the button again, so each reset
            // needs a fresh tick.
            checkBoxAttemptedSamplesReset.Checked = false;
        }

        #endregion


        #region Dispose

        /// <summary>
        /// Frees the designer container, which holds the tooltip, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion


        #region Designer code

        /// <summary>
        /// Designer layout: one tab page of property-bound controls below the present-value
        /// control, with the Attempted-Samples group created disabled and its box read-only.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.numericUpDownUnitUCWindowInterval = new ValbeRix.PropNumericUpDownUnitUC();
            this.referenceUCObjectPropertyReference = new ValbeRix.PropReferenceUC();
            this.textBoxUCMaximumValueTimestamp = new ValbeRix.PropTextBoxUC();
            this.textBoxUCMinimumValueTimestamp = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUCWindowSamples = new ValbeRix.PropNumericUpDownUC();
            this.textBoxUCValidSamples = new ValbeRix.PropTextBoxUC();
            this.textBoxUCVarianceValue = new ValbeRix.PropTextBoxUC();
            this.textBoxUCMaximumValue = new ValbeRix.PropTextBoxUC();
            this.textBoxUCAverageValue = new ValbeRix.PropTextBoxUC();
            this.textBoxUCMinimumValue = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.groupBoxAttemptedSamples = new System.Windows.Forms.GroupBox();
            this.buttonWriteAttemptedSamples = new System.Windows.Forms.Button();
            this.checkBoxAttemptedSamplesReset = new System.Windows.Forms.CheckBox();
            this.textBoxAttemptedSamples = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.presentValueUC = new ValbeRix.PropPresentValueUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxAttemptedSamples.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 360);
            this.tabControl.TabIndex = 24;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.numericUpDownUnitUCWindowInterval);
            this.tabPage2.Controls.Add(this.referenceUCObjectPropertyReference);
            this.tabPage2.Controls.Add(this.textBoxUCMaximumValueTimestamp);
            this.tabPage2.Controls.Add(this.textBoxUCMinimumValueTimestamp);
            this.tabPage2.Controls.Add(this.numericUpDownUCWindowSamples);
            this.tabPage2.Controls.Add(this.textBoxUCValidSamples);
            this.tabPage2.Controls.Add(this.textBoxUCVarianceValue);
            this.tabPage2.Controls.Add(this.textBoxUCMaximumValue);
            this.tabPage2.Controls.Add(this.textBoxUCAverageValue);
            this.tabPage2.Controls.Add(this.textBoxUCMinimumValue);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.groupBoxAttemptedSamples);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 334);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Averaging-Parameter";
            this.tabPage2.UseVisualStyleBackColor = true;

            // 
            // numericUpDownUnitUCWindowInterval
            // 
            this.numericUpDownUnitUCWindowInterval.Location = new System.Drawing.Point(6, 223);
            this.numericUpDownUnitUCWindowInterval.Name = "numericUpDownUnitUCWindowInterval";
            this.numericUpDownUnitUCWindowInterval.PropertyId = BACnet.Types.BACnetPropertyID.PROP_WINDOW_INTERVAL;
            this.numericUpDownUnitUCWindowInterval.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUnitUCWindowInterval.TabIndex = 65;
            // 
            // referenceUCObjectPropertyReference
            // 
            this.referenceUCObjectPropertyReference.Location = new System.Drawing.Point(6, 279);
            this.referenceUCObjectPropertyReference.Name = "referenceUCObjectPropertyReference";
            this.referenceUCObjectPropertyReference.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OBJECT_PROPERTY_REFERENCE;
            this.referenceUCObjectPropertyReference.Size = new System.Drawing.Size(423, 50);
            this.referenceUCObjectPropertyReference.TabIndex = 64;
            // 
            // textBoxUCMaximumValueTimestamp
            // 
            this.textBoxUCMaximumValueTimestamp.Location = new System.Drawing.Point(229, 111);
            this.textBoxUCMaximumValueTimestamp.Name = "textBoxUCMaximumValueTimestamp";
            this.textBoxUCMaximumValueTimestamp.PropertyId = BACnet.Types.BACnetPropertyID.PROP_MAXIMUM_VALUE_TIMESTAMP;
            this.textBoxUCMaximumValueTimestamp.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMaximumValueTimestamp.TabIndex = 63;
            // 
            // textBoxUCMinimumValueTimestamp
            // 
            this.textBoxUCMinimumValueTimestamp.Location = new System.Drawing.Point(229, 2);
            this.textBoxUCMinimumValueTimestamp.Name = "textBoxUCMinimumValueTimestamp";
            this.textBoxUCMinimumValueTimestamp.PropertyId = BACnet.Types.BACnetPropertyID.PROP_MINIMUM_VALUE_TIMESTAMP;
            this.textBoxUCMinimumValueTimestamp.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMinimumValueTimestamp.TabIndex = 62;
            // 
            // numericUpDownUCWindowSamples
            // 
            this.numericUpDownUCWindowSamples.Location = new System.Drawing.Point(229, 223);
            this.numericUpDownUCWindowSamples.Name = "numericUpDownUCWindowSamples";
            this.numericUpDownUCWindowSamples.PropertyId = BACnet.Types.BACnetPropertyID.PROP_WINDOW_SAMPLES;
            this.numericUpDownUCWindowSamples.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCWindowSamples.TabIndex = 61;
            // 
            // textBoxUCValidSamples
            // 
            this.textBoxUCValidSamples.Location = new System.Drawing.Point(229, 167);
            this.textBoxUCValidSamples.Name = "textBoxUCValidSamples";
            this.textBoxUCValidSamples.PropertyId = BACnet.Types.BACnetPropertyID.PROP_VALID_SAMPLES;
            this.textBoxUCValidSamples.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCValidSamples.TabIndex = 59;
            // 
            // textBoxUCVarianceValue
            // 
            this.textBoxUCVarianceValue.Location = new System.Drawing.Point(229, 58);
            this.textBoxUCVarianceValue.Name = "textBoxUCVarianceValue";
            this.textBoxUCVarianceValue.PropertyId = BACnet.Types.BACnetPropertyID.PROP_VARIANCE_VALUE;
            this.textBoxUCVarianceValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCVarianceValue.TabIndex = 58;
            // 
            // textBoxUCMaximumValue
            // 
            this.textBoxUCMaximumValue.Location = new System.Drawing.Point(6, 111);
            this.textBoxUCMaximumValue.Name = "textBoxUCMaximumValue";
            this.textBoxUCMaximumValue.PropertyId = BACnet.Types.BACnetPropertyID.PROP_MAXIMUM_VALUE;
            this.textBoxUCMaximumValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMaximumValue.TabIndex = 57;
            // 
            // textBoxUCAverageValue
            // 
            this.textBoxUCAverageValue.Location = new System.Drawing.Point(6, 58);
            this.textBoxUCAverageValue.Name = "textBoxUCAverageValue";
            this.textBoxUCAverageValue.PropertyId = BACnet.Types.BACnetPropertyID.PROP_AVERAGE_VALUE;
            this.textBoxUCAverageValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCAverageValue.TabIndex = 56;
            // 
            // textBoxUCMinimumValue
            // 
            this.textBoxUCMinimumValue.Location = new System.Drawing.Point(6, 2);
            this.textBoxUCMinimumValue.Name = "textBoxUCMinimumValue";
            this.textBoxUCMinimumValue.PropertyId = BACnet.Types.BACnetPropertyID.PROP_MINIMUM_VALUE;
            this.textBoxUCMinimumValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMinimumValue.TabIndex = 55;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 111);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 54;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 58);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 53;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 2);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 52;
            // 
            // groupBoxAttemptedSamples
            // 
            this.groupBoxAttemptedSamples.Controls.Add(this.buttonWriteAttemptedSamples);
            this.groupBoxAttemptedSamples.Controls.Add(this.checkBoxAttemptedSamplesReset);
            this.groupBoxAttemptedSamples.Controls.Add(this.textBoxAttemptedSamples);
            this.groupBoxAttemptedSamples.Enabled = false;
            this.groupBoxAttemptedSamples.Location = new System.Drawing.Point(6, 167);
            this.groupBoxAttemptedSamples.Name = "groupBoxAttemptedSamples";
            this.groupBoxAttemptedSamples.Size = new System.Drawing.Size(200, 50);
            this.groupBoxAttemptedSamples.TabIndex = 8;
            this.groupBoxAttemptedSamples.TabStop = false;
            this.groupBoxAttemptedSamples.Text = "Attempted-Samples";
            // 
            // buttonWriteAttemptedSamples
            // 
            this.buttonWriteAttemptedSamples.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWriteAttemptedSamples.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWriteAttemptedSamples.Location = new System.Drawing.Point(166, 13);
            this.buttonWriteAttemptedSamples.Name = "buttonWriteAttemptedSamples";
            this.buttonWriteAttemptedSamples.Size = new System.Drawing.Size(28, 28);
            this.buttonWriteAttemptedSamples.TabIndex = 2;
            this.buttonWriteAttemptedSamples.UseVisualStyleBackColor = true;
            this.buttonWriteAttemptedSamples.Click += new System.EventHandler(this.buttonWriteAttemptedSamples_Click);
            // 
            // checkBoxAttemptedSamplesReset
            // 
            this.checkBoxAttemptedSamplesReset.AutoSize = true;
            this.checkBoxAttemptedSamplesReset.Location = new System.Drawing.Point(98, 23);
            this.checkBoxAttemptedSamplesReset.Name = "checkBoxAttemptedSamplesReset";
            this.checkBoxAttemptedSamplesReset.Size = new System.Drawing.Size(69, 17);
            this.checkBoxAttemptedSamplesReset.TabIndex = 1;
            this.checkBoxAttemptedSamplesReset.Text = "Reset (0)";
            this.checkBoxAttemptedSamplesReset.UseVisualStyleBackColor = true;
            this.checkBoxAttemptedSamplesReset.CheckedChanged += new System.EventHandler(this.checkBoxAttemptedSamplesReset_CheckedChanged);
            // 
            // textBoxAttemptedSamples
            // 
            this.textBoxAttemptedSamples.Location = new System.Drawing.Point(7, 21);
            this.textBoxAttemptedSamples.Name = "textBoxAttemptedSamples";
            this.textBoxAttemptedSamples.ReadOnly = true;
            this.textBoxAttemptedSamples.Size = new System.Drawing.Size(85, 20);
            this.textBoxAttemptedSamples.TabIndex = 0;
            this.textBoxAttemptedSamples.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 25;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 167);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 66;
            // 
            // ObjAttrAveragingUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrAveragingUC";
            this.Size = new System.Drawing.Size(900, 460);
            this.tabControl.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxAttemptedSamples.ResumeLayout(false);
            this.groupBoxAttemptedSamples.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
