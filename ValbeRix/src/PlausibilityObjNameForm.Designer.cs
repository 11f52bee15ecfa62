namespace ValbeRix
{
  partial class PlausibilityObjNameForm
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
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.GroupBox groupBoxStructure;
      System.Windows.Forms.Label label1;
      System.Windows.Forms.GroupBox groupBoxDuplicates;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlausibilityObjNameForm));
      this.labelClipboard = new System.Windows.Forms.Label();
      this.groupBoxLenObjName = new System.Windows.Forms.GroupBox();
      this.numericUpDownLenObjName = new System.Windows.Forms.NumericUpDown();
      this.buttonCheckStructure = new System.Windows.Forms.Button();
      this.groupBoxValidDelimiterChars = new System.Windows.Forms.GroupBox();
      this.textBoxValidDelimiterChars = new System.Windows.Forms.TextBox();
      this.extGrid = new ALROREN.Controls.ExtGrid();
      this.groupBoxInvalidChars = new System.Windows.Forms.GroupBox();
      this.textBoxInvalidChars = new System.Windows.Forms.TextBox();
      this.textBoxObjNameMask = new System.Windows.Forms.TextBox();
      this.buttonPasteObjName = new System.Windows.Forms.Button();
      this.buttonCheckDuplicates = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOk = new System.Windows.Forms.Button();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      groupBoxStructure = new System.Windows.Forms.GroupBox();
      label1 = new System.Windows.Forms.Label();
      groupBoxDuplicates = new System.Windows.Forms.GroupBox();
      groupBoxStructure.SuspendLayout();
      this.groupBoxLenObjName.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLenObjName)).BeginInit();
      this.groupBoxValidDelimiterChars.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
      this.groupBoxInvalidChars.SuspendLayout();
      groupBoxDuplicates.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBoxStructure
      // 
      groupBoxStructure.Controls.Add(label1);
      groupBoxStructure.Controls.Add(this.labelClipboard);
      groupBoxStructure.Controls.Add(this.groupBoxLenObjName);
      groupBoxStructure.Controls.Add(this.buttonCheckStructure);
      groupBoxStructure.Controls.Add(this.groupBoxValidDelimiterChars);
      groupBoxStructure.Controls.Add(this.extGrid);
      groupBoxStructure.Controls.Add(this.groupBoxInvalidChars);
      groupBoxStructure.Controls.Add(this.textBoxObjNameMask);
      groupBoxStructure.Controls.Add(this.buttonPasteObjName);
      resources.ApplyResources(groupBoxStructure, "groupBoxStructure");
      groupBoxStructure.Name = "groupBoxStructure";
      groupBoxStructure.TabStop = false;
      // 
      // label1
      // 
      resources.ApplyResources(label1, "label1");
      label1.Name = "label1";
      // 
      // labelClipboard
      // 
      resources.ApplyResources(this.labelClipboard, "labelClipboard");
      this.labelClipboard.Name = "labelClipboard";
      // 
      // groupBoxLenObjName
      // 
      this.groupBoxLenObjName.Controls.Add(this.numericUpDownLenObjName);
      resources.ApplyResources(this.groupBoxLenObjName, "groupBoxLenObjName");
      this.groupBoxLenObjName.Name = "groupBoxLenObjName";
      this.groupBoxLenObjName.TabStop = false;
      // 
      // numericUpDownLenObjName
      // 
      resources.ApplyResources(this.numericUpDownLenObjName, "numericUpDownLenObjName");
      this.numericUpDownLenObjName.Name = "numericUpDownLenObjName";
      this.numericUpDownLenObjName.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownLenObjName.ValueChanged += new System.EventHandler(this.numericUpDownLenObjName_ValueChanged);
      // 
      // buttonCheckStructure
      // 
      resources.ApplyResources(this.buttonCheckStructure, "buttonCheckStructure");
      this.buttonCheckStructure.Name = "buttonCheckStructure";
      this.buttonCheckStructure.UseVisualStyleBackColor = true;
      this.buttonCheckStructure.Click += new System.EventHandler(this.buttonCheckStructure_Click);
      // 
      // groupBoxValidDelimiterChars
      // 
      this.groupBoxValidDelimiterChars.Controls.Add(this.textBoxValidDelimiterChars);
      resources.ApplyResources(this.groupBoxValidDelimiterChars, "groupBoxValidDelimiterChars");
      this.groupBoxValidDelimiterChars.Name = "groupBoxValidDelimiterChars";
      this.groupBoxValidDelimiterChars.TabStop = false;
      // 
      // textBoxValidDelimiterChars
      // 
      resources.ApplyResources(this.textBoxValidDelimiterChars, "textBoxValidDelimiterChars");
      this.textBoxValidDelimiterChars.Name = "textBoxValidDelimiterChars";
      // 
      // extGrid
      // 
      resources.ApplyResources(this.extGrid, "extGrid");
      this.extGrid.Name = "extGrid";
      this.extGrid.RowMode = true;
      this.extGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.extGrid_AfterCommitEdit);
      // 
      // groupBoxInvalidChars
      // 
      this.groupBoxInvalidChars.Controls.Add(this.textBoxInvalidChars);
      resources.ApplyResources(this.groupBoxInvalidChars, "groupBoxInvalidChars");
      this.groupBoxInvalidChars.Name = "groupBoxInvalidChars";
      this.groupBoxInvalidChars.TabStop = false;
      // 
      // textBoxInvalidChars
      // 
      resources.ApplyResources(this.textBoxInvalidChars, "textBoxInvalidChars");
      this.textBoxInvalidChars.Name = "textBoxInvalidChars";
      // 
      // textBoxObjNameMask
      // 
      resources.ApplyResources(this.textBoxObjNameMask, "textBoxObjNameMask");
      this.textBoxObjNameMask.Name = "textBoxObjNameMask";
      this.textBoxObjNameMask.ReadOnly = true;
      // 
      // buttonPasteObjName
      // 
      this.buttonPasteObjName.Image = global::ValbeRix.Properties.Resources.Paste1;
      resources.ApplyResources(this.buttonPasteObjName, "buttonPasteObjName");
      this.buttonPasteObjName.Name = "buttonPasteObjName";
      this.buttonPasteObjName.UseVisualStyleBackColor = true;
      this.buttonPasteObjName.Click += new System.EventHandler(this.buttonPasteObjName_Click);
      // 
      // groupBoxDuplicates
      // 
      groupBoxDuplicates.Controls.Add(this.buttonCheckDuplicates);
      resources.ApplyResources(groupBoxDuplicates, "groupBoxDuplicates");
      groupBoxDuplicates.Name = "groupBoxDuplicates";
      groupBoxDuplicates.TabStop = false;
      // 
      // buttonCheckDuplicates
      // 
      resources.ApplyResources(this.buttonCheckDuplicates, "buttonCheckDuplicates");
      this.buttonCheckDuplicates.Name = "buttonCheckDuplicates";
      this.buttonCheckDuplicates.UseVisualStyleBackColor = true;
      this.buttonCheckDuplicates.Click += new System.EventHandler(this.buttonCheckDuplicates_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // buttonOk
      // 
      this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.buttonOk, "buttonOk");
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.UseVisualStyleBackColor = true;
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // PlausibilityObjNameForm
      // 
      this.AcceptButton = this.buttonOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(groupBoxDuplicates);
      this.Controls.Add(groupBoxStructure);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PlausibilityObjNameForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlausibilityObjNameForm_FormClosing);
      this.Load += new System.EventHandler(this.PlausibilityObjNameForm_Load);
      groupBoxStructure.ResumeLayout(false);
      groupBoxStructure.PerformLayout();
      this.groupBoxLenObjName.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLenObjName)).EndInit();
      this.groupBoxValidDelimiterChars.ResumeLayout(false);
      this.groupBoxValidDelimiterChars.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
      this.groupBoxInvalidChars.ResumeLayout(false);
      this.groupBoxInvalidChars.PerformLayout();
      groupBoxDuplicates.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.GroupBox groupBoxLenObjName;
    private System.Windows.Forms.NumericUpDown numericUpDownLenObjName;
    private System.Windows.Forms.GroupBox groupBoxValidDelimiterChars;
    private System.Windows.Forms.TextBox textBoxValidDelimiterChars;
    private System.Windows.Forms.GroupBox groupBoxInvalidChars;
    private System.Windows.Forms.TextBox textBoxInvalidChars;
    private System.Windows.Forms.Button buttonPasteObjName;
    private System.Windows.Forms.TextBox textBoxObjNameMask;
    private System.Windows.Forms.ToolTip toolTip;
    private ALROREN.Controls.ExtGrid extGrid;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.Button buttonCheckStructure;
    private System.Windows.Forms.Button buttonCheckDuplicates;
    private System.Windows.Forms.Label labelClipboard;
  }
}
