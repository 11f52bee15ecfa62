namespace ALROREN.Common.License.Vendor
{
    /// <summary>
    /// MD5 digest of a byte block, as VendorLicenseManager signs and checks the licence record.
    /// </summary>
    public static class MD5
    {
        public static byte[] Calculate(byte[] data)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                return md5.ComputeHash(data);
            }
        }
    }
}
