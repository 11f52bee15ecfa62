/*
 * Holds a device address, device number, maximum accepted APDU length and vendor id as one unit
 * that other code can read but not change.
 */
using Lannonex.Data;

namespace BACnet.UI
{
    class IAmInfo
    {
        public LannonexAddress LannonexAddr { get; private set; }
        public int DeviceNumber { get; private set; }
        public int MaxAPDULengthAccepted { get; private set; }
        public int VendorId { get; private set; }

        /// <summary>
        /// The constructor is the only place these properties are assigned.
        /// </summary>
        public IAmInfo(LannonexAddress lannonexAddr, int deviceNumber, int maxAPDULengthAccepted, int vendorId)
        {
            LannonexAddr = lannonexAddr;
            DeviceNumber = deviceNumber;
            MaxAPDULengthAccepted = maxAPDULengthAccepted;
            VendorId = vendorId;
        }
    }
}
