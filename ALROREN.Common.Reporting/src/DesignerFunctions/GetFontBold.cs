using System;
using System.Drawing;

namespace ALROREN.Common.Reporting.DesignerFunctions
{
  /// <summary>
  /// GetFontBold(rowIndex, columnIndex): true when the special cell style of the cell is bold.
  /// </summary>
  internal class GetFontBold : LayoutDesignerFunction
  {
    public GetFontBold(ReportBuilder.Layout reportLayout) : base(reportLayout, "GetFontBold", 2)
    {
    }

    protected override object Evaluate(object[] parameters)
    {
      var specialCell = reportLayout.GetSpecialCellStyleAt(Convert.ToInt32(parameters[0]), Convert.ToInt32(parameters[1]));
      return specialCell != null && (specialCell.FontStyle & FontStyle.Bold) == FontStyle.Bold;
    }
  }
}
