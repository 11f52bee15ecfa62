namespace ValbeRix
{
    partial class FindReplaceFilterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindReplaceFilterForm));
            this.labelObjType = new System.Windows.Forms.Label();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.comboBoxObjType = new System.Windows.Forms.ComboBox();
            this.comboBoxProperty = new System.Windows.Forms.ComboBox();
            this.labelProperty = new System.Windows.Forms.Label();
            this.comboBoxComparisonOperator = new System.Windows.Forms.ComboBox();
            this.labelComparisonOperator = new System.Windows.Forms.Label();
            this.labelCurValue = new System.Windows.Forms.Label();
            this.labelNewValue = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelCurValue = new System.Windows.Forms.Panel();
            this.panelNewValue = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelObjType
            // 
            resources.ApplyResources(this.labelObjType, "labelObjType");
            this.labelObjType.Name = "labelObjType";
            // 
            // buttonSearch
            // 
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // comboBoxObjType
            // 
            this.comboBoxObjType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxObjType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxObjType, "comboBoxObjType");
            this.comboBoxObjType.Name = "comboBoxObjType";
            this.comboBoxObjType.Sorted = true;
            this.comboBoxObjType.SelectedIndexChanged += new System.EventHandler(this.comboBoxObjType_SelectedIndexChanged);
            // 
            // comboBoxProperty
            // 
            this.comboBoxProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProperty.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxProperty, "comboBoxProperty");
            this.comboBoxProperty.Name = "comboBoxProperty";
            this.comboBoxProperty.Sorted = true;
            this.comboBoxProperty.SelectedIndexChanged += new System.EventHandler(this.comboBoxProperty_SelectedIndexChanged);
            // 
            // labelProperty
            // 
            resources.ApplyResources(this.labelProperty, "labelProperty");
            this.labelProperty.Name = "labelProperty";
            // 
            // comboBoxComparisonOperator
            // 
            this.comboBoxComparisonOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComparisonOperator.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxComparisonOperator, "comboBoxComparisonOperator");
            this.comboBoxComparisonOperator.Name = "comboBoxComparisonOperator";
            this.comboBoxComparisonOperator.SelectedIndexChanged += new System.EventHandler(this.comboBoxComparisonOperator_SelectedIndexChanged);
            // 
            // labelComparisonOperator
            // 
            resources.ApplyResources(this.labelComparisonOperator, "labelComparisonOperator");
            this.labelComparisonOperator.Name = "labelComparisonOperator";
            // 
            // labelCurValue
            // 
            resources.ApplyResources(this.labelCurValue, "labelCurValue");
            this.labelCurValue.Name = "labelCurValue";
            // 
            // labelNewValue
            // 
            resources.ApplyResources(this.labelNewValue, "labelNewValue");
            this.labelNewValue.Name = "labelNewValue";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // panelCurValue
            // 
            resources.ApplyResources(this.panelCurValue, "panelCurValue");
            this.panelCurValue.Name = "panelCurValue";
            // 
            // panelNewValue
            // 
            resources.ApplyResources(this.panelNewValue, "panelNewValue");
            this.panelNewValue.Name = "panelNewValue";
            // 
            // FindReplaceFilterForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNewValue);
            this.Controls.Add(this.panelCurValue);
            this.Controls.Add(this.labelNewValue);
            this.Controls.Add(this.labelCurValue);
            this.Controls.Add(this.comboBoxComparisonOperator);
            this.Controls.Add(this.labelComparisonOperator);
            this.Controls.Add(this.comboBoxProperty);
            this.Controls.Add(this.labelProperty);
            this.Controls.Add(this.comboBoxObjType);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.labelObjType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindReplaceFilterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FindReplaceFilterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelObjType;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ComboBox comboBoxObjType;
        private System.Windows.Forms.ComboBox comboBoxProperty;
        private System.Windows.Forms.Label labelProperty;
        private System.Windows.Forms.ComboBox comboBoxComparisonOperator;
        private System.Windows.Forms.Label labelComparisonOperator;
        private System.Windows.Forms.Label labelCurValue;
        private System.Windows.Forms.Label labelNewValue;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel panelNewValue;
        private System.Windows.Forms.Panel panelCurValue;
    }
}
