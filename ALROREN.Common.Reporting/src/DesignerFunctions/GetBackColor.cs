using System;
using System.Drawing;

namespace ALROREN.Common.Reporting.DesignerFunctions
{
  /// <summary>
  /// GetBackColor(rowIndex, columnIndex, value): the cell's background. The first that is set wins:
  /// the special cell style, the column's BackColor, for columns that use cell colours the tree level
  /// colour of the value (the row's level) or else NormalCellBackColor, the zebra colour, white.
  /// </summary>
  internal class GetBackColor : LayoutDesignerFunction
  {
    public GetBackColor(ReportBuilder.Layout reportLayout) : base(reportLayout, "GetBackColor", 3)
    {
    }

    protected override object Evaluate(object[] parameters)
    {
      int rowIndex = Convert.ToInt32(parameters[0]);
      int columnIndex = Convert.ToInt32(parameters[1]);

      var specialCell = reportLayout.GetSpecialCellStyleAt(rowIndex, columnIndex);
      if(specialCell != null && !specialCell.BackColor.IsEmpty)
        return ToColorRef(specialCell.BackColor);

      var column = GetColumn(columnIndex);
      if(column != null && !column.BackColor.IsEmpty)
        return ToColorRef(column.BackColor);

      if(column != null && column.UseCellColors)
      {
        Color levelColor = GetLevelColor(reportLayout.LevelBackColors, parameters[2]);
        if(!levelColor.IsEmpty)
          return ToColorRef(levelColor);
        if(!reportLayout.NormalCellBackColor.IsEmpty)
          return ToColorRef(reportLayout.NormalCellBackColor);
      }

      Color zebraColor = GetZebraColor(rowIndex);
      return ToColorRef(zebraColor.IsEmpty ? Color.White : zebraColor);
    }
  }
}
