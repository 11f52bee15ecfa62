namespace Lannonex.ScheduleUI
{
    partial class Scheduler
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonRemoveSchedule = new System.Windows.Forms.Button();
            this.buttonAddSchedule = new System.Windows.Forms.Button();
            this.buttonPasteSchedule = new System.Windows.Forms.Button();
            this.buttonCopySchedule = new System.Windows.Forms.Button();
            this.buttonNextSchedule = new System.Windows.Forms.Button();
            this.buttonPreviousSchedule = new System.Windows.Forms.Button();
            this.buttonEditSchedule = new System.Windows.Forms.Button();
            this.buttonPeriod = new System.Windows.Forms.Button();
            this.panelNavigation = new System.Windows.Forms.Panel();
            this.labelScroll = new System.Windows.Forms.Label();
            this.groupBoxSchedule = new System.Windows.Forms.GroupBox();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.checkBoxFullWeek = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxTimeScale = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.scheduleControl = new Lannonex.ScheduleUI.ScheduleControl2();
            this.exScheduleGridControl1 = new Lannonex.ScheduleUI.ExScheduleGridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.periodeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addScheduleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeScheduleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelNavigation.SuspendLayout();
            this.groupBoxSchedule.SuspendLayout();
            this.panelToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRemoveSchedule
            // 
            this.buttonRemoveSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemoveSchedule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRemoveSchedule.Location = new System.Drawing.Point(87, 16);
            this.buttonRemoveSchedule.Name = "buttonRemoveSchedule";
            this.buttonRemoveSchedule.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveSchedule.TabIndex = 17;
            this.buttonRemoveSchedule.Text = "Löschen";
            this.buttonRemoveSchedule.UseVisualStyleBackColor = true;
            this.buttonRemoveSchedule.Click += new System.EventHandler(this.buttonRemoveSchedule_Click);
            // 
            // buttonAddSchedule
            // 
            this.buttonAddSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddSchedule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAddSchedule.Location = new System.Drawing.Point(6, 16);
            this.buttonAddSchedule.Name = "buttonAddSchedule";
            this.buttonAddSchedule.Size = new System.Drawing.Size(75, 23);
            this.buttonAddSchedule.TabIndex = 16;
            this.buttonAddSchedule.Text = "Neu...";
            this.buttonAddSchedule.UseVisualStyleBackColor = true;
            this.buttonAddSchedule.Click += new System.EventHandler(this.buttonAddSchedule_Click);
            // 
            // buttonPasteSchedule
            // 
            this.buttonPasteSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPasteSchedule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPasteSchedule.Location = new System.Drawing.Point(525, 19);
            this.buttonPasteSchedule.Name = "buttonPasteSchedule";
            this.buttonPasteSchedule.Size = new System.Drawing.Size(75, 23);
            this.buttonPasteSchedule.TabIndex = 19;
            this.buttonPasteSchedule.Text = "Einfügen";
            this.buttonPasteSchedule.UseVisualStyleBackColor = true;
            this.buttonPasteSchedule.Click += new System.EventHandler(this.buttonPasteSchedule_Click);
            // 
            // buttonCopySchedule
            // 
            this.buttonCopySchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCopySchedule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCopySchedule.Location = new System.Drawing.Point(444, 19);
            this.buttonCopySchedule.Name = "buttonCopySchedule";
            this.buttonCopySchedule.Size = new System.Drawing.Size(75, 23);
            this.buttonCopySchedule.TabIndex = 18;
            this.buttonCopySchedule.Text = "Kopieren";
            this.buttonCopySchedule.UseVisualStyleBackColor = true;
            this.buttonCopySchedule.Click += new System.EventHandler(this.buttonCopySchedule_Click);
            // 
            // buttonNextSchedule
            // 
            this.buttonNextSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNextSchedule.Location = new System.Drawing.Point(782, 19);
            this.buttonNextSchedule.Name = "buttonNextSchedule";
            this.buttonNextSchedule.Size = new System.Drawing.Size(32, 23);
            this.buttonNextSchedule.TabIndex = 20;
            this.buttonNextSchedule.Text = ">";
            this.buttonNextSchedule.UseVisualStyleBackColor = true;
            this.buttonNextSchedule.Click += new System.EventHandler(this.buttonNextSchedule_Click);
            // 
            // buttonPreviousSchedule
            // 
            this.buttonPreviousSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreviousSchedule.Location = new System.Drawing.Point(689, 19);
            this.buttonPreviousSchedule.Name = "buttonPreviousSchedule";
            this.buttonPreviousSchedule.Size = new System.Drawing.Size(32, 23);
            this.buttonPreviousSchedule.TabIndex = 21;
            this.buttonPreviousSchedule.Text = "<";
            this.buttonPreviousSchedule.UseVisualStyleBackColor = true;
            this.buttonPreviousSchedule.Click += new System.EventHandler(this.buttonPreviousSchedule_Click);
            // 
            // buttonEditSchedule
            // 
            this.buttonEditSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEditSchedule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonEditSchedule.Location = new System.Drawing.Point(168, 16);
            this.buttonEditSchedule.Name = "buttonEditSchedule";
            this.buttonEditSchedule.Size = new System.Drawing.Size(165, 23);
            this.buttonEditSchedule.TabIndex = 22;
            this.buttonEditSchedule.Text = "Schaltaktionen bearbeiten...";
            this.buttonEditSchedule.UseVisualStyleBackColor = true;
            this.buttonEditSchedule.Click += new System.EventHandler(this.buttonEditSchedule_Click);
            // 
            // buttonPeriod
            // 
            this.buttonPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPeriod.Location = new System.Drawing.Point(339, 16);
            this.buttonPeriod.Name = "buttonPeriod";
            this.buttonPeriod.Size = new System.Drawing.Size(75, 23);
            this.buttonPeriod.TabIndex = 23;
            this.buttonPeriod.Text = "Datum...";
            this.buttonPeriod.UseVisualStyleBackColor = true;
            this.buttonPeriod.Click += new System.EventHandler(this.buttonPeriod_Click);
            // 
            // panelNavigation
            // 
            this.panelNavigation.Controls.Add(this.buttonCopySchedule);
            this.panelNavigation.Controls.Add(this.labelScroll);
            this.panelNavigation.Controls.Add(this.buttonPreviousSchedule);
            this.panelNavigation.Controls.Add(this.buttonNextSchedule);
            this.panelNavigation.Controls.Add(this.groupBoxSchedule);
            this.panelNavigation.Controls.Add(this.buttonPasteSchedule);
            this.panelNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNavigation.Location = new System.Drawing.Point(0, 415);
            this.panelNavigation.Name = "panelNavigation";
            this.panelNavigation.Size = new System.Drawing.Size(814, 50);
            this.panelNavigation.TabIndex = 24;
            // 
            // labelScroll
            // 
            this.labelScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelScroll.Location = new System.Drawing.Point(729, 24);
            this.labelScroll.Name = "labelScroll";
            this.labelScroll.Size = new System.Drawing.Size(43, 13);
            this.labelScroll.TabIndex = 24;
            this.labelScroll.Text = "1 von 1";
            this.labelScroll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxSchedule
            // 
            this.groupBoxSchedule.Controls.Add(this.buttonAddSchedule);
            this.groupBoxSchedule.Controls.Add(this.buttonRemoveSchedule);
            this.groupBoxSchedule.Controls.Add(this.buttonPeriod);
            this.groupBoxSchedule.Controls.Add(this.buttonEditSchedule);
            this.groupBoxSchedule.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSchedule.Name = "groupBoxSchedule";
            this.groupBoxSchedule.Size = new System.Drawing.Size(425, 44);
            this.groupBoxSchedule.TabIndex = 25;
            this.groupBoxSchedule.TabStop = false;
            this.groupBoxSchedule.Text = "Wochenzeitplan";
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.checkBoxFullWeek);
            this.panelToolbar.Controls.Add(this.label1);
            this.panelToolbar.Controls.Add(this.comboBoxTimeScale);
            this.panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolbar.Location = new System.Drawing.Point(0, 0);
            this.panelToolbar.Name = "panelToolbar";
            this.panelToolbar.Size = new System.Drawing.Size(814, 41);
            this.panelToolbar.TabIndex = 25;
            // 
            // checkBoxFullWeek
            // 
            this.checkBoxFullWeek.AutoSize = true;
            this.checkBoxFullWeek.Location = new System.Drawing.Point(240, 15);
            this.checkBoxFullWeek.Name = "checkBoxFullWeek";
            this.checkBoxFullWeek.Size = new System.Drawing.Size(95, 17);
            this.checkBoxFullWeek.TabIndex = 2;
            this.checkBoxFullWeek.Text = "Ganze Woche";
            this.checkBoxFullWeek.UseVisualStyleBackColor = true;
            this.checkBoxFullWeek.CheckedChanged += new System.EventHandler(this.checkBoxFullWeek_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Zeitintervall:";
            // 
            // comboBoxTimeScale
            // 
            this.comboBoxTimeScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeScale.FormattingEnabled = true;
            this.comboBoxTimeScale.Location = new System.Drawing.Point(73, 13);
            this.comboBoxTimeScale.Name = "comboBoxTimeScale";
            this.comboBoxTimeScale.Size = new System.Drawing.Size(121, 21);
            this.comboBoxTimeScale.TabIndex = 0;
            this.comboBoxTimeScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeScale_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 41);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.scheduleControl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.exScheduleGridControl1);
            this.splitContainer1.Size = new System.Drawing.Size(814, 374);
            this.splitContainer1.SplitterDistance = 281;
            this.splitContainer1.TabIndex = 26;
            // 
            // scheduleControl
            // 
            this.scheduleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleControl.Location = new System.Drawing.Point(0, 0);
            this.scheduleControl.Name = "scheduleControl";
            this.scheduleControl.SchedulesPerPage = 3;
            this.scheduleControl.Size = new System.Drawing.Size(814, 281);
            this.scheduleControl.TabIndex = 0;
            // 
            // exScheduleGridControl1
            // 
            this.exScheduleGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exScheduleGridControl1.Location = new System.Drawing.Point(0, 0);
            this.exScheduleGridControl1.Name = "exScheduleGridControl1";
            this.exScheduleGridControl1.Size = new System.Drawing.Size(814, 89);
            this.exScheduleGridControl1.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.periodeMenuItem,
            this.toolStripSeparator1,
            this.addScheduleMenuItem,
            this.removeScheduleMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 76);
            // 
            // periodeMenuItem
            // 
            this.periodeMenuItem.Name = "periodeMenuItem";
            this.periodeMenuItem.Size = new System.Drawing.Size(180, 22);
            this.periodeMenuItem.Text = "Periode...";
            this.periodeMenuItem.Click += new System.EventHandler(this.periodeMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // addScheduleMenuItem
            // 
            this.addScheduleMenuItem.Name = "addScheduleMenuItem";
            this.addScheduleMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addScheduleMenuItem.Text = "Zeitplan hinzufügen";
            this.addScheduleMenuItem.Click += new System.EventHandler(this.addScheduleMenuItem_Click);
            // 
            // removeScheduleMenuItem
            // 
            this.removeScheduleMenuItem.Name = "removeScheduleMenuItem";
            this.removeScheduleMenuItem.Size = new System.Drawing.Size(180, 22);
            this.removeScheduleMenuItem.Text = "Zeitplan löschen";
            this.removeScheduleMenuItem.Click += new System.EventHandler(this.removeScheduleMenuItem_Click);
            // 
            // Scheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelToolbar);
            this.Controls.Add(this.panelNavigation);
            this.Name = "Scheduler";
            this.Size = new System.Drawing.Size(814, 465);
            this.panelNavigation.ResumeLayout(false);
            this.groupBoxSchedule.ResumeLayout(false);
            this.panelToolbar.ResumeLayout(false);
            this.panelToolbar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ScheduleControl2 scheduleControl;
        private System.Windows.Forms.Button buttonRemoveSchedule;
        private System.Windows.Forms.Button buttonAddSchedule;
        private System.Windows.Forms.Button buttonPasteSchedule;
        private System.Windows.Forms.Button buttonCopySchedule;
        private System.Windows.Forms.Button buttonNextSchedule;
        private System.Windows.Forms.Button buttonPreviousSchedule;
        private System.Windows.Forms.Button buttonEditSchedule;
        private System.Windows.Forms.Button buttonPeriod;
        private System.Windows.Forms.Panel panelNavigation;
        private System.Windows.Forms.Panel panelToolbar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxTimeScale;
        private System.Windows.Forms.CheckBox checkBoxFullWeek;
        private System.Windows.Forms.Label labelScroll;
        private System.Windows.Forms.GroupBox groupBoxSchedule;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ExScheduleGridControl exScheduleGridControl1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addScheduleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeScheduleMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem periodeMenuItem;
    }
}
