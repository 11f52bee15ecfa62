/*
 * Declares the license operations a vendor back end must provide: reading raw license data,
 * installing and deleting containers, applying remote updates, writing remote context files and
 * listing boxes, four of them reporting a VendorLicense.Result.
 */
using ALROREN.Common.License.Vendor.Control178;

namespace ALROREN.Common.License.Vendor
{
    public interface IVendorLicenseManager
    {
        bool GetLicense(out byte[] rawData, out int errorCode, out string errorMsg); 
        VendorLicense.Result InstallContainer(string filePathWibuCmLif, out ushort boxMask, out uint serialNumber);
        VendorLicense.Result DeleteContainer(ushort boxMask, uint serialNumber);
        VendorLicense.Result InstallRemoteUpdate(string filePathWibuCmRau);
        VendorLicense.Result GetRemoteContext(string filePathWibuCmRac, ushort boxMask, uint serialNumber, uint firmCode);
        VendorLicense.CmBoxData[] GetBoxes();
    }
}
