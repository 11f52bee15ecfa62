/*
 * Draws the Y axis for one curve of a binary chart area. The layout depends on the area's
 * DualStateDrawMode: a dual-state layout or a multi-state scale. The constructor stores where the
 * owned subset sits in the area's subset list, and the multi-state scale uses that index to map
 * values to pixels. In dual-state mode each subset gets an equal vertical band with two state
 * ticks, and the shared FarestLabelLeftDualStateWidth on the area is widened to fit the labels. In
 * multi-state mode there is one tick per integer value from 0 to MaximumBinaryValue.
 */
using System;
using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
    /// <summary>
    /// YAxis einer BinaryArea
    /// </summary>
    /// <remarks>
    /// Zeichnet die Achse je nach Modus der Area als Dual-State oder als Multi-State Achse.
    /// </remarks>
    public class BinaryYAxis : YAxis, IYAxis
    {
        #region --- Private Fields ---
        /// <summary>
        /// Index of the owned subset in the area's PtSubsets, used by multiStateDraw; it stays 0 if
        /// the subset is not found.
        /// </summary>
        private int subsetIndex = 0;
        #endregion --- Private Fields ---

        #region --- Constructors and destructors ---
        /// <summary>
        /// Generiert eine neue BinaryYAxis mit den angegebenen owner-Werten.
        /// </summary>
        /// <param name="ar">owner-ChartArea</param>
        /// <param name="ownedSubset">owner-Kurve</param>
        public BinaryYAxis(ChartArea ar, CurveSubset ownedSubset) : base(ar, ownedSubset)
        {
            // The loop does not break, so if the subset occurs more than once the last index is
            // kept.
            for(int c = 0;c < ar.PtSubsets.Count;c++)
            {
                if(ar.PtSubsets[c] == ownedSubset)
                    subsetIndex = c;
            }
        }
        #endregion --- Constructors and destructors ---

        #region --- Methods ---
        /// <summary>
        /// Zeichnet die Y-Achse passend zum Modus der BinaryArea.
        /// </summary>
        public void Draw(Graphics g,int tickcount)
        {
            DualStateDrawMode drawMode = ((BinaryArea)OwnerArea).DualStateDrawMode;
            // Analyzer and Facet share the dual-state layout; Line and any other value use the
            // multi-state scale.
            if(drawMode == DualStateDrawMode.Analyzer || drawMode == DualStateDrawMode.Facet)
                dualStateDraw(g,tickcount);
            else
                multiStateDraw(g,tickcount);
        }

        /// <summary>
        /// Zeichnet die Achse im Dual-State Modus mit den beiden Zustandstexten der Kurve.
        /// </summary>
        private void dualStateDraw(Graphics g,int tickcount)
        {
            // Example: Bottom 300, Top 100 and EdgeRadius 10 give 180; with 3 subsets each band is
            // 60 px, and the two state ticks are 60/3*2 = 40 px apart, since integer division runs
            // first.
            int areaHeight = OwnerArea.Bottom - OwnerArea.Top - 2 * OwnerArea.EdgeRadius;
            int subsetHeight = areaHeight / OwnerArea.PtSubsets.Count;
            int stateDistance = subsetHeight / 3 * 2;
            Pen axisPen = Pens.Black;
            int axisX = OwnerArea.DistanceLeft + OwnerArea.EdgeRadius - 1;
            SolidBrush textBrush = new SolidBrush(OwnedSubset.CurveColor);
            int subsetOffset = 0;
            int subsetPosition = 0;
            // The first match fixes both the band offset and the position; bands stack upward from
            // the area bottom.
            for(int i = 0;i < OwnerArea.PtSubsets.Count;i++)
            {
                if(OwnerArea.PtSubsets[i] == OwnedSubset)
                {
                    subsetOffset = i * subsetHeight;
                    subsetPosition = i;
                    break;
                }
            }

            Point bottomPoint = new Point(axisX,OwnerArea.Bottom - OwnerArea.EdgeRadius);
            Point topPoint = new Point(axisX,OwnerArea.Top + OwnerArea.EdgeRadius);
            // Only the subset at position 0 draws the full-height axis line, so the line is drawn
            // once per area.
            if(subsetPosition == 0)
                g.DrawLine(axisPen,bottomPoint,topPoint);
            Point basePoint = new Point(axisX,bottomPoint.Y - subsetOffset);

            string previousLabel = "";
            string nextLabel = "";
            int ownPosition = 0;
            // Finds the neighbouring labels: the next subset's first state and the previous
            // subset's second state; either stays empty at the ends of the list.
            for(int i = 0;i < OwnerArea.PtSubsets.Count;i++)
            {
                if(OwnerArea.PtSubsets[i] == OwnedSubset)
                {
                    if(i + 1 < OwnerArea.PtSubsets.Count)
                        nextLabel = OwnerArea.PtSubsets[i + 1].BinaryValues[0];
                    if(i > 0)
                        previousLabel = OwnerArea.PtSubsets[i - 1].BinaryValues[1];
                    ownPosition = i;
                    break;
                }
            }

            int neighbourLabelWidth = 0;
            // Only odd positions are shifted left by the wider neighbouring label; even positions
            // keep a shift of 0.
            if(ownPosition % 2 != 0)
            {
                SizeF previousSize = g.MeasureString(previousLabel,YAxisFont);
                SizeF nextSize = g.MeasureString(nextLabel,YAxisFont);
                if(previousSize.Width > nextSize.Width)
                    neighbourLabelWidth = (int)previousSize.Width;
                else
                    neighbourLabelWidth = (int)nextSize.Width;
            }

            BinaryArea binaryArea = (BinaryArea)OwnerArea;

            string firstStateLabel = OwnedSubset.BinaryValues[0];
            SizeF firstStateSize = g.MeasureString(firstStateLabel,YAxisFont);
            // The shared width only grows, so it keeps the largest need over all subsets drawn:
            // label width plus 5 for the tick, 10 for the widget gap, and the neighbour shift. For
            // example, a 40 px label with no shift needs 55.
            if(binaryArea.FarestLabelLeftDualStateWidth < (int)firstStateSize.Width + 5 + 10 + neighbourLabelWidth)
                binaryArea.FarestLabelLeftDualStateWidth = (int)firstStateSize.Width + 5 + 10 + neighbourLabelWidth;

            string secondStateLabel = OwnedSubset.BinaryValues[1];
            SizeF secondStateSize = g.MeasureString(secondStateLabel,YAxisFont);
            if(binaryArea.FarestLabelLeftDualStateWidth < (int)secondStateSize.Width + 5 + 10 + neighbourLabelWidth)
                binaryArea.FarestLabelLeftDualStateWidth = (int)secondStateSize.Width + 5 + 10 + neighbourLabelWidth;

            // Both ticks sit 2 px above their nominal positions.
            int tickOffset = 2;
            g.DrawLine(axisPen,new Point(basePoint.X - 5,basePoint.Y - tickOffset),new Point(basePoint.X,basePoint.Y - tickOffset));
            // The label ends 10 px left of the tick's start, minus the neighbour shift, which
            // leaves room for the widget drawn at X - 10.
            g.DrawString(firstStateLabel,YAxisFont,textBrush,
                new Rectangle(basePoint.X - (int)firstStateSize.Width - 5 - 10 - neighbourLabelWidth,basePoint.Y - ScaleTextYOffset - tickOffset,axisX - 5,(int)firstStateSize.Height));
            g.DrawLine(axisPen,new Point(basePoint.X - 5,basePoint.Y - stateDistance - tickOffset),new Point(basePoint.X,basePoint.Y - stateDistance - tickOffset));
            g.DrawString(secondStateLabel,YAxisFont,textBrush,
                new Rectangle(basePoint.X - (int)secondStateSize.Width - 5 - 10 - neighbourLabelWidth,basePoint.Y - ScaleTextYOffset - stateDistance - tickOffset,axisX - 5,(int)secondStateSize.Height));

            OwnerArea.DrawWidget(g,subsetPosition,basePoint.X - 5 - 5,basePoint.Y - tickOffset,false);
            OwnerArea.DrawWidget(g,subsetPosition,basePoint.X - 5 - 5,basePoint.Y - stateDistance - tickOffset,false);
        }

        /// <summary>
        /// Zeichnet die Achse im Multi-State Modus mit einem Skalenstrich je Zustandswert.
        /// </summary>
        private void multiStateDraw(Graphics g,int tickcount)
        {
            // Grid lines start at the first axis whose curve is displayed; if none is displayed,
            // index 0 is used.
            int firstDisplayedAxis = 0;
            for(int i = 0;i < OwnerArea.YAxisCollection.Count;i++)
            {
                if(OwnerArea.YAxisCollection[i].OwnedSubset.DisplayCurve)
                {
                    firstDisplayedAxis = i;
                    break;
                }
            }

            Pen gridPen = new Pen(OwnerArea.ParentTrendControl.GridLineColor);
            Point lineStart = new Point(0,0);
            Point lineEnd = new Point(0,0);
            // Only YValue changes per tick; the point is passed in solely to get its Y pixel.
            YValueTimePoint valuePoint = new YValueTimePoint();
            valuePoint.IsPseudo = false;
            valuePoint.TimeX = DateTime.Now;

            int axisX = PositionX;
            // Mirrors the position from the control's right edge, as PositionXAbsolute does.
            if(AnchorRight)
                axisX = OwnerArea.ParentTrendControl.Width - PositionX + OwnerArea.EdgeRadius;

            int ownedCount = 0;
            int ownedIndex = -1;
            string[] binaryValues = OwnedSubset.BinaryValues;
            // Counts the occurrences of the subset; the widget and the state texts are used only
            // when it occurs exactly once.
            for(int i = 0;i < OwnerArea.PtSubsets.Count;i++)
            {
                if(OwnerArea.PtSubsets[i] == OwnedSubset)
                {
                    ownedIndex = i;
                    ownedCount++;
                }
            }
            if(ownedCount == 1)
                OwnerArea.DrawWidget(g,ownedIndex,axisX,OwnerArea.Top + OwnerArea.EdgeRadius + 10,false);

            Pen axisPen = new Pen(AxisColor);
            g.DrawLine(axisPen,new Point(axisX,OwnerArea.Bottom - OwnerArea.EdgeRadius),new Point(axisX,OwnerArea.Top + OwnerArea.EdgeRadius));

            BinaryArea binaryArea = (BinaryArea)OwnerArea;
            // The range is inclusive and the maximum is truncated to int, so a maximum of 3 gives
            // ticks for 0, 1, 2 and 3.
            for(int value = 0;value <= (int)binaryArea.MaximumBinaryValue;value++)
            {
                string label = value.ToString();
                // With a single occurrence, a value beyond the state texts gets an empty label;
                // otherwise the label is the number itself.
                if(ownedCount == 1 && binaryValues.Length > value)
                    label = binaryValues[value];
                else if(ownedCount == 1)
                    label = "";

                valuePoint.YValue = value;
                lineStart.Y = binaryArea.PointToGraphNonOffset(valuePoint,subsetIndex).Y;
                lineStart.X = OwnerArea.YAxisCollection[firstDisplayedAxis].PositionX;
                lineEnd.Y = lineStart.Y;
                lineEnd.X = OwnerArea.ParentTrendControl.Width - OwnerArea.DistanceRight;

                int tickLength = 0;
                SizeF labelSize = g.MeasureString(label,YAxisFont);
                Brush textBrush = new SolidBrush(OwnerArea.ParentTrendControl.MainXAxisCommonTextsColor);
                // A right-anchored axis puts the text and tick to the right; otherwise both go to
                // the left.
                if(AnchorRight)
                {
                    g.DrawString(label,YAxisFont,textBrush,new Rectangle(axisX + 5,lineStart.Y - ScaleTextYOffset,axisX + (int)labelSize.Width + 5,(int)labelSize.Height));
                    tickLength = 5;
                }
                else
                {
                    g.DrawString(label,YAxisFont,textBrush,new Rectangle(axisX - (int)labelSize.Width - 5,lineStart.Y - ScaleTextYOffset,axisX - 5,(int)labelSize.Height));
                    tickLength = -5;
                }

                // No grid line is drawn at value 0.
                if(OwnerArea.ParentTrendControl.DisplayGrids && value > 0)
                    g.DrawLine(gridPen,lineStart,lineEnd);

                // The points are reused after the grid line to draw the 5 px tick from the axis.
                lineEnd = new Point(axisX + tickLength,lineEnd.Y);
                lineStart = new Point(axisX,lineStart.Y);
                g.DrawLine(axisPen,lineStart,lineEnd);
            }
        }
        #endregion --- Methods ---
    }//end Class BinaryYAxis
}//end Namespace
