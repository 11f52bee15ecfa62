using System;
using System.Collections.Generic;
using BACnet.UI;

namespace ValbeRix
{
    /// <summary>
    /// Holds the scan history data for serialization.
    /// </summary>
    public class HistData
    {
        /// <summary>
        /// Parameterless constructor for deserialization; it only creates an empty ScanFilter, so
        /// DeviceList stays null until set.
        /// </summary>
        public HistData()
        {
            ScanFilter = new ScanFilter();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HistData"/> class
        /// </summary>
        /// <param name="timeStamp">The creation TimeStamp.</param>
        /// <param name="comment">The user's comment.</param>
        /// <param name="scanFilter">The scanFilter.</param>
        /// <param name="bacnetDeviceList">The BACnetDevice list.</param>
        public HistData(DateTime timeStamp, string comment, ScanFilter scanFilter, List<BACnetDevice> bacnetDeviceList)
        {
            // Keeps the passed ScanFilter reference as is, so later changes to that filter also
            // show in this snapshot until it is written.
            TimeStamp = timeStamp;
            Comment = comment;
            ScanFilter = scanFilter;

            // Built fresh here, so the snapshot never holds the caller's device list; a null
            // bacnetDeviceList throws in the loop below.
            DeviceList = new List<HistDevice>();

            // Device order in the file follows the order of bacnetDeviceList.
            foreach (BACnetDevice bacnetDevice in bacnetDeviceList)
            {
                HistDevice histDevice = new HistDevice(bacnetDevice);
                DeviceList.Add(histDevice);
            }
        }

        /// <summary>
        /// Gets or sets the TimeStamp.
        /// </summary>
        /// <value>
        /// The TimeStamp.
        /// </value>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the Comment.
        /// </summary>
        /// <value>
        /// The Comment.
        /// </value>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the ScanFilter.
        /// </summary>
        /// <value>
        /// The ScanFilter.
        /// </value>
        public ScanFilter ScanFilter { get; set; }

        /// <summary>
        /// Gets or sets the HistDevice List
        /// </summary>
        public List<HistDevice> DeviceList { get; set; }

        /// <summary>
        /// Serializes the specified file path.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="histData">The historical data.</param>
        public static void Write(string filePath, HistData histData)
        {
            // Saves the whole snapshot, with every device and its objects, to filePath.
            HistSerialization.Serialize(filePath, histData);
        }

        /// <summary>
        /// Deserializes the specified input file path.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public static void ReadHeader(string filePath, out HistData histData)
        {
            // The true flag asks HistSerialization for the header only, so a caller can list time
            // stamp and comment without loading every device.
            HistSerialization.Deserialize(filePath, out histData, true);
        }

        /// <summary>
        /// Loads the full snapshot, devices and objects included, unlike ReadHeader.
        /// </summary>
        public static void Read(string filePath, out HistData histData)
        {
            HistSerialization.Deserialize(filePath, out histData, false);
        }
    }
}
