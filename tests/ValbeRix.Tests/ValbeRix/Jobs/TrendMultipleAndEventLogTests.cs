using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALROREN.Controls;
using BACnet.Types;
using TenTec.Windows.iGridLib;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Trends: the attributes of a scanned trend log multiple read its buffer (ReadRange of log
    /// multiple records) and list it (its CSV export: TrendTests); the attributes of an event log
    /// read and list its buffer.
    /// </summary>
    public class TrendMultipleAndEventLogTests {
        [Fact]
        public void TrendLogMultipleBufferIsReadAndListed() {
            RunningValbeRix.Run(run => {
                run.Modal<ObjAttrForm>(() => run.DoubleClick(run.ObjectNode(1001, BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE, 1)), attr => {
                    var uc = RunningValbeRix.Find<ObjAttrTrendlogMultipleUC>(attr);
                    Assert.Equal("3", RunningValbeRix.ReadLogBuffer(uc));

                    run.Modal<TrendLogMultipleBufferForm>(() => ((Button)RunningValbeRix.Field(uc, "buttonShowTrendBufferList")).PerformClick(), list => {
                        var grid = (ExtGrid)RunningValbeRix.Field(list, "extGrid");
                        Assert.Equal(3, grid.Rows.Count);
                        Assert.Equal(5, grid.Cols.Count);   // date, time and the three logged properties
                        Assert.Equal("68.5 degC", grid.Cells[0, 3].Value);
                        Assert.Equal("Off", grid.Cells[2, 4].Value);
                    });
                });
            });
        }

        [Fact]
        public void EventLogBufferIsReadAndListed() {
            RunningValbeRix.Run(run => {
                run.Modal<ObjAttrForm>(() => run.DoubleClick(run.ObjectNode(1001, BACnetObjectType.OBJECT_EVENT_LOG, 1)), attr => {
                    var uc = RunningValbeRix.Find<ObjAttrEventlogUC>(attr);
                    Assert.Equal("2", RunningValbeRix.ReadLogBuffer(uc));

                    run.Modal<EventLogBufferForm>(() => ((Button)RunningValbeRix.Field(uc, "buttonShowEventlogBufferList")).PerformClick(),
                        list => Assert.Equal(2, ((ExtGrid)RunningValbeRix.Field(list, "extGrid")).Rows.Count));
                });
            });
        }
    }
}
