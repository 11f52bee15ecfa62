// Stand-in for the Visual Basic PowerPacks (Microsoft.VisualBasic.PowerPacks: ShapeContainer), which
// are not on this machine and which no package registry serves for net48. Own code, written from the
// calls of ValbeRix (ObjAttrStructuredViewUC, PropNotificationClassUC): the container shows no
// surface of its own (it would hide its parent); it draws its shapes on its parent control, behind the
// parent's other controls, offset by its own Location.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
  public class ShapeContainer : Control
  {
    private Control hostParent;

    public ShapeContainer()
    {
      Shapes = new ShapeCollection(this);
      Visible = false;
    }

    public ShapeCollection Shapes { get; private set; }

    internal void InvalidateShapes()
    {
      hostParent?.Invalidate();
    }

    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
      if(hostParent != null)
        hostParent.Paint -= parent_Paint;
      hostParent = Parent;
      if(hostParent != null)
        hostParent.Paint += parent_Paint;
      InvalidateShapes();
    }

    protected override void OnLocationChanged(EventArgs e)
    {
      base.OnLocationChanged(e);
      InvalidateShapes();
    }

    private void parent_Paint(object sender, PaintEventArgs e)
    {
      var state = e.Graphics.Save();
      e.Graphics.TranslateTransform(Left, Top);
      foreach(Shape shape in Shapes)
        shape.Draw(e.Graphics);
      e.Graphics.Restore(state);
    }
  }

  public class ShapeCollection : Collection<Shape>
  {
    private readonly ShapeContainer owner;

    internal ShapeCollection(ShapeContainer owner)
    {
      this.owner = owner;
    }

    public void AddRange(Shape[] shapes)
    {
      foreach(Shape shape in shapes)
        Add(shape);
    }

    protected override void InsertItem(int index, Shape item)
    {
      base.InsertItem(index, item);
      item.Parent = owner;
      owner.InvalidateShapes();
    }

    protected override void RemoveItem(int index)
    {
      this[index].Parent = null;
      base.RemoveItem(index);
      owner.InvalidateShapes();
    }
  }
}
