namespace ValbeRix
{
    partial class DateTimeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.timeGridControl = new ValbeRix.TimeGridControl();
            this.dateGridControl = new ValbeRix.DateGridControl();
            this.checkBoxUnspecified = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // timeGridControl
            // 
            resources.ApplyResources(this.timeGridControl, "timeGridControl");
            this.timeGridControl.Name = "timeGridControl";
            // 
            // dateGridControl
            // 
            resources.ApplyResources(this.dateGridControl, "dateGridControl");
            this.dateGridControl.Name = "dateGridControl";
            // 
            // checkBoxUnspecified
            // 
            resources.ApplyResources(this.checkBoxUnspecified, "checkBoxUnspecified");
            this.checkBoxUnspecified.Name = "checkBoxUnspecified";
            this.checkBoxUnspecified.UseVisualStyleBackColor = true;
            this.checkBoxUnspecified.CheckedChanged += new System.EventHandler(this.checkBoxUnspecified_CheckedChanged);
            // 
            // DateTimeForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.checkBoxUnspecified);
            this.Controls.Add(this.timeGridControl);
            this.Controls.Add(this.dateGridControl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateTimeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DateTimeForm_FormClosing);
            this.Load += new System.EventHandler(this.DateTimeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private DateGridControl dateGridControl;
        private TimeGridControl timeGridControl;
        private System.Windows.Forms.CheckBox checkBoxUnspecified;
    }
}
