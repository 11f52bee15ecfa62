/*
 * Serializable header for saved history data: the time stamp, the comment, and the scan filter's
 * instance range and ID lists, copied from a HistData.
 */
using System;
using System.Collections.Generic;

namespace ValbeRix
{
    [Serializable]
    public class HistSerializationHeader_1
    {
        /// <summary>
        /// Leaves every property at its default: a default DateTime, null strings and lists, and
        /// zero bounds.
        /// </summary>
        public HistSerializationHeader_1()
        {
        }

        public HistSerializationHeader_1(HistData histData)
        {
            this.TimeStamp = histData.TimeStamp;
            this.Comment = histData.Comment;
            // histData.ScanFilter must be non-null; the two lists are stored as the references the
            // filter returns.
            this.FilterDevInstNumMin = histData.ScanFilter.DevInstNumMin;
            this.FilterDevInstNumMax = histData.ScanFilter.DevInstNumMax;
            this.FilterVendorIdList = histData.ScanFilter.VendorIdList;
            this.FilterDeviceIdList = histData.ScanFilter.DeviceIdList;
        }

        public DateTime TimeStamp { get; set; }
        public String Comment { get; set; }

        public int FilterDevInstNumMin { get; set; }
        public int FilterDevInstNumMax { get; set; }
        public List<int> FilterVendorIdList { get; set; }
        public List<int> FilterDeviceIdList { get; set; }
    }
}
