// Stand-in for the Visual Basic PowerPacks (Microsoft.VisualBasic.PowerPacks: LineShape), which are
// not on this machine and which no package registry serves for net48. Own code, written from the calls
// of ValbeRix (ObjAttrStructuredViewUC): a line from (X1, Y1) to (X2, Y2).
using System.Drawing;

namespace Microsoft.VisualBasic.PowerPacks
{
  public class LineShape : Shape
  {
    private int x1, y1, x2, y2;

    public int X1 { get { return x1; } set { x1 = value; Invalidate(); } }
    public int Y1 { get { return y1; } set { y1 = value; Invalidate(); } }
    public int X2 { get { return x2; } set { x2 = value; Invalidate(); } }
    public int Y2 { get { return y2; } set { y2 = value; Invalidate(); } }

    internal override void Draw(Graphics graphics)
    {
      using(var pen = new Pen(SystemColors.WindowText, BorderWidth))
        graphics.DrawLine(pen, X1, Y1, X2, Y2);
    }
  }
}
