// Stand-in for the Visual Basic PowerPacks (Microsoft.VisualBasic.PowerPacks: RectangleShape), which
// are not on this machine and which no package registry serves for net48. Own code, written from the
// calls of ValbeRix (PropNotificationClassUC): a rectangle filled with BackColor and framed.
using System.Drawing;

namespace Microsoft.VisualBasic.PowerPacks
{
  public class RectangleShape : Shape
  {
    private Point location;
    private Size size;
    private Color backColor = Color.Transparent;

    public Point Location { get { return location; } set { location = value; Invalidate(); } }

    public Size Size { get { return size; } set { size = value; Invalidate(); } }

    public Color BackColor { get { return backColor; } set { backColor = value; Invalidate(); } }

    internal override void Draw(Graphics graphics)
    {
      var rect = new Rectangle(Location, Size);
      if(BackColor.A > 0)
      {
        using(var brush = new SolidBrush(BackColor))
          graphics.FillRectangle(brush, rect);
      }
      using(var pen = new Pen(SystemColors.WindowText, BorderWidth))
        graphics.DrawRectangle(pen, rect);
    }
  }
}
