namespace BACnet.UI
{
    partial class ErrorForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorForm));
            this.buttonClose = new System.Windows.Forms.Button();
            this.iGrid = new TenTec.Windows.iGridLib.iGrid();
            this.buttonExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.iGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // iGrid
            // 
            resources.ApplyResources(this.iGrid, "iGrid");
            this.iGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.iGrid.Header.Height = ((int)(resources.GetObject("iGrid.Header.Height")));
            this.iGrid.Name = "iGrid";
            this.iGrid.SingleClickEdit = true;
            this.iGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // ErrorForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.iGrid);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "ErrorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ErrorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonClose;
        private TenTec.Windows.iGridLib.iGrid iGrid;
        private System.Windows.Forms.Button buttonExport;
    }
}
