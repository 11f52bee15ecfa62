using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Types;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.Part005.Jobs {
    /// <summary>
    /// Trends: the attributes of a scanned trend log multiple read its buffer (ReadRange of log
    /// multiple records) and list it, View > Trendlog export writes it as CSV; the attributes of an
    /// event log read and list its buffer.
    /// </summary>
    public class TrendMultipleAndEventLogTests {
        [Fact]
        public void TrendLogMultipleBufferIsListedAndExported() {
            string folder = Path.Combine(Path.GetTempPath(), "ValbeRixTrendMultiple" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try {
                RunningValbeRix.Run(run => {
                    run.Select(run.ObjectNode(1001, BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE, 1));
                    run.Modal<ObjAttrForm>(() => RunningValbeRix.Invoke(run.Form, "objAttrFormFromTree_Click"), attr => {
                        var uc = RunningValbeRix.Find<ObjAttrTrendlogMultipleUC>(attr);
                        var count = (TextBox)RunningValbeRix.Field(uc, "textBoxLogBufferRecordCount");
                        ((CheckBox)RunningValbeRix.Field(uc, "checkBoxLogBufferReadAll")).Checked = true;
                        ((Button)RunningValbeRix.Field(uc, "buttonReadLogBuffer")).PerformClick();
                        RunningValbeRix.Pump(() => count.Text != "" && count.Text != "0", 10000, "the buffer is read");
                        Assert.Equal("3", count.Text);

                        run.Modal<TrendLogMultipleBufferForm>(() => ((Button)RunningValbeRix.Field(uc, "buttonShowTrendBufferList")).PerformClick(), list => {
                            var grid = (ExtGrid)RunningValbeRix.Field(list, "extGrid");
                            Assert.Equal(3, grid.Rows.Count);
                            Assert.Equal(5, grid.Cols.Count);   // date, time and the three logged properties
                            Assert.Equal("68.5 degC", grid.Cells[0, 3].Value);
                            Assert.Equal("Off", grid.Cells[2, 4].Value);
                        });
                    });

                    string summary = null;
                    run.OnDialog(f => {
                        if (f.Text == "Browse For Folder") {
                            f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                            return true;
                        }
                        if (RunningValbeRix.MessageText(f) == "")
                            return false;
                        summary = RunningValbeRix.MessageText(f);
                        f.Close();
                        return true;
                    });
                    run.Modal<TrendLogExportForm>(() => run.Click("toolStripMenuItemViewTrendlogExport"), export => {
                        // only the trend log multiple stays checked
                        ((Button)RunningValbeRix.Field(export, "buttonAll")).PerformClick();
                        foreach (iGRow row in ((iGrid)RunningValbeRix.Field(export, "extGrid")).Rows)
                            row.Cells[0].Value = ((BACnetObject)row.Tag).ObjId.Type == BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE;
                        run.Form.PrjSettings.TrendLogExportPath = folder;
                        ((Button)RunningValbeRix.Field(export, "buttonExport")).PerformClick();
                        RunningValbeRix.Pump(() => summary != null, 10000, "the export ends");
                    });
                    Assert.StartsWith("1 ", summary);
                });
                string file = Directory.GetFiles(folder).Single();
                Assert.EndsWith("TLExp1001_TLM1_202401150800-202401150830.csv", file);
                string[] lines = File.ReadAllLines(file);
                int header = Array.FindIndex(lines, l => l.StartsWith("Date;Time;"));
                Assert.True(header > 0, string.Join("\n", lines));
                // one row per record, one value column per logged property
                Assert.Equal(3, lines.Length - header - 1);
                Assert.Equal(5, lines[header + 1].Split(';').Length);
                Assert.Equal("68.5", lines[header + 1].Split(';')[3]);
            } finally {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EventLogBufferIsReadAndListed() {
            RunningValbeRix.Run(run => {
                run.Select(run.ObjectNode(1001, BACnetObjectType.OBJECT_EVENT_LOG, 1));
                run.Modal<ObjAttrForm>(() => RunningValbeRix.Invoke(run.Form, "objAttrFormFromTree_Click"), attr => {
                    var uc = RunningValbeRix.Find<ObjAttrEventlogUC>(attr);
                    var count = (TextBox)RunningValbeRix.Field(uc, "textBoxLogBufferRecordCount");
                    ((CheckBox)RunningValbeRix.Field(uc, "checkBoxLogBufferReadAll")).Checked = true;
                    ((Button)RunningValbeRix.Field(uc, "buttonReadLogBuffer")).PerformClick();
                    RunningValbeRix.Pump(() => count.Text != "" && count.Text != "0", 10000, "the buffer is read");
                    Assert.Equal("2", count.Text);

                    run.Modal<EventLogBufferForm>(() => ((Button)RunningValbeRix.Field(uc, "buttonShowEventlogBufferList")).PerformClick(),
                        list => Assert.Equal(2, ((ExtGrid)RunningValbeRix.Field(list, "extGrid")).Rows.Count));
                });
            });
        }
    }
}
