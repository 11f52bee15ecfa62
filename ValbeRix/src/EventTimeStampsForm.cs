/*
 * Shows a read-only table of event timestamps, one row per array entry, each labelled with its
 * event transition. The constructor builds the grid first: column headers come from a
 * comma-separated resource string, and each column's Tag records its column type. It then fills
 * the rows, putting each timestamp into the one column that matches its kind. Any exception while
 * filling is shown in a warning box, so the dialog still opens.
 */
using System;
using System.Drawing;
using Lannonex.Data;
using TenTec.Windows.iGridLib;
using BACnet.Types;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Access;
using BACnet.ServiceModel.Requests;
using BACnet.ServiceModel;

namespace ValbeRix
{
	public partial class EventTimeStampsForm: Form
	{
		public EventTimeStampsForm(LannonexArray<LannonexTimestamp> eventTimeStamps)
		{
			// Must run before initGrid and fillGrid, because it creates the extGrid control they
			// configure.
			InitializeComponent();

			// The window title is the display text for the EventTimestamps property.
			this.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.EventTimestamps, null);

			initGrid();

			fillGrid(eventTimeStamps);
        }

        private void EventTimeStampsForm_Load(object sender, EventArgs e)
        {
        }

        private void initGrid ()
		{
			// The resource string must split into at least four comma-separated headers. The loop
			// indexes it by column, so a shorter string throws IndexOutOfRangeException.
			String[]              colsStr    = Properties.Resources.IDS_EVENTTIMESTAMPS_COLS.Split(',');
			// Widths, types and names are parallel arrays indexed by the same column number. The
			// loop length comes from colNames, so all of them must have at least that many
			// entries.
			int[]                 colWidths  = new int[] { 100, 200, 200, 300 };
			ColumnTypeGrid[]      colTypes   = new ColumnTypeGrid[] { ColumnTypeGrid.RowText, ColumnTypeGrid.Time, ColumnTypeGrid.SequenceNumber, ColumnTypeGrid.DateTime};
			string[]              colNames   = new string[] { "RowText", "Time", "SequenceNumber", "DateTime"};
			iGCol                 col;


			extGrid.RowMode  = true;
			extGrid.GridLines.ExtendMode   = iGGridLinesMode.Both;

			// Clears any existing columns so the loop's column numbers line up with the array
			// indexes and the cell indexes used in fillGrid.
			extGrid.Cols.Clear();

			for (int nCol = 0; nCol < colNames.Length; nCol++)
			{
				col  = extGrid.Cols.Add(colNames[nCol], colsStr[nCol], colWidths[nCol]);

				col.SortType         = iGSortType.ByValue;
				col.MinWidth         = 30;

				// The time, sequence number and date-time columns are centred in both header and
				// cells. Only the row-label column is left-aligned.
				switch (colTypes[nCol])
				{
					case ColumnTypeGrid.DateTime:
					case ColumnTypeGrid.Time:
					case ColumnTypeGrid.SequenceNumber:
					col.ColHdrStyle.TextAlign   = iGContentAlignment.MiddleCenter;
					col.CellStyle.TextAlign     = iGContentAlignment.MiddleCenter;
					break;
					default:
					col.ColHdrStyle.TextAlign   = iGContentAlignment.MiddleLeft;
					col.CellStyle.TextAlign     = iGContentAlignment.MiddleLeft;
					break;
				}

				// The column type is stored in the column's Tag so later code can tell columns
				// apart without relying on their position.
				extGrid.Cols[nCol].Tag = colTypes[nCol];
			}

			extGrid.GridLines.Horizontal.Color  = SystemColors.ControlLight;
			extGrid.GridLines.Vertical.Color    = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalExtended.Color  = SystemColors.ControlLight;
			extGrid.GridLines.VerticalExtended.Color    = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalLastRow.Color  = SystemColors.ControlLight;
			extGrid.GridLines.VerticalLastCol.Color    = SystemColors.ControlLight;

			// The whole width array is kept on the grid's Tag.
			extGrid.Tag                         = colWidths;
		}

		/// <summary>
		/// A null array or null item list throws inside the try. The error ends up in the message
		/// box and leaves an empty grid.
		/// </summary>
		private void fillGrid (LannonexArray<LannonexTimestamp> eventTimeStamps)
		{
			extGrid.Rows.Clear();

			try
			{
				if (eventTimeStamps.Items.Count > 0)
                {
					String s;

					// Creates all rows in one step so each one can be addressed by index below.
					extGrid.Rows.Count = eventTimeStamps.Items.Count;

					for (int nTrans = 0;nTrans < eventTimeStamps.Items.Count;nTrans++)
                    {
						LannonexTimestamp eventTimeStamp = eventTimeStamps.Items[nTrans];
						iGRow   row = extGrid.Rows[nTrans];

						s = "";

						// The row index is compared with the integer values of the three
						// transition members. A row whose index matches none of them keeps an
						// empty label.
						switch (nTrans)
                        {
							case (int)BACnetEventTransitionBits.ToOffNormal:
							s = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (uint)BACnetEventTransitionBits.ToOffNormal);
							break;
							case (int)BACnetEventTransitionBits.ToFault:
							s = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (uint)BACnetEventTransitionBits.ToFault);
							break;
							case (int)BACnetEventTransitionBits.ToNormal:
							s = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventTransitionBits), (uint)BACnetEventTransitionBits.ToNormal);
							break;
						}

						// All four cells are first reset to empty read-only strings, so the
						// columns that do not match the timestamp's kind show blank.
						row.Cells[0].ValueType        = typeof(string);
						row.Cells[0].ReadOnly         = iGBool.True;
						row.Cells[0].Value            = s;
						
						row.Cells[1].ValueType        = typeof(string);
						row.Cells[1].ReadOnly         = iGBool.True;
						row.Cells[1].Value            = "";

						row.Cells[2].ValueType        = typeof(string);
						row.Cells[2].ReadOnly         = iGBool.True;
						row.Cells[2].Value            = "";

						row.Cells[3].ValueType        = typeof(string);
						row.Cells[3].ReadOnly         = iGBool.True;
						row.Cells[3].Value            = "";

						// Exactly one of the three value cells is filled. For example, a
						// SequenceNumber timestamp of 42 puts "42" in column 2 and leaves columns
						// 1 and 3 empty. A tag matching no case leaves all three blank.
						switch (eventTimeStamp.Tag)
                        {
							case BACnetTimestampType.Time:
							row.Cells[1].Value = eventTimeStamp.Time.FormatDisplayString().TrimRoundBrackets();
							break;
							case BACnetTimestampType.SequenceNumber:
							row.Cells[2].Value = eventTimeStamp.SequenceNumber.ToString();
							break;
							case BACnetTimestampType.DateTime:
							row.Cells[3].Value = eventTimeStamp.DateTime.FormatDisplayString().TrimRoundBrackets();
							break;
						}
						
					}

				}
			}
			catch (Exception ex)
			{
				// If the exception is thrown partway through, the rows already filled stay in the
				// grid.
				MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#region grid

		/// <summary>
		/// Tags the grid columns and chooses their alignment in initGrid.
		/// </summary>
		private enum ColumnTypeGrid
		{
			RowText,
			Time,
			SequenceNumber,
			DateTime
		}

		#endregion
	}
}
