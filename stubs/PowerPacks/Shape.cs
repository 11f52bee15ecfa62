// Stand-in for the Visual Basic PowerPacks (Microsoft.VisualBasic.PowerPacks: Shape), which are not
// on this machine and which no package registry serves for net48. Own code, written from the calls of
// ValbeRix (ObjAttrStructuredViewUC, PropNotificationClassUC): only the members they use exist.
using System.Drawing;

namespace Microsoft.VisualBasic.PowerPacks
{
  /// <summary>A shape drawn by its ShapeContainer; coordinates are the container's.</summary>
  public abstract class Shape
  {
    private int borderWidth = 1;

    public string Name { get; set; }

    /// <summary>Stored only: shapes take no input.</summary>
    public bool Enabled { get; set; } = true;

    /// <summary>The width of the line or frame in pixels.</summary>
    public int BorderWidth
    {
      get { return borderWidth; }
      set { borderWidth = value; Invalidate(); }
    }

    public ShapeContainer Parent { get; internal set; }

    internal abstract void Draw(Graphics graphics);

    /// <summary>Redraws the surface the shape is drawn on.</summary>
    protected void Invalidate()
    {
      Parent?.InvalidateShapes();
    }
  }
}
