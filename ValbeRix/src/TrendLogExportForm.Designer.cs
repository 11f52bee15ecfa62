namespace ValbeRix
{
    partial class TrendLogExportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrendLogExportForm));
            this.buttonClose = new System.Windows.Forms.Button();
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNo = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
            this.buttonAll = new System.Windows.Forms.Button();
            this.buttonNo = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelSelected = new System.Windows.Forms.Label();
            this.checkBoxObjNameInFileName = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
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
            this.extGrid.ContextMenuStrip = this.contextMenuStrip;
            this.extGrid.ImageList = this.imageListGrid;
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            this.extGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.extGrid.SingleClickEdit = true;
            this.extGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.extGrid_AfterCommitEdit);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAll,
            this.toolStripMenuItemNo});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // toolStripMenuItemAll
            // 
            this.toolStripMenuItemAll.Name = "toolStripMenuItemAll";
            resources.ApplyResources(this.toolStripMenuItemAll, "toolStripMenuItemAll");
            this.toolStripMenuItemAll.Click += new System.EventHandler(this.toolStripMenuItemAll_Click);
            // 
            // toolStripMenuItemNo
            // 
            this.toolStripMenuItemNo.Name = "toolStripMenuItemNo";
            resources.ApplyResources(this.toolStripMenuItemNo, "toolStripMenuItemNo");
            this.toolStripMenuItemNo.Click += new System.EventHandler(this.toolStripMenuItemNo_Click);
            // 
            // imageListGrid
            // 
            this.imageListGrid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGrid.ImageStream")));
            this.imageListGrid.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGrid.Images.SetKeyName(0, "Ok_Green_16.png");
            // 
            // buttonAll
            // 
            resources.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
            // 
            // buttonNo
            // 
            resources.ApplyResources(this.buttonNo, "buttonNo");
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // labelCount
            // 
            resources.ApplyResources(this.labelCount, "labelCount");
            this.labelCount.Name = "labelCount";
            // 
            // labelSelected
            // 
            resources.ApplyResources(this.labelSelected, "labelSelected");
            this.labelSelected.Name = "labelSelected";
            // 
            // checkBoxObjNameInFileName
            // 
            resources.ApplyResources(this.checkBoxObjNameInFileName, "checkBoxObjNameInFileName");
            this.checkBoxObjNameInFileName.Name = "checkBoxObjNameInFileName";
            this.checkBoxObjNameInFileName.UseVisualStyleBackColor = true;
            // 
            // TrendLogExportForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxObjNameInFileName);
            this.Controls.Add(this.labelSelected);
            this.Controls.Add(label3);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(label1);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "TrendLogExportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrendLogExportForm_FormClosing);
            this.Load += new System.EventHandler(this.TrendLogExportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private ALROREN.Controls.ExtGrid extGrid;
        private System.Windows.Forms.Button buttonAll;
        private System.Windows.Forms.Button buttonNo;
        private System.Windows.Forms.ImageList imageListGrid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNo;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label labelSelected;
        private System.Windows.Forms.CheckBox checkBoxObjNameInFileName;
    }
}
