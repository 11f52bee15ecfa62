namespace BACnet.UI
{
    partial class ExecutionUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecutionUserControl));
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.buttonSelectPath = new System.Windows.Forms.Button();
            this.labelPath = new System.Windows.Forms.Label();
            this.labelFileName = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelVersionOfReferenceFile = new System.Windows.Forms.Label();
            this.textBoxVersionOfReferenceFile = new System.Windows.Forms.TextBox();
            this.labelAuthorOfLastChange = new System.Windows.Forms.Label();
            this.textBoxAuthorOfLastChange = new System.Windows.Forms.TextBox();
            this.checkBoxEdeCsv = new System.Windows.Forms.CheckBox();
            this.checkBoxUnitsCsv = new System.Windows.Forms.CheckBox();
            this.checkBoxStateTextsCsv = new System.Windows.Forms.CheckBox();
            this.checkBoxObjectTypesCsv = new System.Windows.Forms.CheckBox();
            this.groupBoxExportOptions = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // textBoxPath
            // 
            resources.ApplyResources(this.textBoxPath, "textBoxPath");
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.ReadOnly = true;
            // 
            // buttonSelectPath
            // 
            resources.ApplyResources(this.buttonSelectPath, "buttonSelectPath");
            this.buttonSelectPath.Name = "buttonSelectPath";
            this.buttonSelectPath.UseVisualStyleBackColor = true;
            this.buttonSelectPath.Click += new System.EventHandler(this.buttonSelectPath_Click);
            // 
            // labelPath
            // 
            resources.ApplyResources(this.labelPath, "labelPath");
            this.labelPath.Name = "labelPath";
            // 
            // labelFileName
            // 
            resources.ApplyResources(this.labelFileName, "labelFileName");
            this.labelFileName.Name = "labelFileName";
            // 
            // textBoxFileName
            // 
            resources.ApplyResources(this.textBoxFileName, "textBoxFileName");
            this.textBoxFileName.Name = "textBoxFileName";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // labelProjectName
            // 
            resources.ApplyResources(this.labelProjectName, "labelProjectName");
            this.labelProjectName.Name = "labelProjectName";
            // 
            // textBoxProjectName
            // 
            resources.ApplyResources(this.textBoxProjectName, "textBoxProjectName");
            this.textBoxProjectName.Name = "textBoxProjectName";
            // 
            // labelVersionOfReferenceFile
            // 
            resources.ApplyResources(this.labelVersionOfReferenceFile, "labelVersionOfReferenceFile");
            this.labelVersionOfReferenceFile.Name = "labelVersionOfReferenceFile";
            // 
            // textBoxVersionOfReferenceFile
            // 
            resources.ApplyResources(this.textBoxVersionOfReferenceFile, "textBoxVersionOfReferenceFile");
            this.textBoxVersionOfReferenceFile.Name = "textBoxVersionOfReferenceFile";
            // 
            // labelAuthorOfLastChange
            // 
            resources.ApplyResources(this.labelAuthorOfLastChange, "labelAuthorOfLastChange");
            this.labelAuthorOfLastChange.Name = "labelAuthorOfLastChange";
            // 
            // textBoxAuthorOfLastChange
            // 
            resources.ApplyResources(this.textBoxAuthorOfLastChange, "textBoxAuthorOfLastChange");
            this.textBoxAuthorOfLastChange.Name = "textBoxAuthorOfLastChange";
            // 
            // checkBoxEdeCsv
            // 
            resources.ApplyResources(this.checkBoxEdeCsv, "checkBoxEdeCsv");
            this.checkBoxEdeCsv.Checked = true;
            this.checkBoxEdeCsv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEdeCsv.Name = "checkBoxEdeCsv";
            this.checkBoxEdeCsv.UseVisualStyleBackColor = true;
            // 
            // checkBoxUnitsCsv
            // 
            resources.ApplyResources(this.checkBoxUnitsCsv, "checkBoxUnitsCsv");
            this.checkBoxUnitsCsv.Name = "checkBoxUnitsCsv";
            this.checkBoxUnitsCsv.UseVisualStyleBackColor = true;
            // 
            // checkBoxStateTextsCsv
            // 
            resources.ApplyResources(this.checkBoxStateTextsCsv, "checkBoxStateTextsCsv");
            this.checkBoxStateTextsCsv.Name = "checkBoxStateTextsCsv";
            this.checkBoxStateTextsCsv.UseVisualStyleBackColor = true;
            // 
            // checkBoxObjectTypesCsv
            // 
            resources.ApplyResources(this.checkBoxObjectTypesCsv, "checkBoxObjectTypesCsv");
            this.checkBoxObjectTypesCsv.Name = "checkBoxObjectTypesCsv";
            this.checkBoxObjectTypesCsv.UseVisualStyleBackColor = true;
            // 
            // groupBoxExportOptions
            // 
            resources.ApplyResources(this.groupBoxExportOptions, "groupBoxExportOptions");
            this.groupBoxExportOptions.Name = "groupBoxExportOptions";
            this.groupBoxExportOptions.TabStop = false;
            // 
            // ExecutionUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxObjectTypesCsv);
            this.Controls.Add(this.checkBoxStateTextsCsv);
            this.Controls.Add(this.checkBoxUnitsCsv);
            this.Controls.Add(this.checkBoxEdeCsv);
            this.Controls.Add(this.labelAuthorOfLastChange);
            this.Controls.Add(this.textBoxAuthorOfLastChange);
            this.Controls.Add(this.labelVersionOfReferenceFile);
            this.Controls.Add(this.textBoxVersionOfReferenceFile);
            this.Controls.Add(this.labelProjectName);
            this.Controls.Add(this.textBoxProjectName);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.buttonSelectPath);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.groupBoxExportOptions);
            this.Name = "ExecutionUserControl";
            this.Load += new System.EventHandler(this.ExecutionUserControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.Button buttonSelectPath;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label labelVersionOfReferenceFile;
        private System.Windows.Forms.TextBox textBoxVersionOfReferenceFile;
        private System.Windows.Forms.Label labelAuthorOfLastChange;
        private System.Windows.Forms.TextBox textBoxAuthorOfLastChange;
        private System.Windows.Forms.CheckBox checkBoxEdeCsv;
        private System.Windows.Forms.CheckBox checkBoxUnitsCsv;
        private System.Windows.Forms.CheckBox checkBoxStateTextsCsv;
        private System.Windows.Forms.CheckBox checkBoxObjectTypesCsv;
        private System.Windows.Forms.GroupBox groupBoxExportOptions;
    }
}
