using ALROREN.Controls;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.ALROREN
{
  /// <summary>
  /// The main window saves each grid's layout with ExtGrid.GetLayout into the project settings and
  /// puts it back with ExtGrid.SetLayout when the project is opened again.
  /// </summary>
  public class ExtGridLayoutTests
  {
    private static ExtGrid makeObjectsGrid()
    {
      ExtGrid grid = new ExtGrid();
      grid.Cols.Add("ObjName", "Object name", 120);
      grid.Cols.Add("ObjType", "Type", 80);
      grid.Cols.Add("Descr", "Description", 200);
      return grid;
    }

    [Fact]
    public void SavedLayoutRestoresColumnsAndSortOnAFreshGrid()
    {
      ExtGrid saved = makeObjectsGrid();
      saved.Cols["ObjName"].Width = 150;
      saved.Cols["ObjType"].Visible = false;
      saved.Cols["Descr"].Order = 0;
      saved.Cols["ObjName"].Order = 1;
      saved.Cols["ObjType"].Order = 2;
      saved.SortObject.Add("ObjType", iGSortOrder.Descending);

      string layout = saved.GetLayout();
      Assert.Equal("v2,1,ObjType,2,Descr,200,1,ObjName,150,1,ObjType,80,0", layout);

      ExtGrid restored = makeObjectsGrid();
      Assert.True(restored.SetLayout(layout));
      Assert.Equal(layout, restored.GetLayout());
      iGSortOrder sortOrder;
      Assert.Same(restored.Cols["ObjType"], restored.GetMainSortColumn(out sortOrder));
      Assert.Equal(iGSortOrder.Descending, sortOrder);
    }
  }
}
