namespace ValbeRix
{
    partial class NewEventEnrollmentForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewEventEnrollmentForm));
            this.labelObjPropRef = new System.Windows.Forms.Label();
            this.labelEventParameters = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxInstNum = new System.Windows.Forms.CheckBox();
            this.numericUpDownInstNum = new System.Windows.Forms.NumericUpDown();
            this.labelObjName = new System.Windows.Forms.Label();
            this.textBoxObjName = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.comboBoxEventParameters = new System.Windows.Forms.ComboBox();
            this.buttonSelectObjPropRef = new System.Windows.Forms.Button();
            this.textBoxObjPropRef = new System.Windows.Forms.TextBox();
            this.checkBoxProfileName = new System.Windows.Forms.CheckBox();
            this.textBoxProfileName = new System.Windows.Forms.TextBox();
            this.checkBoxDescr = new System.Windows.Forms.CheckBox();
            this.textBoxDescr = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelObjPropRef
            // 
            resources.ApplyResources(this.labelObjPropRef, "labelObjPropRef");
            this.labelObjPropRef.Name = "labelObjPropRef";
            // 
            // labelEventParameters
            // 
            resources.ApplyResources(this.labelEventParameters, "labelEventParameters");
            this.labelEventParameters.Name = "labelEventParameters";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxInstNum
            // 
            resources.ApplyResources(this.checkBoxInstNum, "checkBoxInstNum");
            this.checkBoxInstNum.Name = "checkBoxInstNum";
            this.checkBoxInstNum.UseVisualStyleBackColor = true;
            this.checkBoxInstNum.CheckedChanged += new System.EventHandler(this.checkBoxInstNum_CheckedChanged);
            // 
            // numericUpDownInstNum
            // 
            resources.ApplyResources(this.numericUpDownInstNum, "numericUpDownInstNum");
            this.numericUpDownInstNum.Maximum = new decimal(new int[] {
            4194302,
            0,
            0,
            0});
            this.numericUpDownInstNum.Name = "numericUpDownInstNum";
            // 
            // labelObjName
            // 
            resources.ApplyResources(this.labelObjName, "labelObjName");
            this.labelObjName.Name = "labelObjName";
            // 
            // textBoxObjName
            // 
            resources.ApplyResources(this.textBoxObjName, "textBoxObjName");
            this.textBoxObjName.Name = "textBoxObjName";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // comboBoxEventParameters
            // 
            this.comboBoxEventParameters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventParameters.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEventParameters, "comboBoxEventParameters");
            this.comboBoxEventParameters.Name = "comboBoxEventParameters";
            // 
            // buttonSelectObjPropRef
            // 
            resources.ApplyResources(this.buttonSelectObjPropRef, "buttonSelectObjPropRef");
            this.buttonSelectObjPropRef.Name = "buttonSelectObjPropRef";
            this.buttonSelectObjPropRef.UseVisualStyleBackColor = true;
            this.buttonSelectObjPropRef.Click += new System.EventHandler(this.buttonSelectObjPropRef_Click);
            // 
            // textBoxObjPropRef
            // 
            resources.ApplyResources(this.textBoxObjPropRef, "textBoxObjPropRef");
            this.textBoxObjPropRef.Name = "textBoxObjPropRef";
            this.textBoxObjPropRef.ReadOnly = true;
            // 
            // checkBoxProfileName
            // 
            resources.ApplyResources(this.checkBoxProfileName, "checkBoxProfileName");
            this.checkBoxProfileName.Name = "checkBoxProfileName";
            this.checkBoxProfileName.UseVisualStyleBackColor = true;
            this.checkBoxProfileName.CheckedChanged += new System.EventHandler(this.checkBoxProfileName_CheckedChanged);
            // 
            // textBoxProfileName
            // 
            resources.ApplyResources(this.textBoxProfileName, "textBoxProfileName");
            this.textBoxProfileName.Name = "textBoxProfileName";
            // 
            // checkBoxDescr
            // 
            resources.ApplyResources(this.checkBoxDescr, "checkBoxDescr");
            this.checkBoxDescr.Name = "checkBoxDescr";
            this.checkBoxDescr.UseVisualStyleBackColor = true;
            this.checkBoxDescr.CheckedChanged += new System.EventHandler(this.checkBoxDescr_CheckedChanged);
            // 
            // textBoxDescr
            // 
            resources.ApplyResources(this.textBoxDescr, "textBoxDescr");
            this.textBoxDescr.Name = "textBoxDescr";
            // 
            // NewEventEnrollmentForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.checkBoxProfileName);
            this.Controls.Add(this.textBoxProfileName);
            this.Controls.Add(this.checkBoxDescr);
            this.Controls.Add(this.textBoxDescr);
            this.Controls.Add(this.labelEventParameters);
            this.Controls.Add(this.comboBoxEventParameters);
            this.Controls.Add(this.labelObjPropRef);
            this.Controls.Add(this.buttonSelectObjPropRef);
            this.Controls.Add(this.textBoxObjPropRef);
            this.Controls.Add(this.textBoxObjName);
            this.Controls.Add(this.labelObjName);
            this.Controls.Add(this.numericUpDownInstNum);
            this.Controls.Add(this.checkBoxInstNum);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewEventEnrollmentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.NewEventEnrollmentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxInstNum;
        private System.Windows.Forms.NumericUpDown numericUpDownInstNum;
        private System.Windows.Forms.Label labelObjName;
        private System.Windows.Forms.TextBox textBoxObjName;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ComboBox comboBoxEventParameters;
        private System.Windows.Forms.Button buttonSelectObjPropRef;
        private System.Windows.Forms.TextBox textBoxObjPropRef;
        private System.Windows.Forms.Label labelObjPropRef;
        private System.Windows.Forms.Label labelEventParameters;
        private System.Windows.Forms.CheckBox checkBoxProfileName;
        private System.Windows.Forms.TextBox textBoxProfileName;
        private System.Windows.Forms.CheckBox checkBoxDescr;
        private System.Windows.Forms.TextBox textBoxDescr;
    }
}
