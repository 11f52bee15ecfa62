// Stand-in for the 10Tec iGrid control (TenTec.Windows.iGridLib), written for this project from
// its callers: columns, the column collection and the column pattern.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TenTec.Windows.iGridLib
{
  /// <summary>The settings a new column takes (the grid's DefaultCol, or the designer's patterns).</summary>
  public class iGColPattern
  {
    public iGColPattern()
    {
      Width = 64;
      MinWidth = 0;
      Visible = true;
      IncludeInSelect = true;
      AllowSizing = true;
      AllowMoving = true;
      SortType = iGSortType.Auto;
      CellStyle = new iGCellStyle();
      ColHdrStyle = new iGColHdrStyle();
    }

    public string Key { get; set; }
    public object Text { get; set; }
    public int Width { get; set; }
    public int MinWidth { get; set; }
    public bool Visible { get; set; }
    public bool AllowSizing { get; set; }
    public bool AllowMoving { get; set; }
    public bool AllowGrouping { get; set; }

    /// <summary>Whether the column's cells take part in a selection (held only).</summary>
    public bool IncludeInSelect { get; set; }

    internal iGSortType SortType { get; set; }
    public iGCellStyle CellStyle { get; set; }
    public iGColHdrStyle ColHdrStyle { get; set; }
    internal object Tag { get; set; }
  }

  /// <summary>One column of the grid.</summary>
  public class iGCol
  {
    private readonly iGrid grid;
    private object text;
    private int width;
    private int minWidth;
    private bool visible;
    private int order;
    private iGCellStyle cellStyle;

    internal iGCol(iGrid grid, iGColPattern pattern)
    {
      this.grid = grid;
      Key = pattern.Key;
      text = pattern.Text;
      width = pattern.Width;
      minWidth = pattern.MinWidth;
      visible = pattern.Visible;
      AllowSizing = pattern.AllowSizing;
      AllowMoving = pattern.AllowMoving;
      SortType = pattern.SortType;
      // Each column gets its own copies, so that setting one column's style leaves the others.
      cellStyle = pattern.CellStyle.Clone();
      ColHdrStyle = pattern.ColHdrStyle.Clone();
      Tag = pattern.Tag;
    }

    internal iGrid Grid { get { return grid; } }

    /// <summary>Position in the grid's Cols collection.</summary>
    public int Index { get { return grid.Cols.IndexOf(this); } }

    public string Key { get; set; }

    /// <summary>The header text (the value of the first header row's cell).</summary>
    public object Text
    {
      get { return text; }
      set { text = value; grid.OnColChanged(this); }
    }

    public int Width
    {
      get { return width; }
      set { width = Math.Max(value, minWidth); grid.OnColChanged(this); }
    }

    public int MinWidth
    {
      get { return minWidth; }
      set { minWidth = value; if (width < value) width = value; grid.OnColChanged(this); }
    }

    public bool Visible
    {
      get { return visible; }
      set { visible = value; grid.OnColChanged(this); }
    }

    /// <summary>Display position among the columns (0 is leftmost).</summary>
    public int Order
    {
      get { return order; }
      set { order = value; grid.OnColOrderChanged(); }
    }

    internal void SetOrder(int value)
    {
      order = value;
    }

    internal void SetText(object value)
    {
      text = value;
    }

    internal void SetWidth(int value)
    {
      width = Math.Max(value, minWidth);
    }

    internal bool AllowSizing { get; set; }
    public bool AllowMoving { get; set; }
    public iGSortType SortType { get; set; }

    public iGCellStyle CellStyle
    {
      get { return cellStyle; }
      set { cellStyle = value; grid.OnColChanged(this); }
    }

    public iGColHdrStyle ColHdrStyle { get; set; }
    public object Tag { get; set; }

    /// <summary>The column's cells, by row index.</summary>
    public iGColCellCollection Cells { get { return new iGColCellCollection(this); } }

    /// <summary>Left edge of the column, in the grid's client coordinates.</summary>
    public int X { get { return grid.GetColX(this); } }
  }

  /// <summary>The cells of one column, by row index.</summary>
  public class iGColCellCollection
  {
    private readonly iGCol col;

    internal iGColCellCollection(iGCol col)
    {
      this.col = col;
    }

    public iGCell this[int rowIndex]
    {
      get { return col.Grid.Rows[rowIndex].Cells[col.Index]; }
    }
  }

  /// <summary>The columns of a grid.</summary>
  public class iGColCollection : IEnumerable<iGCol>
  {
    private readonly iGrid grid;
    private readonly List<iGCol> cols = new List<iGCol>();

    internal iGColCollection(iGrid grid)
    {
      this.grid = grid;
    }

    public int Count { get { return cols.Count; } }

    public iGCol this[int index] { get { return cols[index]; } }

    public iGCol this[string key]
    {
      get
      {
        int index = IndexOfKey(key);
        if (index < 0)
          throw new ArgumentException("no column with key " + key);
        return cols[index];
      }
    }

    public bool KeyExists(string key)
    {
      return IndexOfKey(key) >= 0;
    }

    internal int IndexOfKey(string key)
    {
      for (int i = 0; i < cols.Count; i++)
        if (string.Equals(cols[i].Key, key, StringComparison.OrdinalIgnoreCase))
          return i;
      return -1;
    }

    internal int IndexOf(iGCol col)
    {
      return cols.IndexOf(col);
    }

    /// <summary>Adds a column made from the grid's DefaultCol.</summary>
    public iGCol Add()
    {
      return Add(grid.DefaultCol);
    }

    public iGCol Add(string key, object text)
    {
      iGCol col = Add(grid.DefaultCol, key, text, null);
      return col;
    }

    public iGCol Add(string key, object text, int width)
    {
      return Add(grid.DefaultCol, key, text, width);
    }

    public iGCol Add(iGColPattern pattern)
    {
      return Add(pattern, pattern.Key, pattern.Text, null);
    }

    public void AddRange(iGColPattern[] patterns)
    {
      foreach (iGColPattern pattern in patterns)
        Add(pattern);
    }

    private iGCol Add(iGColPattern pattern, string key, object text, int? width)
    {
      iGCol col = new iGCol(grid, pattern);
      col.Key = key;
      col.SetText(text);
      if (width.HasValue)
        col.SetWidth(width.Value);
      col.SetOrder(cols.Count);
      cols.Add(col);
      grid.OnColAdded(col);
      return col;
    }

    public void Clear()
    {
      cols.Clear();
      grid.OnColsCleared();
    }

    public void RemoveRange(int index, int count)
    {
      for (int i = 0; i < count; i++)
      {
        iGCol col = cols[index];
        cols.RemoveAt(index);
        grid.OnColRemoved(col, index);
      }
    }

    public IEnumerator<iGCol> GetEnumerator()
    {
      return cols.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return cols.GetEnumerator();
    }
  }
}
