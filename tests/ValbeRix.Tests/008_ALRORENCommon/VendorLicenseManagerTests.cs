using ALROREN.Common.License.Vendor;
using Xunit;

namespace ValbeRix.Tests.ALRORENCommon
{
    public class VendorLicenseManagerTests
    {
        [Fact]
        public void GetLicenseReportsTheRefusalOfTheLicenceLibrary()
        {
            bool granted = VendorLicenseManager.Instance.GetLicense(out byte[] rawData, out int errorCode, out string errorMsg);

            Assert.False(granted);
            Assert.Null(rawData);
            Assert.Equal((int)VendorLicense.Result.OpenFailed, errorCode);
            Assert.Contains("licence", errorMsg);
        }
    }
}
