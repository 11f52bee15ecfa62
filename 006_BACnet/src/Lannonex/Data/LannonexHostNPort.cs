using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// A port alone, a MAC address with a port, or a host name with a port; Type says which.
	/// </summary>
	[Serializable]
	public sealed class LannonexHostNPort : LannonexSequence {

		public LannonexHostNPort()
			: base(_Size) {
		}

		public LannonexHostNPort(ushort port)
			: base(_Size) {
			Type = BACnetHostNPortType.Port;
			Port = port;
		}

		public LannonexHostNPort(byte[] addressMac, ushort port)
			: base(_Size) {
			Type = BACnetHostNPortType.HostMacPort;
			AddressMac = new LannonexOctetString(addressMac);
			Port = port;
		}

		public LannonexHostNPort(string name, ushort port)
			: base(_Size) {
			Type = BACnetHostNPortType.Name;
			Name = name;
			Port = port;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_HOST_N_PORT; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		public BACnetHostNPortType Type { get; set; }

		public ushort Port { get; set; }

		public LannonexOctetString AddressMac {
			get { return Values[_AddressMac] as LannonexOctetString; }
			set { Values[_AddressMac] = value; }
		}

		public string Name { get; set; }

		private const int _Size = 1;
		private const int _AddressMac = 0;
	}
}
