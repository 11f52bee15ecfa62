/*
 * Models a BACnet VMAC entry as a fixed sequence of four slots kept in the base class's Values
 * collection, with typed properties that read and write one slot each by index constant.
 * Constructors size the base to four slots, then fill them either by wrapping raw lengths and byte
 * arrays or by storing typed values as given.
 */
using System;
using System.Xml.Serialization;

namespace Lannonex.Data {
	/// <summary>
	/// Represent a completely constructed BACnetVMACEntry element.
	/// </summary>
	[Serializable]
	[XmlRoot("LannonexVMACEntry")]
	[XmlInclude(typeof(Data.LannonexType))]
	[XmlInclude(typeof(Data.LannonexUnsigned))]
	[XmlInclude(typeof(Data.LannonexOctetString))]
	public sealed class LannonexVMACEntry : LannonexSequence {
		/// <summary>
		/// Slot count passed to the base constructor; it must cover every index constant below.
		/// </summary>
		const int _Size = 4;

		/// <summary>
		/// Slot positions in Values; changing them changes the order of the sequence's elements.
		/// </summary>
		const int _LenVirtualMacAddress = 0;
		const int _VirtualMacAddress = 1;
		const int _LenNativeMacAddress = 2;
		const int _NativeMacAddress = 3;

		public LannonexVMACEntry() : base(_Size) { }

		public LannonexVMACEntry(uint lenVirtualMacAddress, byte[] virtualMacAddress, uint lenNativeMacAddress, byte[] nativeMacAddress)
			: base(_Size) {
			// Each length is stored as given, separately from the size of its byte array.
			LenVirtualMacAddress = new LannonexUnsigned(lenVirtualMacAddress);
			VirtualMacAddress = new LannonexOctetString(virtualMacAddress);
			LenNativeMacAddress = new LannonexUnsigned(lenNativeMacAddress);
			NativeMacAddress = new LannonexOctetString(nativeMacAddress);
		}

		public LannonexVMACEntry(LannonexUnsigned lenVirtualMacAddress, LannonexOctetString virtualMacAddress, LannonexUnsigned lenNativeMacAddress, LannonexOctetString nativeMacAddress)
			 : base(_Size) {
			LenVirtualMacAddress = lenVirtualMacAddress;
			VirtualMacAddress = virtualMacAddress;
			LenNativeMacAddress = lenNativeMacAddress;
			NativeMacAddress = nativeMacAddress;
		}

		#region Extended class LannonexType


		public override Data.LannonexType.BACnetAppDataType AppDataType {
			get { return LannonexType.BACnetAppDataType.VMACEntry; }
		}

		#endregion

		#region BACnetVMACEntry

		[XmlIgnore]
		public LannonexUnsigned LenVirtualMacAddress {
			// Yields null if the slot is empty or holds another type, because the cast uses 'as'.
			get { return Values[_LenVirtualMacAddress] as LannonexUnsigned; }
			set { Values[_LenVirtualMacAddress] = value; }
		}

		[XmlIgnore]
		public LannonexOctetString VirtualMacAddress {
			get { return Values[_VirtualMacAddress] as LannonexOctetString; }
			set { Values[_VirtualMacAddress] = value; }
		}

		[XmlIgnore]
		public LannonexUnsigned LenNativeMacAddress {
			get { return Values[_LenNativeMacAddress] as LannonexUnsigned; }
			set { Values[_LenNativeMacAddress] = value; }
		}

		[XmlIgnore]
		public LannonexOctetString NativeMacAddress {
			get { return Values[_NativeMacAddress] as LannonexOctetString; }
			set { Values[_NativeMacAddress] = value; }
		}

		#endregion
	}
}
