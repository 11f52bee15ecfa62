/*
 * Describes one device by its instance number, network number, MAC bytes, vendor id and maximum
 * APDU length, plus three descriptive strings that can be filled in later through setters. The
 * identity values are fixed at construction, and an address object is rebuilt from the network
 * number and MAC bytes whenever it is read.
 */
using System.Linq;
using Lannonex.Data;
using System;

namespace BACnet.UI
{
    class KnownDevice : IEquatable<KnownDevice>
    {
        /// <summary>
        /// The three strings default to empty, so a device created before its names are known still
        /// has non-null text to compare.
        /// </summary>
        public KnownDevice(int devInstNum, uint networkNumber, byte[] macAddr, int vendorId, 
                             int maxAPDULengthAccepted, 
                             string objName = "", string descr = "", string location = "")
        {
            this.devInstNum = devInstNum;
            this.networkNumber = networkNumber;
            this.macAddr = macAddr;
            this.vendorId = vendorId;
            
            this.maxAPDULengthAccepted = maxAPDULengthAccepted;

            this.objName = objName;
            this.descr = descr;
            this.location = location;
        }

        public int DevInstNum { get { return devInstNum; } }
        public uint NetworkNumber { get {return networkNumber;} }
        public byte[] MACAddr { get { return macAddr; } }
        public int VendorId { get {return vendorId;} }
        public int MaxAPDULengthAccepted { get { return maxAPDULengthAccepted; } }
        /// <summary>
        /// A new LannonexAddress is built on each read rather than stored, so it always reflects
        /// the fields held here.
        /// </summary>
        public LannonexAddress LannonexAddr { get { return new LannonexAddress(networkNumber, macAddr); } }

        public string ObjName { get { return objName; } set { objName = value; } }
        public string Descr { get { return descr; } set { descr = value; } }
        public string Location { get { return location; } set { location = value; } }

        /// <summary>
        /// MAC bytes are compared by content with SequenceEqual, so separate arrays holding the
        /// same bytes match. The settable strings are compared too, so changing ObjName, Descr or
        /// Location changes the result.
        /// </summary>
        public bool Equals(KnownDevice other)
        {
            return devInstNum == other.devInstNum &&
                    networkNumber == other.networkNumber &&
                    macAddr.SequenceEqual(other.macAddr) &&
                    vendorId == other.vendorId &&
                    maxAPDULengthAccepted == other.maxAPDULengthAccepted &&
                    objName == other.objName &&
                    descr == other.descr &&
                    location == other.location;
        }
     
        private int devInstNum;

        // the network number is 0 if the device is on the local network
        private uint networkNumber;
        private byte[] macAddr;

        private int vendorId;
        private int maxAPDULengthAccepted;

        // Device object properties reported by the device.
        private string objName;
	    private string descr;
	    private string location;
    }
}
