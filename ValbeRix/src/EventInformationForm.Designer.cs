namespace ValbeRix
{
    internal partial class EventInformationForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventInformationForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAckAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAckAlarmToOffNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAckAlarmToFault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAckAlarmToNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAckAlarmAll = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
            this.iGColHdrStyleDesign1 = new TenTec.Windows.iGridLib.iGColHdrStyleDesign();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Image = Properties.Resources.Refresh_16;
            this.btnRefresh.Name = "btnRefresh";
            this.toolTip.SetToolTip(this.btnRefresh, resources.GetString("btnRefresh.ToolTip"));
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // extGrid
            // 
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.ContextMenuStrip = this.contextMenuStrip;
            this.extGrid.ImageList = this.imageListGrid;
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            this.extGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAckAlarm});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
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
            // EventInformationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "EventInformationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventInformationForm_FormClosing);
            this.Load += new System.EventHandler(this.EventInformationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ToolTip toolTip;
        private ALROREN.Controls.ExtGrid extGrid;
        private System.Windows.Forms.ImageList imageListGrid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmToOffNormal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmToFault;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmToNormal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAckAlarmAll;
        private TenTec.Windows.iGridLib.iGColHdrStyleDesign iGColHdrStyleDesign1;
    }
}
