/*
 * Shows each named schedule of a ScheduleDataException as one read-only grid row, with cell text
 * worked out on demand from that schedule's special-event period. Init stores the data source,
 * fills the rows and subscribes to its content, data and selection events, and each of those
 * handlers rebuilds the rows or re-syncs selection. Row Tag holds the NamedSchedule and column Tag
 * holds a ColumnId, and CellDynamicContents combines the two to pick the text. Selection flows
 * both ways, and operatorAction is cleared while the control sets rows itself, so its own changes
 * are not sent back to ScheduleData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    public partial class ExScheduleGridControl : UserControl
    {
        /// <summary>
        /// Values start at 1, and their order matters because getGridCellText treats every value up
        /// to StartYear as a start column and every later one as an end column.
        /// </summary>
        public enum ColumnId
        {
            Description = 1,
            Priority,
            StartWeek,
            StartWeekDay,
            StartDay,
            StartMonth,
            StartYear,
            EndWeekDay,
            EndDay,
            EndMonth,
            EndYear,
        }

        public ExScheduleGridControl()
        {
            InitializeComponent();

            // setup grid
            iGRowPattern rowPattern = new iGRowPattern();
            rowPattern.Height = 25;

            #region init grid1
            extGrid1.Header.AutoHeightEvents = iGAutoHeightEvents.ColMoved;
            extGrid1.Header.Height = 25;
            extGrid1.Header.BackColor = Color.FromArgb(207, 223, 244);
            extGrid1.Header.VGridLinesStyle.Width = 1;
            extGrid1.Header.VGridLinesStyle.Color = Color.FromArgb(63, 102, 160);
            extGrid1.Header.HGridLinesStyle.Width = 1;
            extGrid1.Header.HGridLinesStyle.Color = Color.FromArgb(63, 102, 160);
            extGrid1.DefaultRow = rowPattern;
            extGrid1.BackColor = Color.FromArgb(233, 240, 249);
            extGrid1.GridLineColor = Color.FromArgb(152, 166, 204);
            extGrid1.SelCellsBackColorNoFocus = Color.LightGray;

            // Columns are found by the keys given in the designer, and each gets its ColumnId tag,
            // which extGrid1_CellDynamicContents casts back.
            iGCol col = extGrid1.Cols["Description"];
            col.Tag = ColumnId.Description;
            col = extGrid1.Cols["Priority"];
            col.Tag = ColumnId.Priority;
            col = extGrid1.Cols["StartWeek"];
            col.Tag = ColumnId.StartWeek;
            col = extGrid1.Cols["StartWeekDay"];
            col.Tag = ColumnId.StartWeekDay;
            col = extGrid1.Cols["StartDay"];
            col.Tag = ColumnId.StartDay;
            col = extGrid1.Cols["StartMonth"];
            col.Tag = ColumnId.StartMonth;
            col = extGrid1.Cols["StartYear"];
            col.Tag = ColumnId.StartYear;
            col = extGrid1.Cols["EndWeekDay"];
            col.Tag = ColumnId.EndWeekDay;
            col = extGrid1.Cols["EndDay"];
            col.Tag = ColumnId.EndDay;
            col = extGrid1.Cols["EndMonth"];
            col.Tag = ColumnId.EndMonth;
            col = extGrid1.Cols["EndYear"];
            col.Tag = ColumnId.EndYear;

            // Widths and header texts are applied by position in Cols order, which is the designer
            // order Description through EndYear. If the comma-separated resource has fewer parts
            // than there are columns, the later columns keep their existing text, and extra parts
            // are ignored.
            int[] widths = new int[] { 150, 60, 60, 80, 55, 65, 60, 80, 55, 65, 60 };
            string[] headers = Strings.ExScheduleGridCols.Split(',');
            int n = 0;
            foreach (iGCol ic in extGrid1.Cols)
            {
                if (n < headers.Length)
                    ic.Text = headers[n];
                if (n < widths.Length)
                    ic.Width = widths[n];
                // Fresh styles replace the designer styles for each column, so both header and
                // cell text are centered.
                ic.ColHdrStyle = new iGColHdrStyle();
                ic.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                ic.CellStyle = new iGCellStyle();
                ic.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                n++;
            }
            extGrid1.SetMinColWidth();
            extGrid1.Header.AllowPress = false;
            extGrid1.ReadOnly = true;

            // Cells store no values; their text is produced in the handler each time the grid asks
            // for it.
            extGrid1.CellDynamicContents += extGrid1_CellDynamicContents;
            #endregion
        }

        public ScheduleDataException ScheduleData { get; private set; }

        /// <summary>
        /// Init must run before any rows appear. operatorAction is false during the first fill so
        /// that setting row.Selected does not call ChangeSelectedSchedules back.
        /// </summary>
        public void Init(ScheduleDataException scheduleData)
        {
            ScheduleData = scheduleData;
            operatorAction = false;
            updateGrid();
            operatorAction = true;

            scheduleData.ContentChanged += scheduleData_ContentChanged;
            scheduleData.DataChanged2 += scheduleData_DataChanged2;
            scheduleData.SelectionChanged += scheduleData_SelectionChanged;
        }

        /// <summary>
        /// Rows are rebuilt in the order of the schedules array, so a row index equals the schedule
        /// index used by SelectedIndexes. A null array leaves the grid empty. For example, with
        /// three schedules and SelectedIndexes {0, 2}, rows 0 and 2 are selected.
        /// </summary>
        void updateGrid()
        {
            extGrid1.BeginUpdate();
            extGrid1.Rows.Clear();

            NamedSchedule[] namedSchedules = ScheduleData.GetAllNamedSchedules();
            if (namedSchedules != null)
            {
                int n = 0;
                foreach (NamedSchedule ns in namedSchedules)
                {
                    iGRow row = extGrid1.Rows.Add();
                    row.Tag = ns;

                    bool selected = false;
                    foreach (int sel in ScheduleData.SelectedIndexes)
                    {
                        if (n == sel)
                        {
                            selected = true;
                            break;
                        }
                    }
                    row.Selected = selected;
                    n++;
                }
            }

            extGrid1.EndUpdate();
        }

        /// <summary>
        /// Description and Priority are answered for every period kind. The date columns are empty
        /// for a calendar reference, and otherwise depend on the calendar entry kind.
        /// </summary>
        string getGridCellText(ColumnId columnId, NamedSchedule namedSchedule)
        {
            // LannonexSchedule must be a LannonexSpecialEvent. Otherwise se is null and the first member
            // access throws.
            LannonexSpecialEvent se = namedSchedule.LannonexSchedule as LannonexSpecialEvent;

            // not day specific
            switch (columnId)
            {
                case ColumnId.Description:
                    // Description is prefixed with a label for the entry kind; an unknown entry
                    // kind gives empty text instead of the description.
                    if (se.Period.Tag == BACnet.Types.BACnetPeriodType.CalendarEntry)
                    {
                        switch (se.Period.CalEntry.Tag)
                        {
                            case BACnet.Types.BACnetCalendarEntryType.Date: return Strings.IDS_DATE + " / " + namedSchedule.Description;
                            case BACnet.Types.BACnetCalendarEntryType.DateRange: return Strings.IDS_DATERANGE + " / " + namedSchedule.Description;
                            case BACnet.Types.BACnetCalendarEntryType.WeekNDay: return Strings.IDS_WEEKNDAY + " / " + namedSchedule.Description;
                            default: return "";
                        }
                    }
                    return namedSchedule.Description;
                case ColumnId.Priority: return se.EventPriority.ToString();
            }

            // day specific
            if (se.Period.Tag == BACnet.Types.BACnetPeriodType.CalendarReference) return "";

            switch (se.Period.CalEntry.Tag)
            {
                case BACnet.Types.BACnetCalendarEntryType.Date:
                    // A single Date fills only the start columns; an end column such as EndDay
                    // breaks out and returns empty text.
                    if (columnId <= ColumnId.StartYear) return getGridCellText(columnId, se.Period.CalEntry.Date);
                    break;
                case BACnet.Types.BACnetCalendarEntryType.DateRange:
                    if (columnId <= ColumnId.StartYear) return getGridCellText(columnId, se.Period.CalEntry.DateRange.StartDate);
                    // For a date range, StartWeek matches no LannonexDate column and shows empty text.
                    return getGridCellText(columnId, se.Period.CalEntry.DateRange.EndDate);
                case BACnet.Types.BACnetCalendarEntryType.WeekNDay:
                    // Every date column goes to the week-and-day overload, which fills only
                    // StartWeek, StartWeekDay and StartMonth.
                    return getGridCellText(columnId, se.Period.CalEntry.WeekNDay);
            }

            return "";
        }

        string getGridCellText(ColumnId columnId, LannonexWeekNDay lannonexWeekNDay)
        {
            switch (columnId)
            {
                case ColumnId.StartWeek: return LannonexEnumerated.GetDisplayStringForType(
                    typeof(BACnet.Types.BACnetWeekOfMonth), (int)lannonexWeekNDay.Week);
                case ColumnId.StartWeekDay: return LannonexEnumerated.GetDisplayStringForType(
                    typeof(BACnet.Types.BACnetDayOfWeek), (int)lannonexWeekNDay.Day);
                case ColumnId.StartMonth: return LannonexEnumerated.GetDisplayStringForType(
                    typeof(BACnet.Types.BACnetMonth), (int)lannonexWeekNDay.Month);
                default: return "";
            }
        }

        /// <summary>
        /// Start and end columns read the same fields; the caller decides which date is passed. For
        /// example, a DateRange with EndYear reads EndDate.Year.
        /// </summary>
        string getGridCellText(ColumnId columnId, LannonexDate lannonexDate)
        {
            switch (columnId)
            {
                case ColumnId.StartWeekDay: case ColumnId.EndWeekDay: return LannonexEnumerated.GetDisplayStringForType(
                    typeof(BACnet.Types.BACnetDayOfWeek), (int)lannonexDate.DayOfWeek);
                case ColumnId.StartDay: case ColumnId.EndDay:
                    // The code shows day 255 and year 65535 as the any/unspecified text, and day
                    // 32 as the last-day-of-month text.
                    if (lannonexDate.DayOfMonth == 255) return LannonexDateTime.AnyUnspecifiedText;
                    if (lannonexDate.DayOfMonth == 32) return LannonexDate.LastDayOfMonthText;
                    return lannonexDate.DayOfMonth.ToString();
                case ColumnId.StartMonth: case ColumnId.EndMonth: return LannonexEnumerated.GetDisplayStringForType(
                    typeof(BACnet.Types.BACnetMonth), (int)lannonexDate.Month);
                case ColumnId.StartYear: case ColumnId.EndYear:
                    if(lannonexDate.Year == 65535) return LannonexDateTime.AnyUnspecifiedText;
                    return lannonexDate.Year.ToString();
                default: return "";
            }
        }

        /// <summary>
        /// Besides rebuilding, Invalidate followed by Update repaints the grid before returning, so
        /// the dynamic texts are fetched again at once.
        /// </summary>
        void scheduleData_DataChanged2(object sender, DataChangedArgs e)
        {
            operatorAction = false;
            updateGrid();
            operatorAction = true;
            extGrid1.Invalidate();
            extGrid1.Update();
        }

        /// <summary>
        /// Only the rows are rebuilt here, with no forced repaint.
        /// </summary>
        void scheduleData_ContentChanged(object sender, ContentChangedArgs e)
        {
            operatorAction = false;
            updateGrid();
            operatorAction = true;
        }

        void scheduleData_SelectionChanged(object sender, EventArgs e)
        {
            // The previous flag is restored rather than set to true, so a call made while another
            // update has suppression on keeps it on.
            bool previousOperatorAction = operatorAction;
            operatorAction = false;
            int n = 0;
            foreach (iGRow row in extGrid1.Rows)
            {
                bool selected = false;
                foreach (int sel in ScheduleData.SelectedIndexes)
                {
                    if (n == sel)
                    {
                        selected = true;
                        break;
                    }
                }
                row.Selected = selected;
                n++;
            }
            operatorAction = previousOperatorAction;
        }

        void extGrid1_CellDynamicContents(object sender, iGCellDynamicContentsEventArgs e)
        {
            // Rows whose Tag is not a NamedSchedule keep whatever text the grid already has.
            NamedSchedule namedSchedule = extGrid1.Rows[e.RowIndex].Tag as NamedSchedule;
            if (namedSchedule != null)
            {
                ColumnId columnId = (ColumnId)extGrid1.Rows[e.RowIndex].Cells[e.ColIndex].Col.Tag;
                // Native text is switched off only while the cell text is built, and it is then
                // set to true, not to its earlier value.
                LannonexTextManager.UseNativeText = false;
                e.Text = getGridCellText(columnId, namedSchedule);
                LannonexTextManager.UseNativeText = true;
            }
        }

        /// <summary>
        /// True when a selection change comes from the user; false while the control itself
        /// rebuilds or reselects rows.
        /// </summary>
        bool operatorAction = true;

        void extGrid1_SelectionChanged(object sender, EventArgs e)
        {
            // An empty selection returns early, so clearing the grid selection never reaches
            // ScheduleData.
            if (extGrid1.SelectedRows.Count == 0)
                return;

            int[] selectedIndexes = new int[extGrid1.SelectedRows.Count];
            int n = 0;
            foreach (iGRow r in extGrid1.SelectedRows)
                selectedIndexes[n++] = r.Index;

            // Indexes are sent in SelectedRows enumeration order, and only for user changes.
            if (operatorAction)
                ScheduleData.ChangeSelectedSchedules(selectedIndexes);
        }

        private void extGrid1_DoubleClick(object sender, EventArgs e)
        {
            // This depends on the control's ContextMenuStrip being assigned and holding an item
            // keyed periodeMenuItem.
            ContextMenuStrip.Items["periodeMenuItem"].PerformClick();
        }
    }
}
