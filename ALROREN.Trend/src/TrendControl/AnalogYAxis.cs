/*
 * Draws a vertical value axis for one analog curve subset of a chart area. Draw first picks a data
 * range: bargraph sums, object limits, or the visible part of the curve, found through
 * getCurveMinMax, getCutPointYAxis and getMinMaxYInTimeRange. GetScaling turns that range into
 * rounded bounds and a label step, and Draw stores the bounds in Max and Min before drawing the
 * unit, the axis line, tick labels and the subset widget. Tick labels come from drawManualGrid,
 * which splits Min..Max into a given tick count, or drawAutoGrid, which walks the ScaleInfo step.
 * Both grid methods record the widest label in maxMeasureLabelWidth, which Draw reads on later
 * calls to offset the widget, and axes linked to a main axis run them only to measure labels.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

using ALROREN.Collections.Generic;

namespace ALROREN.Trend.TrendControl
{
    /// <summary>
    /// Each instance draws the axis of the single CurveSubset passed to the constructor
    /// (OwnedSubset) inside its ChartArea. Max and Min, not declared here, are read by
    /// drawManualGrid and overwritten by Draw.
    /// </summary>
    public class AnalogYAxis : YAxis,IYAxis
    {
        // maximum y-axis labels plus number
        const int maxLabelCount = 8;
        // this may even be more than two
        const double dKFact = 2.5;
        /// <summary>
        /// When true, Draw still computes the scaling and updates Max and Min but skips every
        /// drawing and label measuring step.
        /// </summary>
        public bool DrawVirtual { get; set; }
        /// <summary>
        /// Widest tick label in pixels seen by either grid method. It only ever grows, because both
        /// grid methods assign it only when a wider label is measured. Draw reads it before calling
        /// a grid method, so the widget offset uses widths measured in earlier calls.
        /// </summary>
        int maxMeasureLabelWidth = 0;
        public AnalogYAxis(ChartArea ar, CurveSubset ownedSubset)
            : base(ar, ownedSubset)
            {
        }


        /// <summary>
        /// Draws tickcount + 1 evenly spaced ticks from Min to Max at x = wert. Example: Min 0, Max
        /// 10, tickcount 5 gives a step of 2 and labels 0, 2, 4, 6, 8, 10. When
        /// onlySetMaxMeasureLabels is true, labels are only measured.
        /// </summary>
        private void drawManualGrid(Graphics g, int wert,int tickcount,bool onlySetMaxMeasureLabels) {
            double interval;
            double max = this.Max;
            double min = this.Min;


            // interval is the full value span; value becomes the step per tick and stays 0 when
            // tickcount is not positive.
            interval = max - min;
            int i;
            double scale, value = 0;
            if (tickcount > 0)
                value = interval / tickcount;
            Point p1 = new Point(0, 0), p2 = new Point(0, 0);

            // this is needed for unified grids if the range from MinObjVal to MaxObjVal is smaller than the resolution
            if (value == 0) value = 1e-8;
            // A step finer than Resolution is replaced by Resolution itself. tickcount is
            // recounted as the number of Resolution steps needed to reach max, and max is pushed
            // up onto the last step. Example: Min 0, Max 1, tickcount 5, Resolution 0.5 gives step
            // 0.2, so the recount yields 2 ticks, max 1.0 and labels 0, 0.5, 1.0.
            if (value < this.Resolution)
            {
                double val = min;

                tickcount = 0;
                while (val < max)
                {
                    val += this.Resolution;
                    tickcount++;
                }

                // adjust the max value accordingly
                max = min + tickcount * this.Resolution;

                // now set the scaling value to the resolution
                value = this.Resolution;
            }

            // this may happen if min and max are the same (eg 1 and 1)
            if (max - min == 0)
            {
                // With an empty range the top value becomes the step value, which changes the
                // divisor max - min used for the y positions below, and at least one interval is
                // drawn.
                max = value;
                if (tickcount == 0)
                    tickcount = 1;
            }


            // Inclusive bound: tickcount intervals need tickcount + 1 labels.
            for (i = 0; i <= tickcount; i++)
            {
                scale = min + i * value;

                // get label and its width
                string str = OwnerArea.ParentTrendControl.ResolutionFormat(scale, this.Resolution);


                // Every label is measured whether or not it is drawn, so maxMeasureLabelWidth also
                // tracks linked axes.
                SizeF measure = g.MeasureString(str, this.YAxisFont);
                if (measure.Width > this.maxMeasureLabelWidth)
                    this.maxMeasureLabelWidth = (int)measure.Width;


                // Linear map of scale to pixels: min sits at Bottom - EdgeRadius and max at Top +
                // EdgeRadius, with y growing downward. Example: Top 0, Bottom 200, EdgeRadius 10,
                // scale halfway between min and max gives 200 - 10 - 180 * 0.5 = 100.
                p1.Y = (int)(OwnerArea.Bottom - OwnerArea.EdgeRadius - (OwnerArea.Bottom - OwnerArea.Top - 2 * OwnerArea.EdgeRadius) * (scale - min) / (max - min));
                p1.X = wert;
                p2.Y = p1.Y;

                // The 5-pixel tick points right for an axis anchored right and left otherwise. The
                // label is placed beyond the tick end on the same side.
                if (AnchorRight)
                    p2.X = wert + 5;
                else
                    p2.X = wert - 5;


                if (!onlySetMaxMeasureLabels)
                {
                    Pen pen = new Pen(this.AxisColor);
                    g.DrawLine(pen, p1, p2);
                    // show label

                    Brush textBrush = new SolidBrush(OwnerArea.ParentTrendControl.MainXAxisCommonTextsColor);
                    // Right-anchored labels start 5 pixels right of the axis, while left-anchored
                    // ones end 5 pixels left of it by subtracting the measured width.
                    // ScaleTextYOffset lifts the text box relative to the tick row.
                    if (AnchorRight)
                        g.DrawString(str, YAxisFont, textBrush, new Rectangle(wert + 5, p1.Y - ScaleTextYOffset, wert + (int)measure.Width + 5, (int)measure.Height));
                    else
                        g.DrawString(str, YAxisFont, textBrush, new Rectangle(wert - (int)measure.Width - 5, p1.Y - ScaleTextYOffset, wert - 5, (int)measure.Height));
                }
            }
        }

        /// <summary>
        /// Draws ticks from the ScaleInfo bounds rounded with DoubleInResolution, one every
        /// inf.ScaleDifference, at x = posXValue. Example: MinimumNew 0, MaximumNew 100,
        /// ScaleDifference 20, with bounds left unchanged by the rounding, gives labels 0, 20, 40,
        /// 60, 80, 100.
        /// </summary>
        private void drawAutoGrid(Graphics g, int posXValue, ScaleInfo inf,bool onlySetMaxMeasureLabels) {

            // dynamically change the min and max values depending on
            // the resolution
            decimal maximum = (decimal)inf.MaximumNew;
            decimal minimum = (decimal)inf.MinimumNew;

            // localMax and localMin limit the loop, while the unrounded maximum and minimum define
            // the pixel mapping below. A rounded bound can therefore map outside the plot band and
            // be skipped by the bounds check.
            decimal localMax = DoubleInResolution(maximum, Resolution, true);
            decimal localMin = DoubleInResolution(minimum, Resolution, false);

            Point p1 = new Point(0, 0);
            Point p2 = new Point(0, 0);
            int loops = 0;
            // Each value is computed in decimal as localMin + loops * scaleDiff rather than by
            // repeated addition, so labels do not drift from the step grid.
            decimal val = (decimal)localMin;
            decimal scaleDiff = (decimal)inf.ScaleDifference;
            // The test runs before val is advanced, so the loop draws localMin first and stops
            // after the first value at or above localMax. If localMin is not below localMax,
            // nothing is drawn.
            while (val < localMax)
            {
                val = localMin + loops * scaleDiff;

                // get label and its width
                string str = OwnerArea.ParentTrendControl.ResolutionFormat((double)val, this.Resolution);
                SizeF measure = g.MeasureString(str, YAxisFont);
                if (measure.Width > this.maxMeasureLabelWidth)
                    maxMeasureLabelWidth = (int)measure.Width;

                loops++;

                // Same linear pixel mapping as drawManualGrid, but between the unrounded minimum
                // and maximum.
                p1.Y = (int)(OwnerArea.Bottom - OwnerArea.EdgeRadius - (OwnerArea.Bottom - OwnerArea.Top - 2 * OwnerArea.EdgeRadius) * (val - minimum) / (maximum - minimum));
                p1.X = posXValue;
                p2.Y = p1.Y;

                if (AnchorRight)
                    p2.X = posXValue + 5;
                else
                    p2.X = posXValue - 5;
                if (!onlySetMaxMeasureLabels)
                {
                    Pen pen = new Pen(this.AxisColor);
                    // Ticks that map outside the inset plot band are not drawn, although their
                    // labels were still measured above.
                    if (p1.Y >= OwnerArea.Top + OwnerArea.EdgeRadius && p1.Y <= OwnerArea.Bottom - OwnerArea.EdgeRadius)
                        g.DrawLine(pen, p1, p2);

                    // show label
                    if (p1.Y >= OwnerArea.Top + OwnerArea.EdgeRadius && p1.Y <= OwnerArea.Bottom - OwnerArea.EdgeRadius)
                    {
                        Brush textBrush = new SolidBrush(OwnerArea.ParentTrendControl.MainXAxisCommonTextsColor);
                        if (AnchorRight)
                            g.DrawString(str, YAxisFont, textBrush, new Rectangle(posXValue + 5, p1.Y - ScaleTextYOffset, posXValue + (int)measure.Width + 5, (int)measure.Height));
                        else
                            g.DrawString(str, YAxisFont, textBrush, new Rectangle(posXValue - (int)measure.Width - 5, p1.Y - ScaleTextYOffset, posXValue - 5, (int)measure.Height));
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes the subset unit as "[ unit ]" near the axis position, 3 pixels below the top of
        /// the area, only when the unit is non-empty and the subset's y-axis is visible. It uses
        /// AxisColor, unlike tick labels.
        /// </summary>
        private void drawUnit(Graphics g) {
            // draw string for the unit
            int px = PositionX;
            // normalize PositionX
            int p = px;
            TrendCtrl xx = OwnedSubset.Area.ParentTrendControl;
            // For a right-anchored axis PositionX counts from the right edge. It is turned into a
            // left-based x the same way Draw computes posXValue.
            if (AnchorRight)
                p = xx.Width - px + OwnedSubset.Area.EdgeRadius;
            if (OwnedSubset.Unit != null && OwnedSubset.Unit != "")
            {
                string sUnit = "[ " + OwnedSubset.Unit.Substring(0, OwnedSubset.Unit.Length) + " ]";
                int length = (int)g.MeasureString(sUnit, YAxisFont).Width;
                // The text box starts half a label width left of p, so the string is centred on
                // the axis.
                if (OwnedSubset.YAxisVisible)
                    g.DrawString(sUnit, YAxisFont, new SolidBrush(AxisColor), new Rectangle(p - length / 2, OwnedSubset.Area.Top + 3, length * 2, 20));
            }
        }


        /// <summary>
        /// Estimates the curve value at an edge of the visible time window for the subset at index
        /// subset. Mode 0 uses MinTime shifted by CompareTimeOffsetTicksBegin, and any other mode
        /// uses MaxTime shifted by CompareTimeOffsetTicksEnd. IsEmpty in the result tells
        /// getCurveMinMax to ignore the value.
        /// </summary>
        YValueTimePoint getCutPointYAxis(int subset,int mode) {
            YValueTimePoint cutPointYAxis = new YValueTimePoint();
            cutPointYAxis.IsPseudo = false;
            int n = OwnerArea.PtSubsets[subset].PointArray.Count;
            // With fewer than two points nothing can be interpolated, so the single point's value,
            // or 0, is returned marked empty.
            if (n < 2)
            {
                if (n == 1)
                    cutPointYAxis.YValue = OwnerArea.PtSubsets[subset].PointArray[0].YValue;
                else
                    cutPointYAxis.YValue = 0;
                cutPointYAxis.IsEmpty = true;
                return cutPointYAxis;
            }
            if (mode == 0)
            {
                cutPointYAxis.TimeX = OwnerArea.ParentTrendControl.MinTime.AddTicks(OwnerArea.CompareTimeOffsetTicksBegin);
                // Forward scan: i stops at the first point at or after the cut time, or at the
                // last point. ptBefore trails one index behind, or stays the first point if the
                // loop never runs.
                int i = 0;
                YValueTimePoint ptBefore = OwnerArea.PtSubsets[subset].PointArray[i];
                while (i < OwnerArea.PtSubsets[subset].PointArray.Count-1 && OwnerArea.PtSubsets[subset].PointArray[i].TimeX.Ticks < cutPointYAxis.TimeX.Ticks)
                {
                    ptBefore = OwnerArea.PtSubsets[subset].PointArray[i];
                    i++;
                }
                YValueTimePoint ptAfter = OwnerArea.PtSubsets[subset].PointArray[i];

                long xCut = cutPointYAxis.TimeX.Ticks;
                // Interpolates only when the cut lies strictly after ptBefore and no later than
                // ptAfter, and both are real samples. This also keeps xAft - xBef positive.
                if (ptBefore.TimeX.Ticks < cutPointYAxis.TimeX.Ticks && ptAfter.TimeX.Ticks >= cutPointYAxis.TimeX.Ticks && !ptBefore.IsEmpty && !ptBefore.IsPseudo && !ptAfter.IsEmpty && !ptAfter.IsPseudo)
                {
                    // Times are taken relative to the cut, so the line through both points
                    // evaluated at x = 0 is the value at the cut. Example: ptBefore 10 ticks
                    // before with y 2 and ptAfter 30 ticks after with y 6 give slope 4 / 40 = 0.1
                    // and value 6 - 0.1 * 30 = 3.
                    long xBef = -(xCut - ptBefore.TimeX.Ticks);
                    long xAft = ptAfter.TimeX.Ticks - xCut;
                    double yBef = ptBefore.YValue;
                    double yAft = ptAfter.YValue;
                    double deltaOrdinate = (yAft - yBef) / (xAft - xBef);
                    double restOrdinate = yAft - deltaOrdinate * xAft;
                    cutPointYAxis.YValue = restOrdinate;
                }
                else if (!ptBefore.IsEmpty && !ptBefore.IsPseudo && (ptAfter.IsEmpty || ptAfter.IsPseudo))
                {
                    // A real point followed by a gap or pseudo point holds its value up to the cut
                    // and counts as usable.
                    cutPointYAxis.YValue = ptBefore.YValue;
                }
                else
                {
                    // In every other case the previous point's value is kept but marked empty.
                    cutPointYAxis.YValue = ptBefore.YValue;
                    cutPointYAxis.IsEmpty = true;
                }
            }
            else
            {
                cutPointYAxis.TimeX = OwnerArea.ParentTrendControl.MaxTime.AddTicks(OwnerArea.CompareTimeOffsetTicksEnd);
                // Backward scan: i stops at the last point at or before the cut time, or at index
                // 0. ptAfter trails one index behind on the later side, or stays the last point if
                // the loop never runs.
                int i = OwnerArea.PtSubsets[subset].PointArray.Count - 1;
                YValueTimePoint ptAfter = OwnerArea.PtSubsets[subset].PointArray[i];
                while (i > 0 && OwnerArea.PtSubsets[subset].PointArray[i].TimeX.Ticks > cutPointYAxis.TimeX.Ticks)
                {
                    ptAfter = OwnerArea.PtSubsets[subset].PointArray[i];
                    i--;
                }
                YValueTimePoint ptBefore = OwnerArea.PtSubsets[subset].PointArray[i];

                long xCut = cutPointYAxis.TimeX.Ticks;
                // Mirror of the start case with the variable roles swapped, so xBef and yBef now
                // describe the later point. The formula still yields the line value at the cut:
                // with the example points above it gives 2 - 0.1 * (-10) = 3.
                if (ptAfter.TimeX.Ticks > cutPointYAxis.TimeX.Ticks && !ptAfter.IsEmpty && !ptAfter.IsPseudo && !ptBefore.IsEmpty && !ptBefore.IsPseudo)
                {
                    long xBef = -(xCut - ptAfter.TimeX.Ticks);
                    long xAft = ptBefore.TimeX.Ticks - xCut;
                    double yBef = ptAfter.YValue;
                    double yAft = ptBefore.YValue;
                    double deltaOrdinate = (yAft - yBef) / (xAft - xBef);
                    double restOrdinate = yAft - deltaOrdinate * xAft;
                    cutPointYAxis.YValue = restOrdinate;
                }
                else if (!ptBefore.IsEmpty && !ptBefore.IsPseudo && (ptAfter.IsEmpty || ptAfter.IsPseudo))
                {
                    // Unlike the start case, holding ptBefore's value across a following gap is
                    // returned marked empty here.
                    cutPointYAxis.YValue = ptBefore.YValue;
                    cutPointYAxis.IsEmpty = true;
                }
                else
                {
                    // Remaining cases return the later point's value as usable.
                    cutPointYAxis.YValue = ptAfter.YValue;
                }
            }
            return cutPointYAxis;
        }

        /// <summary>
        /// Returns { min, max } for scaling the owned subset over the visible window. Boundary
        /// values at the window edges are found first. A boundary value is taken directly as the
        /// extreme when the subset's Maxy or Miny does not go beyond it; otherwise
        /// getMinMaxYInTimeRange scans the window.
        /// </summary>
        double[] getCurveMinMax()
        {
            double minY = 0, maxY = 0;
            double? nCutPointYMin = null;
            double? nCutPointYMax = null;
            int miSubsetAreaIndex = 0;
            double? pCutPointYMin = null;
            double? pCutPointYMax = null;
            // Look for the subset in the area
            for (int i = 0; i < OwnerArea.PtSubsets.Count; i++)
            {
                if (OwnerArea.PtSubsets[i] == OwnedSubset)
                {
                    miSubsetAreaIndex = i;
                }
            }

            // Point count of the current subset
            int pointnumber = OwnedSubset.PointArray.Count;
            if (pointnumber >= 2)
            {
                YValueTimePoint firstpoint = OwnedSubset.PointArray[0], lastpoint = OwnedSubset.PointArray[pointnumber - 1];

                // Starts from the first and last sample values. These are replaced by interpolated
                // boundary values only at an edge the curve extends past; when a boundary value is
                // empty, that side becomes null.
                pCutPointYMin = firstpoint.YValue;
                pCutPointYMax = lastpoint.YValue;
                // Compute the cut points
                if (firstpoint.TimeX.Ticks < OwnerArea.ParentTrendControl.MinTime.AddTicks(OwnerArea.CompareTimeOffsetTicksBegin).Ticks &&
                    lastpoint.TimeX.Ticks <= OwnerArea.ParentTrendControl.MaxTime.AddTicks(OwnerArea.CompareTimeOffsetTicksEnd).Ticks)
                {
                    // Value at the start of the time range
                    YValueTimePoint cutPntY = getCutPointYAxis(miSubsetAreaIndex, 0);
                    if (!cutPntY.IsEmpty)
                        pCutPointYMin = cutPntY.YValue;
                    else
                        pCutPointYMin = null;
                }
                else if ((firstpoint.TimeX.Ticks >= OwnerArea.ParentTrendControl.MinTime.AddTicks(OwnerArea.CompareTimeOffsetTicksBegin).Ticks && lastpoint.TimeX.Ticks > OwnerArea.ParentTrendControl.MaxTime.AddTicks(OwnerArea.CompareTimeOffsetTicksEnd).Ticks))
                {
                    // Value at the end of the time range
                    YValueTimePoint cutPntY = getCutPointYAxis(miSubsetAreaIndex, 1);
                    if (!cutPntY.IsEmpty)
                        pCutPointYMax = cutPntY.YValue;
                    else
                        pCutPointYMax = null;
                }
                else if((firstpoint.TimeX.Ticks < OwnerArea.ParentTrendControl.MinTime.AddTicks(OwnerArea.CompareTimeOffsetTicksBegin).Ticks && lastpoint.TimeX.Ticks > OwnerArea.ParentTrendControl.MaxTime.AddTicks(OwnerArea.CompareTimeOffsetTicksEnd).Ticks))
                {
                    // The curve extends past both edges, so both boundary values are interpolated.
                    YValueTimePoint cutPntY = getCutPointYAxis(miSubsetAreaIndex, 0);
                    if (!cutPntY.IsEmpty)
                        pCutPointYMin = cutPntY.YValue;
                    else
                        pCutPointYMin = null;
                    cutPntY = getCutPointYAxis(miSubsetAreaIndex, 1);
                    if (!cutPntY.IsEmpty)
                        pCutPointYMax = cutPntY.YValue;
                    else
                        pCutPointYMax = null;
                }
                // nCutPointYMax becomes the larger of the two boundary values and nCutPointYMin
                // the smaller. When one is null the other is used for both, and both stay null
                // when neither exists. Lifted comparisons on nullables are false if either side is
                // null, so the second branch only fires with both values present.
                if (pCutPointYMin.HasValue && pCutPointYMax.HasValue && pCutPointYMin >= pCutPointYMax)
                    nCutPointYMax = pCutPointYMin;
                else if (pCutPointYMin < pCutPointYMax)
                    nCutPointYMax = pCutPointYMax;
                else if (pCutPointYMin.HasValue && !pCutPointYMax.HasValue)
                    nCutPointYMax = pCutPointYMin;
                else if (!pCutPointYMin.HasValue && pCutPointYMax.HasValue)
                    nCutPointYMax = pCutPointYMax;
                else
                    nCutPointYMax = null;

                if (pCutPointYMin.HasValue && pCutPointYMax.HasValue && pCutPointYMin <= pCutPointYMax)
                    nCutPointYMin = pCutPointYMin;
                else if (pCutPointYMin > pCutPointYMax)
                    nCutPointYMin = pCutPointYMax;
                else if (pCutPointYMin.HasValue && !pCutPointYMax.HasValue)
                    nCutPointYMin = pCutPointYMin;
                else if (!pCutPointYMin.HasValue && pCutPointYMax.HasValue)
                    nCutPointYMin = pCutPointYMax;
                else
                    nCutPointYMin = null;

            }
             
            #region Find the min and max values in the current curve 
            // Example: boundary values 3 and 7 with Maxy 7 give maxY 7 without a scan, while Miny
            // 1 lies below 3 and forces a scan for the minimum.
            if (nCutPointYMax.HasValue && OwnedSubset.Maxy <= nCutPointYMax)
                // Recover the max value
                maxY = (double)nCutPointYMax.Value;
            // Find the max value in time range
            else
                maxY = getMinMaxYInTimeRange(OwnedSubset, nCutPointYMin, nCutPointYMax )[1];
            if (nCutPointYMin.HasValue && OwnedSubset.Miny >= nCutPointYMin )
                // Recover the min value
                minY = (double)nCutPointYMin;
            // Find the min value in time range
            else
                minY = getMinMaxYInTimeRange(OwnedSubset, nCutPointYMin, nCutPointYMax)[0];
            #endregion

            // Bargraphs are scaled from zero upward, so a positive minimum is lowered to 0.
            if( OwnerArea is AnalogArea && ((AnalogArea)OwnerArea).DrawBargraphEnabled && minY > 0)
                minY = 0;
            
            return new double[2] { minY, maxY };
        }

        /// <summary>
        /// Finds the smallest and largest YValue among points in the visible window, then widens
        /// that range with the boundary values. Example: window values 4, 9 and 2 with boundary
        /// values 1 and 8 give { 1, 9 }. With no point in the window, the boundary values are used,
        /// falling back to subset.Miny and subset.Maxy.
        /// </summary>
        double[] getMinMaxYInTimeRange(CurveSubset subset, double? cutPointsYMin, double? cutPointsYMax)
        {
            double?[] minMaxY = new double?[2];
            double[] minMaxYRange = new double[2] { 0, 1 };
            SortedArrayList<YValueTimePoint> sortedPointArray=new SortedArrayList<YValueTimePoint>();
            sortedPointArray = new SortedArrayList<YValueTimePoint>();
            // Points are copied into a list kept ordered by YValueTimePointComparer(true), with
            // duplicates kept.
            sortedPointArray.Comparer = new YValueTimePointComparer(true);
            sortedPointArray.AutoSort = true;
            sortedPointArray.DuplicatesAllowed = true;
            sortedPointArray.AddRange(subset.PointArray);
            int i = 0;
            for (; i < sortedPointArray.Count - 1; i++)
            {
                // Finds the first point inside the window by comparing local times of the point
                // and the offset window bounds. That point seeds both min and max.
                if (sortedPointArray[i].TimeX.ToLocalTime() >= OwnerArea.ParentTrendControl.MinTime.AddTicks(OwnerArea.CompareTimeOffsetTicksBegin).ToLocalTime() &&
                    sortedPointArray[i].TimeX.ToLocalTime() <= OwnerArea.ParentTrendControl.MaxTime.AddTicks(OwnerArea.CompareTimeOffsetTicksEnd).ToLocalTime())
                {
                    minMaxY[0] = sortedPointArray[i].YValue;
                    minMaxY[1] = minMaxY[0];
                    break;
                }
            }
            // Find min and max in the X-Time range selected
            for (; i < sortedPointArray.Count - 1; i++)
            {
                // Starting at that first in-window point, the scan stops at the first point
                // outside the window. Only the contiguous run of in-window points in the sorted
                // order is considered.
                if (sortedPointArray[i].TimeX.ToLocalTime() >= OwnerArea.ParentTrendControl.MinTime.AddTicks(OwnerArea.CompareTimeOffsetTicksBegin).ToLocalTime() &&
                    sortedPointArray[i].TimeX.ToLocalTime() <= OwnerArea.ParentTrendControl.MaxTime.AddTicks(OwnerArea.CompareTimeOffsetTicksEnd).ToLocalTime())
                {
                    if(sortedPointArray[i].YValue > minMaxY[1])
                        minMaxY[1] = sortedPointArray[i].YValue;
                    if(sortedPointArray[i].YValue < minMaxY[0])
                        minMaxY[0] = sortedPointArray[i].YValue;
                }
                else
                {
                    break;
                }
            }
            // Both slots are seeded together above, so this branch is taken whenever any point was
            // found in the window.
            if (minMaxY[0].HasValue && minMaxY[1].HasValue)
            {
                minMaxYRange[0] = minMaxY[0].Value;
                minMaxYRange[1] = minMaxY[1].Value;

                if (cutPointsYMin.HasValue && cutPointsYMin < minMaxYRange[0])
                    minMaxYRange[0] = cutPointsYMin.Value;
                if (cutPointsYMax.HasValue && cutPointsYMax > minMaxYRange[1])
                    minMaxYRange[1] = cutPointsYMax.Value;
            }
            else if (!minMaxY[0].HasValue && minMaxY[1].HasValue)
            {
                minMaxYRange[0] = minMaxY[1].Value;
                minMaxYRange[1] = minMaxY[1].Value;
            }
            else if (minMaxY[0].HasValue && !minMaxY[1].HasValue)
            {
                minMaxYRange[0] = minMaxY[0].Value;
                minMaxYRange[1] = minMaxY[0].Value;
            }
            else if (!minMaxY[0].HasValue && !minMaxY[1].HasValue)
            {
                // No point in the window: each side takes its boundary value if present, else the
                // subset's Miny or Maxy.
                if( cutPointsYMin.HasValue )
                    minMaxYRange[0] = cutPointsYMin.Value;
                else
                    minMaxYRange[0] = subset.Miny;
                if (cutPointsYMax.HasValue)
                    minMaxYRange[1] = cutPointsYMax.Value;
                else
                    minMaxYRange[1] = subset.Maxy;
            }
            return minMaxYRange;
        }

        /// <summary>
        /// Chooses rounded axis bounds and a label step for min..max using 1-2-5 step sizes.
        /// Example with min 0, max 37 and resolution 1: DeltaK 37, basevalue 10, first step 10,
        /// bounds 0..40. The step is then refined to 5, so ScaleDifference is 5 and labels run 0,
        /// 5, ..., 40.
        /// </summary>
        internal ScaleInfo GetScaling(double max, double min, double resolution)
        {
            ScaleInfo retVal = new ScaleInfo();

            retVal.Max = max;
            retVal.Min = min;
            retVal.DeltaK = max - min;

            // For max equal to min the bounds are returned as given with ScaleDifference 0, and
            // callers have to handle that step.
            if (max <= min)
            {
                retVal.DeltaA = 0;
                retVal.MaximumNew = min;
                retVal.MinimumNew = max;

                if (max == min)
                {
                    retVal.ScaleDifference = 0;
                    return retVal;
                }
            }

            // The starting step is the power of ten nearest in log scale to an eighth of the
            // range: 37 / 8 = 4.6, whose log10 of 0.67 rounds to 1, giving 10.
            int digits = (int)Math.Round(Math.Log10(retVal.DeltaK / 8));
            double basevalue = Math.Pow(10, digits);
            double counter = basevalue;
            double multi = 1.0;
            double power = 1.0;

            // Steps up through 1, 2 and 5 times growing powers of ten until eight steps cover
            // DeltaK.
            while ((counter * 8) < retVal.DeltaK)
            {
                if (multi == 1.0)
                    multi = 2.0;
                else if (multi == 2.0)
                    multi = 5.0;
                else if (multi == 5.0)
                {
                    multi = 1.0;
                    power *= 10.0;
                }
                counter = basevalue * multi * power;
            }

            // Bounds are snapped outward to multiples of the step. Because C# % keeps the sign of
            // the dividend, a negative remainder on the minimum needs one more step down. Example:
            // min -3, step 10: r = -3, so -3 - (-3) = 0, minus 10 gives -10.
            double r = min % counter;
            retVal.MinimumNew = min - r;
            if (r < 0)
                retVal.MinimumNew = retVal.MinimumNew - counter;

            r = max % counter;
            retVal.MaximumNew = max - r;
            if (r > 0)
                retVal.MaximumNew = retVal.MaximumNew + counter;

            retVal.DeltaA = retVal.MaximumNew - retVal.MinimumNew;

            double deltaAnew = retVal.DeltaA;
            double maximumNew = retVal.MaximumNew;
            double minimumNew = retVal.MinimumNew;
            double cnt = counter;
            double mul = multi;

            // While the snapped span DeltaA stays under dKFact times the data span, larger 1-2-5
            // steps are tried. The loop does not start when the multiplier is already 1.
            while (retVal.DeltaA < dKFact * retVal.DeltaK && multi != 1)
            {
                // Each pass saves the current bounds and step before advancing. The restore after
                // the loop puts these saved values back, so the step computed in the final pass is
                // always discarded.
                deltaAnew = retVal.DeltaA;
                maximumNew = retVal.MaximumNew;
                minimumNew = retVal.MinimumNew;

                cnt = counter;
                mul = multi;

                if (multi == 2.0)
                    multi = 5.0;
                else if (multi == 5.0)
                {
                    multi = 1.0;
                    power *= 10.0;
                }

                counter = basevalue * multi * power;

                r = min % counter;
                retVal.MinimumNew = min - r;
                if (r < 0)
                    retVal.MinimumNew = retVal.MinimumNew - counter;

                r = max % counter;
                retVal.MaximumNew = max - r;
                if (r > 0)
                    retVal.MaximumNew = retVal.MaximumNew + counter;

                retVal.DeltaA = retVal.MaximumNew - retVal.MinimumNew;
            }

            retVal.DeltaA = deltaAnew;
            retVal.MaximumNew = maximumNew;
            retVal.MinimumNew = minimumNew;

            double difference = retVal.MaximumNew - retVal.MinimumNew;
            int ofs = 1;

            // resmul is 10 to the number of decimal places of a resolution below 1: 0.01 gives ofs
            // -2 and resmul 100. For resolution 1 or more, ofs is 1, 10^-1 truncates to 0, and
            // resmul falls back to 1. A resolution such as 0.5 truncates ofs to 0, which also
            // gives 1.
            if (resolution < 1)
                ofs = (int)Math.Log10(resolution);
     
            
            int resmul = (int)Math.Pow(10, -ofs);

            if (resmul == 0)
                resmul = 1;

            counter = cnt;
            multi = mul;

            // Refines the step downward while the span divides into at most maxLabelCount steps.
            // cnt keeps the step in force at the start of the last such pass, and that becomes
            // ScaleDifference. In the 0..40 example the step goes 10, then 5, then 2 fails with 20
            // steps, leaving 5.
            while ((difference / counter) <= maxLabelCount)
            {
                cnt = counter;

                // From multiplier 5 the next candidate uses multiplier 2 at the same power. It is
                // kept only when the span, scaled by resmul and powers of ten into whole numbers,
                // divides evenly by the candidate; otherwise multiplier 1 is used.
                if (multi == 5)
                {
                    //real multi == 0.5
                    multi = 2;

                    double t1 = basevalue * power * resmul;
                    double t2 = difference * resmul;

                    while (t1 < 1)
                    {
                        t1 *= 10;
                        t2 *= 10;
                    }

                    // Example: t1 1 and span 40 give 40 % 2 = 0, so the multiplier stays 2.
                    long a = (long)t2;
                    long b = (long)(t1 * multi);
                    long mod = a % b;
                    if (mod != 0)
                    {
                        multi = 1;
                    }
                }
                else if (multi == 2)
                    multi = 1;
                else if (multi == 1)
                {
                    // From multiplier 1 the next candidate is 5 at one tenth of the power, so a
                    // step of 10 becomes 5.
                    multi = 5;
                    power = power / 10;
                }
                counter = basevalue * multi * power;

                // While refining, a bound still a whole step beyond the data is pulled in by one
                // step, which shrinks the span tested by the loop.
                if (retVal.MaximumNew - cnt > retVal.Max)
                    retVal.MaximumNew = retVal.MaximumNew - cnt;
                if (retVal.MinimumNew + cnt < retVal.Min)
                    retVal.MinimumNew = retVal.MinimumNew + cnt;

                difference = retVal.MaximumNew - retVal.MinimumNew;
            }

            retVal.ScaleDifference = cnt;

            return retVal;
        }

        /// <summary>
        /// Calls all Axis draw methods
        /// </summary>
        /// <param name="g">Graphics object</param>
        public void Draw(Graphics g, int tickcount)
        {
            // minMax collects { min, max } of the data to scale: bargraph sums for stacked
            // bargraphs, object limits, or the visible curve range.
            double[] minMax = null;
            bool stacked = OwnerArea.ParentTrendControl.StackedBargraphs;
            if (((AnalogArea)OwnerArea).DrawBargraphEnabled)
            {
                if (stacked)
                {
                    // Stacked bargraphs share the area-wide sum range, defaulting to 0..1 when the
                    // area has none.
                    minMax = ((AnalogArea)OwnerArea).MinMaxBargraphSums;
                    if( minMax == null )
                        minMax = new double[2] { 0, 1 };
                }
                else
                {
                    // Non-stacked bargraphs force auto scaling on both the axis and the curve
                    // design, then prefer the design's object limits when both are set.
                    this.ScaleType = YScaleType.Auto;
                    OwnedSubset.CurveDesign.YScaleTypeInfo = YScaleType.Auto;
                    double? minObjVal = OwnedSubset.CurveDesign.MinimumObjectValue;
                    double? maxObjVal = OwnedSubset.CurveDesign.MaximumObjectValue;
                    if (minObjVal.HasValue && maxObjVal.HasValue)
                    {
                        minMax = new double[2] { minObjVal.Value, maxObjVal.Value };
                    }
                    else
                        minMax = getCurveMinMax();
                }
            }
            else
            {
                if (this.ScaleType == YScaleType.Auto)
                {
                    minMax = getCurveMinMax();
                }
                else if (this.ScaleType == YScaleType.ObjMinMax)
                {
                    // Object-range mode falls back to 0..1 when either limit is missing.
                    if (MinObjVal.HasValue && MaxObjVal.HasValue)
                        minMax = new double[] { (double)MinObjVal.Value, (double)MaxObjVal.Value };
                    else
                        minMax = new double[] { 0, 1 };
                }
                else if (this.ScaleType == YScaleType.Manual)
                {
                    // Manual mode still computes the curve range here, but its ScaleInfo is
                    // replaced below by one built from the current Max and Min.
                    minMax = getCurveMinMax();
                }
            }
            
            
            // data range
            
            double max = minMax[1];
            double min = minMax[0];
            // For line curves outside object-range mode, the lower data bound drops by one
            // Resolution, leaving a step of room below the curve.
            if (!((AnalogArea)OwnerArea).DrawBargraphEnabled && this.ScaleType != YScaleType.ObjMinMax)
                min -= this.Resolution;
            ScaleInfo inf = GetScaling(max, min, this.Resolution);
            if (this.ScaleType == YScaleType.Manual)
                inf = GetScaling(Max, Min, this.Resolution);
            else if (this.ScaleType == YScaleType.Auto || this.ScaleType == YScaleType.ObjMinMax)
            {
                if (this.ScaleType == YScaleType.ObjMinMax)
                {
                    // Object-range mode keeps the number of intervals from the rounded scale but
                    // stretches them to the exact object limits. Example with resolution 1: limits
                    // 0 and 37 round to 0..40 with step 5, giving 8 intervals of 37 / 8 = 4.625
                    // from 0 to 37.
                    tickcount = (int)((inf.MaximumNew - inf.MinimumNew)/ inf.ScaleDifference);
                    inf.ScaleDifference = (inf.Max - inf.Min) / tickcount;
                    inf.MinimumNew = inf.Min;
                    inf.MaximumNew = inf.Max;
                }

                // A step finer than Resolution is replaced. The bounds snap to the resolution grid
                // with one extra Resolution on top, and the step becomes Resolution, twice it when
                // the count of resolution steps is divisible by 4, or four times it when divisible
                // by 8. Example: 12 steps give 2 × Resolution, 16 give 4 × Resolution, 6 stay at
                // Resolution; a count of 0 also takes the 4× branch.
                if (inf.ScaleDifference < this.Resolution)
                {
                    Max = DoubleInResolution(inf.Max, this.Resolution, true) + this.Resolution;
                    Min = DoubleInResolution(inf.Min, this.Resolution, false);
                    double newScaleDifference = this.Resolution;
                    int lineCount = (int)(((decimal)this.Max - (decimal)this.Min)/ (decimal)this.Resolution);
                    if (lineCount % 4 == 0)
                        newScaleDifference = 2 * this.Resolution;
                    if (lineCount % 8 == 0)
                        newScaleDifference = 4 * this.Resolution;
                    inf.MaximumNew = this.Max;
                    inf.MinimumNew = this.Min;
                    inf.ScaleDifference = newScaleDifference;
                }
                else
                {
                    // Otherwise Max and Min become the rounded bounds snapped to the resolution
                    // grid. The step is coarsened the same way, by 2 or 4, when the step count is
                    // divisible by 4 or 8.
                    Max = DoubleInResolution(inf.MaximumNew, Resolution, true);
                    Min = DoubleInResolution(inf.MinimumNew, Resolution, false);
                    double newScaleDifference = inf.ScaleDifference;
                    int  lineCount = (int)(((decimal)this.Max - (decimal)this.Min)/ (decimal)inf.ScaleDifference);
                    if (lineCount % 4 == 0)
                        newScaleDifference = 2 * inf.ScaleDifference;
                    if (lineCount % 8 == 0)
                        newScaleDifference = 4 * inf.ScaleDifference;
                    inf.ScaleDifference = newScaleDifference;
                }
            }

            // A zero-width range is widened so the axis has a nonzero span: by ±0.015 around 0,
            // otherwise by 1.5% of the value, so 200 becomes 197..203.
            if (Max == Min)
            {
                if (Max == 0)
                {
                    Max = 0.015;
                    Min = -0.015;
                }
                else
                {
                    Max = Max + Math.Abs(Max * 0.015);
                    Min = Min - Math.Abs(Min * 0.015);
                }
            }

            // posXValue is the axis x in control coordinates, mirrored from the right edge for
            // right-anchored axes. translation moves the widget past the widest label plus 15
            // pixels, leftward normally and rightward when anchored right.
            int posXValue = PositionX;
            int translation = -(maxMeasureLabelWidth + 5 + 10);
            if (AnchorRight)
            {
                posXValue = OwnerArea.ParentTrendControl.Width - PositionX + OwnerArea.EdgeRadius;
                translation = -translation;
            }
            // Counts how often OwnedSubset appears in the area and remembers its last index. The
            // widget is drawn only when it appears exactly once.
            int iSubsetNumbersInArea = 0;
            int iSDrawWidget = -1;
            for (int i = 0; i < OwnerArea.PtSubsets.Count; i++)
            {
                if (OwnerArea.PtSubsets[i] == OwnedSubset)
                {
                    iSDrawWidget = i;
                    iSubsetNumbersInArea++;
                }
            }

            if (!DrawVirtual)
            {
                // Only an axis without a LinkedMainYAxis draws its unit and tick labels. A linked
                // axis passes onlySetMaxMeasureLabels = true, so its grid call only measures
                // labels.
                bool drawUnitString = this.LinkedMainYAxis == null;
                bool evalBargraph = true;
                // In stacked bargraph mode the unit is shown only if every subset in the area has
                // the same unit as the first one.
                if (((AnalogArea)OwnerArea).DrawBargraphEnabled && stacked)
                {
                    string unit = OwnerArea.PtSubsets[0].Unit;
                    foreach (CurveSubset bga in OwnerArea.PtSubsets)
                    {
                        if (bga.Unit != unit)
                        {
                            evalBargraph = false;
                            break;
                        }
                    }
                }
                if (drawUnitString && evalBargraph)
                    this.drawUnit(g);

                // draw YAxis
                Pen pen = new Pen(this.AxisColor);
                // The axis line spans the inset plot band, from Bottom - EdgeRadius up to Top +
                // EdgeRadius.
                g.DrawLine(pen, new Point(posXValue, OwnerArea.Bottom - OwnerArea.EdgeRadius), new Point(posXValue, OwnerArea.Top + OwnerArea.EdgeRadius));

                // draw scaling 
                if (tickcount > 0 && this.ScaleType != YScaleType.Auto)
                {
                    // A manual grid needs a positive tick count and a non-auto scale type;
                    // everything else uses the ScaleInfo step. Object-range mode recomputed
                    // tickcount above, so it takes this grid whenever that count is positive.
                    this.drawManualGrid(g, posXValue, tickcount, !drawUnitString);
                }
                else
                {
                    this.drawAutoGrid(g, posXValue, inf, !drawUnitString);
                }
                
                // draw widgets
                if (iSubsetNumbersInArea == 1)
                {
                    // With ResumeAnalogYAxis set and the axis part of a linked group, widgets
                    // stack upward from the bottom of the plot, moved sideways by translation. An
                    // axis with its own linked axes uses slot 0, otherwise its index in
                    // LinkedMainYAxis.LinkedYAxisList plus one. Each slot is 10 pixels, so the
                    // second linked axis sits 20 pixels up.
                    if (OwnerArea.ParentTrendControl.ResumeAnalogYAxis && (LinkedMainYAxis != null || LinkedYAxisList.Count > 0))
                    {
                        int addPositionY = 0;
                        if (LinkedYAxisList.Count == 0)
                        {
                            for (int i = 0; i < LinkedMainYAxis.LinkedYAxisList.Count; i++)
                            {
                                if (LinkedMainYAxis.LinkedYAxisList[i] == this)
                                {
                                    addPositionY = i + 1;
                                    break;
                                }
                            }
                        }
                        int y = addPositionY * 10;
                        // The stacked widget is skipped when the curve is hidden.
                        if (OwnedSubset.DisplayCurve)
                            OwnerArea.DrawWidget(g, iSDrawWidget, posXValue + translation, OwnerArea.Bottom - OwnerArea.EdgeRadius - y, false);
                    }
                    else
                    {
                        // Otherwise the widget sits at the axis x, 10 pixels below the top of the
                        // plot band, except for stacked bargraphs, which get no widget here.
                        if (!((AnalogArea)OwnerArea).DrawBargraphEnabled || !OwnerArea.ParentTrendControl.StackedBargraphs)
                            OwnerArea.DrawWidget(g, iSDrawWidget, posXValue, OwnerArea.Top + OwnerArea.EdgeRadius + 10, false);
                    }
                }
            }
        }




    }
}
