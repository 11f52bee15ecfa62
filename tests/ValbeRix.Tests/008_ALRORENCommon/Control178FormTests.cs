using System.Windows.Forms;
using ALROREN.Common.License.Vendor;
using Xunit;

namespace ValbeRix.Tests.ALRORENCommon
{
    public class Control178FormTests
    {
        [Fact]
        public void LicenceInfoShowsTheRefusalThatTheLicenceManagerReports()
        {
            using (var form = new Control178Form(VendorLicenseManager.Instance))
            {
                form.Shown += (sender, e) => form.Close();
                form.ShowDialog();

                string error = form.Controls.Find("textBoxError", true)[0].Text;
                Assert.Contains("licence", error);
                Assert.EndsWith(string.Format("({0})", (int)VendorLicense.Result.OpenFailed), error);
                Assert.Equal("", form.Controls.Find("textBoxPrjName", true)[0].Text);
                Assert.Empty(((ListBox)form.Controls.Find("listBox1", true)[0]).Items);
            }
        }
    }
}
