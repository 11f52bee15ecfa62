namespace ValbeRix
{
    partial class StructuredViewWatchlistForm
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StructuredViewWatchlistForm));
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.contextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSelectInTree = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.structuredViewTreeViewUC = new ValbeRix.StructuredView.StructuredViewTreeViewUC();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.contextMenuStripGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // extGrid
            // 
            this.extGrid.ContextMenuStrip = this.contextMenuStripGrid;
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.ImageList = this.imageListGrid;
            this.extGrid.Name = "extGrid";
            this.extGrid.ReadOnly = true;
            this.extGrid.RowMode = true;
            this.extGrid.RequestCellToolTipText += new TenTec.Windows.iGridLib.iGRequestCellToolTipTextEventHandler(this.extGrid_RequestCellToolTipText);
            // 
            // contextMenuStripGrid
            // 
            this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectInTree});
            this.contextMenuStripGrid.Name = "contextMenuStripGrid";
            resources.ApplyResources(this.contextMenuStripGrid, "contextMenuStripGrid");
            this.contextMenuStripGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGrid_Opening);
            // 
            // toolStripMenuItemSelectInTree
            // 
            this.toolStripMenuItemSelectInTree.Name = "toolStripMenuItemSelectInTree";
            resources.ApplyResources(this.toolStripMenuItemSelectInTree, "toolStripMenuItemSelectInTree");
            this.toolStripMenuItemSelectInTree.Click += new System.EventHandler(this.toolStripMenuItemSelectInTree_Click);
            // 
            // imageListGrid
            // 
            this.imageListGrid.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListGrid, "imageListGrid");
            this.imageListGrid.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.structuredViewTreeViewUC);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.extGrid);
            // 
            // structuredViewTreeViewUC
            // 
            resources.ApplyResources(this.structuredViewTreeViewUC, "structuredViewTreeViewUC");
            this.structuredViewTreeViewUC.Name = "structuredViewTreeViewUC";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Spring = true;
            // 
            // StructuredViewWatchlistForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.MinimizeBox = false;
            this.Name = "StructuredViewWatchlistForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StructuredViewWatchlistForm_FormClosing);
            this.Load += new System.EventHandler(this.StructuredViewWatchlistForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.contextMenuStripGrid.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ALROREN.Controls.ExtGrid extGrid;
        private System.Windows.Forms.ImageList imageListGrid;
        private System.Windows.Forms.SplitContainer splitContainer;
        private StructuredView.StructuredViewTreeViewUC structuredViewTreeViewUC;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGrid;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectInTree;
    }
}
