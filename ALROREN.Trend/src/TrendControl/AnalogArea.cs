using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ALROREN.Trend.TrendControl
{

    /// <summary>
    /// The analog area.
    /// 
    /// - Consists of 1 or more analog y axis. Usually there are never exactly 2 y axis, 
    ///                                        because 2 y axis always have the same scaling.
    /// - The x achsis is for the time axis.
    /// </summary>
    public class AnalogArea : ChartArea, IChartArea
    {
        private bool enableBargraphDrawMode=false;
        private Dictionary<DateTime, double?> timeValueSums = new Dictionary<DateTime, double?>();        // hold the sum of values of all!! subsets for the current pPtSubsetsointArray. If at least one value is null the info is given back as NULL
        private Dictionary<DateTime, YValueTimePoint>[] barGraphSubsetTimePoints; // is build up in initializeBarGraphSubsetTimePointInfos
        private double[] minMaxBargraphSums;    //hold the minimum and maximum value sums



        public AnalogArea(TrendCtrl parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Array of all the rectangles of the bargraph of the parten. Only the rectangles that are in the visible area are saved, the others have the rectangle empty
        /// Every Item (List<Rectangle>) in this array is for one subset to draw its bargraphs on the right position
        /// </summary>
        internal List<Rectangle>[] BarGraphRectanglesEachSubset { get; set; }

        /// <summary>
        /// Array of all the YvlueTimePoints of the bargraph of the parent for tooltip. only the points that are visible, other have YValue=0 and IsPseudo=true
        /// Every Item (List<YValueTimePoint>) in this array is for one subset to draw its bargraphs on the right position
        /// </summary>
        internal List<YValueTimePoint>[] BarGraphValuesEachSubset { get; set; }


        public bool DrawBargraphEnabled
        {
            get { return enableBargraphDrawMode; }
            set { enableBargraphDrawMode = value; }

        }

        /// <summary>
        /// get the minimum and maximum value of all summed bargraph values
        /// </summary>
        public double[] MinMaxBargraphSums
        {
            get { return minMaxBargraphSums; }
        }

        /// <summary>
        /// Additional array where for each bargraph subset a dictionary with the datetime as index is built up
        /// this is used for easier access and to take it from this array and don't read it from Ptsubset. (It's the same, this improves readability)
        /// </summary>
        public Dictionary<DateTime, YValueTimePoint>[] BarGraphSubsetTimePoints
        {
            get { return barGraphSubsetTimePoints; }
        }


        private void drawBarGraphCurve(Graphics g, int subset)
        {
            bool isStacked2 = ParentTrendControl.StackedBargraphs;
            int heightBargraph = (int)(5 * g.MeasureString("00:00", new Font("Arial", 10)).Height); // arbetrary value for the height in pixels

            int time_count = gridTimeLabelTimes.Count;
            if (time_count == 0)
                time_count = 1;

            // calculate the width of the bargraph rectangles
            // if drawing left up to max width is Point.X or left right to Max width - Point.X, leave 20% of width free for normal drawing
            // only inflate or deflate, if hits minimum or maximum width because height is not the same
            int numberOfSubsets = PtSubsets.Count;
            if (isStacked2)
                numberOfSubsets = 1;
            // Shrinks BarWidth until all bars for every label time fit into 60% of the control
            // width and no bar is wider than five text line heights; with stacking all subsets
            // share one slot, so numberOfSubsets counts as 1.
            while (time_count * numberOfSubsets * BarWidth > 0.6 * ParentTrendControl.Width || BarWidth > heightBargraph)
                BarWidth--;
            // Grows BarWidth again while there is room, so the result sits at the largest width
            // that still meets both limits; for example 10 label times, 3 subsets and a control
            // 600 pixels wide stop at 12 pixels (10*3*12 = 360 = 0.6*600).
            while (time_count * numberOfSubsets * BarWidth < 0.6 * ParentTrendControl.Width && BarWidth < heightBargraph)
                BarWidth++;
            // Forces an even width, so BarWidth / 2 in drawBarRectangle centres the bar on the
            // time position exactly; this can push the width one pixel past the limits found
            // above.
            if (BarWidth % 2 != 0)
                BarWidth++;
            BarGraphRectanglesEachSubset[subset] = new List<Rectangle>();
            BarGraphValuesEachSubset[subset] = new List<YValueTimePoint>();
            List<DateTime> labelTimes = gridTimeLabelTimes;

            int leftOffset = 0;                                                     // the next left position must be shortened so many pixels
            // Total pixels taken by all bar groups plus a 5 pixel gap each, counting one extra
            // group; for example 2 subsets, BarWidth 12, leftOffset 0 and 9 label times give
            // (2*12+5)*10 = 290.
            int rand = (numberOfSubsets * (BarWidth - leftOffset) + 5) * (labelTimes.Count + 1); // rand is the number of pixels that need to be left free after last bargraph and to avoid they touche
            // Narrows the step between neighbouring subset bars one pixel at a time until
            // everything fits inside the x axis base line; BarWidth itself stays the same, so
            // neighbouring bars then overlap by leftOffset pixels.
            while (rand >= xAxisBaseLineWidth)
            {
                leftOffset++;
                rand = (numberOfSubsets * (BarWidth - leftOffset) + 5) * (labelTimes.Count + 1);
            }

            // With stacked bars, nothing is drawn while the control is still consuming data,
            // because timeValueSums may not match the current points yet.
            if (isStacked2 && DrawBargraphEnabled)
            {
                if (ParentTrendControl.ConsumingData)
                    return;
            }

            int index = 0;
            YValueTimePoint lastValue = new YValueTimePoint { TimeX = DateTime.MinValue };
            YValueTimePoint valueAccurate = lastValue;
            for (int i = 0; i < labelTimes.Count; i++)
            {
                DateTime endTimePicker = ParentTrendControl.TimeSettingsDialog.GetTimePickerTimes()[2];
                DateTime manuallyToLocal = new DateTime(endTimePicker.Year, endTimePicker.Month, endTimePicker.Day, endTimePicker.Hour,
                    endTimePicker.Minute, endTimePicker.Second, DateTimeKind.Local);
                // Stops at the end time chosen in the time settings dialog; the rectangle and
                // value lists then stay shorter than the label time list. A compare area ignores
                // this limit.
                if (valueAccurate.TimeX.ToLocalTime() >= manuallyToLocal && !ParentTrendControl.HasCompareArea)
                {
                    return;
                }

                Rectangle r = Rectangle.Empty;
                // Moves index forward to the last point at or before this label time;
                // valueAccurate keeps the last point reached even after index has run past the
                // end.
                if (index < PtSubsets[subset].PointArray.Count)
                {
                    //store the last known value in this position for the case that index has runned over earlier than i and we continue adding pseudoValues
                    while (index < PtSubsets[subset].PointArray.Count && PtSubsets[subset].GetPointByIndex(index).TimeX <= labelTimes[i])
                    {
                        valueAccurate = PtSubsets[subset].GetPointByIndex(index);
                        index++;
                    }
                }
                // index never grows past PointArray.Count, so as written this branch is never
                // entered.
                if (index > PtSubsets[subset].PointArray.Count)
                {
                    //use null values only
                    while (i < labelTimes.Count)
                    {
                        YValueTimePoint neuptOriginal2 = new YValueTimePoint();
                        neuptOriginal2.IsPseudo = true;
                        neuptOriginal2.IsEmpty = true;
                        BarGraphValuesEachSubset[subset].Add(neuptOriginal2);
                        r = Rectangle.Empty;
                        BarGraphRectanglesEachSubset[subset].Add(r);
                        i++;
                    }
                    return;
                }
                // Draws a bar only for a real point that differs from the one drawn at the
                // previous label time, so one point is never drawn as a bar twice.
                if (!valueAccurate.IsEmpty && valueAccurate.TimeX != DateTime.MinValue && valueAccurate != lastValue)
                {                                                                       // here the bargraph should be drawn
                    lastValue = valueAccurate;
                    ExtYt fuer_tooltip = new ExtYt();  // extended YValueTimePoint
                    DateTime tempTimeX = valueAccurate.TimeX;
                    fuer_tooltip.IsEmpty = valueAccurate.IsEmpty;
                    fuer_tooltip.IsPseudo = valueAccurate.IsPseudo;
                    fuer_tooltip.TimeX = valueAccurate.TimeX;
                    fuer_tooltip.YValue = valueAccurate.YValue;
                    // Stores an ExtYt copy of the point, so the tooltip list never holds the
                    // subset's own point object.
                    valueAccurate = fuer_tooltip;


                    r = drawBarRectangle(g, valueAccurate, leftOffset, subset);
                    BarGraphValuesEachSubset[subset].Add(valueAccurate);
                    BarGraphRectanglesEachSubset[subset].Add(r);
                }
                else                                    // no value, just save pseudo data
                {
                    YValueTimePoint neuptOriginal2 = new YValueTimePoint();
                    neuptOriginal2.IsPseudo = true;
                    neuptOriginal2.IsEmpty = true;
                    BarGraphValuesEachSubset[subset].Add(neuptOriginal2);
                    r = Rectangle.Empty;
                    BarGraphRectanglesEachSubset[subset].Add(r);
                }
            }
        }

        /// <summary>
        /// Draws one bar for a point and returns its rectangle for hit testing, or Rectangle.Empty
        /// when stacking leaves no sum for this time. Bars outside the y axis range are clipped and
        /// get black arrow markers.
        /// </summary>
        private Rectangle drawBarRectangle(Graphics g, YValueTimePoint neuptOriginal, int leftOffset, int subset)
        {
            YValueTimePoint neupt = new YValueTimePoint();
            neupt.TimeX = neuptOriginal.TimeX;
            neupt.IsEmpty = neuptOriginal.IsEmpty;
            neupt.IsPseudo = neuptOriginal.IsPseudo;
            neupt.TimeX = neuptOriginal.TimeX;
            neupt.YValue = neuptOriginal.YValue;

            // Value of the lower end of the bar; it stays 0 unless stacking moves it.
            double yValueLowestStack = 0;
            bool isStacked = ParentTrendControl.StackedBargraphs;

            if (isStacked)
            {
                double? valueSum;
                valueSum = null;
                // A time with no sum entry is missing from subset 0, so no stacked bar is drawn
                // for it.
                if (timeValueSums.ContainsKey(neupt.TimeX))
                    valueSum = timeValueSums[neupt.TimeX];
                else
                {        // no sums there no value for this time, no bargraph
                    return Rectangle.Empty;
                }

                if (valueSum != null)
                {
                    // For a negative sum the bar starts at this subset's own value and its top end
                    // starts at 0; adding the lower subsets below then moves both ends down
                    // together.
                    if (valueSum < 0.0 && valueSum != null)  // for negative bargraphs, the lowest point must be the sum of the
                    {                                      // negative values + the value of subset(0), which sum is the lowest
                        yValueLowestStack = neuptOriginal.YValue;
                        neupt.YValue = 0;
                    }

                    //add the lower bargraph values if the subset are displayed

                    for (int i = 0; i < subset; i++)    // no value for stacking (not displayed or subset(0) ) are just ignored, drawing goes on
                    {

                        var actualSubsetDict = barGraphSubsetTimePoints[i];
                        if (actualSubsetDict.ContainsKey(neupt.TimeX))
                        {
                            YValueTimePoint value = actualSubsetDict[neupt.TimeX];

                            if (PtSubsets[i].DisplayCurve)
                            {
                                if (valueSum >= 0)
                                {
                                    neupt.YValue += value.YValue;
                                    yValueLowestStack += value.YValue;
                                }
                                else
                                {
                                    neupt.YValue += value.YValue;
                                    yValueLowestStack += value.YValue;

                                }
                            }
                        }
                    }
                }
                else
                { // some time null, no bargraph can be drawn
                    return Rectangle.Empty;
                }
            }
            Rectangle rect = Rectangle.Empty;
            Point xy1 = PointToGraph(neupt, subset, FirstLastLabelDistance);
            YValueTimePoint endKs = new YValueTimePoint { TimeX = neupt.TimeX, YValue = yValueLowestStack };
            Point xy2 = PointToGraph(endKs, subset, FirstLastLabelDistance);

            int bgSubset = subset;
            if (isStacked)
                bgSubset = 0;
            // Centres a group of bars on the time position. Without stacking each subset moves
            // right by BarWidth - leftOffset; with stacking all bars share slot 0.
            int p1X = (xy2.X - FirstLastLabelDistance) + bgSubset * (BarWidth - leftOffset) - (BarWidth / 2);
            int p2X = p1X + BarWidth;
            Point l1 = new Point(p1X, xy2.Y);
            Point p1 = new Point(p1X, xy1.Y);
            Point l2 = new Point(p2X, xy2.Y);
            Point p2 = new Point(p2X, xy1.Y);
            Color c = PtSubsets[subset].CurveColor;
            Pen pen = new Pen(c);

            // Screen Y grows downward, so a positive height means the bar points up. A height of 0
            // is drawn as a line so the value still shows.
            int height = l1.Y - p1.Y;
            if (height == 0)
                g.DrawLine(pen, p1, p2);

            rect = new Rectangle(p1, new Size(BarWidth, height));

            YValueTimePoint yAchseMax = new YValueTimePoint { YValue = PtSubsets[subset].AssignedYAxis.Max, TimeX = DateTime.MinValue };
            YValueTimePoint yAchseMin = new YValueTimePoint { YValue = PtSubsets[subset].AssignedYAxis.Min, TimeX = DateTime.MinValue };
            int yMaxGraphPosition = PointToGraph(yAchseMax, subset, 0).Y;
            Point point_for_widget = new Point(p1X + ((p2X - p1X) / 2), xy1.Y - 5);
            int height_arrows = 8;    // max. height of overhead arrows
            // Also used for a stacked bar whose top and base swap in screen space; the arrow cases
            // below compare values with the axis limits.
            if (height < 0)              //negative bargraph
            {
                // The whole axis lies below zero, so a bar hanging from zero begins above the
                // visible range; an upward arrow at the top marks this.
                if (yAchseMax.YValue < 0)                 // draw arrow upward
                {
                    p1 = new Point(p1.X, yMaxGraphPosition + 5);
                    p2 = new Point(p2.X, yMaxGraphPosition + 5);
                    System.Drawing.Drawing2D.GraphicsPath arrow3 = new System.Drawing.Drawing2D.GraphicsPath();
                    // BarWidth is kept even in drawBarGraphCurve, so the rounding up only matters
                    // when BarWidth is odd.
                    int BarWidthHalf = BarWidth / 2;    // rounded up for odd widths
                    if (BarWidthHalf * 2 < BarWidth)
                        BarWidthHalf++;
                    arrow3.AddLine(new Point(p1.X, p1.Y - height_arrows), new Point(p1.X, p1.Y - 10));
                    arrow3.AddLine(new Point(p1.X, p1.Y - 10), new Point(p1.X + BarWidthHalf, p1.Y - 15));
                    arrow3.AddLine(new Point(p1.X + BarWidthHalf, p1.Y - 15), new Point(p1.X + BarWidth + 1, p1.Y - 10));
                    arrow3.AddLine(new Point(p1.X + BarWidth + 1, p1.Y - 10), new Point(p1.X + BarWidth + 1, p1.Y - height_arrows));
                    arrow3.CloseFigure();
                    g.FillPath(new SolidBrush(Color.Black), arrow3);
                }

                if (neupt.YValue <= (yAchseMax.YValue))
                {
                    // The value is below the axis minimum, so the bar is cut off at the bottom,
                    // minus room for the downward arrow, and the arrow is drawn under it.
                    if (neupt.YValue <= yAchseMin.YValue)
                    {
                        //if value of neupt is smaller than lower Y Achse min, Max go to Min
                        YValueTimePoint Max2 = new YValueTimePoint();
                        YValueTimePoint Min2 = new YValueTimePoint();
                        // When the axis crosses zero the bar hangs from the zero line; otherwise
                        // it hangs from the top of the axis.
                        if (neupt.YValue < 0 && yAchseMax.YValue > 0)       // for negative bargraphs majority negative
                            Max2.YValue = 0;
                        else Max2.YValue = yAchseMax.YValue;                // for negative values only

                        Max2.TimeX = neupt.TimeX;
                        Point p1achse = PointToGraph(Max2, subset, FirstLastLabelDistance);
                        Min2.YValue = yAchseMin.YValue;
                        Min2.TimeX = neupt.TimeX;
                        height = PointToGraph(Min2, subset, FirstLastLabelDistance).Y - p1achse.Y - 8 - height_arrows;  //-8 is needed for arrows
                        rect = new Rectangle(new Point(l1.X, p1achse.Y), new Size(BarWidth, height));
                        p1 = new Point(l1.X, rect.Bottom);
                        p2 = new Point(l2.X, rect.Bottom);
                        System.Drawing.Drawing2D.GraphicsPath arrow2 = new System.Drawing.Drawing2D.GraphicsPath();
                        int BarWidthHalf = BarWidth / 2;    // rounded up for odd widths
                        if (BarWidthHalf * 2 < BarWidth)
                            BarWidthHalf++;
                        arrow2.AddLine(new Point(p1.X, p1.Y + height_arrows), new Point(p1.X, p1.Y + 10));
                        arrow2.AddLine(new Point(p1.X, p1.Y + 10), new Point(p1.X + BarWidthHalf, p1.Y + 15));
                        arrow2.AddLine(new Point(p1.X + BarWidthHalf, p1.Y + 15), new Point(p1.X + BarWidth + 1, p1.Y + 10));
                        arrow2.AddLine(new Point(p1.X + BarWidth + 1, p1.Y + 10), new Point(p1.X + BarWidth + 1, p1.Y + height_arrows));
                        arrow2.CloseFigure();

                        g.FillPath(new SolidBrush(Color.Black), arrow2);
                        point_for_widget = new Point(p1X + ((p2X - p1X) / 2), rect.Bottom + 5);
                    }
                    else
                    {
                        //if value of neupt is between Max and Min Ax
                        YValueTimePoint Max2 = new YValueTimePoint();
                        if (neupt.YValue < 0 && yAchseMax.YValue > 0)
                            Max2.YValue = 0;
                        else Max2.YValue = yAchseMax.YValue;

                        Max2.TimeX = neupt.TimeX;
                        Point p1achse = PointToGraph(Max2, subset, FirstLastLabelDistance);
                        height = xy1.Y - p1achse.Y;
                        rect = new Rectangle(new Point(l1.X, p1achse.Y), new Size(BarWidth, height));
                        point_for_widget = new Point(p1X + ((p2X - p1X) / 2), rect.Bottom + 5);
                    }
                }
                else          // value of passend is bigger than bargraph -> Don't display the bargraph
                {
                    point_for_widget = new Point(p1X + ((p2X - p1X) / 2), xy1.Y + 5);
                    rect = new Rectangle(l1, new Size(BarWidth, 0));
                }
            }
            else               // positive bargraphs
            {
                // The value is above the axis maximum: the bar is cut 5 pixels under the top and
                // marked with an upward arrow.
                if (neupt.YValue > (yAchseMax.YValue))
                {
                    p1 = new Point(p1.X, yMaxGraphPosition + 5);
                    p2 = new Point(p2.X, yMaxGraphPosition + 5);
                    // The clipped bar reaches from the cut top down to its base line.
                    rect = new Rectangle(p1, new Size(BarWidth, l1.Y - p1.Y));   //height from clipped top to base
                    System.Drawing.Drawing2D.GraphicsPath arrow = new System.Drawing.Drawing2D.GraphicsPath();
                    int BarWidthHalf = BarWidth / 2;    // rounded up for odd widths
                    if (BarWidthHalf * 2 < BarWidth)
                        BarWidthHalf++;
                    arrow.AddLine(new Point(p1.X, p1.Y - height_arrows), new Point(p1.X, p1.Y - 10));
                    arrow.AddLine(new Point(p1.X, p1.Y - 10), new Point(p1.X + BarWidthHalf, p1.Y - 15));
                    arrow.AddLine(new Point(p1.X + BarWidthHalf, p1.Y - 15), new Point(p1.X + BarWidth + 1, p1.Y - 10));
                    arrow.AddLine(new Point(p1.X + BarWidth + 1, p1.Y - 10), new Point(p1.X + BarWidth + 1, p1.Y - height_arrows));
                    arrow.CloseFigure();

                    g.FillPath(new SolidBrush(Color.Black), arrow);

                }

                point_for_widget = new Point(p1X + ((p2X - p1X) / 2), p1.Y - height_arrows + 5);
            }
            if (ParentTrendControl.AllWidgetsEnable)
                DrawWidget(g, subset, point_for_widget.X, point_for_widget.Y, false);

            // A zero-height rectangle still goes through FillRectangle here, so the call draws
            // nothing visible; the line drawn earlier is what shows the value.
            if (rect.Height == 0)
                g.FillRectangle(new SolidBrush(c), rect);
            else
            {
                float rectHeight = rect.Height;
                // Limits the drawn height to 20 pixels above the bottom of the area; the returned
                // rect keeps its full height.
                if (rect.Bottom > this.Bottom - 20)
                    rectHeight = this.Bottom - 20 - rect.Top;   
                // Each colour channel gets brighter by 200 and is capped at 255; for example (0,
                // 128, 64) becomes (200, 255, 255).
                int lightening = 200;

                int red = c.R + lightening;
                if (red > 255)
                    red = 255;
                int green = c.G + lightening;
                if (green > 255)
                    green = 255;
                int blue = c.B + lightening;
                if (blue > 255)
                    blue = 255;

                Color colNew = Color.FromArgb(c.A, red, green, blue);
                // for the left side gradient
                RectangleF rectLeftGradientSource = new RectangleF(rect.Left, rect.Top, (rect.Width / 3 + 2), rectHeight);
                RectangleF rectLeftGradientFill = new RectangleF(rect.Left, rect.Top, (rect.Width / 3), rectHeight);
                System.Drawing.Drawing2D.LinearGradientBrush brshLeftGradient = new System.Drawing.Drawing2D.LinearGradientBrush(rectLeftGradientSource, c, colNew, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                g.FillRectangle(brshLeftGradient, rectLeftGradientFill);
                // for the right side gradient
                RectangleF rectRightGradientSource = new RectangleF(rect.Left + rect.Width / 3 - 2, rect.Top, (2 * rect.Width / 3 + 2), rectHeight);
                RectangleF rectRightGradientFill = new RectangleF(rect.Left + rect.Width / 3, rect.Top, (2 * rect.Width / 3), rectHeight);
                System.Drawing.Drawing2D.LinearGradientBrush brshRightGradient = new System.Drawing.Drawing2D.LinearGradientBrush(rectRightGradientSource, colNew, c, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                g.FillRectangle(brshRightGradient, rectRightGradientFill);
            }
            return rect;
        }

        /// <summary>
        /// Returns the screen point half way along the visible part of segment p1-&gt;p2, used to
        /// place the curve widget. The segment is clipped to the shown time range, compare offsets
        /// included.
        /// </summary>
        private Point getMiddle(Point p1, Point p2, int subset)
        {
            bool displayStairs = PtSubsets[subset].CurveDesign.DisplayStairLines;
            Point punkt = new Point();

            YValueTimePoint gp1 = GraphPositionToYT(p1, subset);
            YValueTimePoint gp2 = GraphPositionToYT(p2, subset);

            YValueTimePoint leftYT, rightYT;

            DateTime tempT = ParentTrendControl.MinTime;
            tempT = tempT.AddTicks(CompareTimeOffsetTicksBegin);
            leftYT = getYtAtT0(tempT.Ticks, gp1, gp2);
            tempT = ParentTrendControl.MaxTime;
            tempT = tempT.AddTicks(CompareTimeOffsetTicksEnd);
            rightYT = getYtAtT0(tempT.Ticks, gp1, gp2);
            if (gp1.TimeX >= ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin))
                leftYT = getYtAtT0(gp1.TimeX.Ticks, gp1, gp2);
            if (gp2.TimeX <= ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd))
                rightYT = getYtAtT0(gp2.TimeX.Ticks, gp1, gp2);

            Point left = PointToGraph(leftYT, subset);
            Point right = PointToGraph(rightYT, subset);
            punkt.X = (left.X + right.X) / 2;
            if (displayStairs)
                punkt.Y = p1.Y;
            else
                punkt.Y = (left.Y + right.Y) / 2;
            return punkt;
        }

        /// <summary>
        /// Linear interpolation at ticks t0. When both times are equal the result is p2's tick
        /// count, not a y value.
        /// </summary>
        private YValueTimePoint getYtAtT0(long t0, /*left*/YValueTimePoint p1, /*right*/ YValueTimePoint p2) //returns the point, that p1->p2 has at t0,  t0 supposed to be between t(p0) and t(p1)
        {
            double newValue = p2.TimeX.Ticks;

            if (p2.TimeX.Ticks != p1.TimeX.Ticks)
            {
                // Example: p1 = (0 ticks, 10), p2 = (100 ticks, 30), t0 = 25 ticks gives 25*20/100
                // + 10 = 15.
                newValue = (t0 - p1.TimeX.Ticks) * (p2.YValue - p1.YValue) / (p2.TimeX.Ticks - p1.TimeX.Ticks) + p1.YValue;
            }

            YValueTimePoint neuyt = new YValueTimePoint();
            neuyt.TimeX = new DateTime(t0);
            neuyt.YValue = newValue;
            return neuyt;
        }

        /// <summary>
        /// Is used to center all axis of the y axis arround the 0-Position. If the result of one would be positive, it is also set 0
        /// This is done for anlog and discrete Ax
        /// </summary>
        /// 
        public void CenterZeroY()
        {
            //2 conditions testing positiv or negative value in subset -> if positive value exist set 0 and vice versa
            IEnumerable<CurveSubset> posSubset = PtSubsets.Where(n => (n.Miny >= 0.0));
            int countPos = posSubset.Count();
            IEnumerable<CurveSubset> negSubset = PtSubsets.Where(n => (n.Maxy < 0.0));
            int countNeg = negSubset.Count();
            foreach (CurveSubset ck in PtSubsets)
            {
                double max = 0;
                double min = 0;
                max = ck.Maxy;
                min = ck.Miny;
                // All subsets negative: the top of every scale is set to 0. All positive: the
                // bottom is set to 0. Mixed: each scale becomes symmetric around 0, for example
                // min -3, max 5 gives -5..5.
                if (countNeg == PtSubsets.Count)
                {
                    max = 0;
                }
                else if (countPos == PtSubsets.Count)
                {
                    min = 0;
                }
                else
                {
                    double t = Math.Max(Math.Abs(min), Math.Abs(max));
                    min = -t;
                    max = t;
                }

                ck.CurveDesign.MinimumObjectValue = min;
                ck.CurveDesign.MaximumObjectValue = max;
            }
        }


        /// <summary>
        /// Calculates the minimum and maximum of linked Y-Axis.
        /// Searches the axis which are linked and get the minimum and maximum of all axis.
        /// </summary>
        public void CalculateMinMaxLinkedYAxis()
        {
            // Groups each main axis with the axes linked to it, only when both show bars and both
            // scale automatically; the main axis goes first in the group.
            foreach (YAxis originaXAchse in YAxisCollection)
            {
                List<YAxis> axis = new List<YAxis>();
                foreach (YAxis originaXAchse2 in YAxisCollection)
                {
                    if (originaXAchse2 != originaXAchse)
                        if (originaXAchse.OwnedSubset.CurveDesign.DisplayBars && originaXAchse2.OwnedSubset.CurveDesign.DisplayBars)
                            if (originaXAchse.ScaleType == YScaleType.Auto && originaXAchse2.ScaleType == YScaleType.Auto)
                                if (originaXAchse2.LinkedMainYAxis == originaXAchse)
                                {
                                    // A main axis with no linked axis leaves the group empty, and
                                    // then nothing is changed.
                                    if (axis.Count == 0)
                                        axis.Add(originaXAchse);
                                    axis.Add(originaXAchse2);
                                }
                }
                double? min = null;
                double? max = null;
                foreach (YAxis a in axis)
                {
                    if (a.OwnedSubset.CurveDesign.MinimumObjectValue != null)
                        if (min == null || min.Value > a.OwnedSubset.CurveDesign.MinimumObjectValue.Value)
                            min = a.OwnedSubset.CurveDesign.MinimumObjectValue;

                    if (a.OwnedSubset.CurveDesign.MaximumObjectValue != null)
                        if (max == null || max.Value < a.OwnedSubset.CurveDesign.MaximumObjectValue.Value)
                            max = a.OwnedSubset.CurveDesign.MaximumObjectValue;
                }

                // Every axis in the group gets the widest range of all of them, so linked bar
                // graphs share one scale.
                foreach (YAxis a in axis)
                {
                    if (min != null)
                        a.OwnedSubset.CurveDesign.MinimumObjectValue = min.Value;
                    if (max != null)
                        a.OwnedSubset.CurveDesign.MaximumObjectValue = max.Value;
                }
            }
        }


        public void AddYAxis(bool newAdjust, CurveSubset ownedSubset, out YAxis newYAxis)
        {
            // Existing zoom levels are removed first, because they were computed without the new
            // axis.
            if (ZoomStack != null)
            {
                UnzoomAll();
            }

            newYAxis = new AnalogYAxis(this, ownedSubset);
            newYAxis.AnchorRight = false;
            // New axes alternate sides: the 1st, 3rd and other odd-numbered axes go left, the
            // even-numbered ones go right.
            if (YAxisCollection.Count % 2 != 0)
                newYAxis.AnchorRight = true;

            ownedSubset.AssignedYAxis = newYAxis;
            YAxisCollection.Add(newYAxis);
            if (newAdjust)  //NEW ORDER!!
                ParentTrendControl.NewOrderYAxis(newYAxis.YAxisFont);
        }

        // no areal specific information on yaxis., whole graph :-)
        public void DrawSpecial(System.Drawing.Graphics g)
        {
        }

        public void DrawSubsetYAxis(System.Drawing.Graphics g, int subset, int tickcount)
        {
            ((AnalogYAxis)PtSubsets[subset].AssignedYAxis).DrawVirtual = false;    // draw the axis or draw axis only over the first visible bargraph subset if specific conditions are right. 
                                                                                   // If not draw only virtual axis data for this subset
            if (ParentTrendControl.StackedBargraphs && DrawBargraphEnabled)
            {
                int subset0 = 0;
                // subset0 stays 0 when no subset is displayed.
                for (int i = 0; i < PtSubsets.Count; i++)    // no value (not displayed, not subset(0) ) are just ignored, drawing goes on
                {
                    if (PtSubsets[i].DisplayCurve)
                    {
                        subset0 = i;
                        break;
                    }
                }

                //draw axis only if subset is the first one normal drawn (next subsets may be drawn before the first one that is normal drawn))
                if (subset == subset0)
                {
                    PtSubsets[subset].AssignedYAxis.AxisColor = Color.Black;
                    PtSubsets[subset].AssignedYAxis.PositionX = ParentTrendControl.MarginLeft + ParentTrendControl.MainMarginDistance;
                    PtSubsets[subset].AssignedYAxis.AnchorRight = false;
                }
                else
                {
                    ((AnalogYAxis)PtSubsets[subset].AssignedYAxis).DrawVirtual = true;
                }
            }
            ((AnalogYAxis)PtSubsets[subset].AssignedYAxis).Draw(g, tickcount);
        }

        public void DrawLimits(System.Drawing.Graphics g, int subset)
        {
            // No limit lines are drawn over stacked bars.
            if (DrawBargraphEnabled && ParentTrendControl.StackedBargraphs)
                return;
            double[] limitsum = MinMaxBargraphSums;
            bool isStacked = ParentTrendControl.StackedBargraphs;

            float[] myNewDash = new float[] { 3, 2, 9, 2 };
            Pen LimitLowerPen = new Pen(PtSubsets[subset].LimitFirstColor);
            LimitLowerPen.DashPattern = myNewDash;
            Pen LimitUpperPen = new Pen(PtSubsets[subset].LimitSecondColor);
            LimitUpperPen.DashPattern = myNewDash;

            bool activeLimitFirst = PtSubsets[subset].ActiveLimitFirst;

            bool activeLimitSecond = PtSubsets[subset].ActiveLimitSecond;

            double limitValueFirst = PtSubsets[subset].ValueLimitFirst;

            double limitValueSecond = PtSubsets[subset].ValueLimitSecond;

            TrendCtrl parentTrendControl = ParentTrendControl;

            if (activeLimitFirst)        // draw first limit
            {
                YValueTimePoint MoreMinMore = new YValueTimePoint { TimeX = DateTime.MinValue };
                MoreMinMore.YValue = limitValueFirst;

                YValueTimePoint evenMoreMinMore = new YValueTimePoint { TimeX = DateTime.MaxValue };
                evenMoreMinMore.YValue = limitValueFirst;

                // Only the y position of each limit is used; the line always spans the full width
                // of the control.
                Point mmm1 = PointToGraph(MoreMinMore, subset);
                // A dash pattern of 3, 2, 9, 2 alternates short and long dashes.
                mmm1 = new Point(0, mmm1.Y);
                Point mmm2 = PointToGraph(evenMoreMinMore, subset);
                // Uses mmm1.Y for the end point as well, so the line stays horizontal.
                mmm2 = new Point(parentTrendControl.Width, mmm1.Y);
                g.DrawLine(LimitLowerPen, mmm1, mmm2);
            }
            if (activeLimitSecond)        // draw second limit
            {
                YValueTimePoint MoreMinMore2 = new YValueTimePoint { TimeX = DateTime.MinValue };
                MoreMinMore2.YValue = limitValueSecond;

                YValueTimePoint evenMoreMinMore2 = new YValueTimePoint { TimeX = DateTime.MaxValue };
                evenMoreMinMore2.YValue = limitValueSecond;

                Point mmm3 = PointToGraph(MoreMinMore2, subset);
                mmm3 = new Point(0, mmm3.Y);
                Point mmm4 = PointToGraph(evenMoreMinMore2, subset);
                mmm4 = new Point(parentTrendControl.Width, mmm4.Y);
                g.DrawLine(LimitUpperPen, mmm3, mmm4);
            }

        }
        // end of method drawLimit


        /// <summary>
        /// Is needed to create all values visible on screen for the bargraph drawing procedure of all points
        /// </summary>
        internal void InitializeBarGraphSubsetTimePointInfos()
        {
            // Must run before bars are drawn; it rebuilds the per-time lookups and the stacked
            // sums that drawBarRectangle reads. A time that appears twice in one subset makes
            // Dictionary.Add throw.
            timeValueSums = new Dictionary<DateTime, double?>();
            barGraphSubsetTimePoints = new Dictionary<DateTime, YValueTimePoint>[PtSubsets.Count];
            for (int i = 0; i < PtSubsets.Count; i++)
            {
                var cs = PtSubsets[i];
                barGraphSubsetTimePoints[i] = new Dictionary<DateTime, YValueTimePoint>();
                foreach (var point in cs.PointArray)
                {
                    ExtYt fuer_tooltip = new ExtYt();
                    DateTime tempTimeX = point.TimeX;
                    fuer_tooltip.IsEmpty = point.IsEmpty;
                    fuer_tooltip.IsPseudo = point.IsPseudo;
                    fuer_tooltip.TimeX = tempTimeX;
                    fuer_tooltip.YValue = point.YValue;
                    barGraphSubsetTimePoints[i].Add(point.TimeX, fuer_tooltip);
                }
            }
            // Sums are built only for the times of subset 0, so a stacked bar at a time missing
            // from subset 0 is never drawn. With no subsets at all this index throws.
            var minimalDictionary = barGraphSubsetTimePoints[0];    // minimal positive(or negative) value

            foreach (var timevalue in minimalDictionary.Keys)
            {
                double? sum = minimalDictionary[timevalue].YValue;    // begin with the minimal positive/negative dictionary
                // A value of 0 counts as positive.
                bool tempSign = sum >= 0;
                for (int i = 1; i < barGraphSubsetTimePoints.Length; i++)
                {
                    if (barGraphSubsetTimePoints[i].ContainsKey(timevalue))
                    {
                        double value = barGraphSubsetTimePoints[i][timevalue].YValue;
                        bool sign = value >= 0;
                        // Values of the same sign add up. One value of the other sign makes the
                        // sum for that time null, and no stacked bar is drawn there.
                        if (sign == tempSign)
                            sum += value;                      // positive or negative!!
                        else
                        {                                       // not allowed to add positive to negative or vice versa if both stacked
                            sum = null;
                            break;                              // inner for
                        }
                    }
                    //                the value sum is good. Look for the time and the associated sum
                    //                          and add it to the array - dictionary 
                }
                timeValueSums.Add(timevalue, sum);
            }

            // Both limits start at 0, so the range always includes zero; null sums are skipped.
            double minTempValue = 0;
            double maxTempValue = 0;
            foreach (var item in timeValueSums.Keys)
            {
                if (timeValueSums[item] != null && timeValueSums[item] < minTempValue)
                {
                    minTempValue = (double)timeValueSums[item];
                }
                if (timeValueSums[item] != null && timeValueSums[item] > maxTempValue)
                {
                    maxTempValue = (double)timeValueSums[item];
                }
            }

            minMaxBargraphSums = new double[] { minTempValue, maxTempValue };
        }

        /// <summary>
        /// Returns the point at x0 on the line through p1 and p2. For a vertical line p1's y is
        /// used. The y value is truncated to a whole pixel.
        /// </summary>
        private Point getPointX0(Point p1, Point p2, int x0)
        {
            //             (p2.Y-p1.Y)/(p2.X-p1.X)*(x-p1.X)+p1.Y=y
            if (p2.X == p1.X)
                return new Point(x0, p1.Y);
            double atan = (double)(p2.Y - p1.Y) / (p2.X - p1.X);
            double y = atan * (x0 - p1.X) + p1.Y;
            return new Point(x0, (int)y);
        }

        public void DrawCurve(Graphics g, int subset)
        {
            if (enableBargraphDrawMode)
            {
                drawBarGraphCurve(g, subset);
            }
            else
            {
                // pniw counts the widgets already drawn; only one more widget is placed along the
                // lines, while it is below 1.
                int pniw = DrawPoints(g, subset, 0);   // pniw is true if NextIsWidget, do check if more than one widget in every node is allowed

                Pen pen = new Pen(PtSubsets[subset].CurveColor);

                DateTime MoreMore = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin);

                YValueTimePoint gp = PtSubsets[subset].GetPointByIndex(0);
                YValueTimePoint pt = gp;
                Point p, q = PointToGraph(gp, subset);
                p = q;
                TrendCtrl tmCtrl = ParentTrendControl;
                bool displayStairs = PtSubsets[subset].CurveDesign.DisplayStairLines;

                // A curve with only one point draws no lines.
                if (PtSubsets[subset].PointArray.Count > 1)
                {
                    YValueTimePoint MoreMinMore = new YValueTimePoint();
                    MoreMinMore.IsPseudo = false;

                    DateTime tempVal = tmCtrl.MinTime;
                    tempVal = tempVal.AddTicks(CompareTimeOffsetTicksBegin);
                    MoreMinMore.TimeX = tempVal;
                    MoreMinMore.YValue = ((AnalogYAxis)PtSubsets[subset].AssignedYAxis).Max;
                    Point mmm1 = PointToGraph(MoreMinMore, subset);
                    int xLeftArea = mmm1.Y;
                    int xLeftArea2 = mmm1.X;
                    tempVal = tmCtrl.MaxTime;
                    tempVal = tempVal.AddTicks(CompareTimeOffsetTicksEnd);
                    MoreMinMore.TimeX = tempVal;
                    MoreMinMore.YValue = ((AnalogYAxis)PtSubsets[subset].AssignedYAxis).Min;
                    Point mmm2 = PointToGraph(MoreMinMore, subset);
                    int yLeftArea = mmm2.Y;
                    int yLeftArea2 = mmm2.X;
                    for (int i = 0; i < PtSubsets[subset].PointArray.Count; i++)
                    {
                        // gp/q hold the previous point and pt/p the current one, so each step
                        // draws the segment that ends at point i.
                        gp = pt;
                        q = p;
                        pt = PtSubsets[subset].GetPointByIndex(i);
                        bool widgetFlag = false;

                        // The local end time is used unless the time settings dialog exists and
                        // supplies its own end time.
                        DateTime endTimePicker = ParentTrendControl.MaxTime.ToLocalTime();
                        if (ParentTrendControl.TimeSettingsDialog != null)
                            endTimePicker = ParentTrendControl.TimeSettingsDialog.GetTimePickerTimes()[2];
                        DateTime manuallyToLocal = new DateTime(endTimePicker.Year, endTimePicker.Month, endTimePicker.Day, endTimePicker.Hour,
                            endTimePicker.Minute, endTimePicker.Second, DateTimeKind.Local);
                        // A point past the chosen end time is moved to the end time along the line
                        // from the previous point; the loop ends after that segment.
                        if (pt.TimeX > manuallyToLocal && !ParentTrendControl.HasCompareArea)
                        {
                            YValueTimePoint vtp = GetValueTimePointFromTwoPointsAndTime(gp, pt, endTimePicker);

                            pt = vtp;
                            widgetFlag = true;
                        }

                        // Stops once the previous point is right of the visible time range,
                        // compare offset included.
                        if (gp.TimeX > (tmCtrl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd)))
                        {
                            break;
                        }

                        p = PointToGraph(pt, subset);

                        if (!gp.IsEmpty)
                        {
                            // Falls der 1. Punkt und der 2. Punkt nicht leere Werte sind
                            if (pt.IsEmpty == false && pt.TimeX > (tmCtrl.MinTime.AddTicks(CompareTimeOffsetTicksBegin)))
                            {

                                // Clips a segment that starts left of the area to x = 1 along its
                                // own line.
                                if (q.X < 1)
                                {
                                    q = getPointX0(q, p, 1);
                                }

                                // Segments with any end at coordinate 0 or less are not drawn.
                                if ((q.X > 0 && q.Y > 0 && p.X > 0 && p.Y > 0))
                                {
                                    if (displayStairs)
                                    {
                                        Point interPoint = new Point(p.X, q.Y);
                                        g.DrawLine(pen, q, interPoint);
                                        g.DrawLine(pen, interPoint, p);

                                    }
                                    else
                                        g.DrawLine(pen, q, p);
                                }
                                // No widget on a segment that was cut at the end time or has zero
                                // length.
                                if (pniw < 1 && p != q && !widgetFlag)
                                {
                                    Point pt2 = getMiddle(q, p, subset);
                                    DrawWidget(g, subset, pt2.X, pt2.Y, false);
                                    pniw++;
                                }
                            }
                            else
                            {
                                // The current point is empty or lies before the start time: the
                                // previous value is held flat up to its x position.
                                p.Y = q.Y;

                                if (p.X >= 0)
                                {
                                    if (q.X < 0)
                                    {
                                        // A start point left of the area is moved to the start
                                        // time on the line between the points.
                                        q = PointToGraph(GetValueTimePointFromTwoPointsAndTime(gp, pt, tmCtrl.MinTime.ToUniversalTime()), subset);
                                    }

                                    // Falls der 1. Punkt und der 2. Punkt nicht leere Werte sind
                                    if ((q.X > 0 && q.Y > 0 && p.X > 0 && p.Y > 0))
                                    {
                                        if (displayStairs)
                                        {
                                            Point interPoint = new Point(p.X, q.Y);
                                            g.DrawLine(pen, q, interPoint);
                                            g.DrawLine(pen, interPoint, p);
                                        }
                                        else
                                            g.DrawLine(pen, q, p);
                                    }
                                }
                                if (pniw < 1 && p != q && !widgetFlag)
                                {
                                    Point pt2 = getMiddle(q, p, subset);
                                    DrawWidget(g, subset, pt2.X, pt2.Y, false);
                                    pniw++;
                                }
                            }
                        }
                        if (widgetFlag)
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Berechnet aus dem übergebenen YValueTimePoint Wert zurück zum entsprechenden Punkt für dieses Fenster (w and h).
        /// p = f(y_Wert,YAchse)
        /// Achtung: Die entsprechende Y-Achse wird nicht geprüft. Der Aufruf sollte normaler Weise
        /// nur mit den entsprechenden YValueTimePoint's im entsprechenden CurveArea erfolgen.
        /// </summary>
        /// <param name="punkt">der y-Wert</param>
        /// <param name="sub">subset</param>
        /// <param name="firstLastLabelDistance">distance between first/last label and the screen border</param>
        /// <returns>Der Punkt auf der Y-Achse</returns>
        public Point PointToGraph(YValueTimePoint punkt, int sub, int firstLastLabelDistance = 0)
        {
            double Resolution = PtSubsets[sub].Resolution;
            double ymax = PtSubsets[sub].AssignedYAxis.Max;
            double ymin = PtSubsets[sub].AssignedYAxis.Min;
            // An axis with zero range is widened by the subset resolution to avoid dividing by
            // zero; with a resolution of 0 the division still fails.
            if (ymax == ymin)
            {
                ymax = PtSubsets[sub].AssignedYAxis.Max + Math.Abs(PtSubsets[sub].Resolution);
                ymin = PtSubsets[sub].AssignedYAxis.Min;
            }

            // Maps ymin to Bottom - EdgeRadius and ymax to Top + EdgeRadius. For example Top 0,
            // Bottom 220, EdgeRadius 10, range 0..100 and value 25 give 210 - 200*0.25 = 160.
            double yp = Bottom - EdgeRadius - (Bottom - Top - 2 * EdgeRadius) * (punkt.YValue - ymin) / ( ymax - ymin);
            Point p = new Point(GetXValueByTime(punkt.TimeX, sub, firstLastLabelDistance), (int)(yp));

            return p;
        }

        /// <summary>
        /// Berechnet aus der Position des Cursors in der Chart und dem angegebenen sub die
        /// entsprechenden YValue- und TimeX-Werte.
        /// </summary>
        /// <param name="pt">Position des Cursors</param>
        /// <param name="subset">subset in dem der entsprechenden Punkt berechnet werden
        ///                     soll.</param>
        /// <returns>Der YValue- und TimeX-Wert</returns>
        public YValueTimePoint GraphPositionToYT(Point pt, int subset)
        {
            YValueTimePoint val = new YValueTimePoint();
            val.IsPseudo = false;
            int realValueY = pt.Y;
            double ymax = PtSubsets[subset].AssignedYAxis.Max;
            double ymin = PtSubsets[subset].AssignedYAxis.Min;
            // Inverse of the y mapping in PointToGraph, without the zero-range widening used
            // there.
            double yv = ((Bottom - EdgeRadius - pt.Y) * (ymax - ymin) / (Bottom - Top - 2 * EdgeRadius)) + ymin;
            val.YValue = yv;
            val.TimeX = GetTimeByPointXValue(pt.X, subset);
            // The result is marked empty because it is a computed cursor position, not a measured
            // value.
            val.IsEmpty = true;
            return val;
        }
    }
}
