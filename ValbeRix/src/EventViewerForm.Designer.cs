namespace ValbeRix
{
    partial class EventViewerForm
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventViewerForm));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelObjId = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCSVExport = new System.Windows.Forms.ToolStripButton();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.treeViewDevices = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.extGridEvents = new ALROREN.Controls.ExtGrid();
			this.contextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemAckAlarm = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAckAlarmToOffNormal = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAckAlarmToFault = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAckAlarmToNormal = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemAckAlarmAll = new System.Windows.Forms.ToolStripMenuItem();
			this.extGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.extGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
			this.extGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.statusStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.extGridEvents)).BeginInit();
			this.contextMenuStripGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelObjId,
            this.toolStripStatusLabelInfo,
            this.toolStripStatusLabelCount});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			// 
			// toolStripStatusLabelObjId
			// 
			this.toolStripStatusLabelObjId.Name = "toolStripStatusLabelObjId";
			resources.ApplyResources(this.toolStripStatusLabelObjId, "toolStripStatusLabelObjId");
			this.toolStripStatusLabelObjId.Spring = true;
			// 
			// toolStripStatusLabelInfo
			// 
			this.toolStripStatusLabelInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
			resources.ApplyResources(this.toolStripStatusLabelInfo, "toolStripStatusLabelInfo");
			// 
			// toolStripStatusLabelCount
			// 
			this.toolStripStatusLabelCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripStatusLabelCount.Name = "toolStripStatusLabelCount";
			resources.ApplyResources(this.toolStripStatusLabelCount, "toolStripStatusLabelCount");
			// 
			// toolStrip
			// 
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPrint,
            this.toolStripButtonCSVExport});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			// 
			// toolStripButtonPrint
			// 
			this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonPrint, "toolStripButtonPrint");
			this.toolStripButtonPrint.Name = "toolStripButtonPrint";
			this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
			// 
			// toolStripButtonCSVExport
			// 
			this.toolStripButtonCSVExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCSVExport.Image = global::ValbeRix.Properties.Resources.Export_CSV;
			resources.ApplyResources(this.toolStripButtonCSVExport, "toolStripButtonCSVExport");
			this.toolStripButtonCSVExport.Name = "toolStripButtonCSVExport";
			this.toolStripButtonCSVExport.Click += new System.EventHandler(this.toolStripButtonCSVExport_Click);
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
			this.splitContainer.Panel2.Controls.Add(this.extGridEvents);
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
			// extGridEvents
			// 
			this.extGridEvents.ContextMenuStrip = this.contextMenuStripGrid;
			this.extGridEvents.DefaultAutoGroupRow.Height = 20;
			this.extGridEvents.DefaultCol.CellStyle = this.extGrid1DefaultCellStyle;
			this.extGridEvents.DefaultCol.ColHdrStyle = this.extGrid1DefaultColHdrStyle;
			this.extGridEvents.DefaultRow.Height = ((int)(resources.GetObject("resource.Height")));
			this.extGridEvents.DefaultRow.NormalCellHeight = ((int)(resources.GetObject("resource.NormalCellHeight")));
			resources.ApplyResources(this.extGridEvents, "extGridEvents");
			this.extGridEvents.Footer.Height = ((int)(resources.GetObject("extGridEvents.Footer.Height")));
			this.extGridEvents.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;
			this.extGridEvents.GridLines.GroupRows = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGridEvents.GridLines.Horizontal = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGridEvents.GridLines.HorizontalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGridEvents.GridLines.HorizontalLastRow = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGridEvents.GridLines.Vertical = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGridEvents.GridLines.VerticalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGridEvents.GridLines.VerticalLastCol = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGridEvents.ImageList = this.imageListGrid;
			this.extGridEvents.Name = "extGridEvents";
			this.extGridEvents.ProcessEnter = false;
			this.extGridEvents.ReadOnly = true;
			this.extGridEvents.RowMode = true;
			this.extGridEvents.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.extGridEvents.SelectionChanged += new System.EventHandler(this.extGridEvents_SelectionChanged);
			this.extGridEvents.CustomSort += new TenTec.Windows.iGridLib.iGCustomSortEventHandler(this.extGridEvents_CustomSort);
			// 
			// contextMenuStripGrid
			// 
			this.contextMenuStripGrid.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAckAlarm});
			this.contextMenuStripGrid.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStripGrid, "contextMenuStripGrid");
			this.contextMenuStripGrid.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGrid_Opening);
			// 
			// toolStripMenuItemAckAlarm
			// 
			this.toolStripMenuItemAckAlarm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAckAlarmToOffNormal,
            this.toolStripMenuItemAckAlarmToFault,
            this.toolStripMenuItemAckAlarmToNormal,
            this.toolStripSeparator1,
            this.toolStripMenuItemAckAlarmAll});
			this.toolStripMenuItemAckAlarm.Name = "toolStripMenuItemAckAlarm";
			resources.ApplyResources(this.toolStripMenuItemAckAlarm, "toolStripMenuItemAckAlarm");
			// 
			// toolStripMenuItemAckAlarmToOffNormal
			// 
			this.toolStripMenuItemAckAlarmToOffNormal.Name = "toolStripMenuItemAckAlarmToOffNormal";
			resources.ApplyResources(this.toolStripMenuItemAckAlarmToOffNormal, "toolStripMenuItemAckAlarmToOffNormal");
			this.toolStripMenuItemAckAlarmToOffNormal.Click += new System.EventHandler(this.toolStripMenuItemAckAlarmToOffNormal_Click);
			// 
			// toolStripMenuItemAckAlarmToFault
			// 
			this.toolStripMenuItemAckAlarmToFault.Name = "toolStripMenuItemAckAlarmToFault";
			resources.ApplyResources(this.toolStripMenuItemAckAlarmToFault, "toolStripMenuItemAckAlarmToFault");
			this.toolStripMenuItemAckAlarmToFault.Click += new System.EventHandler(this.toolStripMenuItemAckAlarmToFault_Click);
			// 
			// toolStripMenuItemAckAlarmToNormal
			// 
			this.toolStripMenuItemAckAlarmToNormal.Name = "toolStripMenuItemAckAlarmToNormal";
			resources.ApplyResources(this.toolStripMenuItemAckAlarmToNormal, "toolStripMenuItemAckAlarmToNormal");
			this.toolStripMenuItemAckAlarmToNormal.Click += new System.EventHandler(this.toolStripMenuItemAckAlarmToNormal_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripMenuItemAckAlarmAll
			// 
			this.toolStripMenuItemAckAlarmAll.Name = "toolStripMenuItemAckAlarmAll";
			resources.ApplyResources(this.toolStripMenuItemAckAlarmAll, "toolStripMenuItemAckAlarmAll");
			this.toolStripMenuItemAckAlarmAll.Click += new System.EventHandler(this.toolStripMenuItemAckAlarmAll_Click);
			// 
			// imageListGrid
			// 
			this.imageListGrid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGrid.ImageStream")));
			this.imageListGrid.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListGrid.Images.SetKeyName(0, "Ok_Green_16.png");
			// 
			// EventViewerForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStrip);
			this.MinimizeBox = false;
			this.Name = "EventViewerForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventViewerForm_FormClosing);
			this.Load += new System.EventHandler(this.EventViewerForm_Load);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.extGridEvents)).EndInit();
			this.contextMenuStripGrid.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCount;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
		private System.Windows.Forms.ToolStripButton toolStripButtonCSVExport;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.TreeView treeViewDevices;
		private System.Windows.Forms.ImageList imageListTree;
		private ALROREN.Controls.ExtGrid extGridEvents;
		private TenTec.Windows.iGridLib.iGCellStyle extGrid1DefaultCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1DefaultColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle extGrid1RowTextColCellStyle;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelObjId;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGrid;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmToOffNormal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmToFault;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmToNormal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmAll;
		private System.Windows.Forms.ImageList imageListGrid;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
	}
}
