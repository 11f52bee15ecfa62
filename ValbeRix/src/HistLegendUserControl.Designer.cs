namespace ValbeRix
{
    partial class HistLegendUserControl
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
            this.labelBackColorHist = new System.Windows.Forms.Label();
            this.labelBackColorScan = new System.Windows.Forms.Label();
            this.labelForeColorDiff = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelLegend = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelLegend
            // 
            labelLegend.AutoSize = true;
            labelLegend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelLegend.Location = new System.Drawing.Point(3, 9);
            labelLegend.Name = "labelLegend";
            labelLegend.Size = new System.Drawing.Size(52, 13);
            labelLegend.TabIndex = 3;
            labelLegend.Text = "Legende:";
            // 
            // labelBackColorHist
            // 
            this.labelBackColorHist.BackColor = System.Drawing.Color.Silver;
            this.labelBackColorHist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBackColorHist.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBackColorHist.Location = new System.Drawing.Point(64, 7);
            this.labelBackColorHist.Name = "labelBackColorHist";
            this.labelBackColorHist.Size = new System.Drawing.Size(100, 20);
            this.labelBackColorHist.TabIndex = 2;
            this.labelBackColorHist.Text = "Historie";
            this.labelBackColorHist.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBackColorScan
            // 
            this.labelBackColorScan.BackColor = System.Drawing.Color.White;
            this.labelBackColorScan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBackColorScan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBackColorScan.Location = new System.Drawing.Point(163, 7);
            this.labelBackColorScan.Name = "labelBackColorScan";
            this.labelBackColorScan.Size = new System.Drawing.Size(100, 20);
            this.labelBackColorScan.TabIndex = 4;
            this.labelBackColorScan.Text = "Scan";
            this.labelBackColorScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelForeColorDiff
            // 
            this.labelForeColorDiff.BackColor = System.Drawing.Color.Transparent;
            this.labelForeColorDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelForeColorDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelForeColorDiff.ForeColor = System.Drawing.Color.Red;
            this.labelForeColorDiff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelForeColorDiff.Location = new System.Drawing.Point(262, 7);
            this.labelForeColorDiff.Name = "labelForeColorDiff";
            this.labelForeColorDiff.Size = new System.Drawing.Size(100, 20);
            this.labelForeColorDiff.TabIndex = 5;
            this.labelForeColorDiff.Text = "Unterschiede";
            this.labelForeColorDiff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HistLegendUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelForeColorDiff);
            this.Controls.Add(this.labelBackColorScan);
            this.Controls.Add(labelLegend);
            this.Controls.Add(this.labelBackColorHist);
            this.Name = "HistLegendUserControl";
            this.Size = new System.Drawing.Size(546, 36);
            this.Load += new System.EventHandler(this.HistLegendUserControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelBackColorHist;
        private System.Windows.Forms.Label labelBackColorScan;
        private System.Windows.Forms.Label labelForeColorDiff;
    }
}
