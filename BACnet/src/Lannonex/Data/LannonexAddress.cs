using System;
using System.Net;
using System.Xml.Serialization;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnetAddress: network number (0 for the local network) and MAC address.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(LannonexUnsigned))]
    [XmlInclude(typeof(LannonexOctetString))]
    public sealed class LannonexAddress : LannonexSequence, ILannonexCloneable, ILannonexCloneable<LannonexAddress> {
        const int _Size = 2;

        const int _NetworkNumber = 0;
        const int _MacAddress = 1;

        public LannonexAddress() : base(_Size) {
        }

        public LannonexAddress(UInt32 networkNumber, LannonexOctetString macAddress) : base(_Size) {
            NetworkNumber = networkNumber;
            MacAddress = macAddress;
        }

        public LannonexAddress(UInt32 networkNumber, byte[] macAddress)
            : this(networkNumber, new LannonexOctetString(macAddress) { DisplayStringFormat = "A" }) {
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.Address; }
        }

        [XmlIgnore]
        public UInt32 NetworkNumber {
            get {
                if (Values[_NetworkNumber] == null) return 0;
                return (Values[_NetworkNumber] as LannonexUnsigned).Value;
            }
            set { Values[_NetworkNumber] = new LannonexUnsigned(value); }
        }

        [XmlIgnore]
        public LannonexOctetString MacAddress {
            get {
                if (Values[_MacAddress] == null) Values[_MacAddress] = new LannonexOctetString(0, "A");
                return Values[_MacAddress] as LannonexOctetString;
            }
            set { Values[_MacAddress] = value; }
        }

        /// <summary>
        /// A broadcast address has an empty MAC address.
        /// </summary>
        [XmlIgnore]
        public bool IsBroadcast {
            get { return MacAddress.Length == 0; }
        }

        /// <summary>
        /// Network number 0 is the local network.
        /// </summary>
        [XmlIgnore]
        public bool IsLocalNetwork {
            get { return NetworkNumber == 0; }
        }

        [XmlIgnore]
        public bool IsRemoteNetwork {
            get { return !IsLocalNetwork; }
        }

        /// <summary>
        /// Makes this a broadcast on its network (empty MAC address).
        /// </summary>
        public void SetBroadcast() {
            MacAddress = new LannonexOctetString(0, "A");
        }

        /// <summary>
        /// A B/IP address on the local network: the MAC address is the IPv4 address and the UDP
        /// port (big-endian).
        /// </summary>
        public void InitLocalIPv4(IPAddress ipAddress, UInt16 port) {
            InitRemoteIPv4(ipAddress, port, 0);
        }

        /// <summary>
        /// A B/IP address behind a router, on network networkNumber.
        /// </summary>
        public void InitRemoteIPv4(IPAddress ipAddress, UInt16 port, UInt16 networkNumber) {
            byte[] ip = ipAddress.GetAddressBytes();
            var mac = new LannonexOctetString(6, "A");
            Array.Copy(ip, mac.OctetString, 4);
            mac.OctetString[4] = (byte)(port >> 8);
            mac.OctetString[5] = (byte)port;
            NetworkNumber = networkNumber;
            MacAddress = mac;
        }

        /// <summary>
        /// The IPv4 address of a B/IP MAC address (its first four bytes).
        /// </summary>
        public IPAddress GetIPv4Addr() {
            byte[] ip = new byte[4];
            Array.Copy(MacAddress.OctetString, ip, Math.Min(4, MacAddress.Length));
            return new IPAddress(ip);
        }

        /// <summary>
        /// The UDP port of a B/IP MAC address.
        /// </summary>
        public UInt16 GetIPv4Port() {
            return GetIPv4Port(MacAddress.OctetString);
        }

        /// <summary>
        /// The UDP port of a 6-byte B/IP MAC address (bytes 4 and 5, big-endian); 0 for any other
        /// length.
        /// </summary>
        public static UInt16 GetIPv4Port(byte[] macAddress) {
            if (macAddress == null || macAddress.Length != 6) return 0;
            return (UInt16)((macAddress[4] << 8) | macAddress[5]);
        }

        public LannonexAddress Clone() {
            return new LannonexAddress(NetworkNumber, MacAddress.Clone());
        }

        public LannonexType CloneType() {
            return Clone();
        }

        /// <summary>
        /// "network:mac", the network left out for the local network.
        /// </summary>
        public override string FormatDisplayString() {
            string mac = MacAddress.ToString("A", null);
            return NetworkNumber == 0 ? mac : NetworkNumber + ":" + mac;
        }
    }
}
