namespace ValbeRix
{
    partial class ObjAttrForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjAttrForm));
            this.groupBoxObjId = new System.Windows.Forms.GroupBox();
            this.textBoxObjectIdentifier = new System.Windows.Forms.TextBox();
            this.textBoxProfileName = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxObjName = new System.Windows.Forms.GroupBox();
            this.textBoxObjName = new System.Windows.Forms.TextBox();
            this.textBoxDeviceLocation = new System.Windows.Forms.TextBox();
            this.textBoxDescr = new System.Windows.Forms.TextBox();
            this.panel = new System.Windows.Forms.Panel();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.textBoxProfileLocation = new System.Windows.Forms.TextBox();
            this.groupBoxObjId.SuspendLayout();
            this.groupBoxObjName.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxObjId
            // 
            this.groupBoxObjId.Controls.Add(this.textBoxProfileLocation);
            this.groupBoxObjId.Controls.Add(this.textBoxObjectIdentifier);
            this.groupBoxObjId.Controls.Add(this.textBoxProfileName);
            resources.ApplyResources(this.groupBoxObjId, "groupBoxObjId");
            this.groupBoxObjId.Name = "groupBoxObjId";
            this.groupBoxObjId.TabStop = false;
            // 
            // textBoxObjectIdentifier
            // 
            resources.ApplyResources(this.textBoxObjectIdentifier, "textBoxObjectIdentifier");
            this.textBoxObjectIdentifier.Name = "textBoxObjectIdentifier";
            this.textBoxObjectIdentifier.ReadOnly = true;
            // 
            // textBoxProfileName
            // 
            resources.ApplyResources(this.textBoxProfileName, "textBoxProfileName");
            this.textBoxProfileName.Name = "textBoxProfileName";
            this.textBoxProfileName.ReadOnly = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // groupBoxObjName
            // 
            this.groupBoxObjName.Controls.Add(this.textBoxObjName);
            this.groupBoxObjName.Controls.Add(this.textBoxDeviceLocation);
            this.groupBoxObjName.Controls.Add(this.textBoxDescr);
            resources.ApplyResources(this.groupBoxObjName, "groupBoxObjName");
            this.groupBoxObjName.Name = "groupBoxObjName";
            this.groupBoxObjName.TabStop = false;
            // 
            // textBoxObjName
            // 
            resources.ApplyResources(this.textBoxObjName, "textBoxObjName");
            this.textBoxObjName.Name = "textBoxObjName";
            this.textBoxObjName.ReadOnly = true;
            // 
            // textBoxDeviceLocation
            // 
            resources.ApplyResources(this.textBoxDeviceLocation, "textBoxDeviceLocation");
            this.textBoxDeviceLocation.Name = "textBoxDeviceLocation";
            this.textBoxDeviceLocation.ReadOnly = true;
            // 
            // textBoxDescr
            // 
            resources.ApplyResources(this.textBoxDescr, "textBoxDescr");
            this.textBoxDescr.Name = "textBoxDescr";
            this.textBoxDescr.ReadOnly = true;
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            // 
            // textBoxProfileLocation
            // 
            resources.ApplyResources(this.textBoxProfileLocation, "textBoxProfileLocation");
            this.textBoxProfileLocation.Name = "textBoxProfileLocation";
            this.textBoxProfileLocation.ReadOnly = true;
            // 
            // ObjAttrForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.groupBoxObjId);
            this.Controls.Add(this.groupBoxObjName);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjAttrForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObjAttrForm_FormClosing);
            this.Load += new System.EventHandler(this.ObjAttrForm_Load);
            this.groupBoxObjId.ResumeLayout(false);
            this.groupBoxObjId.PerformLayout();
            this.groupBoxObjName.ResumeLayout(false);
            this.groupBoxObjName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.TextBox textBoxObjName;
        private System.Windows.Forms.TextBox textBoxDeviceLocation;
        private System.Windows.Forms.TextBox textBoxDescr;
        private System.Windows.Forms.TextBox textBoxObjectIdentifier;
        private System.Windows.Forms.TextBox textBoxProfileName;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.GroupBox groupBoxObjName;
        private System.Windows.Forms.GroupBox groupBoxObjId;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.TextBox textBoxProfileLocation;
    }
}
