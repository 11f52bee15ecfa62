/*
 * Holds a named device filter: an optional device id range with nullable bounds, a vendor id set
 * and a device id set. The copy constructor gives the new filter its own sets, so editing one
 * filter's sets leaves the other unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace BACnet.UI
{
    internal class Filter
    {
        public const int MaxFilterCount = 128;

        private string name;
        private int? deviceIdFrom;
        private int? deviceIdTo;
        /// <summary>
        /// Null after the default constructor but never null after copying, so readers must allow
        /// for null.
        /// </summary>
        private HashSet<int> vendorIdHashSet = null;
        private HashSet<int> deviceIdHashSet = null;

        public Filter()
        {
            this.deviceIdHashSet = new HashSet<int>();
        }

        /// <summary>
        /// A null set in the source becomes an empty set in the copy.
        /// </summary>
        public Filter(Filter srcFilter)
        {
            this.name = srcFilter.name;
            this.deviceIdFrom = srcFilter.deviceIdFrom;
            this.deviceIdTo = srcFilter.deviceIdTo;
            // Copy-Construct Sets
            this.vendorIdHashSet = new HashSet<int>();
            if (srcFilter.vendorIdHashSet != null)
            {
                List<int> vendorIds = srcFilter.vendorIdHashSet.ToList();

                foreach (int vendorId in vendorIds)
                {
                    this.vendorIdHashSet.Add(vendorId);
                }
            }
            this.deviceIdHashSet = new HashSet<int>();
            if (srcFilter.deviceIdHashSet != null)
            {
                List<int> deviceIds = srcFilter.deviceIdHashSet.ToList();
                
                foreach (int deviceId in deviceIds)
                {
                    this.deviceIdHashSet.Add(deviceId);
                }
            }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int? DeviceIdFrom
        {
            get { return deviceIdFrom; }
            set { deviceIdFrom = value; }
        }

        public int? DeviceIdTo
        {
            get { return deviceIdTo; }
            set { deviceIdTo = value; }
        }

        public HashSet<int> VendorIdHashSet
        {
            get { return vendorIdHashSet; }
            set { vendorIdHashSet = value; }
        }

        /// <summary>
        /// There is no setter: callers change the set's contents in place, and the instance created
        /// by the constructor stays for the filter's lifetime.
        /// </summary>
        public HashSet<int> DeviceIdHashSet
        {
            get { return deviceIdHashSet; }
        }

        /// <summary>
        /// Returns the name, which is null until Name is set.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
