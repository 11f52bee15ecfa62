/*
 * Shows one grid row for each curve subset of the non-compare chart areas, with a check cell for
 * its display state, a marker cell in the curve's color, and two legend text cells. The
 * constructor builds the controls and then fills the grid, storing each subset in its row's Tag.
 * Pressing OK only raises a flag. The closing handler reads that flag, then either writes the
 * check values back to the subsets or keeps the dialog open when no row is checked. The two "all"
 * checkboxes set every check cell and clear each other, and any cell edit clears both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALROREN.Controls;
using TenTec.Windows.iGridLib;
namespace ALROREN.Trend.TrendControl
{
	public class CurveDisplayStatesDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Kept so the closing handler can find the compare area among the same areas the grid was
		/// built from.
		/// </summary>
		private IChartArea[] areas;
		
        private ExtGrid             extGridCurveInfos;
        private iGCellStyle         extGrid1DefaultCellStyle;
        private iGColHdrStyle       extGrid1DefaultColHdrStyle;
        private  iGCellStyle        extGrid1RowTextColCellStyle;
		private Button buttonCancel;
		private Button buttonOK;
		private  iGCellStyle        extGrid1Col0CellStyle;
        private  iGColHdrStyle      extGrid1Col0ColHdrStyle;
        private  iGCellStyle        extGrid1Col1CellStyle;
        private  iGColHdrStyle      extGrid1Col1ColHdrStyle;
        private  iGCellStyle        extGrid1Col2CellStyle;
        private  iGColHdrStyle      extGrid1Col2ColHdrStyle;
        private  iGCellStyle        extGrid1Col3CellStyle;
        private  iGColHdrStyle      extGrid1Col3ColHdrStyle;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox checkBoxAllActivated;
        private System.Windows.Forms.CheckBox checkBoxAllDeactivated;
		
		/// <summary>
		/// Set only by the OK click and reset at the start of the next close. A close by Cancel or
		/// the window button therefore never applies or validates the check states.
		/// </summary>
		private bool okPressed = false;
		
		/// <Description> Instance variables </Description>
		private System.ComponentModel.IContainer components = null;
	
		/// <Description> Constructors </Description>
		public CurveDisplayStatesDialog(IChartArea[] areas)
		{
			// Must run before initDialog, which needs the grid, its columns and the image list to
			// exist.
			InitializeComponent();
			
			this.areas = areas;
			initDialog(areas);
		}
		
		private void initDialog(IChartArea[] areas)
		{
			Color gridlineColor = Color.FromKnownColor(KnownColor.ControlLight);
			
			//--- Grid Config ---
			extGridCurveInfos.RowSelectionInCellMode = iGRowSelectionInCellModeTypes.EntireRow;
			extGridCurveInfos.Header.Height = 19;
			extGridCurveInfos.SelectionMode = iGSelectionMode.MultiSimple;

			extGridCurveInfos.GridLines.Vertical.Color = gridlineColor;
			extGridCurveInfos.GridLines.Horizontal.Color = gridlineColor;
			extGridCurveInfos.GridLines.HorizontalExtended.Color = gridlineColor;
			extGridCurveInfos.GridLines.VerticalExtended.Color = gridlineColor;
			extGridCurveInfos.GridLines.HorizontalLastRow.Color = gridlineColor;
			extGridCurveInfos.GridLines.VerticalLastCol.Color = gridlineColor;

			// All four header texts come from one comma-separated resource string. It must have at
			// least four parts, or the indexing below throws.
			string[] angs = ResourceStringsTrendCtrl.IDS_COLHEAD_CURVEENABLE.Split(new char[] {','});
			
			extGridCurveInfos.Cols[0].Text = angs[0];
			extGridCurveInfos.Cols[0].ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
			extGridCurveInfos.Cols[1].Text = angs[1];
			extGridCurveInfos.Cols[1].ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
			extGridCurveInfos.Cols[2].Text = angs[2];
			extGridCurveInfos.Cols[3].Text = angs[3];
			
			// Splits the grid width minus 5 into 10/10/40/40 percent. For example, a width of 405
			// gives 400, so the columns get 40, 40, 160 and 160.
			int width = extGridCurveInfos.Width - 5;
			extGridCurveInfos.Cols[0].Width = (int)((width * 0.01) * 10);
			extGridCurveInfos.Cols[1].Width = (int)((width * 0.01) * 10);
			extGridCurveInfos.Cols[2].Width = (int)((width * 0.01) * 40);
			extGridCurveInfos.Cols[3].Width = (int)((width * 0.01) * 40);
			
			List<CurveSubset> vList = new List<CurveSubset>();
			
			// The foreach casts every element to ChartArea, so any other IChartArea implementation
			// throws here. Rows follow area order, then subset order.
			foreach (ChartArea area in areas)
			{
				if (!area.IsCompareArea)
				{
					for (int iSubSet = 0; iSubSet < area.PtSubsets.Count; iSubSet++)
					{
						CurveSubset sub = area.PtSubsets[iSubSet];
						
						vList.Add(sub);
					}
				}
			}
			
			//--- Check if 'Wingdings' - Font is available ---
			bool wingdingsFontFound = false;
			// Scans all installed font families; the flag is set if any name matches exactly.
			for (int iFont = 0; iFont < FontFamily.Families.Length; iFont++)
			{
				if (FontFamily.Families[iFont].Name == "Wingdings") wingdingsFontFound = true;
			}
			
			//---
			extGridCurveInfos.Rows.Count = vList.Count;
			extGridCurveInfos.ImageList = imageList1;
			
			for (int iRow = 0; iRow < vList.Count; iRow++)
			{
				iGRow row = extGridCurveInfos.Rows[iRow];
				row.Tag = vList[iRow];
				
				iGCell activeProp  = row.Cells[0];
				iGCell iconProp  = row.Cells[1];
				iGCell curveProp1 = row.Cells[2];
				iGCell curveProp2 = row.Cells[3];
				
				//cells
				activeProp.Type = iGCellType.Check;
				activeProp.ImageAlign = iGContentAlignment.MiddleCenter;
				// The check cell starts from the subset's current display state. The closing
				// handler later casts this value back to bool.
				activeProp.Value = vList[iRow].DisplayCurve;
				
				iconProp.Type = iGCellType.Text;
				iconProp.Style.ReadOnly = iGBool.True;

				iconProp.TextAlign  = iGContentAlignment.MiddleLeft;
				// Without the Wingdings font, plain "--" in Arial stands in as the marker text.
				// Either way it is drawn in the curve color set below.
				if (wingdingsFontFound)
				{
					iconProp.Font = new Font("Wingdings", 8f, FontStyle.Bold);
					string startString = string.Format("{0}{1}", 'n','n');
					iconProp.Value = startString;
				}
				else
				{
					iconProp.Font = new Font("Arial", 8f, FontStyle.Bold);
					iconProp.Value = "--";
				}

				iconProp.ForeColor = vList[iRow].CurveColor;
				
                // The widget enum value is used directly as an index into imageList1, which holds
                // images 0 to 9.
                iconProp.ImageIndex = (int)vList[iRow].Widget;
                
				curveProp1.Type = iGCellType.Text;
				curveProp1.Style.ReadOnly = iGBool.True;
				curveProp1.Value = vList[iRow].FirstLegendString;
				
				curveProp2.Type = iGCellType.Text;
				curveProp2.Style.ReadOnly = iGBool.True;
				curveProp2.Value = vList[iRow].SecondLegendString;
			}
		}
		
		private void CurveDisplayStatesDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (okPressed)
			{
				okPressed = false;
				
				bool oneCurveEnabled = false;
				
				//--- update display states ---
				for (int iRow = 0; iRow < extGridCurveInfos.Rows.Count; iRow++)
				{
					iGRow row = extGridCurveInfos.Rows[iRow];
					iGCell activeProp = row.Cells[0];
					
					// At least one checked row is required before anything is written back.
					if ((bool)activeProp.Value) oneCurveEnabled = true;
				}
				
				if (oneCurveEnabled)
				{
					//---
					ChartArea compareArea = null;
					// If several areas are compare areas, the last one found is used.
					for (int i = 0; i < areas.Length; i++)
					{
						if (((ChartArea)areas[i]).IsCompareArea) compareArea = (ChartArea)areas[i];
					}
					
					//---
					for (int iRow = 0; iRow < extGridCurveInfos.Rows.Count; iRow++)
					{
						iGRow row = extGridCurveInfos.Rows[iRow];
						iGCell activeProp  = row.Cells[0];

						CurveSubset sub = (CurveSubset)row.Tag;
						sub.DisplayCurve = (bool) activeProp.Value;
						
						if (compareArea != null)
						{
							// The compare area's subset at the same position as the grid row
							// receives the same display state.
							compareArea.PtSubsets[iRow].DisplayCurve = sub.DisplayCurve;
						}
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(this, ResourceStringsTrendCtrl.IDS_MIN_ENABLED_CURVES, this.Text,
					                       	MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Cancelling the close keeps the dialog open with the user's check states
					// intact, so they can correct them and press OK again.
					e.Cancel = true;
				}
			}
		}
		
					
		private void buttonOK_Click(object sender, EventArgs e)
		{
			okPressed = true;
		}
		
		/// <summary>
		/// After a committed edit the rows may no longer be all on or all off, so both bulk
		/// checkboxes are cleared.
		/// </summary>
		private void extGridCurveInfos_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
		{
			checkBoxAllDeactivated.Checked = false;
			checkBoxAllActivated.Checked = false;
		}
		
		/// <summary>
		/// Acts only when checked; unchecking leaves the rows as they are. Clearing the other
		/// checkbox fires its handler, which does nothing while unchecked.
		/// </summary>
		private void checkBoxAllActivated_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxAllActivated.Checked)
			{
				checkBoxAllDeactivated.Checked = false;
				
				for (int iRow = 0; iRow < extGridCurveInfos.Rows.Count; iRow++)
				{
					iGRow row = extGridCurveInfos.Rows[iRow];
					iGCell activeProp  = row.Cells[0];
					
					activeProp.Value = true;
				}
			}
		}
		
		private void checkBoxAllDeactivated_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxAllDeactivated.Checked)
			{
				checkBoxAllActivated.Checked = false;
				
				for (int iRow = 0; iRow < extGridCurveInfos.Rows.Count; iRow++)
				{
					iGRow row = extGridCurveInfos.Rows[iRow];
					iGCell activeProp  = row.Cells[0];
					
					activeProp.Value = false;
				}
			}
		}
	
		/// <Description> Cleaning up </Description>
		protected override void Dispose( bool disposing )
		{
			// Disposes the container, which owns imageList1 because it was created with
			// this.components.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern4 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGPenStyle iGPenStyle1 = new TenTec.Windows.iGridLib.iGPenStyle();
            TenTec.Windows.iGridLib.iGPenStyle iGPenStyle2 = new TenTec.Windows.iGridLib.iGPenStyle();
            TenTec.Windows.iGridLib.iGPenStyle iGPenStyle3 = new TenTec.Windows.iGridLib.iGPenStyle();
            TenTec.Windows.iGridLib.iGPenStyle iGPenStyle4 = new TenTec.Windows.iGridLib.iGPenStyle();
            TenTec.Windows.iGridLib.iGPenStyle iGPenStyle5 = new TenTec.Windows.iGridLib.iGPenStyle();
            TenTec.Windows.iGridLib.iGPenStyle iGPenStyle6 = new TenTec.Windows.iGridLib.iGPenStyle();
            TenTec.Windows.iGridLib.iGPenStyle iGPenStyle7 = new TenTec.Windows.iGridLib.iGPenStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveDisplayStatesDialog));
            this.extGrid1Col0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col1CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col1ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col3CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col3ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGridCurveInfos = new ALROREN.Controls.ExtGrid();
            this.extGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxAllActivated = new System.Windows.Forms.CheckBox();
            this.checkBoxAllDeactivated = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.extGridCurveInfos)).BeginInit();
            this.SuspendLayout();
            // 
            // extGridCurveInfos
            // 
            this.extGridCurveInfos.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.Flat3D;
            iGColPattern1.CellStyle = this.extGrid1Col0CellStyle;
            iGColPattern1.ColHdrStyle = this.extGrid1Col0ColHdrStyle;
            iGColPattern2.CellStyle = this.extGrid1Col1CellStyle;
            iGColPattern2.ColHdrStyle = this.extGrid1Col1ColHdrStyle;
            iGColPattern3.CellStyle = this.extGrid1Col2CellStyle;
            iGColPattern3.ColHdrStyle = this.extGrid1Col2ColHdrStyle;
            iGColPattern4.CellStyle = this.extGrid1Col3CellStyle;
            iGColPattern4.ColHdrStyle = this.extGrid1Col3ColHdrStyle;
            this.extGridCurveInfos.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4});
            this.extGridCurveInfos.DefaultCol.CellStyle = this.extGrid1DefaultCellStyle;
            this.extGridCurveInfos.DefaultCol.ColHdrStyle = this.extGrid1DefaultColHdrStyle;
            this.extGridCurveInfos.ForeColor = System.Drawing.SystemColors.WindowText;
            this.extGridCurveInfos.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.UnpopulatedArea;
            this.extGridCurveInfos.GridLines.GroupRows = iGPenStyle1;
            this.extGridCurveInfos.GridLines.Horizontal = iGPenStyle2;
            this.extGridCurveInfos.GridLines.HorizontalExtended = iGPenStyle3;
            this.extGridCurveInfos.GridLines.HorizontalLastRow = iGPenStyle4;
            this.extGridCurveInfos.GridLines.Vertical = iGPenStyle5;
            this.extGridCurveInfos.GridLines.VerticalExtended = iGPenStyle6;
            this.extGridCurveInfos.GridLines.VerticalLastCol = iGPenStyle7;
            this.extGridCurveInfos.Header.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.Flat3D;
            this.extGridCurveInfos.Header.AutoHeightEvents = TenTec.Windows.iGridLib.iGAutoHeightEvents.TextChanged;
            this.extGridCurveInfos.Header.Height = ((int)(resources.GetObject("extGridCurveInfos.Header.Height")));
            this.extGridCurveInfos.HighlightSelCells = false;
            resources.ApplyResources(this.extGridCurveInfos, "extGridCurveInfos");
            this.extGridCurveInfos.Name = "extGridCurveInfos";
            this.extGridCurveInfos.RowMode = true;
            this.extGridCurveInfos.RowTextCol.CellStyle = this.extGrid1RowTextColCellStyle;
            this.extGridCurveInfos.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.extGridCurveInfos.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.extGridCurveInfos_AfterCommitEdit);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "asterisk.bmp");
            this.imageList1.Images.SetKeyName(9, "rhomb.bmp");
            // 
            // checkBoxAllActivated
            // 
            resources.ApplyResources(this.checkBoxAllActivated, "checkBoxAllActivated");
            this.checkBoxAllActivated.Name = "checkBoxAllActivated";
            this.checkBoxAllActivated.UseVisualStyleBackColor = true;
            this.checkBoxAllActivated.CheckedChanged += new System.EventHandler(this.checkBoxAllActivated_CheckedChanged);
            // 
            // checkBoxAllDeactivated
            // 
            resources.ApplyResources(this.checkBoxAllDeactivated, "checkBoxAllDeactivated");
            this.checkBoxAllDeactivated.Name = "checkBoxAllDeactivated";
            this.checkBoxAllDeactivated.UseVisualStyleBackColor = true;
            this.checkBoxAllDeactivated.CheckedChanged += new System.EventHandler(this.checkBoxAllDeactivated_CheckedChanged);
            // 
            // CurveDisplayStatesDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.checkBoxAllDeactivated);
            this.Controls.Add(this.checkBoxAllActivated);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.extGridCurveInfos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurveDisplayStatesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CurveDisplayStatesDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.extGridCurveInfos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
