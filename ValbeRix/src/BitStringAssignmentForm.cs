/*
 * Shows a property's list of bit-string alarm values as an editable grid and writes the edited
 * list back through the IObjAttrForm passed to the constructor. Each row is one bit: column 0
 * holds its 1-based number, column 1 its text, and each column from index 2 on holds one alarm
 * value. After construction the grid cells are the only store of the values: adding or deleting
 * reads them back through alarmValues, changes that list and rebuilds the grid with fillGrid.
 * selectCol makes one alarm column editable at a time, and the modified flag decides whether
 * closing asks to write.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using BACnet.Types;
using BACnet;
using System.Drawing;
using Lannonex.Data;

namespace ValbeRix {
	/// <summary>
	/// Bit String Assignment dialog class.
	/// </summary>
	public partial class BitStringAssignmentForm : System.Windows.Forms.Form {

		/// <summary>
		/// The order matches the fixed columns: initGrid casts each column index to this enum, so
		/// BitNumber is column 0 and BitText is column 1.
		/// </summary>
		enum ColumnTypeGrid {
			BitNumber,
			BitText
		}

		/// <summary>
		/// Holds one drop-down per bit row, each with a false item at index 0 and a true item at
		/// index 1; getBitValueItem and selectCol index it by row.
		/// </summary>
		iGDropDownList[] dropDownListArray;
		IObjAttrForm iObjAttrForm;
		BACnetPropertyID propertyId;
		/// <summary>
		/// Set by add, delete and committed cell edits, and cleared by a write; FormClosing uses it
		/// to decide whether to prompt.
		/// </summary>
		bool modified;
		/// <summary>
		/// Sets the row count, and so the length of every bit string the dialog builds.
		/// </summary>
		int bitCount;
		LannonexArray<LannonexCharString> bitText;
		/// <summary>
		/// A cleared bit greys out that row in fillGrid; when null, no row is greyed.
		/// </summary>
		LannonexBitString bitMask;

		/// <summary>
		/// Constructs a dialog object for the given property id and its alarm values.
		/// </summary>
		public BitStringAssignmentForm(BACnetPropertyID propertyId, LannonexArray<LannonexBitString> alarmValues,
			int bitCount,
			LannonexArray<LannonexCharString> bitText,
			LannonexBitString bitMask,
			IObjAttrForm iObjAttrForm
			) {
			InitializeComponent();
			this.iObjAttrForm = iObjAttrForm;
			this.propertyId = propertyId;
			this.bitCount = bitCount;
			this.bitText = bitText;
			this.bitMask = bitMask;
			this.modified = false;
			initControls(propertyId, alarmValues);
		}

		/// <summary>
		/// Retrieves a copy of the current alarm values.
		/// </summary>
		LannonexArray<LannonexBitString> alarmValues {
			// Rebuilds the list from the cells of columns 2 onward, one bit string per column,
			// taking bit i from row i. For example, 8 rows and 4 columns give two 8-bit strings.
			// Each cell must hold a BitValueItem, and each call returns a new list.
			get {
				int rows = extGrid.Rows.Count;
				int cols = extGrid.Cols.Count - 2;
				LannonexArray<LannonexBitString> alarmValues = new LannonexArray<LannonexBitString>();
				for (int colIndex = 0; colIndex < cols; colIndex++) {
					iGCol col = extGrid.Cols[colIndex + 2];
					LannonexBitString alarmValue = new LannonexBitString(rows);
					for (int rowIndex = 0; rowIndex < rows; rowIndex++) {
						alarmValue.SetBit(rowIndex, ((BitValueItem)col.Cells[rowIndex].Value).Value);
					}
					alarmValues.Items.Add(alarmValue);
				}
				return alarmValues;
			}
		}

		void initControls(BACnetPropertyID propertyId, LannonexArray<LannonexBitString> alarmValues) {
			Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)propertyId);
			// Needs bitCount to be set first, which is why the constructor assigns the fields
			// before calling this.
			dropDownListArray = new iGDropDownList[bitCount];
			for (int i = 0; i < bitCount; i++) {
				iGDropDownList dropDownList = new iGDropDownList();
				dropDownList.Items.Add(new BitValueItem(false));
				dropDownList.Items.Add(new BitValueItem(true));
				dropDownListArray[i] = dropDownList;
			}
			initGrid();
			fillGrid(alarmValues);
			buttonDelete.Enabled = false;
		}

		void initGrid() {
			string[] colSrcsHeaders = Properties.Resources.IDS_BITSTRINGVALUE_BITS3_COLS.Split(new char[] { ',' });
			int[] colSrcs = new int[] { 80, 300 }; // Bits + Bit Text
			string[] colIds = new string[] { "BitNumber", "BitText" };

			// Cell-level selection lets selectCol mark a whole alarm column rather than a row.
			extGrid.RowMode = false;
			extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
			extGrid.Cols.Clear();
			extGrid.SelectionMode = iGSelectionMode.MultiSimple;
			extGrid.Header.AllowPress = true;
			extGrid.DefaultRow.Height = 19;

			for (int colIndex = 0; colIndex < colIds.Length; colIndex++) {
				// The header texts come from one comma-separated resource string, which must yield
				// at least two entries.
				iGCol col = extGrid.Cols.Add(colIds[colIndex], colSrcsHeaders[colIndex], colSrcs[colIndex]);
				col.SortType = iGSortType.ByValue;
				col.MinWidth = 30;
				switch ((ColumnTypeGrid)colIndex) {
					case ColumnTypeGrid.BitNumber:
						col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						break;
					case ColumnTypeGrid.BitText:
						col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
						col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
						break;
					default:
						throw new ArgumentException("invalid ColumnTypeGrid");
				}
				extGrid.Cols[colIndex].Tag = (ColumnTypeGrid)colIndex;
			}

			extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
			extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
		}

		void fillGrid(LannonexArray<LannonexBitString> alarmValues) {
			extGrid.BeginUpdate();
			// Clears the rows and every column after the two fixed ones, then re-adds one column
			// per alarm value, headed with the resource text and a 1-based number such as " 1".
			extGrid.Rows.Clear();
			int extraCols = extGrid.Cols.Count - 2;
			if (extraCols > 0) {
				extGrid.Cols.RemoveRange(2, extraCols);
			}
			for (int colIndex = 0; colIndex < alarmValues.Items.Count; colIndex++) {
				string hdr = Properties.Resources.IDS_BITSTRINGVALUE_ALARMVALUE_COL;
				hdr += string.Format(" {0}", colIndex + 1);
				iGCol col = extGrid.Cols.Add(hdr, hdr, 85);
				col.SortType = iGSortType.ByValue;
				col.MinWidth = 30;
				col.AllowMoving = false;
				col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
				col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
				col.CellStyle.TypeFlags = iGCellTypeFlags.ComboPreferValue;
			}
			for (int rowIndex = 0; rowIndex < bitCount; rowIndex++) {
				iGRow row = extGrid.Rows.Add();
				// Greys out a row when the mask has its bit cleared. For example, with mask bits
				// 1,0,1, only row 2 is greyed.
				if (bitMask != null && !bitMask.TestBit(rowIndex)) {
					row.CellStyle.ForeColor = Color.LightGray;
				}
				row.Cells[0].ValueType = typeof(int);
				row.Cells[0].ReadOnly = iGBool.True;
				row.Cells[0].Value = rowIndex + 1;
				row.Cells[1].ValueType = typeof(string);
				row.Cells[1].ReadOnly = iGBool.True;
				// Bits with no matching text entry show an empty cell.
				row.Cells[1].Value = bitText != null && bitText.Items.Count > rowIndex ?
					bitText.Items[rowIndex].Value
					: null;
				for (int bitIndex = 0; bitIndex < alarmValues.Items.Count; bitIndex++) {
					row.Cells[bitIndex + 2].ValueType = typeof(BitValueItem);
					// Every cell starts read-only; only selectCol makes the cells of the chosen
					// column editable.
					row.Cells[bitIndex + 2].ReadOnly = iGBool.True;
					row.Cells[bitIndex + 2].Value = getBitValueItem(alarmValues.Items[bitIndex].TestBit(rowIndex), rowIndex);
				}
			}
			extGrid.EndUpdate();
		}

		/// <summary>
		/// Returns the true or false item held in the row's own drop-down, so the cell value is the
		/// same object as the list entry.
		/// </summary>
		BitValueItem getBitValueItem(bool value, int index) {
			return value ?
				(BitValueItem)dropDownListArray[index].Items[1].Value
				: (BitValueItem)dropDownListArray[index].Items[0].Value;
		}

		private void BitStringAssignmentForm_Load(object sender, EventArgs e) {
		}

		private void buttonAdd_Click(object sender, EventArgs e) {
			LannonexArray<LannonexBitString> alarmValues = this.alarmValues;
			// A new alarm value has every one of its bitCount bits cleared and is added after the
			// existing ones.
			LannonexBitString alarmValue = new LannonexBitString(bitCount);
			for (int i = 0; i < bitCount; i++) {
				alarmValue.SetBit(i, false);
			}
			alarmValues.Items.Add(alarmValue);
			fillGrid(alarmValues);
			modified = true;
		}

		private void buttonDelete_Click(object sender, EventArgs e) {
			// Nothing happens unless an alarm column is selected; its index comes from the first
			// selected cell, because selectCol selects whole columns.
			if (extGrid.SelectedCells.Count == 0 || extGrid.SelectedCells[0].ColIndex < 2) {
				return;
			}
			DialogResult result = MessageBox.Show(this, Properties.Resources.IDS_QUERY_ENTRY_REMOVE, Properties.Resources.IDS_APP_TITLE,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result != DialogResult.Yes) {
				return;
			}
			int curColIndex;
			curColIndex = extGrid.SelectedCells[0].ColIndex;
			LannonexArray<LannonexBitString> alarmValues = this.alarmValues;
			// Grid column index minus the two fixed columns gives the list position, so column 3
			// removes item 1.
			alarmValues.Items.RemoveAt(curColIndex - 2);
			fillGrid(alarmValues);
			modified = true;
		}

		private void BitStringAssignmentForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Only a close with the OK result (the Close button) that follows unsaved changes asks
			// for confirmation. Yes writes and then closes, No closes without writing, and Cancel
			// keeps the form open.
			if (DialogResult != DialogResult.OK) {
				return;
			}
			if (!modified) {
				return;
			}
			DialogResult result = MessageBox.Show(this, Properties.Resources.IDS_QUERY_MODIFIED, Properties.Resources.IDS_APP_TITLE,
			MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			switch (result) {
				case DialogResult.Yes:
					buttonWrite_Click(null, null);
					break;
				case DialogResult.Cancel:
					e.Cancel = true;
					break;
				case DialogResult.No:
					break;
				default:
					throw new ArgumentException("invalid DialogResult");
			}
		}

		private void buttonWrite_Click(object sender, EventArgs e) {
			// Sends the full list rebuilt from the grid through the owner and clears the unsaved
			// flag.
			iObjAttrForm.WriteProperty(propertyId, alarmValues, null, true);
			modified = false;
		}

		private void extGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e) {
			modified = true;
		}

		private void extGrid_ColHdrClick(object sender, iGColHdrClickEventArgs e) {
			// Stops the grid's own header-click handling, so a header click only selects a column.
			e.DoDefault = false;
			int? selectedColIndex = null;
			if (e.ColIndex >= 2) {
				selectedColIndex = e.ColIndex;
			}
			selectCol(selectedColIndex);
		}

		/// <summary>
		/// Selects every cell in the given column and makes it editable with the row's drop-down.
		/// All other cells are deselected and made read-only. Passing null clears the selection and
		/// disables Delete.
		/// </summary>
		void selectCol(int? selectedColIndex) {
			int colCount = extGrid.Cols.Count;
			int rowCount = extGrid.Rows.Count;
			for (int rowIndex = 0; rowIndex < rowCount; rowIndex++) {
				iGRow row = extGrid.Rows[rowIndex];
				for (int colIndex = 0; colIndex < colCount; colIndex++) {
					iGCell cell = row.Cells[colIndex];
					if (selectedColIndex != null && selectedColIndex.Value == colIndex) {
						cell.Selected = true;
						cell.ReadOnly = iGBool.False;
						cell.DropDownControl = dropDownListArray[rowIndex];
					}
					else {
						cell.Selected = false;
						cell.ReadOnly = iGBool.True;
						cell.DropDownControl = null;
					}
				}
			}
			if (selectedColIndex != null) {
				buttonDelete.Enabled = true;
			}
			else {
				buttonDelete.Enabled = false;
			}
		}

		private void extGrid_CellClick(object sender, iGCellClickEventArgs e) {
			// A cell that has a drop-down is in the selected column, so clicking it starts
			// editing. Any other click selects the clicked alarm column, or clears the selection
			// when the click is on columns 0 or 1.
			if (extGrid.Rows[e.RowIndex].Cells[e.ColIndex].DropDownControl != null) {
				extGrid.RequestEditCurCell(true);
			} else {
				int? selectedColIndex = null;
				if (e.ColIndex >= 2) {
					selectedColIndex = e.ColIndex;
				}
				selectCol(selectedColIndex);
			}
		}

		/// <summary>
		/// Wraps a bool so it can be a drop-down item and a cell value; the cell shows the text
		/// from ToString.
		/// </summary>
		internal class BitValueItem {

			bool value;

			public BitValueItem(bool value) {
				this.value = value;
			}

			public bool Value {
				get {
					return value;
				}
			}

			public override string ToString() {
				return value.ToString();
			}
		}
	}
}
