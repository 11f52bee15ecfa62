/*
 * Wraps a 24-byte native BACnet address and exposes its kind (local, remote, global, broadcast),
 * MAC bytes and network number through calls into the native library. Each initializer writes the
 * native block and throws BACnetAccessException when the call returns 0. IP endpoints are stored
 * as MAC bytes. IPv4 uses four address bytes plus a big-endian port (6 bytes), and IPv6 uses
 * sixteen address bytes plus a big-endian port (18 bytes). ToString and the Get*Addr and Get*Port
 * readers decode those same offsets. The LannonexAddress constructor chooses one of five
 * initializers from its broadcast, local-network and network-number fields, and ToLannonexAddress
 * copies the MAC back out.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;

using BACnet.Types;

namespace BACnet.Access
{
	/// <summary>
	/// BACnetAddress structure
	/// </summary>
	public sealed class BACnetAddress : BACnetData, IEquatable<BACnetAddress>
	{
        #region Constants

		public const int StructSize = 24;

		#endregion // Constants

		#region Constructor

		/// <summary>
		/// A newly constructed address starts as a global broadcast.
		/// </summary>
		public BACnetAddress()
			: base(StructSize, Flags.Nothing)
		{
			InitGlobalBroadcast();
		}

		public BACnetAddress(IntPtr addrPtr)
			: base(addrPtr, Flags.Nothing)
		{ }

		public BACnetAddress(BACnetAddress srcAddr)
			: base(StructSize, Flags.Nothing)
		{
			CopyFrom(srcAddr);
		}

        public BACnetAddress(System.Net.IPAddress ipv4Addr, UInt16 port)
            : base(StructSize, Flags.Nothing)
        {
            InitLocalIPv4(ipv4Addr.GetAddressBytes(), port);
        }

		/// <summary>
		/// Broadcasts become a local broadcast on the local network, a global broadcast when the
		/// network number is 0xFFFF, and otherwise a remote broadcast on that network. For example,
		/// a non-local broadcast with network 5 becomes InitRemoteBroadcast(5). Other addresses
		/// pass their MAC octets to InitLocal or InitRemote.
		/// </summary>
		public BACnetAddress(LannonexAddress address)
			: base(StructSize, Flags.Nothing)
		{
			if (address.IsBroadcast)
			{
                if (address.IsLocalNetwork)
                {
                    InitLocalBroadcast();
                }
                else if (address.NetworkNumber == 0xFFFF)
                {
                    InitGlobalBroadcast();
                }
                else
                {
                    InitRemoteBroadcast((UInt16)address.NetworkNumber);
                }
			}
			else
			{
				if (address.IsLocalNetwork)
				{
					InitLocal(address.MacAddress.OctetString);
				}
				else
				{
					InitRemote(address.MacAddress.OctetString, (UInt16)address.NetworkNumber);
				}
			}
		}

        [Obsolete("Use Function with LannonexAddress or IPAddress and Port")]
        public BACnetAddress(Byte[] ipAddr, UInt16 port)
            : base(StructSize, Flags.Nothing)
		{
            // A 16-byte array is treated as IPv6, and any other length goes down the IPv4 path.
            if (ipAddr.Length == 16)
            {
                InitLocalIPv6(ipAddr, port);
            }
            else
			{
                InitLocalIPv4(ipAddr, port);
            }
        }

		#endregion // Constructor

		#region Overrides

		public override string ToString()
		{
            if (MACLength == 18)
            {
                return "[" + this.GetIPv6Addr().ToString() + "]:" + this.GetIPv6Port().ToString();
            }
            else
            {
                return this.GetIPv4Addr().ToString() + ":" + this.GetIPv4Port().ToString();
            }
		}

		#endregion // Overrides

		#region Converter

        public static LannonexAddress ToLannonexAddress(IntPtr addressPtr)
        {
            using (var a = new BACnetAddress(addressPtr))
            {
                return a.ToLannonexAddress();
            }
        }

		public LannonexAddress ToLannonexAddress()
		{
            LannonexOctetString octetString;

			// A broadcast address yields a zero-length octet string, and no MAC bytes are read.
			if (this.IsBroadcast)
			{
                octetString = new LannonexOctetString(0, "A");
			}
			else
			{
                int macLen = this.MACLength;
                octetString = new LannonexOctetString(macLen, "A");
                // Copies exactly MACLength bytes from native memory into the new octet string.
                Marshal.Copy(this.MACPtr, octetString.OctetString, 0, macLen);
			}
            // The 16-bit native network number is widened to UInt32 for the Lannonex type.
            return new LannonexAddress((UInt32)this.NetworkNumber, octetString);
		}

		#endregion Converter

		#region Init

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetInitAddrLocal(IntPtr addrPtr, IntPtr macPtr, Int32 macLength);

        /// <summary>
        /// Copies the MAC into a temporary unmanaged buffer for the native call. The buffer is
        /// freed before the result is checked, so it is released whether or not the call succeeds.
        /// </summary>
        public void InitLocal(Byte[] mac)
        {
            IntPtr macPtr = Marshal.AllocHGlobal(mac.Length);
            Marshal.Copy(mac, 0, macPtr, mac.Length);

			Byte ret = BACnetInitAddrLocal(DataPtr, macPtr, mac.Length);

            Marshal.FreeHGlobal(macPtr);

			if (ret == 0)
            {
				throw new BACnetAccessException();
			}
		}

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetInitAddrRemote(IntPtr addrPtr, IntPtr macPtr, Int32 macLength, UInt16 network);

		/// <summary>
		/// Uses the same buffer handling as InitLocal and also passes the network number to the
		/// native call.
		/// </summary>
		public void InitRemote(Byte[] mac, UInt16 network)
		{
			IntPtr macPtr = Marshal.AllocHGlobal(mac.Length);
			Marshal.Copy(mac, 0, macPtr, mac.Length);

			Byte ret = BACnetInitAddrRemote(DataPtr, macPtr, mac.Length, network);

			Marshal.FreeHGlobal(macPtr);

			if (ret == 0)
			{
				throw new BACnetAccessException();
			}
		}

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetInitAddrLocalBroadcast(IntPtr addrPtr);

		public void InitLocalBroadcast()
		{
			if (BACnetInitAddrLocalBroadcast(DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetInitAddrRemoteBroadcast(IntPtr addrPtr, UInt16 network);

		public void InitRemoteBroadcast(UInt16 network)
		{
			if (BACnetInitAddrRemoteBroadcast(DataPtr, network) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetInitAddrGlobalBroadcast(IntPtr addrPtr);

		public void InitGlobalBroadcast()
		{
			if (BACnetInitAddrGlobalBroadcast(DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

		#endregion // Init

		#region IsType

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetIsAddrLocal(IntPtr addrPtr);

		public Boolean IsLocal
		{
			get
			{
				return BACnetIsAddrLocal(DataPtr) != 0;
			}
		}

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetIsAddrRemote(IntPtr addrPtr);

		public Boolean IsRemote
		{
			get
			{
				return BACnetIsAddrRemote(DataPtr) != 0;
			}
		}

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetIsAddrGlobal(IntPtr addrPtr);

		public Boolean IsGlobal
		{
			get
			{
				return BACnetIsAddrGlobal(DataPtr) != 0;
			}
		}

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetIsAddrBroadcast(IntPtr addrPtr);

		public Boolean IsBroadcast
		{
            get
            {
                return BACnetIsAddrBroadcast(DataPtr) != 0;
            }
		}

		#endregion // IsType

		#region MAC

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetSetAddrMAC(IntPtr addrPtr, IntPtr macPtr, UInt32 macLength);

		public void SetMAC(IntPtr macPtr, UInt32 macLength)
		{
			if (BACnetSetAddrMAC(DataPtr, macPtr, macLength) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetAddrMACPtr(IntPtr addrPtr);

		public IntPtr GetMACPtr()
		{
			return BACnetGetAddrMACPtr(DataPtr);
		}

		public IntPtr MACPtr
		{
			get
			{
				return GetMACPtr();
			}
		}

        [DllImport("bacaccess.dll")]
		private static extern Int32 BACnetGetAddrMACLength(IntPtr addrPtr);

		public Int32 MACLength
		{
			get
			{
                return BACnetGetAddrMACLength(DataPtr);
			}
		}

		#endregion // MAC

		#region Network Number

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetSetAddrNetworkNumber(IntPtr addrPtr, UInt16 network);

		/// <summary>
		/// Writes network number 0 for a local address.
		/// </summary>
		public void SetLocalNetworkNumber()
		{
			if (BACnetSetAddrNetworkNumber(DataPtr, 0) == 0)
			{
				throw new BACnetAccessException();
			}
		}

		/// <summary>
		/// Writes 0xFFFF, the same value the LannonexAddress constructor treats as a global
		/// broadcast.
		/// </summary>
		public void SetGlobalNetworkNumber()
		{
			if (BACnetSetAddrNetworkNumber(DataPtr, 0xFFFF) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U2)]
		private static extern UInt16 BACnetGetAddrNetworkNumber(IntPtr addrPtr);

		public UInt16 NetworkNumber
		{
            get
            {
                return BACnetGetAddrNetworkNumber(DataPtr);
            }
			set
            {
                BACnetSetAddrNetworkNumber(DataPtr, value);
            }
        }

		#endregion // Network Number

		#region Copy Address

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetCopyAddr(IntPtr destAddrPtr, IntPtr srcAddrPtr);

		public void CopyFrom(IntPtr srcAddrPtr)
		{
			if (BACnetCopyAddr(DataPtr, srcAddrPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

		public void CopyFrom(BACnetAddress srcAddr)
		{
			CopyFrom(srcAddr.DataPtr);
		}

		#endregion // Copy Address

		#region Is Remote Flag

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetGetAddrRemoteFlag(IntPtr addrPtr);

        [DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetSetAddrRemoteFlag(IntPtr addrPtr, Byte isRemote);

		public Boolean IsRemoteAddress
		{
			get
			{
				// The native flag byte is converted through BACnetBoolean in both directions.
				return BACnetBoolean.FromBoolean(BACnetGetAddrRemoteFlag(DataPtr));
			}

			set
			{
				BACnetSetAddrRemoteFlag(DataPtr, BACnetBoolean.ToBoolean(value));
			}
		}

		#endregion // Is Remote Flag

		#region IP Address

		public void InitLocalIPv4(System.Net.IPAddress ipAddr, UInt16 port)
		{
			InitLocalIPv4(ipAddr.GetAddressBytes(), port);
		}

        public void InitLocalIPv4(Byte[] ipAddr, UInt16 port)
        {
            InitLocal(this.buildMACIPv4(ipAddr, port));
        }

        public void InitRemoteIPv4(Byte[] ipAddr, UInt16 port, UInt16 network)
        {
            InitRemote(this.buildMACIPv4(ipAddr, port), network);
        }

        private Byte[] buildMACIPv4(Byte[] ipAddr, UInt16 port)
        {
            Byte[] mac = new Byte[6];

            for (int n = 0; n < ipAddr.Length; ++n)
            {
                mac[n] = ipAddr[n];
            }

            mac[4] = (Byte)(port >> 8);
            mac[5] = (Byte)(port & 0xFF);

            return mac;
        }

        public void InitLocalIPv6(System.Net.IPAddress ipAddr, UInt16 port)
        {
            InitLocalIPv6(ipAddr.GetAddressBytes(), port);
        }

		public void InitLocalIPv6(Byte[] ipAddr, UInt16 port)
		{
			InitLocal(this.buildMACIPv6(ipAddr, port));
		}

        public void InitRemoteIPv6(Byte[] ipAddr, UInt16 port, UInt16 network)
        {
            InitRemote(this.buildMACIPv6(ipAddr, port), network);
        }

        /// <summary>
        /// IPv6 layout puts the address in bytes 0-15, the port high byte at 16 and the low byte at
        /// 17. This gives the 18-byte length that ToString uses to recognise IPv6.
        /// </summary>
        private Byte[] buildMACIPv6(Byte[] ipAddr, UInt16 port)
        {
            Byte[] mac = new Byte[6 + 12];

            for (int n = 0; n < ipAddr.Length; ++n)
			{
                mac[n] = ipAddr[n];
			}

            mac[16] = (Byte)(port >> 8);
            mac[17] = (Byte)(port & 0xFF);

            return mac;
        }

        /// <summary>
        /// The hash is the first four MAC bytes read as one Int32, so addresses that share those
        /// bytes share a hash.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return Marshal.ReadInt32(this.MACPtr);
        }


        /// <summary>
        /// Compares the two MAC lengths first, then each byte of the native MAC buffers. Network
        /// number and address kind play no part here.
        /// </summary>
        public Boolean EqualsMACAddress(BACnetAddress other)
        {
            if (this.MACLength != other.MACLength)
            {
                return false;
            }

            Int32 macLength = this.MACLength;
            IntPtr thisMacPtr = this.MACPtr;
            IntPtr otherMacPtr = other.MACPtr;

            for (int n = 0; n < macLength; ++n)
            {
                if (Marshal.ReadByte(thisMacPtr, n) != Marshal.ReadByte(otherMacPtr, n))
                {
            return false;
        }
            }

            return true;
        }

        [Obsolete]
        public override bool Equals(object obj)
        {
            BACnetAddress addr = obj as BACnetAddress;

            if (addr == null)
            {
                return false;
            }

            // This overload also requires the same remote flag and network number before it
            // compares MAC bytes.
            if (this.IsRemote != addr.IsRemote ||
                this.NetworkNumber != addr.NetworkNumber)
            {
                return false;
            }
            return this.EqualsMACAddress(addr);
        }

		public System.Net.IPAddress GetIPv4Addr()
		{
			Byte[] ipAddr = new Byte[4];
			// Reads four bytes starting at the MAC pointer, moving forward one byte at a time.
			nint offset = this.MACPtr;

			for (int n = 0; n < ipAddr.Length; ++n)
			{
				ipAddr[n] = Marshal.ReadByte((IntPtr)offset);
				++offset;
			}

			return new System.Net.IPAddress(ipAddr);
		}

        public UInt16 GetIPv4Port()
        {
            UInt32 lowByte = Marshal.ReadByte(this.MACPtr, 5);
            UInt32 hiByte = Marshal.ReadByte(this.MACPtr, 4);
            // Rebuilds the big-endian port: 0xBA at offset 4 and 0xC0 at offset 5 give 0xBAC0,
            // which is 47808.
            return (UInt16)((hiByte << 8) + lowByte);
        }

        public System.Net.IPAddress GetIPv6Addr()
        {
            Byte[] ipAddr = new Byte[16];
            nint offset = this.MACPtr;

            for (int n = 0; n < ipAddr.Length; ++n)
            {
                ipAddr[n] = Marshal.ReadByte((IntPtr)offset);
                ++offset;
            }

            return new System.Net.IPAddress(ipAddr);
        }

        public UInt16 GetIPv6Port()
        {
            // Uses the same big-endian decode as the IPv4 port, at offsets 16 and 17.
            UInt32 lowByte = Marshal.ReadByte(this.MACPtr, 17);
            UInt32 hiByte = Marshal.ReadByte(this.MACPtr, 16);
            return (UInt16)((hiByte << 8) + lowByte);
        }

        #endregion // IP Address

        #region Equatable

        /// <summary>
        /// Equality here means the same network number and the same MAC bytes, and the remote flag
        /// is not compared. A null argument throws ArgumentNullException instead of returning
        /// false.
        /// </summary>
        public bool Equals(BACnetAddress other)
        {
            if (other == null)
            {
                throw new ArgumentNullException();
            }

            if (this.NetworkNumber != other.NetworkNumber)
            {
                return false;
            }
            return this.EqualsMACAddress(other);
        }

        #endregion // Equatable

        #region Properties

        public override BACnetDataType DataType
		{
			get
			{
				return BACnetDataType.BACnetAddress;
			}
		}

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

		#endregion // Properties
	}
}
