using System;
using System.Windows.Forms;
using ALROREN.Controls;
using ALROREN.Trend;
using BACnet.Types;
using Xunit;

namespace ValbeRix.Tests.Part005.Jobs {
    /// <summary>
    /// Trends: the attributes of a scanned trend log read its whole buffer (ReadRange), list it and
    /// chart it (BACnetTrendForm, with the page of the default printer).
    /// </summary>
    public class TrendTests {
        [Fact]
        public void TrendLogBufferIsReadListedAndCharted() {
            RunningValbeRix.Run(run => {
                run.Select(run.ObjectNode(1001, BACnetObjectType.OBJECT_TRENDLOG, 1));
                run.Modal<ObjAttrForm>(() => RunningValbeRix.Invoke(run.Form, "objAttrFormFromTree_Click"), attr => {
                    var uc = RunningValbeRix.Find<ObjAttrTrendlogUC>(attr);
                    var count = (TextBox)RunningValbeRix.Field(uc, "textBoxLogBufferRecordCount");
                    ((CheckBox)RunningValbeRix.Field(uc, "checkBoxLogBufferReadAll")).Checked = true;
                    ((Button)RunningValbeRix.Field(uc, "buttonReadLogBuffer")).PerformClick();
                    RunningValbeRix.Pump(() => count.Text != "" && count.Text != "0", 10000, "the buffer is read");
                    Assert.Equal("4", count.Text);

                    run.Modal<TrendLogBufferForm>(() => ((Button)RunningValbeRix.Field(uc, "buttonShowTrendBufferList")).PerformClick(),
                        list => Assert.Equal(4, ((ExtGrid)RunningValbeRix.Field(list, "extGrid")).Rows.Count));

                    // where the logged object is not at hand the user names its kind (analog)
                    run.OnDialog(f => {
                        if (!(f is SelectTrendObjTypeForm))
                            return false;
                        ((Button)RunningValbeRix.Field(f, "buttonOk")).PerformClick();
                        return true;
                    });
                    run.Modal<BACnetTrendForm>(() => ((Button)RunningValbeRix.Field(uc, "buttonShowTrend")).PerformClick(), chart => { });
                });
            });
        }
    }
}
