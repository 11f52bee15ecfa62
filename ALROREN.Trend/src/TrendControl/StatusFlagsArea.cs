/*
 * Draws a status-flags chart area in which each enabled flag gets its own curve subset and binary
 * y-axis, and each sample is plotted as 1 or 0 depending on whether that flag's bit is set in the
 * sample's flag word. SetCurves must run before drawing: it stores the visualisation table and
 * adds subsets and axes in pairs, so the draw hook can index both by the same position. The draw
 * hook is registered in the constructor. It clips to the area, places widgets and markers for each
 * subset through drawPointsSpecial, and traces each subset as a step line. It then writes each
 * flag name above its axis.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Collections;

namespace ALROREN.Trend.TrendControl
{
    /// <summary>
    /// provides the statusFlags area
    /// </summary>
    class StatusFlagsArea : BinaryArea
    {
        /// <summary>
        /// Visualisation info keyed by a flag's integer value; SetCurves stores it and the draw
        /// hook reads it again to get each subset's color and name.
        /// </summary>
        private Hashtable hdbStatusFlagsInfo;
        /// <summary>
        /// makes area visible or invisible
        /// this obviously is intended to be set
        /// by higher instances
        /// </summary>
        internal bool Visible = true;
        internal bool Adjusted = false;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="parent">the owner</param>
        public StatusFlagsArea(TrendCtrl parent) : base(parent)
        {           
            // Pixel offsets whose largest value (12 with this array) the draw hook uses to widen
            // the clip region upward.
            SubsetPixelOffsets = new int[] { 2, 4, 6, 8, 10, 12 };
            // Registers the method that renders the flag curves, widgets and labels as this area's
            // special draw step.
            SpecialDrawMethod = DrawHdbStatusFlagsAreaSpecials;
        }

        /// <summary>
        /// Places widgets along one subset and returns how many non-empty widgets it drew inside
        /// the shown time range, which is the min and max time shifted by the compare offsets. The
        /// caller only calls it for subsets with at least one point, because index 0 is read
        /// without a check. A widget is drawn only when its pixel X lies at least WidgetDistanceMin
        /// to the right of the last accepted position; closer samples get a marker instead when
        /// points are visible. Example with a minimum of 10: X values 100, 105, 112 give a widget
        /// at 100, a marker at 105 and a widget at 112.
        /// </summary>
        private int drawPointsSpecial(Graphics g, int subset)
        {
            int visibleWidgetsPerClass = 0;
            
            int minWidgetDistance;
            minWidgetDistance = ParentTrendControl.WidgetDistanceMin;

            ExtYt firstPt = (ExtYt)PtSubsets[subset].GetPointByIndex(0);
            Point firstPoint = PointToGraph(firstPt, subset, 0);

            // Seeds the last accepted position with the first sample; index 0 passes the distance
            // test anyway through the i == 0 case.
            int x = firstPoint.X;


            if (PtSubsets[subset].WidgetsOn)
            {
                StatusFlags curSF = (StatusFlags)PtSubsets[subset].CurveTaggedInfo;
                byte curSFByte = (byte)curSF.FlagValueInt;

                for (int i = 0; i < PtSubsets[subset].PointArray.Count; i++)
                {
                    ExtYt pt = (ExtYt)PtSubsets[subset].GetPointByIndex(i);
                    bool isSet = statusFlagIsSet(curSF, pt.StatusFlags.FlagValueInt);

                    // A separate point is built so that only the 0/1 state of this subset's flag
                    // is mapped to pixels, while the stored sample is left as it is.
                    ExtYt flagPt = new ExtYt();
                    flagPt.StatusFlags = pt.StatusFlags;
                    flagPt.IsEmpty = pt.IsEmpty;
                    flagPt.IsPseudo = pt.IsPseudo;
                    flagPt.TimeX = pt.TimeX;
                    flagPt.YValue = 0;
                    if (isSet)
                        flagPt.YValue = 1;

                    Point flagPoint = PointToGraph(flagPt, subset, 0);

                    if (flagPoint.X - x >= minWidgetDistance || i == 0)
                    {
                        // The position advances even when no widget follows, because widgets are
                        // disabled or the point is empty, so such samples still space out later
                        // widgets.
                        x = flagPoint.X;
                        if (ParentTrendControl.AllWidgetsEnable)
                        {
                            if (!flagPt.IsEmpty)
                            {
                                DrawWidget(g, subset, flagPoint.X, flagPoint.Y, false);
                                // Only widgets inside the shown time range are counted; a count of
                                // zero makes the caller draw one fallback widget for the subset.
                                if (flagPt.TimeX >= ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin) && flagPt.TimeX <= ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd))
                                {
                                    visibleWidgetsPerClass++;
                                }
                            }
                        }                        
                    }
                    else
                    {
                        if (ParentTrendControl.PointsVisible)
                            DrawMarker(g, flagPoint.X, flagPoint.Y);                        
                    }
                }
            }
            return visibleWidgetsPerClass;
        }

        /// <summary>
        /// sets the status flags of the hdb database
        /// and adds needed curve subsets
        /// </summary>
        /// <param name="hdbStatusFlagsInfo">the dictionary containing the status flags visualisation info</param>
        internal void SetCurves(Hashtable hdbStatusFlagsInfo)
        {
            // Kept for the draw hook, which looks up each subset's color and flag name by flag
            // value again.
            this.hdbStatusFlagsInfo = hdbStatusFlagsInfo;
            
            // Axes and subsets are rebuilt from scratch and added together, so YAxisCollection[j]
            // belongs to PtSubsets[j].
            YAxisCollection.Clear();
            PtSubsets.Clear();
            
            // i counts only enabled flags; it alternates the axis anchor side and marks the first
            // enabled subset as the one that shows the x-axis.
            int i = 0;
            // Runs as many times as the table has entries and takes the k-th flag from
            // StatusFlagsCurveSequence. The sequence therefore needs at least that many entries,
            // and each flag value it yields must be a key in the table. Disabled flags produce no
            // subset.
            for (int k = 0; k < hdbStatusFlagsInfo.Count; k++)
            {
                StatusFlags sf = new StatusFlags(
                        HdbStatusFlagsVisualisationInfo.StatusFlagsCurveSequence[k]
                    );

                HdbStatusFlagsVisualisationInfo hdbSFVInfo =
                    (HdbStatusFlagsVisualisationInfo)hdbStatusFlagsInfo[sf.FlagValueInt];
                
                if (hdbSFVInfo.Enabled)
                {
                    CurveSubset subset = new CurveSubset(this);
                    subset.CurveTaggedInfo = sf;
                    
                    //only one y-Axis per Curve
                    BinaryYAxis axis = new BinaryYAxis(this, subset);
                    //the following effects that y-Axis are pairwise shifted 
                    //over and under center line
                    axis.AnchorRight = (i % 2 != 0);
                    YAxisCollection.Add(axis);
                    subset.AssignedYAxis = axis;
                    
                    subset.CurveColor = hdbSFVInfo.StatusFlagCurveColor;
                    subset.Widget = hdbSFVInfo.WidgetType;
                    subset.BinaryValues = hdbSFVInfo.StateTexts;
                    PtSubsets.Add(subset);
                    //only the 1st subset shows the x-Axis
                    subset.XAxisVisible = true;
                    if (i > 0)
                        subset.XAxisVisible = false;
                    i++;
                }
            }
            // If no flag is enabled, the area is hidden.
            if (PtSubsets.Count == 0)
                Visible = false;
        }

        /// <summary>
        /// Tests the subset's flag bit with a bitwise AND. Example: flag value 4 against a flag
        /// word of 6 gives 6 &amp; 4 = 4, so it is set; against 3 it gives 0, so it is not. A flag
        /// value of 0 never tests as set.
        /// </summary>
        private bool statusFlagIsSet(StatusFlags actualTreatedStatusFlag,
            int statusFlagsInt)
        {
            bool set = false;
            int checkValue = actualTreatedStatusFlag.FlagValueInt;
            set = (statusFlagsInt & checkValue) != 0;
            return set;
        }

        /// <summary>
        /// method receives the draw hook object from it's parent
        /// and renders special stuff for a status flags area
        /// </summary>
        /// <param name="g"></param>
        internal void DrawHdbStatusFlagsAreaSpecials(Graphics g)
        {
            // Fixes the binary value range for this area before any point is mapped to pixels.
            MaximumBinaryValue = 2f;
            //*make clipping area*

            ClippingRectangle = ParentTrendControl.ClientRectangle;

            int maxOffsetPixel = 0;
            foreach (int pixelOffset in SubsetPixelOffsets)
            {
                if (maxOffsetPixel < pixelOffset)
                    maxOffsetPixel = pixelOffset;
            }
            
            // The clip top moves up by the largest pixel offset while the bottom stays at Bottom
            // minus EdgeRadius. With offset 12, the top rises 12 pixels and the height grows by
            // 12.
            ClipRegion = new Region(new Rectangle(ClippingRectangle.Left + this.DistanceLeft + this.EdgeRadius,
                                                this.Top + this.EdgeRadius - maxOffsetPixel,
                                                ClippingRectangle.Width - this.DistanceLeft - this.DistanceRight - this.EdgeRadius + 1,
                                                this.Bottom - this.Top - 2 * this.EdgeRadius + maxOffsetPixel));
            
            g.SetClip(ClipRegion, System.Drawing.Drawing2D.CombineMode.Replace);

            List<HdbStatusFlagsVisualisationInfo> visInfoList =
                new List<HdbStatusFlagsVisualisationInfo>();

            //*begin of region where we Paint the status flags*
            if (this.hdbStatusFlagsInfo != null)
            {
                // Subsets are handled in the order SetCurves added them. Index j also selects the
                // matching y-axis, and visInfoList is filled in the same order, so the label loop
                // can pair entry k with PtSubsets[k].
                for (int j = 0; j < PtSubsets.Count; j++)
                {
                    int visibleWidgetsPerClass = 0;
                    if (PtSubsets[j].PointArray.Count > 0)
                    {
                        visibleWidgetsPerClass = drawPointsSpecial(g, j);
                    }

                    StatusFlags sf = (StatusFlags)PtSubsets[j].CurveTaggedInfo;
                    HdbStatusFlagsVisualisationInfo hsfInfo =
                        (HdbStatusFlagsVisualisationInfo)hdbStatusFlagsInfo[sf.FlagValueInt];
                    visInfoList.Add(hsfInfo);
                    Pen pen = new Pen(hsfInfo.StatusFlagCurveColor);
                    
                    ((BinaryYAxis)YAxisCollection[j]).AxisColor = hsfInfo.StatusFlagCurveColor;

                    //*The Y axis is traced as a kind of corridor curve and the widget is drawn*
                    if(PtSubsets[j].PointArray.Count > 1)
                    {
                        // This point is mapped at the shifted start and end of the time range only
                        // to get the left and right X borders used to clamp the fallback widget.
                        YValueTimePoint lowPoint = new YValueTimePoint();
                        lowPoint.IsPseudo = false;
                        lowPoint.TimeX = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin);
                        //in the lowest point the status flag is set binary 1
                        lowPoint.YValue = 1;
                        int firstYHigh = PointToGraph(lowPoint, j, 0).Y;
                        int firstXHigh = PointToGraph(lowPoint, j, 0).X;

                        lowPoint.TimeX = ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd);
                        //in the high point the status flag is set binary 0
                        lowPoint.YValue = 0;
                        int lastYHigh = PointToGraph(lowPoint, j, 0).Y;
                        int lastXHigh = PointToGraph(lowPoint, j, 0).X;

                        //get the first point to treat
                        ExtYt firstPt = (ExtYt)PtSubsets[j].GetPointByIndex(0);

                        // The first sample seeds the step trace; each later sample ends one step.
                        bool isSet = statusFlagIsSet(sf, firstPt.StatusFlags.FlagValueInt);

                        ExtYt evaluatePt = new ExtYt();
                        evaluatePt.StatusFlags = firstPt.StatusFlags;
                        evaluatePt.IsEmpty = firstPt.IsEmpty;
                        evaluatePt.IsPseudo = firstPt.IsPseudo;
                        evaluatePt.TimeX = firstPt.TimeX;
                        evaluatePt.YValue = 0;
                        if (isSet)
                            evaluatePt.YValue = 1;

                        Point prevPoint = new Point();
                        Point nextPoint = new Point();
                        
                        for (int i = 1; i < PtSubsets[j].PointArray.Count; i++)
                        {
                            ExtYt pt = (ExtYt)PtSubsets[j].GetPointByIndex(i);
                            isSet = statusFlagIsSet(sf, pt.StatusFlags.FlagValueInt);
                            ExtYt nextEvaluatePt = new ExtYt();
                            nextEvaluatePt.StatusFlags = pt.StatusFlags;
                            nextEvaluatePt.IsEmpty = pt.IsEmpty;
                            nextEvaluatePt.IsPseudo = pt.IsPseudo;
                            nextEvaluatePt.TimeX = pt.TimeX;
                            nextEvaluatePt.YValue = 0;
                            if (isSet)
                                nextEvaluatePt.YValue = 1;

                            // Each step runs horizontally at the previous state's height up to the
                            // next sample's X, then vertically to the new state, so a state holds
                            // until the next sample.
                            Point stepStart = PointToGraph(evaluatePt, j, 0);
                            Point stepEnd = PointToGraph(nextEvaluatePt, j, 0);

                            //draw the corridor points, first horizontally, then vertically
                            g.DrawLine(pen, stepStart, new Point(stepEnd.X, stepStart.Y));
                            g.DrawLine(pen, new Point(stepEnd.X, stepStart.Y), stepEnd);

                            //assign the points to be evaluated
                            prevPoint = stepStart;
                            // After the loop, prevPoint and nextPoint hold the ends of the last
                            // step, which position the fallback widget.
                            nextPoint = stepEnd;
                            evaluatePt = nextEvaluatePt;
                        }
                        
                        //last procedure
                        //draw widget always in the mid of Curve treatment, therefore
                        //ensure that left and right borders are not touched in any case
                        if (ParentTrendControl.AllWidgetsEnable && visibleWidgetsPerClass < 1)
                        {
                            //track the borders
                            if (nextPoint.X > lastXHigh)
                                nextPoint.X = lastXHigh;

                            if (prevPoint.X < firstXHigh)
                                prevPoint.X = firstXHigh;
                            
                            // Example: a last step from X 50 to 300 with a right border of 250 is
                            // clamped to 250, so the widget goes at X 150, at the height of the
                            // last step's start.
                            DrawWidget(g, j, (prevPoint.X + nextPoint.X) / 2, prevPoint.Y, false);
                        }
                    }
                }//end for binary subsets
            }

            //set clipping rectangle to the whole client area
            ClipRegion = new Region(ClippingRectangle);
            // Labels are drawn at Top + 10, partly outside the area clip, so the clip is first
            // reset to the whole client rectangle.
            g.SetClip(ClipRegion, System.Drawing.Drawing2D.CombineMode.Replace);

            //*write the status flag name above each y-Axis*
            if (this.YAxisCollection.Count > 0)
            {
                for (int k = 0; k < visInfoList.Count; k++)
                {
                    SizeF sizeF = g.MeasureString(visInfoList[k].FlagAsString,
                    SystemFonts.DefaultFont);
                    // Centres each name on its axis by shifting left by half its measured width.
                    float fX = (this.PtSubsets[k].AssignedYAxis).PositionXAbsolute - (sizeF.Width / 2f);
                    System.Drawing.Brush brush = new System.Drawing.SolidBrush(
                        visInfoList[k].StatusFlagCurveColor);

                    g.DrawString(visInfoList[k].FlagAsString, 
                        SystemFonts.DefaultFont, brush, 
                                    new PointF(fX,
                            (float)Top + 10));

                }
            }
        }
    }
}
