#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Lannonex.Data;
using ALROREN.Controls;

#endregion

namespace ValbeRix
{
	/// <summary>
	/// Edits one LannonexTime in a single-row grid, one drop-down column each for hour, minute, second
	/// and hundredths. Init must run before the grid is shown, because the handlers read Time and
	/// the drop-down items it creates.
	/// </summary>
	public class TimeGridControl : UserControl
	{
		#region Constructors

		public TimeGridControl()
		{
			InitializeComponent();

			iGRowPattern rowPattern = new iGRowPattern();
			rowPattern.Height = 25;
			this.extGrid.Header.Height = 25;
			// Set defaults like this for all cells in all rows. Changing one row won't change all rows.
			extGrid.DefaultRow = rowPattern;

			// Widths follow the ColIndex order. Columns past the end of this array keep their
			// designer width.
			int[] colWidths = new int[] { (int)60, (int)70, (int)70, (int)80 };

			// The resource holds comma-separated header texts in ColIndex order. If it has fewer
			// entries than there are columns, the remaining headers keep their designer text.
			string[] headerText = Properties.Resources.IDS_TIME_GRID_COLS.Split(',');

			for (int i = 0; i < extGrid.Cols.Count; i++)
			{
				iGCol col = extGrid.Cols[i];

				if (i < headerText.Length)
					col.Text = headerText[i];

				if (i < colWidths.Length)
					col.Width = colWidths[i];

			   // Center the header and cell text of each column
				col.ColHdrStyle = new iGColHdrStyle();
				col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
				col.CellStyle = new iGCellStyle();
				col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
			}
		}

		#endregion

		#region Public Methods

		public void Init(LannonexTime time, string msgBoxTitle)
		{
			// Works on a clone, so edits reach the caller's object only if it reads Time back.
			this.Time = time.Clone();
			this.msgBoxTitle = msgBoxTitle;

			// Must come before addTimeGrid, because initRow attaches these lists to the new row.
			initializeDropDownLists();

			addTimeGrid();
		}

		#endregion

		#region Properties

		public LannonexTime Time
		{
			get;
			private set;
		}

		#endregion

		#region Private Methods

		private void addTimeGrid()
		{
			iGRow row = this.extGrid.Rows.Add();
			initRow(row);
		}

		private void TimeGridUserControl_Load(object sender, EventArgs e)
		{
			// Removes the grid's context menu once the control has loaded.
			extGrid.ContextMenuStrip = null;
		}

		// Creates object DropDownItems that will be added to the drop down lists for the hour, 
		// minute, second, and hundredth columns
		private void initializeDropDownLists()
		{
			// Item showing the wild card symbol for an unspecified time value
			ddItemTimeUnspecified = new DropDownItem(255, "*");

			// ddItemArray will have to have 100 elements. As of now, the max value is 23
			// for the hour column, 59 for minutes and seconds, and 99 for hundredths.
			ddItemTimeArray = new DropDownItem[100];

			// The index equals the value, so ddItemTimeArray[n] is the item for n.
			// getTimeDropDownText and CellMouseDown index by the stored field on that basis.
			for (int i = 0; i < 100; i++)
			{
				ddItemTimeArray[i] = new DropDownItem(i, i.ToString());
			}

			ddlHour = new iGDropDownList();

			// Add the numeric value of 0 to 23 to the drop down list
			for (int i = 0; i < 24; i++)
				ddlHour.Items.Add(ddItemTimeArray[i]);

			ddlMinute = new iGDropDownList();

			// Add the numeric value of 0 to 59 to the drop down list
			for (int i = 0; i < 60; i++)
				ddlMinute.Items.Add(ddItemTimeArray[i]);

			ddlSecond = new iGDropDownList();

			// Add the numeric value of 0 to 59 to the drop down list
			for (int i = 0; i < 60; i++)
				ddlSecond.Items.Add(ddItemTimeArray[i]);

			ddlHundredth = new iGDropDownList();

			// Add the numeric value of 0 to 99 to the drop down list
			for (int i = 0; i < 100; i++)
				ddlHundredth.Items.Add(ddItemTimeArray[i]);
		}

		// Apply the specific String types to each column within a row. Along with that, apply a
		// specific drop down control based on what column is being displayed.
		private void initRow(iGRow row)
		{
			row.Cells[ColIndex.Hour].ValueType = typeof(string);
			row.Cells[ColIndex.Hour].Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
			row.Cells[ColIndex.Hour].DropDownControl = ddlHour;

			row.Cells[ColIndex.Minute].ValueType = typeof(string);
			row.Cells[ColIndex.Minute].Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
			row.Cells[ColIndex.Minute].DropDownControl = ddlMinute;

			row.Cells[ColIndex.Second].ValueType = typeof(string);
			row.Cells[ColIndex.Second].Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
			row.Cells[ColIndex.Second].DropDownControl = ddlSecond;

			row.Cells[ColIndex.Hundredth].ValueType = typeof(string);
			row.Cells[ColIndex.Hundredth].Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
			row.Cells[ColIndex.Hundredth].DropDownControl = ddlHundredth;
		}

		// Is needed so that the drop down list displays the right value for unspecified time
		// (wild card) as opposed to the integer value being displayed
		private string getTimeDropDownText(byte time)
		{
			// 255 means unspecified and shows "*". Any other value above 99 would index past the
			// 100-element array and throw.
			if (time == 255)
				return ddItemTimeUnspecified.TxtValue;

			return ddItemTimeArray[time].TxtValue;
		}

		/// <summary>
		/// Rejects a commit that raised an exception, has no value, or is not a DropDownItem. The
		/// bounds are inclusive, so the 255 wildcard fails every column's range.
		/// </summary>
		private bool isNewEditTimeValueValid(iGBeforeCommitEditEventArgs e, int min, int max)
		{
			// First check for errors in new edit value
			if ((e.Exception != null) || (e.NewValue == null))
				return false;

			DropDownItem currentValue = e.NewValue as DropDownItem;

			// Then check to see if item is inside the drop down box
			if (currentValue == null)
				return false;

			if ((currentValue.Value < min) || (currentValue.Value > max))
				return false;

			return true;
		}

		private void extGrid_CellClick(object sender, iGCellClickEventArgs e)
		{
		}

		private void extGrid_CurCellChanged(object sender, EventArgs e)
		{
		}

		private void extGrid_CellMouseDown(object sender, iGCellMouseDownEventArgs e)
		{
			// Seeds the cell with the item for the stored field so the drop-down opens on it. 255
			// maps to the "*" item, which no list contains.
			iGCell cell = extGrid.Cells[e.RowIndex, e.ColIndex];

			switch (e.ColIndex)
			{
				case ColIndex.Hour:
					{
						cell.Value = Time.Hour == 255 ? ddItemTimeUnspecified : ddItemTimeArray[Time.Hour];
						break;
					}

				case ColIndex.Minute:
					{
						cell.Value = Time.Minute == 255 ? ddItemTimeUnspecified : ddItemTimeArray[Time.Minute];
						break;
					}

				case ColIndex.Second:
					{
						cell.Value = Time.Second == 255 ? ddItemTimeUnspecified : ddItemTimeArray[Time.Second];
						break;
					}

				case ColIndex.Hundredth:
					{
						cell.Value = Time.Hundredths == 255 ? ddItemTimeUnspecified : ddItemTimeArray[Time.Hundredths];
						break;
					}

				default:
					break;
			}
		}

		private void extGrid_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e)
		{
			int colIndex = e.ColIndex;
			iGRow row = extGrid.Rows[e.RowIndex];

			switch (colIndex)
			{
				case ColIndex.Hour:
					if (!isNewEditTimeValueValid(e, 0, 23))
					{
						// The bounds in the message match those of the hour drop-down list.
						MessageBox.Show(this, Properties.Resources.IDS_E_VALUE_RANGEFormat(0, 23), msgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Result = iGEditResult.Cancel;
					}

					break;

				// Minute and second share the 0 to 59 range.
				case ColIndex.Minute:
				case ColIndex.Second:
					if (!isNewEditTimeValueValid(e, 0, 59))
					{
						MessageBox.Show(this, Properties.Resources.IDS_E_VALUE_RANGEFormat(0, 59), msgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Result = iGEditResult.Cancel;
					}

					break;

				case ColIndex.Hundredth:
					if (!isNewEditTimeValueValid(e, 0, 99))
					{
						MessageBox.Show(this, Properties.Resources.IDS_E_VALUE_RANGEFormat(0, 99), msgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Result = iGEditResult.Cancel;
					}

					break;

				default:
					break;
			}
		}

		private void extGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
		{
			DropDownItem ddItem = extGrid.Cells[e.RowIndex, e.ColIndex].Value as DropDownItem;

			switch (e.ColIndex)
			{
				case ColIndex.Hour:
					{
						// After validation the values are at most 99, so they fit in a byte.
						Time.Hour = Convert.ToByte(ddItem.Value);
						break;
					}

				case ColIndex.Minute:
					{
						Time.Minute = Convert.ToByte(ddItem.Value);
						break;
					}

				case ColIndex.Second:
					{
						Time.Second = Convert.ToByte(ddItem.Value);
						break;
					}

				case ColIndex.Hundredth:
					{
						Time.Hundredths = Convert.ToByte(ddItem.Value);
						break;
					}

				default:
					break;
			}
		}

		/// <summary> This event provides a value for the given cell if the cell's content is dynamic.
		/// Typically, this event is used with virtual grids.
		/// </summary>
		private void extGrid_CellDynamicContents(object sender, iGCellDynamicContentsEventArgs e)
		{
			// Cell text is always taken from Time, not from the cell value, so the display shows
			// the last committed field.
			try
			{
				iGRow row = extGrid.Rows[e.RowIndex];

				switch (e.ColIndex)
				{
					case ColIndex.Hour:
                        e.Text = getTimeDropDownText(Time.Hour);
                        
						break;

					case ColIndex.Minute:
						e.Text = getTimeDropDownText(Time.Minute);
						break;

					case ColIndex.Second:
						e.Text = getTimeDropDownText(Time.Second);
						break;

					case ColIndex.Hundredth:
						e.Text = getTimeDropDownText(Time.Hundredths);
						break;

					default:
						e.Text = "";
						break;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Detaches the drop-downs from the previously selected row. Only a single selected row
		/// gets them again; with none or several selected, no row is given new lists.
		/// </summary>
		private void extGrid_SelectionChanged(object sender, EventArgs e)
		{
			if (selectedRow != null)
			{
				foreach (iGCell cell in selectedRow.Cells)
				{
					if (cell.Style != null)
						cell.Style.DropDownControl = null;
				}
			}

			if (extGrid.SelectedRows.Count == 1)
			{
				selectedRow = extGrid.SelectedRows[0];

				initRow(selectedRow);
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			TenTec.Windows.iGridLib.iGColPattern iGColPattern61 = new TenTec.Windows.iGridLib.iGColPattern();
			TenTec.Windows.iGridLib.iGColPattern iGColPattern62 = new TenTec.Windows.iGridLib.iGColPattern();
			TenTec.Windows.iGridLib.iGColPattern iGColPattern63 = new TenTec.Windows.iGridLib.iGColPattern();
			TenTec.Windows.iGridLib.iGColPattern iGColPattern64 = new TenTec.Windows.iGridLib.iGColPattern();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeGridControl));
			this.extGrid = new ALROREN.Controls.ExtGrid();
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// extGrid
			// 
			iGColPattern61.AllowMoving = false;
			iGColPattern61.AllowSizing = false;
			iGColPattern61.MinWidth = 20;
			iGColPattern62.AllowMoving = false;
			iGColPattern62.AllowSizing = false;
			iGColPattern62.MinWidth = 20;
			iGColPattern63.AllowMoving = false;
			iGColPattern63.AllowSizing = false;
			iGColPattern63.MinWidth = 20;
			iGColPattern64.AllowMoving = false;
			iGColPattern64.AllowSizing = false;
			iGColPattern64.MinWidth = 20;
			this.extGrid.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern61,
            iGColPattern62,
            iGColPattern63,
            iGColPattern64});
			resources.ApplyResources(this.extGrid, "extGrid");
			this.extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Filled;
			this.extGrid.GridLines.GroupRows = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid.GridLines.Horizontal = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid.GridLines.HorizontalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid.GridLines.HorizontalLastRow = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid.GridLines.Vertical = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid.GridLines.VerticalExtended = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid.GridLines.VerticalLastCol = new TenTec.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
			this.extGrid.Header.AllowPress = false;
			this.extGrid.Header.AutoHeightEvents = ((TenTec.Windows.iGridLib.iGAutoHeightEvents)((TenTec.Windows.iGridLib.iGAutoHeightEvents.HeaderTextChanged | TenTec.Windows.iGridLib.iGAutoHeightEvents.HeaderImageChanged)));
			this.extGrid.HScrollBar.Enabled = false;
			this.extGrid.Name = "extGrid";
			this.extGrid.RowMode = true;
			this.extGrid.SilentValidation = true;
			this.extGrid.BeforeCommitEdit += new TenTec.Windows.iGridLib.iGBeforeCommitEditEventHandler(this.extGrid_BeforeCommitEdit);
			this.extGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.extGrid_AfterCommitEdit);
			this.extGrid.CellMouseDown += new TenTec.Windows.iGridLib.iGCellMouseDownEventHandler(this.extGrid_CellMouseDown);
			this.extGrid.CellClick += new TenTec.Windows.iGridLib.iGCellClickEventHandler(this.extGrid_CellClick);
			this.extGrid.CurCellChanged += new System.EventHandler(this.extGrid_CurCellChanged);
			this.extGrid.SelectionChanged += new System.EventHandler(this.extGrid_SelectionChanged);
			this.extGrid.CellDynamicContents += new TenTec.Windows.iGridLib.iGCellDynamicContentsEventHandler(this.extGrid_CellDynamicContents);
			// 
			// TimeGridControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.extGrid);
			this.Name = "TimeGridControl";
			this.Load += new System.EventHandler(this.TimeGridUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Classes and Members

		/// <summary>
		/// Equality and hash use Value only, so items with the same number but different text
		/// compare equal.
		/// </summary>
		class DropDownItem
		{
			public DropDownItem(int? value)
			{
				this.Value = value;
				this.TxtValue = value.ToString();
			}

			public DropDownItem(int? value, string txtValue)
			{
				this.Value = value;
				this.TxtValue = txtValue;
			}

			public int? Value
			{
				get;
				private set;
			}

			public string TxtValue
			{
				get;
				private set;
			}

			/// <summary>
			/// The grid shows this text, which is why 255 appears as "*".
			/// </summary>
			public override string ToString()
			{
				return TxtValue;
			}

			public override bool Equals(object obj)
			{
				DropDownItem ddItem = obj as DropDownItem;
				if (ddItem == null)
					return false;

				return ddItem.Value == this.Value;
			}

			public override int GetHashCode()
			{
				return Value.GetHashCode();
			}
		}

		/// <summary>
		/// Must match the designer column order. The values are consecutive, 0 to 3.
		/// </summary>
		class ColIndex
		{
			public const int Hour = 0;
			public const int Minute = Hour + 1;
			public const int Second = Minute + 1;
			public const int Hundredth = Second + 1;
		};

		/// <summary>
		/// Row that last received the drop-down lists; null until a single row is first selected.
		/// </summary>
		private iGRow selectedRow;

		#endregion

		#region Windows Forms Controls

		private System.ComponentModel.IContainer components = null;
		private ALROREN.Controls.ExtGrid extGrid;

		private iGDropDownList   ddlHour;
		private iGDropDownList   ddlMinute;
		private iGDropDownList   ddlSecond;
		private iGDropDownList   ddlHundredth;

		#endregion

		#region Private Members

		private DropDownItem   ddItemTimeUnspecified = null;
		private DropDownItem[] ddItemTimeArray = null;
		private string         msgBoxTitle;

		#endregion
	}
}
