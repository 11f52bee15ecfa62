/*
 * Shows the containers returned by the injected license manager in a read-only grid, and lets the
 * user either write a remote-context file for the selected container into the personal folder or
 * delete it after confirming. Each grid row holds its box object in Tag, and cell text is produced
 * on demand by the CellDynamicContents handler, which maps each column's enum Tag to a box field.
 * The constructor must run InitializeComponent before initGrid, because initGrid uses the three
 * columns it creates. The grid is filled on Load and again after each deletion, and exceptions are
 * shown in message boxes instead of propagating.
 */
namespace ALROREN.Common.License.Vendor
{
	using System;
	using System.Windows.Forms;
	using TenTec.Windows.iGridLib;

	public class GetRacFileForm : Form
	{
		private IVendorLicenseManager licenseManager;
		/// <summary>
		/// Used only as the file-name prefix; a null value interpolates as an empty string, so the
		/// name then starts with an underscore.
		/// </summary>
		private int? serialId;

		public GetRacFileForm(IVendorLicenseManager licenseManager, int? serialId)
		{
			this.licenseManager = licenseManager;
			this.serialId = serialId;

			this.InitializeComponent();
			this.initGrid();
		}

		/// <summary>
		/// Values start at 1, so an uninitialized 0 matches no column and GetListCellInfo yields ""
		/// for it.
		/// </summary>
		public enum CmContainerColumn : int
		{
			Text = 1,
			SerialNumber,
			FirmCode
		}

		private void buttonGetRacFile_Click(object sender, EventArgs e)
		{
			try
			{
				// With no selected row the indexer throws, and the catch below shows the message.
				var box = (VendorLicense.CmBoxData)this.extGrid1.SelectedRows[0].Tag;

				var now = DateTime.Now;
				// For example, serialId 42 at 14:05 gives a name starting with "42_", then the
				// eight-digit day, then "_1405", then the fixed suffix.
				var filename = $"{this.serialId}_{now:yyyyMMdd}_{now:HHmm}_ValbeRix.License178.WibuCmRac";

				var outputPath = $"{Environment.GetFolderPath(Environment.SpecialFolder.Personal)}{System.IO.Path.DirectorySeparatorChar}{filename}";
				licenseManager.GetRemoteContext(outputPath, box.BoxMask, box.SerialNumber, box.FirmCode);
				_ = MessageBox.Show(
					this,
					$"Die CodeMeter Context-Datei für Container={box.BoxMask}-{box.SerialNumber}, " +
					$"Firmcode={box.FirmCode} wurde erfolgreich erstellt und im " +
					$"Pfad '{outputPath}' abgelegt",
					Text);
			}
			catch (Exception ex)
			{
				_ = MessageBox.Show(this, ex.Message, Text);
			}
		}

		private void buttonDeleteContainer_Click(object sender, EventArgs e)
		{
			try
			{
				var box = (VendorLicense.CmBoxData)this.extGrid1.SelectedRows[0].Tag;
				var result = MessageBox.Show(
					this,
					$"Sind Sie sicher, dass es sich beim Container '{box.BoxMask}-{box.SerialNumber}' " +
					$"um einen ungültigen Container handelt der nicht mehr benötigt wird und den Sie hiermit löschen.",
					Text,
					MessageBoxButtons.YesNo);
				// Any answer other than Yes leaves the container untouched.
				if (result != DialogResult.Yes)
				{
					return;
				}

				licenseManager.DeleteContainer(box.BoxMask, box.SerialNumber);
				// Reloading removes the deleted box from the list and recomputes the button
				// states.
				this.updateGrid();
			}
			catch (Exception ex)
			{
				_ = MessageBox.Show(this, ex.Message, Text);
			}
		}

		private void GetRacFileForm_Load(object sender, EventArgs e) => this.updateGrid();

		private void initGrid()
		{
			var extGridRowsTag = new[]
				{
					CmContainerColumn.Text,
					CmContainerColumn.SerialNumber,
					CmContainerColumn.FirmCode
				};
			// ExtGrid1_CellDynamicContents reads these tags to decide which field each column
			// shows.
			this.extGrid1.Cols[0].Tag = extGridRowsTag[0];
			this.extGrid1.Cols[1].Tag = extGridRowsTag[1];
			this.extGrid1.Cols[2].Tag = extGridRowsTag[2];
			var rowPattern = new iGRowPattern { Height = 25 };
			this.extGrid1.Header.Height = 25;
			this.extGrid1.DefaultRow = rowPattern;

			var columnWidth = new[] { 260, 200, 120 };
			var columnCaption = "Bezeichnung,Seriennummer,Firmcode".Split(',');

			var pos = 0;
			// Captions and widths are matched to columns by position, while every column gets the
			// left-aligned, unsorted style.
			foreach (iGCol col in this.extGrid1.Cols)
			{
				if (pos < columnCaption.Length)
				{
					col.Text = columnCaption[pos];
				}

				if (pos < columnWidth.Length)
				{
					col.Width = columnWidth[pos];
				}

				col.ColHdrStyle = new iGColHdrStyle
				{
					TextAlign = iGContentAlignment.MiddleLeft,
					SortInfoVisible = iGBool.False
				};
				col.CellStyle = new iGCellStyle { TextAlign = iGContentAlignment.MiddleLeft };

				pos += 1;
			}
			this.extGrid1.SetMinColWidth();
			this.extGrid1.Header.Height = 25;
			// Events
			this.extGrid1.CellDynamicContents += this.ExtGrid1_CellDynamicContents;
		}

		private void updateGrid()
		{
			try
			{
				this.extGrid1.Rows.Clear();
				var boxes = licenseManager.GetBoxes();
				foreach (var box in boxes)
				{
					// Only the box is stored, with no cell values, so what the grid displays comes
					// entirely from ExtGrid1_CellDynamicContents.
					_ = this.extGrid1.Rows.Add().Tag = box;
				}

				// The export button is enabled only when at least one container exists; the delete
				// button's state comes from extGrid1_SelectionChanged.
				if (this.extGrid1.Rows.Count > 0)
				{
					this.extGrid1.Rows[0].Selected = true;
					this.buttonGetRacFile.Enabled = true;
				}
				else
				{
					this.buttonGetRacFile.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				_ = MessageBox.Show(this, ex.Message, Text);
			}
		}

		/// <summary>
		/// SerialNumber is shown as mask and serial joined by a dash, so BoxMask 3 with
		/// SerialNumber 1234 shows "3-1234".
		/// </summary>
		private object GetListCellInfo(CmContainerColumn columnID, VendorLicense.CmBoxData entry, bool sort) =>
			columnID switch
			{
				CmContainerColumn.Text => entry.Text,
				CmContainerColumn.SerialNumber => $"{entry.BoxMask}-{entry.SerialNumber}",
				CmContainerColumn.FirmCode => entry.FirmCode.ToString(),
				_ => "",
			};

		private void ExtGrid1_CellDynamicContents(object sender, iGCellDynamicContentsEventArgs e)
		{
			// The sender is the grid itself, so the row's box is read from its Tag.
			var row = (ALROREN.Controls.ExtGrid)sender;

			var entry = (VendorLicense.CmBoxData)row.Rows[e.RowIndex].Tag;
			var columnID = (CmContainerColumn)this.extGrid1.Cols[e.ColIndex].Tag;
			e.Text = Convert.ToString(this.GetListCellInfo(columnID, entry, false));
		}

		private void extGrid1_SelectionChanged(object sender, EventArgs e)
		{
			if (this.extGrid1.SelectedRows.Count == 0)
			{
				this.buttonDeleteContainer.Enabled = false;
				return;
			}

			var box = (VendorLicense.CmBoxData)this.extGrid1.SelectedRows[0].Tag;
			// Deletion is offered only when the firm code is 6000227 or 0; any other code disables
			// the button.
			this.buttonDeleteContainer.Enabled = (box.FirmCode == 6000227) || (box.FirmCode == 0);
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the three grid columns that initGrid tags, and makes the grid read-only with
		/// whole-row selection.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetRacFileForm));
			TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
			TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
			TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
			this.extGrid1Col0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.extGrid1Col0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.extGrid1Col1CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.extGrid1Col1ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.extGrid1Col2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.extGrid1Col2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.label1 = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonGetRacFile = new System.Windows.Forms.Button();
			this.extGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.extGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.buttonDeleteContainer = new System.Windows.Forms.Button();
			this.extGrid1 = new ALROREN.Controls.ExtGrid();
			((System.ComponentModel.ISupportInitialize)(this.extGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// buttonGetRacFile
			// 
			resources.ApplyResources(this.buttonGetRacFile, "buttonGetRacFile");
			this.buttonGetRacFile.Name = "buttonGetRacFile";
			this.buttonGetRacFile.UseVisualStyleBackColor = true;
			this.buttonGetRacFile.Click += new System.EventHandler(this.buttonGetRacFile_Click);
			// 
			// buttonDeleteContainer
			// 
			resources.ApplyResources(this.buttonDeleteContainer, "buttonDeleteContainer");
			this.buttonDeleteContainer.Name = "buttonDeleteContainer";
			this.buttonDeleteContainer.UseVisualStyleBackColor = true;
			this.buttonDeleteContainer.Click += new System.EventHandler(this.buttonDeleteContainer_Click);
			// 
			// extGrid1
			// 
			iGColPattern1.CellStyle = this.extGrid1Col0CellStyle;
			iGColPattern1.ColHdrStyle = this.extGrid1Col0ColHdrStyle;
			iGColPattern2.CellStyle = this.extGrid1Col1CellStyle;
			iGColPattern2.ColHdrStyle = this.extGrid1Col1ColHdrStyle;
			iGColPattern3.CellStyle = this.extGrid1Col2CellStyle;
			iGColPattern3.ColHdrStyle = this.extGrid1Col2ColHdrStyle;
			this.extGrid1.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3});
			this.extGrid1.DefaultCol.CellStyle = this.extGrid1DefaultCellStyle;
			this.extGrid1.DefaultCol.ColHdrStyle = this.extGrid1DefaultColHdrStyle;
			this.extGrid1.Footer.Height = ((int)(resources.GetObject("extGrid1.Footer.Height")));
			this.extGrid1.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.AllRows;
			this.extGrid1.GridLines.GroupRows = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid1.GridLines.Horizontal = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid1.GridLines.HorizontalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid1.GridLines.HorizontalLastRow = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid1.GridLines.Vertical = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid1.GridLines.VerticalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid1.GridLines.VerticalLastCol = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			resources.ApplyResources(this.extGrid1, "extGrid1");
			this.extGrid1.Name = "extGrid1";
			this.extGrid1.ReadOnly = true;
			this.extGrid1.RowMode = true;
			this.extGrid1.SelectionChanged += new System.EventHandler(this.extGrid1_SelectionChanged);
			// 
			// GetRacFileForm
			// 
			this.AcceptButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonDeleteContainer);
			this.Controls.Add(this.extGrid1);
			this.Controls.Add(this.buttonGetRacFile);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GetRacFileForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.GetRacFileForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.extGrid1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonGetRacFile;
		private ALROREN.Controls.ExtGrid extGrid1;
		private TenTec.Windows.iGridLib.iGCellStyle extGrid1DefaultCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1DefaultColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col0CellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col0ColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col1CellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col1ColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col2CellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col2ColHdrStyle;
		private System.Windows.Forms.Button buttonDeleteContainer;
	}
}
