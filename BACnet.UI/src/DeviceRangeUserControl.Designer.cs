namespace BACnet.UI
{
    partial class DeviceRangeUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceRangeUserControl));
			this.labelDeviceIdFrom = new System.Windows.Forms.Label();
			this.labelDeviceIdTo = new System.Windows.Forms.Label();
			this.numericUpDownDeviceIdFrom = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownDeviceIdTo = new System.Windows.Forms.NumericUpDown();
			this.checkBoxVendor = new System.Windows.Forms.CheckBox();
			this.checkBoxDeviceId = new System.Windows.Forms.CheckBox();
			this.iGridVendor = new TenTec.Windows.iGridLib.iGrid();
			this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.comboBoxFilter = new System.Windows.Forms.ComboBox();
			this.checkBoxFilterActive = new System.Windows.Forms.CheckBox();
			this.buttonFilterEdit = new System.Windows.Forms.Button();
			this.buttonNoVendor = new System.Windows.Forms.Button();
			this.checkBoxScan = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceIdFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceIdTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iGridVendor)).BeginInit();
			this.SuspendLayout();
			// 
			// labelDeviceIdFrom
			// 
			resources.ApplyResources(this.labelDeviceIdFrom, "labelDeviceIdFrom");
			this.labelDeviceIdFrom.Name = "labelDeviceIdFrom";
			// 
			// labelDeviceIdTo
			// 
			resources.ApplyResources(this.labelDeviceIdTo, "labelDeviceIdTo");
			this.labelDeviceIdTo.Name = "labelDeviceIdTo";
			// 
			// numericUpDownDeviceIdFrom
			// 
			resources.ApplyResources(this.numericUpDownDeviceIdFrom, "numericUpDownDeviceIdFrom");
			this.numericUpDownDeviceIdFrom.Maximum = new decimal(new int[] {
            4194303,
            0,
            0,
            0});
			this.numericUpDownDeviceIdFrom.Name = "numericUpDownDeviceIdFrom";
			this.numericUpDownDeviceIdFrom.ValueChanged += new System.EventHandler(this.numericUpDownFrom_ValueChanged);
			// 
			// numericUpDownDeviceIdTo
			// 
			resources.ApplyResources(this.numericUpDownDeviceIdTo, "numericUpDownDeviceIdTo");
			this.numericUpDownDeviceIdTo.Maximum = new decimal(new int[] {
            4194303,
            0,
            0,
            0});
			this.numericUpDownDeviceIdTo.Name = "numericUpDownDeviceIdTo";
			this.numericUpDownDeviceIdTo.Value = new decimal(new int[] {
            4194303,
            0,
            0,
            0});
			this.numericUpDownDeviceIdTo.ValueChanged += new System.EventHandler(this.numericUpDownTo_ValueChanged);
			// 
			// checkBoxVendor
			// 
			resources.ApplyResources(this.checkBoxVendor, "checkBoxVendor");
			this.checkBoxVendor.Name = "checkBoxVendor";
			this.checkBoxVendor.UseVisualStyleBackColor = true;
			this.checkBoxVendor.CheckedChanged += new System.EventHandler(this.checkBoxVendor_CheckedChanged);
			// 
			// checkBoxDeviceId
			// 
			resources.ApplyResources(this.checkBoxDeviceId, "checkBoxDeviceId");
			this.checkBoxDeviceId.Name = "checkBoxDeviceId";
			this.checkBoxDeviceId.UseVisualStyleBackColor = true;
			this.checkBoxDeviceId.CheckedChanged += new System.EventHandler(this.checkBoxDeviceId_CheckedChanged);
			// 
			// iGridVendor
			// 
			resources.ApplyResources(this.iGridVendor, "iGridVendor");
			this.iGridVendor.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
			this.iGridVendor.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
			this.iGridVendor.ForeColor = System.Drawing.SystemColors.WindowText;
			this.iGridVendor.Header.Height = ((int)(resources.GetObject("iGridVendor.Header.Height")));
			this.iGridVendor.Name = "iGridVendor";
			this.iGridVendor.RowTextCol.CellStyle = this.iGrid1RowTextColCellStyle;
			this.iGridVendor.SingleClickEdit = true;
			this.iGridVendor.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.iGridVendor.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.iGridVendor_AfterCommitEdit);
            // 
            // comboBoxFilter
            // 
            resources.ApplyResources(this.comboBoxFilter, "comboBoxFilter");
			this.comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFilter.FormattingEnabled = true;
			this.comboBoxFilter.Name = "comboBoxFilter";
			this.comboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter_SelectedIndexChanged);
			// 
			// checkBoxFilterActive
			// 
			resources.ApplyResources(this.checkBoxFilterActive, "checkBoxFilterActive");
			this.checkBoxFilterActive.Name = "checkBoxFilterActive";
			this.checkBoxFilterActive.UseVisualStyleBackColor = true;
			this.checkBoxFilterActive.CheckedChanged += new System.EventHandler(this.checkBoxFilterActive_CheckedChanged);
			// 
			// buttonFilterEdit
			// 
			resources.ApplyResources(this.buttonFilterEdit, "buttonFilterEdit");
			this.buttonFilterEdit.Name = "buttonFilterEdit";
			this.buttonFilterEdit.UseVisualStyleBackColor = true;
			this.buttonFilterEdit.Click += new System.EventHandler(this.buttonFilterEdit_Click);
			// 
			// buttonNoVendor
			// 
			resources.ApplyResources(this.buttonNoVendor, "buttonNoVendor");
			this.buttonNoVendor.Name = "buttonNoVendor";
			this.buttonNoVendor.UseVisualStyleBackColor = true;
			this.buttonNoVendor.Click += new System.EventHandler(this.buttonNoVendor_Click);
			// 
			// checkBoxScan
			// 
			resources.ApplyResources(this.checkBoxScan, "checkBoxScan");
			this.checkBoxScan.Name = "checkBoxScan";
			this.checkBoxScan.UseVisualStyleBackColor = true;
			this.checkBoxScan.CheckedChanged += new System.EventHandler(this.checkBoxScan_CheckedChanged);
			// 
			// DeviceRangeUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxScan);
			this.Controls.Add(this.buttonNoVendor);
			this.Controls.Add(this.buttonFilterEdit);
			this.Controls.Add(this.checkBoxFilterActive);
			this.Controls.Add(this.comboBoxFilter);
			this.Controls.Add(this.iGridVendor);
			this.Controls.Add(this.checkBoxDeviceId);
			this.Controls.Add(this.checkBoxVendor);
			this.Controls.Add(this.numericUpDownDeviceIdTo);
			this.Controls.Add(this.numericUpDownDeviceIdFrom);
			this.Controls.Add(this.labelDeviceIdTo);
			this.Controls.Add(this.labelDeviceIdFrom);
			this.Name = "DeviceRangeUserControl";
			this.Load += new System.EventHandler(this.DeviceRangeUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceIdFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceIdTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iGridVendor)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDeviceIdFrom;
        private System.Windows.Forms.Label labelDeviceIdTo;
        private System.Windows.Forms.NumericUpDown numericUpDownDeviceIdFrom;
        private System.Windows.Forms.NumericUpDown numericUpDownDeviceIdTo;
        private System.Windows.Forms.CheckBox checkBoxVendor;
        private System.Windows.Forms.CheckBox checkBoxDeviceId;
        private TenTec.Windows.iGridLib.iGrid iGridVendor;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
        internal System.Windows.Forms.ComboBox comboBoxFilter;
        internal System.Windows.Forms.CheckBox checkBoxFilterActive;
        private System.Windows.Forms.Button buttonFilterEdit;
        private System.Windows.Forms.Button buttonNoVendor;
        internal System.Windows.Forms.CheckBox checkBoxScan;
    }
}
