/*
 * Edits a calendar object's date list held in one entries list: the Load handler reads it through
 * the service adapter, fillGrid rebuilds the grid rows from it, and showSelected loads the
 * selected entry into the type combo and the period grid. Edits come back from the period grid
 * (DataChanged) and the type combo into entries, after which updateEntries refreshes that row and
 * the year view. The updating flag marks stretches where the code itself changes the selection or
 * the combo, so their change events do not rewrite an entry. OK writes the whole list and keeps
 * the dialog open when the write fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// Edits the date list of a calendar object: reads it through the service adapter, lists the
    /// entries, edits the selected one (PeriodGridControl), shows the year they cover
    /// (YearCalendarUserControl), and writes the list back on OK.
    /// </summary>
    public class LannonexCalendarForm : Form
    {
        private readonly ILannonexServiceAdapter serviceAdapter;
        private readonly LannonexObjectIdentifier deviceId;
        private readonly LannonexObjectIdentifier calendarId;
        /// <summary>
        /// The form's working list; CalendarEntries, the grid rows and the year view are all built
        /// from it.
        /// </summary>
        private List<LannonexCalendarEntry> entries = new List<LannonexCalendarEntry>();
        /// <summary>
        /// True while the code itself fills the grid or sets the combo, so SelectionChanged and the
        /// combo handler ignore those changes.
        /// </summary>
        private bool updating;

        private iGrid gridEntries;
        private ComboBox comboEntryType;
        private PeriodGridControl periodGridControl;
        private YearCalendarUserControl yearCalendarUserControl;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonOK;
        private Button buttonCancel;

        public LannonexCalendarForm(ILannonexServiceAdapter serviceAdapter, LannonexObjectIdentifier deviceId,
            LannonexObjectIdentifier calendarId, string objName, string description)
        {
            this.serviceAdapter = serviceAdapter;
            this.deviceId = deviceId;
            this.calendarId = calendarId;
            InitializeComponent();
            Text = string.IsNullOrEmpty(description) ? string.Format("{0} {1}", Strings.IDS_CALENDAR, objName)
                : string.Format("{0} {1} ({2})", Strings.IDS_CALENDAR, objName, description);
            // Text is set first because the period grid is given the finished title.
            periodGridControl.Init(Text);
            periodGridControl.DataChanged += (sender, e) => updateEntries();
            comboEntryType.Items.AddRange(new object[] { Strings.IDS_DATE, Strings.IDS_DATERANGE, Strings.IDS_WEEKNDAY });
            comboEntryType.SelectedIndexChanged += comboEntryType_SelectedIndexChanged;
            Load += LannonexCalendarForm_Load;
        }

        /// <summary>
        /// The date list as edited.
        /// </summary>
        public LannonexArray<LannonexCalendarEntry> CalendarEntries
        {
            // Built anew from the current list on every call.
            get { return new LannonexArray<LannonexCalendarEntry>(entries); }
        }

        private void LannonexCalendarForm_Load(object sender, EventArgs e)
        {
            LannonexArray<LannonexCalendarEntry> calEntries;
            string objName, description, errorDetails;
            // On a failed read the message is shown and OK is disabled, so a list that could not
            // be read cannot be written back; any entries the adapter still returned are shown.
            if (!serviceAdapter.ReadCalendar(deviceId, calendarId, out calEntries, out objName, out description, out errorDetails))
            {
                MessageBox.Show(this, errorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                buttonOK.Enabled = false;
            }
            if (calEntries != null)
            {
                entries = calEntries.Items.Select(PeriodForm.copy).ToList();
            }
            // Selects the first entry when there is one; with an empty list nothing is selected
            // and the editing controls stay disabled.
            fillGrid(0);
        }

        private int selectedIndex
        {
            // Index of the first selected row, or -1 when no row is selected.
            get { return gridEntries.SelectedRows.Count > 0 ? gridEntries.SelectedRows.Cast<iGRow>().First().Index : -1; }
        }

        private void fillGrid(int select)
        {
            updating = true;
            gridEntries.BeginUpdate();
            gridEntries.Rows.Clear();
            // Column 0 shows the 1-based position: the third entry reads "3".
            for (int i = 0; i < entries.Count; i++)
            {
                iGRow row = gridEntries.Rows.Add();
                row.Cells[0].Value = (i + 1).ToString();
                row.Cells[1].Value = typeText(entries[i]);
                row.Cells[2].Value = entries[i].FormatDisplayString();
            }
            gridEntries.EndUpdate();
            // An out-of-range select, such as -1 after the only entry is removed, leaves no row
            // selected.
            if (select >= 0 && select < entries.Count)
            {
                gridEntries.Rows[select].Selected = true;
            }
            // Reset before showSelected, which sets and clears the flag itself, and before the
            // year view is refreshed.
            updating = false;
            showSelected();
            yearCalendarUserControl.UpdateData(CalendarEntries);
        }

        private static string typeText(LannonexCalendarEntry entry)
        {
            // Any tag other than the two listed falls back to the date text, matching the combo's
            // index 0.
            switch (entry.Tag)
            {
                case BACnetCalendarEntryType.DateRange: return Strings.IDS_DATERANGE;
                case BACnetCalendarEntryType.WeekNDay: return Strings.IDS_WEEKNDAY;
                default: return Strings.IDS_DATE;
            }
        }

        private void showSelected()
        {
            int index = selectedIndex;
            buttonRemove.Enabled = comboEntryType.Enabled = periodGridControl.Enabled = index >= 0;
            if (index < 0)
            {
                return;
            }
            updating = true;
            LannonexCalendarEntry entry = entries[index];
            // Same mapping as typeText: a date range is combo index 1, a week-n-day 2, anything
            // else 0.
            comboEntryType.SelectedIndex = entry.Tag == BACnetCalendarEntryType.DateRange ? 1 : entry.Tag == BACnetCalendarEntryType.WeekNDay ? 2 : 0;
            periodGridControl.PrepareControl(entry);
            updating = false;
        }

        /// <summary>
        /// The grid edited the selected entry in place: show the list and the year anew.
        /// </summary>
        private void updateEntries()
        {
            int index = selectedIndex;
            if (index >= 0)
            {
                gridEntries.Rows[index].Cells[1].Value = typeText(entries[index]);
                gridEntries.Rows[index].Cells[2].Value = entries[index].FormatDisplayString();
            }
            yearCalendarUserControl.UpdateData(CalendarEntries);
        }

        private void comboEntryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = selectedIndex;
            // Skips changes made by showSelected, which sets the index while updating is true.
            if (updating || index < 0)
            {
                return;
            }
            var today = new LannonexDate(DateTime.Today);
            LannonexCalendarEntry entry = entries[index];
            switch (comboEntryType.SelectedIndex)
            {
                case 0:
                    // An entry is replaced only when the kind actually changes, so picking its
                    // current kind keeps its dates; a new date starts at today.
                    if (entry.Tag != BACnetCalendarEntryType.Date) entries[index] = new LannonexCalendarEntry(today);
                    break;
                case 1:
                    // A new range starts as one day, today to today.
                    if (entry.Tag != BACnetCalendarEntryType.DateRange) entries[index] = new LannonexCalendarEntry(new LannonexDateRange(today, today.Clone()));
                    break;
                case 2:
                    // Any month and any week on today's weekday; the cast carries DayOfWeek's
                    // number over unchanged, Sunday being 0.
                    if (entry.Tag != BACnetCalendarEntryType.WeekNDay)
                        entries[index] = new LannonexCalendarEntry(new LannonexWeekNDay(BACnetMonth.Unspecified, LannonexWeekOfMonth.Unspecified, (BACnetDayOfWeek)today.DayOfWeek));
                    break;
            }
            // The period grid must get the object now in the list, since a changed kind replaced
            // the old entry.
            periodGridControl.PrepareControl(entries[index]);
            updateEntries();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            entries.Add(new LannonexCalendarEntry(new LannonexDate(DateTime.Today)));
            // Selects the new last row, which also loads it into the editing controls.
            fillGrid(entries.Count - 1);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            int index = selectedIndex;
            if (index >= 0)
            {
                entries.RemoveAt(index);
                // Keeps the selection at the same position, or moves it to the new last entry when
                // the last one was removed; removing the only entry gives -1, so nothing is
                // selected.
                fillGrid(Math.Min(index, entries.Count - 1));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string errorDetails;
            if (!serviceAdapter.WriteCalendar(deviceId, calendarId, CalendarEntries, out errorDetails))
            {
                MessageBox.Show(this, errorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // OK's DialogResult would close the dialog after Click; setting None keeps it open
                // after a failed write.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Column titles are split at commas from the localized string, falling back to
        /// "No.,Type,Period" when it is null; a missing title leaves that heading empty.
        /// </summary>
        private void InitializeComponent()
        {
            gridEntries = new iGrid();
            comboEntryType = new ComboBox();
            periodGridControl = new PeriodGridControl();
            yearCalendarUserControl = new YearCalendarUserControl();
            buttonAdd = new Button();
            buttonRemove = new Button();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            string[] cols = (Strings.CalItemGridCols ?? "No.,Type,Period").Split(',');
            int[] widths = { 40, 90, 300 };
            for (int i = 0; i < widths.Length; i++)
            {
                gridEntries.Cols.Add("col" + i, i < cols.Length ? cols[i] : "", widths[i]);
            }
            gridEntries.RowMode = true;
            gridEntries.ReadOnly = true;
            gridEntries.Location = new Point(12, 12);
            gridEntries.Size = new Size(450, 150);
            gridEntries.SelectionChanged += (sender, e) => { if (!updating) showSelected(); };

            buttonAdd.Location = new Point(470, 12);
            buttonAdd.Size = new Size(75, 23);
            buttonAdd.Text = Strings.Label_Add;
            buttonAdd.Click += buttonAdd_Click;
            buttonRemove.Location = new Point(470, 41);
            buttonRemove.Size = new Size(75, 23);
            buttonRemove.Text = Strings.Label_Remove;
            buttonRemove.Click += buttonRemove_Click;

            comboEntryType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboEntryType.Location = new Point(12, 170);
            comboEntryType.Size = new Size(150, 21);
            periodGridControl.Location = new Point(12, 197);
            periodGridControl.Size = new Size(428, 87);

            yearCalendarUserControl.Location = new Point(12, 290);
            yearCalendarUserControl.Size = new Size(760, 300);
            yearCalendarUserControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(616, 600);
            buttonOK.Size = new Size(75, 23);
            buttonOK.Text = "OK";
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Click += buttonOK_Click;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(697, 600);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(784, 635);
            Controls.AddRange(new Control[] { gridEntries, buttonAdd, buttonRemove, comboEntryType, periodGridControl,
                yearCalendarUserControl, buttonOK, buttonCancel });
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
