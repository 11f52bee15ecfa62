namespace ValbeRix
{
    partial class EPUnsignedRangeUC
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.GroupBox groupBoxUnsignedRange = new System.Windows.Forms.GroupBox();
            this.groupBoxTimeDelay = new System.Windows.Forms.GroupBox();
            this.numericUpDownTimeDelay = new System.Windows.Forms.NumericUpDown();
            this.groupBoxHighLimit = new System.Windows.Forms.GroupBox();
            this.numericUpDownHighLimit = new System.Windows.Forms.NumericUpDown();
            this.groupBoxLowLimit = new System.Windows.Forms.GroupBox();
            this.numericUpDownLowLimit = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            groupBoxUnsignedRange.SuspendLayout();
            this.groupBoxTimeDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).BeginInit();
            this.groupBoxHighLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighLimit)).BeginInit();
            this.groupBoxLowLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxUnsignedRange
            // 
            groupBoxUnsignedRange.Controls.Add(this.groupBoxTimeDelay);
            groupBoxUnsignedRange.Controls.Add(this.groupBoxHighLimit);
            groupBoxUnsignedRange.Controls.Add(this.groupBoxLowLimit);
            groupBoxUnsignedRange.Location = new System.Drawing.Point(0, 0);
            groupBoxUnsignedRange.Name = "groupBoxUnsignedRange";
            groupBoxUnsignedRange.Size = new System.Drawing.Size(215, 193);
            groupBoxUnsignedRange.TabIndex = 10;
            groupBoxUnsignedRange.TabStop = false;
            groupBoxUnsignedRange.Text = "Unsigned_Range";
            // 
            // groupBoxTimeDelay
            // 
            this.groupBoxTimeDelay.Controls.Add(this.numericUpDownTimeDelay);
            this.groupBoxTimeDelay.Enabled = false;
            this.groupBoxTimeDelay.Location = new System.Drawing.Point(6, 19);
            this.groupBoxTimeDelay.Name = "groupBoxTimeDelay";
            this.groupBoxTimeDelay.Size = new System.Drawing.Size(200, 50);
            this.groupBoxTimeDelay.TabIndex = 5;
            this.groupBoxTimeDelay.TabStop = false;
            this.groupBoxTimeDelay.Text = "Time-Delay";
            // 
            // numericUpDownTimeDelay
            // 
            this.numericUpDownTimeDelay.Location = new System.Drawing.Point(7, 20);
            this.numericUpDownTimeDelay.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownTimeDelay.Name = "numericUpDownTimeDelay";
            this.numericUpDownTimeDelay.Size = new System.Drawing.Size(153, 20);
            this.numericUpDownTimeDelay.TabIndex = 0;
            this.numericUpDownTimeDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxHighLimit
            // 
            this.groupBoxHighLimit.Controls.Add(this.numericUpDownHighLimit);
            this.groupBoxHighLimit.Enabled = false;
            this.groupBoxHighLimit.Location = new System.Drawing.Point(6, 75);
            this.groupBoxHighLimit.Name = "groupBoxHighLimit";
            this.groupBoxHighLimit.Size = new System.Drawing.Size(200, 50);
            this.groupBoxHighLimit.TabIndex = 6;
            this.groupBoxHighLimit.TabStop = false;
            this.groupBoxHighLimit.Text = "High-Limit";
            // 
            // numericUpDownHighLimit
            // 
            this.numericUpDownHighLimit.Location = new System.Drawing.Point(7, 19);
            this.numericUpDownHighLimit.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownHighLimit.Name = "numericUpDownHighLimit";
            this.numericUpDownHighLimit.Size = new System.Drawing.Size(153, 20);
            this.numericUpDownHighLimit.TabIndex = 1;
            this.numericUpDownHighLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxLowLimit
            // 
            this.groupBoxLowLimit.Controls.Add(this.numericUpDownLowLimit);
            this.groupBoxLowLimit.Enabled = false;
            this.groupBoxLowLimit.Location = new System.Drawing.Point(6, 131);
            this.groupBoxLowLimit.Name = "groupBoxLowLimit";
            this.groupBoxLowLimit.Size = new System.Drawing.Size(200, 50);
            this.groupBoxLowLimit.TabIndex = 7;
            this.groupBoxLowLimit.TabStop = false;
            this.groupBoxLowLimit.Text = "Low-Limit";
            // 
            // numericUpDownLowLimit
            // 
            this.numericUpDownLowLimit.Location = new System.Drawing.Point(7, 19);
            this.numericUpDownLowLimit.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownLowLimit.Name = "numericUpDownLowLimit";
            this.numericUpDownLowLimit.Size = new System.Drawing.Size(153, 20);
            this.numericUpDownLowLimit.TabIndex = 2;
            this.numericUpDownLowLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // EPUnsignedRangeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(groupBoxUnsignedRange);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EPUnsignedRangeUC";
            this.Size = new System.Drawing.Size(223, 201);
            groupBoxUnsignedRange.ResumeLayout(false);
            this.groupBoxTimeDelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeDelay)).EndInit();
            this.groupBoxHighLimit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighLimit)).EndInit();
            this.groupBoxLowLimit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowLimit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxTimeDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeDelay;
        private System.Windows.Forms.GroupBox groupBoxHighLimit;
        private System.Windows.Forms.GroupBox groupBoxLowLimit;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.NumericUpDown numericUpDownHighLimit;
        private System.Windows.Forms.NumericUpDown numericUpDownLowLimit;
    }
}
