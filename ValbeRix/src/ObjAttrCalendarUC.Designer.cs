namespace ValbeRix
{
    partial class ObjAttrCalendarUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBoxUCPresentValue = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.groupBoxDateList = new System.Windows.Forms.GroupBox();
            this.listBoxDateList = new System.Windows.Forms.ListBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxDateList.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 257);
            this.tabControl.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBoxDateList);
            this.tabPage1.Controls.Add(this.textBoxUCPresentValue);
            this.tabPage1.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage1.Controls.Add(this.textBoxUCProfileName);
            this.tabPage1.Controls.Add(this.textBoxUCDescr);
            this.tabPage1.Controls.Add(this.textBoxUCObjName);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 231);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Calendar";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBoxUCPresentValue
            // 
            this.textBoxUCPresentValue.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCPresentValue.Name = "textBoxUCPresentValue";
            this.textBoxUCPresentValue.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PRESENT_VALUE;
            this.textBoxUCPresentValue.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCPresentValue.TabIndex = 50;
            // 
            // groupBoxDateList
            // 
            this.groupBoxDateList.Controls.Add(this.listBoxDateList);
            this.groupBoxDateList.Enabled = false;
            this.groupBoxDateList.Location = new System.Drawing.Point(6, 62);
            this.groupBoxDateList.Name = "groupBoxDateList";
            this.groupBoxDateList.Size = new System.Drawing.Size(440, 162);
            this.groupBoxDateList.TabIndex = 51;
            this.groupBoxDateList.TabStop = false;
            this.groupBoxDateList.Text = "Date_List";
            // 
            // listBoxDateList
            // 
            this.listBoxDateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDateList.FormattingEnabled = true;
            this.listBoxDateList.HorizontalScrollbar = true;
            this.listBoxDateList.IntegralHeight = false;
            this.listBoxDateList.Name = "listBoxDateList";
            this.listBoxDateList.TabIndex = 0;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 57;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 56;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 55;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 58;
            // 
            // ObjAttrCalendarUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrCalendarUC";
            this.Size = new System.Drawing.Size(900, 263);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxDateList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBoxDateList;
        private System.Windows.Forms.ListBox listBoxDateList;
        private ValbeRix.PropTextBoxUC textBoxUCPresentValue;
        private ValbeRix.PropTextBoxUC textBoxUCProfileName;
        private ValbeRix.PropTextBoxUC textBoxUCDescr;
        private ValbeRix.PropTextBoxUC textBoxUCObjName;
        private ValbeRix.PropTextBoxUC textBoxUCProfileLocation;
    }
}
