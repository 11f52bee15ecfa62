/*
 * Serializable wrapper for the device list of a HistData.
 */
using System;
using System.Collections.Generic;

namespace ValbeRix
{
    [Serializable]
    public class HistSerializationData_1
    {
        /// <summary>
        /// Wraps each history device in a HistSerializationDevice_1, keeping the source order; an
        /// empty device list gives an empty list.
        /// </summary>
        public HistSerializationData_1(HistData histData)
        {
            this.DeviceList = new List<HistSerializationDevice_1>();
            foreach (var device in histData.DeviceList)
            {
                var histSerDevice = new HistSerializationDevice_1(device);
                this.DeviceList.Add(histSerDevice);
            }
        }

        public List<HistSerializationDevice_1> DeviceList { get; set; }
    }
}
