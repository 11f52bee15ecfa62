/*
 * Shows a thin vertical tracking line over the trend control as a transparent child control whose
 * window region is cut to a small downward triangle plus a stem spanning the visible chart areas.
 * getTrackingTopsEnds rebuilds that shape and the segment list whenever the parent control, its
 * form or that form's parent form moves, the parent reports a finished paint, or an area changes
 * size. OnPaint draws the triangle outline and one vertical line per visible area, in a color
 * derived from the parent's background. SetXLocation positions the control and makes it visible,
 * and hovering nudges it left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace ALROREN.Trend.TrendControl
{
    public class TrackLine : Control
    {
        /// <summary>
        /// One segment per visible area, in the order of parentControl.Areas; the first segment's
        /// start serves as the top and the last segment's end as the bottom.
        /// </summary>
        List<TrackLineSegment> trackSegments;
        TrendCtrl parentControl;
        Color colTrackLine;
        
        public TrackLine(TrendCtrl parentCtrl)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            // Stays hidden until SetXLocation places it.
            this.Visible = false;
            parentControl = parentCtrl;

            SetComplementaryAverageColor(parentCtrl.BackColor1, parentCtrl.BackColor2, parentCtrl.PatternType);
            getTrackingTopsEnds();

            if (parentControl.ParentForm != null)
            {
                if (parentControl.ParentForm.ParentForm != null)
                {
                    parentControl.ParentForm.ParentForm.LocationChanged += new EventHandler(something_SizeChanged);
                }
                parentControl.ParentForm.LocationChanged += new EventHandler(something_SizeChanged);
            }
            parentControl.LocationChanged += new EventHandler(something_SizeChanged);
            parentControl.OnPaintReady += new TrendCtrl.PaintReadyEventHandler(something_SizeChanged);
            parentControl.AreaSizeChanged += new TrendCtrl.AreaSizeChangedEventHandler(something_SizeChanged);
            this.MouseEnter += new EventHandler(TrackLine_MouseEnter);
            this.MouseLeave += new EventHandler(TrackLine_MouseLeave);
            
        }

        public Color ColorTrackLine
        {
            get { return colTrackLine; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing is drawn while no area is visible.
            if (trackSegments.Count == 0)
                return;
            Pen tackingLinePen = new Pen(colTrackLine);
            //get the top position
            int highestYPosition = trackSegments[0].Start;
            // These three lines outline the triangle that tops the line, between X 1 and 5 and
            // reaching 5 pixels above the first segment.
            e.Graphics.DrawLine(tackingLinePen, new Point(3, highestYPosition), new Point(1, highestYPosition - 5));
            e.Graphics.DrawLine(tackingLinePen, new Point(3, highestYPosition), new Point(5, highestYPosition - 5));
            e.Graphics.DrawLine(tackingLinePen, new Point(1, highestYPosition - 5), new Point(5, highestYPosition - 5));

            // A line is drawn for each segment, so gaps between visible areas stay unpainted even
            // though the region's stem covers them.
            for (int i = 0; i < trackSegments.Count; i++)
                e.Graphics.DrawLine(tackingLinePen, new Point(3, trackSegments[i].Start), new Point(3, trackSegments[i].End));
        }

        private void getTrackingTopsEnds()
        {
            Width = 6;
            // With no area shown, the region is left empty and the polygon code after the loop is
            // skipped.
            Height = parentControl.Height;
            GraphicsPath graphP = new GraphicsPath ();
            trackSegments = new List<TrackLineSegment>();
            foreach (ChartArea area in parentControl.Areas)
            {
                bool showArea = false;
                // A status-flags area counts as shown through its own Visible flag; any other area
                // counts when at least one subset displays its curve.
                if (area is StatusFlagsArea)
                {
                    showArea = ((StatusFlagsArea)area).Visible;
                }
                else
                {
                    List<CurveSubset> subsets = area.PtSubsets;
                    for (int i = 0; i < subsets.Count; i++)
                    {
                        if (subsets[i].DisplayCurve)
                        {
                            showArea = true;
                            break;
                        }
                    }
                }
                if (showArea)
                {
                    TrackLineSegment track = new TrackLineSegment();
                    track.Start = area.Top + parentControl.MainMarginDistance;
                    track.End = area.Bottom - parentControl.MainMarginDistance;
                    trackSegments.Add(track);
                }
            }
            if (trackSegments.Count == 0)
            {
                Region = new Region(graphP);
                return;
            }
            //get the top position
            int highestYPosition = trackSegments[0].Start;
            // Polygon for the region: a triangle 6 pixels wide and 6 pixels tall sits on a stem
            // from X 2 to 4 that reaches the last segment's end; pixels outside it are not part of
            // the control.
            Point[] trackTop = new Point[6] {
                                    new Point(2, highestYPosition),
                                    new Point(0, highestYPosition-6),
                                    new Point(6, highestYPosition-6),
                                    new Point(4, highestYPosition),
                                    new Point(4, trackSegments[trackSegments.Count-1].End),
                                    new Point(2, trackSegments[trackSegments.Count-1].End)                                    
                                };
            graphP.AddPolygon(trackTop);
            Region = new Region(graphP);
        }
        internal void SetXLocation(int x)
        {
            // Shifts the given X left by 4 and places the control at the top of its parent.
            x -= 4;
            Visible = true;
            Location = new Point(x, 0);
        }

        /// <summary>
        /// Inverts each channel of both background colors and averages them; with the Simple fill,
        /// only the first color's inverse is used. Example: white and black invert to 0 and 255,
        /// which average to gray 127,127,127; with Simple and a white first color, the line is
        /// black.
        /// </summary>
        public void SetComplementaryAverageColor(Color c1, Color c2,
            BackgroundFillStyle style)
        {
            byte r1 = (byte)(255 - c1.R);
            byte g1 = (byte)(255 - c1.G);
            byte b1 = (byte)(255 - c1.B);

            byte r2 = (byte)(255 - c2.R);
            byte g2 = (byte)(255 - c2.G);
            byte b2 = (byte)(255 - c2.B);

            int R = (r1 + r2) / 2;
            int G = (g1 + g2) / 2;
            int B = (b1 + b2) / 2;
            if (style == BackgroundFillStyle.Simple)
            {
                R = r1;
                G = g1;
                B = b1;
            }

            colTrackLine = Color.FromArgb(R, G, B);
            Refresh();
        }

        /// <summary>
        /// Every subscribed move, paint-ready and area-size event ends up here to rebuild the shape
        /// and the segments.
        /// </summary>
        void something_SizeChanged(object sender, EventArgs e)
        {
            getTrackingTopsEnds();

        }
        /// <summary>
        /// moves the tracking line left-wards
        /// until the user moves the mouse away
        /// of the tracking line
        /// </summary>
        private void TrackLine_MouseEnter(object sender, EventArgs e)
        {
            int yAxisPositionX = parentControl.MarginLeft + ((ChartArea)parentControl.Areas[0]).PtSubsets[0].AssignedYAxis.PositionX;
            if (Location.X > yAxisPositionX + 2)
                Location = new Point(Location.X - 2, Location.Y);
        }

        /// <summary>
        /// moves the tracking line left-wards when the mouse
        /// leaves it, as long as it stays right of the left yAxis
        /// </summary>
        private void TrackLine_MouseLeave(object sender, EventArgs e)
        {
            //value is the left border, where the firstYAxis should be
            int yAxisPositionX = parentControl.MarginLeft + ((ChartArea)parentControl.Areas[0]).PtSubsets[0].AssignedYAxis.PositionX;
            // Same 2-pixel nudge and limit as on mouse enter.
            if (Location.X > yAxisPositionX + 2)
                Location = new Point(Location.X - 2, Location.Y);
        }

    }
}
