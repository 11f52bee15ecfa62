/*
 * A WinForms panel that shows which notification class a BACnet object uses, shows that
 * notification class object's acknowledgement and priority settings, and lets the user write a
 * different class number. initControls sets captions from property and transition names and loads
 * the combo box with the device's notification class objects. updateControls reads
 * PROP_NOTIFICATION_CLASS from the object's property list, finds the matching object by binary
 * search, and copies its AckRequired and Priority values into check boxes and read-only text
 * boxes. If no object matches, a not-found entry is added to the combo box so the number still
 * shows. The write button sends the selected entry's instance number through the host form.
 */
namespace ValbeRix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BACnet.Types;
    using Lannonex.Data;

    /// <summary>
    /// Uses the inherited bacnetDevice, objAttrInfo and iObjAttrForm members, none of which is
    /// declared here.
    /// </summary>
    public class PropNotificationClassUC : ObjAttrUserControl
    {
        /// <summary>
        /// Owns the tool tip, so Dispose releases it along with the container.
        /// </summary>
        private IContainer components;

        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.GroupBox groupBoxNotificationClass;
        private System.Windows.Forms.Button buttonWriteNotificationClass;
        private ComboBox comboBoxNotificationClass;
        private GroupBox groupBoxPriority;
        private Label labelPriorityToNormal;
        private Label labelPriorityToFault;
        private Label labelPriorityToOffNormal;
        private TextBox textBoxPriorityToNormal;
        private TextBox textBoxPriorityToFault;
        private TextBox textBoxPriorityToOffNormal;
        private ToolTip toolTip;
        private GroupBox groupBoxAckRequired;
        private CheckBox checkBoxAckRequiredToNormal;
        private CheckBox checkBoxAckRequiredToFault;
        private CheckBox checkBoxAckRequiredToOffNormal;

        public PropNotificationClassUC()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The combo box items keep the order in which notification class objects appear in the
        /// device's object list.
        /// </summary>
        protected override void initControls()
        {
            // for meta data
            this.groupBoxNotificationClass.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
            this.groupBoxAckRequired.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_ACK_REQUIRED);
            this.checkBoxAckRequiredToOffNormal.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (int)BACnetEventTransitionBits.TransitionToOffnormal);
            this.checkBoxAckRequiredToFault.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (int)BACnetEventTransitionBits.TransitionToFault);
            this.checkBoxAckRequiredToNormal.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (int)BACnetEventTransitionBits.TransitionToNormal);
            this.groupBoxPriority.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_PRIORITY);
            this.labelPriorityToOffNormal.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (int)BACnetEventTransitionBits.TransitionToOffnormal);
            this.labelPriorityToFault.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (int)BACnetEventTransitionBits.TransitionToFault);
            this.labelPriorityToNormal.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (int)BACnetEventTransitionBits.TransitionToNormal);

            // a list of notification class object
            foreach (BACnetObject bo in this.bacnetDevice.BACnetObjectList)
            {
                if (bo.ObjId.Type == BACnetObjectType.OBJECT_NOTIFICATION_CLASS)
                {
                    this.comboBoxNotificationClass.Items.Add(bo);
                }
            }

            // tool tips
            this.toolTip.SetToolTip(this.buttonWriteNotificationClass, Properties.Resources.IDS_SEND);

            // disable buttons
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
            {
                // The write button stays enabled only when the WriteProperties bit is set in the
                // license flags; any flag mix without that bit disables it.
                this.buttonWriteNotificationClass.Enabled = false;
            }

            // resize the rectangle
            this.rectangleShape1.Location = new System.Drawing.Point(this.groupBoxNotificationClass.Location.X - 10, this.groupBoxNotificationClass.Location.Y - 10);
            // The frame starts 10 px left of and above the notification class group and is 15 px
            // wider than it. Its height adds the ack-required group's height plus 20, so group
            // heights of 60 and 80 give 160.
            this.rectangleShape1.Size = new System.Drawing.Size(this.groupBoxNotificationClass.Width + 15, this.groupBoxNotificationClass.Height + this.groupBoxAckRequired.Height + 20);
        }

        /// <summary>
        /// Nothing changes if the property is missing or its value is null or not Unsigned; the
        /// controls then keep their earlier contents.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject bo = this.objAttrInfo.BACnetObject;
            List<BACnetProperty> properties = this.objAttrInfo.PropertyList;

            BACnetProperty property = new BACnetProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS);
            // BinarySearch needs the property list sorted by the same comparison it uses; the
            // probe carries only the property ID as its key.
            int index = properties.BinarySearch(property);
            if (index >= 0)
            {
                property = properties[index];
                LannonexType var = property.Value;
                if (var != null && var.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
                {
                    this.groupBoxNotificationClass.Enabled = true;

                    LannonexUnsigned readvalueas = (LannonexUnsigned)var;
                    BACnetProcessObject notificationClass = null;
                    // The probe identifier pairs the notification class type with the read number,
                    // cast to int, for a binary search of the device's sorted object list.
                    BACnetObject keyBO = new BACnetProcessObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)readvalueas.Value));
                    index = this.bacnetDevice.BACnetObjectList.BinarySearch(keyBO);
                    if (index >= 0)
                    {
                        notificationClass = (BACnetProcessObject)this.bacnetDevice.BACnetObjectList[index];
                    }

                    // The selection is left alone while the combo box has focus, so a refresh does
                    // not overwrite a choice the user is making.
                    if (notificationClass != null)
                    {
                        // AckRequired
                        if (this.ActiveControl != this.comboBoxNotificationClass)
                            this.comboBoxNotificationClass.SelectedItem = notificationClass;
                        this.groupBoxAckRequired.Enabled = true;
                        // If AckRequired is null, the check boxes keep their previous state.
                        if (notificationClass.AckRequired != null)
                        {
                            this.checkBoxAckRequiredToOffNormal.Checked = notificationClass.AckRequired.ToOffNormal;
                            this.checkBoxAckRequiredToFault.Checked = notificationClass.AckRequired.ToFault;
                            this.checkBoxAckRequiredToNormal.Checked = notificationClass.AckRequired.ToNormal;
                        }

                        // Priority
                        this.groupBoxPriority.Enabled = true;
                        if (notificationClass.Priority != null)
                        {
                            // Items 0, 1 and 2 are shown as to-off-normal, to-fault and to-normal
                            // in that order; with Priority null the text boxes keep their old
                            // text.
                            this.textBoxPriorityToOffNormal.Text = notificationClass.Priority.Items[0].ToString();
                            this.textBoxPriorityToFault.Text = notificationClass.Priority.Items[1].ToString();
                            this.textBoxPriorityToNormal.Text = notificationClass.Priority.Items[2].ToString();
                        }
                    }
                    else
                    {
                        // Builds a placeholder whose label joins the property name with the
                        // not-found text, so an unknown number can still be selected and shown.
                        notificationClass = new BACnetProcessObject(
                            new LannonexObjectIdentifier(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)readvalueas.Value),
                            "",
                            string.Format("{0} {1}", MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_NOTIFICATION_CLASS), Properties.Resources.IDS_NCOBJ_NOTFOUND),
                            null);
                        bool bFound = false;
                        // Matches on instance number so repeated refreshes reuse one entry. For
                        // example, if number 7 is absent, the first refresh adds placeholder 7 and
                        // the next refresh finds it here.
                        foreach (BACnetProcessObject bacnetObj in this.comboBoxNotificationClass.Items)
                        {
                            if (bacnetObj.ObjId.InstNum == readvalueas.Value)
                            {
                                notificationClass = bacnetObj;
                                bFound = true;
                                break;
                            }
                        }

                        if (!bFound)
                        {
                            this.comboBoxNotificationClass.Items.Add(notificationClass);
                        }

                        // In this branch the ack-required and priority groups are not updated and
                        // keep whatever they showed before.
                        if (this.ActiveControl != this.comboBoxNotificationClass)
                            this.comboBoxNotificationClass.SelectedItem = notificationClass;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when no entry is selected. Selecting a not-found placeholder writes that
        /// same number back.
        /// </summary>
        private void buttonWriteNotificationClass_Click(object sender, EventArgs e)
        {
            BACnetProcessObject bacnetObject = (BACnetProcessObject)this.comboBoxNotificationClass.SelectedItem;
            if (bacnetObject == null)
            {
                return;
            }

            // The instance number becomes a BACnet Unsigned, matching the type updateControls
            // accepts when it reads the property.
            LannonexUnsigned value = new LannonexUnsigned((uint)bacnetObject.ObjId.InstNum);
            this.iObjAttrForm.WriteProperty(BACnetPropertyID.PROP_NOTIFICATION_CLASS, value);
        }

        /// <summary>
        /// Releases the component container only on explicit disposal, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies their positions, sizes and texts from the class's
        /// resource file. Captions set here are replaced by initControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropNotificationClassUC));
            this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.groupBoxNotificationClass = new System.Windows.Forms.GroupBox();
            this.buttonWriteNotificationClass = new System.Windows.Forms.Button();
            this.comboBoxNotificationClass = new System.Windows.Forms.ComboBox();
            this.groupBoxPriority = new System.Windows.Forms.GroupBox();
            this.labelPriorityToNormal = new System.Windows.Forms.Label();
            this.labelPriorityToFault = new System.Windows.Forms.Label();
            this.labelPriorityToOffNormal = new System.Windows.Forms.Label();
            this.textBoxPriorityToNormal = new System.Windows.Forms.TextBox();
            this.textBoxPriorityToFault = new System.Windows.Forms.TextBox();
            this.textBoxPriorityToOffNormal = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxAckRequired = new System.Windows.Forms.GroupBox();
            this.checkBoxAckRequiredToNormal = new System.Windows.Forms.CheckBox();
            this.checkBoxAckRequiredToFault = new System.Windows.Forms.CheckBox();
            this.checkBoxAckRequiredToOffNormal = new System.Windows.Forms.CheckBox();
            this.groupBoxNotificationClass.SuspendLayout();
            this.groupBoxPriority.SuspendLayout();
            this.groupBoxAckRequired.SuspendLayout();
            this.SuspendLayout();
            // 
            // rectangleShape1
            // 
            this.rectangleShape1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.rectangleShape1, "rectangleShape1");
            this.rectangleShape1.Name = "rectangleShape1";
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape1});
            this.shapeContainer1.TabStop = false;
            // 
            // groupBoxNotificationClass
            // 
            this.groupBoxNotificationClass.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxNotificationClass.Controls.Add(this.buttonWriteNotificationClass);
            this.groupBoxNotificationClass.Controls.Add(this.comboBoxNotificationClass);
            resources.ApplyResources(this.groupBoxNotificationClass, "groupBoxNotificationClass");
            this.groupBoxNotificationClass.Name = "groupBoxNotificationClass";
            this.groupBoxNotificationClass.TabStop = false;
            // 
            // buttonWriteNotificationClass
            // 
            this.buttonWriteNotificationClass.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            resources.ApplyResources(this.buttonWriteNotificationClass, "buttonWriteNotificationClass");
            this.buttonWriteNotificationClass.Name = "buttonWriteNotificationClass";
            this.buttonWriteNotificationClass.UseVisualStyleBackColor = true;
            this.buttonWriteNotificationClass.Click += new System.EventHandler(this.buttonWriteNotificationClass_Click);
            // 
            // comboBoxNotificationClass
            // 
            this.comboBoxNotificationClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNotificationClass.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxNotificationClass, "comboBoxNotificationClass");
            this.comboBoxNotificationClass.Name = "comboBoxNotificationClass";
            // 
            // groupBoxPriority
            // 
            this.groupBoxPriority.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxPriority.Controls.Add(this.labelPriorityToNormal);
            this.groupBoxPriority.Controls.Add(this.labelPriorityToFault);
            this.groupBoxPriority.Controls.Add(this.labelPriorityToOffNormal);
            this.groupBoxPriority.Controls.Add(this.textBoxPriorityToNormal);
            this.groupBoxPriority.Controls.Add(this.textBoxPriorityToFault);
            this.groupBoxPriority.Controls.Add(this.textBoxPriorityToOffNormal);
            resources.ApplyResources(this.groupBoxPriority, "groupBoxPriority");
            this.groupBoxPriority.Name = "groupBoxPriority";
            this.groupBoxPriority.TabStop = false;
            // 
            // labelPriorityToNormal
            // 
            resources.ApplyResources(this.labelPriorityToNormal, "labelPriorityToNormal");
            this.labelPriorityToNormal.Name = "labelPriorityToNormal";
            // 
            // labelPriorityToFault
            // 
            resources.ApplyResources(this.labelPriorityToFault, "labelPriorityToFault");
            this.labelPriorityToFault.Name = "labelPriorityToFault";
            // 
            // labelPriorityToOffNormal
            // 
            resources.ApplyResources(this.labelPriorityToOffNormal, "labelPriorityToOffNormal");
            this.labelPriorityToOffNormal.Name = "labelPriorityToOffNormal";
            // 
            // textBoxPriorityToNormal
            // 
            resources.ApplyResources(this.textBoxPriorityToNormal, "textBoxPriorityToNormal");
            this.textBoxPriorityToNormal.Name = "textBoxPriorityToNormal";
            this.textBoxPriorityToNormal.ReadOnly = true;
            // 
            // textBoxPriorityToFault
            // 
            resources.ApplyResources(this.textBoxPriorityToFault, "textBoxPriorityToFault");
            this.textBoxPriorityToFault.Name = "textBoxPriorityToFault";
            this.textBoxPriorityToFault.ReadOnly = true;
            // 
            // textBoxPriorityToOffNormal
            // 
            resources.ApplyResources(this.textBoxPriorityToOffNormal, "textBoxPriorityToOffNormal");
            this.textBoxPriorityToOffNormal.Name = "textBoxPriorityToOffNormal";
            this.textBoxPriorityToOffNormal.ReadOnly = true;
            // 
            // groupBoxAckRequired
            // 
            this.groupBoxAckRequired.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxAckRequired.Controls.Add(this.checkBoxAckRequiredToNormal);
            this.groupBoxAckRequired.Controls.Add(this.checkBoxAckRequiredToFault);
            this.groupBoxAckRequired.Controls.Add(this.checkBoxAckRequiredToOffNormal);
            resources.ApplyResources(this.groupBoxAckRequired, "groupBoxAckRequired");
            this.groupBoxAckRequired.Name = "groupBoxAckRequired";
            this.groupBoxAckRequired.TabStop = false;
            // 
            // checkBoxAckRequiredToNormal
            // 
            resources.ApplyResources(this.checkBoxAckRequiredToNormal, "checkBoxAckRequiredToNormal");
            this.checkBoxAckRequiredToNormal.Name = "checkBoxAckRequiredToNormal";
            this.checkBoxAckRequiredToNormal.UseVisualStyleBackColor = true;
            // 
            // checkBoxAckRequiredToFault
            // 
            resources.ApplyResources(this.checkBoxAckRequiredToFault, "checkBoxAckRequiredToFault");
            this.checkBoxAckRequiredToFault.Name = "checkBoxAckRequiredToFault";
            this.checkBoxAckRequiredToFault.UseVisualStyleBackColor = true;
            // 
            // checkBoxAckRequiredToOffNormal
            // 
            resources.ApplyResources(this.checkBoxAckRequiredToOffNormal, "checkBoxAckRequiredToOffNormal");
            this.checkBoxAckRequiredToOffNormal.Name = "checkBoxAckRequiredToOffNormal";
            this.checkBoxAckRequiredToOffNormal.UseVisualStyleBackColor = true;
            // 
            // PropNotificationClassUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAckRequired);
            this.Controls.Add(this.groupBoxNotificationClass);
            this.Controls.Add(this.groupBoxPriority);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "PropNotificationClassUC";
            this.groupBoxNotificationClass.ResumeLayout(false);
            this.groupBoxPriority.ResumeLayout(false);
            this.groupBoxPriority.PerformLayout();
            this.groupBoxAckRequired.ResumeLayout(false);
            this.groupBoxAckRequired.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
