using System;
using System.Drawing;

namespace ALROREN.Common.Reporting.DesignerFunctions
{
  /// <summary>
  /// GetFontUnderline(rowIndex, columnIndex): true when the special cell style of the cell is underline.
  /// </summary>
  internal class GetFontUnderline : LayoutDesignerFunction
  {
    public GetFontUnderline(ReportBuilder.Layout reportLayout) : base(reportLayout, "GetFontUnderline", 2)
    {
    }

    protected override object Evaluate(object[] parameters)
    {
      var specialCell = reportLayout.GetSpecialCellStyleAt(Convert.ToInt32(parameters[0]), Convert.ToInt32(parameters[1]));
      return specialCell != null && (specialCell.FontStyle & FontStyle.Underline) == FontStyle.Underline;
    }
  }
}
