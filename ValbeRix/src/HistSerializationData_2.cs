/*
 * Serializable wrapper for the device list of a HistData.
 */
using System;
using System.Collections.Generic;

namespace ValbeRix
{
    [Serializable]
    public class HistSerializationData_2
    {
        /// <summary>
        /// Wraps each history device in a HistSerializationDevice_2, keeping the source order; an
        /// empty device list gives an empty list.
        /// </summary>
        public HistSerializationData_2(HistData histData)
        {
            this.DeviceList = new List<HistSerializationDevice_2>();
            foreach (var device in histData.DeviceList)
            {
                var histSerDevice = new HistSerializationDevice_2(device);
                this.DeviceList.Add(histSerDevice);
            }
        }

        public List<HistSerializationDevice_2> DeviceList { get; set; }
    }
}
