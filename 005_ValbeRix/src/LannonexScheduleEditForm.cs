using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ALROREN.Database;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using Lannonex.ScheduleUI;
using ValbeRix.Properties;

namespace ValbeRix
{
    /// <summary>
    /// Edits the weekly schedule and the exception schedule of a schedule object. The weekly tab
    /// lists the time/value pairs of the seven days (Monday first); the exception tab lists the
    /// special events, each with its period (a date, a date range, or a reference to one of the
    /// device's calendars; other periods are kept as they are until another one is chosen), its
    /// priority (1..16) and its time/value pairs. Values are typed by the object that the schedule
    /// writes (type): analog objects take numbers (Real), binary objects inactive/active,
    /// multistate objects their states, each with the state texts given; NULL relinquishes. Apply
    /// raises Apply so that the caller writes what GetWeeklySchedule and GetExceptionSchedule give
    /// while the editor stays open; OK closes the editor after the same checks. A schedule part
    /// that was passed as null is not edited and its getter returns null.
    /// </summary>
    public class LannonexScheduleEditForm : Form
    {
        public enum SelectedTab
        {
            Weekly,
            Exception
        }

        /// <summary>
        /// One special event while it is edited: the event as it was (for a period that the editor
        /// keeps), the period chosen here, and the time/value rows as text.
        /// </summary>
        private class EventItem
        {
            public LannonexPeriod Period;
            public int Priority;
            public List<string[]> Rows = new List<string[]>();

            public override string ToString()
            {
                return string.Format("[{0}] {1}", Priority, Period != null ? Period.FormatDisplayString() : "");
            }
        }

        private const string NullText = "NULL";
        private static readonly string[] periodKinds = new string[] { "Date", "Date Range", "Calendar", "Other (kept)" };

        private readonly bool hasWeekly;
        private readonly bool hasException;
        private readonly BACnetObjectType? type;
        private readonly string[] stateTexts;
        private readonly double? resolution;
        private readonly ILannonexServiceAdapter serviceAdapter;
        private readonly LannonexObjectIdentifier deviceId;
        private readonly List<LannonexObjPropValues> calEntries;
        private readonly Type otherValueType;

        private TabControl tabControl;
        private DataGridView gridWeekly;
        private ListBox listBoxEvents;
        private ComboBox comboBoxPeriodKind;
        private DateTimePicker dateTimePickerFrom;
        private DateTimePicker dateTimePickerTo;
        private ComboBox comboBoxCalendar;
        private NumericUpDown numericUpDownPriority;
        private DataGridView gridException;
        private Panel panelEvent;
        private EventItem currentItem;
        private bool loading;

        public event EventHandler Apply;

        public LannonexScheduleEditForm(LannonexArray<LannonexDailySchedule> weekly, LannonexArray<LannonexSpecialEvent> exception,
            List<LannonexObjPropValues> calEntries, SelectedTab tab, BACnetObjectType? type, string[] stateTextArray, double? resolution,
            string unitText, ILannonexServiceAdapter serviceAdapter, LannonexObjectIdentifier deviceId)
        {
            this.hasWeekly = weekly != null;
            this.hasException = exception != null;
            this.type = type;
            this.stateTexts = stateTextArray ?? new string[] { };
            this.resolution = resolution;
            this.serviceAdapter = serviceAdapter;
            this.deviceId = deviceId;
            this.calEntries = calEntries ?? new List<LannonexObjPropValues>();
            this.otherValueType = findOtherValueType(weekly, exception);

            this.Text = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (Int32)BACnetObjectType.OBJECT_SCHEDULE);
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(640, 460);

            string valueHeader = string.IsNullOrEmpty(unitText) ? "Value" : string.Format("Value [{0}]", unitText);

            this.tabControl = new TabControl { Location = new Point(8, 8), Size = new Size(624, 404), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            TabPage tabPageWeekly = new TabPage(LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (Int32)BACnetPropertyID.WeeklySchedule));
            TabPage tabPageException = new TabPage(LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (Int32)BACnetPropertyID.ExceptionSchedule));
            this.tabControl.TabPages.Add(tabPageWeekly);
            this.tabControl.TabPages.Add(tabPageException);
            this.Controls.Add(this.tabControl);

            // Weekly: one row per time/value pair.
            this.gridWeekly = createTimeValueGrid(valueHeader, true);
            this.gridWeekly.Dock = DockStyle.Fill;
            tabPageWeekly.Controls.Add(this.gridWeekly);
            tabPageWeekly.Controls.Add(createRowButtons(this.gridWeekly));
            tabPageWeekly.Enabled = this.hasWeekly;
            if (weekly != null)
            {
                for (int day = 0; day < weekly.Count && day < 7; day++)
                {
                    foreach (LannonexTimeValue tv in weekly.Items[day].DaySchedule.Items)
                    {
                        this.gridWeekly.Rows.Add(dayName(day), formatTime(tv.Time), formatValue(tv.Value));
                    }
                }
            }

            // Exception: the events on the left, the selected one on the right.
            this.listBoxEvents = new ListBox { Dock = DockStyle.Left, Width = 220, IntegralHeight = false };
            this.listBoxEvents.SelectedIndexChanged += (s, e) => selectEvent();
            Panel panelEventButtons = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            Button buttonAddEvent = new Button { Text = "Add", Location = new Point(4, 4), Width = 70 };
            buttonAddEvent.Click += (s, e) => addEvent();
            Button buttonRemoveEvent = new Button { Text = "Remove", Location = new Point(80, 4), Width = 70 };
            buttonRemoveEvent.Click += (s, e) => removeEvent();
            panelEventButtons.Controls.AddRange(new Control[] { buttonAddEvent, buttonRemoveEvent });

            this.panelEvent = new Panel { Dock = DockStyle.Fill, Enabled = false };
            this.panelEvent.Controls.Add(new Label { Text = "Period:", Location = new Point(8, 11), AutoSize = true });
            this.comboBoxPeriodKind = new ComboBox { Location = new Point(80, 8), Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
            this.comboBoxPeriodKind.Items.AddRange(periodKinds);
            this.comboBoxPeriodKind.SelectedIndexChanged += (s, e) => periodChanged();
            this.dateTimePickerFrom = new DateTimePicker { Location = new Point(80, 38), Width = 120, Format = DateTimePickerFormat.Short };
            this.dateTimePickerTo = new DateTimePicker { Location = new Point(210, 38), Width = 120, Format = DateTimePickerFormat.Short };
            this.dateTimePickerFrom.ValueChanged += (s, e) => periodChanged();
            this.dateTimePickerTo.ValueChanged += (s, e) => periodChanged();
            this.comboBoxCalendar = new ComboBox { Location = new Point(80, 38), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (LannonexObjPropValues cal in this.calEntries)
            {
                this.comboBoxCalendar.Items.Add(calendarText(cal));
            }
            this.comboBoxCalendar.SelectedIndexChanged += (s, e) => periodChanged();
            this.panelEvent.Controls.Add(new Label { Text = Resources.IDS_PRIORITY + ":", Location = new Point(8, 71), AutoSize = true });
            this.numericUpDownPriority = new NumericUpDown { Location = new Point(80, 68), Width = 60, Minimum = 1, Maximum = 16, Value = 16 };
            this.numericUpDownPriority.ValueChanged += (s, e) => { if (!this.loading && this.currentItem != null) { this.currentItem.Priority = (int)this.numericUpDownPriority.Value; refreshEventText(); } };
            Button buttonShowCalendar = new Button { Text = "...", Location = new Point(386, 37), Width = 30 };
            buttonShowCalendar.Click += (s, e) => showCalendar();
            this.comboBoxCalendar.VisibleChanged += (s, e) => buttonShowCalendar.Visible = this.comboBoxCalendar.Visible;
            this.gridException = createTimeValueGrid(valueHeader, false);
            this.gridException.Location = new Point(8, 100);
            this.gridException.Size = new Size(380, 200);
            this.gridException.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Panel panelRowButtons = createRowButtons(this.gridException);
            this.panelEvent.Controls.AddRange(new Control[] { this.comboBoxPeriodKind, this.dateTimePickerFrom, this.dateTimePickerTo,
                this.comboBoxCalendar, buttonShowCalendar, this.numericUpDownPriority, this.gridException });
            Panel panelRight = new Panel { Dock = DockStyle.Fill };
            panelRight.Controls.Add(this.panelEvent);
            panelRight.Controls.Add(panelRowButtons);
            tabPageException.Controls.Add(panelRight);
            tabPageException.Controls.Add(new Splitter { Dock = DockStyle.Left });
            Panel panelLeft = new Panel { Dock = DockStyle.Left, Width = 220 };
            panelLeft.Controls.Add(this.listBoxEvents);
            panelLeft.Controls.Add(panelEventButtons);
            tabPageException.Controls.Add(panelLeft);
            tabPageException.Enabled = this.hasException;
            if (exception != null)
            {
                foreach (LannonexSpecialEvent specialEvent in exception.Items)
                {
                    EventItem item = new EventItem { Period = specialEvent.Period, Priority = specialEvent.EventPriority };
                    foreach (LannonexTimeValue tv in specialEvent.TimeValues.Items)
                    {
                        item.Rows.Add(new string[] { formatTime(tv.Time), formatValue(tv.Value) });
                    }
                    this.listBoxEvents.Items.Add(item);
                }
            }
            showPeriodControls(-1);

            Button buttonApply = new Button { Text = "Apply", Location = new Point(395, 424), Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            buttonApply.Click += (s, e) => { if (validate() && this.Apply != null) this.Apply(this, EventArgs.Empty); };
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(476, 424), Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(557, 424), Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.Controls.AddRange(new Control[] { buttonApply, buttonOk, buttonCancel });
            this.CancelButton = buttonCancel;

            this.tabControl.SelectedTab = tab == SelectedTab.Exception ? tabPageException : tabPageWeekly;
            if (this.listBoxEvents.Items.Count > 0)
                this.listBoxEvents.SelectedIndex = 0;

            this.FormClosing += (s, e) => { if (this.DialogResult == DialogResult.OK && !validate()) e.Cancel = true; };
        }

        /// <summary>
        /// The seven daily schedules, Monday first, each sorted by time; null when the schedule
        /// has no weekly schedule or a row does not parse.
        /// </summary>
        public LannonexArray<LannonexDailySchedule> GetWeeklySchedule()
        {
            if (!this.hasWeekly)
                return null;
            this.gridWeekly.EndEdit();
            List<LannonexTimeValue>[] days = new List<LannonexTimeValue>[7];
            for (int day = 0; day < 7; day++)
                days[day] = new List<LannonexTimeValue>();
            foreach (DataGridViewRow row in this.gridWeekly.Rows)
            {
                int day = Array.IndexOf(dayNames(), (string)row.Cells[0].Value);
                LannonexTimeValue tv = parseTimeValue((string)row.Cells[1].Value, (string)row.Cells[2].Value);
                if (day < 0 || tv == null)
                    return null;
                days[day].Add(tv);
            }
            LannonexArray<LannonexDailySchedule> weekly = new LannonexArray<LannonexDailySchedule>();
            foreach (List<LannonexTimeValue> list in days)
            {
                list.Sort((a, b) => a.Time.CompareTo(b.Time));
                weekly.Items.Add(new LannonexDailySchedule(list));
            }
            return weekly;
        }

        /// <summary>
        /// The special events in list order; null when the schedule has no exception schedule or
        /// an event does not parse.
        /// </summary>
        public LannonexArray<LannonexSpecialEvent> GetExceptionSchedule()
        {
            if (!this.hasException)
                return null;
            storeCurrentRows();
            LannonexArray<LannonexSpecialEvent> exception = new LannonexArray<LannonexSpecialEvent>();
            foreach (EventItem item in this.listBoxEvents.Items)
            {
                if (item.Period == null)
                    return null;
                List<LannonexTimeValue> list = new List<LannonexTimeValue>();
                foreach (string[] row in item.Rows)
                {
                    LannonexTimeValue tv = parseTimeValue(row[0], row[1]);
                    if (tv == null)
                        return null;
                    list.Add(tv);
                }
                list.Sort((a, b) => a.Time.CompareTo(b.Time));
                exception.Items.Add(new LannonexSpecialEvent(item.Period, new LannonexArray<LannonexTimeValue>(list), (byte)item.Priority));
            }
            return exception;
        }

        #region grid helpers

        private DataGridView createTimeValueGrid(string valueHeader, bool withDay)
        {
            DataGridView grid = new DataGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            if (withDay)
            {
                DataGridViewComboBoxColumn dayColumn = new DataGridViewComboBoxColumn { HeaderText = "Day", FlatStyle = FlatStyle.Flat };
                dayColumn.Items.AddRange(dayNames());
                grid.Columns.Add(dayColumn);
            }
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Time" });
            string[] choices = valueChoices();
            if (choices != null)
            {
                DataGridViewComboBoxColumn valueColumn = new DataGridViewComboBoxColumn { HeaderText = valueHeader, FlatStyle = FlatStyle.Flat };
                valueColumn.Items.AddRange(choices);
                grid.Columns.Add(valueColumn);
            }
            else
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = valueHeader });
            }
            // A value the choices do not hold (written by another tool) is shown as a plain cell.
            grid.DataError += (s, e) => { e.ThrowException = false; };
            return grid;
        }

        private Panel createRowButtons(DataGridView grid)
        {
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            Button buttonAdd = new Button { Text = "Add", Location = new Point(4, 4), Width = 70 };
            buttonAdd.Click += (s, e) =>
            {
                string value = valueChoices() != null ? valueChoices()[0] : NullText;
                if (grid.Columns.Count == 3)
                    grid.Rows.Add(dayNames()[0], "00:00:00", value);
                else
                    grid.Rows.Add("00:00:00", value);
            };
            Button buttonRemove = new Button { Text = "Remove", Location = new Point(80, 4), Width = 70 };
            buttonRemove.Click += (s, e) =>
            {
                foreach (DataGridViewRow row in grid.SelectedRows)
                    grid.Rows.Remove(row);
            };
            panel.Controls.AddRange(new Control[] { buttonAdd, buttonRemove });
            return panel;
        }

        private static string[] dayNames()
        {
            // BACnet counts the days of the weekly schedule from Monday.
            return new string[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
        }

        private static string dayName(int day)
        {
            return dayNames()[day];
        }

        #endregion

        #region values and times

        private bool isBinary { get { return this.type.HasValue && OdbObject.IsBinaryObjType(this.type.Value); } }
        private bool isMultistate { get { return this.type.HasValue && OdbObject.IsMultistateObjType(this.type.Value); } }

        /// <summary>
        /// The type of the values that are not NULL, when the schedule writes no known object.
        /// </summary>
        private static Type findOtherValueType(LannonexArray<LannonexDailySchedule> weekly, LannonexArray<LannonexSpecialEvent> exception)
        {
            List<LannonexArray<LannonexTimeValue>> lists = new List<LannonexArray<LannonexTimeValue>>();
            if (weekly != null)
                foreach (LannonexDailySchedule day in weekly.Items) lists.Add(day.DaySchedule);
            if (exception != null)
                foreach (LannonexSpecialEvent ev in exception.Items) lists.Add(ev.TimeValues);
            foreach (LannonexArray<LannonexTimeValue> list in lists)
                foreach (LannonexTimeValue tv in list.Items)
                    if (tv.Value != null && !(tv.Value is LannonexNull))
                        return tv.Value.GetType();
            return typeof(LannonexReal);
        }

        /// <summary>
        /// NULL and the states of a binary or multistate object, or null for free input.
        /// </summary>
        private string[] valueChoices()
        {
            List<string> choices = new List<string> { NullText };
            if (isBinary)
            {
                for (int i = 0; i < 2; i++)
                    choices.Add(i < this.stateTexts.Length && !string.IsNullOrWhiteSpace(this.stateTexts[i]) ? this.stateTexts[i] : ((BACnetBinaryPV)i).ToString());
                return choices.ToArray();
            }
            if (isMultistate)
            {
                for (int i = 0; i < this.stateTexts.Length; i++)
                    choices.Add(string.Format("[{0}] {1}", i + 1, this.stateTexts[i]));
                return this.stateTexts.Length > 0 ? choices.ToArray() : null;
            }
            return null;
        }

        private string formatValue(LannonexType value)
        {
            if (value == null || value is LannonexNull)
                return NullText;
            string[] choices = valueChoices();
            if (isBinary && value is LannonexEnumerated)
            {
                int i = ((LannonexEnumerated)value).EnumValue;
                if (i >= 0 && i < 2) return choices[i + 1];
            }
            if (isMultistate && value is LannonexUnsigned && choices != null)
            {
                uint i = ((LannonexUnsigned)value).Value;
                if (i >= 1 && i < choices.Length) return choices[i];
            }
            if (value is LannonexReal)
                return OdbObject.GetDisplayValueTextAnalog(((LannonexReal)value).Value, this.resolution, 15, false);
            if (value is LannonexDouble)
                return OdbObject.GetDisplayValueTextAnalog(((LannonexDouble)value).Value, this.resolution, 15, false);
            return value.FormatDisplayString();
        }

        /// <summary>
        /// Null when the text does not parse for the value type.
        /// </summary>
        private LannonexType parseValue(string text)
        {
            text = (text ?? "").Trim();
            if (string.Compare(text, NullText, true) == 0)
                return new LannonexNull();
            string[] choices = valueChoices();
            if (choices != null)
            {
                int i = Array.IndexOf(choices, text);
                if (i >= 1)
                    return isBinary ? (LannonexType)new LannonexEnumerated(i - 1, typeof(BACnetBinaryPV)) : new LannonexUnsigned((uint)i);
            }
            CultureInfo ci = CultureInfo.CurrentCulture;
            double d;
            uint u;
            int n;
            bool b;
            if (isMultistate || this.otherValueType == typeof(LannonexUnsigned))
                return uint.TryParse(text, NumberStyles.None, ci, out u) ? new LannonexUnsigned(u) : null;
            if (isBinary || this.otherValueType == typeof(LannonexEnumerated))
                return int.TryParse(text, NumberStyles.None, ci, out n) ? new LannonexEnumerated(n, typeof(BACnetBinaryPV)) : null;
            if (this.otherValueType == typeof(LannonexInteger))
                return int.TryParse(text, NumberStyles.Integer, ci, out n) ? new LannonexInteger(n) : null;
            if (this.otherValueType == typeof(LannonexBoolean))
                return bool.TryParse(text, out b) ? new LannonexBoolean(b) : null;
            if (this.otherValueType == typeof(LannonexCharString))
                return new LannonexCharString(text);
            if (!double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, ci, out d))
                return null;
            return this.otherValueType == typeof(LannonexDouble) ? (LannonexType)new LannonexDouble(d) : new LannonexReal(d);
        }

        private static string formatTime(LannonexTime time)
        {
            if (time == null || time.HasWildcards)
                return time != null ? time.FormatDisplayString() : "";
            string text = string.Format("{0:00}:{1:00}:{2:00}", time.Hour, time.Minute, time.Second);
            return time.Hundredths != 0 ? string.Format("{0}.{1:00}", text, time.Hundredths) : text;
        }

        /// <summary>
        /// "h:mm", "h:mm:ss" or "h:mm:ss.hh"; null when the text is no time of day.
        /// </summary>
        private static LannonexTime parseTime(string text)
        {
            string[] parts = (text ?? "").Trim().Split(':', '.');
            if (parts.Length < 2 || parts.Length > 4)
                return null;
            byte[] values = new byte[4];
            int[] max = new int[] { 23, 59, 59, 99 };
            for (int i = 0; i < parts.Length; i++)
            {
                if (!byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out values[i]) || values[i] > max[i])
                    return null;
            }
            return new LannonexTime(values[0], values[1], values[2], values[3]);
        }

        private LannonexTimeValue parseTimeValue(string timeText, string valueText)
        {
            LannonexTime time = parseTime(timeText);
            LannonexType value = parseValue(valueText);
            return (time == null || value == null) ? null : new LannonexTimeValue(time, value);
        }

        #endregion

        #region special events

        private static string calendarText(LannonexObjPropValues cal)
        {
            string name = "";
            foreach (LannonexPropValue pv in cal.PropValues)
            {
                if (pv.PropertyID == BACnetPropertyID.ObjectName && pv.Value is LannonexCharString)
                    name = ((LannonexCharString)pv.Value).Value;
            }
            return string.Format("{0} {1}", cal.ObjectID.FormatDisplayString(), name).Trim();
        }

        private void addEvent()
        {
            LannonexDate today = new LannonexDate(DateTime.Today);
            EventItem item = new EventItem { Period = new LannonexPeriod(new LannonexCalendarEntry(today)), Priority = 16 };
            this.listBoxEvents.Items.Add(item);
            this.listBoxEvents.SelectedItem = item;
        }

        private void removeEvent()
        {
            if (this.listBoxEvents.SelectedItem == null)
                return;
            this.currentItem = null;
            this.listBoxEvents.Items.Remove(this.listBoxEvents.SelectedItem);
            if (this.listBoxEvents.Items.Count == 0)
            {
                this.gridException.Rows.Clear();
                this.panelEvent.Enabled = false;
            }
        }

        private void refreshEventText()
        {
            int index = this.listBoxEvents.Items.IndexOf(this.currentItem);
            if (index >= 0)
            {
                this.loading = true;
                this.listBoxEvents.Items[index] = this.currentItem;
                this.loading = false;
            }
        }

        private void storeCurrentRows()
        {
            if (this.currentItem == null)
                return;
            this.gridException.EndEdit();
            this.currentItem.Rows.Clear();
            foreach (DataGridViewRow row in this.gridException.Rows)
                this.currentItem.Rows.Add(new string[] { (string)row.Cells[0].Value, (string)row.Cells[1].Value });
        }

        private void selectEvent()
        {
            if (this.loading)
                return;
            storeCurrentRows();
            this.currentItem = this.listBoxEvents.SelectedItem as EventItem;
            this.panelEvent.Enabled = this.currentItem != null;
            if (this.currentItem == null)
                return;

            this.loading = true;
            this.numericUpDownPriority.Value = Math.Max(1, Math.Min(16, this.currentItem.Priority));
            this.gridException.Rows.Clear();
            foreach (string[] row in this.currentItem.Rows)
                this.gridException.Rows.Add(row[0], row[1]);

            LannonexPeriod period = this.currentItem.Period;
            int kind = 3;
            if (period.Tag == BACnetPeriodType.CalendarReference)
            {
                kind = 2;
                this.comboBoxCalendar.SelectedIndex = this.calEntries.FindIndex(c => c.ObjectID.Equals(period.CalReference));
            }
            else if (period.CalEntry.Tag == BACnetCalendarEntryType.Date && toDateTime(period.CalEntry.Date).HasValue)
            {
                kind = 0;
                this.dateTimePickerFrom.Value = toDateTime(period.CalEntry.Date).Value;
            }
            else if (period.CalEntry.Tag == BACnetCalendarEntryType.DateRange && toDateTime(period.CalEntry.DateRange.StartDate).HasValue && toDateTime(period.CalEntry.DateRange.EndDate).HasValue)
            {
                kind = 1;
                this.dateTimePickerFrom.Value = toDateTime(period.CalEntry.DateRange.StartDate).Value;
                this.dateTimePickerTo.Value = toDateTime(period.CalEntry.DateRange.EndDate).Value;
            }
            this.comboBoxPeriodKind.SelectedIndex = kind;
            showPeriodControls(kind);
            this.loading = false;
        }

        /// <summary>
        /// Null for a date with unspecified parts, which this editor keeps as it is.
        /// </summary>
        private static DateTime? toDateTime(LannonexDate date)
        {
            try
            {
                if (date.Year == LannonexDate.YearUnspecified || date.DayOfMonth == LannonexDate.DayOfMonthUnspecified || date.DayOfMonth == LannonexDate.LastDayOfMonth)
                    return null;
                return new DateTime(date.Year, (int)date.Month, date.DayOfMonth);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private void showPeriodControls(int kind)
        {
            this.dateTimePickerFrom.Visible = kind == 0 || kind == 1;
            this.dateTimePickerTo.Visible = kind == 1;
            this.comboBoxCalendar.Visible = kind == 2;
        }

        private void periodChanged()
        {
            if (this.loading || this.currentItem == null)
                return;
            int kind = this.comboBoxPeriodKind.SelectedIndex;
            showPeriodControls(kind);
            switch (kind)
            {
                case 0:
                    this.currentItem.Period = new LannonexPeriod(new LannonexCalendarEntry(new LannonexDate(this.dateTimePickerFrom.Value.Date)));
                    break;
                case 1:
                    this.currentItem.Period = new LannonexPeriod(new LannonexCalendarEntry(new LannonexDateRange(
                        new LannonexDate(this.dateTimePickerFrom.Value.Date), new LannonexDate(this.dateTimePickerTo.Value.Date))));
                    break;
                case 2:
                    if (this.comboBoxCalendar.SelectedIndex >= 0)
                        this.currentItem.Period = new LannonexPeriod(this.calEntries[this.comboBoxCalendar.SelectedIndex].ObjectID);
                    break;
            }
            refreshEventText();
        }

        /// <summary>
        /// Shows the entries of the selected calendar, read from the device.
        /// </summary>
        private void showCalendar()
        {
            if (this.comboBoxCalendar.SelectedIndex < 0)
                return;
            LannonexObjectIdentifier calendarId = this.calEntries[this.comboBoxCalendar.SelectedIndex].ObjectID;
            LannonexArray<LannonexCalendarEntry> entries;
            string objName, description, errorDetails;
            if (!this.serviceAdapter.ReadCalendar(this.deviceId, calendarId, out entries, out objName, out description, out errorDetails))
            {
                MessageBox.Show(this, errorDetails, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<string> lines = new List<string>();
            foreach (LannonexCalendarEntry entry in entries.Items)
                lines.Add(entry.FormatDisplayString());
            MessageBox.Show(this, string.Join(Environment.NewLine, lines), objName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        /// <summary>
        /// Both schedule parts must parse; the first faulty one is shown.
        /// </summary>
        private bool validate()
        {
            if (this.hasWeekly && GetWeeklySchedule() == null)
            {
                this.tabControl.SelectedIndex = 0;
                MessageBox.Show(this, Resources.IDS_E_INVALID, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (this.hasException && GetExceptionSchedule() == null)
            {
                this.tabControl.SelectedIndex = 1;
                MessageBox.Show(this, Resources.IDS_E_INVALID, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
    }
}
