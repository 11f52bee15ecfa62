using System;
using System.Drawing;
using combit.Reporting.DesignerExtensions;

namespace ALROREN.Common.Reporting.DesignerFunctions
{
  /// <summary>
  /// A function that the generated project's formulas call while printing. It answers from the
  /// report layout; ReportBuilder hands its DesignerFunction to List &amp; Label. Row and column
  /// indices are zero-based table positions.
  /// </summary>
  internal abstract class LayoutDesignerFunction
  {
    protected readonly ReportBuilder.Layout reportLayout;

    protected LayoutDesignerFunction(ReportBuilder.Layout reportLayout, string functionName, int parameterCount)
    {
      this.reportLayout = reportLayout;
      DesignerFunction = new DesignerFunction()
      {
        FunctionName = functionName,
        MinimalParameters = parameterCount,
        MaximalParameters = parameterCount
      };
      DesignerFunction.EvaluateFunction += (sender, e) => e.ResultValue = Evaluate(e.Parameters);
    }

    public DesignerFunction DesignerFunction { get; private set; }

    protected abstract object Evaluate(object[] parameters);

    /// <summary>Colours go to the project as RGB(r,g,b) does: red in the low byte.</summary>
    protected static int ToColorRef(Color color)
    {
      return color.R | (color.G << 8) | (color.B << 16);
    }

    /// <summary>The column's layout, null for columns past Columns.</summary>
    protected ReportBuilder.Column GetColumn(int columnIndex)
    {
      if(reportLayout.Columns != null && columnIndex >= 0 && columnIndex < reportLayout.Columns.Length)
        return reportLayout.Columns[columnIndex];
      return null;
    }

    /// <summary>
    /// The tree level colour for a level value: level 0 takes the first colour, deeper levels than
    /// the array holds take the last. Empty when there is no tree, no colour or the value is no level.
    /// </summary>
    protected Color GetLevelColor(Color[] levelColors, object levelValue)
    {
      if(reportLayout.LevelColumnIndex == null || levelColors == null || levelColors.Length == 0)
        return Color.Empty;
      if(!(levelValue is short || levelValue is int || levelValue is long))
        return Color.Empty;
      long level = Convert.ToInt64(levelValue);
      if(level < 0)
        return Color.Empty;
      return levelColors[Math.Min(level, levelColors.Length - 1)];
    }

    /// <summary>The second row colour on odd rows when the zebra style is on, else empty.</summary>
    protected Color GetZebraColor(int rowIndex)
    {
      if(reportLayout.UseSecondRowColor && rowIndex % 2 == 1)
        return reportLayout.SecondRowColor;
      return Color.Empty;
    }
  }
}
