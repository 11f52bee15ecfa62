/*
 * Serializable wrapper for the device list of a HistData.
 */
using System;
using System.Collections.Generic;

namespace ValbeRix
{
    [Serializable]
    public class HistSerializationData_5
    {
        /// <summary>
        /// Wraps each history device in a HistSerializationDevice_5, keeping the source order; an
        /// empty device list gives an empty list.
        /// </summary>
        public HistSerializationData_5(HistData histData)
        {
            this.DeviceList = new List<HistSerializationDevice_5>();
            foreach (var device in histData.DeviceList)
            {
                var histSerDevice = new HistSerializationDevice_5(device);
                this.DeviceList.Add(histSerDevice);
            }
        }

        public List<HistSerializationDevice_5> DeviceList { get; set; }
    }
}
