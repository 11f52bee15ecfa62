using System;

namespace ALROREN.Common.Reporting.DesignerFunctions
{
  /// <summary>
  /// GetTabbedText(text, level): the tree node text indented by Indent spaces per level, so level 2
  /// with Indent 3 gives six spaces before the text.
  /// </summary>
  internal class TabbedText : LayoutDesignerFunction
  {
    public TabbedText(ReportBuilder.Layout reportLayout) : base(reportLayout, "GetTabbedText", 2)
    {
    }

    protected override object Evaluate(object[] parameters)
    {
      string text = (parameters[0] == null || parameters[0] == DBNull.Value) ? "" : parameters[0].ToString();
      int level = (parameters[1] == null || parameters[1] == DBNull.Value) ? 0 : Convert.ToInt32(parameters[1]);
      return new string(' ', Math.Max(0, level * reportLayout.Indent)) + text;
    }
  }
}
