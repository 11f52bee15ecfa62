/*
 * A user control that wraps a ScheduleControl2 with toolbar, navigation buttons and a context
 * menu, and is set up through Init with schedule data and a model. Init attaches event handlers,
 * then shows or hides controls depending on whether the data is a ScheduleDataException, and fills
 * the time-scale combo box. Most buttons and menu items hand their work to scheduleControl; the
 * edit and period actions open modal dialogs owned by this control. Model and ScheduleData are
 * only filled once Init has run, so the handlers depend on Init being called first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lannonex.Data;
using ALROREN.Common;

namespace Lannonex.ScheduleUI
{
    partial class Scheduler : UserControl, ITextProvider
    {
        /// <summary>
        /// Set to true as the last step of Init. Until then, combo box selection changes are not
        /// passed to scheduleControl.
        /// </summary>
        private bool InitDone;

        public Scheduler()
        {
            // The designer sets SchedulesPerPage to 3. The next line raises it to 5, which is the
            // value checkBoxFullWeek_CheckedChanged uses for the unchecked state.
            InitializeComponent();

            // Show up to 5 schedules per page
             this.scheduleControl.SchedulesPerPage = 5;
       }

        /// <summary>
        /// Stays null until Init runs. The dialogs and the MessageBox title read it from here.
        /// </summary>
        public IModel Model { get; private set; }

        /// <summary>
        /// Read from scheduleControl on each access, so it returns whatever data object was passed
        /// to scheduleControl.Init.
        /// </summary>
        public ScheduleData ScheduleData
        {
            get
            {
                return this.scheduleControl.ScheduleData;
            }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Init view with schedule data and a model
        /// </summary>
        /// <param name="scheduleData"></param>
        /// <param name="model"></param>
        internal void Init(ScheduleData scheduleData, IModel model)
        {
            this.Model = model;

            // Handlers are attached before scheduleControl.Init, so any of these events the
            // control raises while it initialises already reach this class.
            this.scheduleControl.TimeValueDoubleClicked += this.scheduleControl_TimeValueDoubleClicked;
            this.scheduleControl.AddTimeValueClicked += scheduleControl_AddTimeValueClicked;
            this.scheduleControl.VisibleExtraDaysChanged += scheduleControl_VisibleExtraDaysChanged;
            // This handler listens on the data object itself, not on the control.
            scheduleData.SelectionChanged += scheduleData_SelectionChanged;
            this.scheduleControl.Init(scheduleData, true, ScheduleControl2.SelectionMode.MultipleRows, model);
            // The schedule control's context menu opens the same TimeValueForm as the edit button.
            this.scheduleControl.SetContextMenuHandler(this.buttonEditSchedule_Click);

            // These give the starting state. After that, scheduleControl_VisibleExtraDaysChanged
            // keeps both buttons up to date.
            this.buttonPreviousSchedule.Enabled = this.scheduleControl.ScrollToPreviousSchedulesEnabled();
            this.buttonNextSchedule.Enabled = this.scheduleControl.ScrollToNextSchedulesEnabled();

            this.buttonCopySchedule.Visible = false;
            this.buttonPasteSchedule.Visible = false;

            // The layout is chosen by the runtime type of the data. Exception data keeps the grid
            // and period button and hides the full-week box; regular data hides the add, period
            // and scroll controls and collapses the grid.
            var exScheduleData = scheduleData as ScheduleDataException;
            if (exScheduleData != null)
            {
                // exceptions -> exceptional days
                this.checkBoxFullWeek.Visible = false;

                this.exScheduleGridControl1.Init(exScheduleData);
                this.exScheduleGridControl1.ContextMenuStrip = this.contextMenuStrip1;

                this.groupBoxSchedule.Text = Strings.Label_SchExSchedule;
            }
            else
            {
                // no exceptions -> regular schedule
                this.buttonPeriod.Visible = false;

                this.buttonAddSchedule.Visible = false;
                this.buttonPreviousSchedule.Visible = false;
                this.buttonNextSchedule.Visible = false;
                this.labelScroll.Visible = false;

                // hide the exception grid for the regular schedule
                this.splitContainer1.Panel2Collapsed = true;

                // move buttons
                this.buttonEditSchedule.Left = this.buttonRemoveSchedule.Left;
                // Edit has to move before Remove, because it takes Remove's old Left. With the
                // designer values, Edit moves from 168 to 87 and Remove from 87 to 6, which closes
                // the gap left by the hidden Add button.
                this.buttonRemoveSchedule.Left = this.buttonAddSchedule.Left;
            }

            // setup timescale range combo box
            var timeScaleRanges = new List<ListedType<ScheduleControl2.TimeScaleRange>>(8)
            {
                new ListedType<ScheduleControl2.TimeScaleRange>(ScheduleControl2.TimeScaleRange.Min05, Strings.IDS_MINUTES5),
                new ListedType<ScheduleControl2.TimeScaleRange>(ScheduleControl2.TimeScaleRange.Min10, Strings.IDS_MINUTES10),
                new ListedType<ScheduleControl2.TimeScaleRange>(ScheduleControl2.TimeScaleRange.Min15, Strings.IDS_MINUTES15),
                new ListedType<ScheduleControl2.TimeScaleRange>(ScheduleControl2.TimeScaleRange.Min30, Strings.IDS_MINUTES30),
                new ListedType<ScheduleControl2.TimeScaleRange>(ScheduleControl2.TimeScaleRange.Min60, Strings.IDS_MINUTES60)
            };

            this.comboBoxTimeScale.Enabled = true;
            this.comboBoxTimeScale.DataSource = timeScaleRanges;
            // These names must match the property names of ListedType for binding to work.
            this.comboBoxTimeScale.DisplayMember = "Description";
            this.comboBoxTimeScale.ValueMember = "Value";
            // InitDone is still false here, so the SelectedIndexChanged events raised by this line
            // and by the DataSource assignment are not forwarded to scheduleControl.
            this.comboBoxTimeScale.SelectedValue = ScheduleControl2.TimeScaleRange.Min60;

            this.InitDone = true;
        }

        private void scheduleControl_VisibleExtraDaysChanged(object sender, ScheduleSelectionEventArgs e)
        {
            // FirstSelectionIndex is zero-based. For example, index 0 with Count 3 shows "1 von
            // 3".
            this.labelScroll.Text = String.Format("{0} von {1}", e.FirstSelectionIndex+1, e.Count);
            this.buttonPreviousSchedule.Enabled = this.scheduleControl.ScrollToPreviousSchedulesEnabled();
            this.buttonNextSchedule.Enabled = this.scheduleControl.ScrollToNextSchedulesEnabled();
        }

        void scheduleData_SelectionChanged(object sender, EventArgs e)
        {
            // enabled is constant, so the menu items and the add, copy and paste buttons are
            // always enabled. Only the selection count limits the rest.
            var enabled = true;

            this.addScheduleMenuItem.Enabled = this.removeScheduleMenuItem.Enabled = this.periodeMenuItem.Enabled = enabled;

            this.buttonAddSchedule.Enabled = this.buttonCopySchedule.Enabled = this.buttonPasteSchedule.Enabled = enabled;
            // Period needs exactly one selection, while Edit and Remove need at least one. For
            // example, with two schedules selected, Period is disabled and Edit and Remove are
            // enabled.
            this.buttonPeriod.Enabled = enabled && (this.ScheduleData.SelectedCount == 1);
            this.buttonEditSchedule.Enabled = enabled && (this.ScheduleData.SelectedCount > 0);
            this.buttonRemoveSchedule.Enabled = enabled && (this.ScheduleData.SelectedCount > 0);
        }

        private void scheduleControl_TimeValueDoubleClicked(object sender, LannonexTimeEventArgs e)
        {
            var frmEditTimeValues = new TimeValueForm(this.ScheduleData, this.Model);
            // The editor opens with the double-clicked time already selected.
            frmEditTimeValues.SelectItem(e.Time);
            frmEditTimeValues.ShowDialog(this);
        }

        void scheduleControl_AddTimeValueClicked(object sender, LannonexTimeEventArgs e)
        {
            var frmEditTimeValues = new TimeValueForm(this.ScheduleData, this.Model);
            // A new entry is created at the clicked hour and minute. Any other part of the time is
            // not passed on.
            frmEditTimeValues.AddTimeValueItem(e.Time.Hour, e.Time.Minute);
            frmEditTimeValues.ShowDialog(this);
        }

        private void comboBoxTimeScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxTimeScale.SelectedItem != null)
            {
                var item = comboBoxTimeScale.SelectedItem as ListedType<ScheduleControl2.TimeScaleRange>;
                if (this.InitDone)
                {
                    this.scheduleControl.SelectTimeScaleRange(item.Value);
                }
            }
        }

        private void checkBoxFullWeek_CheckedChanged(object sender, EventArgs e)
        {
            // UpdateView is needed so the new page size is drawn right away.
            this.scheduleControl.SchedulesPerPage = this.checkBoxFullWeek.Checked ? 7 : 5;
            this.scheduleControl.UpdateView();
        }

        private void addScheduleMenuItem_Click(object sender, EventArgs e)
        {
            this.scheduleControl.AddSchedule();
        }

        private void removeScheduleMenuItem_Click(object sender, EventArgs e)
        {
            this.scheduleControl.RemoveSelectedSchedules();
        }

        private void periodeMenuItem_Click(object sender, EventArgs e)
        {
            // PerformClick only raises Click when the button can be selected. So this menu item
            // follows the period button's enabled and visible state, which is set from the
            // selection count and by Init.
            this.buttonPeriod.PerformClick();
        }

        private void buttonEditSchedule_Click(object sender, EventArgs e)
        {
            var frmEditTimeValues = new TimeValueForm(this.ScheduleData, this.Model);
            frmEditTimeValues.ShowDialog(this);
        }

        private void buttonPeriod_Click(object sender, EventArgs e)
        {
            // Init hides the period button for regular data, so this cast normally gets a
            // ScheduleDataException.
            var frmException = new PeriodForm(this.ScheduleData as ScheduleDataException, this.Model);
            frmException.ShowDialog(this);
        }

        private void buttonAddSchedule_Click(object sender, EventArgs e)
        {
            this.scheduleControl.AddSchedule();
        }

        private void buttonRemoveSchedule_Click(object sender, EventArgs e)
        {
            // The confirmation text depends on the data type, and schedules are removed only if
            // the user answers Yes.
            var msg = ( this.ScheduleData is ScheduleDataException
                        ? Strings.IDS_VERIFY_REMOVE_EXCEPTIONSCHEDULE
                        : Strings.IDS_VERIFY_REMOVE_ALL_TIMEVALUES);
            
            if (MessageBox.Show(this, msg, this.Model.MsgBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.scheduleControl.RemoveSelectedSchedules();
            }
        }

        private void buttonCopySchedule_Click(object sender, EventArgs e)
        {
            this.scheduleControl.CopySelectedSchedule();
        }

        private void buttonPasteSchedule_Click(object sender, EventArgs e)
        {
            this.scheduleControl.PasteSelectedSchedules();
        }

        private void buttonPreviousSchedule_Click(object sender, EventArgs e)
        {
            this.scheduleControl.ScrollToPreviousSchedules();
        }

        private void buttonNextSchedule_Click(object sender, EventArgs e)
        {
            this.scheduleControl.scrollToNextSchedules();
        }

        public string GetResourceText(string key)
        {
            // ResourceManager.GetString returns null when the key is not found.
            return Strings.ResourceManager.GetString(key);
        }
    }
}
