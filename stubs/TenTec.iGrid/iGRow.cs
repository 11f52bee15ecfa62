// Stand-in for the 10Tec iGrid control (TenTec.Windows.iGridLib), written for this project from
// its callers: rows, the row collection, the row pattern and the selected rows.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TenTec.Windows.iGridLib
{
  /// <summary>The settings a new row takes (the grid's DefaultRow and DefaultAutoGroupRow).</summary>
  public class iGRowPattern
  {
    public iGRowPattern()
    {
      Height = 19;
      NormalCellHeight = 19;
      Type = iGRowType.Normal;
    }

    public int Height { get; set; }
    public int NormalCellHeight { get; set; }
    internal iGRowType Type { get; set; }
  }

  /// <summary>One row of the grid; it holds one cell per column.</summary>
  public class iGRow
  {
    private readonly iGrid grid;
    internal readonly List<iGCell> cells = new List<iGCell>();
    internal bool selected;
    private int height;
    private iGCellStyle cellStyle;
    private iGCell rowTextCell;

    internal iGRow(iGrid grid, iGRowPattern pattern)
    {
      this.grid = grid;
      height = pattern.Height;
      Type = pattern.Type;
      Cells = new iGRowCellCollection(this);
    }

    internal iGrid Grid { get { return grid; } }

    /// <summary>Position in the grid's Rows collection.</summary>
    public int Index { get { return grid.Rows.IndexOf(this); } }

    public object Tag { get; set; }
    public iGRowType Type { get; set; }
    public int Level { get; set; }

    public iGRowCellCollection Cells { get; private set; }

    public bool Selected
    {
      get { return selected; }
      set
      {
        if (selected == value)
          return;
        if (value && grid.SelectionMode == iGSelectionMode.One)
          grid.ClearSelection(false);
        selected = value;
        grid.OnRowStateChanged(this, true);
      }
    }

    internal int Height
    {
      get { return height; }
      set { height = value; grid.OnRowStateChanged(this, false); }
    }

    /// <summary>Style shared by the row's cells; a cell's and a column's own settings go first.</summary>
    public iGCellStyle CellStyle
    {
      get
      {
        if (cellStyle == null)
          cellStyle = new iGCellStyle();
        return cellStyle;
      }
      set { cellStyle = value; grid.InvalidateRow(this); }
    }

    internal iGCellStyle OwnCellStyle { get { return cellStyle; } }

    /// <summary>The cell of a group row that spans the row and holds its text.</summary>
    public iGCell RowTextCell
    {
      get
      {
        if (rowTextCell == null)
          rowTextCell = new iGCell(this, null);
        return rowTextCell;
      }
    }

    /// <summary>Top edge of the row, in the grid's client coordinates.</summary>
    public int Y { get { return grid.GetRowY(this); } }

    /// <summary>Fits the row height to its text.</summary>
    public void AutoHeight()
    {
      grid.AutoHeightRow(this);
    }

    internal iGCell GetCell(int colIndex)
    {
      while (cells.Count <= colIndex)
        cells.Add(null);
      iGCell cell = cells[colIndex];
      if (cell == null)
      {
        cell = new iGCell(this, grid.Cols[colIndex]);
        cells[colIndex] = cell;
      }
      return cell;
    }

    /// <summary>The cell if one was made already, else null (nothing set in it).</summary>
    internal iGCell PeekCell(int colIndex)
    {
      return colIndex < cells.Count ? cells[colIndex] : null;
    }
  }

  /// <summary>The cells of one row, by column index or column key.</summary>
  public class iGRowCellCollection : IEnumerable<iGCell>
  {
    private readonly iGRow row;

    internal iGRowCellCollection(iGRow row)
    {
      this.row = row;
    }

    public int Count { get { return row.Grid.Cols.Count; } }

    public iGCell this[int colIndex]
    {
      get
      {
        if (colIndex < 0 || colIndex >= row.Grid.Cols.Count)
          throw new ArgumentOutOfRangeException("colIndex");
        return row.GetCell(colIndex);
      }
    }

    public iGCell this[string colKey]
    {
      get { return row.GetCell(row.Grid.Cols[colKey].Index); }
    }

    public IEnumerator<iGCell> GetEnumerator()
    {
      for (int i = 0; i < row.Grid.Cols.Count; i++)
        yield return row.GetCell(i);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }

  /// <summary>The rows of a grid.</summary>
  public class iGRowCollection : IEnumerable<iGRow>
  {
    private readonly iGrid grid;
    internal readonly List<iGRow> rows = new List<iGRow>();

    internal iGRowCollection(iGrid grid)
    {
      this.grid = grid;
    }

    /// <summary>Number of rows; setting it adds rows made from DefaultRow or removes the last ones.</summary>
    public int Count
    {
      get { return rows.Count; }
      set
      {
        if (value < 0)
          throw new ArgumentOutOfRangeException("value");
        grid.BeginUpdate();
        try
        {
          while (rows.Count > value)
            RemoveAt(rows.Count - 1);
          while (rows.Count < value)
            Add();
        }
        finally { grid.EndUpdate(); }
      }
    }

    public iGRow this[int index] { get { return rows[index]; } }

    internal int IndexOf(iGRow row)
    {
      return rows.IndexOf(row);
    }

    /// <summary>Adds a row made from the grid's DefaultRow.</summary>
    public iGRow Add()
    {
      return Insert(rows.Count);
    }

    public iGRow Insert(int index)
    {
      iGRow row = new iGRow(grid, grid.DefaultRow);
      rows.Insert(index, row);
      grid.OnRowInserted(index);
      return row;
    }

    public void RemoveAt(int index)
    {
      rows.RemoveAt(index);
      grid.OnRowRemoved(index);
    }

    public void Clear()
    {
      rows.Clear();
      grid.OnRowsCleared();
    }

    public IEnumerator<iGRow> GetEnumerator()
    {
      return rows.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return rows.GetEnumerator();
    }
  }

  /// <summary>The selected rows, in row order.</summary>
  public class iGSelectedRowsCollection : IEnumerable<iGRow>
  {
    private readonly iGrid grid;

    internal iGSelectedRowsCollection(iGrid grid)
    {
      this.grid = grid;
    }

    private List<iGRow> Snapshot()
    {
      List<iGRow> list = new List<iGRow>();
      foreach (iGRow row in grid.Rows.rows)
        if (row.selected)
          list.Add(row);
      return list;
    }

    public int Count { get { return Snapshot().Count; } }

    public iGRow this[int index] { get { return Snapshot()[index]; } }

    public IEnumerator<iGRow> GetEnumerator()
    {
      return Snapshot().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
