/*
 * Edits, in an iGrid of time and value columns, the time values of the schedules selected in a
 * ScheduleData. Init records the selected indexes, keeps a copy of each selected schedule's list
 * for Undo, builds a drop-down of states for non-analog data and fills the grid from the first
 * selected schedule. Each row's Tag holds the LannonexTimeValue it shows. Every add, remove or
 * committed edit goes through writeBack, which hands each selected schedule its own copy of the
 * grid's list and raises OnDataChanged. The two Modify events report after each change whether a
 * value can be added and whether rows can be deleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// Tells whether a button of the time value editor may be used now.
    /// </summary>
    public class ModifyButtonEventArgs : EventArgs
    {
        public ModifyButtonEventArgs(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; private set; }
    }

    /// <summary>
    /// Edits the time values of the selected schedules in a grid (time, value): it shows those of the
    /// first selected schedule and gives every selected schedule the edited list. Undo puts back the
    /// lists they had at Init.
    /// </summary>
    public class TimeValueControl : UserControl
    {
        public delegate void ModifyButtonEventHandler(object sender, ModifyButtonEventArgs e);

        /// <summary>
        /// Both events are raised by onModifyButtons: New is enabled while schedules are being
        /// edited, Delete while grid rows are selected.
        /// </summary>
        public event ModifyButtonEventHandler ModifyDeleteButton;
        public event ModifyButtonEventHandler ModifyNewButton;

        private const int ColTime = 0;
        private const int ColValue = 1;

        private iGrid grid;
        private iGDropDownList ddStates;
        private ScheduleData scheduleData;
        private IModel model;
        /// <summary>
        /// A snapshot taken at Init; later selection changes in the ScheduleData take effect only
        /// at the next Init.
        /// </summary>
        private int[] scheduleIndexes = new int[0];
        /// <summary>
        /// Keyed by schedule index; it holds the lists the schedules had at Init.
        /// </summary>
        private Dictionary<int, List<LannonexTimeValue>> backup = new Dictionary<int, List<LannonexTimeValue>>();

        public TimeValueControl()
        {
            grid = new iGrid();
            grid.Dock = DockStyle.Fill;
            grid.RowMode = true;
            // The column captions come from one comma-separated resource string; a missing second
            // caption falls back to "Value".
            string[] texts = (Strings.IDS_IGRID_COLS_TV ?? "Time,Value").Split(',');
            grid.Cols.Add("Time", texts[0], 100);
            grid.Cols.Add("Value", texts.Length > 1 ? texts[1] : "Value", 200);
            grid.BeforeCommitEdit += grid_BeforeCommitEdit;
            grid.AfterCommitEdit += grid_AfterCommitEdit;
            // A change of the row selection can enable or disable the Delete button.
            grid.SelectionChanged += (sender, e) => onModifyButtons();
            Controls.Add(grid);
        }

        public void Init(ScheduleData scheduleData, IModel model)
        {
            this.scheduleData = scheduleData;
            this.model = model;
            scheduleIndexes = scheduleData.SelectedIndexes;
            NamedSchedule[] schedules = scheduleData.GetAllNamedSchedules();
            backup.Clear();
            foreach (int i in scheduleIndexes)
            {
                // Each backup clones the times, so later time edits on the schedules' lists leave
                // it unchanged; the values are shared.
                backup[i] = copy(schedules[i].ScheduleArray.Items);
            }
            if (!scheduleData.IsAppDataTypeAnalog())
            {
                ddStates = new iGDropDownList();
                // The first item stands for NULL and has no state index; findState matches Null
                // values to it.
                ddStates.Items.Add(new DropDownStateItem(null, Strings.IDS_NULL ?? "NULL"));
                for (int s = 0; s < scheduleData.GetCountOfStates(); s++)
                {
                    string text = scheduleData.GetStateText(s);
                    // States with empty text get no item, so item positions need not match state
                    // numbers. Each item carries the value from GetStateValueProcess instead.
                    if (!string.IsNullOrEmpty(text))
                    {
                        ddStates.Items.Add(new DropDownStateItem(Convert.ToInt32(scheduleData.GetStateValueProcess(s)), text));
                    }
                }
            }
            // With nothing selected, the control is disabled and shows an empty grid.
            Enabled = scheduleIndexes.Length > 0;
            // Only the first selected schedule is shown. The first write-back gives all selected
            // schedules that list, even if they differed before.
            fillGrid(scheduleIndexes.Length > 0 ? schedules[scheduleIndexes[0]].ScheduleArray.Items : new List<LannonexTimeValue>());
            onModifyButtons();
        }

        /// <summary>
        /// Adds a time value (NULL, or the first state) at the given time and starts editing its value.
        /// </summary>
        public void AddTimeValue(int hour, int minute, int second, int hundredths)
        {
            if (scheduleIndexes.Length == 0)
            {
                return;
            }
            // Analog data, or data without states, starts as Null; otherwise the value of state 0
            // is used.
            LannonexType value = scheduleData.IsAppDataTypeAnalog() || scheduleData.GetCountOfStates() == 0
                ? (LannonexType)new LannonexNull() : scheduleData.CreateValue(scheduleData.GetStateValueProcess(0));
            var tv = new LannonexTimeValue(new LannonexTime((byte)hour, (byte)minute, (byte)second, (byte)hundredths), value);
            // The row is appended at the end rather than in time order; GetWeeklySchedule sorts by
            // time when it builds the property value.
            iGRow row = addRow(tv);
            writeBack();
            // Clears the other selections so that only the new row is selected and the Delete
            // button follows it.
            grid.PerformAction(iGActions.ClearSelection);
            row.Selected = true;
            onModifyButtons();
        }

        internal void SelectItem(LannonexTime time)
        {
            foreach (iGRow row in grid.Rows)
            {
                // Each row is selected exactly when its time equals the given time; all others are
                // deselected.
                row.Selected = ((LannonexTimeValue)row.Tag).Time.Equals(time);
            }
            onModifyButtons();
        }

        public void RemoveTimeValue()
        {
            // The selection is copied to a list first, because removing rows changes the grid's
            // selection while the loop runs.
            var rows = grid.SelectedRows.Cast<iGRow>().ToList();
            if (rows.Count == 0)
            {
                return;
            }
            if (MessageBox.Show(this, Strings.IDS_VERIFY_REMOVE_TIMEVALUE, msgBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Rows are removed from the highest index down.
            foreach (iGRow row in rows.OrderByDescending(r => r.Index))
            {
                grid.Rows.RemoveAt(row.Index);
            }
            writeBack();
            onModifyButtons();
        }

        public void RemoveAllTimeValues()
        {
            if (grid.Rows.Count == 0)
            {
                return;
            }
            if (MessageBox.Show(this, Strings.IDS_VERIFY_REMOVE_ALL_TIMEVALUES, msgBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // After the clear, writeBack gives every selected schedule an empty list.
            grid.Rows.Clear();
            writeBack();
            onModifyButtons();
        }

        /// <summary>
        /// Gives the schedules back the time values they had at Init.
        /// </summary>
        public void Undo()
        {
            // There is nothing to restore before Init, or when no schedule was selected at Init.
            if (scheduleData == null || backup.Count == 0)
            {
                return;
            }
            // Only the schedules are reset here; the grid rows stay as they are until the next
            // Init.
            foreach (var entry in backup)
            {
                scheduleData.SetTimeValues(entry.Key, entry.Value);
            }
            // One change notice covers all restored schedules.
            scheduleData.OnDataChanged(new DataChangedArgs(backup.Keys.ToArray()));
        }

        private string msgBoxTitle
        {
            get { return model != null ? model.MsgBoxTitle : ""; }
        }

        private static List<LannonexTimeValue> copy(IEnumerable<LannonexTimeValue> timeValues)
        {
            // Times are cloned so that an edit to one list's time cannot change another list; the
            // value objects are shared.
            return timeValues.Select(tv => new LannonexTimeValue(tv.Time.Clone(), tv.Value)).ToList();
        }

        private void fillGrid(IEnumerable<LannonexTimeValue> timeValues)
        {
            grid.BeginUpdate();
            grid.Rows.Clear();
            // Rows are shown in time order, and each row holds a clone, so grid edits reach the
            // schedules only through writeBack.
            foreach (LannonexTimeValue tv in timeValues.OrderBy(t => t.Time.ToMilliseconds()))
            {
                addRow(new LannonexTimeValue(tv.Time.Clone(), tv.Value));
            }
            grid.EndUpdate();
        }

        private iGRow addRow(LannonexTimeValue tv)
        {
            iGRow row = grid.Rows.Add();
            row.Tag = tv;
            row.Cells[ColTime].Value = tv.Time.ToString();
            // A state cell gets a drop-down editor; analog values are edited as text.
            if (ddStates != null)
            {
                row.Cells[ColValue].Style = new iGCellStyle();
                row.Cells[ColValue].Style.DropDownControl = ddStates;
                row.Cells[ColValue].Style.TypeFlags = iGCellTypeFlags.ComboPreferValue;
                // findState returns null for a value that matches no item, which leaves the cell
                // blank.
                row.Cells[ColValue].Value = findState(tv.Value);
            }
            else
            {
                row.Cells[ColValue].Value = scheduleData.GetDisplayValueText(tv.Value);
            }
            return row;
        }

        private DropDownStateItem findState(LannonexType value)
        {
            int? state = null;
            if (value != null && value.AppDataType != LannonexType.BACnetAppDataType.Null)
            {
                // For a Null value the state stays null and matches the NULL item, because
                // comparing two null int? values gives true.
                state = (int)scheduleData.GetDisplayValueNative(value);
            }
            foreach (iGDropDownListItem item in ddStates.Items)
            {
                var stateItem = item.Value as DropDownStateItem;
                if (stateItem != null && stateItem.StateIndex == state) return stateItem;
            }
            return null;
        }

        /// <summary>
        /// Gives every edited schedule the list of the grid.
        /// </summary>
        private void writeBack()
        {
            // The list follows the grid's row order, which is not kept sorted after additions or
            // time edits.
            var list = grid.Rows.Cast<iGRow>().Select(r => (LannonexTimeValue)r.Tag).ToList();
            foreach (int i in scheduleIndexes)
            {
                // Each schedule gets its own copy, so an edit through one schedule's list cannot
                // reach another's.
                scheduleData.SetTimeValues(i, copy(list));
            }
            scheduleData.OnDataChanged(new DataChangedArgs(scheduleIndexes));
        }

        /// <summary>
        /// Reads a time "hh:mm[:ss[.hh]]"; '*' stands for an unspecified part.
        /// </summary>
        internal static LannonexTime ParseTime(string text)
        {
            // Splits on ':' and '.', so "07:30:15.50" gives hour 7, minute 30, second 15 and
            // hundredths 50.
            string[] parts = (text ?? "").Trim().Split(':', '.');
            // Hour and minute are required; a fifth part is rejected.
            if (parts.Length < 2 || parts.Length > 4)
            {
                return null;
            }
            // Parts left out stay 0, so "7:30" gives 07:30:00.00.
            var fields = new byte[] { 0, 0, 0, 0 };
            for (int i = 0; i < parts.Length; i++)
            {
                string p = parts[i].Trim();
                byte b;
                // "*" or "**" becomes 255. NumberStyles.None accepts digits only, so a sign or a
                // number above 255 makes the text invalid.
                if (p == "*" || p == "**") fields[i] = 255;
                else if (byte.TryParse(p, NumberStyles.None, CultureInfo.InvariantCulture, out b)) fields[i] = b;
                else return null;
            }
            var time = new LannonexTime(fields[0], fields[1], fields[2], fields[3]);
            // The final range check is left to LannonexTime; a time that fails it gives null, just
            // like unreadable text.
            return time.IsValidTime(true) ? time : null;
        }

        /// <summary>
        /// Returns a null value with valid = false only when the text is not a number. NULL, empty
        /// text and drop-down items are always valid.
        /// </summary>
        private LannonexType parseValue(object newValue, out bool valid)
        {
            valid = true;
            var stateItem = newValue as DropDownStateItem;
            if (stateItem != null)
            {
                return stateItem.StateIndex.HasValue ? scheduleData.CreateValue(stateItem.StateIndex.Value) : new LannonexNull();
            }
            string text = newValue == null ? "" : newValue.ToString().Trim();
            // Empty text, the localized NULL text or the literal "NULL", in any letter case,
            // clears the value.
            if (text.Length == 0 || string.Equals(text, Strings.IDS_NULL ?? "NULL", StringComparison.OrdinalIgnoreCase)
                || string.Equals(text, "NULL", StringComparison.OrdinalIgnoreCase))
            {
                return new LannonexNull();
            }
            // A trailing unit is removed first, so "21.5 °C" with the unit "°C" leaves "21.5".
            if (!string.IsNullOrEmpty(scheduleData.Unit) && text.EndsWith(scheduleData.Unit))
            {
                text = text.Substring(0, text.Length - scheduleData.Unit.Length).Trim();
            }
            double d;
            // Numbers are read in the current culture, so a German user types "21,5".
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
            {
                valid = false;
                return null;
            }
            return scheduleData.CreateValue(d);
        }

        private void grid_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e)
        {
            // This handler only validates; a failing entry cancels the edit and keeps the old cell
            // value, and the parsed result is thrown away.
            if (e.ColIndex == ColTime)
            {
                if (ParseTime(Convert.ToString(e.NewValue)) == null)
                {
                    MessageBox.Show(this, Strings.IDS_E_VALUE_RANGEFormat("00:00:00", "23:59:59"), msgBoxTitle);
                    e.Result = iGEditResult.Cancel;
                }
                return;
            }
            bool valid;
            parseValue(e.NewValue, out valid);
            if (!valid)
            {
                MessageBox.Show(this, Strings.IDS_E_VALUE_DOUBLE, msgBoxTitle);
                e.Result = iGEditResult.Cancel;
            }
        }

        private void grid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // The committed cell is parsed again here because the check before the commit kept no
            // result. The outcome is written into the row's Tag object.
            iGRow row = grid.Rows[e.RowIndex];
            var tv = (LannonexTimeValue)row.Tag;
            if (e.ColIndex == ColTime)
            {
                tv.Time = ParseTime(Convert.ToString(row.Cells[ColTime].Value));
                // Shows the time in LannonexTime's own format, so "7:30" becomes the normalized
                // text.
                row.Cells[ColTime].Value = tv.Time.ToString();
            }
            else
            {
                bool valid;
                LannonexType value = parseValue(row.Cells[ColValue].Value, out valid);
                if (valid)
                {
                    tv.Value = value;
                    // Text cells are shown again in the data's display format; drop-down cells
                    // keep the chosen item.
                    if (ddStates == null)
                        row.Cells[ColValue].Value = scheduleData.GetDisplayValueText(value);
                }
            }
            // Every committed edit is written to all edited schedules at once.
            writeBack();
        }

        private void onModifyButtons()
        {
            if (ModifyNewButton != null) ModifyNewButton(this, new ModifyButtonEventArgs(scheduleIndexes.Length > 0));
            if (ModifyDeleteButton != null) ModifyDeleteButton(this, new ModifyButtonEventArgs(grid.SelectedRows.Count > 0));
        }
    }
}
