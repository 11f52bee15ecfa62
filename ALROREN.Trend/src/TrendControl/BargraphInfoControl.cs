/*
 * Shows a small popup legend with one row per usable point of the displayed subsets: a line and
 * marker in the curve's colour, then the local time, the formatted value and the unit. Setting
 * DisplayedSubsetValues rebuilds three parallel lists (text, colour, marker type) and resizes the
 * control, and OnPaint draws from those lists. Any location change hides the popup and arms a
 * one-second timer that shows it again. A mouse move over the popup pushes it off the pointer and
 * clears CanDisplay, which hides it and refreshes the owning TrendCtrl, so the pending tick no
 * longer shows it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
    public class BargraphInfoControl : Control
    {
        /// <summary>
        /// Horizontal room reserved for the line and marker before the text; it feeds both the
        /// width in the DisplayedSubsetValues setter and the text start in OnPaint.
        /// </summary>
        private const int lengthWidgetSymbol = 19;
        private const int labelDistanceToBorder = 3;

        public int MaxLocationRight { get; set; }
        public int MinLocationLeft { get; set; }
        public int MaxLocationBottom { get; set; }

        /// <summary>
        /// Fixed row pitch in pixels; row i is centred at 12 * (i + 0.5) + 3.
        /// </summary>
        private int labelHeight = 12;

        /// <summary>
        /// Must be set before DisplayedSubsetValues, because the setter reads PtSubsets by the same
        /// index as the point array.
        /// </summary>
        public AnalogArea UsedAnalogArea { get; set; }
        private YValueTimePoint[] displayedSubsetValues;
        public YValueTimePoint[] DisplayedSubsetValues
        {
            get { return displayedSubsetValues; }
            set
            {
                displayedSubsetValues = value;
                // The lists are replaced rather than appended to, and all three are filled
                // together, so index i in each refers to the same row.
                validLabelStrings    = new List<string>();
                validForegroundLabelColors = new List<Color>();
                validWidgets = new List<WidgetTypes>();
                // The array must not be null, since Length is read without a check.
                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i] != null)
                    {
                        YValueTimePoint pt = value[i];
                        // Only points that are neither empty nor pseudo get a row, so row numbers
                        // can differ from subset indices.
                        if (!pt.IsEmpty && !pt.IsPseudo)
                        {
                            string valueStr = tr.ResolutionFormat(pt.YValue, UsedAnalogArea.PtSubsets[i].Resolution);
                            string timedValueStr = string.Format("{0:dd.MM.yyyy HH:mm}   {1} {2}",
                                pt.TimeX.ToLocalTime(),
                                valueStr,
                                UsedAnalogArea.PtSubsets[i].Unit);

                            validLabelStrings.Add(timedValueStr);
                            validForegroundLabelColors.Add(UsedAnalogArea.PtSubsets[i].CurveColor);
                            validWidgets.Add(UsedAnalogArea.PtSubsets[i].Widget);
                        }
                    }
                }

                int maxDistance = 0;
                // Each label is measured with the label font to find the widest one.
                for (int i = 0; i < validLabelStrings.Count; i++)
                {
                    Graphics graphic = this.CreateGraphics();
                    int stringWidth = (int)(graphic.MeasureString(validLabelStrings[i], labelFont).Width);
                    graphic.Dispose();
                    if (maxDistance < stringWidth)
                        maxDistance = stringWidth;
                }

                // With a widest label of 150 px and 2 rows this gives 150 + 6 + 19 - 5 = 170 by 12
                // * 2 + 6 = 30; with no usable points it gives 14 by 6.
                Size = new Size(maxDistance + labelDistanceToBorder * 2 + lengthWidgetSymbol - 5, labelHeight * validLabelStrings.Count + labelDistanceToBorder * 2);
            }
        }

        private Font labelFont = new Font("Arial", 8, FontStyle.Regular);
        private bool canDisplay = false;

        /// <summary>
        /// True starts the delayed show; false hides at once and repaints the trend control.
        /// </summary>
        public bool CanDisplay
        {
            get { return canDisplay; }
            set
            {
                canDisplay = value;
                if (value)
                    timer.Start();
                else
                {
                    this.Hide();
                    tr.Refresh();
                }
            }
        }

        private Timer timer = new Timer();

        private List<string> validLabelStrings = new List<string>();
        private List<Color> validForegroundLabelColors = new List<Color>();
        private List<WidgetTypes> validWidgets = new List<WidgetTypes>();

        public Rectangle CaptureRectangle = new Rectangle();
        public Boolean RightClapped = false;

        private TrendCtrl tr;

        public BargraphInfoControl(TrendCtrl tr)
        {
            this.tr = tr;
            this.MouseMove += new MouseEventHandler(BargraphInfoControl_MouseMove);
            this.LocationChanged += new EventHandler(BargraphInfoControl_LocationChanged);
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Hides and restarts the one-second delay, so the popup reappears only after the location
        /// stays unchanged for a tick.
        /// </summary>
        private void BargraphInfoControl_LocationChanged(object sender, EventArgs e)
        {
            this.Hide();
            CanDisplay = true;
        }

        /// <summary>
        /// One-shot: the timer is stopped first, and the popup is shown only if CanDisplay was not
        /// cleared during the wait.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            if (canDisplay) this.Show();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphic = e.Graphics;

            // Width - 1 and Height - 1 keep the right and bottom border lines inside the client
            // area.
            Rectangle border = new Rectangle(
                0,
                0,
                Width - 1,
                Height - 1);
            graphic.DrawRectangle(System.Drawing.Pens.Black, border);

            for (int i = 0; i < validForegroundLabelColors.Count; i++)
            {
                Widget widgetSymbol;
                // Unknown marker types fall back to a circle.
                switch (validWidgets[i])
                {
                    case WidgetTypes.Circle: widgetSymbol = new Circle(); break;
                    case WidgetTypes.Quadrat: widgetSymbol = new Square(); break;
                    case WidgetTypes.TriangleUp: widgetSymbol = new TriangleUp(); break;
                    case WidgetTypes.TriangleDown: widgetSymbol = new TriangleDown(); break;
                    case WidgetTypes.CrossHV: widgetSymbol = new CrossHV(); break;
                    case WidgetTypes.CrossDiagonal: widgetSymbol = new CrossDiagonal(); break;
                    case WidgetTypes.Diamond: widgetSymbol = new Diamond(); break;
                    case WidgetTypes.Star: widgetSymbol = new Star(); break;
                    case WidgetTypes.Asterisk: widgetSymbol = new Asterisk(); break;
                    case WidgetTypes.Rhomb: widgetSymbol = new Rhomb(); break;
                    default: widgetSymbol = new Circle(); break;
                }

                // Row 0 is centred at y = (int)(12 * 0.5 + 3) = 9 and row 1 at 21; the line runs
                // from x 3 to 17, the marker sits at x 10, and the text box starts at x 20, half a
                // row above the centre.
                Point CurveLegendCurveLocation = new Point(labelDistanceToBorder, (int)((labelHeight * (i + 0.5)) + labelDistanceToBorder));
                Point CurveLegendWidgetLocation = new Point(10, (int)((labelHeight * (i + 0.5)) + labelDistanceToBorder));
                Point CurveLegendStringLocation = new Point(lengthWidgetSymbol - 2, (int)((labelHeight * (i + 0.5)) + labelDistanceToBorder));


                Pen pen = new System.Drawing.Pen(validForegroundLabelColors[i]);
                graphic.DrawLine(pen, CurveLegendCurveLocation, CurveLegendStringLocation);

                widgetSymbol.Draw(graphic, pen, CurveLegendWidgetLocation.X, CurveLegendWidgetLocation.Y);

                SizeF stringSize = graphic.MeasureString(validLabelStrings[i], labelFont);
                RectangleF curveLegendEntryLocation = new RectangleF(
                                                        new PointF(
                                                            (CurveLegendStringLocation.X + labelDistanceToBorder),
                                                            (CurveLegendStringLocation.Y - (labelHeight * 0.5f))),
                                                        stringSize
                                                    );

                graphic.DrawString(validLabelStrings[i], labelFont, new SolidBrush(System.Drawing.Color.Black), curveLegendEntryLocation);
            }            
        }

        private void BargraphInfoControl_MouseMove(object sender, MouseEventArgs e)
        {
            // RightClapped moves the popup so its right edge lands on the pointer, otherwise so
            // its left edge does; vertically the bottom edge ends one pixel below the pointer.
            // With Width 170 and e.X 40, X drops by 130.
            if (e.X > 0 && RightClapped)
                Location = new Point(Location.X - (Width - e.X), (Location.Y - (Height - e.Y - 1)));
            else if (e.X > 0 && !RightClapped)
                Location = new Point(Location.X + e.X, (Location.Y - (Height - e.Y - 1)));

            // The move above already fired LocationChanged and armed the timer; clearing here
            // keeps the popup hidden.
            CanDisplay = false;            
        }
    }
}
