using System;
using System.Drawing;

namespace ALROREN.Common.Reporting.DesignerFunctions
{
  /// <summary>
  /// GetForeColor(rowIndex, columnIndex, value): the cell's text colour. The first that is set wins:
  /// the special cell style, the column's ForeColor, for columns that use cell colours the tree level
  /// colour of the value (the row's level) or else NormalCellForeColor, black.
  /// </summary>
  internal class GetForeColor : LayoutDesignerFunction
  {
    public GetForeColor(ReportBuilder.Layout reportLayout) : base(reportLayout, "GetForeColor", 3)
    {
    }

    protected override object Evaluate(object[] parameters)
    {
      int rowIndex = Convert.ToInt32(parameters[0]);
      int columnIndex = Convert.ToInt32(parameters[1]);

      var specialCell = reportLayout.GetSpecialCellStyleAt(rowIndex, columnIndex);
      if(specialCell != null && !specialCell.ForeColor.IsEmpty)
        return ToColorRef(specialCell.ForeColor);

      var column = GetColumn(columnIndex);
      if(column != null && !column.ForeColor.IsEmpty)
        return ToColorRef(column.ForeColor);

      if(column != null && column.UseCellColors)
      {
        Color levelColor = GetLevelColor(reportLayout.LevelForeColors, parameters[2]);
        if(!levelColor.IsEmpty)
          return ToColorRef(levelColor);
        if(!reportLayout.NormalCellForeColor.IsEmpty)
          return ToColorRef(reportLayout.NormalCellForeColor);
      }

      return ToColorRef(Color.Black);
    }
  }
}
