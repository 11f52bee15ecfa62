using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
    /// <summary>
    /// Represents an CrossDiagonal that can be drawn with a gdi+ Graphics object.
    /// </summary>
    public class CrossDiagonal : Widget, IWidget
    {
        public CrossDiagonal()
        { }
        #region IWidget Members

        public void SetShape()
        {
            polygon = new Point[6];
            // The outline returns to the centre before the second stroke, so DrawPolygon draws two
            // diagonal strokes instead of one closed quadrilateral; its closing segment from (-3,
            // 3) back to (0, 0) retraces part of the second diagonal.
            polygon[0] = new Point(0, 0);
            polygon[1] = new Point(-3, -3);
            polygon[2] = new Point(3, 3);
            polygon[3] = new Point(0, 0);
            polygon[4] = new Point(3, -3);
            polygon[5] = new Point(-3, 3);
        }

        #endregion
    }
    /// <summary>
    /// Represents an CrossHV that can be drawn with a gdi+ Graphics object.
    /// </summary>
    public class CrossHV : Widget, IWidget
    {
        public CrossHV()
        { }
        #region IWidget Members

        public void SetShape()
        {
            polygon = new Point[18];
            // Each arm is drawn out, across its end cap and back again, so the polygon's path
            // traces a plus with short serifs at the tips and returns to (0, 0) when it closes.
            polygon[0] = new Point(0, 0);
            polygon[1] = new Point(0, -3);
            polygon[2] = new Point(-1, -3);
            polygon[3] = new Point(1, -3);
            polygon[4] = new Point(0, -3);
            polygon[5] = new Point(0, 3);
            polygon[6] = new Point(-1, 3);
            polygon[7] = new Point(1, 3);
            polygon[8] = new Point(0, 3);
            polygon[9] = new Point(0, 0);
            polygon[10] = new Point(-3, 0);
            polygon[11] = new Point(-3, -1);
            polygon[12] = new Point(-3, 1);
            polygon[13] = new Point(-3, 0);
            polygon[14] = new Point(3, 0);
            polygon[15] = new Point(3, -1);
            polygon[16] = new Point(3, 1);
            polygon[17] = new Point(3, 0);
        }

        #endregion
    }
    /// <summary>
    /// Represents an Diamond that can be drawn with a gdi+ Graphics object.
    /// </summary>
    public class Diamond : Widget, IWidget
    {
        public Diamond()
        { }
        #region IWidget Members

        public void SetShape()
        {
            polygon = new Point[4];
            polygon[0] = new Point(0, -3);
            polygon[1] = new Point(3, 0);
            polygon[2] = new Point(0, 3);
            polygon[3] = new Point(-3, 0);
        }

        #endregion
    }
    /// <summary>
    /// Represents an Rhomb that can be drawn with a gdi+ Graphics object.
    /// </summary>
    public class Rhomb : Widget, IWidget
    {
        public Rhomb()
        { }
        #region IWidget Members

        public void SetShape()
        {
            polygon = new Point[4];
            // Top and bottom edges are shifted 2 pixels in opposite directions, giving a slanted
            // parallelogram 6 wide and 4 tall.
            polygon[0] = new Point(-1, -2);
            polygon[1] = new Point(3, -2);
            polygon[2] = new Point(1, 2);
            polygon[3] = new Point(-3, 2);
        }

        #endregion
    }
    /// <summary>
    /// Represents an Square that can be drawn with a gdi+ Graphics object.
    /// </summary>
    public class Square : Widget, IWidget
    {
        #region Square Members
        public Square()
        {
        }
        #endregion
        public void SetShape()
        {
            polygon = new Point[4];
            polygon[0] = new Point(-3, -3);
            polygon[1] = new Point(3, -3);
            polygon[2] = new Point(3, 3);
            polygon[3] = new Point(-3, 3);
        }
    }
    /// <summary>
    /// Represents an Star that can be drawn with a gdi+ Graphics object.
    /// </summary>
    public class Star : Widget, IWidget
    {
        public Star()
        { }
        #region IWidget Members

        public void SetShape()
        {
            polygon = new Point[12];
            // Points alternate between tips and inner corners, so keep them in perimeter order;
            // reordering them crosses the edges.
            polygon[0] = new Point(0, -4);
            polygon[1] = new Point(1, -2);
            polygon[2] = new Point(4, -2);
            polygon[3] = new Point(2, 0);
            polygon[4] = new Point(4, 2);
            polygon[5] = new Point(1, 2);
            polygon[6] = new Point(0, 4);
            polygon[7] = new Point(-1, 2);
            polygon[8] = new Point(-4, 2);
            polygon[9] = new Point(-2, 0);
            polygon[10] = new Point(-4, -2);
            polygon[11] = new Point(-1, -2);
        }

        #endregion
    }
    /// <summary>
    /// Represents an TriangleDown that can be drawn with a gdi+ Graphics object.
    /// </summary>
    public class TriangleDown : Widget, IWidget
    {
        public TriangleDown()
        { }
        #region IWidget Members

        public void SetShape()
        {
            polygon = new Point[3];
            // Screen y grows downward, so the apex at y = 3 points down and the base sits at y =
            // -3.
            polygon[0] = new Point(0, 3);
            polygon[1] = new Point(-3, -3);
            polygon[2] = new Point(3, -3);
        }

        #endregion
    }
    /// <summary>
    /// Represents an TriangleUp that can be drawn with a gdi+ Graphics object.
    /// </summary>
    public class TriangleUp : Widget, IWidget
    {
        public TriangleUp()
        { }
        #region IWidget Members

        public void SetShape()
        {
            polygon = new Point[3];
            // With y growing downward, the apex at y = -3 is the upper point.
            polygon[0] = new Point(0, -3);
            polygon[1] = new Point(-3, 3);
            polygon[2] = new Point(3, 3);
        }
        #endregion
    }
    /// <summary>
    /// Represents a Widget that can be drawn with a gdi+ Graphics object.
    /// </summary>
    public class Widget
    {
        public Widget()
        {
            // The base constructor runs before any derived constructor body, so SetShape sees only
            // this empty array and no derived field initializers; casting to IWidget throws
            // InvalidCastException if a subclass does not implement IWidget.
            polygon = new Point[0];
            ((IWidget)this).SetShape();
        }
        #region Widget Members
        /// <summary>
        /// Offsets in pixels relative to the drawing point; each shape replaces this array in
        /// SetShape.
        /// </summary>
        internal Point[] polygon;
        private Point[] transformPolygon(int x, int y)
        {
            // Builds a new array so the stored shape stays relative and can be drawn again at
            // other positions; for example (3, -3) drawn at (100, 50) becomes (103, 47).
            Point[] translated = new Point[this.polygon.Length];

            for (int i = 0; i < this.polygon.Length; i++)
            {
                translated[i] = new Point(this.polygon[i].X + x, this.polygon[i].Y + y);
            }
            return translated;
        }
        internal void Draw(System.Drawing.Graphics g, Pen p, int x, int y)
        {
            Point[] transformedPolygon = transformPolygon(x, y);
            // DrawPolygon closes the outline by joining the last point back to the first.
            g.DrawPolygon(p, transformedPolygon);
        }
        #endregion
    }
}
