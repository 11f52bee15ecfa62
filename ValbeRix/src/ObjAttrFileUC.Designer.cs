namespace ValbeRix
{
    partial class ObjAttrFileUC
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
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBoxUCFileAccessMethod = new ValbeRix.PropTextBoxUC();
            this.textBoxUCRecordCount = new ValbeRix.PropTextBoxUC();
            this.textBoxUCFileSize = new ValbeRix.PropTextBoxUC();
            this.textBoxUCFileType = new ValbeRix.PropTextBoxUC();
            this.textBoxUCModificationDate = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCReadOnly = new ValbeRix.PropCheckBoxUC();
            this.checkBoxUCArchive = new ValbeRix.PropCheckBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 257);
            this.tabControl.TabIndex = 4;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.textBoxUCFileAccessMethod);
            this.tabPage2.Controls.Add(this.textBoxUCRecordCount);
            this.tabPage2.Controls.Add(this.textBoxUCFileSize);
            this.tabPage2.Controls.Add(this.textBoxUCFileType);
            this.tabPage2.Controls.Add(this.textBoxUCModificationDate);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCReadOnly);
            this.tabPage2.Controls.Add(this.checkBoxUCArchive);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 231);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBoxUCFileAccessMethod
            // 
            this.textBoxUCFileAccessMethod.Location = new System.Drawing.Point(212, 62);
            this.textBoxUCFileAccessMethod.Name = "textBoxUCFileAccessMethod";
            this.textBoxUCFileAccessMethod.PropertyId = BACnet.Types.BACnetPropertyID.PROP_FILE_ACCESS_METHOD;
            this.textBoxUCFileAccessMethod.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCFileAccessMethod.TabIndex = 68;
            // 
            // textBoxUCRecordCount
            // 
            this.textBoxUCRecordCount.Location = new System.Drawing.Point(212, 118);
            this.textBoxUCRecordCount.Name = "textBoxUCRecordCount";
            this.textBoxUCRecordCount.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RECORD_COUNT;
            this.textBoxUCRecordCount.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCRecordCount.TabIndex = 67;
            // 
            // textBoxUCFileSize
            // 
            this.textBoxUCFileSize.Location = new System.Drawing.Point(6, 62);
            this.textBoxUCFileSize.Name = "textBoxUCFileSize";
            this.textBoxUCFileSize.PropertyId = BACnet.Types.BACnetPropertyID.PROP_FILE_SIZE;
            this.textBoxUCFileSize.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCFileSize.TabIndex = 66;
            // 
            // textBoxUCFileType
            // 
            this.textBoxUCFileType.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCFileType.Name = "textBoxUCFileType";
            this.textBoxUCFileType.PropertyId = BACnet.Types.BACnetPropertyID.PROP_FILE_TYPE;
            this.textBoxUCFileType.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCFileType.TabIndex = 65;
            // 
            // textBoxUCModificationDate
            // 
            this.textBoxUCModificationDate.Location = new System.Drawing.Point(6, 118);
            this.textBoxUCModificationDate.Name = "textBoxUCModificationDate";
            this.textBoxUCModificationDate.PropertyId = BACnet.Types.BACnetPropertyID.PROP_MODIFICATION_DATE;
            this.textBoxUCModificationDate.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCModificationDate.TabIndex = 64;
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
            // checkBoxUCReadOnly
            // 
            this.checkBoxUCReadOnly.Location = new System.Drawing.Point(212, 6);
            this.checkBoxUCReadOnly.Name = "checkBoxUCReadOnly";
            this.checkBoxUCReadOnly.PropertyId = BACnet.Types.BACnetPropertyID.PROP_READ_ONLY;
            this.checkBoxUCReadOnly.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReadOnly.TabIndex = 13;
            // 
            // checkBoxUCArchive
            // 
            this.checkBoxUCArchive.Location = new System.Drawing.Point(6, 174);
            this.checkBoxUCArchive.Name = "checkBoxUCArchive";
            this.checkBoxUCArchive.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ARCHIVE;
            this.checkBoxUCArchive.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCArchive.TabIndex = 12;
            //
            // textBoxUCProfileLocation
            //
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 69;
            //
            // ObjAttrFileUC
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrFileUC";
            this.Size = new System.Drawing.Size(900, 263);
            this.tabControl.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolTip toolTip;
        private PropCheckBoxUC checkBoxUCReadOnly;
        private PropCheckBoxUC checkBoxUCArchive;
        private ValbeRix.PropTextBoxUC textBoxUCProfileName;
        private ValbeRix.PropTextBoxUC textBoxUCDescr;
        private ValbeRix.PropTextBoxUC textBoxUCObjName;
        private ValbeRix.PropTextBoxUC textBoxUCModificationDate;
        private ValbeRix.PropTextBoxUC textBoxUCFileSize;
        private ValbeRix.PropTextBoxUC textBoxUCFileType;
        private ValbeRix.PropTextBoxUC textBoxUCRecordCount;
        private ValbeRix.PropTextBoxUC textBoxUCFileAccessMethod;
        private ValbeRix.PropTextBoxUC textBoxUCProfileLocation;
    }
}
