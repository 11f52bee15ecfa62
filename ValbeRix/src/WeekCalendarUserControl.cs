/*
 * Shows one Monday-to-Sunday week of a BACnet-style schedule as a read-only grid, with a time
 * column and seven day columns, plus a color legend for the state texts. Callers supply data
 * through the Init overloads, which store it in fields and rebuild the grid through init(). Each
 * rebuild runs initGrid (columns and date headers for curStartDate), then fillGrid (rows and
 * colored cells), then clears the columns that lie outside the effective period. The navigation
 * buttons move curStartDate and rebuild the same way. For each day, matching special events
 * replace the weekly schedule for that date.
 */
using Lannonex.Data;
using Lannonex.Data.Schedule;
using BACnet.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
namespace ValbeRix
{
    public class WeekCalendarUserControl : UserControl
    {
        /// <summary>
        /// Always a Monday at midnight, set through getCurStartDate. It is the date of day column 1
        /// and of dayList index 0.
        /// </summary>
        private DateTime curStartDate;
        /// <summary>
        /// Weekly schedule indexed 0 to 6 from Monday. fillGrid draws rows only when it holds
        /// exactly 7 entries.
        /// </summary>
        private LannonexArray<LannonexDailySchedule> dayList = null;
        private LannonexArray<LannonexSpecialEvent> specialEventList = null;
        /// <summary>
        /// Date lists of calendar objects. Special events whose period is a calendar reference are
        /// matched against these by object type and instance number.
        /// </summary>
        private List<SpecialEventCalRef> specialEventCalRefList = null;
        /// <summary>
        /// State texts used for cell text and for the legend. A null list hides the legend and
        /// makes every unsigned or enumerated value use the unspecified color.
        /// </summary>
        private List<string> stateTextList = null;
        /// <summary>
        /// Decides in createColorTable whether the state texts form a binary or a multistate
        /// legend.
        /// </summary>
        private BACnetObjectType? objType = null;
        /// <summary>
        /// When set and valid, init blanks the day columns outside this range and tints the header
        /// of the columns inside it.
        /// </summary>
        private LannonexDateRange effectivePeriod = null;
        /// <summary>
        /// Needed for the schedule brushes and the effective-period header color. It must be set
        /// through Init(AppSettings) before data with 7 days or a valid effective period is shown.
        /// </summary>
        private AppSettings appSettings;
        /// <summary>
        /// Only Time is referenced by name. Its ToString() gives "Time", which matches the key of
        /// column 0 from headerArr in initGrid, so fillGrid can sort by it.
        /// </summary>
        private enum ColumnTypeGrid
        {
            Time = 0x00,
            Mo = 0x01,
            Di = 0x02,
            Mi = 0x03,
            Do = 0x04,
            Fr = 0x05,
            Sa = 0x06,
            So = 0x07
        }
        private IContainer components;
        private TextBox textBoxWeek;
        private Button buttonWeekNext;
        private Button buttonWeekBack;
        private ALROREN.Controls.ExtGrid extGrid;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private TextBox textBoxMonth;
        private Button buttonMonthNext;
        private Button buttonMonthBack;
        private TextBox textBoxYear;
        private Button buttonYearNext;
        private Button buttonYearBack;
        private ScheduleLegend scheduleLegend;
        private Label labelLegend;
        private iGCellStyle iGrid1RowTextColCellStyle;
        /// <summary>
        /// Starts on the Monday of the current week. No data is shown until an Init overload
        /// supplies it.
        /// </summary>
        public WeekCalendarUserControl()
        {
            InitializeComponent();
            curStartDate = getCurStartDate(DateTime.Now);
            ActiveControl = extGrid;
        }
        /// <summary>
        /// Exposes the inner grid so callers can work with it directly.
        /// </summary>
        public iGrid IGrid
        {
            get { return extGrid; }
        }
        /// <summary>
        /// Year of the displayed Monday. Near the turn of a year this can differ from the year of
        /// later day columns.
        /// </summary>
        public Int32 CurYear
        {
            get { return curStartDate.Year;}
        }
        /// <summary>
        /// On Load the fields are usually still null, so this builds only the empty column layout.
        /// </summary>
        private void WeekCalendarUserControl_Load(object sender, EventArgs e)
        {
            init();
        }
        /// <summary>
        /// Steps back one day at a time, at most six steps, until it reaches Monday, then drops the
        /// time of day. For example, a Wednesday at 10:30 gives that week's Monday at 00:00, and a
        /// Monday stays the same day.
        /// </summary>
        private DateTime getCurStartDate(DateTime dateTime)
        {
            DateTime monday = dateTime;
            while (monday.DayOfWeek != DayOfWeek.Monday)
            {
                monday = monday.AddDays(-1);
            }
            return new DateTime(monday.Year, monday.Month, monday.Day);
        }
        /// <summary>
        /// Stores the settings, jumps back to the current week and clears all schedule data by
        /// passing nulls. Call it before the data overload so the brushes and header colors have
        /// settings.
        /// </summary>
        public void Init(AppSettings  appSettings)
        {
            this.appSettings = appSettings;
            curStartDate = getCurStartDate(DateTime.Now);
            Init(null, null, null, null, null, null);
        }
        /// <summary>
        /// Replaces all displayed data at once and rebuilds. Passing null for dayList gives an
        /// empty grid, while the week shown stays unchanged.
        /// </summary>
        public void Init(LannonexArray<LannonexDailySchedule> dayList, LannonexArray<LannonexSpecialEvent> specialEventList, List<SpecialEventCalRef>  specialEventCalRefList, List<string> stateTextList, BACnetObjectType? objType, LannonexDateRange effectivePeriod)
        {
            this.dayList = dayList;
            this.specialEventList = specialEventList;
            this.specialEventCalRefList = specialEventCalRefList;
            this.stateTextList = stateTextList;
            this.objType = objType;
            this.effectivePeriod = effectivePeriod;
            init();
        }
        /// <summary>
        /// The order matters: fillGrid needs the columns from initGrid, and the effective-period
        /// pass runs last so it can clear cells that fillGrid colored.
        /// </summary>
        private void init()
        {
            initGrid();
            fillGrid();

            if (effectivePeriod != null && effectivePeriod.IsValidDateRange())
            {
                for (Int32 col = 0; col < extGrid.Cols.Count; col++)
                {
                    iGCol column = extGrid.Cols[col];
                    // Column 0 has a null Tag, so the time column is never cleared or tinted.
                    if (column.Tag != null)
                    {
                        LannonexDate lannonexDate = new LannonexDate((DateTime)column.Tag);
                        if (!effectivePeriod.IsDateInRange(lannonexDate))
                        {
                            // Dates outside the period lose both value and color on every row,
                            // while rows created for other days stay in place.
                            foreach (iGRow row in extGrid.Rows)
                            {
                                row.Cells[col].BackColor = Color.Empty;
                                row.Cells[col].Value = null;
                            }
                        }
                        else
                        {
                            // Header row 1 exists because initGrid adds a second header row.
                            extGrid.Header.Cells[1, col].BackColor = appSettings.DatelistEffectivePeriodColor;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds all eight columns for the week starting at curStartDate and tags each day
        /// column with its DateTime for init.
        /// </summary>
        private void initGrid()
        {
            Int32[] widthArr = {100, 100, 100, 100, 100, 100, 100, 100 };
            String[] headerArr = { "Time", "Mo", "Di", "Mi", "Do", "Fr", "Sa", "So" };
            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = iGGridLinesMode.None;
            extGrid.Cols.Clear();
            // Adds the second header row only once, so repeated rebuilds do not stack extra header
            // rows.
            if (extGrid.Header.Rows.Count == 1)
            {
                extGrid.Header.Rows.Add();
            }
            DateTime dateTime = curStartDate;
            for (Int32 colNr = 0; colNr < headerArr.Length; colNr++)
            {
                String dateHeaderText = "";
                // Column 1 takes curStartDate unchanged, and each later column adds one day, so
                // columns 1 to 7 cover Monday to Sunday.
                if (colNr > 0)
                {
                    if (colNr > 1)
                    {
                        dateTime = dateTime.AddDays(1);
                    }
                    // Day number and abbreviated month name from the current culture, for example
                    // "3." followed by the culture's short name of that month.
                    dateHeaderText = string.Format("{0}.{1}", dateTime.Day.ToString(), dateTime.ToString("MMM"));
                }
                iGCol col = extGrid.Cols.Add(headerArr[colNr], dateHeaderText, widthArr[colNr]);
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;
                if (colNr == 0)
                {
                    // The time column header spans both header rows, since it has no date.
                    extGrid.Header.Cells[0, 0].SpanRows = 2;
                }
                else
                {
                    // Header row 0 gets the culture's short weekday name, cut to two characters
                    // when it is longer.
                    if (dateTime.ToString("ddd").Length > 2)
                    {
                        extGrid.Header.Cells[0, colNr].Value = dateTime.ToString("ddd").Substring(0, 2);
                    }
                    else
                    {
                        extGrid.Header.Cells[0, colNr].Value = dateTime.ToString("ddd");
                    }
                }
                if (colNr == 0)
                {
                    col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
                    col.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
                }
                else
                {
                    col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                    col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                }
                // init reads this Tag back with a cast to DateTime, and it skips the null Tag of
                // column 0.
                extGrid.Cols[colNr].Tag = (colNr > 0) ? dateTime : (DateTime?)null;
            }
            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // Keeps the width array on the grid's Tag so other code working with the grid can read
            // the column widths.
            extGrid.Tag = widthArr;
            extGrid.Header.AllowPress = false;
        }
        /// <summary>
        /// Creates one grid row per distinct switch time across the week and writes each day's
        /// value into its column. When stateTextList is set, the values get colors and state texts.
        /// </summary>
        private void fillGrid()
        {
            // The year box is updated even when no schedule is present.
            textBoxYear.Text = curStartDate.Year.ToString();
            extGrid.Rows.Clear();
            // An empty or wrong-sized week leaves only the headers. Returning here also skips
            // creating brushes, so appSettings is not needed in this case.
            if (dayList == null || dayList.Items.Count != 7)
            {
                return;
            }

            ScheduleBrushes scheduleBrushes = new ScheduleBrushes(LannonexNull.NullValueText, appSettings);
            createColorTable(scheduleBrushes);

            scheduleLegend.Visible = (stateTextList == null) ? false : true;
            labelLegend.Visible = (stateTextList == null) ? false : true;

            // dayNr 0 is the Monday, which lines up with dayList index 0 and with grid column
            // dayNr + 1.
            for (Int32 dayNr = 0; dayNr < 7; dayNr++)
            {
                DateTime dateTime = curStartDate.AddDays(dayNr);

                LannonexTimeValueMerger timeValueMerger = new LannonexTimeValueMerger();
                List<LannonexTimeValue> timeValueList = new List<LannonexTimeValue>();
                // Every special event that covers this date is fed into the merger, which builds
                // the day's values from all of them together.
                if (specialEventList != null)
                {
                    foreach (LannonexSpecialEvent specialEvent in specialEventList.Items)
                    {
                        bool matchEvent = false;
                        switch (specialEvent.Period.Tag)
                        {
                            case BACnetPeriodType.CalendarEntry:
                                matchEvent = specialEvent.Period.CalEntry.MatchDate(new LannonexDate(dateTime));
                                break;
                            // A calendar-reference period matches when any entry in the date list
                            // of the referenced calendar object matches the date. The inner break
                            // stops at the first matching entry, and the outer break stops at the
                            // first calendar that matched.
                            case BACnetPeriodType.CalendarReference:

                                foreach (SpecialEventCalRef calRef in specialEventCalRefList)
                                {
                                    if (calRef.ObjId.InstNum == specialEvent.Period.CalReference.InstNum && calRef.ObjId.Type == specialEvent.Period.CalReference.Type)
                                    {
                                        foreach (LannonexCalendarEntry entry in calRef.Datelist.Items)
                                        {
                                            matchEvent = entry.MatchDate(new LannonexDate(dateTime));
                                            if (matchEvent == true)
                                            {
                                                break;
                                            }
                                        }
                                        if (matchEvent == true)
                                        {
                                            break;
                                        }
                                    }
                                }
                                break;
                        }
                        if (matchEvent == true)
                        {
                            timeValueMerger.InsertSpecEventTimeValues(specialEvent);
                        }
                    }
                }
                // Any matching special event replaces the whole weekly schedule for this date.
                // Otherwise the regular day schedule is used as it is.
                if (timeValueMerger.TimeValueList.Count > 0)
                {
                    LannonexTimeValueBuilder timeValueBuilder = new LannonexTimeValueBuilder();
                    timeValueBuilder.BuildTimeValues(timeValueMerger);
                    timeValueList = timeValueBuilder.TimeValues;
                }
                else
                {
                    timeValueList = dayList.Items[dayNr].DaySchedule.Items;
                }
                foreach (LannonexTimeValue timeValue in timeValueList)
                {
                    String stateText = "";
                    Color color = Color.Empty;
                    // Value types without a case here keep an empty color and an empty state text.
                    // Such cells show the value's own display string and get no background color.
                    switch (timeValue.Value.AppDataType)
                    {
                        case LannonexType.BACnetAppDataType.NULL:
                            color = scheduleBrushes.NullValueBrush.Color;
                            break;
                        // Unsigned values are 1-based state numbers. For example, value 3 uses
                        // stateTextList[2] and looks up the brush keyed 2. Value 0, a value past
                        // the end of the list, or a missing brush gives the unspecified color.
                        case LannonexType.BACnetAppDataType.UNSIGNED_INT:
                            LannonexUnsigned lannonexUnsigned = (LannonexUnsigned)timeValue.Value;
                            if (lannonexUnsigned.Value >= 1 && stateTextList != null && stateTextList.Count >= lannonexUnsigned.Value)
                            {
                                stateText = stateTextList[(Int32)lannonexUnsigned.Value - 1];
                                ValueBrushRef valueBrushRef = new ValueBrushRef((Int32)lannonexUnsigned.Value - 1);
                                // BinarySearch needs a sorted list. createColorTable adds the
                                // multistate entries in ascending index order.
                                Int32 index = scheduleBrushes.MultistateValueBrushArray.BinarySearch(valueBrushRef);
                                if (index >= 0)
                                {
                                    valueBrushRef = scheduleBrushes.MultistateValueBrushArray[index];
                                    color = valueBrushRef.Brush.Color;
                                }
                                else
                                {
                                    color = scheduleBrushes.UnspecifiedValueBrush.Color;
                                }
                            }
                            else
                            {
                                color = scheduleBrushes.UnspecifiedValueBrush.Color;
                            }
                            break;
                        // Enumerated values are 0-based indexes into stateTextList. The color
                        // depends only on whether the value equals the binary INACTIVE or ACTIVE
                        // constant, and any other value gets the unspecified color.
                        case LannonexType.BACnetAppDataType.ENUMERATED:
                            LannonexEnumerated lannonexEnumerated = (LannonexEnumerated)timeValue.Value;
                            if (stateTextList != null && stateTextList.Count >= (lannonexEnumerated.EnumValue + 1))
                            {
                                stateText = stateTextList[lannonexEnumerated.EnumValue];
                                ValueBrushRef valueBrushRef = new ValueBrushRef((Int32)lannonexEnumerated.EnumValue);
                                switch (lannonexEnumerated.EnumValue)
                                {
                                    case (Int32)BACnetBinaryPV.INACTIVE:
                                        color = scheduleBrushes.InactiveValueBrush.Color;
                                        break;
                                    case (Int32)BACnetBinaryPV.ACTIVE:
                                        color = scheduleBrushes.ActiveValueBrush.Color;
                                        break;
                                    default:
                                        color = scheduleBrushes.UnspecifiedValueBrush.Color;
                                        break;
                                }

                            }
                            else
                            {
                                color = scheduleBrushes.UnspecifiedValueBrush.Color;
                            }
                            break;
                    }

                    // Rows are keyed by the LannonexTime in row.Tag, so equal times on different days
                    // share one row. A repeated time within the same day overwrites that day's
                    // cell, and the last value wins.
                    Boolean isExisted = false;
                    foreach (iGRow row in extGrid.Rows)
                    {
                        if (((LannonexTime)row.Tag).Equals(timeValue.Time))
                        {
                            isExisted = true;
                            row.Cells[dayNr + 1].ValueType = typeof(string);
                            row.Cells[dayNr + 1].ReadOnly = iGBool.True;
                            if (color != Color.Empty)
                            {
                                row.Cells[dayNr + 1].BackColor = color;
                            }
                            // The state text takes precedence, and the raw value's display string
                            // is used only when no text was found.
                            row.Cells[dayNr + 1].Value = !String.IsNullOrWhiteSpace(stateText) ? stateText : timeValue.Value.FormatDisplayString();
                            break;
                        }
                    }
                    if (!isExisted)
                    {
                        // The time cell is filled only when the row is created. Later days with
                        // the same time reuse the row through the loop above.
                        iGRow row = extGrid.Rows.Add();
                        row.Tag = timeValue.Time;
                        row.Cells[0].ValueType = typeof(string);
                        row.Cells[0].ReadOnly = iGBool.True;
                        row.Cells[0].Value = timeValue.Time.FormatDisplayString();

                        row.Cells[dayNr + 1].ValueType = typeof(string);
                        row.Cells[dayNr + 1].ReadOnly = iGBool.True;
                        if (color != Color.Empty)
                        {
                            row.Cells[dayNr + 1].BackColor = color;
                        }
                        row.Cells[dayNr + 1].Value = !String.IsNullOrWhiteSpace(stateText) ? stateText : timeValue.Value.FormatDisplayString();
                    }
                }
            }
            // Sorts by the Time column key, which initGrid set to sort by value. Rows were
            // appended in the order days were processed, not in time order.
            extGrid.SortObject.Add(ColumnTypeGrid.Time.ToString());
            extGrid.Sort();
        }
        /// <summary>
        /// The year guard blocks moving before 1950. The grid is rebuilt even when the guard stops
        /// the move.
        /// </summary>
        private void buttonWeekBack_Click(object sender, EventArgs e)
        {
            if (curStartDate.Year > 1950)
            {
                curStartDate = getCurStartDate(curStartDate.AddDays(-7));
            }
            init();
        }
        private void buttonWeekNext_Click(object sender, EventArgs e)
        {
            // The year guard blocks moving past 2200, so the date arithmetic never reaches the
            // DateTime limits.
            if (curStartDate.Year < 2200)
            {
                curStartDate = getCurStartDate(curStartDate.AddDays(7));
            }
            init();
        }
        private void buttonMonthBack_Click(object sender, EventArgs e)
        {
            if (curStartDate.Year > 1950)
            {
                // One "month" is a fixed 28 days, four whole weeks, so the start stays a Monday
                // and calendar months are not followed.
                curStartDate = getCurStartDate(curStartDate.AddDays(-28));
            }
            init();
        }
        private void buttonMonthNext_Click(object sender, EventArgs e)
        {
            if (curStartDate.Year < 2200)
            {
                curStartDate = getCurStartDate(curStartDate.AddDays(28));
            }
            init();
        }
        private void buttonYearBack_Click(object sender, EventArgs e)
        {
            if (curStartDate.Year > 1950)
            {
                // One "year" is 364 days, 52 whole weeks, so the start stays a Monday and the
                // weekday in each column does not shift. Over several jumps the dates slowly drift
                // against the calendar year.
                curStartDate = getCurStartDate(curStartDate.AddDays(-364));
            }
            init();
        }
        private void buttonYearNext_Click(object sender, EventArgs e)
        {
            if (curStartDate.Year < 2200)
            {
                curStartDate = getCurStartDate(curStartDate.AddDays(364));
            }
            init();
        }
        /// <summary>
        /// Resets the multistate brush list and then fills it from the state texts according to the
        /// object type. Nothing is added when state texts or the object type are missing. In that
        /// case the legend keeps its previous brushes, but fillGrid hides it.
        /// </summary>
        private void createColorTable(ScheduleBrushes scheduleBrushes)
        {
            scheduleBrushes.CreateMultistateValueBrushArray();
            if (stateTextList == null || objType.HasValue == false)
            {
                return;
            }
            BACnetObjectType objectType = (BACnetObjectType)objType;
            switch (objectType)
            {
                case BACnetObjectType.OBJECT_BINARY_INPUT:
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                    String inactivText = "";
                    String activText = "";
                    // For binary objects, only indexes 0 and 1 are used: index 0 becomes the
                    // inactive label and index 1 the active label. Empty texts are skipped, and
                    // any index at or past ValueBrushCount ends the scan.
                    Int32 length = stateTextList.Count;
                    for (Int32 i = 0; i < length; i++)
                    {
                        String text = stateTextList[i];
                        if (!String.IsNullOrEmpty(text))
                        {
                            if (i >= scheduleBrushes.ValueBrushCount)
                            {
                                break;
                            }
                            switch (i)
                            {
                                case 0:
                                    inactivText = text;
                                    break;
                                case 1:
                                    activText = text;
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    scheduleBrushes.CreateBinaryLegendArray(inactivText, activText);
                    break;
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                    length = stateTextList.Count;
                    // Each non-empty state text at index i gets the brush for i, added in
                    // ascending i. Texts at or beyond ValueBrushCount are dropped, so those states
                    // fall back to the unspecified color in fillGrid.
                    for (Int32 i = 0; i < length; i++)
                    {
                        String text = stateTextList[i];
                        if (!String.IsNullOrEmpty(text))
                        {
                            if (i >= scheduleBrushes.ValueBrushCount)
                            {
                                break;
                            }
                            ValueBrushRef valueBrushRef = new ValueBrushRef(i, text, scheduleBrushes.GetMultistateValueBrush(i));
                            scheduleBrushes.MultistateValueBrushArray.Add(valueBrushRef);
                        }
                    }
                    scheduleBrushes.CreateMultistateLegendArray();
                    break;
                default:
                    break;
            }
            // Object types that are neither binary nor multistate still reach this point, with an
            // empty brush list.
            scheduleLegend.ScheduleBrushes = scheduleBrushes;
            scheduleLegend.Invalidate();
        }
        /// <summary>
        /// Releases the designer components container along with the control.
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
        /// Lays out the week, month and year navigation groups, the legend and the grid. It wires
        /// each arrow button to its handler and Load to WeekCalendarUserControl_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxWeek = new System.Windows.Forms.TextBox();
            this.buttonWeekNext = new System.Windows.Forms.Button();
            this.buttonWeekBack = new System.Windows.Forms.Button();
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.textBoxMonth = new System.Windows.Forms.TextBox();
            this.buttonMonthNext = new System.Windows.Forms.Button();
            this.buttonMonthBack = new System.Windows.Forms.Button();
            this.textBoxYear = new System.Windows.Forms.TextBox();
            this.buttonYearNext = new System.Windows.Forms.Button();
            this.buttonYearBack = new System.Windows.Forms.Button();
            this.labelLegend = new System.Windows.Forms.Label();
            this.scheduleLegend = new ValbeRix.ScheduleLegend();
            this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxWeek
            // 
            this.textBoxWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWeek.Location = new System.Drawing.Point(28, 5);
            this.textBoxWeek.Name = "textBoxWeek";
            this.textBoxWeek.ReadOnly = true;
            this.textBoxWeek.Size = new System.Drawing.Size(55, 20);
            this.textBoxWeek.TabIndex = 8;
            this.textBoxWeek.Text = "Woche";
            this.textBoxWeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonWeekNext
            // 
            this.buttonWeekNext.Location = new System.Drawing.Point(87, 3);
            this.buttonWeekNext.Name = "buttonWeekNext";
            this.buttonWeekNext.Size = new System.Drawing.Size(25, 23);
            this.buttonWeekNext.TabIndex = 7;
            this.buttonWeekNext.Text = ">";
            this.buttonWeekNext.UseVisualStyleBackColor = true;
            this.buttonWeekNext.Click += new System.EventHandler(this.buttonWeekNext_Click);
            // 
            // buttonWeekBack
            // 
            this.buttonWeekBack.Location = new System.Drawing.Point(0, 3);
            this.buttonWeekBack.Name = "buttonWeekBack";
            this.buttonWeekBack.Size = new System.Drawing.Size(25, 23);
            this.buttonWeekBack.TabIndex = 6;
            this.buttonWeekBack.Text = "<";
            this.buttonWeekBack.UseVisualStyleBackColor = true;
            this.buttonWeekBack.Click += new System.EventHandler(this.buttonWeekBack_Click);
            // 
            // extGrid
            // 
            this.extGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extGrid.DefaultCol.AllowMoving = false;
            this.extGrid.DefaultCol.AllowSizing = false;
            this.extGrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.extGrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.extGrid.Header.AllowPress = false;
            this.extGrid.Location = new System.Drawing.Point(0, 64);
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            this.extGrid.Size = new System.Drawing.Size(853, 199);
            this.extGrid.TabIndex = 9;
            // 
            // textBoxMonth
            // 
            this.textBoxMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMonth.Location = new System.Drawing.Point(173, 5);
            this.textBoxMonth.Name = "textBoxMonth";
            this.textBoxMonth.ReadOnly = true;
            this.textBoxMonth.Size = new System.Drawing.Size(55, 20);
            this.textBoxMonth.TabIndex = 12;
            this.textBoxMonth.Text = "Monat";
            this.textBoxMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonMonthNext
            // 
            this.buttonMonthNext.Location = new System.Drawing.Point(232, 3);
            this.buttonMonthNext.Name = "buttonMonthNext";
            this.buttonMonthNext.Size = new System.Drawing.Size(25, 23);
            this.buttonMonthNext.TabIndex = 11;
            this.buttonMonthNext.Text = ">";
            this.buttonMonthNext.UseVisualStyleBackColor = true;
            this.buttonMonthNext.Click += new System.EventHandler(this.buttonMonthNext_Click);
            // 
            // buttonMonthBack
            // 
            this.buttonMonthBack.Location = new System.Drawing.Point(145, 3);
            this.buttonMonthBack.Name = "buttonMonthBack";
            this.buttonMonthBack.Size = new System.Drawing.Size(25, 23);
            this.buttonMonthBack.TabIndex = 10;
            this.buttonMonthBack.Text = "<";
            this.buttonMonthBack.UseVisualStyleBackColor = true;
            this.buttonMonthBack.Click += new System.EventHandler(this.buttonMonthBack_Click);
            // 
            // textBoxYear
            // 
            this.textBoxYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYear.Location = new System.Drawing.Point(318, 5);
            this.textBoxYear.Name = "textBoxYear";
            this.textBoxYear.ReadOnly = true;
            this.textBoxYear.Size = new System.Drawing.Size(45, 20);
            this.textBoxYear.TabIndex = 15;
            this.textBoxYear.Text = "2011";
            this.textBoxYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonYearNext
            // 
            this.buttonYearNext.Location = new System.Drawing.Point(367, 3);
            this.buttonYearNext.Name = "buttonYearNext";
            this.buttonYearNext.Size = new System.Drawing.Size(25, 23);
            this.buttonYearNext.TabIndex = 14;
            this.buttonYearNext.Text = ">";
            this.buttonYearNext.UseVisualStyleBackColor = true;
            this.buttonYearNext.Click += new System.EventHandler(this.buttonYearNext_Click);
            // 
            // buttonYearBack
            // 
            this.buttonYearBack.Location = new System.Drawing.Point(290, 3);
            this.buttonYearBack.Name = "buttonYearBack";
            this.buttonYearBack.Size = new System.Drawing.Size(25, 23);
            this.buttonYearBack.TabIndex = 13;
            this.buttonYearBack.Text = "<";
            this.buttonYearBack.UseVisualStyleBackColor = true;
            this.buttonYearBack.Click += new System.EventHandler(this.buttonYearBack_Click);
            // 
            // labelLegend
            // 
            this.labelLegend.AutoSize = true;
            this.labelLegend.Location = new System.Drawing.Point(0, 38);
            this.labelLegend.Name = "labelLegend";
            this.labelLegend.Size = new System.Drawing.Size(52, 13);
            this.labelLegend.TabIndex = 17;
            this.labelLegend.Text = "Legende:";
            // 
            // scheduleLegend
            // 
            this.scheduleLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleLegend.Location = new System.Drawing.Point(58, 37);
            this.scheduleLegend.Name = "scheduleLegend";
            this.scheduleLegend.Size = new System.Drawing.Size(792, 17);
            this.scheduleLegend.TabIndex = 16;
            this.scheduleLegend.Text = "scheduleLegend1";
            // 
            // WeekCalendarUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelLegend);
            this.Controls.Add(this.scheduleLegend);
            this.Controls.Add(this.textBoxYear);
            this.Controls.Add(this.buttonYearNext);
            this.Controls.Add(this.buttonYearBack);
            this.Controls.Add(this.textBoxMonth);
            this.Controls.Add(this.buttonMonthNext);
            this.Controls.Add(this.buttonMonthBack);
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.textBoxWeek);
            this.Controls.Add(this.buttonWeekNext);
            this.Controls.Add(this.buttonWeekBack);
            this.Name = "WeekCalendarUserControl";
            this.Size = new System.Drawing.Size(853, 266);
            this.Load += new System.EventHandler(this.WeekCalendarUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
    /// <summary>
    /// Pairs a calendar object's identifier with its date list. fillGrid compares ObjId against a
    /// special event's calendar reference and then tests the dates against Datelist.
    /// </summary>
    public class SpecialEventCalRef
    {
        private LannonexObjectIdentifier objId;
        private LannonexArray<LannonexCalendarEntry> datelist;
        public SpecialEventCalRef(LannonexObjectIdentifier objId, LannonexArray<LannonexCalendarEntry> datelist)
        {
            this.objId = objId;
            this.datelist = datelist;
        }
        public LannonexObjectIdentifier ObjId
        {
            get
            {
                return objId;
            }
        }
        public LannonexArray<LannonexCalendarEntry> Datelist
        {
            get
            {
                return datelist;
            }
        }
    }
}
