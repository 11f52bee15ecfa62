// Stand-in for the 10Tec iGrid control (TenTec.Windows.iGridLib), written for this project from
// its callers: the column header, its rows and cells, and the sort and group objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace TenTec.Windows.iGridLib
{
  /// <summary>One row of the column header (row 0 holds the column texts).</summary>
  public class iGHdrRow
  {
    private readonly iGHeader header;

    internal iGHdrRow(iGHeader header)
    {
      this.header = header;
    }

    public int Index { get { return header.Rows.IndexOf(this); } }
  }

  /// <summary>The header rows.</summary>
  public class iGHdrRowCollection
  {
    private readonly iGHeader header;
    private readonly List<iGHdrRow> rows = new List<iGHdrRow>();

    internal iGHdrRowCollection(iGHeader header)
    {
      this.header = header;
      rows.Add(new iGHdrRow(header));
    }

    public int Count { get { return rows.Count; } }

    internal iGHdrRow this[int index] { get { return rows[index]; } }

    public iGHdrRow Add()
    {
      iGHdrRow row = new iGHdrRow(header);
      rows.Add(row);
      return row;
    }

    internal int IndexOf(iGHdrRow row)
    {
      return rows.IndexOf(row);
    }
  }

  /// <summary>One cell of the column header. In row 0 its value is the column's Text.</summary>
  public class iGColHdr
  {
    private readonly iGHeader header;
    private readonly int rowIndex;
    private readonly iGCol col;
    private object value;
    private Color backColor;

    internal iGColHdr(iGHeader header, int rowIndex, iGCol col)
    {
      this.header = header;
      this.rowIndex = rowIndex;
      this.col = col;
      SortInfoVisible = iGBool.True;
    }

    public object Value
    {
      get { return rowIndex == 0 ? col.Text : value; }
      set
      {
        if (rowIndex == 0)
          col.Text = value;
        else
          this.value = value;
        header.Grid.Invalidate(true);
      }
    }

    public Color BackColor
    {
      get { return backColor; }
      set { backColor = value; header.Grid.Invalidate(true); }
    }
    public int SpanCols { get; set; }
    public int SpanRows { get; set; }

    /// <summary>Whether the cell shows the sort mark.</summary>
    public iGBool SortInfoVisible { get; set; }
  }

  /// <summary>The header cells, by header row and column index or key.</summary>
  public class iGColHdrCollection
  {
    private readonly iGHeader header;
    private readonly Dictionary<Tuple<iGHdrRow, iGCol>, iGColHdr> cells =
      new Dictionary<Tuple<iGHdrRow, iGCol>, iGColHdr>();

    internal iGColHdrCollection(iGHeader header)
    {
      this.header = header;
    }

    public iGColHdr this[int rowIndex, int colIndex]
    {
      get { return Get(rowIndex, header.Grid.Cols[colIndex]); }
    }

    public iGColHdr this[int rowIndex, string colKey]
    {
      get { return Get(rowIndex, header.Grid.Cols[colKey]); }
    }

    private iGColHdr Get(int rowIndex, iGCol col)
    {
      Tuple<iGHdrRow, iGCol> key = Tuple.Create(header.Rows[rowIndex], col);
      iGColHdr cell;
      if (!cells.TryGetValue(key, out cell))
      {
        cell = new iGColHdr(header, rowIndex, col);
        cells.Add(key, cell);
      }
      return cell;
    }
  }

  /// <summary>The column header area.</summary>
  public class iGHeader
  {
    private readonly iGrid grid;
    private int height = 20;

    internal iGHeader(iGrid grid)
    {
      this.grid = grid;
      Rows = new iGHdrRowCollection(this);
      Cells = new iGColHdrCollection(this);
      AllowPress = true;
      HGridLinesStyle = new iGPenStyle();
      VGridLinesStyle = new iGPenStyle();
    }

    internal iGrid Grid { get { return grid; } }

    public iGHdrRowCollection Rows { get; private set; }
    public iGColHdrCollection Cells { get; private set; }

    /// <summary>Whether a click on a column header sorts by that column.</summary>
    public bool AllowPress { get; set; }

    public int Height
    {
      get { return height; }
      set { height = value; grid.OnHeaderChanged(); }
    }

    public iGAutoHeightEvents AutoHeightEvents { get; set; }
    public iGControlPaintAppearance Appearance { get; set; }
    public Color BackColor { get; set; }
    public iGPenStyle HGridLinesStyle { get; set; }
    public iGPenStyle VGridLinesStyle { get; set; }
  }

  /// <summary>One sort (or group) criterion: a column and a direction.</summary>
  public class iGSortItem
  {
    internal iGSortItem(int colIndex, iGSortOrder sortOrder)
    {
      ColIndex = colIndex;
      SortOrder = sortOrder;
    }

    public int ColIndex { get; set; }
    public iGSortOrder SortOrder { get; set; }
  }

  /// <summary>The criteria the grid sorts (or groups) its rows by, first one first.</summary>
  public class iGSortObject : IEnumerable<iGSortItem>
  {
    private readonly iGrid grid;
    private readonly List<iGSortItem> items = new List<iGSortItem>();

    internal iGSortObject(iGrid grid)
    {
      this.grid = grid;
    }

    public int Count { get { return items.Count; } }

    public iGSortItem this[int index] { get { return items[index]; } }

    public iGSortItem Add(string colKey)
    {
      return Add(colKey, iGSortOrder.Ascending);
    }

    public iGSortItem Add(string colKey, iGSortOrder sortOrder)
    {
      return Add(grid.Cols[colKey].Index, sortOrder);
    }

    public iGSortItem Add(int colIndex)
    {
      return Add(colIndex, iGSortOrder.Ascending);
    }

    /// <summary>
    /// Adds a criterion; a column that is a criterion already keeps its place and order (a second
    /// criterion on it would change nothing), so a restored layout plus the form's own default
    /// sort does not grow the saved layout on every opening.
    /// </summary>
    public iGSortItem Add(int colIndex, iGSortOrder sortOrder)
    {
      iGSortItem item = items.Find(i => i.ColIndex == colIndex);
      if (item != null)
        return item;
      item = new iGSortItem(colIndex, sortOrder);
      items.Add(item);
      return item;
    }

    public void Clear()
    {
      items.Clear();
    }

    /// <summary>Keeps the items in step with the columns when one is removed.</summary>
    internal void OnColRemoved(int colIndex)
    {
      items.RemoveAll(i => i.ColIndex == colIndex);
      foreach (iGSortItem item in items)
        if (item.ColIndex > colIndex)
          item.ColIndex--;
    }

    public IEnumerator<iGSortItem> GetEnumerator()
    {
      return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return items.GetEnumerator();
    }
  }
}
