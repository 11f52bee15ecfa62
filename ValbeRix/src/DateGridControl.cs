/*
 * Edits one date as a single grid row with a read-only weekday column and three drop-down cells
 * for day, month and year. Init must run before the control is used: it clones the caller's date
 * into Date, builds the drop-down lists and fills the row. Each edit is first checked against the
 * other two committed cells in BeforeCommitEdit and cancelled with a message if the combined date
 * fails, then AfterCommitEdit copies all three cells back into Date and redraws the weekday.
 * Leaving the grid commits any pending edit so it goes through the same path.
 */
using Lannonex.Data;
using BACnet.Types;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    public partial class DateGridControl : UserControl
    {
        /// <summary>
        /// Built once per Init with entries 1 to 31 for every month; whether a day fits the month
        /// is checked only when an edit is committed.
        /// </summary>
        private iGDropDownList ddListDayOfMonth;
        private iGDropDownList ddListMonth;
        /// <summary>
        /// Covers 21 years, from two years before the current year up to eighteen after it.
        /// </summary>
        private iGDropDownList ddListYear;
        /// <summary>
        /// Shared "*" item with value 255, shown when a stored value matches no list entry; it is
        /// never added to any list, so the user cannot pick it.
        /// </summary>
        private DropDownItem ddItemUnspecified;

        /// <summary>
        /// Caption for the invalid-date message box, supplied by the host through Init.
        /// </summary>
        private string msgBoxTitle;

        /// <summary>
        /// Gives every row and the header a height of 25 and every column a width of 90, with
        /// centred text. Column titles come from a comma-separated resource string; a column with
        /// no matching piece keeps its designer text.
        /// </summary>
        public DateGridControl()
        {
            this.InitializeComponent();

            iGRowPattern rowPattern = new iGRowPattern();
            rowPattern.Height = 25;
            this.extGrid.Header.Height = 25;
            this.extGrid.DefaultRow = rowPattern;

            int[] widths = { 90, 90, 90, 90 };
            var colHdrs = Properties.Resources.IDS_DATE_GRID_COLS.Split(',');
            for (int i = 0; i < this.extGrid.Cols.Count; i++)
            {
                var col = this.extGrid.Cols[i];

                if (i < colHdrs.Length)
                    col.Text = colHdrs[i];

                if (i < widths.Length)
                    col.Width = widths[i];

                col.ColHdrStyle = new iGColHdrStyle();
                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;

                col.CellStyle = new iGCellStyle();
                col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Holds the control's own clone, so edits never change the object the caller passed to
        /// Init.
        /// </summary>
        public LannonexDate Date { get; private set; }

        public void Init(LannonexDate date, string msgBoxTitle)
        {
            this.Date = date.Clone();
            // Recomputed on entry so the weekday cell matches day, month and year even if the
            // incoming DayOfWeek was stale or unset.
            this.Date.DayOfWeek = DateGridControl.getDayOfWeek(this.Date.Year, this.Date.Month, this.Date.DayOfMonth);

            this.msgBoxTitle = msgBoxTitle;

            // The lists must exist before prepareDate, because the cells are bound to them and
            // their values are looked up in them.
            this.initializeDropDownControls();

            this.prepareDate();
        }

        private void initializeDropDownControls()
        {
            this.ddItemUnspecified = new DropDownItem(255, "*");

            this.ddListDayOfMonth = new iGDropDownList();
            for (int dayOfMonth = 1; dayOfMonth <= 31; dayOfMonth++)
                this.ddListDayOfMonth.Items.Add(new DropDownItem(dayOfMonth));

            this.ddListMonth = new iGDropDownList();
            // Month entries come from the enum, minus the uninitialized value and the odd and even
            // month groups, each with its display string as text.
            var months = Enum.GetValues(typeof(BACnetMonth));
            foreach (BACnetMonth month in months)
            {
                switch (month)
                {
                    case BACnetMonth.BACNET_UNINITIALIZED_DATA:
                    case BACnetMonth.MonthsOdd:
                    case BACnetMonth.MonthsEven:
                        break;
                    default:
                        this.ddListMonth.Items.Add(new DropDownItem((int)month, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetMonth), (int)month)));
                        break;
                }
            }

            this.ddListYear = new iGDropDownList();
            int firstYear = DateTime.Now.Year - 2;
            for (int i = firstYear; i <= firstYear + 20; i++)
                this.ddListYear.Items.Add(new DropDownItem(i));
        }

        private void prepareDate()
        {
            // The grid always holds exactly one row; every later method reads and writes row 0.
            this.extGrid.Rows.Count = 1;

            prepareDateDropDown();
        }

        private void prepareDateDropDown()
        {
            var cell = this.extGrid.Cells[0, CalIndex.Day];
            cell.Style = new iGCellStyle();
            cell.Style.DropDownControl = this.ddListDayOfMonth;
            // NoTextEdit limits each cell to choosing from its list, so a cell value is always a
            // DropDownItem.
            cell.Style.TypeFlags = iGCellTypeFlags.NoTextEdit;
            var dropDownItem = getDropDownItem(this.ddListDayOfMonth, Date.DayOfMonth);
            cell.Value = dropDownItem;

            var monthCell = this.extGrid.Cells[0, CalIndex.Month];
            monthCell.Style = new iGCellStyle();
            monthCell.Style.DropDownControl = this.ddListMonth;
            monthCell.Style.TypeFlags = iGCellTypeFlags.NoTextEdit;
            dropDownItem = getDropDownItem(this.ddListMonth, (int)Date.Month);
            monthCell.Value = dropDownItem;

            var yearCell = this.extGrid.Cells[0, CalIndex.Year];
            yearCell.Style = new iGCellStyle();
            yearCell.Style.DropDownControl = this.ddListYear;
            yearCell.Style.TypeFlags = iGCellTypeFlags.NoTextEdit;
            dropDownItem = getDropDownItem(this.ddListYear, Date.Year);
            yearCell.Value = dropDownItem;

            updateDayOfWeek();
        }

        /// <summary>
        /// Scans the list and returns the first entry whose Value equals value, or the shared "*"
        /// item when nothing matches. For example, a stored day of 255, or a year outside the
        /// 21-year window, matches nothing and is shown as "*".
        /// </summary>
        private DropDownItem getDropDownItem(iGDropDownList ddlist, int value)
        {
            foreach (var o in ddlist.Items)
            {
                var item = (o as iGDropDownListItem).Value as DropDownItem;
                if (item is DropDownItem && item.Value == value)
                    return item;
            }

            return ddItemUnspecified;
        }

        /// <summary>
        /// Reads all three cells, not only the edited one, and overwrites Date, then recomputes the
        /// weekday from the new values so it cannot drift from them.
        /// </summary>
        private void takeDate()
        {
            var row = this.extGrid.Rows[0];

            byte dayOfMonth = Convert.ToByte((row.Cells[CalIndex.Day].Value as DropDownItem).Value);
            // Value.Value requires a non-null Value; the month passes through byte on its way to
            // BACnetMonth.
            BACnetMonth month = (BACnetMonth)(byte)((row.Cells[CalIndex.Month].Value as DropDownItem).Value.Value);
            ushort year = Convert.ToUInt16((row.Cells[CalIndex.Year].Value as DropDownItem).Value);

            Date.DayOfMonth = dayOfMonth;
            Date.Month = month;
            Date.Year = year;
            Date.DayOfWeek = getDayOfWeek(year, month, dayOfMonth);
        }

        /// <summary>
        /// Runs before the new value is in the cell, so it reads the committed values of the other
        /// two columns and substitutes newValue for the edited column only. The combined candidate
        /// is then checked with IsValidDate(false). A null value, a value that is not a
        /// DropDownItem, or any conversion error counts as invalid.
        /// </summary>
        private bool verifyDate(int rowIndex, int colIndex, object newValue)
        {
            var row = this.extGrid.Rows[rowIndex];
            try
            {
                if (newValue == null)
                    return false;

                byte dayOfMonth = Convert.ToByte((row.Cells[CalIndex.Day].Value as DropDownItem).Value);
                BACnetMonth month = (BACnetMonth)(byte)((row.Cells[CalIndex.Month].Value as DropDownItem).Value.Value);
                ushort year = Convert.ToUInt16((row.Cells[CalIndex.Year].Value as DropDownItem).Value);
                switch (colIndex)
                {
                    case CalIndex.Day:
                        dayOfMonth = Convert.ToByte((newValue as DropDownItem).Value);
                        break;
                    case CalIndex.Month:
                        month = (BACnetMonth)(byte)((newValue as DropDownItem).Value.Value);
                        break;
                    case CalIndex.Year:
                        year = Convert.ToUInt16((newValue as DropDownItem).Value);
                        break;
                }

                BACnetDayOfWeek dayOfWeek = getDayOfWeek(year, month, dayOfMonth);

                return new LannonexDate(year, month, dayOfMonth, dayOfWeek).IsValidDate(false);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void extGrid_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e)
        {
            if (!verifyDate(e.RowIndex, e.ColIndex, e.NewValue))
            {
                MessageBox.Show(Properties.Resources.IDS_E_DATE, msgBoxTitle);
                // Cancelling leaves the cell with its previous value, so Date and the grid stay in
                // step.
                e.Result = iGEditResult.Cancel;
            }
        }

        private void extGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // takeDate must run first: updateDayOfWeek displays Date.DayOfWeek, which takeDate has
            // just recomputed.
            takeDate();
            updateDayOfWeek();
        }

        private void extGrid_Leave(object sender, EventArgs e)
        {
            // Commits a pending edit when focus leaves the grid, so the value is validated and
            // stored in Date instead of staying open in the cell.
            this.extGrid.PerformAction(iGActions.CommitEdit);
        }

        private void extGrid_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Column 0 is CalIndex.WeekDay. The cell is read-only and shows text only, with an empty
        /// string when the weekday is BACNET_UNINITIALIZED_DATA.
        /// </summary>
        private void updateDayOfWeek()
        {
            var cell = this.extGrid.Cells[0, 0];
            cell.Style = new iGCellStyle();
            cell.Style.TypeFlags = iGCellTypeFlags.NoTextEdit;
            cell.ReadOnly = iGBool.True;
            var value = DateGridControl.getDayOfWeekText(Date.DayOfWeek);
            cell.Value = value;
        }

        private static string getDayOfWeekText(BACnetDayOfWeek dayOfWeek)
        {
            if (dayOfWeek == BACnetDayOfWeek.BACNET_UNINITIALIZED_DATA)
                return "";

            return LannonexEnumerated.GetDisplayStringForType(typeof(BACnetDayOfWeek), (int)dayOfWeek);
        }

        private static BACnetDayOfWeek getDayOfWeek(UInt16 year, BACnetMonth month, byte dayOfMonth)
        {
            try
            {
                // The BACnetMonth value is used directly as the calendar month. DateTime throws
                // for impossible dates such as day 31 in a 30-day month or month 255, and that
                // case falls through to BACNET_UNINITIALIZED_DATA.
                // Year 255 is the unspecified "*" year, which has no single weekday.
                if (year == 255)
                    return BACnetDayOfWeek.BACNET_UNINITIALIZED_DATA;
                DateTime dateTime = new DateTime((int)year, (int)month, (int)dayOfMonth);
                // Maps each System.DayOfWeek to the BACnetDayOfWeek member for the same day; for
                // example, a date falling on Wednesday returns BACnetDayOfWeek.WEDNESDAY.
                switch (dateTime.DayOfWeek)
                {
                    case System.DayOfWeek.Monday:
                        return BACnetDayOfWeek.Monday;
                    case System.DayOfWeek.Tuesday:
                        return BACnetDayOfWeek.TUESDAY;
                    case System.DayOfWeek.Wednesday:
                        return BACnetDayOfWeek.WEDNESDAY;
                    case System.DayOfWeek.Thursday:
                        return BACnetDayOfWeek.THURSDAY;
                    case System.DayOfWeek.Friday:
                        return BACnetDayOfWeek.FRIDAY;
                    case System.DayOfWeek.Saturday:
                        return BACnetDayOfWeek.SATURDAY;
                    case System.DayOfWeek.Sunday:
                        return BACnetDayOfWeek.Sunday;
                }
            }
            catch (Exception) { }
            return BACnetDayOfWeek.BACNET_UNINITIALIZED_DATA;
        }

        /// <summary>
        /// Wraps a numeric value together with the text that ToString returns.
        /// </summary>
        private class DropDownItem
        {
            public DropDownItem(int? value)
            {
                Value = value;
                // A null value gives an empty text string.
                TxtValue = value.ToString();
            }

            public DropDownItem(int? value, string txtValue)
            {
                Value = value;
                TxtValue = txtValue;
            }

            public int? Value { get; private set; }
            public string TxtValue { get; private set; }

            public override string ToString()
            {
                return TxtValue;
            }

            /// <summary>
            /// Equality and the hash code both use Value only, so two items with the same number
            /// are equal even when their texts differ.
            /// </summary>
            public override bool Equals(object obj)
            {
                var dropDownItem = obj as DropDownItem;
                if (dropDownItem == null)
                    return false;

                return dropDownItem.Value == this.Value;
            }

            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }
        }

        /// <summary>
        /// Column positions in the grid row, matching the column order set in the constructor.
        /// </summary>
        private class CalIndex
        {
            public const int WeekDay = 0;
            public const int Day = 1;
            public const int Month = 2;
            public const int Year = 3;
        }
    }
}
