namespace ValbeRix
{
	partial class EnrollmentSummaryForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnrollmentSummaryForm));
			this.btnClose = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.extGrid = new ALROREN.Controls.ExtGrid();
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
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
			this.btnRefresh.Image = global::ValbeRix.Properties.Resources.Refresh_16;
			this.btnRefresh.Name = "btnRefresh";
			this.toolTip.SetToolTip(this.btnRefresh, resources.GetString("btnRefresh.ToolTip"));
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// extGrid
			// 
			resources.ApplyResources(this.extGrid, "extGrid");
			this.extGrid.Name = "extGrid";
			this.extGrid.RowMode = true;
			// 
			// EnrollmentSummaryForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.extGrid);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnClose);
			this.MinimizeBox = false;
			this.Name = "EnrollmentSummaryForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnrollmentSummaryForm_FormClosing);
			this.Load += new System.EventHandler(this.EnrollmentSummaryForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.ToolTip toolTip;
		private ALROREN.Controls.ExtGrid extGrid;
	}
}
