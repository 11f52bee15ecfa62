/*
 * Paints a header of even hours and one row per schedule of the ScheduleData given to Init, and
 * turns clicks into selection changes on that data. OnPaint asks the data for its named schedules
 * and selected indexes and runs each schedule's time values through a TimeValueProfile. It then
 * draws one bar from each returned change to the next change, or to midnight for the last; changes
 * whose value is Null leave a gap. Until Init is called, only the hour grid is drawn and clicks
 * change no selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using ALROREN.Collections.Generic;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// Draws the schedules one row each: the description in the text column, then a time line of
    /// the day (00:00 to 24:00) on which each period between two value changes is a bar in the
    /// value's colour. A click selects the row (Ctrl adds to the selection).
    /// </summary>
    internal class ScheduleGrid : Control
    {
        /// <summary>
        /// OnPaint and OnMouseDown both use these two sizes to place rows, so a click maps to the
        /// row drawn under it.
        /// </summary>
        private const int HeaderHeight = 18;
        private const int RowHeight = 24;
        private ScheduleData scheduleData;
        private ScheduleBrushes scheduleBrushes;

        public ScheduleGrid()
        {
            // All drawing happens in OnPaint; double buffering avoids flicker, and ResizeRedraw
            // repaints when the width, and so the time scale, changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            TextColWidth = 100;
            ScheduleColWidth = 400;
        }

        public int TextColWidth { get; set; }

        public int ScheduleColWidth { get; set; }

        public void Init(ScheduleData scheduleData, ScheduleBrushes scheduleBrushes)
        {
            this.scheduleData = scheduleData;
            this.scheduleBrushes = scheduleBrushes;
            // Repaints so that the new data and brushes show at once.
            Invalidate();
        }

        /// <summary>
        /// A gradient of the brush's colour, lighter at the top, over rect.
        /// </summary>
        public static LinearGradientBrush CreateLinearGradientBrush(Rectangle rect, Brush brush)
        {
            // Only a SolidBrush exposes a single colour to build the gradient from; any other
            // brush is drawn in light gray.
            Color color = brush is SolidBrush ? ((SolidBrush)brush).Color : Color.LightGray;
            Color light = ControlPaint.LightLight(color);
            // Width and height are raised to at least 1 because a gradient brush cannot be created
            // over an empty rectangle, as with a 0-wide bar.
            return new LinearGradientBrush(new Rectangle(rect.X, rect.Y, Math.Max(rect.Width, 1), Math.Max(rect.Height, 1)),
                light, color, LinearGradientMode.Vertical);
        }

        private int scheduleWidth
        {
            // ScheduleColWidth, capped by the room left beside the text column and kept at 10 or
            // more. With a client width of 300 and a text column of 100: min(400, 199) gives 199.
            get { return Math.Max(10, Math.Min(ScheduleColWidth, ClientSize.Width - TextColWidth - 1)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int width = scheduleWidth;
            using (var gridPen = new Pen(Color.LightGray))
            {
                // Runs 0, 2, …, 24, so there are 13 grid lines; the 24 line closes the day and
                // gets no label.
                for (int hour = 0; hour <= 24; hour += 2)
                {
                    // With a width of 480, hour 6 lands at 100 + 480 * 6 / 24 = 220.
                    int x = TextColWidth + width * hour / 24;
                    g.DrawLine(gridPen, x, HeaderHeight - 4, x, ClientSize.Height);
                    if (hour < 24)
                        TextRenderer.DrawText(g, hour.ToString("00"), Font, new Point(x + 1, 1), ForeColor);
                }
            }
            if (scheduleData == null)
            {
                return;
            }
            NamedSchedule[] schedules = scheduleData.GetAllNamedSchedules();
            int[] selected = scheduleData.SelectedIndexes;
            var profile = new TimeValueProfile();
            for (int i = 0; i < schedules.Length; i++)
            {
                var row = new Rectangle(0, HeaderHeight + i * RowHeight, TextColWidth + width, RowHeight);
                // The highlight covers only the text column; the bars keep their value colours.
                if (Array.IndexOf(selected, i) >= 0)
                {
                    g.FillRectangle(SystemBrushes.Highlight, 0, row.Y, TextColWidth, RowHeight);
                }
                TextRenderer.DrawText(g, schedules[i].Description, Font, new Rectangle(2, row.Y, TextColWidth - 4, RowHeight),
                    Array.IndexOf(selected, i) >= 0 ? SystemColors.HighlightText : ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                SortedArrayList<LannonexTimeValue> changes = profile.Process(scheduleData, schedules[i].ScheduleArray.Items);
                for (int c = 0; c < changes.Count; c++)
                {
                    // A Null value means no scheduled value from this change on, so no bar is
                    // drawn until the next change.
                    if (changes[c].Value.AppDataType == LannonexType.BACnetAppDataType.Null)
                    {
                        continue;
                    }
                    int start = changes[c].Time.ToMilliseconds();
                    // The last change lasts until midnight, which is 86,400,000 ms.
                    int end = c + 1 < changes.Count ? changes[c + 1].Time.ToMilliseconds() : 24 * 3600 * 1000;
                    // The product is taken in long because width times milliseconds overflows int,
                    // for example 400 * 86,400,000. At 06:00 (21,600,000 ms) with a width of 400,
                    // x1 = 100 + 100 = 200.
                    int x1 = TextColWidth + (int)((long)width * start / (24 * 3600 * 1000));
                    int x2 = TextColWidth + (int)((long)width * end / (24 * 3600 * 1000));
                    // The bar is inset 3 px at the top and bottom and kept at least 1 px wide, so
                    // very short periods stay visible.
                    var bar = new Rectangle(x1, row.Y + 3, Math.Max(x2 - x1, 1), RowHeight - 6);
                    Brush valueBrush = scheduleBrushes != null
                        ? scheduleBrushes.GetBrush(scheduleData.GetDisplayValueNative(changes[c].Value)) : new SolidBrush(Color.LightSkyBlue);
                    using (LinearGradientBrush brush = CreateLinearGradientBrush(bar, valueBrush))
                    {
                        g.FillRectangle(brush, bar);
                    }
                    valueBrush.Dispose();
                    g.DrawRectangle(Pens.Gray, bar);
                    TextRenderer.DrawText(g, scheduleData.GetDisplayValueText(changes[c].Value), Font, bar, Color.Black,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                }
                g.DrawLine(Pens.LightGray, 0, row.Bottom, row.Right, row.Bottom);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Takes the focus first, even for clicks on the header or below the last row.
            Focus();
            if (scheduleData == null || e.Y < HeaderHeight)
            {
                return;
            }
            // With the 18 px header and 24 px rows, a click at Y = 70 gives (70 - 18) / 24 = row
            // 2.
            int index = (e.Y - HeaderHeight) / RowHeight;
            if (index >= scheduleData.Count)
            {
                return;
            }
            var selection = new List<int>();
            // With Ctrl held, a click on a selected row removes it from the selection and a click
            // on any other row adds it. Without Ctrl, the clicked row becomes the only selection.
            if ((ModifierKeys & Keys.Control) != 0)
            {
                selection.AddRange(scheduleData.SelectedIndexes);
                if (selection.Remove(index))
                {
                    scheduleData.ChangeSelectedSchedules(selection.ToArray());
                    return;
                }
            }
            selection.Add(index);
            scheduleData.ChangeSelectedSchedules(selection.ToArray());
        }
    }
}
