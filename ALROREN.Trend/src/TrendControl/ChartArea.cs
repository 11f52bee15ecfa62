/*
 * Draws one chart region of a trend control and converts between times, values and pixel positions
 * for its curve subsets, their Y axes and a shared time X axis. Draw is the entry point. It clips
 * to the area, paints the rounded frame, then draws the horizontal grid, the X axes, the Y axes,
 * the curves, the bargraph hit rectangles and the limits, and finally restores the full clip
 * before calling DrawSpecial. The visible time window comes from each subset's own
 * MinTimeX/MaxTimeX when AutoScaleX is set. Otherwise it is the parent's MinTime/MaxTime shifted
 * by this area's compare offsets. Zoom, Unzoom and MoveIntervalsLeftRight change those ranges and
 * compare times, and ZoomStack holds per-subset snapshots that are restored in reverse order. Much
 * of the behaviour branches on whether the instance is an AnalogArea or a BinaryArea.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALROREN.Trend.TrendControl
{
    using System.Drawing.Imaging;

    /// <summary>
    /// A drawing region inside the diagram for several Ypoints of different groesse
    /// </summary>
    public class ChartArea
    {
        public const int MinBarGroupDistance = 5;
        /// <summary>
        /// Number of pixels added above Top to the curve clip when bargraphs are drawn.
        /// drawManualXGrid also uses it to shift each time label left of its tick and to widen the
        /// label box.
        /// </summary>
        public const int BarGraphClippingTopOffset = 10;

        #region Attributes
        /// <summary>
        /// Bar width in pixels. FirstLastLabelDistance multiplies it by the subset count to get the
        /// width of a non-stacked bar group.
        /// </summary>
        private int barWidth = 5;

        /// <summary>
        /// Y axes of this area. Zoom writes new bounds to them by index, pairing axis i with subset
        /// i. The X-grid code looks up the first displayed, left-anchored axis here.
        /// </summary>
        private List<YAxis> yAxisCollection;

        internal TrendCtrl ParentTrendControl;
        /// <summary>
        /// Replaced by the constructor through the PtSubsets setter. Zoom and
        /// createBargraphCatchRectangleInfos also read the field directly.
        /// </summary>
        private List<CurveSubset> ptsubsets = new List<CurveSubset>();

        /// <summary>
        /// Vertical pixel bounds of the area inside the control. Draw paints the frame from Top to
        /// Bottom and insets the curve clip from both by EdgeRadius.
        /// </summary>
        public int Top;
        public int Bottom;
        public int EdgeRadius;
        /// <summary>
        /// Pixel gaps between the control edges and the plot. The time-to-pixel conversions map the
        /// time window onto the span from DistanceLeft + EdgeRadius to Width - DistanceRight.
        /// </summary>
        public int DistanceLeft;
        public int DistanceRight;
        /// <summary>
        /// When CountScalesX is above zero, drawXAxis places exactly that many equal time steps;
        /// zero selects the automatic grid. CountScalesY is only passed on to DrawSubsetYAxis.
        /// </summary>
        public int CountScalesX;
        public int CountScalesY;

        /// <summary>
        /// Times of ticks that fall on a whole local hour, day or month. Each drawAutoXGrid call
        /// replaces this list, so with several visible X axes only the last one drawn keeps its
        /// entries.
        /// </summary>
        internal List<DateTime> gridTimeLabelTimes = new List<DateTime>();
        /// <summary>
        /// Each entry is one GetActualConfiguration snapshot with one element per subset. Entries
        /// are pushed before a zoom and popped in reverse order by RemoveExtremesFromStack.
        /// </summary>
        internal List<ExtremesStorage[]> ZoomStack;

        /// <summary>
        /// Region last set on the Graphics by Draw. It switches from the whole area to the plot
        /// rectangle and back while drawing.
        /// </summary>
        internal Region ClipRegion;

        /// <summary>
        /// Control client rectangle cut to the AreaRangeAndToolBar height. It is the base for both
        /// the frame and the plot clip.
        /// </summary>
        internal Rectangle ClippingRectangle;

        /// <summary>
        /// Pixel length of the baseline most recently drawn by drawXAxis.
        /// </summary>
        internal int xAxisBaseLineWidth = 0;

        /// <summary>
        /// Filled by Draw with one entry per bar index. Each entry merges every subset's bar at
        /// that index into one hit rectangle and keeps their values.
        /// </summary>
        internal List<BargraphMouseRectangleValues> BargraphCatchRectangleInfos = new List<BargraphMouseRectangleValues>();

        /// <summary>
        /// When set, an analog area's X axis lies at the assigned axis Min. When cleared, and in
        /// non-analog areas, it lies at the value 0.
        /// </summary>
        public bool XAxisDownState; // hides lowest axis in value 0
        #endregion


        #region Constructors
        /// <summary>
        /// The area's standard constructor needing a trendcontrol parent
        /// </summary>
        /// <param name="parent">The area's own trendcontrol</param>
        public ChartArea(TrendCtrl parent)
        {
            ParentTrendControl = parent;
            // The setter receives an empty list here, so p is linked to this area only through its
            // constructor argument. p becomes subset 0.
            PtSubsets = new List<CurveSubset>();
            CurveSubset p = new CurveSubset(this); ;
            PtSubsets.Add(p);

            DistanceLeft = parent.MarginLeft + 2 * parent.MainMarginDistance;
            YAxisCollection = new List<YAxis>();
            // AddYAxis creates the axis for subset 0, so YAxisCollection[0] exists before any
            // drawing. The out value is not used further in the constructor.
            YAxis neueYAxis;
            ((IChartArea) (this)).AddYAxis(false, p, out neueYAxis);

            Top = 0;
            // The area starts at 0 and extends down to the parent's AreaRangeAndToolBar, the same
            // height Draw uses for its outer clip.
            Bottom = parent.AreaRangeAndToolBar;
            CountScalesX = 0;
            CountScalesY = 0;
            EdgeRadius = 0;
            XAxisDownState = true;
            ZoomStack = new List<ExtremesStorage[]>();

            IsCompareArea = false;

            // The compare window starts equal to the parent's window. This makes both compare
            // offsets zero when MinTime and MaxTime are not Local-kind values.
            CompareBeginTime = ParentTrendControl.MinTime.ToLocalTime();
            CompareEndTime = ParentTrendControl.MaxTime.ToLocalTime();
        }
        #endregion

        #region Properties
        public int BarWidth
        {
            get { return barWidth; }
            set { barWidth = value; }
        }
        /// <summary>
        /// Pixel inset that GetXValueByTime and drawAutoXGrid apply at both ends of the time axis.
        /// Only a non-stacked bargraph area gets a nonzero value: half the bar group width minus
        /// half a bar. For example, 4 subsets with BarWidth 5 give 20 / 2 - 5 / 2 = 10 - 2 = 8
        /// pixels. One subset gives 2 - 2 = 0, and stacked bars give 0.
        /// </summary>
        public int FirstLastLabelDistance
        {
            get
            {
                if (this is AnalogArea && ((AnalogArea)this).DrawBargraphEnabled && !this.ParentTrendControl.StackedBargraphs)
                {
                    int numBargraphBars = PtSubsets.Count * BarWidth;
                    int dist = numBargraphBars / 2 - BarWidth / 2;
                    if (dist > 0) return dist; else return 0;
                }
                else if (this is AnalogArea && ((AnalogArea)this).DrawBargraphEnabled && this.ParentTrendControl.StackedBargraphs)
                {
                    return 0;
                }
                else
                    return 0;
            }
        }

        public bool IsCompareArea { get; set; }

        DateTime compareBeginTime;
        DateTime compareEndTime;

        public DateTime CompareBeginTime
        {
            get
            {
                return compareBeginTime;
            }
            set
            {
                compareBeginTime = value;
            }
        }

        public DateTime CompareEndTime
        {
            get
            {
                return compareEndTime;
            }
            set
            {
                compareEndTime = value;
            }
        }

        /// <summary>
        /// Signed tick distance from the parent's MinTime to CompareBeginTime in UTC, i.e.
        /// CompareBeginTime - MinTime. Adding it to MinTime gives the start of this area's window.
        /// Example: MinTime 08:00 UTC and CompareBeginTime equal to 06:00 UTC give minus two hours
        /// in ticks, and MinTime.AddTicks of that is 06:00.
        /// </summary>
        public long CompareTimeOffsetTicksBegin
        {
            get
            {
                long ticks = (long)((ParentTrendControl.MinTime.Ticks - CompareBeginTime.ToUniversalTime().Ticks)) * -1;
                return ticks;
            }
        }

        /// <summary>
        /// Same for the end of the window: CompareEndTime in UTC minus MaxTime, to be added to
        /// MaxTime.
        /// </summary>
        public long CompareTimeOffsetTicksEnd
        {
            get
            {
                long ticks = (long)((ParentTrendControl.MaxTime.Ticks - CompareEndTime.ToUniversalTime().Ticks)) * -1;
                return ticks;
            }
        }


        public List<YAxis> YAxisCollection
        {
            get { return yAxisCollection; }
            set { yAxisCollection = value; }
        }
        /// <summary>
        /// Assigning a list points every subset in it back to this area. A null list throws when
        /// the loop reads its Count.
        /// </summary>
        public List<CurveSubset> PtSubsets
        {
            get { return ptsubsets; }
            set 
            { 
                ptsubsets = value;
                // assign parent to each subset
                for (int i = 0; i < value.Count; i++) ptsubsets[i].Area = this;
            }
        }
        #endregion


        #region Methods
        /// <summary>
        /// Writes the title text formatted with this area's 1-based position in the parent's Areas,
        /// or the count plus one if the area is not in the list. The text starts 50 pixels right of
        /// the left end of the time axis and 3 pixels below Top; only the X of the converted point
        /// is used.
        /// </summary>
        private void drawAreaTitle(Graphics g)
        {
            int num = 1;
            foreach (ChartArea area in ParentTrendControl.Areas)
            {
                if (area == this) break;
                num++;
            }

            YValueTimePoint p = new YValueTimePoint();
            p.IsEmpty = false;
            p.IsPseudo = false;
            if (ParentTrendControl.AutoScaleX)
                p.TimeX = PtSubsets[0].MinTimeX;
            else
                p.TimeX = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin);

            p.YValue = 0;
            Point pos = ((IChartArea)this).PointToGraph(p, 0, 0);
            // For a BinaryArea the position is computed without subset pixel offsets, so the title
            // does not move with them.
            if (this is BinaryArea)
                pos = ((BinaryArea) this).PointToGraphNonOffset(p, 0);

            pos = new Point(pos.X + 50, Top + 3);

            Font diaFont = new Font("Arial", 8);
            Brush c = new SolidBrush(ParentTrendControl.MainXAxisCommonTextsColor);
            g.DrawString(string.Format(ResourceStringsTrendCtrl.IDS_DIAGRAM,num), diaFont, c, pos);
        }

        /// <summary>
        /// Draws horizontal grid lines at every tenth of the Y range of the last subset with
        /// DisplayCurve set, or subset 0 if none is set. The lines run from the start to the end of
        /// the compare window. Only analog areas with DisplayGrids get them.
        /// </summary>
        private void drawHorizontalGrids(Graphics g)
        {
            if (this is AnalogArea && ParentTrendControl.DisplayGrids)
            {
                int subset = 0;
                for (int i = 0; i < PtSubsets.Count; i++)
                {
                    if (PtSubsets[i].DisplayCurve) subset = i;
                }
                double yMin = PtSubsets[subset].AssignedYAxis.Min;
                double yMax = PtSubsets[subset].AssignedYAxis.Max;
                // With Min 0 and Max 100 the step is 10 and lines fall at 10, 20 and so on up to
                // 90; the ends get no line. When Max is not above Min, the first y is not below
                // Max, so nothing is drawn.
                double yDistance = (yMax-yMin)/10;
                

                double y = yMin+yDistance;
                while (y < yMax)
                {
                    YValueTimePoint p1 = new YValueTimePoint();
                    p1.TimeX = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin);
                    p1.YValue = y;
                    YValueTimePoint p2 = new YValueTimePoint();
                    p2.TimeX = ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd); ;
                    p2.YValue = y;
                    Point pt1 = ((IChartArea)this).PointToGraph(p1,subset,0);
                    Point pt2 = ((IChartArea)this).PointToGraph(p2,subset,0);

                    Pen myPen = new Pen(ParentTrendControl.GridLineColor);

                    g.DrawLine(myPen, new Point(pt1.X, pt1.Y), new Point(pt2.X, pt2.Y));
                    y = y + yDistance;
                }
            }
        }

        /// <summary>
        /// Draws one subset's time baseline from the start to the end of its window and records its
        /// pixel length. It then passes the end points and the reused point p to the manual grid
        /// when tickcount is positive, and to the automatic grid otherwise.
        /// </summary>
        private void drawXAxis(Graphics g, int subset, int tickcount, Color color)
        {
            YValueTimePoint p = new YValueTimePoint();
            p.IsEmpty = false;
            p.IsPseudo = false;

            if (XAxisDownState)
            {
                if (this is AnalogArea) p.YValue = PtSubsets[subset].AssignedYAxis.Min;
                else p.YValue = 0;
            }
            else
            {
                p.YValue = 0;
            }

            if (ParentTrendControl.AutoScaleX)
                p.TimeX = PtSubsets[subset].MinTimeX;
            else
                p.TimeX = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin);

            Point startpt = ((IChartArea)this).PointToGraph(p, subset, 0);

            // BinaryArea end points are computed without subset pixel offsets, so the offsets do
            // not shift the baseline.
            if (this is BinaryArea)
                startpt = ((BinaryArea)this).PointToGraphNonOffset(p, subset);

            if (ParentTrendControl.AutoScaleX)
                p.TimeX = PtSubsets[subset].MaxTimeX;
            else
                p.TimeX = ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd);

            Point endpt = ((IChartArea)this).PointToGraph(p, subset, 0);
            if (this is BinaryArea)
                endpt = ((BinaryArea)this).PointToGraphNonOffset(p, subset);

            Pen PenZeroLine = new Pen(new SolidBrush(color));
            g.DrawLine(PenZeroLine, new Point(startpt.X, startpt.Y), new Point(endpt.X, endpt.Y));
            xAxisBaseLineWidth = endpt.X - startpt.X;

            if (tickcount > 0)
            {
                // manual grid
                drawManualXGrid(g, subset, tickcount, startpt, endpt, p, color);
            }
            else
            {
                // auto grid
                drawAutoXGrid(g, subset, startpt, endpt, p, color);
            }
        }

        /// <summary>
        /// Draws tickcount + 1 equally spaced ticks from the start of the window. Each tick gets a
        /// 5-pixel mark, an optional grid line up to Top + MainMarginDistance, and a local
        /// long-time label on every gridDist-th tick. Nothing is drawn left of the first shown Y
        /// axis.
        /// </summary>
        private void drawManualXGrid(Graphics g, int subset, int tickcount, Point startpt, Point endpt, YValueTimePoint Ursprung, Color color)
        {
            // Picks the first Y axis that is shown, through its own subset or a linked one, and
            // anchored left; the index is 0 when none matches. Its PositionX is the left limit for
            // marks and labels.
            int firstYAxisToDraw = 0;
            for (int i = 0; i < yAxisCollection.Count; i++)
            {
                if (yAxisCollection[i].OwnedSubset.DisplayCurve || yAxisCollection[i].AnyLinkedDisplayed)
                {
                    if (!yAxisCollection[i].AnchorRight)
                    {
                        firstYAxisToDraw = i;
                        break;
                    }
                }
            }

            int yPoint = startpt.Y;
            int anchorLeftXPt = endpt.X - startpt.X;

            // The label box is the measured width of an eight-character time text in Arial 8 plus
            // BarGraphClippingTopOffset.
            SizeF fontSize = g.MeasureString("55:55:55", new Font("Arial", 8));
            int clipWidth = (int)fontSize.Width+ BarGraphClippingTopOffset;

            Pen myPen = new Pen(ParentTrendControl.GridLineColor);

            long xwertBereich;
            if (ParentTrendControl.AutoScaleX)
                xwertBereich = PtSubsets[subset].MaxTimeX.Ticks - PtSubsets[subset].MinTimeX.Ticks;
            else
                xwertBereich = ParentTrendControl.MaxTime.Ticks - ParentTrendControl.MinTime.Ticks;

            double delta = 0;
            // This is a long division in whole ticks before the result becomes a double. One hour
            // (36,000,000,000 ticks) over 6 ticks gives 6,000,000,000 ticks, i.e. ten minutes.
            delta = xwertBereich / tickcount;

            DateTime aktGridTimePoint;
            if (ParentTrendControl.AutoScaleX)
                aktGridTimePoint = PtSubsets[subset].MinTimeX;
            else
                aktGridTimePoint = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin);

            int gridDist = 1;

            bool finish = false;
            // Finds the smallest label interval gridDist whose labels fit. The loop sums
            // (tickcount / gridDist - 1) boxes of gridDist * clipWidth each and stops once the sum
            // is below the axis width. For tickcount 10, clipWidth 60 and width 400: gridDist 1
            // gives 540, 2 gives 480, and 3 gives 2 * 180 = 360, which is taken. Once tickcount /
            // gridDist reaches 1 the sum is 0, so the loop ends. An axis no wider than one box
            // keeps gridDist 1.
            if (anchorLeftXPt > clipWidth)
            {
                gridDist = 0;

                while (!finish)
                {
                    gridDist++;
                    int tickWidthSum = 0, xpoint = 0;
                    for (int i = 1; i < tickcount / gridDist; i++)
                    {
                        xpoint = gridDist * clipWidth;
                        tickWidthSum += xpoint;
                    }

                    finish = (tickWidthSum < anchorLeftXPt);
                }
            }

            Brush b = new SolidBrush(color);
            Pen ppen = new Pen(b);

            for (int i = 0; i <= tickcount; i++)
            {
                Ursprung.TimeX = aktGridTimePoint;
                startpt = ((IChartArea)this).PointToGraph(Ursprung, subset, 0);
                // For a BinaryArea the tick Y is forced back to the baseline row from drawXAxis.
                if (this is BinaryArea) startpt.Y = yPoint;

                endpt = startpt;
                endpt.Y += 5;

                if ((startpt.X >= yAxisCollection[firstYAxisToDraw].PositionX))
                    g.DrawLine(ppen, startpt, endpt);

                if (ParentTrendControl.DisplayGrids)
                {
                    endpt.Y = Top + ParentTrendControl.MainMarginDistance;

                    if ((startpt.X >= yAxisCollection[firstYAxisToDraw].PositionX))
                        g.DrawLine(myPen, startpt, endpt);
                }

                // The label box starts BarGraphClippingTopOffset pixels left of the tick and 5
                // pixels below the baseline.
                if ((startpt.X >= yAxisCollection[firstYAxisToDraw].PositionX) && (i % gridDist == 0))
                    g.DrawString(aktGridTimePoint.ToLocalTime().ToLongTimeString(), XAxisScaleFont, b, new Rectangle(startpt.X - BarGraphClippingTopOffset, startpt.Y + 5, clipWidth, 12));


                // Ursprung is the caller's point object, so after the loop its TimeX holds the
                // time of the last tick.
                aktGridTimePoint = aktGridTimePoint.AddTicks((long)delta);
            }
        }

        /// <summary>
        /// Chooses a tick spacing from the window length and the pixel width available. It then
        /// walks minor steps, starting one major step before the first aligned time, until the tick
        /// passes the right end of the axis. Every step draws a 3-pixel minor tick and, with
        /// DisplayGrids, a full-height grid line. Every deltaFactor-th step also draws a bold
        /// 5-pixel tick and a label.
        /// </summary>
        private void drawAutoXGrid(Graphics g, int subset, Point startpt, Point endpt, YValueTimePoint Ursprung, Color color)
        {
            gridTimeLabelTimes = new List<DateTime>();

            
            // The axis ends before the inset limit which ticks are drawn at all. startpt and endpt
            // are then moved inward by FirstLastLabelDistance on each side, and their difference
            // is the width available for labels.
            int mouseCatchBoxStart = startpt.X;
            int mouseCatchBoxEnd = endpt.X;

            // BUGFIX 9.May 2017
            startpt = new Point(startpt.X + this.FirstLastLabelDistance, startpt.Y);
            endpt = new Point(endpt.X - this.FirstLastLabelDistance, endpt.Y);


            int firstYAxisToDraw = 0;
            for (int i = 0; i < yAxisCollection.Count; i++)
            {
                if (yAxisCollection[i].OwnedSubset.DisplayCurve || yAxisCollection[i].AnyLinkedDisplayed)
                {
                    if (!yAxisCollection[i].AnchorRight)
                    {
                        firstYAxisToDraw = i;
                        break;
                    }
                }
            }

            int yPoint = startpt.Y;
            int anchorLeftXPt = endpt.X - startpt.X;

            Pen myPen = new Pen(ParentTrendControl.GridLineColor);

            long xStart;
            DateTime xWertBeginn;
            long xEnde;
            DateTime xWertEnde;
            if (ParentTrendControl.AutoScaleX)
            {
                xStart = PtSubsets[subset].MinTimeX.Ticks;
                xWertBeginn = PtSubsets[subset].MinTimeX;
                xEnde = PtSubsets[subset].MaxTimeX.Ticks;
                xWertEnde = PtSubsets[subset].MaxTimeX;
            }
            else
            {
                xStart = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin).Ticks;
                xWertBeginn = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin);
                xEnde = ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd).Ticks;
                xWertEnde = ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd);
            }

            // Window length in seconds, at 10,000,000 ticks per second. Each branch below rescales
            // it to its own unit.
            double xWertBereich = (xEnde - xStart) / 10000000d;

            int delta = 0;
            double deltaFactorInSeconds = 0;

            TimeRangeLabelType timeRangeType = TimeRangeLabelType.Unknown;

            int sumLinesToDrawMaximum = 8;
            // Each branch's label budget is the axis width divided by (sample label width + width
            // of a three-character spacer), plus one. A 600-pixel axis with a 30-pixel label and a
            // 20-pixel spacer gives 600 / 50 + 1 = 13.
            SizeF tempSizeF = g.MeasureString("_55", new Font("Arial", 8));
            int labelWidthFactor = (int)tempSizeF.Width;

            SizeF fontSize;
            DateTime startTime;

            if (xWertBereich <= 2 * 24 * 60 * 60) // TimeRange maximum two days
            {
                timeRangeType = TimeRangeLabelType.LessEqualTwoDays;
                // In this branch deltaFactorInSeconds is later added with AddMinutes, so it counts
                // minutes between minor ticks.
                deltaFactorInSeconds = 1;
                delta = 2;
                fontSize = g.MeasureString("55:55", new Font("Arial", 8));
                sumLinesToDrawMaximum = (int)(anchorLeftXPt / (fontSize.Width + labelWidthFactor));
                sumLinesToDrawMaximum++;
                
                xWertBereich = xWertBereich / 60d; // set time in minutes

                // Candidate major steps in minutes, paired with their minor steps. The first
                // candidate whose number of whole steps in the window is within the label budget
                // wins.
                int[] deltaValues = new int[] { 2,5,10,20,30,60,120,180,360,720,1440 };
                double[] deltaFactorValues = new double[] { 1d,1d,5d,5d,10d,15d,30d,60d,120d,240d,480d };
                
                double sum = 1;
                delta = 1;

                // If no candidate fits, delta and the minor step stay 1 and startTime stays at
                // xWertBeginn without alignment.
                startTime = xWertBeginn;

                for (int i = 0; i < deltaValues.Length; i++)
                {
                    // sum is the largest multiple of the step not above the window length. A
                    // 360-minute window with budget 13 rejects 2 (180 steps), 5 (72), 10 (36) and
                    // 20 (18), and takes 30 (12 steps) with minor steps of 10 minutes.
                    sum = xWertBereich - (xWertBereich % deltaValues[i]);
                    if ((sum / (double)deltaValues[i]) <= sumLinesToDrawMaximum)
                    {
                        startTime = xWertBeginn.AddMinutes(xWertBereich - sum);
                        // Steps of up to 60 minutes round the minute down to a multiple of the
                        // step and drop the seconds. The rebuilt value has Unspecified kind.
                        if (deltaValues[i] <= 60)
                        {
                            startTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour,
                                                                startTime.Minute - (startTime.Minute % deltaValues[i]), 0);
                        }
                        else
                        {
                            // Longer steps round the hour down to a multiple of step/60 hours and
                            // move on by one step. For 120 minutes, 13:40 becomes 12:00 and then
                            // 14:00. ToUniversalTime treats the Unspecified value as local time.
                            startTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour - (startTime.Hour % (deltaValues[i] / 60)), 0, 0);
                            startTime = startTime.AddHours(deltaValues[i] / 60);
                            startTime = startTime.ToUniversalTime();
                        }

                        deltaFactorInSeconds = deltaFactorValues[i];
                        delta = deltaValues[i];
                        break;
                    }
                }
            }
            else if (xWertBereich <= 61 * 24 * 60 * 60) // max 61 days
            {
                // Windows of up to 61 days use day steps with date labels. Here the minor step is
                // in days, so 0.5 means twelve hours.
                timeRangeType = TimeRangeLabelType.LessEqualSixtyDays;
                deltaFactorInSeconds = 0.5;
                fontSize = g.MeasureString("55.55.5555", new Font("Arial", 8));
                sumLinesToDrawMaximum = (int)(anchorLeftXPt / (fontSize.Width + labelWidthFactor));
                sumLinesToDrawMaximum++;
                xWertBereich = xWertBereich / (double)(24 * 60 * 60); // set time in days
                // deltatmp is days per label. 30 days with budget 13 gives about 2.3, so labels
                // come every 3 days with a tick each day. Above 15 days per label, labels come
                // every 30 days with ticks every 15 days.
                double deltatmp = xWertBereich / (double)sumLinesToDrawMaximum;
                if (deltatmp <= 1)
                {
                    delta = 1;
                    deltaFactorInSeconds = 0.5;
                }
                else if (deltatmp <= 2)
                {
                    delta = 2;
                    deltaFactorInSeconds = 1;
                }
                else if (deltatmp <= 3)
                {
                    delta = 3;
                    deltaFactorInSeconds = 1;
                }
                else if (deltatmp <= 7)
                {
                    delta = 7;
                    deltaFactorInSeconds = 1;
                }
                else if (deltatmp <= 15)
                {
                    delta = 15;
                    deltaFactorInSeconds = 5;
                }
                else
                {
                    delta = 30;
                    deltaFactorInSeconds = 15;
                }

                // The first aligned time is xWertBeginn itself when its own clock fields read
                // midnight. Otherwise it is the following midnight, built with Unspecified kind,
                // which the conversion below treats as local.
                if ((xWertBeginn.Hour == 0) && (xWertBeginn.Minute == 0) && (xWertBeginn.Second == 0))
                    startTime = xWertBeginn;
                else
                {
                    DateTime tmpDateTime = new DateTime(xWertBeginn.Year, xWertBeginn.Month, xWertBeginn.Day, 0, 0, 0);
                    startTime = tmpDateTime.AddDays(1);
                }

                startTime=startTime.ToUniversalTime();

            }
            else // one year
            {
                // Longer windows step in whole months. The window is measured in units of 60 days,
                // and the minor step is later added with AddMonths after a cast to int.
                timeRangeType = TimeRangeLabelType.MoreThanSixtyDays;
                deltaFactorInSeconds = 1;

                fontSize = g.MeasureString("55:55:5555", new Font("Arial", 8));
                sumLinesToDrawMaximum = (int)(anchorLeftXPt / (fontSize.Width + labelWidthFactor));
                sumLinesToDrawMaximum++;

                xWertBereich = xWertBereich / (double)(2 * 30 * 24 * 60 * 60); // set time 
                // About 730 days is 12.2 units; with budget 10 that is 1.2 units per label, giving
                // labels every 2 months and ticks each month. Above 6 units per label, labels come
                // every 24 months with ticks every 8 months.
                double deltatmp = xWertBereich / (double)sumLinesToDrawMaximum;
                if (deltatmp <= 1)
                {
                    delta = 1;
                    deltaFactorInSeconds = 1;
                }
                else if (deltatmp <= 2)
                {
                    delta = 2;
                    deltaFactorInSeconds = 1;
                }
                else if (deltatmp <= 3)
                {
                    delta = 6;
                    deltaFactorInSeconds = 3;
                }
                else if (deltatmp <= 6)
                {
                    delta = 12;
                    deltaFactorInSeconds = 4;
                }
                else
                {
                    delta = 24;
                    deltaFactorInSeconds = 8;
                }

                // Alignment is to the first of a month at midnight. If xWertBeginn already is one,
                // it is converted to local time; otherwise the first of the next month is used
                // with Unspecified kind.
                if ((xWertBeginn.Day == 1) && (xWertBeginn.Hour == 0) && (xWertBeginn.Minute == 0) && (xWertBeginn.Second == 0))
                    startTime = xWertBeginn.ToLocalTime();
                else
                {
                    DateTime tmpDateTime = new DateTime(xWertBeginn.Year, xWertBeginn.Month, 1, 0, 0, 0);
                    startTime = tmpDateTime.AddMonths(1);
                }
            }

            // Stepping back one major step starts the walk before the first aligned time, so minor
            // ticks left of it are drawn too; the X checks skip anything left of the axis. In the
            // month case the end bound also grows by one day.
            switch (timeRangeType)
            {
                case TimeRangeLabelType.LessEqualTwoDays:
                    startTime = startTime.AddMinutes(-delta);
                    break;
                case TimeRangeLabelType.LessEqualSixtyDays:
                    startTime = startTime.AddDays(-delta);
                    break;
                case TimeRangeLabelType.MoreThanSixtyDays:
                    xWertEnde = xWertEnde.AddDays(1d);
                    startTime = startTime.AddMonths(-delta);
                    break;
            }

            int gridCounter = 0;
            // Number of minor steps per label; 30-minute labels with 10-minute ticks give 3.
            // gridCounter starts at 0 and is reset to 1 after each label, so labels fall every
            // deltaFactor steps, the first one on the aligned start.
            int deltaFactor = (int)(delta / deltaFactorInSeconds);
            int lastDrawXPoint = -1;
            int currXPoint = 0;

            Ursprung.TimeX = startTime;
            Brush b = new SolidBrush(color);
            Pen bpen = new Pen(b);

            // The walk ends once the tick position passes the right end of the axis before the
            // inset; the time itself is not compared here.
            while (((IChartArea)this).PointToGraph(Ursprung, subset, this.FirstLastLabelDistance).X <= mouseCatchBoxEnd)
            {
                if (ParentTrendControl.DisplayGrids)
                {
                    startpt = ((IChartArea)this).PointToGraph(Ursprung, subset, this.FirstLastLabelDistance);
                    if (this is BinaryArea) startpt.Y = yPoint;

                    endpt = startpt;
                    endpt.Y = Top + ParentTrendControl.MainMarginDistance;
                    // Grid lines span from Bottom to Top, each less MainMarginDistance.
                    startpt.Y = Bottom - ParentTrendControl.MainMarginDistance;
                    if ((startpt.X >= mouseCatchBoxStart))
                        g.DrawLine(myPen, startpt, endpt);
                }

                startpt = ((IChartArea)this).PointToGraph(Ursprung, subset, this.FirstLastLabelDistance);
                if (this is BinaryArea) startpt.Y = yPoint;
                

                // A major step draws the 5-pixel tick at X, X + 1 and X - 1 to make it bold. This
                // happens only inside the axis and while the tick time is not after the window
                // end.
                if (gridCounter == deltaFactor)
                {
                    gridCounter = 1;
                    endpt = startpt;
                    endpt.Y += 5;

                    if (startpt.X >= mouseCatchBoxStart && startTime<=xWertEnde)
                    {
                        g.DrawLine(bpen, startpt, endpt);
                        startpt.X++;
                        endpt.X++;
                        g.DrawLine(bpen, startpt, endpt);
                        startpt.X -= 2;
                        endpt.X -= 2;
                        g.DrawLine(bpen, startpt, endpt);
                        startpt.X++;
                        endpt.X++;
                    }

                    string aktText = "";
                    switch (timeRangeType)
                    {
                        case TimeRangeLabelType.LessEqualTwoDays:
                            aktText = Ursprung.TimeX.ToLocalTime().ToShortTimeString();
                            break;
                        case TimeRangeLabelType.LessEqualSixtyDays:
                            DateTime ursprungTime = Ursprung.TimeX.ToLocalTime();
                            // For day labels, a tick whose local hour is not 0 is moved by one
                            // hour: back in months before June, forward otherwise. The running
                            // startTime moves with it, so later day ticks keep the shifted clock
                            // position.
                            if (ursprungTime.Hour != 0)
                            {
                                if (ursprungTime.Month < 6)
                                {
                                    Ursprung.TimeX = Ursprung.TimeX.AddHours(-1);
                                    startTime = startTime.AddHours(-1);
                                }
                                else
                                {
                                    Ursprung.TimeX = Ursprung.TimeX.AddHours(1);
                                    startTime = startTime.AddHours(1);
                                }
                            }
                            aktText = Ursprung.TimeX.ToLocalTime().ToShortDateString();
                            break;
                        case TimeRangeLabelType.MoreThanSixtyDays:
                            aktText = Ursprung.TimeX.ToLocalTime().ToShortDateString();
                            break;
                    }

                    if (startpt.X >= mouseCatchBoxStart && startTime <= xWertEnde)
                    {
                        // The label box is centred on the tick using the measured sample width. It
                        // sits 5 pixels below the baseline and is 5 pixels wider than the sample.
                        int xdraw = startpt.X - (int)(fontSize.Width / 2);
                        Rectangle r = new Rectangle(xdraw, startpt.Y + 5, (int)fontSize.Width + 5, 20);
                        g.DrawString(aktText, XAxisScaleFont, b, r);
                        lastDrawXPoint = xdraw + (int)fontSize.Width;
                    }
                }
                else
                {
                    gridCounter++;
                }

                endpt = startpt;
                endpt.Y += 3;
                // Only ticks inside the axis are recorded, and only when not after the window end.
                // Short windows record ticks on a whole local hour and day windows record ticks at
                // local midnight. Month windows record ticks at local 01:00 for a known kind, or
                // at midnight when the kind is Unspecified.
                if (startpt.X >= mouseCatchBoxStart)
                {
                    g.DrawLine(bpen, startpt, endpt);

                    switch (timeRangeType)
                    {
                        case TimeRangeLabelType.LessEqualTwoDays:
                            DateTime dt = Ursprung.TimeX.ToLocalTime();
                            if (dt.Minute == 0)
                                if (Ursprung.TimeX <= xWertEnde)
                                    gridTimeLabelTimes.Add(Ursprung.TimeX);
                            break;
                        case TimeRangeLabelType.LessEqualSixtyDays:
                            if (Ursprung.TimeX.Kind != DateTimeKind.Unspecified)
                            {
                                dt = Ursprung.TimeX.ToLocalTime();
                                if ((dt.Hour == 0) && (dt.Minute == 0)&& (Ursprung.TimeX.ToUniversalTime()<=xWertEnde))
                                    gridTimeLabelTimes.Add(Ursprung.TimeX);
                            }
                            else
                            {
                                if ((Ursprung.TimeX.Hour == 0) && (Ursprung.TimeX.Minute == 0) && (Ursprung.TimeX.ToUniversalTime() <= xWertEnde))
                                    gridTimeLabelTimes.Add(Ursprung.TimeX);
                            }
                            break;
                        case TimeRangeLabelType.MoreThanSixtyDays:
                            if (Ursprung.TimeX.Kind != DateTimeKind.Unspecified)
                            {
                                dt = Ursprung.TimeX.ToLocalTime();
                                if ((dt.Hour == 1) && (dt.Minute == 0) && (Ursprung.TimeX.ToUniversalTime() <= xWertEnde))
                                    gridTimeLabelTimes.Add(Ursprung.TimeX);
                            }
                            else
                            {
                                if ((Ursprung.TimeX.Hour == 0) && (Ursprung.TimeX.Minute == 0) && (Ursprung.TimeX.ToUniversalTime() <= xWertEnde))
                                    gridTimeLabelTimes.Add(Ursprung.TimeX);
                            }
                            break;
                    }
                }

                

                // Advances by one minor step in the branch's unit. Because calendar arithmetic is
                // used, month ticks follow the real month lengths.
                switch (timeRangeType)
                {
                    case TimeRangeLabelType.LessEqualTwoDays:
                        startTime = startTime.AddMinutes(deltaFactorInSeconds);
                        break;
                    case TimeRangeLabelType.LessEqualSixtyDays:
                        startTime = startTime.AddDays(deltaFactorInSeconds);
                        break;
                    case TimeRangeLabelType.MoreThanSixtyDays:
                        startTime = startTime.AddMonths((int)deltaFactorInSeconds);
                        break;
                }

                Ursprung.TimeX = startTime;
           }
        }

        /// <summary>
        /// Records which of the three automatic label schemes drawAutoXGrid chose; Unknown applies
        /// only before that choice.
        /// </summary>
        enum TimeRangeLabelType
        {
            LessEqualTwoDays,
            LessEqualSixtyDays,
            MoreThanSixtyDays,
            Unknown
        }

        /// <summary>
        /// Builds a rounded-rectangle path for the area frame and fills it according to fill: 1 is
        /// a vertical gradient from c1 to c2, 2 is the hatch hs, 3 is a Wave hatch in c1 only, and
        /// other values leave it unfilled. It outlines the path when ShowAreaFrame is set and draws
        /// the title when area titles are enabled.
        /// </summary>
        private void DrawRoundRect(Graphics g, Pen p, int fill, Color c1, Color c2, HatchStyle hs, float X, float Y, float width, float height, float radius)
        {
            // BUGFIX 22.02.2018: Compatibility with LannonexTrend
            if (width > 0)
                width = width - 1;

            if (height > 0)
                height = height - 1;

            // After doubling, radius is the size of each arc's bounding box, i.e. a diameter. It
            // is then reduced until twice that size fits the area height, with a floor of 1.
            // EdgeRadius 10 in a 30-pixel area gives 20, cut to 15.
            radius = radius * 2;
            while ((radius * 2) > Bottom - Top) radius--;
            if (radius <= 0) radius = 1;
            GraphicsPath path = new GraphicsPath();

            // left top corner
            path.AddLine(X + radius, Y, X + width - radius, Y);
            path.AddArc(new Rectangle(new Point((int)(X + width - radius), (int)Y),
                    new Size((int)radius, (int)radius)), 270, 90);
            // right side
            path.AddLine(X + width, Y + radius, X + width, Y + height - radius);
            // right bottom corner
            path.AddArc(new Rectangle(new Point((int)(X + width - radius), (int)(Y + height - radius)),
                    new Size((int)radius, (int)radius)), 360, 90);
            // bottom side
            path.AddLine(X + width - radius, Y + height, X + radius, Y + height);
            // left bottom corner
            path.AddArc(new Rectangle(new Point((int)X, (int)(Y + height - radius)),
                    new Size((int)radius, (int)radius)), 90, 90);
            // left side
            path.AddLine(X, Y + height - radius, X, Y + radius);
            // left top corner
            path.AddArc(new Rectangle(new Point((int)X, (int)Y), new Size((int)radius, (int)radius)), 180, 90);
            path.CloseFigure();

            LinearGradientBrush br = new LinearGradientBrush(path.GetBounds(), c1, c2, 90f, false);
            HatchBrush myHatchBrush = new HatchBrush(hs, c1, c2);

            // The background fill is skipped while printing unless PrintBackground is set; the
            // frame and title are still drawn.
            bool donotPaintBackgroundWhilePrinting = ParentTrendControl.IsPrinting && !ParentTrendControl.PrintBackground;
            if (!donotPaintBackgroundWhilePrinting)
            {
                if (fill == 1) g.FillPath(br, path);
                if (fill == 2) g.FillPath(myHatchBrush, path);
                if (fill == 3)
                {
                    c2 = c1;
                    myHatchBrush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Wave, c1, c2);
                    g.FillPath(myHatchBrush, path);
                }
            }
            

            if(ParentTrendControl.ShowAreaFrame) g.DrawPath(p, path);

            // draw area title
            if (ParentTrendControl.EnableAreaTitles)
                drawAreaTitle(g);

            path.Dispose();
        }

        /// <summary>
        /// Converts the drag rectangle's corners to times for each subset. The zoom is refused with
        /// a message box when any subset's span would be shorter than ZoomTickMin ticks.
        /// </summary>
        private bool checkZoomable(int left, int top, int right, int bot)
        {
            bool ok = true;
            for (int i = 0; i < PtSubsets.Count; i++)
            {
                YValueTimePoint vp1 = ((IChartArea)this).GraphPositionToYT(new Point(left, top), i);
                YValueTimePoint vp2 = ((IChartArea)this).GraphPositionToYT(new Point(right, bot), i);
                if (vp2.TimeX.Ticks - vp1.TimeX.Ticks < ParentTrendControl.ZoomTickMin)
                    ok = false;
            }
            if (!ok)
            {
                MessageBox.Show(null, ResourceStringsTrendCtrl.IDS_TIMERANGE_SHORT, ParentTrendControl.ApplicationText);
            }
            return ok;
        }
        #endregion

        #region Methods inside Ticks
        /// <summary>
        /// Interpolates linearly in ticks and takes the flags from p2. With p1 at 0 ticks and value
        /// 10, p2 at 100 ticks and value 20, and x0 at 25 ticks, the result is 10 + 10 / 100 * 25 =
        /// 12.5. Times outside p1..p2 extrapolate. Equal times give a zero divisor and an infinite
        /// or NaN double.
        /// </summary>
        internal YValueTimePoint GetValueTimePointFromTwoPointsAndTime(YValueTimePoint p1, YValueTimePoint p2, DateTime x0)
        {
            YValueTimePoint vp = new YValueTimePoint();
            vp.IsEmpty = p2.IsEmpty;
            vp.IsPseudo = p2.IsPseudo;

            vp.TimeX = x0;
            vp.YValue = p1.YValue + (p2.YValue - p1.YValue) / (p2.TimeX.Ticks - p1.TimeX.Ticks) * (x0.Ticks - p1.TimeX.Ticks);
            return vp;
        }
        internal DateTime[] MoveIntervalsLeftRight(DateTime beginTimeX, DateTime endTimeX, int leftRightMoveCount, string timeRangeTypeString)
        {
            TimeRangeType timeRangeType = TimeRangeType.FromTo;
           
            
            // The range type is matched against the localized resource strings; any other text
            // falls back to FromTo.
            if (timeRangeTypeString == ResourceStringsTrendCtrl.IDS_FROMTO) timeRangeType = TimeRangeType.FromTo;
            else if (timeRangeTypeString == ResourceStringsTrendCtrl.IDS_DAY) timeRangeType = TimeRangeType.Day;
            else if (timeRangeTypeString == ResourceStringsTrendCtrl.IDS_WEEK) timeRangeType = TimeRangeType.Week;
            else if (timeRangeTypeString == ResourceStringsTrendCtrl.IDS_MONTH) timeRangeType = TimeRangeType.Month;
            else if (timeRangeTypeString == ResourceStringsTrendCtrl.IDS_YEAR) timeRangeType = TimeRangeType.Year;
            else timeRangeType = TimeRangeType.FromTo;

            if(timeRangeType == TimeRangeType.FromTo)
            {
                // FromTo shifts the window by whole window lengths. 08:00 to 10:00 with a count of
                // 1 becomes 10:00 to 12:00, and a count of -1 becomes 06:00 to 08:00.
                long range = endTimeX.Ticks - beginTimeX.Ticks;
                beginTimeX = beginTimeX.AddTicks(range * leftRightMoveCount);
                endTimeX = beginTimeX.AddTicks(range);
            }
            if (timeRangeType == TimeRangeType.Day)
            {
                // Day, Week, Month and Year first reset the start to midnight of its date and then
                // step by the count in that unit.
                beginTimeX = beginTimeX.Date.AddDays(leftRightMoveCount);
                endTimeX = beginTimeX.AddDays(1);
            }
            if (timeRangeType == TimeRangeType.Week)
            {
                beginTimeX = beginTimeX.Date.AddDays(leftRightMoveCount * 7);
                endTimeX = beginTimeX.AddDays(7);
            }
            if (timeRangeType == TimeRangeType.Month)
            {
                beginTimeX = beginTimeX.Date.AddMonths(leftRightMoveCount);
                // A month window is always 31 days plus one hour long, whatever the calendar
                // month's length.
                endTimeX = beginTimeX.AddDays(31).AddHours(1);
            }
            if (timeRangeType == TimeRangeType.Year)
            {
                beginTimeX = beginTimeX.Date.AddYears(leftRightMoveCount);
                endTimeX = beginTimeX.AddYears(1);
            }
            // Rounds both ends to the nearest minute: 10:15:45 becomes 10:16:00 and 10:15:20
            // becomes 10:15:00.
            if (beginTimeX.Second >= 30)
                beginTimeX = beginTimeX.AddSeconds(60 - beginTimeX.Second);
            if (beginTimeX.Second > 0 && beginTimeX.Second < 30)
                beginTimeX = beginTimeX.AddSeconds(-beginTimeX.Second);
            if (endTimeX.Second >= 30)
                endTimeX = endTimeX.AddSeconds(60 - endTimeX.Second);
            if (endTimeX.Second > 0 && endTimeX.Second < 30)
                endTimeX = endTimeX.AddSeconds(-endTimeX.Second);
            // ToLocalTime treats Unspecified values as UTC and leaves Local values as they are.
            beginTimeX = beginTimeX.ToLocalTime();
            endTimeX = endTimeX.ToLocalTime();

            // The result becomes this area's compare window; the parent's MinTime and MaxTime are
            // not touched.
            this.CompareBeginTime = beginTimeX;
            this.CompareEndTime = endTimeX;

            return new DateTime[] { beginTimeX, endTimeX };
        }

        /// <summary>
        /// Maps a pixel X to a time linearly across the plot width. With DistanceLeft 60,
        /// EdgeRadius 0, Width 660 and DistanceRight 0, the plot is 600 pixels. With a one-hour
        /// range, X 360 is 300 pixels in, giving 18,000,000,000 ticks, i.e. 30 minutes after the
        /// start. Pixels outside the plot give times outside the window; nothing is clamped.
        /// </summary>
        internal DateTime GetTimeByPointXValue(int ptx, int subset)
        {
            // normalize to width beginning at DistanceLeft
            int x = ptx - DistanceLeft - EdgeRadius;
            long range;
            if (ParentTrendControl.AutoScaleX)
                range = PtSubsets[subset].MaxTimeX.Ticks - PtSubsets[subset].MinTimeX.Ticks;
            else
                range = ParentTrendControl.MaxTime.Ticks - ParentTrendControl.MinTime.Ticks;

            int right = ParentTrendControl.Width - DistanceRight;
            int left = DistanceLeft + EdgeRadius;
            int xrange = right - left;
            long ticksx;
            // A plot with no width maps every X to the start of the window.
            if (xrange > 0)
                ticksx = x * range / xrange;
            else
                ticksx = 0;
            DateTime res;
            if (ParentTrendControl.AutoScaleX)
                res = PtSubsets[subset].MinTimeX.AddTicks(ticksx);
            else
                res = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin).AddTicks(ticksx);
            return res;
        }
        /// <summary>
        /// Inverse of GetTimeByPointXValue. The plot is narrowed by firstLastLabelDistance on both
        /// sides, and the time is placed proportionally inside it, then moved right by the inset,
        /// EdgeRadius and DistanceLeft.
        /// </summary>
        internal int GetXValueByTime(DateTime ytt, int sub, int firstLastLabelDistance=0)
        {
            DateTime xWertEnde;
            DateTime xWertBeginn;
            if (ParentTrendControl.AutoScaleX)
            {
                xWertEnde = PtSubsets[sub].MaxTimeX;
                xWertBeginn = PtSubsets[sub].MinTimeX;
            }
            else
            {
                xWertEnde = ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd);
                xWertBeginn = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin);
            }

            long range = xWertEnde.Ticks - xWertBeginn.Ticks;

            long x = ytt.Ticks - xWertBeginn.Ticks;
            double xw;
            if (range > 0)
            {
                // The product and division are long arithmetic, so the pixel offset is truncated
                // before it becomes a double. Thirty minutes in a one-hour range across 600 pixels
                // gives 300.
                xw = x * (ParentTrendControl.Width - DistanceRight - EdgeRadius - DistanceLeft- (2*firstLastLabelDistance)) / range;
                xw += firstLastLabelDistance;
            }
            else
            {
                // An empty or reversed range puts every time at the left edge of the plot.
                xw = 0;
            }
            xw = xw + EdgeRadius;
            xw = xw + DistanceLeft;
            return (int)xw;
        }

        #endregion

        #region Drawing Functions

        // draw the whole area anew with axis, outer frame and title
        internal void Draw(Graphics g, Color fc1, Color fc2, HatchStyle fm, int fs)
        {
            // The outer clip is the control's client area cut to the area range height, so drawing
            // cannot reach the toolbar below.
            ClippingRectangle = ParentTrendControl.ClientRectangle;
            ClippingRectangle.Height = ParentTrendControl.AreaRangeAndToolBar;
            ClipRegion = new Region(ClippingRectangle);
            g.SetClip(ClipRegion, CombineMode.Replace);

            // verrundetes Rechteck zeichnen
            DrawRoundRect(g, Pens.Blue, fs, fc1, fc2, fm, ClippingRectangle.X, ClippingRectangle.Y + Top, ClippingRectangle.Width, Bottom - Top, ParentTrendControl.EdgeRadius);
            
            // draw horizontal grids
            if (ParentTrendControl.DrawHorizontalGrid)
                drawHorizontalGrids(g);

            // X-Achsen zeichnen
            drawAllXAxis(g);

            // Y-Achsen zeichnen
            drawAllYAxis(g);

            int maxOffsetY = 0;
            if (this is BinaryArea)
            {
                // maxOffsetY is the largest subset pixel offset of a BinaryArea and stays 0 for
                // other areas. It raises the top of the curve clip while the bottom stays at
                // Bottom - EdgeRadius.
                int[] offsets = ((BinaryArea)this).SubsetPixelOffsets;
                for (int i = 0; i < offsets.Length; i++)
                {
                    if (maxOffsetY < offsets[i])
                        maxOffsetY = offsets[i];
                }
            }

            if (this is AnalogArea && ((AnalogArea)this).DrawBargraphEnabled)
            {
                // The plot clip spans from DistanceLeft + EdgeRadius to one pixel past Width -
                // DistanceRight. For bargraphs its top is raised by BarGraphClippingTopOffset.
                Rectangle r = new Rectangle(ClippingRectangle.Left + DistanceLeft + EdgeRadius,
                    Top - BarGraphClippingTopOffset + EdgeRadius - maxOffsetY,                        
                    ClippingRectangle.Width - DistanceLeft - DistanceRight - EdgeRadius + 1,
                    Bottom - (Top- BarGraphClippingTopOffset) - 2 * EdgeRadius + maxOffsetY);
                ClipRegion = new Region(r);
            }
            else
            {
                Rectangle r = new Rectangle(ClippingRectangle.Left + DistanceLeft + EdgeRadius,
                    Top + EdgeRadius - maxOffsetY,
                    ClippingRectangle.Width - DistanceLeft - DistanceRight - EdgeRadius + 1,
                    Bottom - Top - 2 * EdgeRadius + maxOffsetY);
                ClipRegion = new Region(r);
            }  
            g.SetClip(ClipRegion, CombineMode.Replace);

            // Fresh arrays sized to the subset count start with null entries.
            // createBargraphCatchRectangleInfos skips subsets whose entry is still null.
            if (this is AnalogArea)
            {
                ((AnalogArea)this).BarGraphRectanglesEachSubset = new List<Rectangle>[PtSubsets.Count];
                ((AnalogArea)this).BarGraphValuesEachSubset = new List<YValueTimePoint>[PtSubsets.Count];
            }

            // Kurven zeichnen
            drawCurves(g);

            // calculate mouseCatchInfos for all subsets in stacked bargraphs if this is analog area
            if (this is AnalogArea)
            {
                createBargraphCatchRectangleInfos();
            }

            


            // draw limits
            if (this is AnalogArea)
            {
                for (int i = 0; i < PtSubsets.Count; i++)
                {
                    if (PtSubsets[i].DisplayCurve) ((AnalogArea)this).DrawLimits(g, i);
                }
            }

            // draw modal object, overlay points symbol
            ClipRegion = new Region(ClippingRectangle);
            g.SetClip(ClipRegion, CombineMode.Replace);
            
            ((IChartArea)this).DrawSpecial(g);
        }

        /// <summary>
        /// Builds one hit rectangle per bar index by merging every subset's bar at that index. The
        /// rectangle takes the smallest Top, the largest Bottom, the first positive Left and the
        /// last positive Right. For example, bars spanning X 100 to 105, Y 50 to 90 and X 105 to
        /// 110, Y 30 to 90 give (100, 30, 10, 60).
        /// </summary>
        private void createBargraphCatchRectangleInfos()
        {
            List<Rectangle>[] barRectangles = ((AnalogArea)this).BarGraphRectanglesEachSubset;
            List<YValueTimePoint>[] barValues = ((AnalogArea)this).BarGraphValuesEachSubset;
            BargraphCatchRectangleInfos = new List<BargraphMouseRectangleValues>();
            // The bar count comes from the first subset that has a list. If no subset has one, the
            // method returns with the list left empty.
            int num = -1;
            for (int i = 0; i < barRectangles.Length; i++)
                if (barRectangles[i]!=null)
                {
                    num = barRectangles[i].Count;
                    break;
                }
            if (num < 0)
                return; // no x values to store in
            for (int j = 0; j < num; j++)
            {
                BargraphMouseRectangleValues s = new BargraphMouseRectangleValues();
                s.BargraphValues = new YValueTimePoint[ptsubsets.Count];
                int xLeft = 0;
                int yTop = 0;
                int xRight = 0;
                int xWidth = 0;
                int yHeight = 0;
                int max = 0;
                int min = 0;
                // min and max start from the first subset with a non-empty bar at this index.
                for (int k = 0; k < barRectangles.Length; k++)
                    if (barRectangles[k] != null && !barRectangles[k][j].IsEmpty)
                    {
                        max = barRectangles[k][j].Bottom;
                        min = barRectangles[k][j].Top;
                        break;
                    }
                for (int i = 0; i < ptsubsets.Count; i++)
                {
                    if (barRectangles[i] != null && j < barRectangles[i].Count)
                    {
                        if (!barRectangles[i][j].IsEmpty)
                        {
                            if (barRectangles[i][j].Bottom > max)
                            {
                                max = barRectangles[i][j].Bottom; 
                                // A bottom that raises max is capped at 20 pixels above Bottom.
                                if (max > Bottom-20)
                                    max = Bottom-20;
                                    
                            }
                            if (barRectangles[i][j].Top < min) 
                                min = barRectangles[i][j].Top;
                        }
                        // xLeft keeps the first positive left edge, while xRight is overwritten by
                        // every later positive right edge.
                        if(xLeft==0 && barRectangles[i][j].Left>0) 
                            xLeft = barRectangles[i][j].Left;
                        if(barRectangles[i][j].Right>0)
                            xRight = barRectangles[i][j].Right;
                        s.BargraphValues[i] = barValues[i][j];
                    }
                    
                }
                xWidth = xRight-xLeft;
                yTop = min;
                yHeight = max - yTop;

                s.MouseCatchRectangle = new Rectangle(xLeft, yTop, xWidth, yHeight);
                BargraphCatchRectangleInfos.Add(s);
            }
        }

        /// <summary>
        /// Draws the X axis of every subset whose XAxisVisible is set, using CountScalesX to choose
        /// between the manual and automatic grid.
        /// </summary>
        private void drawAllXAxis(Graphics g) // steht in unbedingtem Zusammenhang mit xScale
        {
            for (int i = 0; i < PtSubsets.Count; i++)
            {
                if (PtSubsets[i].XAxisVisible)
                {
                    try
                    {
                        drawXAxis(g, i, CountScalesX, ParentTrendControl.MainXAxisCommonTextsColor);
                    }
                    catch
                    {
                        // Any exception while drawing an axis undoes one zoom step if the area is
                        // zoomed; otherwise it is dropped.
                        if (ZoomStack.Count > 0) Unzoom();
                    }
                }
            }
        }

        private void drawAllYAxis(Graphics g) // steht in unbedingtem Zusammenhang damit yScale
        {
            // first center ZeroLine
            if (this is AnalogArea && ((AnalogArea)this).DrawBargraphEnabled && (!this.ParentTrendControl.StackedBargraphs))
            {
                ((AnalogArea)(this)).CenterZeroY();
                if(ParentTrendControl.ResumeAnalogYAxis)
                    ((AnalogArea)(this)).CalculateMinMaxLinkedYAxis();
            }

            // then draw
            for (int i = 0; i < PtSubsets.Count; i++)
            {
                bool draw = false;

                if((PtSubsets[i].YAxisVisible && !ParentTrendControl.UseSpecialYAxisStyle))
                {
                    draw = true;
                }
                else if (ParentTrendControl.UseSpecialYAxisStyle)
                {
                    bool isFacetOrAnalyzerMode = (this is BinaryArea && (((BinaryArea)this).DualStateDrawMode == DualStateDrawMode.Facet
                        || ((BinaryArea)this).DualStateDrawMode == DualStateDrawMode.Analyzer));

                    
                    // In the special style an axis is drawn when it is visible and one of these
                    // holds: the area is in Facet or Analyzer mode, the subset's curve is
                    // displayed, or the axis has linked axes of which one is displayed.
                    if (PtSubsets[i].YAxisVisible && (((!(!isFacetOrAnalyzerMode && !PtSubsets[i].DisplayCurve)) || PtSubsets[i].AssignedYAxis.LinkedYAxisList.Count > 0)))
                    {
                        if (PtSubsets[i].DisplayCurve || PtSubsets[i].AssignedYAxis.AnyLinkedDisplayed ||
                            isFacetOrAnalyzerMode)
                        {
                            draw = true;
                        }
                    }

                }

                if (draw)
                {
                    try
                    {
                        ((IChartArea)this).DrawSubsetYAxis(g, i, CountScalesY);
                    }
                    catch (Exception ex)
                    {
                        var exs = ex.Message; // just a breakpoint
                        // A failure while drawing a Y axis undoes one zoom step when the area is
                        // zoomed.
                        if (ZoomStack.Count > 0) Unzoom();
                    }
                }
            }
        }

        /// <summary>
        /// Stacked bargraph bookkeeping is reset once before any subset is drawn. A subset is then
        /// drawn when it has points and passes the style rules below.
        /// </summary>
        private void drawCurves(Graphics g) // brauche die X-Achsen werte
        {
            if (this is AnalogArea && ((AnalogArea)this).DrawBargraphEnabled && ParentTrendControl.StackedBargraphs)
                    ((AnalogArea)this).InitializeBarGraphSubsetTimePointInfos();


            for (int i = 0; i < PtSubsets.Count; i++)
            {
                if (PtSubsets[i].PointArray.Count > 0)
                {
                    bool draw = false;
                    // In the special style only displayed subsets are drawn. A single point is
                    // enough for a bargraph area; line curves in analog and other areas need at
                    // least two.
                    if (ParentTrendControl.UseSpecialYAxisStyle)
                    {
                        if ((this is AnalogArea && !((AnalogArea)this).DrawBargraphEnabled))
                        {
                            if (PtSubsets[i].PointArray.Count > 1 && PtSubsets[i].DisplayCurve)
                            {
                                draw = true;
                            }
                        }
                        else if (this is AnalogArea && ((AnalogArea)this).DrawBargraphEnabled)
                        {
                            if (PtSubsets[i].PointArray.Count >= 1 && PtSubsets[i].DisplayCurve)
                            {
                                draw = true;
                            }
                        }
                        else
                        {
                            if (PtSubsets[i].PointArray.Count > 1 && PtSubsets[i].DisplayCurve)
                            {
                                draw = true;
                            }
                        }
                    }
                    else
                    {
                        // Without the special style, DisplayCurve is not checked and any subset
                        // with two or more points is drawn.
                        if (PtSubsets[i].PointArray.Count > 1)
                        {
                            draw = true;
                        }
                    }

                    if (draw)
                    {
                        ((IChartArea)this).DrawCurve(g, i);
                    }
                    }
            }
        }

       

        #endregion

        #region Shapes and widgets

        /// <summary>
        /// Marks a point with a black circle plus a diagonal cross centred on it.
        /// </summary>
        internal void DrawMarker(Graphics g, int x, int y)
        {
            Circle c = new Circle();
            c.Draw(g, Pens.Black, x, y);
            CrossDiagonal cd = new CrossDiagonal();
            cd.Draw(g, Pens.Black, x, y);
        }

        /// <summary>
        /// Draws the subset's chosen symbol in its curve colour, or in ControlDark for the disabled
        /// state. Unknown symbol types fall back to a circle.
        /// </summary>
        internal void DrawWidget(Graphics g, int subset, int x, int y, bool drawDisabledState = false)
        {
            Color aktColor = PtSubsets[subset].CurveColor;
            if (drawDisabledState)
                aktColor = Color.FromKnownColor(KnownColor.ControlDark);
            Pen pp = new Pen(aktColor);
            Widget w;
            switch (PtSubsets[subset].Widget)
            {
                case WidgetTypes.Circle: w = new Circle(); break;
                case WidgetTypes.Quadrat: w = new Square(); break;
                case WidgetTypes.TriangleUp: w = new TriangleUp(); break;
                case WidgetTypes.TriangleDown: w = new TriangleDown(); break;
                case WidgetTypes.CrossHV: w = new CrossHV(); break;
                case WidgetTypes.CrossDiagonal: w = new CrossDiagonal(); break;
                case WidgetTypes.Diamond: w = new Diamond(); break;
                case WidgetTypes.Star: w = new Star(); break;
                case WidgetTypes.Asterisk: w = new Asterisk(); break;
                case WidgetTypes.Rhomb: w = new Rhomb(); break;
                default: w = new Circle(); break;
            }
            w.Draw(g, pp, x, y);
        }

        /// <summary>
        /// Reads point 0 before the loop, so the subset needs at least one point. Walking the
        /// points in order, it draws the subset's symbol when a point lies at least
        /// WidgetDistanceMin pixels right of the last symbol position, and a marker otherwise when
        /// PointsVisible is set. It returns the number of symbols drawn inside the compare window.
        /// </summary>
        internal int DrawPoints(Graphics g, int subset, int yOffset)
        {
            int numPts = 0;
            int xPos = 0;
            int diaWidth = ParentTrendControl.WidgetDistanceMin;
            YValueTimePoint ytp = PtSubsets[subset].GetPointByIndex(0);
            Point pos = ((IChartArea)this).PointToGraph(ytp, subset, 0);
            xPos = pos.X;

            if (PtSubsets[subset].WidgetsOn)
            {
                for (int j = 0; j < PtSubsets[subset].PointArray.Count; j++)
                {
                    YValueTimePoint yt = new YValueTimePoint();
                    yt = PtSubsets[subset].GetPointByIndex(j);

                    // The end bound is the parent's MaxTime in local time, or the third time
                    // picker value when the time dialog exists. It is rebuilt as a Local value
                    // with seconds precision.
                    DateTime time = ParentTrendControl.MaxTime.ToLocalTime();
                    if (ParentTrendControl.TimeSettingsDialog != null)
                        time = ParentTrendControl.TimeSettingsDialog.GetTimePickerTimes()[2];
                    DateTime endTime = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, DateTimeKind.Local);

                    // The walk stops at the first point after the end bound, unless the control
                    // has a compare area.
                    if (yt.TimeX > endTime && !ParentTrendControl.HasCompareArea)
                    {
                        break;
                    }

                    Point pt = ((IChartArea)this).PointToGraph(yt, subset, 0);
                    // With a 10-pixel minimum and points at X 100, 104 and 112, symbols go at 100
                    // and 112 and a marker at 104. Empty points still move xPos without drawing a
                    // symbol.
                    if (pt.X - xPos >= diaWidth || j == 0)
                    {
                        xPos = pt.X;
                        if (ParentTrendControl.AllWidgetsEnable && !yt.IsEmpty)
                        {
                            DrawWidget(g, subset, pt.X, pt.Y - yOffset);
                            // Only symbols whose time lies inside this area's shifted window are
                            // counted.
                            if(yt.TimeX >= ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin) 
                                && yt.TimeX <= ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd))
                                numPts++;
                        }
                    }
                    else
                    {
                        if (ParentTrendControl.PointsVisible) DrawMarker(g, pt.X, pt.Y - yOffset);
                    }
                }
            }
            return numPts;
        }
        #endregion


        #region Add / Remove subsets with their own axis
        /// <summary>
        /// Adds a new temporary subset with a new axis
        /// </summary>
        internal void AddNewSubset(bool showInTrendConfigurationAndLegend=true)
        {
            // The new subset gets its own YAxis and is appended after the existing subsets.
            CurveSubset newsub = new CurveSubset(this);
            newsub.AssignedYAxis = new YAxis(this, newsub);
            PtSubsets.Add(newsub);
            newsub.ShowInTrendConfigurationAndLegend = showInTrendConfigurationAndLegend;
            
            // The list is never empty after the Add, so the new subset always starts with the
            // Circle symbol.
            if (PtSubsets.Count > 0)
                PtSubsets[PtSubsets.Count-1].Widget = WidgetTypes.Circle;

            if (this is BinaryArea)
            {
                int[] newOffsets = ((BinaryArea)this).SubsetPixelOffsets;
                // With no offsets yet, offsets are built for all subsets as multiples of
                // AutoOffsetSubsetDistance. Otherwise the array grows by one entry that is the
                // last offset plus the distance, so with a distance of 20, [20, 40] becomes [20,
                // 40, 60].
                if (newOffsets.Length == 0)
                {
                    newOffsets = new int[PtSubsets.Count];
                    for (int i = 0; i < PtSubsets.Count; i++)
                    {
                        newOffsets[i] = (i+1) * ((BinaryArea)this).AutoOffsetSubsetDistance;
                    }
                }
                else
                {
                    int[] grownOffsets = new int[newOffsets.Length + 1];
                    for (int i = 0; i < newOffsets.Length; i++)
                    {
                        grownOffsets[i] = newOffsets[i];
                    }
                    grownOffsets[grownOffsets.Length - 1] = grownOffsets[grownOffsets.Length - 2] + ((BinaryArea)this).AutoOffsetSubsetDistance;
                    newOffsets = grownOffsets;
                }

                ((BinaryArea)this).SubsetPixelOffsets = newOffsets;
            }
        }
        #endregion

        #region Zooming functions
        /// <summary>
        /// Pushes a snapshot of the current time window, compare window and per-subset ranges.
        /// </summary>
        internal void StoreExtremesToStack()
        {            
            ExtremesStorage[] ptext = GetActualConfiguration();
            ZoomStack.Add(ptext);
        }
        /// <summary>
        /// Pops the newest snapshot and restores it, so the stack must not be empty. The parent and
        /// compare times come from element 0. The per-subset ranges are restored by index, which
        /// requires the snapshot to have an element for every current subset.
        /// </summary>
        internal void RemoveExtremesFromStack()
        {
            ExtremesStorage[] ptext = ZoomStack[ZoomStack.Count - 1];
            ZoomStack.RemoveAt(ZoomStack.Count - 1);
            if (ptext.Length > 0)
            {
                ParentTrendControl.MaxTime = ptext[0].MaxTime;
                ParentTrendControl.MinTime = ptext[0].MinTime;
                CompareBeginTime = ptext[0].CompareTimeBegin;
                CompareEndTime = ptext[0].CompareTimeEnd;

                for (int i = 0; i < PtSubsets.Count; i++)
                {
                    PtSubsets[i].MaxTimeX = ptext[i].MaxX;
                    PtSubsets[i].MinTimeX = ptext[i].MinX;
                    PtSubsets[i].AssignedYAxis.Max = ptext[i].MaxY;
                    PtSubsets[i].AssignedYAxis.Min = ptext[i].MinY;
                }
                // The time dialog's pickers are synced: a compare area updates only its compare
                // pickers, while other areas also restore the range type combo.
                if (ParentTrendControl.timeSettingsDialog != null)
                {
                    if (this.IsCompareArea)
                    {
                        ParentTrendControl.timeSettingsDialog.SetTimePickerCompareAreaTimesUTCLocalFromTo(ptext[0].CompareTimeBegin, ptext[0].CompareTimeEnd);
                    }
                    else
                    {
                        ParentTrendControl.timeSettingsDialog.SetTimePickerTimesUTCLocalFromTo(ptext[0].MinTime, ptext[0].MaxTime);
                        ParentTrendControl.timeSettingsDialog.ComboBoxTimeRangeTypeSelectedIndex = ptext[0].RangeComboIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Discards all snapshots without restoring any, and disables the zoom-out and
        /// original-zoom controls.
        /// </summary>
        internal void ClearZoomStackOnly()
        {
            ZoomStack = new List<ExtremesStorage[]>();
            if (ParentTrendControl.timeSettingsDialog != null)
            {
                ParentTrendControl.timeSettingsDialog.SetZoomOutEnabled(false);
                ParentTrendControl.timeSettingsDialog.SetZoomOriginalEnabled(false);
            }
            ParentTrendControl.menuItemZoomOut.Enabled = false;
            ParentTrendControl.menuItemOriginalZoom.Enabled = false;
        }
        /// <summary>
        /// Zooms to the dragged pixel rectangle when checkZoomable allows it. The rectangle is
        /// drawn directly on the control either way. A successful zoom first stores the current
        /// state through the parent, then sets the new time window and Y bounds, keeps the compare
        /// area's offset to the main area, and raises the zoom change.
        /// </summary>
        internal void Zoom(int left, int top, int right, int bot)
        {
            if (checkZoomable(left, top, right, bot))
            {
                if (ParentTrendControl.timeSettingsDialog != null)
                {
                    ParentTrendControl.timeSettingsDialog.SetZoomOutEnabled(true);
                    ParentTrendControl.timeSettingsDialog.SetZoomOriginalEnabled(true);
                }
                ParentTrendControl.menuItemZoomOut.Enabled = true;
                ParentTrendControl.menuItemOriginalZoom.Enabled = true;
                ParentTrendControl.StoreExtremesToStack();
                Graphics g = ParentTrendControl.CreateGraphics();
                g.DrawRectangle(Pens.Bisque, left, top, right - left, bot - top);

                double[] maxY = new double[ptsubsets.Count];
                double[] minY = new double[ptsubsets.Count];

                YValueTimePoint vp1, vp2;
                long areaCompareBeginDiffTicksMaxMin = 0;
                long areaCompareeEndDiffTicksMaxMin = 0;
                

                // Without AutoScaleX the parent window is set from the rectangle's X ends using
                // subset 0. A compare area converts through Areas[0], so the window is expressed
                // in the main area's time base.
                if(!ParentTrendControl.AutoScaleX)
                {
                    if (IsCompareArea)
                    {
                        ChartArea mainArea = (ChartArea)ParentTrendControl.Areas[0];
                        DateTime zoomStart = mainArea.GetTimeByPointXValue(left, 0);
                        DateTime zoomEnd = mainArea.GetTimeByPointXValue(right, 0);
                        ParentTrendControl.MinTime = zoomStart;
                        ParentTrendControl.MaxTime = zoomEnd;
                    }
                    else
                    {
                        DateTime zoomStart = GetTimeByPointXValue(left, 0);
                        DateTime zoomEnd = GetTimeByPointXValue(right, 0);
                        ParentTrendControl.MinTime = zoomStart;
                        ParentTrendControl.MaxTime = zoomEnd;
                        
                    }
                }

                // With AutoScaleX each subset instead gets its own time range from the corners.
                for (int i = 0; i < PtSubsets.Count; i++)
                {
                    vp1 = ((IChartArea)this).GraphPositionToYT(new Point(left, top), i);
                    vp2 = ((IChartArea)this).GraphPositionToYT(new Point(right, bot), i);
                    if (ParentTrendControl.AutoScaleX)
                    {
                        PtSubsets[i].MinTimeX = vp1.TimeX;
                        PtSubsets[i].MaxTimeX = vp2.TimeX;
                    }

                    // maxY takes the bottom-corner value and minY the top-corner value.
                    maxY[i] = vp2.YValue;
                    minY[i] = vp1.YValue;

                    YAxis ypos = PtSubsets[i].AssignedYAxis;
                    if (ypos.ScaleType == YScaleType.Manual)
                    {
                        // For a manually scaled axis, a top-corner value above the axis Max is
                        // replaced by Max, and a bottom-corner value below Min is replaced by Min.
                        if (vp1.YValue > ypos.Max) minY[i] = ypos.Max;
                        if (vp2.YValue < ypos.Min) maxY[i] = ypos.Min;
                    }
                }
                // Each axis receives Min from maxY and Max from minY, pairing axis i with subset
                // i, so YAxisCollection must not have more entries than PtSubsets.
                for (int i = 0; i < YAxisCollection.Count; i++)
                {
                    YAxisCollection[i].Min = maxY[i];
                    YAxisCollection[i].Max = minY[i];
                }

                // compare area
                if (this.IsCompareArea)
                {
                    ChartArea mainArea = (ChartArea)ParentTrendControl.Areas[0];
                    for (int i = 0; i < mainArea.YAxisCollection.Count; i++)
                    {
                        mainArea.YAxisCollection[i].Min = maxY[i];
                        mainArea.YAxisCollection[i].Max = minY[i];
                    }
                }
                else
                {
                    if (ParentTrendControl.Areas.Length > 1)
                    {
                        if (((ChartArea)ParentTrendControl.Areas[1]).IsCompareArea)
                        {
                            ChartArea compArea = (ChartArea)ParentTrendControl.Areas[1];
                            for (int i = 0; i < compArea.YAxisCollection.Count; i++)
                            {
                                compArea.YAxisCollection[i].Min = maxY[i];
                                compArea.YAxisCollection[i].Max = minY[i];
                            }
                        }
                    }
                }

                // calculate areaCompareDiffTicks
                // time zero of performing area
                areaCompareBeginDiffTicksMaxMin = ParentTrendControl.MinTime.Ticks - CompareBeginTime.ToUniversalTime().Ticks;
                areaCompareeEndDiffTicksMaxMin = CompareEndTime.ToUniversalTime().Ticks - ParentTrendControl.MaxTime.Ticks;

                if (IsCompareArea)
                {
                    // time zero of performing area
                    ChartArea mainArea = (ChartArea)ParentTrendControl.Areas[0];
                    areaCompareBeginDiffTicksMaxMin = ParentTrendControl.MinTime.Ticks - mainArea.CompareBeginTime.ToUniversalTime().Ticks;
                    areaCompareeEndDiffTicksMaxMin = mainArea.CompareEndTime.ToUniversalTime().Ticks - ParentTrendControl.MaxTime.Ticks;
                }


                ChartArea compareArea = null;
                DateTime compareBeginStart = DateTime.MinValue;
                DateTime compareEndStart = DateTime.MaxValue;
                // Every area's compare window is reset to the new window, after the compare area's
                // previous window is remembered.
                foreach (ChartArea area in ParentTrendControl.Areas)
                {
                    if (area.IsCompareArea)
                    {
                        compareArea = area;
                        compareBeginStart = area.CompareBeginTime;
                        compareEndStart = area.CompareEndTime;
                    }

                    area.CompareBeginTime = ParentTrendControl.MinTime.ToLocalTime();
                    area.CompareEndTime = ParentTrendControl.MaxTime.ToLocalTime();

                }

                if (ParentTrendControl.timeSettingsDialog != null)
                    ParentTrendControl.timeSettingsDialog.SetTimePickerTimesUTCLocalFromTo(ParentTrendControl.MinTime, ParentTrendControl.MaxTime);

                // set compare area times and tstm
                if (compareArea != null)
                {
                    // Example: main 08:00 to 10:00 and compare area the previous day 08:00 to
                    // 10:00. A zoom to 08:30 to 09:00 gives differences of 30 and 60 minutes, so
                    // the compare area becomes the previous day 08:30 to 09:00.
                    compareArea.CompareBeginTime = compareBeginStart.AddTicks(areaCompareBeginDiffTicksMaxMin);
                    compareArea.CompareEndTime = compareEndStart.AddTicks(-areaCompareeEndDiffTicksMaxMin);
                    if (ParentTrendControl.timeSettingsDialog != null)
                        ParentTrendControl.timeSettingsDialog.SetTimePickerCompareAreaTimesUTCLocalFromTo(compareArea.CompareBeginTime, compareArea.CompareEndTime);
                }

                ParentTrendControl.LaunchOnZoomChange();
            }
            else
            {
                // A refused zoom only draws the selection rectangle; checkZoomable has already
                // shown its message.
                Graphics g = ParentTrendControl.CreateGraphics();

                g.DrawRectangle(Pens.Bisque, left, top, right - left, bot - top);
            }
        }
        /// <summary>
        /// Repeats Unzoom as long as this area's stack has entries.
        /// </summary>
        internal void UnzoomAll()
        {
            while (ZoomStack.Count > 0) Unzoom();
        }

        /// <summary>
        /// Undoes one zoom step through the parent and disables the zoom controls once this area's
        /// stack is empty. The refresh timer and the zoom change event run even when there was
        /// nothing to undo.
        /// </summary>
        internal void Unzoom()
        {
            if (ZoomStack.Count > 0)
            {
                ParentTrendControl.RemoveExtremesFromStack();
            }

            if (ZoomStack.Count == 0)
            {
                if (ParentTrendControl.timeSettingsDialog != null)
                {
                    ParentTrendControl.timeSettingsDialog.SetZoomOutEnabled(false);
                    ParentTrendControl.timeSettingsDialog.SetZoomOriginalEnabled(false);
                }
                ParentTrendControl.menuItemZoomOut.Enabled = false;
                ParentTrendControl.menuItemOriginalZoom.Enabled = false;
            }


            ParentTrendControl.timerRefreshControl.Start();
            ParentTrendControl.LaunchOnZoomChange();
        }

        #endregion

        #region public methods

        public void SetSubsetWidgetType(int subset, WidgetTypes wt)
        {
            // An index outside PtSubsets throws.
            PtSubsets[subset].Widget = wt;
        }
        #endregion new configuration with extremes
        #region Public Property Actual Configuration
        /// <summary>
        /// Gets the actual extremes: beginning and end of timerange and upper and lower scale values
        /// </summary>
        public ExtremesStorage[] GetActualConfiguration()
        {
            // The elements are written in place without being created, which works only because
            // ExtremesStorage is a value type. The control-wide times are repeated in each
            // element, and RemoveExtremesFromStack reads them from element 0.
            ExtremesStorage[] exSto = new ExtremesStorage[PtSubsets.Count];

            // Without a time dialog, snapshots record the range type FromTo.
            TimeRangeType rangeComboIndex = TimeRangeType.FromTo;
            if (ParentTrendControl.timeSettingsDialog != null)
                rangeComboIndex = ParentTrendControl.timeSettingsDialog.ComboBoxTimeRangeTypeSelectedIndex;

            for (int i = 0; i < PtSubsets.Count; i++)
            {
                exSto[i].RangeComboIndex = rangeComboIndex;
                exSto[i].MaxX = PtSubsets[i].MaxTimeX;
                exSto[i].MinX = PtSubsets[i].MinTimeX;
                exSto[i].MaxY = PtSubsets[i].AssignedYAxis.Max;
                exSto[i].MinY = PtSubsets[i].AssignedYAxis.Min;
                exSto[i].MaxTime = ParentTrendControl.MaxTime;
                exSto[i].MinTime = ParentTrendControl.MinTime;
                exSto[i].CompareTimeEnd = CompareEndTime;
                exSto[i].CompareTimeBegin = CompareBeginTime;

            }
            return exSto;
        }
        #endregion
        #region static / const
        /// <summary>
        /// One font shared by all areas for X axis labels.
        /// </summary>
        public static Font XAxisScaleFont = new Font("Arial", 8);

        #endregion
    }
}
