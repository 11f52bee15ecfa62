/*
 * Shows a page of schedules as consecutive days of a RadScheduler. NamedScheduleMapper maps each
 * schedule index to a date (ScheduleLookupTable) and back (GetScheduleIndex). UpdateView clears
 * all appointments and rebuilds those for the SchedulesPerPage schedules starting at firstIndex.
 * Each entry that TimeValueProfile.ProcessFixedIntervall yields for a schedule becomes one
 * SpecialAppointment on its date. Init must come before any other call. Edits go through
 * ScheduleData and then OnDataChanged, whose DataChanged2 event makes this control rebuild. Mouse
 * down selects schedules and records a drag candidate, mouse up moves it, and double clicks raise
 * events for the host to open editors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using Telerik.WinControls.UI;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// The schedules of a ScheduleData as days of a RadScheduler, SchedulesPerPage at a time: each
    /// schedule is mapped to a day (NamedScheduleMapper), each value change of its profile is an
    /// appointment coloured by its value (ColorMapper). A click selects schedules, a double click
    /// opens a time value (or adds one at the clicked time), dragging a time value moves it.
    /// </summary>
    public class ScheduleControl2 : UserControl
    {
        public enum SelectionMode { SingleRow, MultipleRows }

        /// <summary>
        /// The steps (minutes) that times picked in the scheduler snap to.
        /// </summary>
        public enum TimeScaleRange { Min05 = 5, Min10 = 10, Min15 = 15, Min30 = 30, Min60 = 60 }

        /// <summary>
        /// Raised with the time of the double-clicked appointment's time value.
        /// </summary>
        public event EventHandler<LannonexTimeEventArgs> TimeValueDoubleClicked;
        /// <summary>
        /// Raised with the snapped hour and minute of a double click on an empty spot.
        /// </summary>
        public event EventHandler<LannonexTimeEventArgs> AddTimeValueClicked;
        /// <summary>
        /// Raised after every rebuild with the first visible index and the schedule count, so the
        /// host can update its paging controls.
        /// </summary>
        public event EventHandler<ScheduleSelectionEventArgs> VisibleExtraDaysChanged;

        private RadScheduler scheduler;
        private ColorMapper colorMapper;
        private NamedScheduleMapper scheduleMapper = new NamedScheduleMapper();
        private SelectionMode selectionMode = SelectionMode.SingleRow;
        /// <summary>
        /// The default of 60 snaps picked times to whole hours.
        /// </summary>
        private TimeScaleRange timeScaleRange = TimeScaleRange.Min60;
        private bool editable;
        /// <summary>
        /// Index of the first visible schedule. UpdateView clamps it so the last page is as full as
        /// possible.
        /// </summary>
        private int firstIndex;
        private int schedulesPerPage = 3;
        /// <summary>
        /// Null until CopySelectedSchedule has run; PasteSelectedSchedules does nothing while it is
        /// null.
        /// </summary>
        private List<LannonexTimeValue> copiedTimeValues;
        /// <summary>
        /// Set on a left mouse down over an appointment while editable, and consumed on the next
        /// mouse up.
        /// </summary>
        private SpecialAppointment dragAppointment;
        private EventHandler contextMenuHandler;

        public ScheduleControl2()
        {
            scheduler = new RadScheduler();
            scheduler.Dock = DockStyle.Fill;
            scheduler.DayHeaderText = date => scheduleMapper.ScheduleData == null ? "" : scheduleMapper.GetScheduleDescription(date);
            scheduler.MouseDown += scheduler_MouseDown;
            scheduler.MouseUp += scheduler_MouseUp;
            scheduler.MouseDoubleClick += scheduler_MouseDoubleClick;
            Controls.Add(scheduler);
        }

        public IModel Model { get; private set; }

        public ScheduleData ScheduleData { get; private set; }

        public int SchedulesPerPage
        {
            get { return schedulesPerPage; }
            // At least 1, so paging always moves and DayCount is never zero. For example, 0
            // becomes 1.
            set { schedulesPerPage = Math.Max(1, value); }
        }

        public void Init(ScheduleData scheduleData, bool editable, SelectionMode selectionMode, IModel model)
        {
            ScheduleData = scheduleData;
            this.editable = editable;
            this.selectionMode = selectionMode;
            Model = model;
            colorMapper = new ColorMapper(null);
            scheduleData.ContentChanged += (sender, e) => UpdateView();
            scheduleData.DataChanged2 += (sender, e) => UpdateView();
            // Only appointment states change on selection, so this avoids a full rebuild.
            scheduleData.SelectionChanged += scheduleData_SelectionChanged;
            UpdateView();
        }

        /// <summary>
        /// The context menu of the scheduler gets an item that calls handler (edit the time values).
        /// </summary>
        public void SetContextMenuHandler(EventHandler handler)
        {
            contextMenuHandler = handler;
            var menu = new ContextMenuStrip();
            // A null handler makes the menu item do nothing.
            menu.Items.Add(Strings.Label_SchSchedule + "...", null, (sender, e) => { if (contextMenuHandler != null) contextMenuHandler(this, e); });
            scheduler.ContextMenuStrip = menu;
        }

        public void SelectTimeScaleRange(TimeScaleRange range)
        {
            timeScaleRange = range;
            UpdateView();
        }

        /// <summary>
        /// Builds the appointments of the visible schedules anew.
        /// </summary>
        public void UpdateView()
        {
            if (ScheduleData == null)
            {
                return;
            }
            scheduleMapper.Create(ScheduleData);
            NamedSchedule[] schedules = ScheduleData.GetAllNamedSchedules();
            // Example: 7 schedules, 3 per page, firstIndex 6 gives min(6, 4) = 4, showing 4 to 6.
            // With 2 schedules, min(x, -1) is negative and Max resets it to 0.
            firstIndex = Math.Max(0, Math.Min(firstIndex, schedules.Length - SchedulesPerPage));
            // Colours are refreshed before the appointments are created, because each
            // SpecialAppointment receives colorMapper.
            colorMapper.Refresh(ScheduleData);
            colorMapper.RefreshSchedulerBackgrounds(scheduler);

            scheduler.Appointments.Clear();
            int count = Math.Min(SchedulesPerPage, schedules.Length - firstIndex);
            // With no schedules, count is 0. The scheduler then gets no first day but still one
            // empty day column.
            scheduler.FirstDay = count > 0 ? scheduleMapper.ScheduleLookupTable[firstIndex] : (DateTime?)null;
            scheduler.DayCount = Math.Max(count, 1);
            var profile = new TimeValueProfile();
            for (int i = firstIndex; i < firstIndex + count; i++)
            {
                DateTime date = scheduleMapper.ScheduleLookupTable[i];
                foreach (LannonexTimeValueDerived tv in profile.ProcessFixedIntervall(ScheduleData, schedules[i].ScheduleArray.Items, true))
                {
                    scheduler.Appointments.Add(new SpecialAppointment(colorMapper, ScheduleData, date, tv));
                }
            }
            scheduler.Invalidate();
            // Fires on every rebuild, including paging and selection of a time scale.
            if (VisibleExtraDaysChanged != null)
            {
                VisibleExtraDaysChanged(this, new ScheduleSelectionEventArgs(firstIndex, schedules.Length));
            }
        }

        #region Paging
        public bool ScrollToPreviousSchedulesEnabled()
        {
            return firstIndex > 0;
        }

        public bool ScrollToNextSchedulesEnabled()
        {
            // Example: firstIndex 3 with 3 per page and 7 schedules gives 6 < 7, so a further page
            // exists.
            return ScheduleData != null && firstIndex + SchedulesPerPage < ScheduleData.Count;
        }

        public void ScrollToPreviousSchedules()
        {
            firstIndex = Math.Max(0, firstIndex - SchedulesPerPage);
            UpdateView();
        }

        public void scrollToNextSchedules()
        {
            if (ScrollToNextSchedulesEnabled())
            {
                // UpdateView may clamp this back. With 7 schedules, 3 + 3 = 6 becomes 4, so the
                // last page shows three schedules.
                firstIndex += SchedulesPerPage;
                UpdateView();
            }
        }
        #endregion

        #region Schedules
        /// <summary>
        /// Adds a special event (exception schedules only) and shows it.
        /// </summary>
        public void AddSchedule()
        {
            var exceptions = ScheduleData as ScheduleDataException;
            if (exceptions == null)
            {
                return;
            }
            exceptions.AddSchedule();
            // The new event is last, so the view jumps to the final page to show it.
            firstIndex = Math.Max(0, exceptions.Count - SchedulesPerPage);
            UpdateView();
        }

        /// <summary>
        /// Removes the selected special events; for the weekly schedule, the time values of the
        /// selected days.
        /// </summary>
        public void RemoveSelectedSchedules()
        {
            int[] selected = ScheduleData.SelectedIndexes;
            var exceptions = ScheduleData as ScheduleDataException;
            if (exceptions != null)
            {
                // Exceptions are removed through RemoveSchedules, and no DataChanged is raised
                // here.
                exceptions.RemoveSchedules(selected);
                return;
            }
            foreach (int i in selected)
            {
                // Weekly days cannot be removed, so their time values are emptied instead.
                ScheduleData.SetTimeValues(i, new LannonexTimeValue[0]);
            }
            ScheduleData.OnDataChanged(new DataChangedArgs(selected));
        }

        public void CopySelectedSchedule()
        {
            int[] selected = ScheduleData.SelectedIndexes;
            if (selected.Length > 0)
            {
                // Only the first selected schedule is copied. Times are cloned here and cloned
                // again on each paste, so each pasted schedule gets its own time objects.
                copiedTimeValues = ScheduleData.GetAllNamedSchedules()[selected[0]].ScheduleArray.Items
                    .Select(tv => new LannonexTimeValue(tv.Time.Clone(), tv.Value)).ToList();
            }
        }

        public void PasteSelectedSchedules()
        {
            int[] selected = ScheduleData.SelectedIndexes;
            if (copiedTimeValues == null || selected.Length == 0)
            {
                return;
            }
            foreach (int i in selected)
            {
                ScheduleData.SetTimeValues(i, copiedTimeValues.Select(tv => new LannonexTimeValue(tv.Time.Clone(), tv.Value)));
            }
            ScheduleData.OnDataChanged(new DataChangedArgs(selected));
        }
        #endregion

        #region Mouse
        private DateTime snap(DateTime dateTime)
        {
            int step = (int)timeScaleRange;
            // Rounds down to the step within the same day. Example: 10:47 with Min15 gives
            // floor(647 / 15) * 15 = 645 minutes, which is 10:45; with Min60 it gives 10:00.
            return dateTime.Date.AddMinutes(Math.Floor(dateTime.TimeOfDay.TotalMinutes / step) * step);
        }

        private void scheduler_MouseDown(object sender, MouseEventArgs e)
        {
            if (ScheduleData == null)
            {
                return;
            }
            DateTime? at = scheduler.GetDateTimeAt(e.Location);
            if (at.HasValue)
            {
                // Clicks outside any schedule day leave the selection unchanged.
                int index = scheduleMapper.GetScheduleIndex(at.Value);
                if (index >= 0)
                {
                    var selection = new List<int>();
                    // A plain click selects only the clicked schedule. A Ctrl+click in
                    // MultipleRows mode adds it to the current selection; clicking an already
                    // selected schedule does not deselect it.
                    if (selectionMode == SelectionMode.MultipleRows && (ModifierKeys & Keys.Control) != 0)
                    {
                        selection.AddRange(ScheduleData.SelectedIndexes);
                    }
                    if (!selection.Contains(index))
                    {
                        selection.Add(index);
                    }
                    // ChangeSelectedSchedules sorts, removes duplicates and raises
                    // SelectionChanged.
                    ScheduleData.ChangeSelectedSchedules(selection.ToArray());
                }
            }
            // Other buttons, or a read-only control, clear any drag candidate.
            dragAppointment = e.Button == MouseButtons.Left && editable ? scheduler.GetAppointmentAt(e.Location) as SpecialAppointment : null;
        }

        private void scheduler_MouseUp(object sender, MouseEventArgs e)
        {
            SpecialAppointment moved = dragAppointment;
            // Cleared before any return so that a later mouse up cannot reuse a stale candidate.
            dragAppointment = null;
            if (moved == null)
            {
                return;
            }
            DateTime? at = scheduler.GetDateTimeAt(e.Location);
            // Nothing moves when the drop is outside a schedule day or on the appointment that was
            // pressed. A plain click or double click on an appointment therefore changes no data.
            if (!at.HasValue || scheduleMapper.GetScheduleIndex(at.Value) < 0 || scheduler.GetAppointmentAt(e.Location) == moved)
            {
                return;
            }
            moved.MoveTimeValue(ScheduleData, scheduleMapper, snap(at.Value));
            // Raises DataChanged2 for the selected schedules, which rebuilds the view.
            ScheduleData.OnDataChanged(new DataChangedArgs(ScheduleData.SelectedIndexes));
        }

        private void scheduler_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A read-only control ignores double clicks. The preceding mouse down has already
            // updated the selection.
            if (!editable)
            {
                return;
            }
            var appointment = scheduler.GetAppointmentAt(e.Location) as SpecialAppointment;
            if (appointment != null)
            {
                if (TimeValueDoubleClicked != null)
                    TimeValueDoubleClicked(this, new LannonexTimeEventArgs(appointment.TimeValue.Reference.Time));
                return;
            }
            DateTime? at = scheduler.GetDateTimeAt(e.Location);
            if (at.HasValue && AddTimeValueClicked != null)
            {
                DateTime time = snap(at.Value);
                AddTimeValueClicked(this, new LannonexTimeEventArgs((byte)time.Hour, (byte)time.Minute));
            }
        }

        private void scheduleData_SelectionChanged(object sender, EventArgs e)
        {
            int[] selected = ScheduleData.SelectedIndexes;
            foreach (Appointment appointment in scheduler.Appointments)
            {
                var special = appointment as SpecialAppointment;
                if (special != null)
                {
                    int index = scheduleMapper.GetScheduleIndex(special.MappedDate);
                    // A wildcard time always gets status 4, whatever the selection. Otherwise
                    // appointments of selected schedules get 1 and all others 0.
                    special.StatusId = special.TimeValue.Reference.Time.HasWildcards ? 4 : (Array.IndexOf(selected, index) >= 0 ? 1 : 0);
                }
            }
            scheduler.Invalidate();
        }
        #endregion
    }
}
