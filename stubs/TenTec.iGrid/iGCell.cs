// Stand-in for the 10Tec iGrid control (TenTec.Windows.iGridLib), written for this project from
// its callers: cells and the grid's cell collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace TenTec.Windows.iGridLib
{
  /// <summary>One cell: its value and value type, and the settings it overrides.</summary>
  public class iGCell
  {
    private readonly iGRow row;
    private readonly iGCol col;
    private object value;
    private Type valueType;
    private iGCellStyle style;
    private iGDropDownList dropDownControl;
    internal iGBool? readOnly;
    internal iGBool? enabled;
    internal iGContentAlignment? textAlign;
    internal iGContentAlignment? imageAlign;
    internal iGCellType? type;
    internal iGCellTypeFlags? typeFlags;
    internal Color? foreColor;
    internal Color? backColor;
    internal Font font;
    private int imageIndex = -1;

    internal iGCell(iGRow row, iGCol col)
    {
      this.row = row;
      this.col = col;
    }

    public iGRow Row { get { return row; } }
    public iGCol Col { get { return col; } }
    internal int RowIndex { get { return row.Index; } }
    public int ColIndex { get { return col == null ? -1 : col.Index; } }

    public object Value
    {
      get { return value; }
      set { this.value = value; Changed(); }
    }

    /// <summary>The type an edited text is turned into; without one, the value's own type.</summary>
    public Type ValueType
    {
      get { return valueType ?? (value == null ? null : value.GetType()); }
      set { valueType = value; }
    }

    /// <summary>A second value the cell carries besides the one it shows.</summary>
    public object AuxValue { get; set; }

    /// <summary>The text the grid shows for the value.</summary>
    public string Text { get { return row.Grid.GetCellText(this); } }

    public iGBool ReadOnly
    {
      get { return readOnly ?? iGBool.False; }
      set { readOnly = value; }
    }

    public iGBool Enabled
    {
      get { return enabled ?? iGBool.True; }
      set { enabled = value; Changed(); }
    }

    public int ImageIndex
    {
      get { return imageIndex; }
      set { imageIndex = value; Changed(); }
    }

    public iGContentAlignment TextAlign
    {
      get { return textAlign ?? iGContentAlignment.MiddleLeft; }
      set { textAlign = value; Changed(); }
    }

    public iGContentAlignment ImageAlign
    {
      get { return imageAlign ?? iGContentAlignment.MiddleLeft; }
      set { imageAlign = value; Changed(); }
    }

    /// <summary>Text cell or check box cell.</summary>
    public iGCellType Type
    {
      get { return type ?? iGCellType.Text; }
      set { type = value; row.Grid.OnCellTypeChanged(this); }
    }

    public iGCellTypeFlags TypeFlags
    {
      get { return typeFlags ?? iGCellTypeFlags.None; }
      set { typeFlags = value; Changed(); }
    }

    public Color ForeColor
    {
      get { return foreColor ?? Color.Empty; }
      set { foreColor = value; Changed(); }
    }

    public Color BackColor
    {
      get { return backColor ?? Color.Empty; }
      set { backColor = value; Changed(); }
    }

    public Font Font
    {
      get { return font; }
      set { font = value; Changed(); }
    }

    /// <summary>
    /// The cell's style: its own once one is set (settings left unset in it fall back to the
    /// row's and column's), else the column's cell style, which the cell shares.
    /// </summary>
    public iGCellStyle Style
    {
      get { return style ?? (col == null ? row.Grid.RowTextCol.CellStyle : col.CellStyle); }
      set { style = value; row.Grid.OnCellTypeChanged(this); Changed(); }
    }

    internal iGCellStyle OwnStyle { get { return style; } }

    public iGDropDownList DropDownControl
    {
      get { return dropDownControl; }
      set { dropDownControl = value; row.Grid.OnCellTypeChanged(this); }
    }

    public bool Selected
    {
      get { return row.Grid.IsCellSelected(this); }
      set { row.Grid.SelectCell(this, value); }
    }

    private void Changed()
    {
      row.Grid.InvalidateCell(this);
    }
  }

  /// <summary>The grid's cells, by row index and column index or key.</summary>
  public class iGCellCollection
  {
    private readonly iGrid grid;

    internal iGCellCollection(iGrid grid)
    {
      this.grid = grid;
    }

    public iGCell this[int rowIndex, int colIndex]
    {
      get { return grid.Rows[rowIndex].Cells[colIndex]; }
    }
  }

  /// <summary>The selected cells.</summary>
  public class iGSelectedCellsCollection : IEnumerable<iGCell>
  {
    private readonly iGrid grid;

    internal iGSelectedCellsCollection(iGrid grid)
    {
      this.grid = grid;
    }

    public int Count { get { return grid.GetSelectedCells().Count; } }

    public iGCell this[int index] { get { return grid.GetSelectedCells()[index]; } }

    public IEnumerator<iGCell> GetEnumerator()
    {
      return grid.GetSelectedCells().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
