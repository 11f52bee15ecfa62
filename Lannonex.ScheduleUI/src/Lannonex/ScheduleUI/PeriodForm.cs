/*
 * Lets the user change the period and priority of one special event in the exception schedule. The
 * constructor loads the event only when exactly one schedule is selected and it is a
 * LannonexSpecialEvent; otherwise OK is disabled and loading stops. The grid is given a copy of
 * the event's calendar entry, or a new entry for today when the event refers to a calendar, so
 * both modes have something to edit. Changing the entry type swaps in a fresh entry of that type.
 * OK builds a LannonexPeriod from the checked mode and writes it with the priority through
 * SetPeriod.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// Edits the period and priority of the selected special event: a calendar entry (date, date
    /// range or week-n-day, in a PeriodGridControl) or a reference to a calendar of the device.
    /// OK writes them to the exception schedule.
    /// </summary>
    public class PeriodForm : Form
    {
        private ScheduleDataException scheduleData;
        private IModel model;
        private int scheduleIndex = -1;
        private LannonexCalendarEntry calEntry;

        private RadioButton radioCalEntry;
        private RadioButton radioCalReference;
        private ComboBox comboEntryType;
        private ComboBox comboCalendar;
        private NumericUpDown numericPriority;
        private PeriodGridControl periodGridControl;
        private Button buttonOK;
        private Button buttonCancel;

        public PeriodForm(ScheduleDataException scheduleData, IModel model)
        {
            this.scheduleData = scheduleData;
            this.model = model;
            InitializeComponent();
            periodGridControl.Init(model != null ? model.MsgBoxTitle : Text);

            comboEntryType.Items.AddRange(new object[] { Strings.IDS_DATE, Strings.IDS_DATERANGE, Strings.IDS_WEEKNDAY });
            if (model != null && model.CalendarNames != null)
            {
                foreach (LannonexObjPropValues cal in model.CalendarNames)
                {
                    // Each item pairs a calendar's object identifier with the name scheduleData
                    // gives for it, so OK can read the identifier back from the selected item.
                    comboCalendar.Items.Add(new ALROREN.Common.ListedType<LannonexObjectIdentifier>(cal.ObjectID, scheduleData.GetCalendarName(cal.ObjectID)));
                }
            }

            LannonexSpecialEvent se = null;
            // A selection of none or several leaves se null, and so does a selected schedule that
            // is not a special event, because the `as` cast fails.
            if (scheduleData != null && scheduleData.SelectedCount == 1)
            {
                scheduleIndex = scheduleData.SelectedIndexes[0];
                se = scheduleData.GetAllNamedSchedules()[scheduleIndex].LannonexSchedule as LannonexSpecialEvent;
            }
            if (se == null)
            {
                // The dialog still opens, but only Cancel is useful. The entry-type handler is
                // never attached in this case.
                buttonOK.Enabled = false;
                return;
            }
            Text = string.Format("{0} ({1})", Text, scheduleData.GetDescription(scheduleIndex));
            // Clamps the stored priority to the 1..16 range set in InitializeComponent, so a
            // stored 0 shows as 1 and 20 shows as 16.
            numericPriority.Value = Math.Max(numericPriority.Minimum, Math.Min(numericPriority.Maximum, se.EventPriority));
            if (se.Period.Tag == BACnetPeriodType.CalendarReference)
            {
                radioCalReference.Checked = true;
                // Picks the calendar whose identifier matches the reference. If none matches, the
                // combo stays empty and OK shows a message instead of closing.
                for (int i = 0; i < comboCalendar.Items.Count; i++)
                {
                    if (((ALROREN.Common.ListedType<LannonexObjectIdentifier>)comboCalendar.Items[i]).Value.Equals(se.Period.CalReference))
                        comboCalendar.SelectedIndex = i;
                }
                setEntry(new LannonexCalendarEntry(new LannonexDate(DateTime.Today)));
            }
            else
            {
                radioCalEntry.Checked = true;
                // The entry is copied so that grid edits reach the schedule only through SetPeriod
                // when OK is pressed; Cancel leaves the event unchanged.
                setEntry(copy(se.Period.CalEntry));
            }
            // Attached only after setEntry has set SelectedIndex, so loading the entry does not
            // fire the handler.
            comboEntryType.SelectedIndexChanged += comboEntryType_SelectedIndexChanged;
            updateEnabled();
        }

        /// <summary>
        /// A copy of a calendar entry, so the grid edits it and not the schedule's entry.
        /// </summary>
        internal static LannonexCalendarEntry copy(LannonexCalendarEntry entry)
        {
            // Any tag other than DateRange or WeekNDay is treated as a single date.
            switch (entry.Tag)
            {
                case BACnetCalendarEntryType.DateRange: return new LannonexCalendarEntry(entry.DateRange.Clone());
                case BACnetCalendarEntryType.WeekNDay: return new LannonexCalendarEntry(entry.WeekNDay.Clone());
                default: return new LannonexCalendarEntry(entry.Date.Clone());
            }
        }

        private void setEntry(LannonexCalendarEntry entry)
        {
            // calEntry must be set before SelectedIndex changes. The change can fire
            // comboEntryType_SelectedIndexChanged, which then sees a matching tag and does not
            // replace the entry again.
            calEntry = entry;
            // Combo indexes follow the order the items were added: 0 date, 1 date range, 2
            // week-n-day.
            comboEntryType.SelectedIndex = entry.Tag == BACnetCalendarEntryType.DateRange ? 1 : entry.Tag == BACnetCalendarEntryType.WeekNDay ? 2 : 0;
            periodGridControl.PrepareControl(entry);
        }

        /// <summary>
        /// Replaces the entry only when its type really changes, so edits to an entry of the same
        /// type are kept. The new entry always starts at today: a range from today to today, or a
        /// week-n-day of any month and any week on today's weekday.
        /// </summary>
        private void comboEntryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var today = new LannonexDate(DateTime.Today);
            switch (comboEntryType.SelectedIndex)
            {
                case 0:
                    if (calEntry.Tag != BACnetCalendarEntryType.Date) setEntry(new LannonexCalendarEntry(today));
                    break;
                case 1:
                    if (calEntry.Tag != BACnetCalendarEntryType.DateRange) setEntry(new LannonexCalendarEntry(new LannonexDateRange(today, today.Clone())));
                    break;
                case 2:
                    if (calEntry.Tag != BACnetCalendarEntryType.WeekNDay)
                        setEntry(new LannonexCalendarEntry(new LannonexWeekNDay(BACnetMonth.Unspecified, LannonexWeekOfMonth.Unspecified, (BACnetDayOfWeek)today.DayOfWeek)));
                    break;
            }
        }

        private void updateEnabled()
        {
            comboEntryType.Enabled = periodGridControl.Enabled = radioCalEntry.Checked;
            comboCalendar.Enabled = radioCalReference.Checked;
        }

        /// <summary>
        /// buttonOK has DialogResult.OK, so the form closes after this handler unless the handler
        /// resets DialogResult to None. In calendar-entry mode it writes calEntry, the object last
        /// passed to the grid.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            LannonexPeriod period;
            if (radioCalReference.Checked)
            {
                var cal = comboCalendar.SelectedItem as ALROREN.Common.ListedType<LannonexObjectIdentifier>;
                if (cal == null)
                {
                    MessageBox.Show(this, Strings.Info_SelectSchedule, model != null ? model.MsgBoxTitle : Text);
                    // Keeps the dialog open so the user can pick a calendar.
                    DialogResult = DialogResult.None;
                    return;
                }
                period = new LannonexPeriod(cal.Value);
            }
            else
            {
                period = new LannonexPeriod(calEntry);
            }
            scheduleData.SetPeriod(scheduleIndex, period, (byte)numericPriority.Value);
        }

        private void InitializeComponent()
        {
            radioCalEntry = new RadioButton();
            radioCalReference = new RadioButton();
            comboEntryType = new ComboBox();
            comboCalendar = new ComboBox();
            numericPriority = new NumericUpDown();
            periodGridControl = new PeriodGridControl();
            buttonOK = new Button();
            buttonCancel = new Button();
            var labelPriority = new Label();
            SuspendLayout();

            radioCalEntry.Location = new Point(12, 12);
            radioCalEntry.Size = new Size(150, 20);
            radioCalEntry.Text = Strings.IDS_ACTIVE_PERIOD;
            radioCalEntry.CheckedChanged += (sender, e) => updateEnabled();
            comboEntryType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboEntryType.Location = new Point(170, 11);
            comboEntryType.Size = new Size(150, 21);
            periodGridControl.Location = new Point(12, 38);
            periodGridControl.Size = new Size(428, 87);

            radioCalReference.Location = new Point(12, 135);
            radioCalReference.Size = new Size(150, 20);
            radioCalReference.Text = Strings.IDS_CALENDAR;
            radioCalReference.CheckedChanged += (sender, e) => updateEnabled();
            comboCalendar.DropDownStyle = ComboBoxStyle.DropDownList;
            comboCalendar.Location = new Point(170, 134);
            comboCalendar.Size = new Size(270, 21);

            labelPriority.Location = new Point(12, 170);
            labelPriority.Size = new Size(150, 20);
            labelPriority.Text = "Priority";
            numericPriority.Location = new Point(170, 168);
            numericPriority.Size = new Size(60, 20);
            numericPriority.Minimum = 1;
            numericPriority.Maximum = 16;
            numericPriority.Value = 16;

            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(284, 205);
            buttonOK.Size = new Size(75, 23);
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(365, 205);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Text = "Cancel";

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(452, 240);
            Controls.AddRange(new Control[] { radioCalEntry, comboEntryType, periodGridControl, radioCalReference, comboCalendar,
                labelPriority, numericPriority, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Strings.Label_SchExceptionDay;
            ResumeLayout(false);
        }
    }
}
