/*
 * Builds one tab per schedule the caller passes: a null weekly or exception schedule means its tab
 * is not shown and its getter returns null. Each tab's ScheduleData is filled from the passed
 * array and handed, together with this form as IModel, to a Scheduler, which gets the object's
 * type, states, resolution, unit, adapter and device through those members. The form writes
 * nothing itself; Apply only raises the event, and the caller reads GetWeeklySchedule and
 * GetExceptionSchedule.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BACnet.Types;
using ALROREN.Controls;
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// The schedule editor: the weekly schedule and the exception schedule of a schedule object,
    /// each in a Scheduler on its own tab, with the values of the scheduled object (type, states,
    /// resolution, unit). It is the editor's IModel. Apply (and OK, through the caller) hands the
    /// edited property values out through GetWeeklySchedule and GetExceptionSchedule.
    /// </summary>
    public class LannonexScheduleEditForm : Form, IModel
    {
        /// <summary>
        /// Which tab opens first; it has no effect when that schedule is absent.
        /// </summary>
        public enum SelectedTab { Weekly, Exception }

        public event EventHandler Apply;

        private readonly ScheduleDataWeekly weeklyData;
        private readonly ScheduleDataException exceptionData;
        private readonly string[] states;

        private TabControl tabControl;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;

        public LannonexScheduleEditForm(LannonexArray<LannonexDailySchedule> weeklySchedule, LannonexArray<LannonexSpecialEvent> exceptionSchedule,
            List<LannonexObjPropValues> calendarNames, SelectedTab selectedTab, BACnetObjectType? objType, string[] states,
            double? resolution, string unit, ILannonexServiceAdapter serviceAdapter, LannonexObjectIdentifier deviceId)
        {
            WeeklySchedule = weeklySchedule;
            ExceptionSchedule = exceptionSchedule;
            // Null calendar names and states become empty collections, so HasStates and other
            // IModel users need no null check.
            CalendarNames = calendarNames ?? new List<LannonexObjPropValues>();
            ObjType = objType;
            this.states = states ?? new string[0];
            Resolution = resolution;
            Unit = unit;
            LannonexServiceAdapter = serviceAdapter;
            // The IModel values are set before any tab is built, so they already hold their values
            // when addTab passes this form to a Scheduler's Init.
            DeviceId = deviceId;
            InitializeComponent();

            if (weeklySchedule != null)
            {
                weeklyData = new ScheduleDataWeekly();
                weeklyData.InitObjData(objType, unit, resolution, this.states);
                weeklyData.FillData(weeklySchedule);
                addTab(Strings.Label_SchSchedule, weeklyData, selectedTab == SelectedTab.Weekly);
            }
            if (exceptionSchedule != null)
            {
                exceptionData = new ScheduleDataException();
                exceptionData.InitObjData(objType, unit, resolution, this.states);
                exceptionData.FillData(exceptionSchedule, CalendarNames);
                addTab(Strings.Label_SchExSchedule, exceptionData, selectedTab == SelectedTab.Exception);
            }
        }

        private void addTab(string text, ScheduleData scheduleData, bool select)
        {
            var page = new TabPage(text);
            // Docked to fill the page, the scheduler resizes with the tab control, which is
            // anchored on all four sides.
            var scheduler = new Scheduler { Dock = DockStyle.Fill };
            page.Controls.Add(scheduler);
            tabControl.TabPages.Add(page);
            scheduler.Init(scheduleData, this);
            if (select)
            {
                // When no added tab matches selectedTab, the tab control shows its first page.
                tabControl.SelectedTab = page;
            }
        }

        /// <summary>
        /// The weekly schedule as edited, or null if the object has none.
        /// </summary>
        public LannonexArray<LannonexDailySchedule> GetWeeklySchedule()
        {
            return weeklyData == null ? null : weeklyData.GetWeeklySchedule();
        }

        /// <summary>
        /// The exception schedule as edited, or null if the object has none.
        /// </summary>
        public LannonexArray<LannonexSpecialEvent> GetExceptionSchedule()
        {
            return exceptionData == null ? null : exceptionData.GetExceptionSchedule();
        }

        #region IModel
        public LannonexArray<LannonexDailySchedule> WeeklySchedule { get; private set; }
        public LannonexArray<LannonexSpecialEvent> ExceptionSchedule { get; private set; }
        public List<LannonexObjPropValues> CalendarNames { get; private set; }
        public BACnetObjectType? ObjType { get; private set; }
        public string[] States { get { return states; } }
        public double? Resolution { get; private set; }
        public string Unit { get; private set; }
        /// <summary>
        /// No user is supplied to the schedulers.
        /// </summary>
        public ICurrentUser CurrentUser { get { return null; } }
        public ILannonexServiceAdapter LannonexServiceAdapter { get; private set; }
        public LannonexObjectIdentifier DeviceId { get; private set; }
        public string MsgBoxTitle { get { return Text; } }
        /// <summary>
        /// Calendar files are first looked for in the user's Documents folder.
        /// </summary>
        public string InitialCalendarDirectory { get { return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); } }

        /// <summary>
        /// False also when null states were passed, since the constructor replaced them with an
        /// empty array.
        /// </summary>
        public bool HasStates()
        {
            return states.Length > 0;
        }

        public string[] GetStates()
        {
            return states;
        }
        #endregion

        /// <summary>
        /// Apply has no DialogResult, so clicking it raises the Apply event and leaves the dialog
        /// open; with no handler attached it does nothing.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl = new TabControl();
            buttonOK = new Button();
            buttonCancel = new Button();
            buttonApply = new Button();
            SuspendLayout();
            tabControl.Location = new Point(8, 8);
            tabControl.Size = new Size(830, 500);
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(601, 516);
            buttonOK.Size = new Size(75, 23);
            buttonOK.Text = "OK";
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(682, 516);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonApply.Location = new Point(763, 516);
            buttonApply.Size = new Size(75, 23);
            buttonApply.Text = "Apply";
            buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonApply.Click += (sender, e) => { if (Apply != null) Apply(this, EventArgs.Empty); };
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(846, 547);
            Controls.AddRange(new Control[] { tabControl, buttonOK, buttonCancel, buttonApply });
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Strings.Label_SchSchedule;
            ResumeLayout(false);
        }
    }
}
