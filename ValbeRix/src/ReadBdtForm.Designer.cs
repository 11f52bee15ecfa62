namespace ValbeRix
{
	partial class ReadBdtForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadBdtForm));
			this.buttonClose = new System.Windows.Forms.Button();
			this.extGrid = new ALROREN.Controls.ExtGrid();
			this.contextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonExport = new System.Windows.Forms.Button();
			this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.treeViewDevices = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.toolStripMenuItemSelectInTree = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
			this.contextMenuStripGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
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
			this.extGrid.ContextMenuStrip = this.contextMenuStripGrid;
			resources.ApplyResources(this.extGrid, "extGrid");
			this.extGrid.Name = "extGrid";
			this.extGrid.RowMode = true;
			// 
			// contextMenuStripGrid
			// 
			this.contextMenuStripGrid.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemAdd,
			this.toolStripMenuItemDelete,
			this.toolStripSeparator1,
			this.toolStripMenuItemSelectInTree});
			this.contextMenuStripGrid.Name = "contextMenuStripGrid";
			resources.ApplyResources(this.contextMenuStripGrid, "contextMenuStripGrid");
			this.contextMenuStripGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGrid_Opening);
			// 
			// toolStripMenuItemAdd
			// 
			this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
			resources.ApplyResources(this.toolStripMenuItemAdd, "toolStripMenuItemAdd");
			this.toolStripMenuItemAdd.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
			// 
			// toolStripMenuItemDelete
			// 
			this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
			resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
			this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
			// 
			// buttonPrint
			// 
			resources.ApplyResources(this.buttonPrint, "buttonPrint");
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonExport
			// 
			resources.ApplyResources(this.buttonExport, "buttonExport");
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// splitContainer
			// 
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.treeViewDevices);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.extGrid);
			// 
			// treeViewDevices
			// 
			resources.ApplyResources(this.treeViewDevices, "treeViewDevices");
			this.treeViewDevices.HideSelection = false;
			this.treeViewDevices.ImageList = this.imageListTree;
			this.treeViewDevices.ItemHeight = 19;
			this.treeViewDevices.Name = "treeViewDevices";
			this.treeViewDevices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDevices_AfterSelect);
			// 
			// imageListTree
			// 
			this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageListTree, "imageListTree");
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolStripMenuItemSelectInTree
			// 
			this.toolStripMenuItemSelectInTree.Name = "toolStripMenuItemSelectInTree";
			resources.ApplyResources(this.toolStripMenuItemSelectInTree, "toolStripMenuItemSelectInTree");
			this.toolStripMenuItemSelectInTree.Click += new System.EventHandler(this.toolStripMenuItemSelectInTree_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// ReadBdtForm
			// 
			this.AcceptButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.buttonExport);
			this.Controls.Add(this.buttonClose);
			this.MinimizeBox = false;
			this.Name = "ReadBdtForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReadBdtForm_FormClosing);
			this.Load += new System.EventHandler(this.ReadBdtForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
			this.contextMenuStripGrid.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button buttonClose;
		private ALROREN.Controls.ExtGrid extGrid;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button buttonExport;
		private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripGrid;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.TreeView treeViewDevices;
		private System.Windows.Forms.ImageList imageListTree;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectInTree;
	}
}
