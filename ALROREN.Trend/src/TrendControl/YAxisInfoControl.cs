/*
 * Shows a popup legend for a list of curves: one row each with the curve's colour line and marker,
 * and either its second legend string or, on a status-flag area, the full text of its status bits.
 * Height and width are computed during painting from the measured text, and the border is drawn
 * last. A mouse move over the popup shifts it off the pointer and hides it once its left edge
 * leaves the horizontal span of CaptureRectangle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
    public class YAxisInfoControl : Control
    {
        private const int lengthWidgetSymbol = 19;
        private const int labelDistanceToBorder = 3;

        private int labelHeight = 12;

        /// <summary>
        /// Starts as an empty list in the constructor, so painting does nothing until curves are
        /// added.
        /// </summary>
        public List<CurveSubset> Curves { get; set; }
        private Font labelFont = new Font("Arial", 8, FontStyle.Regular);

        /// <summary>
        /// Only its Left and Right are used, as the horizontal bounds the popup's left edge must
        /// stay within.
        /// </summary>
        public Rectangle CaptureRectangle = new Rectangle();
        public Boolean RightClapped = false;

        private TrendCtrl tr;

        public YAxisInfoControl(TrendCtrl tr)
        {
            this.tr = tr;
            this.MouseMove += new MouseEventHandler(YAxisInfoControl_MouseMove);
            this.Width = 10;
            this.Height = 10;
            Curves = new List<CurveSubset>();
        }

        /// <summary>
        /// Maps a marker type to a new symbol instance, with Circle for any unlisted value.
        /// </summary>
        private Widget getWidgetByType(WidgetTypes widgetType)
        {
            Widget widgetSymbol;
            switch (widgetType)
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
            return widgetSymbol;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphic = e.Graphics;

            SizeF stringSize = graphic.MeasureString("W", labelFont);
            // The height is the measured line height times the curve count plus 6; with no curves
            // the method returns before drawing and the size stays unchanged.
            if (Curves.Count > 0)
                this.Height = (int)(stringSize.Height * Curves.Count + 6);
            else
                return;

            int labelWidth = 0;
            int maxLabelWidth = 0;

            for (int i = 0; i < Curves.Count; i ++)
            {
                CurveSubset curve = Curves[i];
                string curveLegendEntry = "";
                // Row i is centred at 12 * (i + 0.5) + 3; the line spans x 3 to 17, the marker
                // sits at x 10, and the text starts at x 20.
                Point CurveLegendCurveLocation = new Point(labelDistanceToBorder, (int)((labelHeight * (i + 0.5)) + labelDistanceToBorder));
                Point CurveLegendWidgetLocation = new Point(10, (int)((labelHeight * (i + 0.5)) + labelDistanceToBorder));
                Point CurveLegendStringLocation = new Point(lengthWidgetSymbol - 2, (int)((labelHeight * (i + 0.5)) + labelDistanceToBorder));

                Pen pen = new System.Drawing.Pen(curve.CurveColor);
                graphic.DrawLine(pen, CurveLegendCurveLocation, CurveLegendStringLocation);

                Widget widgetSymbol = getWidgetByType(curve.Widget);
                widgetSymbol.Draw(graphic, pen, CurveLegendWidgetLocation.X, CurveLegendWidgetLocation.Y);

                curveLegendEntry = string.Format("{0}", curve.SecondLegendString);
                // For status-flag curves the tag must be a StatusFlags, since the cast throws for
                // any other type; its flag text replaces the legend string.
                if (curve.Area is StatusFlagsArea)
                {
                    StatusFlags sf = (StatusFlags)curve.CurveTaggedInfo;
                    HdbStatusFlagsVisualisationInfo visflags = new HdbStatusFlagsVisualisationInfo(sf);
                    curveLegendEntry = visflags.FlagAsFullString;
                }

                stringSize = graphic.MeasureString(curveLegendEntry, labelFont);
                // Text width plus 6 for the margins plus 19 for the symbol; 100 px of text gives
                // 125, and the widest row becomes the control width.
                labelWidth = (int)(stringSize.Width + labelDistanceToBorder * 2 + lengthWidgetSymbol);
                if (labelWidth > maxLabelWidth)
                    maxLabelWidth = labelWidth;

                RectangleF curveLegendEntryLocation = new RectangleF(
                                                        new PointF(
                                                            (CurveLegendStringLocation.X + labelDistanceToBorder),
                                                            (CurveLegendStringLocation.Y - (labelHeight * 0.5f))),
                                                        stringSize
                                                    );

                graphic.DrawString(curveLegendEntry, labelFont, new SolidBrush(System.Drawing.Color.Black), curveLegendEntryLocation);
            }
            // Set after all rows are measured, so the border below matches the widest row.
            Width = maxLabelWidth;

            Rectangle border = new Rectangle(
                0,
                0,
                Width - 1,
                Height - 1);
            graphic.DrawRectangle(System.Drawing.Pens.Black, border);
        }

        private void YAxisInfoControl_MouseMove(object sender, MouseEventArgs e)
        {
            // RightClapped puts the right edge on the pointer, otherwise the left edge; with Width
            // 125 and e.X 30 the popup moves 95 px left. The bottom edge ends one pixel below the
            // pointer.
            if (e.X > 0 && RightClapped)
                Location = new Point(Location.X - (Width - e.X), (Location.Y - (Height - e.Y - 1)));
            else if (e.X > 0 && !RightClapped)
                Location = new Point(Location.X + e.X, (Location.Y - (Height - e.Y - 1)));

            // Only the left edge is tested, so the popup hides once that edge is left of
            // CaptureRectangle.Left or right of CaptureRectangle.Right.
            if (Location.X > CaptureRectangle.Right || Location.X < CaptureRectangle.Left)
                this.Hide();
        }
    }
}
