using System;
using System.Drawing;

namespace ALROREN.Common.Reporting.DesignerFunctions
{
  /// <summary>
  /// GetFontItalic(rowIndex, columnIndex): true when the special cell style of the cell is italic.
  /// </summary>
  internal class GetFontItalic : LayoutDesignerFunction
  {
    public GetFontItalic(ReportBuilder.Layout reportLayout) : base(reportLayout, "GetFontItalic", 2)
    {
    }

    protected override object Evaluate(object[] parameters)
    {
      var specialCell = reportLayout.GetSpecialCellStyleAt(Convert.ToInt32(parameters[0]), Convert.ToInt32(parameters[1]));
      return specialCell != null && (specialCell.FontStyle & FontStyle.Italic) == FontStyle.Italic;
    }
  }
}
