// Stand-in for the 10Tec iGrid control (TenTec.Windows.iGridLib), written for this project from
// its callers: cell and column-header styles, pen styles and the grid lines.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TenTec.Windows.iGridLib
{
  /// <summary>
  /// Properties that cell and header styles share. A property left unset (null inside) lets the
  /// next style in the chain decide: cell, cell style, column style, grid default.
  /// </summary>
  public class iGStyleBase
  {
    internal iGContentAlignment? textAlign;
    internal iGContentAlignment? imageAlign;
    internal Color? foreColor;
    internal Color? backColor;
    internal Font font;
    internal iGStringFormatFlags? textFormatFlags;

    public iGContentAlignment TextAlign
    {
      get { return textAlign ?? iGContentAlignment.MiddleLeft; }
      set { textAlign = value; }
    }
    public iGContentAlignment ImageAlign
    {
      get { return imageAlign ?? iGContentAlignment.MiddleLeft; }
      set { imageAlign = value; }
    }
    public Color ForeColor
    {
      get { return foreColor ?? Color.Empty; }
      set { foreColor = value; }
    }
    public Color BackColor
    {
      get { return backColor ?? Color.Empty; }
      set { backColor = value; }
    }
    public Font Font
    {
      get { return font; }
      set { font = value; }
    }
    public iGStringFormatFlags TextFormatFlags
    {
      get { return textFormatFlags ?? iGStringFormatFlags.None; }
      set { textFormatFlags = value; }
    }
  }

  /// <summary>Style of body cells: alignment, colors, read-only flag, cell type and format.</summary>
  public class iGCellStyle : iGStyleBase
  {
    internal iGBool? readOnly;
    internal iGCellType? type;
    internal iGCellTypeFlags? typeFlags;
    internal string formatString;
    internal iGDropDownList dropDownControl;

    public iGCellStyle() { }

    /// <summary>The designer's form: the flag only marks the style as shared by several owners.</summary>
    public iGCellStyle(bool isDesign) { }

    public iGBool ReadOnly
    {
      get { return readOnly ?? iGBool.False; }
      set { readOnly = value; }
    }
    public iGCellType Type
    {
      get { return type ?? iGCellType.Text; }
      set { type = value; }
    }
    public iGCellTypeFlags TypeFlags
    {
      get { return typeFlags ?? iGCellTypeFlags.None; }
      set { typeFlags = value; }
    }
    public string FormatString
    {
      get { return formatString; }
      set { formatString = value; }
    }
    public iGDropDownList DropDownControl
    {
      get { return dropDownControl; }
      set { dropDownControl = value; }
    }

    public iGCellStyle Clone()
    {
      return (iGCellStyle)MemberwiseClone();
    }
  }

  /// <summary>Style of column header cells.</summary>
  public class iGColHdrStyle : iGStyleBase
  {
    public iGColHdrStyle() { }

    public iGColHdrStyle(bool isDesign) { }

    internal iGBool? sortInfoVisible;

    /// <summary>Whether headers of this style show the sort mark.</summary>
    public iGBool SortInfoVisible
    {
      get { return sortInfoVisible ?? iGBool.True; }
      set { sortInfoVisible = value; }
    }

    internal iGColHdrStyle Clone()
    {
      return (iGColHdrStyle)MemberwiseClone();
    }
  }

  /// <summary>The header style the forms designer creates; it is an ordinary header style.</summary>
  public class iGColHdrStyleDesign : iGColHdrStyle
  {
  }

  /// <summary>Color, width and dash style of one kind of grid line.</summary>
  public class iGPenStyle
  {
    public iGPenStyle() : this(SystemColors.ControlLight, 1, DashStyle.Solid) { }

    public iGPenStyle(Color color, int width, DashStyle dashStyle)
    {
      Color = color;
      Width = width;
      DashStyle = dashStyle;
    }

    public Color Color { get; set; }
    public int Width { get; set; }
    internal DashStyle DashStyle { get; set; }
  }

  /// <summary>The grid's lines: one pen style per kind of line, and how far they extend.</summary>
  public class iGGridLines
  {
    internal iGGridLines()
    {
      GroupRows = new iGPenStyle();
      Horizontal = new iGPenStyle();
      HorizontalExtended = new iGPenStyle();
      HorizontalLastRow = new iGPenStyle();
      Vertical = new iGPenStyle();
      VerticalExtended = new iGPenStyle();
      VerticalLastCol = new iGPenStyle();
    }

    public iGGridLinesMode ExtendMode { get; set; }
    public iGPenStyle GroupRows { get; set; }
    public iGPenStyle Horizontal { get; set; }
    public iGPenStyle HorizontalExtended { get; set; }
    public iGPenStyle HorizontalLastRow { get; set; }
    public iGPenStyle Vertical { get; set; }
    public iGPenStyle VerticalExtended { get; set; }
    public iGPenStyle VerticalLastCol { get; set; }
  }
}
