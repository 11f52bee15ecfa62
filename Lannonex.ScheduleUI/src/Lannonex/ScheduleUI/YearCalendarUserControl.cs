/*
 * Shows one year of a calendar entry list as a 13-row table drawn by the nested CalendarView: a
 * weekday header, then one row per month with each day under its weekday. GetColumnHeaderCells and
 * GetMonthCells build the cell data, and a day is active when any non-null entry's MatchDate
 * accepts it. The year buttons, CurYear and UpdateData change curYear or calendarEntries and then
 * call updateView. updateView sets the year label and invalidates the view, which repaints from
 * those two fields.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// A year of a calendar's date list: one row per month, the days under their weekday (37
    /// columns, Monday first), the days that an entry of the list matches in the active colour.
    /// The buttons step through the years.
    /// </summary>
    public class YearCalendarUserControl : UserControl
    {
        /// <summary>
        /// Weekday columns: the first day of a month falls in one of the first seven.
        /// </summary>
        public const int DayColumns = 37;

        /// <summary>
        /// Null until UpdateData is called, and then no day is active.
        /// </summary>
        private LannonexArray<LannonexCalendarEntry> calendarEntries;
        /// <summary>
        /// Starts at the current year.
        /// </summary>
        private int curYear = DateTime.Today.Year;
        private Panel panelTop;
        private Button buttonYearBack;
        private Button buttonYearNext;
        private Label labelYear;
        private CalendarView calendarView;

        public YearCalendarUserControl()
        {
            SaturdayBackColor = Color.FromArgb(235, 235, 235);
            SundayBackColor = Color.FromArgb(220, 220, 220);
            SundayForeColor = Color.DarkRed;
            ActiveCellBackColor = Color.LightGreen;

            panelTop = new Panel { Dock = DockStyle.Top, Height = 28 };
            buttonYearBack = new Button { Text = "<", Location = new Point(3, 3), Size = new Size(30, 22) };
            labelYear = new Label { Location = new Point(36, 3), Size = new Size(60, 22), TextAlign = ContentAlignment.MiddleCenter };
            buttonYearNext = new Button { Text = ">", Location = new Point(99, 3), Size = new Size(30, 22) };
            buttonYearBack.Click += (sender, e) => { curYear--; updateView(); };
            buttonYearNext.Click += (sender, e) => { curYear++; updateView(); };
            panelTop.Controls.AddRange(new Control[] { buttonYearBack, labelYear, buttonYearNext });
            calendarView = new CalendarView(this) { Dock = DockStyle.Fill };
            // The view is added before the top panel. Docking lays out the last-added control
            // first, so the panel takes the top and the view fills the rest.
            Controls.Add(calendarView);
            Controls.Add(panelTop);
            // Sets the year label from the start.
            updateView();
        }

        public int CurYear
        {
            get { return curYear; }
            // Setting the year repaints the view at once.
            set { curYear = value; updateView(); }
        }

        public Color SaturdayBackColor { get; set; }
        public Color SundayBackColor { get; set; }
        public Color SundayForeColor { get; set; }
        public Color ActiveCellBackColor { get; set; }

        public void UpdateData(LannonexArray<LannonexCalendarEntry> calendarEntries)
        {
            this.calendarEntries = calendarEntries;
            updateView();
        }

        private void updateView()
        {
            labelYear.Text = curYear.ToString(CultureInfo.CurrentCulture);
            calendarView.Invalidate();
        }

        /// <summary>
        /// The header: an empty cell over the month names, then the weekday of each day column.
        /// </summary>
        public static CellInfo[] GetColumnHeaderCells()
        {
            // One cell more than the day columns, for the month-name column.
            var cells = new CellInfo[DayColumns + 1];
            cells[0] = new CellInfo { Text = Strings.Label_Month, DayType = CellInfo.CellType.Default };
            for (int i = 0; i < DayColumns; i++)
            {
                // Column i shows weekday i % 7 + 1, with 1 for Monday; column 8, for example, is
                // 2, Tuesday. The pattern repeats every seven columns.
                int dayOfWeek = i % 7 + 1;
                cells[i + 1] = new CellInfo
                {
                    Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetDayOfWeek), dayOfWeek),
                    DayType = cellType(dayOfWeek),
                };
            }
            return cells;
        }

        /// <summary>
        /// A month row: its name, then each day under its weekday column; ActiveDay where an entry of
        /// calendarEntries matches the day.
        /// </summary>
        public static CellInfo[] GetMonthCells(DateTime month, LannonexArray<LannonexCalendarEntry> calendarEntries)
        {
            var first = new DateTime(month.Year, month.Month, 1);
            var cells = new CellInfo[DayColumns + 1];
            cells[0] = new CellInfo { Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(first.Month), DayType = CellInfo.CellType.Default };
            // .NET numbers Sunday 0 and Monday 1; adding 6 modulo 7 shifts this to Monday 0 and
            // Sunday 6. A month that starts on a Sunday gets offset 6, so a 31-day month ends in
            // column 36, the last one.
            int offset = ((int)first.DayOfWeek + 6) % 7;
            int days = DateTime.DaysInMonth(first.Year, first.Month);
            for (int i = 0; i < DayColumns; i++)
            {
                int dayOfWeek = i % 7 + 1;
                var cell = new CellInfo { Text = "", DayType = cellType(dayOfWeek) };
                // Columns before the first day or after the last day get a day number outside the
                // month and stay empty.
                int day = i - offset + 1;
                if (day >= 1 && day <= days)
                {
                    cell.Day = day;
                    cell.Text = day.ToString(CultureInfo.CurrentCulture);
                    // Only real days can be active; empty cells keep the default of false.
                    cell.ActiveDay = isActive(new DateTime(first.Year, first.Month, day), calendarEntries);
                }
                cells[i + 1] = cell;
            }
            return cells;
        }

        private static CellInfo.CellType cellType(int bacnetDayOfWeek)
        {
            // Uses BACnet weekday numbers: 6 is Saturday and 7 is Sunday.
            return bacnetDayOfWeek == 6 ? CellInfo.CellType.Saturday : bacnetDayOfWeek == 7 ? CellInfo.CellType.Sunday : CellInfo.CellType.Default;
        }

        private static bool isActive(DateTime date, LannonexArray<LannonexCalendarEntry> calendarEntries)
        {
            if (calendarEntries == null)
            {
                return false;
            }
            // The date is converted once and then tested against each entry.
            var lannonexDate = new LannonexDate(date);
            foreach (LannonexCalendarEntry entry in calendarEntries.Items)
            {
                // Null entries are skipped, and the first match is enough.
                if (entry != null && entry.MatchDate(lannonexDate))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Draws the header and month rows of the control's year.
        /// </summary>
        private class CalendarView : Control
        {
            /// <summary>
            /// The view reads the owner's year, entries and colours directly at each paint.
            /// </summary>
            private readonly YearCalendarUserControl owner;

            public CalendarView(YearCalendarUserControl owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
                BackColor = Color.White;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;
                int firstWidth = 80;
                // The first 80 px hold the month names; the rest is split over 37 columns of at
                // least 8 px. A width of 600 gives (600 - 80 - 1) / 37, about 14.03 px.
                float cellWidth = Math.Max(8f, (ClientSize.Width - firstWidth - 1) / (float)DayColumns);
                // Divided by 13 for the header and the twelve months; each row is at least 10 px
                // high.
                float cellHeight = Math.Max(10f, (ClientSize.Height - 1) / 13f);
                drawRow(g, GetColumnHeaderCells(), 0, firstWidth, cellWidth, cellHeight, true);
                for (int month = 1; month <= 12; month++)
                {
                    // The header takes row 0, so month m is drawn at y = m * cellHeight.
                    drawRow(g, GetMonthCells(new DateTime(owner.curYear, month, 1), owner.calendarEntries), month * cellHeight, firstWidth, cellWidth, cellHeight, false);
                }
            }

            private void drawRow(Graphics g, CellInfo[] cells, float y, int firstWidth, float cellWidth, float cellHeight, bool header)
            {
                for (int i = 0; i < cells.Length; i++)
                {
                    var rect = i == 0 ? new RectangleF(0, y, firstWidth, cellHeight)
                        : new RectangleF(firstWidth + (i - 1) * cellWidth, y, cellWidth, cellHeight);
                    Color back = header ? SystemColors.Control : BackColor;
                    Color fore = ForeColor;
                    // Weekend colours apply only to day columns. An active day overrides them on
                    // the following line.
                    if (i > 0 && cells[i].DayType == CellInfo.CellType.Saturday) back = owner.SaturdayBackColor;
                    if (i > 0 && cells[i].DayType == CellInfo.CellType.Sunday) { back = owner.SundayBackColor; fore = owner.SundayForeColor; }
                    if (cells[i].ActiveDay) back = owner.ActiveCellBackColor;
                    using (var brush = new SolidBrush(back))
                        g.FillRectangle(brush, rect);
                    g.DrawRectangle(Pens.LightGray, rect.X, rect.Y, rect.Width, rect.Height);
                    // Weekday names in the header are cut to two characters to fit the narrow
                    // columns.
                    string text = header && i > 0 && cells[i].Text.Length > 2 ? cells[i].Text.Substring(0, 2) : cells[i].Text;
                    TextRenderer.DrawText(g, text, Font, Rectangle.Round(rect), fore,
                        TextFormatFlags.VerticalCenter | (i == 0 ? TextFormatFlags.Left : TextFormatFlags.HorizontalCenter));
                }
            }
        }
    }
}
