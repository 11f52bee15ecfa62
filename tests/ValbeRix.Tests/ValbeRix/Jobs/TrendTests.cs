/*
 * Opens a trend log's attribute window from the scan tree, reads its buffer, and checks the buffer
 * list and the chart. A second test exports every trend log to CSV files in a fresh temporary
 * folder and checks their names and contents. Modal calls are nested: the checks for the inner
 * windows run inside the ObjAttrForm handler, and each window is closed when its handler returns.
 * The export's folder picker and closing summary box are answered by one OnDialog handler,
 * registered before the export starts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using ALROREN.Trend;
using BACnet.Types;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Trends: the attributes of a scanned trend log read its whole buffer (ReadRange), list it and
    /// chart it (BACnetTrendForm, with the page of the default printer).
    /// </summary>
    public class TrendTests {
        [Fact]
        public void TrendLogBufferIsReadListedAndCharted() {
            RunningValbeRix.Run(run => {
                run.Modal<ObjAttrForm>(() => run.DoubleClick(run.ObjectNode(1001, BACnetObjectType.OBJECT_TRENDLOG, 1)), attr => {
                    var uc = RunningValbeRix.Find<ObjAttrTrendlogUC>(attr);
                    // ReadLogBuffer returns the record count box's text; "4" agrees with the four
                    // rows listed and the four points charted below.
                    Assert.Equal("4", RunningValbeRix.ReadLogBuffer(uc));

                    run.Modal<TrendLogBufferForm>(() => ((Button)RunningValbeRix.Field(uc, "buttonShowTrendBufferList")).PerformClick(),
                        list => Assert.Equal(4, ((ExtGrid)RunningValbeRix.Field(list, "extGrid")).Rows.Count));

                    run.Modal<BACnetTrendForm>(() => ((Button)RunningValbeRix.Field(uc, "buttonShowTrend")).PerformClick(), chart => {
                        // the chart plots the log's four records (stubs/bacstack/devices.txt, trend log 1)
                        var curve = ((global::ALROREN.Trend.TrendControl.TrendCtrl)RunningValbeRix.Field(chart, "trendControl")).GetSubsetByAreaAndSubsetIndex(0, 0);
                        // The chart keeps full precision. The CSV further down holds the same
                        // values rounded to one decimal, so 69.75 becomes "69.8" and 71.25 becomes
                        // "71.3".
                        Assert.Equal(new[] { 68.5, 69.75, 71.25, 70.5 }, curve.PointArray.ConvertAll(p => p.YValue));
                    });
                });
            });
        }

        [Fact]
        public void TrendlogExportWritesEachCheckedLogAsCsv() {
            // A new GUID per run gives each test its own folder; the finally block deletes it even
            // when a check fails.
            string folder = Path.Combine(Path.GetTempPath(), "ValbeRixTrendExport" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try {
                RunningValbeRix.Run(run => {
                    string summary = null;
                    run.OnDialog(f => {
                        if (f.Text == "Browse For Folder") {
                            // the folder the project settings name is taken as it stands
                            f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                            return true;
                        }
                        // Windows without message box text are left to the other handlers, or to
                        // the unexpected-window check.
                        if (RunningValbeRix.MessageText(f) == "")
                            return false;
                        summary = RunningValbeRix.MessageText(f);
                        f.Close();
                        return true;
                    });
                    // buttonAll checks every log. The export path is set before Export, so the
                    // folder dialog's OK keeps that folder.
                    run.Modal<TrendLogExportForm>(() => run.Click("toolStripMenuItemViewTrendlogExport"), export => {
                        ((Button)RunningValbeRix.Field(export, "buttonAll")).PerformClick();
                        run.Form.PrjSettings.TrendLogExportPath = folder;
                        ((Button)RunningValbeRix.Field(export, "buttonExport")).PerformClick();
                        RunningValbeRix.Pump(() => summary != null, 10000, "the export ends");
                    });
                    // The summary starts with the number of logs written.
                    Assert.StartsWith("2 ", summary);   // the trend log and the trend log multiple
                });
                // The files are read after Run returns, once the window is closed; the *_TL1_*
                // pattern picks trend log 1's file alone.
                string file = Directory.GetFiles(folder, "*_TL1_*").Single();
                Assert.EndsWith("TLExp1001_TL1_202401150800-202401150845.csv", file);
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("TypeOfFile;ValbeRix Trend Log-Export", lines[0]);
                // the buffer's four records follow the column header, oldest first
                int header = Array.IndexOf(lines, "Date;Time;Value;Status Flags");
                // Each record's value is the third field of its semicolon-separated line.
                Assert.Equal(new[] { "68.5", "69.8", "71.3", "70.5" }, lines.Skip(header + 1).Select(l => l.Split(';')[2]));

                // the trend log multiple: one row per record, one value column per logged property
                file = Directory.GetFiles(folder, "*_TLM1_*").Single();
                Assert.EndsWith("TLExp1001_TLM1_202401150800-202401150830.csv", file);
                lines = File.ReadAllLines(file);
                // The trend log multiple's header has further value columns after Date;Time;, so
                // it is found by prefix rather than by the whole line.
                header = Array.FindIndex(lines, l => l.StartsWith("Date;Time;"));
                Assert.True(header > 0, string.Join("\n", lines));
                Assert.Equal(3, lines.Length - header - 1);
                // Five fields per record: date, time and one value for each of the three logged
                // properties.
                Assert.Equal(5, lines[header + 1].Split(';').Length);
                Assert.Equal("68.5", lines[header + 1].Split(';')[3]);
            } finally {
                Directory.Delete(folder, true);
            }
        }
    }
}
