namespace ValbeRix
{
	partial class NewTrendlogForm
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
			System.Windows.Forms.Label labelLogIntervalUnit;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewTrendlogForm));
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxInstNum = new System.Windows.Forms.CheckBox();
			this.numericUpDownInstNum = new System.Windows.Forms.NumericUpDown();
			this.labelObjName = new System.Windows.Forms.Label();
			this.textBoxObjName = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.checkBoxProfileName = new System.Windows.Forms.CheckBox();
			this.textBoxProfileName = new System.Windows.Forms.TextBox();
			this.checkBoxDescr = new System.Windows.Forms.CheckBox();
			this.textBoxDescr = new System.Windows.Forms.TextBox();
			this.numericUpDownBufferSize = new System.Windows.Forms.NumericUpDown();
			this.checkBoxBufferSize = new System.Windows.Forms.CheckBox();
			this.numericUpDownLogInterval = new System.Windows.Forms.NumericUpDown();
			this.checkBoxLogInterval = new System.Windows.Forms.CheckBox();
			this.checkBoxDevObjPropRef = new System.Windows.Forms.CheckBox();
			this.textBoxDevObjPropRef = new System.Windows.Forms.TextBox();
			this.buttonSelectDevObjPropRef = new System.Windows.Forms.Button();
			labelLogIntervalUnit = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBufferSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// labelLogIntervalUnit
			// 
			resources.ApplyResources(labelLogIntervalUnit, "labelLogIntervalUnit");
			labelLogIntervalUnit.Name = "labelLogIntervalUnit";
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
			this.numericUpDownInstNum.Maximum = new decimal(new int[] { 4194302, 0, 0, 0 });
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
			// numericUpDownBufferSize
			// 
			resources.ApplyResources(this.numericUpDownBufferSize, "numericUpDownBufferSize");
			this.numericUpDownBufferSize.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.numericUpDownBufferSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownBufferSize.Name = "numericUpDownBufferSize";
			this.numericUpDownBufferSize.Value = new decimal(new int[] { 200, 0, 0, 0 });
			// 
			// checkBoxBufferSize
			// 
			resources.ApplyResources(this.checkBoxBufferSize, "checkBoxBufferSize");
			this.checkBoxBufferSize.Checked = true;
			this.checkBoxBufferSize.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxBufferSize.Name = "checkBoxBufferSize";
			this.checkBoxBufferSize.UseVisualStyleBackColor = true;
			this.checkBoxBufferSize.CheckedChanged += new System.EventHandler(this.checkBoxBufferSize_CheckedChanged);
			// 
			// numericUpDownLogInterval
			// 
			this.numericUpDownLogInterval.DecimalPlaces = 2;
			resources.ApplyResources(this.numericUpDownLogInterval, "numericUpDownLogInterval");
			this.numericUpDownLogInterval.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.numericUpDownLogInterval.Name = "numericUpDownLogInterval";
			this.numericUpDownLogInterval.Value = new decimal(new int[] { 60, 0, 0, 0 });
			// 
			// checkBoxLogInterval
			// 
			resources.ApplyResources(this.checkBoxLogInterval, "checkBoxLogInterval");
			this.checkBoxLogInterval.Name = "checkBoxLogInterval";
			this.checkBoxLogInterval.UseVisualStyleBackColor = true;
			this.checkBoxLogInterval.CheckedChanged += new System.EventHandler(this.checkBoxLogInterval_CheckedChanged);
			// 
			// checkBoxDevObjPropRef
			// 
			resources.ApplyResources(this.checkBoxDevObjPropRef, "checkBoxDevObjPropRef");
			this.checkBoxDevObjPropRef.Checked = true;
			this.checkBoxDevObjPropRef.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDevObjPropRef.Name = "checkBoxDevObjPropRef";
			this.checkBoxDevObjPropRef.UseVisualStyleBackColor = true;
			this.checkBoxDevObjPropRef.CheckedChanged += new System.EventHandler(this.checkBoxDevObjPropRef_CheckedChanged);
			// 
			// textBoxDevObjPropRef
			// 
			resources.ApplyResources(this.textBoxDevObjPropRef, "textBoxDevObjPropRef");
			this.textBoxDevObjPropRef.Name = "textBoxDevObjPropRef";
			this.textBoxDevObjPropRef.ReadOnly = true;
			// 
			// buttonSelectDevObjPropRef
			// 
			resources.ApplyResources(this.buttonSelectDevObjPropRef, "buttonSelectDevObjPropRef");
			this.buttonSelectDevObjPropRef.Name = "buttonSelectDevObjPropRef";
			this.buttonSelectDevObjPropRef.UseVisualStyleBackColor = true;
			this.buttonSelectDevObjPropRef.Click += new System.EventHandler(this.buttonSelectDevObjPropRef_Click);
			// 
			// NewTrendlogForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.buttonSelectDevObjPropRef);
			this.Controls.Add(this.checkBoxDevObjPropRef);
			this.Controls.Add(this.textBoxDevObjPropRef);
			this.Controls.Add(labelLogIntervalUnit);
			this.Controls.Add(this.numericUpDownLogInterval);
			this.Controls.Add(this.checkBoxLogInterval);
			this.Controls.Add(this.numericUpDownBufferSize);
			this.Controls.Add(this.checkBoxBufferSize);
			this.Controls.Add(this.checkBoxProfileName);
			this.Controls.Add(this.textBoxProfileName);
			this.Controls.Add(this.checkBoxDescr);
			this.Controls.Add(this.textBoxDescr);
			this.Controls.Add(this.textBoxObjName);
			this.Controls.Add(this.labelObjName);
			this.Controls.Add(this.numericUpDownInstNum);
			this.Controls.Add(this.checkBoxInstNum);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewTrendlogForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.NewTrendlogForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBufferSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogInterval)).EndInit();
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
		private System.Windows.Forms.CheckBox checkBoxProfileName;
		private System.Windows.Forms.TextBox textBoxProfileName;
		private System.Windows.Forms.CheckBox checkBoxDescr;
		private System.Windows.Forms.TextBox textBoxDescr;
		private System.Windows.Forms.NumericUpDown numericUpDownBufferSize;
		private System.Windows.Forms.CheckBox checkBoxBufferSize;
		private System.Windows.Forms.NumericUpDown numericUpDownLogInterval;
		private System.Windows.Forms.CheckBox checkBoxLogInterval;
		private System.Windows.Forms.CheckBox checkBoxDevObjPropRef;
		private System.Windows.Forms.TextBox textBoxDevObjPropRef;
		private System.Windows.Forms.Button buttonSelectDevObjPropRef;
	}
}
