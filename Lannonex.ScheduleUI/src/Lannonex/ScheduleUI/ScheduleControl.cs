/*
 * Shows the schedules of a ScheduleData as a ScheduleGrid filling the control, with a 20-pixel
 * ScheduleLegend below it; both draw with one shared ScheduleBrushes. Init wires the data's
 * events. Content or data changes recompute the colours and legend before repainting. A selection
 * change only repaints the grid, because the colours do not depend on the selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// The schedules of a ScheduleData as coloured time lines (ScheduleGrid) above a legend of the
    /// values; shown again whenever the data, its content or the selection changes.
    /// </summary>
    public class ScheduleControl : UserControl
    {
        private ScheduleGrid scheduleGrid;
        private ScheduleLegend scheduleLegend;
        private ScheduleBrushes scheduleBrushes;

        public ScheduleControl()
        {
            scheduleGrid = new ScheduleGrid();
            scheduleGrid.Dock = DockStyle.Fill;
            scheduleLegend = new ScheduleLegend();
            scheduleLegend.Dock = DockStyle.Bottom;
            scheduleLegend.Height = 20;
            Controls.Add(scheduleGrid);
            Controls.Add(scheduleLegend);
        }

        public int TextColWidth
        {
            get { return scheduleGrid.TextColWidth; }
            set { scheduleGrid.TextColWidth = value; scheduleGrid.Invalidate(); }
        }

        public int ScheduleColWidth
        {
            get { return scheduleGrid.ScheduleColWidth; }
            set { scheduleGrid.ScheduleColWidth = value; scheduleGrid.Invalidate(); }
        }

        public ScheduleData ScheduleData { get; private set; }

        public void Init(ScheduleData scheduleData)
        {
            ScheduleData = scheduleData;
            // Null selects ScheduleBrushes.defaultColors.
            scheduleBrushes = new ScheduleBrushes(null);
            scheduleGrid.Init(scheduleData, scheduleBrushes);
            scheduleLegend.ScheduleBrushes = scheduleBrushes;
            scheduleData.ContentChanged += (sender, e) => UpdateView();
            scheduleData.DataChanged2 += (sender, e) => UpdateView();
            scheduleData.SelectionChanged += (sender, e) => scheduleGrid.Invalidate();
            UpdateView();
        }

        /// <summary>
        /// Before Init, ScheduleData is null, so this only repaints. After Init, Refresh runs first
        /// so that the paint uses the current colours and legend entries.
        /// </summary>
        public void UpdateView()
        {
            if (ScheduleData != null)
            {
                scheduleBrushes.Refresh(ScheduleData);
            }
            scheduleGrid.Invalidate();
            scheduleLegend.Invalidate();
        }
    }
}
