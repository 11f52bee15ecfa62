namespace ValbeRix
{
    partial class PlausibilityCovIncrementResultForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlausibilityCovIncrementResultForm));
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.labelCovIncrement = new System.Windows.Forms.Label();
            this.groupBoxCovIncrement = new System.Windows.Forms.GroupBox();
            this.buttonPrint = new System.Windows.Forms.Button();
            System.Windows.Forms.Label labelCovIncrementCompare;
            labelCovIncrementCompare = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.groupBoxCovIncrement.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCovIncrementCompare
            // 
            resources.ApplyResources(labelCovIncrementCompare, "labelCovIncrementCompare");
            labelCovIncrementCompare.Name = "labelCovIncrementCompare";
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // extGrid
            // 
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            // 
            // labelCovIncrement
            // 
            resources.ApplyResources(this.labelCovIncrement, "labelCovIncrement");
            this.labelCovIncrement.Name = "labelCovIncrement";
            // 
            // groupBoxCovIncrement
            // 
            resources.ApplyResources(this.groupBoxCovIncrement, "groupBoxCovIncrement");
            this.groupBoxCovIncrement.Controls.Add(labelCovIncrementCompare);
            this.groupBoxCovIncrement.Controls.Add(this.labelCovIncrement);
            this.groupBoxCovIncrement.Name = "groupBoxCovIncrement";
            this.groupBoxCovIncrement.TabStop = false;
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // PlausibilityCovIncrementResultForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.groupBoxCovIncrement);
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonExport);
            this.MinimizeBox = false;
            this.Name = "PlausibilityCovIncrementResultForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlausibilityCovIncrementResultForm_FormClosing);
            this.Load += new System.EventHandler(this.PlausibilityResultForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.groupBoxCovIncrement.ResumeLayout(false);
            this.groupBoxCovIncrement.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonClose;
        private ALROREN.Controls.ExtGrid extGrid;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
        private System.Windows.Forms.Label labelCovIncrement;
        private System.Windows.Forms.GroupBox groupBoxCovIncrement;
        private System.Windows.Forms.Button buttonPrint;
    }
}
