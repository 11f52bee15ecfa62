using System.Windows.Forms;
using ALROREN.Common.License.Vendor;
using Xunit;

namespace ValbeRix.Tests.ValbeRix.Jobs {
    /// <summary>
    /// Job 18: the start reads the licence and, refused by the licence library, runs in demo mode;
    /// Extras > Licence Info shows the licence manager's refusal and no licence data.
    /// </summary>
    public class LicenceInfoTests {
        [Fact]
        public void LicenceInfoShowsTheRefusalThatTheLicenceManagerReports() {
            RunningValbeRix.Run(run => {
                Assert.EndsWith(" - " + Properties.Resources.IDS_DEMOMODE, run.Form.Text);
                run.Modal<Control178Form>(() => run.Click("toolStripMenuItemExtrasLicenseInfo"), form => {
                    string error = form.Controls.Find("textBoxError", true)[0].Text;
                    Assert.EndsWith(string.Format("({0})", (int)VendorLicense.Result.OpenFailed), error);
                    Assert.Equal("", form.Controls.Find("textBoxPrjName", true)[0].Text);
                    Assert.Empty(((ListBox)form.Controls.Find("listBox1", true)[0]).Items);
                });
            });
        }
    }
}
