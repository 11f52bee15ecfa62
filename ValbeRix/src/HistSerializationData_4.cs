/*
 * Serializable wrapper for the device list of a HistData.
 */
using System;
using System.Collections.Generic;

namespace ValbeRix
{
    [Serializable]
    public class HistSerializationData_4
    {
        /// <summary>
        /// Wraps each history device in a HistSerializationDevice_4, keeping the source order; an
        /// empty device list gives an empty list.
        /// </summary>
        public HistSerializationData_4(HistData histData)
        {
            this.DeviceList = new List<HistSerializationDevice_4>();
            foreach (var device in histData.DeviceList)
            {
                var histSerDevice = new HistSerializationDevice_4(device);
                this.DeviceList.Add(histSerDevice);
            }
        }

        public List<HistSerializationDevice_4> DeviceList { get; set; }
    }
}
