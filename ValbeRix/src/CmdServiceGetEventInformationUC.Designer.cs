namespace ValbeRix
{
	partial class CmdServiceGetEventInformationUC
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
			this.components = new System.ComponentModel.Container();
			this.btnDownload = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// btnDownload
			// 
			this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDownload.Image = global::ValbeRix.Properties.Resources.Send2PDM_16;
			this.btnDownload.Location = new System.Drawing.Point(47, 0);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(28, 28);
			this.btnDownload.TabIndex = 7;
			this.btnDownload.UseVisualStyleBackColor = true;
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// CmdServiceGetEventInformationUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnDownload);
			this.Name = "CmdServiceGetEventInformationUC";
			this.Size = new System.Drawing.Size(82, 59);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
