/*
 * Serializable wrapper for the device list of a HistData.
 */
using System;
using System.Collections.Generic;

namespace ValbeRix
{
    [Serializable]
    public class HistSerializationData_3
    {
        /// <summary>
        /// Wraps each history device in a HistSerializationDevice_3, keeping the source order; an
        /// empty device list gives an empty list.
        /// </summary>
        public HistSerializationData_3(HistData histData)
        {
            this.DeviceList = new List<HistSerializationDevice_3>();
            foreach (var device in histData.DeviceList)
            {
                var histSerDevice = new HistSerializationDevice_3(device);
                this.DeviceList.Add(histSerDevice);
            }
        }

        public List<HistSerializationDevice_3> DeviceList { get; set; }
    }
}
