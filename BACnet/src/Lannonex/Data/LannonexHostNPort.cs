/*
 * Holds a port, optionally with a MAC address or a host name, in four sequence slots, and the Type
 * slot says which form is meant. Each typed constructor sets Type and only the fields of its own
 * form, so the other slot stays null. The parameterless constructor leaves every slot null. Type
 * and Port wrap their values on write and unwrap them on read, and fall back to the enum default
 * or 0 when the slot is empty.
 */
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

		public BACnetHostNPortType Type {
			// Casts the slot directly, so a slot holding something other than LannonexEnumerated
			// throws InvalidCastException instead of giving the default.
			get { return Values[_Type] == null ? default(BACnetHostNPortType) : (BACnetHostNPortType)((LannonexEnumerated)Values[_Type]).EnumValue; }
			set { Values[_Type] = new LannonexEnumerated((int)value, typeof(BACnetHostNPortType)); }
		}

		public ushort Port {
			// Narrows the stored uint to ushort. In the default unchecked context only the low 16
			// bits remain, so 65536 reads as 0.
			get { var v = Values[_Port] as LannonexUnsigned; return v == null ? (ushort)0 : (ushort)v.Value; }
			set { Values[_Port] = new LannonexUnsigned(value); }
		}

		public LannonexOctetString AddressMac {
			get { return Values[_AddressMac] as LannonexOctetString; }
			set { Values[_AddressMac] = value; }
		}

		public string Name {
			get { var v = Values[_Name] as LannonexCharString; return v == null ? null : v.Value; }
			set { Values[_Name] = value == null ? null : new LannonexCharString(value); }
		}

		private const int _Size = 4;
		private const int _AddressMac = 0;
		private const int _Type = 1;
		private const int _Port = 2;
		private const int _Name = 3;
	}
}
