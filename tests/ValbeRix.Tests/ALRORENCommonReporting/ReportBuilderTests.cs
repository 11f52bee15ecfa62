/*
 * Tests two ReportBuilder outputs. Render with a tree layout whose level column holds text must
 * throw, clear the layout's tree indexes and leave no file behind. ExportCSV must label each
 * caption under a spanning header with that header's text and leave later captions bare. Each test
 * builds a Layout, a matching DataTable and a temp file name made unique with a GUID.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALROREN.Common.Reporting;
using Xunit;

namespace ValbeRix.Tests.ALRORENCommonReporting
{
  public class ReportBuilderTests
  {
    /// <summary>
    /// A tree report needs an integer level column: a text level column is refused before anything
    /// is printed, and the layout is left without a tree.
    /// </summary>
    [Fact]
    public void Render_RefusesATreeWhoseLevelColumnIsNotAnInteger()
    {
      var layout = new ReportBuilder.Layout();
      // Index 0 is the "Level" column, which is typed string below; that mismatch is what Render
      // must refuse.
      layout.LevelColumnIndex = 0;
      layout.TreeNodeTextColumnIndex = 1;
      layout.Columns = new[]
      {
        new ReportBuilder.Column(ReportBuilder.Orientation.Horizontal, 7.0, ReportBuilder.Alignment.Center, true, ReportBuilder.ColumnType.Text),
        new ReportBuilder.Column(ReportBuilder.Orientation.Horizontal, 93.0, ReportBuilder.Alignment.Left, true, ReportBuilder.ColumnType.Text)
      };
      var dataTable = new DataTable("Structured View");
      dataTable.Columns.Add(new DataColumn("Level", typeof(string)));
      dataTable.Columns.Add(new DataColumn("Text", typeof(string)));
      dataTable.Rows.Add("0", "Building");

      var imageList = new ImageList();
      imageList.Images.Add(new Bitmap(16, 16));
      string reportFile = Path.Combine(Path.GetTempPath(), "ReportBuilderTests_" + Guid.NewGuid().ToString("N") + ".pdf");

      // ThrowsAny accepts any exception type, since only the failure itself matters here.
      Assert.ThrowsAny<Exception>(() => new ReportBuilder().Render(layout, imageList, dataTable, reportFile));
      // Both tree indexes are expected to be reset to null, so the layout no longer asks for a
      // tree.
      Assert.Null(layout.LevelColumnIndex);
      Assert.Null(layout.TreeNodeTextColumnIndex);
      // The file is only checked for absence, so this test has nothing to delete.
      Assert.False(File.Exists(reportFile));
    }

    /// <summary>
    /// In a CSV export each caption gets the text of the spanning header above it; columns after
    /// the last spanning header keep their captions.
    /// </summary>
    [Fact]
    public void ExportCSV_NamesTheSpanningHeaderAndLeavesColumnsAfterItPlain()
    {
      var layout = new ReportBuilder.Layout();
      // By the assertions below, the 2 makes "Limits" span the first two columns, so "Low" and
      // "High" get the suffix and "Unit" does not.
      layout.ColumnHeader2 = new[] { new ReportBuilder.HeaderColumn("Limits", ReportBuilder.Orientation.Normal, 50.0, 2, ReportBuilder.Alignment.Center) };
      layout.Columns = new[]
      {
        new ReportBuilder.Column(ReportBuilder.Orientation.Horizontal, 30.0, ReportBuilder.Alignment.Left, true, ReportBuilder.ColumnType.Text),
        new ReportBuilder.Column(ReportBuilder.Orientation.Horizontal, 30.0, ReportBuilder.Alignment.Left, true, ReportBuilder.ColumnType.Text),
        new ReportBuilder.Column(ReportBuilder.Orientation.Horizontal, 40.0, ReportBuilder.Alignment.Left, true, ReportBuilder.ColumnType.Text)
      };
      var dataTable = new DataTable("Objects");
      foreach (string caption in new[] { "Low", "High", "Unit" })
        dataTable.Columns.Add(new DataColumn(caption, typeof(string)) { Caption = caption });
      dataTable.Rows.Add("0", "95", "degrees-Celsius");
      string csvFile = Path.Combine(Path.GetTempPath(), "ReportBuilderTests_" + Guid.NewGuid().ToString("N") + ".csv");

      try
      {
        new ReportBuilder().ExportCSV(layout, new System.Collections.Generic.List<string>(), dataTable, csvFile);
        string[] lines = File.ReadAllLines(csvFile);
        // Only the last two lines are checked, the caption line and then the data row, both
        // separated by semicolons.
        Assert.Equal("Low (Limits);High (Limits);Unit", lines[lines.Length - 2]);
        Assert.Equal("0;95;degrees-Celsius", lines[lines.Length - 1]);
      }
      finally
      {
        // The finally block removes the file even when an assertion fails.
        File.Delete(csvFile);
      }
    }
  }
}
