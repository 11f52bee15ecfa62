namespace ValbeRix
{
    partial class DateGridControl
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
            TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern4 = new TenTec.Windows.iGridLib.iGColPattern();
            this.extGrid = new ALROREN.Controls.ExtGrid();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // extGrid
            // 
            this.extGrid.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            iGColPattern1.AllowGrouping = false;
            iGColPattern1.AllowMoving = false;
            iGColPattern1.AllowSizing = false;
            iGColPattern2.AllowGrouping = false;
            iGColPattern2.AllowMoving = false;
            iGColPattern2.AllowSizing = false;
            iGColPattern3.AllowGrouping = false;
            iGColPattern3.AllowMoving = false;
            iGColPattern3.AllowSizing = false;
            iGColPattern4.AllowGrouping = false;
            iGColPattern4.AllowMoving = false;
            iGColPattern4.AllowSizing = false;
            this.extGrid.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4});
            this.extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;
            this.extGrid.GridLines.GroupRows = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid.GridLines.Horizontal = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid.GridLines.HorizontalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid.GridLines.HorizontalLastRow = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid.GridLines.Vertical = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid.GridLines.VerticalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid.GridLines.VerticalLastCol = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid.Header.AllowPress = false;
            this.extGrid.Header.AutoHeightEvents = TenTec.Windows.iGridLib.iGAutoHeightEvents.ColWidthChanged;
            this.extGrid.Location = new System.Drawing.Point(0, 0);
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            this.extGrid.SilentValidation = true;
            this.extGrid.Size = new System.Drawing.Size(368, 90);
            this.extGrid.TabIndex = 19;
            this.extGrid.BeforeCommitEdit += new TenTec.Windows.iGridLib.iGBeforeCommitEditEventHandler(this.extGrid_BeforeCommitEdit);
            this.extGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.extGrid_AfterCommitEdit);
            this.extGrid.SelectionChanged += new System.EventHandler(this.extGrid_SelectionChanged);
            this.extGrid.Leave += new System.EventHandler(this.extGrid_Leave);
            // 
            // DateGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extGrid);
            this.Name = "DateGridControl";
            this.Size = new System.Drawing.Size(371, 90);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private ALROREN.Controls.ExtGrid extGrid;
    }
}
