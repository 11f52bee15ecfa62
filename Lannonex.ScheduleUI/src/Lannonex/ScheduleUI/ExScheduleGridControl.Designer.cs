namespace Lannonex.ScheduleUI
{
    partial class ExScheduleGridControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern4 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern5 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern6 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern7 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern8 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern9 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern10 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern11 = new TenTec.Windows.iGridLib.iGColPattern();
            this.extGrid1Col0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col1CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col1ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col3CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col3ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col4CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col4ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col5CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col5ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col6CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col6ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col7CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col7ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col8CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col8ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col9CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col9ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col10CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col10ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1 = new ALROREN.Controls.ExtGrid();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // extGrid1
            // 
            this.extGrid1.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            this.extGrid1.BackColor = System.Drawing.Color.White;
            iGColPattern1.CellStyle = this.extGrid1Col0CellStyle;
            iGColPattern1.ColHdrStyle = this.extGrid1Col0ColHdrStyle;
            iGColPattern1.Key = "Description";
            iGColPattern2.CellStyle = this.extGrid1Col1CellStyle;
            iGColPattern2.ColHdrStyle = this.extGrid1Col1ColHdrStyle;
            iGColPattern2.Key = "Priority";
            iGColPattern3.CellStyle = this.extGrid1Col2CellStyle;
            iGColPattern3.ColHdrStyle = this.extGrid1Col2ColHdrStyle;
            iGColPattern3.Key = "StartWeek";
            iGColPattern4.CellStyle = this.extGrid1Col3CellStyle;
            iGColPattern4.ColHdrStyle = this.extGrid1Col3ColHdrStyle;
            iGColPattern4.Key = "StartWeekDay";
            iGColPattern5.CellStyle = this.extGrid1Col4CellStyle;
            iGColPattern5.ColHdrStyle = this.extGrid1Col4ColHdrStyle;
            iGColPattern5.Key = "StartDay";
            iGColPattern6.CellStyle = this.extGrid1Col5CellStyle;
            iGColPattern6.ColHdrStyle = this.extGrid1Col5ColHdrStyle;
            iGColPattern6.Key = "StartMonth";
            iGColPattern7.CellStyle = this.extGrid1Col6CellStyle;
            iGColPattern7.ColHdrStyle = this.extGrid1Col6ColHdrStyle;
            iGColPattern7.Key = "StartYear";
            iGColPattern8.CellStyle = this.extGrid1Col7CellStyle;
            iGColPattern8.ColHdrStyle = this.extGrid1Col7ColHdrStyle;
            iGColPattern8.Key = "EndWeekDay";
            iGColPattern9.CellStyle = this.extGrid1Col8CellStyle;
            iGColPattern9.ColHdrStyle = this.extGrid1Col8ColHdrStyle;
            iGColPattern9.Key = "EndDay";
            iGColPattern10.CellStyle = this.extGrid1Col9CellStyle;
            iGColPattern10.ColHdrStyle = this.extGrid1Col9ColHdrStyle;
            iGColPattern10.Key = "EndMonth";
            iGColPattern11.CellStyle = this.extGrid1Col10CellStyle;
            iGColPattern11.ColHdrStyle = this.extGrid1Col10ColHdrStyle;
            iGColPattern11.Key = "EndYear";
            this.extGrid1.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10,
            iGColPattern11});
            this.extGrid1.DefaultCol.CellStyle = this.extGrid1DefaultCellStyle;
            this.extGrid1.DefaultCol.ColHdrStyle = this.extGrid1DefaultColHdrStyle;
            this.extGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.extGrid1.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;
            this.extGrid1.GridLines.GroupRows = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid1.GridLines.Horizontal = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid1.GridLines.HorizontalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid1.GridLines.HorizontalLastRow = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid1.GridLines.Vertical = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid1.GridLines.VerticalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid1.GridLines.VerticalLastCol = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.extGrid1.Header.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StyleFlat;
            this.extGrid1.Header.AutoHeightEvents = TenTec.Windows.iGridLib.iGAutoHeightEvents.ColMoved;
            this.extGrid1.Header.Height = 15;
            this.extGrid1.Location = new System.Drawing.Point(0, 0);
            this.extGrid1.Name = "extGrid1";
            this.extGrid1.RowMode = true;
            this.extGrid1.RowTextCol.CellStyle = this.extGrid1RowTextColCellStyle;
            this.extGrid1.Size = new System.Drawing.Size(823, 166);
            this.extGrid1.TabIndex = 0;
            this.extGrid1.TreeCol = null;
            this.extGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.extGrid1.SelectionChanged += new System.EventHandler(this.extGrid1_SelectionChanged);
            this.extGrid1.DoubleClick += new System.EventHandler(this.extGrid1_DoubleClick);
            // 
            // ExScheduleGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extGrid1);
            this.Name = "ExScheduleGridControl";
            this.Size = new System.Drawing.Size(823, 166);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ALROREN.Controls.ExtGrid extGrid1;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1RowTextColCellStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col0CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col0ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col1CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col1ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col2CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col2ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col3CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col3ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col4CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col4ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col5CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col5ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col6CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col6ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col7CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col7ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col8CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col8ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col9CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col9ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col10CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col10ColHdrStyle;
    }
}
