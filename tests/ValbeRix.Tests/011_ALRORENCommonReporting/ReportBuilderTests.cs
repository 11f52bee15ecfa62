using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Common.Reporting;
using Xunit;

namespace ValbeRix.Tests.ALRORENCommonReporting
{
  public class ReportBuilderTests
  {
    /// <summary>
    /// The structured view print: a tree table (level, icon index, node text) becomes a report
    /// whose table shows the icon and the node text indented by level, the level column hidden.
    /// </summary>
    [Fact]
    public void Render_PrintsTreeTableRowsAndColumns()
    {
      var layout = new ReportBuilder.Layout();
      layout.Head_1 = "ValbeRix";
      layout.Head_2 = "Structured View";
      layout.LevelColumnIndex = 0;
      layout.TreeNodeTextColumnIndex = 2;
      layout.Indent = 5;
      layout.Columns = new[]
      {
        new ReportBuilder.Column(ReportBuilder.Orientation.Horizontal, 0.0, ReportBuilder.Alignment.Center, true, ReportBuilder.ColumnType.Image),
        new ReportBuilder.Column(ReportBuilder.Orientation.Horizontal, 7.0, ReportBuilder.Alignment.Center, true, ReportBuilder.ColumnType.Image),
        new ReportBuilder.Column(ReportBuilder.Orientation.Horizontal, 93.0, ReportBuilder.Alignment.Left, true, ReportBuilder.ColumnType.Text)
      };

      var dataTable = new DataTable("Structured View");
      dataTable.Columns.Add(new DataColumn("Level", typeof(int)) { Caption = "Level" });
      dataTable.Columns.Add(new DataColumn("Icon", typeof(int)) { Caption = "Icon" });
      dataTable.Columns.Add(new DataColumn("Text", typeof(string)) { Caption = "Objects" });
      dataTable.Rows.Add(0, 0, "Building");
      dataTable.Rows.Add(1, 0, "Floor 1");
      dataTable.Rows.Add(2, -1, "Room 101");

      var imageList = new ImageList();
      imageList.Images.Add(new Bitmap(16, 16));

      string reportFile = Path.Combine(Path.GetTempPath(), "ReportBuilderTests_" + Guid.NewGuid().ToString("N") + ".pdf");
      try
      {
        new ReportBuilder().Render(layout, imageList, dataTable, reportFile);

        string[] lines = File.ReadAllLines(reportFile);
        Assert.Equal(new[] { "ValbeRix", "Structured View" }, lines.Take(2));
        // The table lies between the line below the header and the line above the footer.
        int[] rules = Enumerable.Range(0, lines.Length).Where(i => lines[i].StartsWith("---")).ToArray();
        Assert.Equal(2, rules.Length);
        Assert.Equal(new[]
        {
          "Icon;Objects",
          "[image];Building",
          "[image];     Floor 1",
          "[image];          Room 101"
        }, lines.Skip(rules[0] + 1).Take(rules[1] - rules[0] - 1));
        Assert.Equal("Structured View", dataTable.TableName);
      }
      finally
      {
        File.Delete(reportFile);
      }
    }
  }
}
