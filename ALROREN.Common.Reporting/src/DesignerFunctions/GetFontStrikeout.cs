using System;
using System.Drawing;

namespace ALROREN.Common.Reporting.DesignerFunctions
{
  /// <summary>
  /// GetFontStrikeout(rowIndex, columnIndex): true when the special cell style of the cell is strikeout.
  /// </summary>
  internal class GetFontStrikeout : LayoutDesignerFunction
  {
    public GetFontStrikeout(ReportBuilder.Layout reportLayout) : base(reportLayout, "GetFontStrikeout", 2)
    {
    }

    protected override object Evaluate(object[] parameters)
    {
      var specialCell = reportLayout.GetSpecialCellStyleAt(Convert.ToInt32(parameters[0]), Convert.ToInt32(parameters[1]));
      return specialCell != null && (specialCell.FontStyle & FontStyle.Strikeout) == FontStyle.Strikeout;
    }
  }
}
