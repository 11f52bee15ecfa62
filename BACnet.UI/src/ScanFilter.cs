/*
 * Keeps optional criteria for device scans: an instance-number range and lists of vendor IDs and
 * device IDs. IsActive reports whether any of them is set.
 */
using System.Collections.Generic;

namespace BACnet.UI
{
    public class ScanFilter
    {
        /// <summary>
        /// -1 marks a bound as unset, and both lists start out null.
        /// </summary>
        public ScanFilter()
        {
            devInstNumMin = -1;
            devInstNumMax = -1;
        }

        public int DevInstNumMin
        {
            get { return devInstNumMin; }
            set { devInstNumMin = value; }
        }
        public int DevInstNumMax
        {
            get { return devInstNumMax; }
            set { devInstNumMax = value; }
        }
        public List<int> VendorIdList
        {
            get { return vendorIdList; }
            set { vendorIdList = value; }
        }

        public List<int> DeviceIdList
        {
            get { return deviceIdList; }
            set { deviceIdList = value; }
        }

        /// <summary>
        /// True if either bound differs from -1 or either list is non-null and non-empty. For
        /// example, Min 5 with Max -1 counts as active, but an empty vendor list alone does not.
        /// </summary>
        public bool IsActive()
        {
            if ( (devInstNumMin != -1 || devInstNumMax != -1) ||
                 (vendorIdList != null && vendorIdList.Count > 0) ||
                 (deviceIdList != null && deviceIdList.Count > 0)  )
                return true;

            return false;
        }

        private int       devInstNumMin;
        private int       devInstNumMax;
        private List<int> vendorIdList;
        private List<int> deviceIdList;
    }

}
