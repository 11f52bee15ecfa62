/*
 * Dialog that lists the history files "ValbeRix_*.bth" found in one directory, lets the user pick
 * one to load or several to delete, and reads the chosen file in full on request. On Load,
 * initGrid builds six columns, then fillGrid reads only each file's header into one read-only row
 * whose Tag holds the full path. That row Tag is the shared link: GetHistData and
 * buttonDelete_Click both take their file paths from the selected rows. extGrid_SelectionChanged
 * enables Load only for a single selected row and Delete for any non-empty selection.
 */
using ValbeRix.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ValbeRix {
	/// <summary>
	/// Requestform, um historische BACnet-Daten zu laden bzw. zu löschen
	/// </summary>
	public class HistLoadForm : Form {
		/// <summary>
		/// Values 0 to 5 double as column indices in the grid and as each column's Tag, so their
		/// order must match the three arrays in initGrid.
		/// </summary>
		private enum ColumnTypeGrid {
			FileName,
			TimeStamp,
			FilterDevInstNum,
			FilterVendor,
			FilterDevice,
			Comment
		}

		private string path;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonLoad;
		private System.Windows.Forms.Label labelFiles;
		private ALROREN.Controls.ExtGrid extGrid;
		private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
		private System.Windows.Forms.Button buttonDelete;
		private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle1;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle1;


		/// <summary>
		/// path is the directory searched for "ValbeRix_*.bth" files; only their headers are read
		/// here.
		/// </summary>
		public HistLoadForm(string path) {
			InitializeComponent();

			this.path = path;

			this.ActiveControl = this.extGrid;
		}

		private void HistLoadForm_Load(object sender, EventArgs e) {
			// Nothing is selected yet, so both buttons start disabled until
			// extGrid_SelectionChanged enables them.
			this.buttonLoad.Enabled = false;
			this.buttonDelete.Enabled = false;

			// initGrid must run first, because fillGrid writes cells by the column indices that
			// initGrid creates.
			initGrid();
			fillGrid();
		}

		private void initGrid() {
			// The resource text must hold at least six comma-separated headers, one per entry of
			// colName; fewer would make colText[i] throw.
			String[] colText = Resources.IDS_HISTLOAD_COLS.Split(',');
			int[] colWidth = { 200, 120, 120, 100, 100, 380 };
			String[] colName = { "FileName", "TimeStamp", "FilterDevInstNum", "FilterVendor", "FilterDevice", "Comment" };

			// Whole rows are selected, several at once, which lets buttonDelete_Click remove more
			// than one file in one go.
			this.extGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.extGrid.RowMode = true;
			this.extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;

			this.extGrid.Cols.Clear();

			for( int i = 0; i < colName.Length; i++ ) {
				TenTec.Windows.iGridLib.iGCol col = extGrid.Cols.Add(colName[i], colText[i], colWidth[i]);
				col.SortType = TenTec.Windows.iGridLib.iGSortType.ByValue;
				col.MinWidth = 30;

				// The three filter columns are centred; file name, time stamp and comment are
				// left-aligned.
				switch( (ColumnTypeGrid) i ) {
					case ColumnTypeGrid.FilterDevInstNum:
					case ColumnTypeGrid.FilterVendor:
					case ColumnTypeGrid.FilterDevice:
						col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
						col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
						break;

					default:
						col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
						col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
						break;
				}

				this.extGrid.Cols[i].Tag = (ColumnTypeGrid) i;
			}

			this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			// The default column widths are kept on the grid's Tag.
			this.extGrid.Tag = colWidth;
		}

		private void fillGrid() {
			this.extGrid.Rows.Clear();

			try {
				// Historische BACnet-Daten einlesen
				String[] list = Directory.GetFiles(this.path, "ValbeRix_*.bth");

				// The row count is set first and each row is then filled by index; sorting by file
				// name happens only after every row is filled.
				this.extGrid.Rows.Count = list.Length;

				for( int i = 0; i < list.Length; i++ ) {
					String filePath = list[i];
					String fileName = Path.GetFileName(filePath);
					HistData histData = null;

 					// Only the header is read here, which is enough for the time stamp, filter and
 					// comment columns; the full data is read in GetHistData.
 					HistData.ReadHeader(filePath, out histData);

					TenTec.Windows.iGridLib.iGRow row = this.extGrid.Rows[i];

					row.Cells[(int) ColumnTypeGrid.FileName].ValueType = typeof(string);
					row.Cells[(int) ColumnTypeGrid.FileName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
					row.Cells[(int) ColumnTypeGrid.FileName].Value = fileName;

					row.Cells[(int) ColumnTypeGrid.TimeStamp].ValueType = typeof(string);
					row.Cells[(int) ColumnTypeGrid.TimeStamp].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
					// Date and time follow the current culture's short date and long time
					// patterns.
					row.Cells[(int) ColumnTypeGrid.TimeStamp].Value = histData.TimeStamp.ToShortDateString() + " " + histData.TimeStamp.ToLongTimeString();

					row.Cells[(int) ColumnTypeGrid.FilterDevInstNum].ValueType = typeof(string);
					row.Cells[(int) ColumnTypeGrid.FilterDevInstNum].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
					// A minimum of -1 leaves the cell empty; otherwise minimum and maximum are
					// joined, e.g. 100 and 200 give "100...200".
					row.Cells[(int) ColumnTypeGrid.FilterDevInstNum].Value = histData.ScanFilter.DevInstNumMin != -1 ? String.Format("{0}...{1}", histData.ScanFilter.DevInstNumMin, histData.ScanFilter.DevInstNumMax) : "";

					row.Cells[(int) ColumnTypeGrid.FilterVendor].ValueType = typeof(string);
					row.Cells[(int) ColumnTypeGrid.FilterVendor].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
					// A null or empty vendor list gives an empty cell, as does a null or empty
					// device list in the next column.
					row.Cells[(int) ColumnTypeGrid.FilterVendor].Value = histData.ScanFilter.VendorIdList != null && histData.ScanFilter.VendorIdList.Count > 0 ? formatVendorIds(histData.ScanFilter.VendorIdList) : "";

					row.Cells[(int) ColumnTypeGrid.FilterDevice].ValueType = typeof(string);
					row.Cells[(int) ColumnTypeGrid.FilterDevice].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
					row.Cells[(int) ColumnTypeGrid.FilterDevice].Value = histData.ScanFilter.DeviceIdList != null && histData.ScanFilter.DeviceIdList.Count > 0 ? formatDeviceIds(histData.ScanFilter.DeviceIdList) : "";

					row.Cells[(int) ColumnTypeGrid.Comment].ValueType = typeof(string);
					row.Cells[(int) ColumnTypeGrid.Comment].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
					row.Cells[(int) ColumnTypeGrid.Comment].Value = histData.Comment;

					// The full path is kept on the row so the other methods need not rebuild it
					// from the displayed file name.
					row.Tag = filePath;
				}

				this.extGrid.SortObject.Add("FileName");
				this.extGrid.Sort();
			}
			catch( Exception ex ) {
 				// Any failure, e.g. a missing directory or an unreadable header, ends the filling
 				// and is shown as a warning; rows filled before it stay in the grid.
 				MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void extGrid_SelectionChanged(object sender, EventArgs e) {
			// Load needs exactly one row while Delete accepts one or more: with three rows
			// selected only Delete is enabled.
			switch( this.extGrid.SelectedRows.Count ) {
				case 0:
					this.buttonLoad.Enabled = false;
					this.buttonDelete.Enabled = false;
					break;

				case 1:
					this.buttonLoad.Enabled = true;
					this.buttonDelete.Enabled = true;
					break;

				default:
					this.buttonLoad.Enabled = false;
					this.buttonDelete.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Returns false with histData null unless exactly one row is selected; otherwise reads the
		/// whole file from the path in that row's Tag. A read error is shown as a warning and also
		/// yields false.
		/// </summary>
		public bool GetHistData(out HistData histData) {
			histData = null;

			// Mehrfachselektion?
			if( this.extGrid.SelectedRows.Count != 1 ) {
				return false;
			}

			String filePath = (String) this.extGrid.SelectedRows[0].Tag;

			try {
				HistData.Read(filePath, out histData);
				return true;
			}
			catch( Exception ex ) {
 				MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		/// <summary>
		/// Joins the ids with commas, e.g. [5, 12, 260] gives "5,12,260"; a comma is added only
		/// once text is non-empty, so none leads, and an empty list gives "".
		/// </summary>
		private string formatVendorIds(List<int> vendorIdList) {
			String text = "";

			foreach( int vendorId in vendorIdList ) {
				if( !String.IsNullOrWhiteSpace(text) ) {
					text += ",";
				}

				text += vendorId.ToString();
			}

			return text;
		}

		/// <summary>
		/// Same joining as formatVendorIds, applied to device ids.
		/// </summary>
		private string formatDeviceIds(List<int> deviceIdList) {
			String text = "";

			foreach( int deviceId in deviceIdList ) {
				if( !String.IsNullOrWhiteSpace(text) ) {
					text += ",";
				}

				text += deviceId.ToString();
			}

			return text;
		}

		private void buttonDelete_Click(object sender, EventArgs e) {

			// Rückfrage
			if( MessageBox.Show(this, Resources.IDS_QUERY_DELETE_HIST_DATA, Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes ) {
				return;
			}

			// Dateipfade sammeln
			List<String> filePathList = new List<string>();

			// The paths are gathered from the selection before any file is removed, since fillGrid
			// later rebuilds all rows.
			foreach( TenTec.Windows.iGridLib.iGRow row in this.extGrid.SelectedRows ) {
				filePathList.Add((String) row.Tag);
			}

			try {
				// The first failing delete ends the loop, so files after it in the list stay on
				// disk.
				foreach( String filePath in filePathList ) {
					File.Delete(filePath);
				}
			}
			catch( Exception ex ) {
				MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally {
				// Runs whether or not a delete failed, so the grid shows the files that are really
				// left; both buttons are then disabled again, as after the first load.
				fillGrid();

				this.buttonLoad.Enabled = false;
				this.buttonDelete.Enabled = false;
			}
		}

		#region Vom Windows Form-Designer generierter Code

		protected override void Dispose(bool disposing) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Load button carries DialogResult.OK and is the AcceptButton, so clicking it or
		/// pressing Enter closes the form with OK, while Cancel closes it with Cancel.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistLoadForm));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonLoad = new System.Windows.Forms.Button();
			this.labelFiles = new System.Windows.Forms.Label();
			this.extGrid = new ALROREN.Controls.ExtGrid();
			this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.buttonDelete = new System.Windows.Forms.Button();
			this.iGrid1DefaultCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1RowTextColCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonLoad
			// 
			this.buttonLoad.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.buttonLoad, "buttonLoad");
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.UseVisualStyleBackColor = true;
			// 
			// labelFiles
			// 
			resources.ApplyResources(this.labelFiles, "labelFiles");
			this.labelFiles.Name = "labelFiles";
			// 
			// extGrid
			// 
			resources.ApplyResources(this.extGrid, "extGrid");
			this.extGrid.DefaultAutoGroupRow.Height = 20;
			this.extGrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
			this.extGrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
			this.extGrid.DefaultRow.Height = 20;
			this.extGrid.DefaultRow.NormalCellHeight = 20;
			this.extGrid.Name = "extGrid";
			this.extGrid.RowMode = true;
			this.extGrid.SelectionChanged += new System.EventHandler(this.extGrid_SelectionChanged);
			// 
			// buttonDelete
			// 
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// HistLoadForm_
			// 
			this.AcceptButton = this.buttonLoad;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.extGrid);
			this.Controls.Add(this.labelFiles);
			this.Controls.Add(this.buttonLoad);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HistLoadForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.HistLoadForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
