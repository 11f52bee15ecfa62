namespace ValbeRix {
	partial class BitStringAssignmentForm {

		System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitStringAssignmentForm));
			this.extGrid = new ALROREN.Controls.ExtGrid();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonWrite = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// extGrid
			// 
			resources.ApplyResources(this.extGrid, "extGrid");
			this.extGrid.Name = "extGrid";
			this.extGrid.RowMode = true;
			this.extGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.extGrid_AfterCommitEdit);
			this.extGrid.ColHdrClick += new TenTec.Windows.iGridLib.iGColHdrClickEventHandler(this.extGrid_ColHdrClick);
			this.extGrid.CellClick += new TenTec.Windows.iGridLib.iGCellClickEventHandler(this.extGrid_CellClick);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// buttonAdd
			// 
			resources.ApplyResources(this.buttonAdd, "buttonAdd");
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonDelete
			// 
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonWrite
			// 
			resources.ApplyResources(this.buttonWrite, "buttonWrite");
			this.buttonWrite.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
			this.buttonWrite.Name = "buttonWrite";
			this.buttonWrite.UseVisualStyleBackColor = true;
			this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
			// 
			// BitStringAssignmentForm
			// 
			this.AcceptButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonWrite);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.extGrid);
			this.Controls.Add(this.buttonClose);
			this.MinimizeBox = false;
			this.Name = "BitStringAssignmentForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BitStringAssignmentForm_FormClosing);
			this.Load += new System.EventHandler(this.BitStringAssignmentForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
			this.ResumeLayout(false);
		}

		ALROREN.Controls.ExtGrid extGrid;
		System.Windows.Forms.Button buttonClose;
		System.Windows.Forms.Button buttonAdd;
		System.Windows.Forms.Button buttonDelete;
		System.Windows.Forms.Button buttonWrite;
	}
}
