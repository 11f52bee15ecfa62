/*
 * Edits one calendar entry (a single date, a date range, or a week-and-day pattern) in a
 * five-column grid whose editable cells are drop-down lists. Init has to run before
 * PrepareControl, because the layout helpers fill cells from the shared drop-down lists that Init
 * builds. PrepareControl lays out one or two rows and stores the date, range or week-and-day
 * object in each row's Tag. BeforeCommitEdit checks date edits, and AfterCommitEdit copies the
 * row's cells back into that tagged object before raising DataChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using BACnet.Types;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// A hosted grid editor for one calendar entry; the caller reads results through CalendarEntry
    /// or the objects it passed in, after DataChanged fires.
    /// </summary>
    public class PeriodGridControl : UserControl
    {
        #region Types
        /// <summary>
        /// Column positions, in the same order the column patterns are added in
        /// InitializeComponent; column 0 only holds a row label, and DayOrWeek holds the day of
        /// month for dates but the week of month for week-and-day entries.
        /// </summary>
        private class CalEntryColIndex
        {
            public const int Range = 0;
            public const int WeekDay = 1;
            public const int DayOrWeek = 2;
            public const int Month = 3;
            public const int Year = 4;
        }

        #endregion

        /// <summary>
        /// The five lists are built once by Init and shared by the matching cells of every row;
        /// they stay null until Init runs.
        /// </summary>
        private iGDropDownList ddCalEntryWeekOfMonth;

        private iGDropDownList ddCalEntryDayOfWeek;

        private iGDropDownList ddCalEntryDayOfMonth;

        private iGDropDownList ddCalEntryMonth;

        private iGDropDownList ddCalEntryYear;

        /// <summary>
        /// Caption of the message box shown when a date edit is rejected; set by Init.
        /// </summary>
        private string msgBoxTitle;

        private IContainer components;

        private iGrid iGridCalEntry;

        /// <summary>
        /// The entry last given to PrepareControl, possibly null; the grid rows point at its date,
        /// range or week-and-day object.
        /// </summary>
        public LannonexCalendarEntry CalendarEntry { get; private set; }

        /// <summary>
        /// Raised through OnDataChanged after every committed cell edit, once the value has been
        /// copied into the tagged object.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Designer setup comes first so the five columns exist before their headers, widths and
        /// alignment are set.
        /// </summary>
        public PeriodGridControl()
        {
            InitializeComponent();

            iGRowPattern rowPattern = new iGRowPattern();
            rowPattern.Height = 25;
            this.iGridCalEntry.Header.Height = 25;
            this.iGridCalEntry.DefaultRow = rowPattern;

            // The label column is 60 wide and the four value columns 90 each; header texts come
            // from a comma-separated resource, and any column beyond its parts keeps the text the
            // designer gave it.
            int[] colWidths = { 60, 90, 90, 90, 90 };
            string[] colTexts = Strings.IDS_IGRIDCALENTRY_COLS.Split(',');
            for (int i = 0; i < iGridCalEntry.Cols.Count; ++i)
            {
                iGCol col = iGridCalEntry.Cols[i];
                if (i < colTexts.Length) col.Text = colTexts[i];
                if (i < colWidths.Length) col.Width = colWidths[i];
                col.ColHdrStyle = new iGColHdrStyle();
                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                col.CellStyle = new iGCellStyle();
                col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Must be called before PrepareControl gets a non-null entry: the prepare helpers read the
        /// lists' Items, which throws while the lists are still null.
        /// </summary>
        public void Init(string msgBoxTitle)
        {
            this.msgBoxTitle = msgBoxTitle;
            initializeCalEntryDropDownControls();
        }

        /// <summary>
        /// A null entry gets the single-row Date layout with no Tag and no drop-downs, so
        /// BeforeCommitEdit then cancels every edit on that row.
        /// </summary>
        public void PrepareControl(LannonexCalendarEntry calEntry)
        {
            CalendarEntry = calEntry;
            if (calEntry == null)
            {
                prepareDate(null);
                return;
            }
            // A Tag other than these three leaves the grid in whatever layout it already had.
            switch (calEntry.Tag)
            {
                case BACnetCalendarEntryType.Date:
                    prepareDate(CalendarEntry);
                    break;
                case BACnetCalendarEntryType.DateRange:
                    prepareDateRange(CalendarEntry);
                    break;
                case BACnetCalendarEntryType.WeekNDay:
                    prepareWeekNDay(CalendarEntry);
                    break;
            }
        }

        /// <summary>
        /// The source argument is not used; the sender is always this control.
        /// </summary>
        public virtual void OnDataChanged(object source)
        {
            if (DataChanged != null) DataChanged(this, new EventArgs());
        }

        #region Helpers
        /// <summary>
        /// Display strings for the items are fetched with UseNativeText switched off, and it is
        /// switched back on at the end.
        /// </summary>
        private void initializeCalEntryDropDownControls()
        {
            LannonexTextManager.UseNativeText = false;
            #region Day of Week
            this.ddCalEntryDayOfWeek = new iGDropDownList();
            foreach (BACnetDayOfWeek dow in Enum.GetValues(typeof(BACnetDayOfWeek)))
            {
                this.ddCalEntryDayOfWeek.Items.Add(new DropDownItem((int)dow, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetDayOfWeek), (int)dow)));
            }
            #endregion

            #region Day of Month
            this.ddCalEntryDayOfMonth = new iGDropDownList();
            // Day-of-month values: 255 means any, 1 to 31 are plain days, 32 means last day of the
            // month, so 33 items in all.
            this.ddCalEntryDayOfMonth.Items.Add(new DropDownItem(255, LannonexDateTime.AnyUnspecifiedText));
            for (int i = 1; i <= 31; ++i) this.ddCalEntryDayOfMonth.Items.Add(new DropDownItem(i));
            this.ddCalEntryDayOfMonth.Items.Add(new DropDownItem(32, LannonexDate.LastDayOfMonthText));
            #endregion

            #region Week of Month
            this.ddCalEntryWeekOfMonth = new iGDropDownList();
            foreach (LannonexWeekOfMonth wom in Enum.GetValues(typeof(LannonexWeekOfMonth)))
            {
                // Items are built from LannonexWeekOfMonth values but take their text from
                // BACnetWeekOfMonth. Both enums must keep the same integer values.
                this.ddCalEntryWeekOfMonth.Items.Add(new DropDownItem((int)wom, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetWeekOfMonth), (int)wom)));
            }
            #endregion

            #region Month
            this.ddCalEntryMonth = new iGDropDownList();
            foreach (BACnetMonth m in Enum.GetValues(typeof(BACnetMonth)))
            {
                this.ddCalEntryMonth.Items.Add(new DropDownItem((int)m, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetMonth), (int)m)));
            }
            #endregion

            #region Year
            this.ddCalEntryYear = new iGDropDownList();
            // Year values: 65535 means any, then a window from two years before to eighteen after
            // the current year; for a current year Y that is Y-2 through Y+18, 21 years plus the
            // any item.
            this.ddCalEntryYear.Items.Add(new DropDownItem(65535, LannonexDateTime.AnyUnspecifiedText));
            int curYear = DateTime.Now.Year;
            for (int i = curYear - 2; i <= curYear + 18; ++i)
                this.ddCalEntryYear.Items.Add(new DropDownItem(i));
            #endregion
            LannonexTextManager.UseNativeText = true;
        }

        /// <summary>
        /// One row, tagged with the week-and-day object; the DayOrWeek header is renamed to week
        /// and its cells use the week-of-month list, and the Year column is hidden because this
        /// entry has no year.
        /// </summary>
        private void prepareWeekNDay(LannonexCalendarEntry calEntry)
        {
            LannonexWeekNDay weekNDay = calEntry.WeekNDay;
            this.iGridCalEntry.Visible = true;
            this.iGridCalEntry.Cols[CalEntryColIndex.DayOrWeek].Text = Strings.IDS_WEEK;
            this.iGridCalEntry.Cols[CalEntryColIndex.Year].Visible = false;
            this.iGridCalEntry.Rows.Count = 1;
            this.iGridCalEntry.Rows[0].Tag = weekNDay;
            this.iGridCalEntry.Cells[0, 0].Value = Strings.IDS_ACTIVE_PERIOD;

            iGCell cal = this.iGridCalEntry.Cells[0, CalEntryColIndex.WeekDay];
            cal.Style = new iGCellStyle();
            cal.Style.DropDownControl = ddCalEntryDayOfWeek;
            cal.Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
            object o = getDropDownItem(ddCalEntryDayOfWeek, (int)weekNDay.Day);
            cal.Value = o;

            cal = this.iGridCalEntry.Cells[0, CalEntryColIndex.DayOrWeek];
            cal.Style = new iGCellStyle();
            cal.Style.DropDownControl = ddCalEntryWeekOfMonth;
            cal.Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
            o = getDropDownItem(ddCalEntryWeekOfMonth, (int)weekNDay.Week);
            cal.Value = o;

            cal = this.iGridCalEntry.Cells[0, CalEntryColIndex.Month];
            cal.Style = new iGCellStyle();
            cal.Style.DropDownControl = ddCalEntryMonth;
            cal.Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
            o = getDropDownItem(ddCalEntryMonth, (int)weekNDay.Month);
            cal.Value = o;
        }

        /// <summary>
        /// Both rows carry the same range object in their Tag; AfterCommitEdit chooses StartDate or
        /// EndDate by row index, so row 0 must stay the From row and row 1 the To row.
        /// </summary>
        private void prepareDateRange(LannonexCalendarEntry calEntry)
        {
            this.iGridCalEntry.Visible = true;
            this.iGridCalEntry.Cols[CalEntryColIndex.DayOrWeek].Text = Strings.IDS_DAY;
            this.iGridCalEntry.Cols[CalEntryColIndex.Year].Visible = true;
            this.iGridCalEntry.Rows.Count = 2;
            this.iGridCalEntry.Rows[0].Tag = calEntry.DateRange;
            this.iGridCalEntry.Rows[1].Tag = calEntry.DateRange;
            this.iGridCalEntry.Cells[0, 0].Value = Strings.IDS_FROM;
            this.iGridCalEntry.Cells[1, 0].Value = Strings.IDS_TO;
            prepareDateDropDown(calEntry.DateRange.StartDate, 0);
            prepareDateDropDown(calEntry.DateRange.EndDate, 1);
        }

        /// <summary>
        /// The Year column is shown again and the DayOrWeek header reset, since an earlier
        /// week-and-day layout may have hidden or renamed them.
        /// </summary>
        private void prepareDate(LannonexCalendarEntry calEntry)
        {
            this.iGridCalEntry.Visible = true;
            this.iGridCalEntry.Cols[CalEntryColIndex.DayOrWeek].Text = Strings.IDS_DAY;
            this.iGridCalEntry.Cols[CalEntryColIndex.Year].Visible = true;
            this.iGridCalEntry.Rows.Count = 1;
            this.iGridCalEntry.Cells[0, 0].Value = Strings.IDS_ACTIVE_PERIOD;
            if (calEntry != null)
            {
                this.iGridCalEntry.Rows[0].Tag = calEntry.Date;
                prepareDateDropDown(calEntry.Date, 0);
            }
        }

        /// <summary>
        /// Each cell gets its own new style so it can carry its own drop-down; the cell value is
        /// the matching DropDownItem object, which takeDate and verifyDate later cast back to read
        /// its number.
        /// </summary>
        private void prepareDateDropDown(LannonexDate date, int row)
        {
            iGCell cal = this.iGridCalEntry.Cells[row, CalEntryColIndex.WeekDay];
            cal.Style = new iGCellStyle();
            cal.Style.DropDownControl = ddCalEntryDayOfWeek;
            cal.Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
            object o = getDropDownItem(ddCalEntryDayOfWeek, (int)date.DayOfWeek);
            cal.Value = o;

            cal = this.iGridCalEntry.Cells[row, CalEntryColIndex.DayOrWeek];
            cal.Style = new iGCellStyle();
            cal.Style.DropDownControl = ddCalEntryDayOfMonth;
            cal.Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
            o = getDropDownItem(ddCalEntryDayOfMonth, date.DayOfMonth);
            cal.Value = o;

            cal = this.iGridCalEntry.Cells[row, CalEntryColIndex.Month];
            cal.Style = new iGCellStyle();
            cal.Style.DropDownControl = ddCalEntryMonth;
            cal.Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
            o = getDropDownItem(ddCalEntryMonth, (int)date.Month);
            cal.Value = o;

            cal = this.iGridCalEntry.Cells[row, CalEntryColIndex.Year];
            cal.Style = new iGCellStyle();
            cal.Style.DropDownControl = ddCalEntryYear;
            cal.Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
            // A stored year outside the list's window, other than 65535, matches no item and
            // leaves the Year cell empty.
            o = getDropDownItem(ddCalEntryYear, (int)date.Year);
            cal.Value = o;
        }

        /// <summary>
        /// Returns null when no item carries the value. The cell is then empty, and any later
        /// commit to another column of that row fails verifyDate through the catch block.
        /// </summary>
        private DropDownItem getDropDownItem(iGDropDownList ddlist, int value)
        {
            // Linear search through the list; the first item whose number equals value wins.
            foreach (iGDropDownListItem ddItem in ddlist.Items)
            {
                DropDownItem item = ddItem.Value as DropDownItem;
                if (item != null && item.Value == value) return item;
            }
            return null;
        }

        /// <summary>
        /// Reads all four columns of the row, not just the edited one, so the whole date is
        /// rewritten from what the grid shows; 255 fits in a byte and 65535 in a UInt16.
        /// </summary>
        private void takeDate(LannonexDate date, int rowIndex)
        {
            iGRow row = this.iGridCalEntry.Rows[rowIndex];
            date.DayOfWeek = (BACnetDayOfWeek)(((DropDownItem)row.Cells[CalEntryColIndex.WeekDay].Value).Value.Value);
            date.DayOfMonth = Convert.ToByte(((DropDownItem)row.Cells[CalEntryColIndex.DayOrWeek].Value).Value);
            date.Month = (BACnetMonth)(((DropDownItem)row.Cells[CalEntryColIndex.Month].Value).Value.Value);
            date.Year = Convert.ToUInt16(((DropDownItem)row.Cells[CalEntryColIndex.Year].Value).Value);
        }

        /// <summary>
        /// Same as takeDate without a year; the DayOrWeek cell holds a week-of-month item in this
        /// layout.
        /// </summary>
        private void takeWeekNDay(LannonexWeekNDay weekNDay, int rowIndex)
        {
            iGRow row = this.iGridCalEntry.Rows[rowIndex];
            weekNDay.Day = (BACnetDayOfWeek)(((DropDownItem)row.Cells[CalEntryColIndex.WeekDay].Value).Value.Value);
            weekNDay.Week = (LannonexWeekOfMonth)(((DropDownItem)row.Cells[CalEntryColIndex.DayOrWeek].Value).Value.Value);
            weekNDay.Month = (BACnetMonth)(((DropDownItem)row.Cells[CalEntryColIndex.Month].Value).Value.Value);
        }

        /// <summary>
        /// BeforeCommitEdit runs before the cell holds the new value. The date is therefore rebuilt
        /// from the row's current cells, with the edited weekday, day, month or year column
        /// replaced by newValue.
        /// </summary>
        private bool verifyDate(int rowIndex, int colIndex, object newValue)
        {
            // An empty cell, a null newValue or a failed cast all throw inside the try and make
            // the edit count as invalid.
            iGRow row = this.iGridCalEntry.Rows[rowIndex];
            try
            {
                Type t = newValue.GetType();
                // Each part comes from newValue when its column is the one being edited, and from
                // the row's current cell otherwise; editing Year to the 65535 item, for example,
                // builds a date with year 65535 and the weekday, day and month already shown.
                BACnetDayOfWeek wday = (BACnetDayOfWeek)(((DropDownItem)(colIndex == CalEntryColIndex.WeekDay ? newValue : row.Cells[CalEntryColIndex.WeekDay].Value)).Value.Value);
                byte mday = Convert.ToByte(((DropDownItem)(colIndex == CalEntryColIndex.DayOrWeek ? newValue : row.Cells[CalEntryColIndex.DayOrWeek].Value)).Value);
                BACnetMonth month = (BACnetMonth)(((DropDownItem)(colIndex == CalEntryColIndex.Month ? newValue : row.Cells[CalEntryColIndex.Month].Value)).Value.Value);
                UInt16 year = Convert.ToUInt16(((DropDownItem)(colIndex == CalEntryColIndex.Year ? newValue : row.Cells[CalEntryColIndex.Year].Value)).Value);
                switch (colIndex)
                {
                    case CalEntryColIndex.DayOrWeek: mday = Convert.ToByte(((DropDownItem)newValue).Value); break;
                    case CalEntryColIndex.Month: month = (BACnetMonth)((DropDownItem)newValue).Value.Value; break;
                    case CalEntryColIndex.Year: year = Convert.ToUInt16(((DropDownItem)newValue).Value); break;
                }
                // Validity is decided entirely by LannonexDate.IsValidDate with the four parts
                // combined.
                LannonexDate date = new LannonexDate(year, month, mday, wday);
                return date.IsValidDate(true);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Only Date and DateRange rows are checked; week-and-day rows accept any item from their
        /// lists.
        /// </summary>
        private void iGridCalEntry_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e)
        {
            LannonexType rowTag = (LannonexType) iGridCalEntry.Rows[e.RowIndex].Tag;
            // Rows without a Tag, as left by PrepareControl(null), refuse every edit.
            if (rowTag == null) { e.Result = iGEditResult.Cancel; return; }
            if (rowTag.AppDataType == LannonexType.BACnetAppDataType.Date || rowTag.AppDataType == LannonexType.BACnetAppDataType.DateRange)
            {
                if (!verifyDate(e.RowIndex, e.ColIndex, e.NewValue))
                {
                    MessageBox.Show(Strings.IDS_E_DATE, msgBoxTitle);
                    // Cancelling keeps the old cell value, so the tagged object and the grid stay
                    // in step.
                    e.Result = iGEditResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Copies the committed row back into the object in its Tag, picking the reader by the
        /// tag's data type, and then raises DataChanged whatever that type was.
        /// </summary>
        private void iGridCalEntry_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int colIndex = e.ColIndex;
            iGRow row = this.iGridCalEntry.Rows[rowIndex];
            LannonexType.BACnetAppDataType rowTagType = ((LannonexType)row.Tag).AppDataType;
            switch (rowTagType)
            {
                case LannonexType.BACnetAppDataType.Date:
                    LannonexDate date = (LannonexDate)row.Tag;
                    takeDate(date, rowIndex);
                    break;
                case LannonexType.BACnetAppDataType.DateRange:
                    LannonexDateRange daterange = (LannonexDateRange)row.Tag;
                    // Row 0 of a range layout is the start date and row 1 the end date, matching
                    // the labels set in prepareDateRange.
                    if (rowIndex == 0) takeDate(daterange.StartDate, rowIndex);
                    else takeDate(daterange.EndDate, rowIndex);
                    break;
                case LannonexType.BACnetAppDataType.WeekNDay:
                    LannonexWeekNDay weekNDay = (LannonexWeekNDay)row.Tag;
                    takeWeekNDay(weekNDay, rowIndex);
                    break;
            }
            OnDataChanged(this);
        }
        #endregion

        /// <summary>
        /// Ends any open cell edit when focus leaves the grid, so a value still in the editor goes
        /// through the commit handlers rather than staying open.
        /// </summary>
        private void iGridCalEntry_Leave(object sender, EventArgs e)
        {
            this.iGridCalEntry.PerformAction(iGActions.EndEdit);
        }

        private void iGridCalEntry_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases designer components along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Adds the five column patterns in CalEntryColIndex order with sizing, moving and grouping
        /// turned off, keeps the label column out of selection, and wires the grid's commit,
        /// selection and leave handlers.
        /// </summary>
        private void InitializeComponent()
        {
            iGColPattern colPatternRange = new iGColPattern();
            iGColPattern colPatternWeekDay = new iGColPattern();
            iGColPattern colPatternDayOrWeek = new iGColPattern();
            iGColPattern colPatternMonth = new iGColPattern();
            iGColPattern colPatternYear = new iGColPattern();
            this.iGridCalEntry = new iGrid();
            ((ISupportInitialize)(this.iGridCalEntry)).BeginInit();
            this.SuspendLayout();
            // 
            // iGridCalEntry
            // 
            this.iGridCalEntry.Anchor = AnchorStyles.None;
            colPatternRange.AllowGrouping = false;
            colPatternRange.AllowMoving = false;
            colPatternRange.AllowSizing = false;
            colPatternRange.IncludeInSelect = false;
            colPatternWeekDay.AllowGrouping = false;
            colPatternWeekDay.AllowMoving = false;
            colPatternWeekDay.AllowSizing = false;
            colPatternDayOrWeek.AllowGrouping = false;
            colPatternDayOrWeek.AllowMoving = false;
            colPatternDayOrWeek.AllowSizing = false;
            colPatternMonth.AllowGrouping = false;
            colPatternMonth.AllowMoving = false;
            colPatternMonth.AllowSizing = false;
            colPatternYear.AllowGrouping = false;
            colPatternYear.AllowMoving = false;
            colPatternYear.AllowSizing = false;
            this.iGridCalEntry.Cols.AddRange(new iGColPattern[] {
                colPatternRange,
                colPatternWeekDay,
                colPatternDayOrWeek,
                colPatternMonth,
                colPatternYear});
            this.iGridCalEntry.ForeColor = SystemColors.WindowText;
            this.iGridCalEntry.GridLines.GroupRows = new iGPenStyle(SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.iGridCalEntry.GridLines.Horizontal = new iGPenStyle(SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.iGridCalEntry.GridLines.HorizontalExtended = new iGPenStyle(SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.iGridCalEntry.GridLines.HorizontalLastRow = new iGPenStyle(SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.iGridCalEntry.GridLines.Vertical = new iGPenStyle(SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.iGridCalEntry.GridLines.VerticalExtended = new iGPenStyle(SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.iGridCalEntry.GridLines.VerticalLastCol = new iGPenStyle(SystemColors.ControlLight, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            this.iGridCalEntry.Header.AllowPress = false;
            this.iGridCalEntry.Header.AutoHeightEvents = iGAutoHeightEvents.ColWidthChanged;
            this.iGridCalEntry.Header.Height = 25;
            this.iGridCalEntry.Location = new Point(3, 3);
            this.iGridCalEntry.Name = "iGridCalEntry";
            this.iGridCalEntry.SilentValidation = true;
            this.iGridCalEntry.Size = new Size(426, 82);
            this.iGridCalEntry.TabIndex = 19;
            this.iGridCalEntry.TreeCol = null;
            this.iGridCalEntry.TreeLines.Color = SystemColors.WindowText;
            this.iGridCalEntry.SelectionChanged += new EventHandler(this.iGridCalEntry_SelectionChanged);
            this.iGridCalEntry.BeforeCommitEdit += new iGBeforeCommitEditEventHandler(this.iGridCalEntry_BeforeCommitEdit);
            this.iGridCalEntry.AfterCommitEdit += new iGAfterCommitEditEventHandler(this.iGridCalEntry_AfterCommitEdit);
            this.iGridCalEntry.Leave += new EventHandler(this.iGridCalEntry_Leave);
            // 
            // PeriodGridControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.iGridCalEntry);
            this.Name = "PeriodGridControl";
            this.Size = new Size(428, 87);
            ((ISupportInitialize)(this.iGridCalEntry)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
