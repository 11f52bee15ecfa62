/*
 * Wraps a license record received as raw bytes. The constructor unmarshals the bytes once into a
 * VendorLicenseData, and the read-only properties then return its fields. IsExtLicensed and
 * GetActiveExtensions both read the 64-byte ActivationFlags array as a bit set indexed by
 * ActivationId.
 */
using System;

using VendorLicense = ALROREN.Common.License.Vendor.VendorLicense;

namespace ALROREN.Common.License.Vendor
{
    public class LicenseConverter
    {
        private VendorLicense.VendorLicenseData vendorLicense;

        public LicenseConverter(byte[] rawLicense)
        {
            // Unboxing a null result into the struct throws, so a null array fails here. The array
            // must hold at least the struct's marshalled size.
            this.vendorLicense = (VendorLicense.VendorLicenseData)VendorLicense.ByteArray2Structure(rawLicense, typeof(VendorLicense.VendorLicenseData));
        }

        public static string GetExtensionText(VendorLicense.ActivationId id)
        {
            string res = string.Format("Ext{0:000}", (int)id);
            
            // Looks up a display text under a resource key built from the numeric id, for example
            // "Ext002" for ProjectAdministration.
            string key = Control178Res.ResourceManager.GetString(res);

            if(key == null)
            {
                // Formatting the enum yields its name, so a missing resource for id 3 gives
                // "[Plausibility]".
                key = string.Format("[{0}]",id);
            }
            return key;
        }

        public int MaxObjects
        {
            get { return this.vendorLicense.MaxObjects; }
        }

        public int MaxClients
        {
            get { return this.vendorLicense.MaxClients; }
        }

        public int[] MaxVersion
        {
            get { return this.vendorLicense.MaxVersion; }
        }

        public int SerialId
        {
            get { return this.vendorLicense.SerialId; }
        }
        
        public DateTime ModifiedTime
        {
            // The stored value is a Windows file time, and it is returned converted to local time.
            get { return DateTime.FromFileTime(this.vendorLicense.TimeModified); }
        }
        
        public string PrjName
        {
            get { return this.vendorLicense.PrjName; }
        }

        public string PrjTag
        {
            get { return this.vendorLicense.PrjTag; }
        }

        public string CmContainer
        {
            get { return this.vendorLicense.CmContainer; }
        }

        public bool FullVersion
        {
            get { return this.vendorLicense.FullVersion; }
        }

        public bool IsExtLicensed(VendorLicense.ActivationId id)
        {
            int MaxActivationId = 512;
            if ((int)id > MaxActivationId)
            {
                throw new Exception(string.Format("ActivationFlag exeeds maximum id of {0}", MaxActivationId));
            }

            // A full version reports every id as licensed without looking at the flags.
            if (this.FullVersion)
            {
                return true;
            }

            // Each byte holds eight ids, least significant bit first. For id 10 this gives byte 1
            // and mask 1 << 2 = 0x04.
            int byteIndex = ((int)id)/8;
            
            byte bitMask = (byte)(1 << (((int)id) % 8));

            return (this.vendorLicense.ActivationFlags[byteIndex] & bitMask) != 0;
        }

        /// <summary>
        /// Returns the set bit positions as ids in ascending order. It ignores FullVersion and
        /// returns an empty array when no flag is set.
        /// </summary>
        public int[] GetActiveExtensions()
        {
            int[] licensedExtensions = new int[512];
            int actualCount = 0;
            for (int i = 0; i < 64; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((this.vendorLicense.ActivationFlags[i] & (1 << j)) != 0)
                    {
                        int indexValue = i * 8 + j;
                        licensedExtensions[actualCount++] = indexValue;
                    }
                }
            }
            // Shrinks the 512-slot scratch array to the number of ids found.
            Array.Resize<int>(ref licensedExtensions, actualCount);
            return (licensedExtensions);
        }

    }
}
