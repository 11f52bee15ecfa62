using System;
using System.Drawing;

namespace ALROREN.Common.Reporting.DesignerFunctions
{
  /// <summary>
  /// GetBackColor2(rowIndex): the row's own background, the second row colour on odd rows when the
  /// zebra style is on, else white.
  /// </summary>
  internal class GetBackColor2 : LayoutDesignerFunction
  {
    public GetBackColor2(ReportBuilder.Layout reportLayout) : base(reportLayout, "GetBackColor2", 1)
    {
    }

    protected override object Evaluate(object[] parameters)
    {
      Color zebraColor = GetZebraColor(Convert.ToInt32(parameters[0]));
      return ToColorRef(zebraColor.IsEmpty ? Color.White : zebraColor);
    }
  }
}
