/*
 * Maps the binary and multi-state values of curve subsets to pixel positions in a chart area and
 * back again, draws their curves, and adds y-axes for them. PointToGraph scales a value between
 * MinimumBinaryValue and MaximumBinaryValue, then shifts it by the subset's entry in
 * SubsetPixelOffsets; GraphPositionToYT reverses that shift and scaling. DrawCurve walks a
 * subset's points in pairs and draws each pair as a horizontal-then-vertical step. In facet or
 * analyzer layout, each subset instead gets its own horizontal band. The DualStateDrawMode getter
 * allows that layout only when every subset has exactly two binary values and the area is not a
 * StatusFlagsArea.
 */
#region Using Directives

using System;
using System.Drawing;

#endregion // Using Directives

namespace ALROREN.Trend.TrendControl
{
    /// <summary>
    /// holds implementations specific to a binary area.
    /// </summary>
    public class BinaryArea : ChartArea, IChartArea
    {
        #region Attributes

        /// <summary>
        /// Called by DrawSpecial with the target Graphics; when it is null, DrawSpecial draws
        /// nothing.
        /// </summary>
        private DrawHdbStatusFlagsAreaSpecialsDelegate specialDrawMethod;
        /// <summary>
        /// Upper end of the value range used for scaling; the MaximumBinaryValue getter overwrites
        /// it whenever the parent control scales by the largest binary value.
        /// </summary>
        private double maximumBinaryValue = 7;
        private double minimumBinaryValue = 0;
        /// <summary>
        /// Vertical pixel shift per subset index; the default holds one zero entry, and subsets
        /// whose index lies beyond the array get no shift.
        /// </summary>
        private int[] subsetPixelOffsets = new int[1];
        /// <summary>
        /// Requested mode as stored; the public DualStateDrawMode getter may report Line instead.
        /// </summary>
        private DualStateDrawMode dualStateDrawMode = DualStateDrawMode.Line;

        // for DualState subset drawing: start points of dual state children labels
        private int farestLabelLeftDualStateWidth = 0;
        public int AutoOffsetSubsetDistance = 2;
        #endregion // Attributes

        public delegate void DrawHdbStatusFlagsAreaSpecialsDelegate(Graphics g);

        #region Constructors

        public BinaryArea (TrendCtrl parent) : base (parent)
        {
            // Takes the parent control's mode as the initial requested mode.
            dualStateDrawMode = parent.DualStateDrawMode;
        }
        #endregion // Constructors
        #region Properties

        public const int DualBaseOffset = 2;	// in pixel; for curves above a binary signal, a base is needed

        internal double MaximumBinaryValue
        {
            get
            {
                // Recomputed on each read: it starts at 1 and rises to the largest
                // BinaryValues.Length - 1 among displayed subsets, e.g. displayed subsets with 3
                // and 5 values give 4. Hidden subsets are ignored, and a value given to the setter
                // is lost on the next read.
                if (ParentTrendControl.UseMaxBinaryForScaling)
                {
                    maximumBinaryValue = 1;
                    foreach (CurveSubset subset in PtSubsets)
                        if (subset.BinaryValues.Length - 1 > maximumBinaryValue && subset.DisplayCurve)
                            maximumBinaryValue =
                                subset.BinaryValues.Length - 1;
                }
                return maximumBinaryValue;
            }
            set
            {
                maximumBinaryValue = value;
            }
        }

        internal double MinimumBinaryValue
        {
            get
            {
                return minimumBinaryValue;
            }
            set
            {
                minimumBinaryValue = value;
            }
        }

        internal int FarestLabelLeftDualStateWidth
        {
            get
            {
                return farestLabelLeftDualStateWidth;
            }
            set
            {
                farestLabelLeftDualStateWidth = value;
            }
        }

        public DualStateDrawMode DualStateDrawMode
        {
            // attention: in statusflagsareas there is no analyzer mode drawing
            get
            {
                DualStateDrawMode retval = DualStateDrawMode.Line;
                int countTwoBinaryValAreas = 0;
                // A stored mode other than Facet or Analyzer always yields Line.
                if (dualStateDrawMode == DualStateDrawMode.Facet ||
                    dualStateDrawMode == DualStateDrawMode.Analyzer)
                {
                    for (int i = 0; i < PtSubsets.Count; i++)
                    {
                        if (PtSubsets[i].BinaryValues.Length == 2)
                        {
                            countTwoBinaryValAreas++;
                        }
                    }
                    // Facet or Analyzer is kept only when every subset has exactly two binary
                    // values; a single three-value subset forces Line. With no subsets the count
                    // is 0 on both sides, so the stored mode is kept.
                    if (countTwoBinaryValAreas == PtSubsets.Count) retval = dualStateDrawMode;
                    if (this is StatusFlagsArea) retval = DualStateDrawMode.Line; // in statusflagsareas there is no analyzer or facet
                }
                return retval;
            }
            set
            {
                dualStateDrawMode = value;
            }
        }

        public DrawHdbStatusFlagsAreaSpecialsDelegate SpecialDrawMethod
        {
            get { return specialDrawMethod; }
            set { specialDrawMethod = value; }
        }

        public int[] SubsetPixelOffsets
        {
            get { return subsetPixelOffsets; }
            set { subsetPixelOffsets = value; }
        }
        #endregion // Properties
        #region Methods

        public Point PointToGraphNonOffset(YValueTimePoint punkt, int sub)
        {
            // PointToGraph has already subtracted the subset offset; adding it back gives the
            // unshifted position, e.g. a raw y of 100 with offset 10 comes back as 90 and is
            // restored to 100.
            Point retval = PointToGraph(punkt, sub);
            if (sub < SubsetPixelOffsets.Length)
                retval = new Point(retval.X, retval.Y + SubsetPixelOffsets[sub]);
            return retval;
        }

        ///<summary>
        ///yaxis function for binary areas
        ///</summary>
        public void AddYAxis(bool newAdjust, CurveSubset ownedSubset, out YAxis newYAxis)
        {
            // Any zoom is undone before the axis collection changes.
            if (ZoomStack != null)
            {
                UnzoomAll();
            }
            newYAxis = new BinaryYAxis(this, ownedSubset);
            newYAxis.AnchorRight = false;
            // Axes alternate sides by their position in the collection: the first goes left, the
            // second right, the third left again.
            if (YAxisCollection.Count % 2 != 0) newYAxis.AnchorRight = true;
            // Links subset and axis both ways, so DrawSubsetYAxis later finds this BinaryYAxis
            // through the subset.
            ownedSubset.AssignedYAxis = newYAxis;
            YAxisCollection.Add(newYAxis);
            // Only when asked does the parent control re-lay out all y-axes, using the new axis
            // font.
            if (newAdjust) ParentTrendControl.NewOrderYAxis(newYAxis.YAxisFont);
        }

        public void SetDrawDualStateMode (DualStateDrawMode dualStateDrawModeValue)
        {
            // Same effect as the property setter; the getter still applies its two-value and
            // StatusFlagsArea checks.
            dualStateDrawMode = dualStateDrawModeValue;
        }

        public void DrawSpecial (Graphics g)
        {
            if (SpecialDrawMethod != null)
                SpecialDrawMethod(g);
        }

        /// <summary>
        /// draws y axis of single curvesubset in binary area
        /// </summary>
        /// <param name="g"></param>
        /// <param name="subset"></param>
        /// <param name="tickcount"></param>
        public void DrawSubsetYAxis(Graphics g, int subset, int tickcount)
        {
            ((BinaryYAxis)PtSubsets[subset].AssignedYAxis).Draw(g, tickcount);
        }

        /// <summary>
        /// draws the curve of a subset in a binary area (single state as steps,
        /// dual state as facets or analyzer lines)
        /// </summary>
        public void DrawCurve(Graphics g, int subset)
        {
            // Status flag areas draw no curves here.
            if (this is StatusFlagsArea) return;
 
            // Drawable height inside the rounded edges, split into equal integer bands per subset;
            // e.g. 300 pixels for 3 subsets gives 100 each, and the raised level sits (100 / 3) *
            // 2 = 66 pixels up.
            int totalHeight = Bottom - Top - 2 * EdgeRadius;
            int singleStateHeight = totalHeight / PtSubsets.Count;
            int twoThirdSingleStateHeight = (singleStateHeight / 3) * 2;

            // In facet or analyzer layout this is fixed at 1; otherwise it takes the result of
            // DrawPoints. The widget step after the loop requires it to be below 1.
            int DrawMultiple = 0;
            if (DualStateDrawMode == DualStateDrawMode.Facet || DualStateDrawMode == DualStateDrawMode.Analyzer)
            {
                DrawMultiple = 1;
            }
            else DrawMultiple = DrawPoints(g, subset, 0);
            Pen curve = new Pen(PtSubsets[subset].CurveColor);
            SolidBrush curvebrush = new SolidBrush(PtSubsets[subset].CurveColor);

            YValueTimePoint startpoint = PtSubsets[subset].GetPointByIndex(0);
            Point startpoint_pixel;
            // In band layout the pixel comes from value 0 on subset 0's scale, is lifted by the
            // subset's band, and is lifted further when the value is 1. E.g. baseline y 400, band
            // 100, subset 2 and value 1 give 400 - 200 - 66 = 134.
            if (DualStateDrawMode == DualStateDrawMode.Facet || DualStateDrawMode == DualStateDrawMode.Analyzer)
            {
                startpoint_pixel = PointToGraph(new YValueTimePoint { TimeX = startpoint.TimeX, YValue = 0 }, 0);
                startpoint_pixel.Y -= subset * singleStateHeight;
                if (startpoint.YValue == 1) startpoint_pixel.Y -= twoThirdSingleStateHeight;
            }
            else startpoint_pixel = PointToGraph(startpoint, subset);
            
            YValueTimePoint endpoint;
            Point endpoint_pixel;
            // A single point draws nothing, because each segment needs a start and an end.
            if (PtSubsets[subset].PointArray.Count > 1)
            {
                // curve visualisation with extended lines
                Point upperPageBorder, lowerPageBorder;
                YValueTimePoint cutpoint = new YValueTimePoint();
                cutpoint.IsPseudo = false;
                // Only the X pixels of the page start and page end, each shifted by its compare
                // offset, are kept; they clamp the widget segment below.
                cutpoint.TimeX = ParentTrendControl.MinTime.AddTicks(CompareTimeOffsetTicksBegin);
                cutpoint.YValue = MaximumBinaryValue;
                upperPageBorder = PointToGraph(cutpoint, subset, 0);
                int upperDrawingBoundary = upperPageBorder.X;

                cutpoint.TimeX = ParentTrendControl.MaxTime.AddTicks(CompareTimeOffsetTicksEnd);
                cutpoint.YValue = MinimumBinaryValue;
                lowerPageBorder = PointToGraph(cutpoint, subset, 0);
                int lowerDrawingBoundary = lowerPageBorder.X;

                Point widgetsegment_startpoint = new Point();
                Point widgetsegment_endpoint = new Point();
                // draw curve within the page with given data

                for (int i = 0; i < PtSubsets[subset].PointArray.Count; i++)
                {
                    endpoint = PtSubsets[subset].GetPointByIndex (i);
                    bool endreached = false;
                    // The third time picker value, rebuilt as local time to whole seconds, is the
                    // page end. A point beyond it is replaced by a point interpolated at that
                    // time, and the loop stops after drawing it, unless a compare area exists.
                    DateTime zeit = ParentTrendControl.TimeSettingsDialog.GetTimePickerTimes()[2];
                    DateTime truetime = new DateTime (zeit.Year, zeit.Month, zeit.Day, zeit.Hour, zeit.Minute, zeit.Second, DateTimeKind.Local);
                    if (endpoint.TimeX > truetime && !ParentTrendControl.HasCompareArea)
                    {
                        // cut off last point, to get real end of page and draw areas to the end
                        YValueTimePoint cutoffpoint = GetValueTimePointFromTwoPointsAndTime(startpoint, endpoint, zeit);
                        endpoint = cutoffpoint;
                        endreached = true;
                    }
                    if (DualStateDrawMode == DualStateDrawMode.Facet || DualStateDrawMode == DualStateDrawMode.Analyzer)
                    {
                        endpoint_pixel = PointToGraph(new YValueTimePoint { TimeX = endpoint.TimeX, YValue = 0 }, 0);
                        endpoint_pixel.Y -= subset * singleStateHeight;
                        if (endpoint.YValue == 1) endpoint_pixel.Y -= twoThirdSingleStateHeight;
                    }
                    else endpoint_pixel = PointToGraph(endpoint, subset);

                    // Empty start points draw nothing, but they still become the previous point
                    // below, so the next segment starts after the gap.
                    if (!startpoint.IsEmpty)
                    {
                        int verschiebung = 2;
                        if (DualStateDrawMode == DualStateDrawMode.Facet || DualStateDrawMode == DualStateDrawMode.Analyzer)
                        {
                            verschiebung = 2;
                            // Only real (non-pseudo) points in state 1 get a band rectangle. It
                            // spans from the start X to the end X plus one pixel and is two-thirds
                            // of a band high. Facet fills it; Analyzer draws only the lines.
                            if (startpoint.YValue == 1 && !startpoint.IsEmpty && !startpoint.IsPseudo)
                            {
                                startpoint_pixel = PointToGraph(new YValueTimePoint { TimeX = startpoint.TimeX, YValue = 0 }, 0);
                                startpoint_pixel.Y -= subset * singleStateHeight;
                                if (startpoint.YValue == 1) startpoint_pixel.Y -= twoThirdSingleStateHeight;

                                Rectangle facet;
                                if (startpoint.YValue == 1) facet = new Rectangle(new Point(startpoint_pixel.X, startpoint_pixel.Y - verschiebung), new Size(endpoint_pixel.X - startpoint_pixel.X + 1, twoThirdSingleStateHeight + 1));
                                else facet = new Rectangle(new Point(startpoint_pixel.X, endpoint_pixel.Y - verschiebung), new Size(endpoint_pixel.X - startpoint_pixel.X + 1, twoThirdSingleStateHeight + 1));
                                if (DualStateDrawMode == DualStateDrawMode.Facet) g.FillRectangle(curvebrush, facet);
                            }
                        }
                        // draw connection line with curve points, shifted upwards by verschiebung pixel
                        if (startpoint_pixel.X < 0 && endpoint_pixel.X >= 0)
                            startpoint_pixel.X = 0;
                        if (startpoint_pixel.X >= 0 && startpoint_pixel.Y >= 0 &&
                            endpoint_pixel.X >= 0 && endpoint_pixel.Y >= 0)
                        {
                            // Each segment is a step, e.g. start (10, 50) and end (40, 80) with
                            // shift 2 draw (10,48)-(40,48) and then (40,48)-(40,78).
                            g.DrawLine(curve, new Point(startpoint_pixel.X, startpoint_pixel.Y - verschiebung),
                                              new Point(endpoint_pixel.X, startpoint_pixel.Y - verschiebung));
                            g.DrawLine(curve, new Point(endpoint_pixel.X, startpoint_pixel.Y - verschiebung),
                                              new Point(endpoint_pixel.X, endpoint_pixel.Y - verschiebung));
                        }
 
                        // Keeps the last drawn segment so the widget can be placed on it after the
                        // loop.
                        widgetsegment_startpoint = startpoint_pixel;
                        widgetsegment_endpoint = endpoint_pixel;
                    }
                    // The end becomes the next start; its pixel is reused rather than recomputed.
                    startpoint = endpoint;
                    startpoint_pixel = endpoint_pixel;

                    if (endreached)
                    {
                        break;
                    }
                }

                // draw widget with the last drawn segment
                if (ParentTrendControl.AllWidgetsEnable &&
                    DrawMultiple < 1 && (DualStateDrawMode == DualStateDrawMode.Analyzer ||
                                         DualStateDrawMode == DualStateDrawMode.Facet))
                {
                    // Clamps the segment to the page boundaries found earlier, then centres the
                    // widget on it; e.g. X 100 to 300 puts it at 200, at the segment's start
                    // height.
                    if (widgetsegment_endpoint.X > lowerDrawingBoundary)
                        widgetsegment_endpoint.X = lowerDrawingBoundary;
                    if (widgetsegment_startpoint.X < upperDrawingBoundary)
                        widgetsegment_startpoint.X = upperDrawingBoundary;

                    DrawWidget(g, subset,
                              (widgetsegment_startpoint.X + widgetsegment_endpoint.X) / 2,
                                    widgetsegment_startpoint.Y, false);
                }
            }
        }
        
        /// <summary>
        /// transformation for point in the xy-area(in a graph) to point in the trend control
        /// </summary>
        /// <param name="punkt"></param>
        /// <param name="sub"></param>
        /// <returns></returns>
        public Point PointToGraph(YValueTimePoint punkt, int sub, int firstLastLabelDistance = 0)
        {
            // Linear scaling from the bottom edge. With Bottom 400, Top 100 and EdgeRadius 10 the
            // height is 280; on a 0..1 range, value 1 maps to 110 and value 0 to 390. With
            // max-binary scaling, the 0.3 headroom gives value 1 a y of 390 - 280 / 1.3, truncated
            // to 174.
            int g_height = Bottom - Top - 2 * EdgeRadius;
            double y;

            if (ParentTrendControl.UseMaxBinaryForScaling)
            {
                double offset = 0.3;
                // bei zusätzlicher fläche darueber einen kleinen abstand lassen
                y = Bottom - EdgeRadius - g_height * (punkt.YValue - MinimumBinaryValue) /
                    (MaximumBinaryValue + offset - MinimumBinaryValue);
            }
            else y = Bottom - EdgeRadius - g_height * (punkt.YValue - MinimumBinaryValue) /
                     (MaximumBinaryValue - MinimumBinaryValue);

            // Subtracting the offset moves the subset's curve up by that many pixels.
            if (sub < SubsetPixelOffsets.Length)
                y -= SubsetPixelOffsets[sub];

            Point retval = new Point(
                            GetXValueByTime(punkt.TimeX, sub, 0),
                            (int)y);
            return retval;
        }

        /// <summary>
        /// transforms a point in a trend control to a yt-point (like in a trend chartarea)
        /// </summary>
        /// <param name="pt">trend control's point</param>
        /// <returns>yt-point</returns>
        public YValueTimePoint GraphPositionToYT(Point pt, int subset)
        {
            YValueTimePoint newPoint = new YValueTimePoint();
            newPoint.IsPseudo = false;
            // Removes the subset shift before inverting the plain scaling formula; e.g. y 110 with
            // the numbers above and range 0..1 gives 0 + 1 * (390 - 110) / 280 = 1.
            if (subset < SubsetPixelOffsets.Length)
                pt.Y += SubsetPixelOffsets[subset];

            int y = pt.Y;
            int g_height = Bottom - Top - 2 * EdgeRadius;

            double py = MinimumBinaryValue + (MaximumBinaryValue - MinimumBinaryValue) * (Bottom - EdgeRadius - y) / g_height;
            
            newPoint.YValue = py;
            newPoint.TimeX = GetTimeByPointXValue(pt.X, subset);
            // The returned point is flagged IsEmpty, although its value and time are set.
            newPoint.IsEmpty = true;
            return newPoint;
        }
    }
   #endregion // Methods
}
