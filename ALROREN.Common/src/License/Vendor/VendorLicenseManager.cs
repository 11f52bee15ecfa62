/*
 * Wraps a native licensing library behind a shared instance. Each operation opens a license
 * handle, makes one native call, closes the handle, and turns a failing result into an exception
 * carrying the library's last error text. License reads differ: they return false with an error
 * code and message instead of throwing. A license request is first filled by preFormatLicense with
 * a version, fresh random InitKey bytes and a checksum over the marshalled struct. The reply is
 * accepted only if checkResult recomputes a matching checksum the same way, so the salt and
 * hashing steps in both methods must stay in step.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;



namespace ALROREN.Common.License.Vendor
{
    public sealed class VendorLicenseManager : IVendorLicenseManager
    {
        /// <summary>
        /// Written into the CheckSum field before hashing in both preFormatLicense and checkResult,
        /// so changing it changes every computed checksum.
        /// </summary>
        const string SaltVendor = "VENDOR_SALT";

        /// <summary>
        /// Volatile so that another thread reading this field sees the instance fully constructed
        /// once it has been assigned inside the lock.
        /// </summary>
        private static volatile VendorLicenseManager instance;

        public static VendorLicenseManager Instance
        {
            get
            {
                // The lock is taken on every read, not only the first, so the getter creates at
                // most one instance even when threads race on the first access.
                lock (VendorLicenseManager.syncRoot)
                {
                    if (VendorLicenseManager.instance == null)
                    {
                        VendorLicenseManager.instance = new VendorLicenseManager();
                    }
                }
                return VendorLicenseManager.instance;
            }
        }

        public VendorLicense.CmBoxData[] GetBoxes()
        {
            return this.getBoxes();
        }

        public bool GetLicense(out byte[] rawData, out int errorCode, out string errorMsg)
        {
            return this.getLicense(out rawData, out errorCode, out errorMsg);
        }

        public VendorLicense.Result GetRemoteContext(string filePathWibuCmRac, ushort boxMask, uint serialNumber, uint firmCode)
        {
            return this.getRemoteContext(filePathWibuCmRac, boxMask, serialNumber, firmCode);
        }

        public VendorLicense.Result InstallContainer(string filePathWibuCmLif, out ushort boxMask, out uint serialNumber)
        {
            return this.installContainer(filePathWibuCmLif, out boxMask, out serialNumber);
        }

        public VendorLicense.Result DeleteContainer(ushort boxMask, uint serialNumber)
        {
            // The handle lives for just this one call and is closed before the result is checked;
            // error text is read through GetLastError into a 512-character buffer.
            IntPtr hLic = NativeMethods.OpenLicense();
            if (hLic == IntPtr.Zero)
            {
                StringBuilder sb = new StringBuilder(512);
                NativeMethods.GetLastError(sb, 512);
                throw (new Exception(sb.ToString()));
            }
            int res = NativeMethods.DeleteContainer(hLic, boxMask, serialNumber);
            NativeMethods.CloseLicense(hLic);
            // Any result other than Ok throws, so when this method returns, the value is always
            // Ok.
            if (res != (int)VendorLicense.Result.Ok)
            {
                StringBuilder sb = new StringBuilder(512);
                NativeMethods.GetLastError(sb, 512);
                throw (new Exception(sb.ToString()));
            }
            return (VendorLicense.Result)res;
        }

        public VendorLicense.Result InstallRemoteUpdate(string filePathWibuCmRau)
        {
            return this.installRemoteUpdate(filePathWibuCmRau);
        }

        /// <summary>
        /// Works like the byte-array overload below, but leaves the verified struct in the caller's
        /// variable instead of serialising it.
        /// </summary>
        private bool getLicense(ref VendorLicense.VendorLicenseData license, out int errorCode, out string errorMsg)
        {
            // Overwrites SpecVersion, InitKey and CheckSum of the caller's struct before it is
            // handed to native code.
            this.preFormatLicense(ref license);
            IntPtr hLic = NativeMethods.OpenLicense();
            if (hLic == IntPtr.Zero)
            {
                StringBuilder sb = new StringBuilder(512);
                errorCode = NativeMethods.GetLastError(sb, 512);
                errorMsg = sb.ToString();
                return false;
            }
            int result = NativeMethods.GetLicense(hLic, ref license);
            NativeMethods.CloseLicense(hLic);
            if (result != (int)VendorLicense.Result.Ok)
            {
                StringBuilder sb = new StringBuilder(512);
                errorCode = NativeMethods.GetLastError(sb, 512);
                errorMsg = sb.ToString();
                return false;
            }
            // An Ok result from the native call is not enough; the reply must also carry a
            // checksum that checkResult can reproduce.
            if (!this.checkResult(ref license))
            {
                // 1004 is the code this class reports for a checksum mismatch; the message is
                // fixed text, not read from GetLastError.
                errorCode = 1004;
                errorMsg = "invalid response checksum";
                return false;
            }
            errorCode = (int)VendorLicense.Result.Ok;
            errorMsg = "";
            return true;
        }

        private bool getLicense(out byte[] rawData, out int errorCode, out string errorMsg)
        {
            // rawData stays null on every failure path and is set only after the checksum has been
            // verified.
            rawData = null;
            VendorLicense.VendorLicenseData license = new VendorLicense.VendorLicenseData();
            this.preFormatLicense(ref license);
            IntPtr hLic = NativeMethods.OpenLicense();
            if (hLic == IntPtr.Zero)
            {
                StringBuilder sb = new StringBuilder(512);
                errorCode = NativeMethods.GetLastError(sb, 512);
                errorMsg = sb.ToString();
                return false;
            }
            int result = NativeMethods.GetLicense(hLic, ref license);
            NativeMethods.CloseLicense(hLic);
            if (result != (int)VendorLicense.Result.Ok)
            {
                StringBuilder sb = new StringBuilder(512);
                errorCode = NativeMethods.GetLastError(sb, 512);
                errorMsg = sb.ToString();
                return false;
            }
            if (!this.checkResult(ref license))
            {
                errorCode = 1004;
                errorMsg = "invalid response checksum";
                return false;
            }
            errorCode = (int)VendorLicense.Result.Ok;
            errorMsg = "";
            // Serialised only after verification, so callers never receive bytes from an unchecked
            // reply.
            rawData = VendorLicense.Structure2ByteArray(license);
            return true;
        }

        private VendorLicense.Result installContainer(string filePathWibuCmLif, out ushort boxMask, out uint serialNumber)
        {
            IntPtr hLic = NativeMethods.OpenLicense();
            if (hLic == IntPtr.Zero)
            {
                StringBuilder sb = new StringBuilder(512);
                NativeMethods.GetLastError(sb, 512);
                throw (new Exception(sb.ToString()));
            }
            VendorLicense.Result res = (VendorLicense.Result)NativeMethods.InstallContainer(hLic, filePathWibuCmLif, out boxMask, out serialNumber);
            NativeMethods.CloseLicense(hLic);
            // An already installed container is not treated as an error; the value is returned so
            // the caller can tell it apart from Ok, with boxMask and serialNumber filled by the
            // native call in both cases.
            if (res != VendorLicense.Result.Ok && res != VendorLicense.Result.ContainerAllreadyInstalled)
            {
                StringBuilder sB = new StringBuilder(512);
                NativeMethods.GetLastError(sB, 512);
                throw (new Exception(sB.ToString()));
            }
            return res;
        }

        private VendorLicense.Result installRemoteUpdate(string filePathWibuCmRau)
        {
            IntPtr hLic = NativeMethods.OpenLicense();
            if (hLic == IntPtr.Zero)
            {
                StringBuilder sb = new StringBuilder(512);
                NativeMethods.GetLastError(sb, 512);
                throw (new Exception(sb.ToString()));
            }
            // Same open, call, close pattern as the other operations; only Ok counts as success.
            VendorLicense.Result res = (VendorLicense.Result)NativeMethods.InstallRemoteUpdate(hLic, filePathWibuCmRau);
            NativeMethods.CloseLicense(hLic);
            if (res != VendorLicense.Result.Ok)
            {
                StringBuilder sb = new StringBuilder(512);
                NativeMethods.GetLastError(sb, 512);
                throw (new Exception(sb.ToString()));
            }
            return res;
        }

        private VendorLicense.Result getRemoteContext(string filePathWibuCmRac, ushort boxMask, uint serialNumber, uint firmCode)
        {
            IntPtr hLic = NativeMethods.OpenLicense();
            if (hLic == IntPtr.Zero)
            {
                StringBuilder sb = new StringBuilder(512);
                NativeMethods.GetLastError(sb, 512);
                throw (new Exception(sb.ToString()));
            }
            int res = NativeMethods.GetRemoteContext(hLic, filePathWibuCmRac, boxMask, serialNumber, firmCode);
            NativeMethods.CloseLicense(hLic);
            if (res != (int)VendorLicense.Result.Ok)
            {
                StringBuilder sb = new StringBuilder(512);
                NativeMethods.GetLastError(sb, 512);
                throw (new Exception(sb.ToString()));
            }
            return (VendorLicense.Result)res;
        }

        private VendorLicense.CmBoxData[] getBoxes()
        {
            IntPtr hLic = NativeMethods.OpenLicense();
            if (hLic == IntPtr.Zero)
            {
                StringBuilder sb = new StringBuilder(512);
                NativeMethods.GetLastError(sb, 512);
                throw (new Exception(sb.ToString()));
            }
            // Fixed capacity of 16 entries; the same number is passed as the buffer size to the
            // native call.
            UInt32 size = 16;    //max 16 boxes
            VendorLicense.CmBoxData[] boxes = new VendorLicense.CmBoxData[size];
            int res = NativeMethods.GetBoxes(hLic, boxes, size);
            NativeMethods.CloseLicense(hLic);
            // A non-negative result is the number of boxes the native call filled in.
            if (res < 0)
            {
                StringBuilder sb = new StringBuilder(512);
                NativeMethods.GetLastError(sb, 512);
                throw (new Exception(sb.ToString()));
            }
            // Trims the buffer to the filled entries: a result of 3 leaves the first 3 boxes, and
            // 0 leaves an empty array.
            Array.Resize<VendorLicense.CmBoxData>(ref boxes, res);
            return boxes;
        }

        private void preFormatLicense(ref VendorLicense.VendorLicenseData license)
        {
            // The incoming checksum is kept so the struct can be put back if any later step
            // throws; on success the new checksum stays.
            byte[] checkSum = license.CheckSum;
            try
            {
                license.SpecVersion = 1;
                // The salt fills the start of a zeroed 16-byte field; its 11 ASCII characters take
                // the first 11 bytes under an ASCII-compatible default encoding, and the last 5
                // stay zero.
                license.CheckSum = new byte[16];
                System.Text.Encoding.Default.GetBytes(VendorLicenseManager.SaltVendor, 0, VendorLicenseManager.SaltVendor.Length, license.CheckSum, 0);
                license.InitKey = new byte[16];
                using (System.Security.Cryptography.RandomNumberGenerator rnd = System.Security.Cryptography.RandomNumberGenerator.Create())
                {
                    // New random bytes on every request, so two requests for the same license
                    // differ in both content and checksum.
                    rnd.GetBytes(license.InitKey);
                }
                // The hash covers the struct's unmanaged layout, the form the native side
                // receives, with the salt still sitting in the CheckSum slot.
                int size = Marshal.SizeOf(license);
                IntPtr ptr = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(license, ptr, false);
                byte[] raw = new byte[size];
                Marshal.Copy(ptr, raw, 0, size);
                Marshal.FreeHGlobal(ptr);
                // The computed hash replaces the salt, so the struct sent out carries its own
                // checksum.
                license.CheckSum = MD5.Calculate(raw);
            }
            catch (Exception ex)
            {
                license.CheckSum = checkSum;
                throw ex;
            }
        }

        private bool checkResult(ref VendorLicense.VendorLicenseData license)
        {
            // The reply's checksum is restored in the finally block, so the caller sees the struct
            // exactly as it was received, whether the check passes, fails or throws.
            byte[] checkSum = license.CheckSum;
            try
            {
                // A copy is needed because the field is reassigned to the salt before the new hash
                // is taken.
                byte[] chkSumOrg = (byte[])license.CheckSum.Clone();

                license.CheckSum = new byte[16];
                int count = System.Text.Encoding.Default.GetBytes(VendorLicenseManager.SaltVendor, 0, VendorLicenseManager.SaltVendor.Length, license.CheckSum, 0);
                // Writes a zero just past the salt (index 11 for this salt); the new array is
                // already zero there, so the layout matches the one hashed in preFormatLicense.
                license.CheckSum[count] = 0x00;

                int size = Marshal.SizeOf(license);
                IntPtr ptr = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(license, ptr, false);
                byte[] raw = new byte[size];
                Marshal.Copy(ptr, raw, 0, size);
                Marshal.FreeHGlobal(ptr);
                byte[] chkSumNew = MD5.Calculate(raw);
                // Any difference in length or in a single byte rejects the reply.
                if (chkSumNew.Length != chkSumOrg.Length)
                    return false;
                for (int i = 0; i < chkSumNew.Length; i++)
                {
                    if (chkSumNew[i] != chkSumOrg[i])
                        return false;
                }
                return true;
            }
            finally
            {
                license.CheckSum = checkSum;
            }
        }

        /// <summary>
        /// Lock object for the Instance getter; being static readonly, it is set before any thread
        /// can reach that getter.
        /// </summary>
        private static readonly object syncRoot = new object();
    }
}
