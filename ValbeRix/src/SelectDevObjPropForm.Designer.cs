namespace ValbeRix
{
	partial class SelectDevObjPropForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDevObjPropForm));
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.extGrid = new ALROREN.Controls.ExtGrid();
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// treeView
			// 
			this.treeView.HideSelection = false;
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.ImageList = this.imageListTree;
			this.treeView.Name = "treeView";
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// 
			// imageListTree
			// 
			this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageListTree, "imageListTree");
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// extGrid
			// 
			this.extGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
			resources.ApplyResources(this.extGrid, "extGrid");
			this.extGrid.Name = "extGrid";
			this.extGrid.RowMode = true;
			this.extGrid.SelectionChanged += new System.EventHandler(this.extGrid_SelectionChanged);
			// 
			// SelectDevObjPropForm
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.extGrid);
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectDevObjPropForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectDevObjPropForm_FormClosing);
			this.Load += new System.EventHandler(this.SelectDevObjPropForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TreeView treeView;
		private ALROREN.Controls.ExtGrid extGrid;
		private System.Windows.Forms.ImageList imageListTree;
	}
}
