/*
 * Merges history devices and live BACnet devices into one list sorted by device instance number,
 * where an entry can hold one of each for the same instance. CreateList inserts history devices
 * first and then live devices, pairing entries whose instance numbers match.
 */
using System;
using System.Collections.Generic;

namespace ValbeRix
{
    public class DeviceRef : IComparable<DeviceRef>
    {
        public DeviceRef(HistDevice histDevice)
        {
            this.histDevice = histDevice;
        }

        public DeviceRef(BACnetDevice bacnetDevice)
        {
            this.bacnetDevice = bacnetDevice;
        }

        #region // Properties
        public HistDevice HistDevice
        {
            get { return this.histDevice; }
            set { this.histDevice = value; }
        }

        public BACnetDevice BACnetDevice
        {
            get { return this.bacnetDevice; }
            set { this.bacnetDevice = value; }
        }
        #endregion

        #region // Public functions
        public int CompareTo(DeviceRef other)
        {
            // The instance number comes from the history device when one is set, otherwise from
            // the live device's device object, so an entry holding both is keyed by its history
            // device.
            int devInstNum = 0;
            if (this.histDevice != null)
            {
                devInstNum = this.histDevice.InstNum;
            }
            else
            {
                devInstNum = this.bacnetDevice.BACnetDeviceObject.ObjId.InstNum;
            }
            int otherDevInstNum = 0;
            if (other.histDevice != null)
            {
                otherDevInstNum = other.histDevice.InstNum;
            }
            else
            {
                otherDevInstNum = other.bacnetDevice.BACnetDeviceObject.ObjId.InstNum;
            }
            return (devInstNum - otherDevInstNum);
        }

        public static List<DeviceRef> CreateList(List<BACnetDevice> bacnetDeviceList,
            HistData histData)
        {
            var ret = new List<DeviceRef>();

            foreach (var histDevice in histData.DeviceList)
            {
                var devRef = new DeviceRef(histDevice);
                // BinarySearch needs the list kept sorted by CompareTo; inserting at ~foundIdx,
                // the complement of the negative result, keeps it sorted.
                var foundIdx = ret.BinarySearch(devRef);
                if (foundIdx < 0)
                {
                    ret.Insert(~foundIdx, devRef);
                }
                else
                {
                    devRef = ret[foundIdx];
                    // A second history device with the same instance number replaces the first in
                    // the existing entry.
                    devRef.HistDevice = histDevice;
                }
            }

            foreach (var bacnetDevice in bacnetDeviceList)
            {
                var devRef = new DeviceRef(bacnetDevice);
                var foundIdx = ret.BinarySearch(devRef);
                if (foundIdx < 0)
                {
                    ret.Insert(~foundIdx, devRef);
                }
                else
                {
                    devRef = ret[foundIdx];
                    // A live device with a known instance joins that entry; for example history 10
                    // and 30 with live 20 and 30 give entries 10 (history), 20 (live) and 30
                    // (both).
                    devRef.BACnetDevice = bacnetDevice;
                }
            }

            return ret;
        }
        #endregion

        #region // Fields
        private HistDevice histDevice;
        private BACnetDevice bacnetDevice;
        #endregion
    }
}
