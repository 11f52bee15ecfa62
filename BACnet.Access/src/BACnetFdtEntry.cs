/*
 * Wraps a native FDT entry, which holds an IP address with its byte length, a time-to-live and a
 * remaining time-to-live, and converts it to and from LannonexFdtEntry. Constructors either wrap
 * an existing struct or take values and pass them to Init, which writes all fields in one native
 * call. After that, each property reads or writes a single field through its own native getter or
 * setter, so no value is cached in this class. CloneFrom copies a whole entry natively.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
	public sealed class BACnetFdtEntry : BACnetData
	{

		#region Imports

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetInitFdtEntry(IntPtr fdtEntryPtr, byte lenIpAddress, IntPtr ipAddressPtr, uint timeToLive, uint remainingTimeToLive);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = true)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetGetFdtEntryLenIpAddess(IntPtr fdtEntryPtr);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = true)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetSetFdtEntryLenIpAddess(IntPtr fdtEntryPtr, byte lenIpAddress);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = true)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetFdtEntryIpAddressPtr(IntPtr fdtEntryPtr);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = true)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetSetFdtEntryIpAddress(IntPtr fdtEntryPtr, IntPtr ipAddressPtr, byte length);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = true)]
		[return: MarshalAs(UnmanagedType.U4)]
		private static extern uint BACnetGetFdtEntryTimeToLive(IntPtr fdtEntryPtr);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = true)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetSetFdtEntryTimeToLive(IntPtr fdtEntryPtr, uint timeToLive);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = true)]
		[return: MarshalAs(UnmanagedType.U4)]
		private static extern uint BACnetGetFdtEntryRemainingTimeToLive(IntPtr fdtEntryPtr);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = true)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetSetFdtEntryRemainingTimeToLive(IntPtr fdtEntryPtr, uint remainingTimeToLive);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetCloneFdtEntry(IntPtr fdtEntryPtr, IntPtr srcFdtEntryPtr);

		#endregion

		#region Constructors

		public BACnetFdtEntry()
			: base(BACnetFdtEntry.StructSize, Flags.Nothing)
		{
		}

		public BACnetFdtEntry(IntPtr fdtEntryPtr)
			: base(fdtEntryPtr, Flags.Nothing)
		{
		}

		public BACnetFdtEntry(IntPtr fdtEntryPtr, LannonexFdtEntry lannonexFdtEntry)
			: base(fdtEntryPtr, Flags.Nothing)
		{
			// LenIpAddress is narrowed to a byte, and the address bytes come from
			// IPAddress.GetAddressBytes: 4 for IPv4, 16 for IPv6.
			Init((byte)lannonexFdtEntry.LenIpAddress.Value, lannonexFdtEntry.IpAddress.GetAddressBytes(), lannonexFdtEntry.TimeToLive.Value,
				lannonexFdtEntry.RemainingTimeToLive.Value);
		}

		public BACnetFdtEntry(LannonexFdtEntry lannonexFdtEntry)
			: base(BACnetFdtEntry.StructSize, Flags.Nothing)
		{
			Init((byte)lannonexFdtEntry.LenIpAddress.Value, lannonexFdtEntry.IpAddress.GetAddressBytes(), lannonexFdtEntry.TimeToLive.Value,
				lannonexFdtEntry.RemainingTimeToLive.Value);
		}

		public BACnetFdtEntry(byte lenIpAddress, byte[] ipAddressBytes, uint timeToLive, uint remainingTimeToLive)
			: base(BACnetFdtEntry.StructSize, Flags.Nothing)
		{
			Init(lenIpAddress, ipAddressBytes, timeToLive, remainingTimeToLive);
		}

		public BACnetFdtEntry(byte lenIpAddress, IPAddress ipAddress, uint timeToLive, uint remainingTimeToLive)
			: base(BACnetFdtEntry.StructSize, Flags.Nothing)
		{
			Init(lenIpAddress, ipAddress.GetAddressBytes(), timeToLive, remainingTimeToLive);
		}

		#endregion


		/// <summary>
		/// Copies lenIpAddress bytes into a temporary unmanaged buffer, passes it to the native
		/// init together with both times, then frees it. Throws if ipAddressBytes holds fewer than
		/// lenIpAddress bytes, and raises BACnetAccessException when the native init returns 0.
		/// </summary>
		public void Init(byte lenIpAddress, byte[] ipAddressBytes, uint timeToLive, uint remainingTimeToLive)
		{
			IntPtr ipAddressPtr = Marshal.AllocHGlobal(lenIpAddress);
			Marshal.Copy(ipAddressBytes, 0, ipAddressPtr, lenIpAddress);

			if (BACnetInitFdtEntry(DataPtr, lenIpAddress, ipAddressPtr, timeToLive, remainingTimeToLive) == (byte)0)
				throw new BACnetAccessException();

			Marshal.FreeHGlobal(ipAddressPtr);
		}

		#region public methods

		public static LannonexFdtEntry ToLannonexFdtEntry(IntPtr destinationPtr)
		{
			using (BACnetFdtEntry item = new BACnetFdtEntry(destinationPtr))
			{
				return item.ToLannonexFdtEntry();
			}
		}

		public LannonexFdtEntry ToLannonexFdtEntry()
		{
			// Every value is read live from the native struct, and the byte length is widened to
			// uint for the managed type.
			return new LannonexFdtEntry((uint)LenIpAddress, IpAddress, TimeToLive, RemainingTimeToLive);
		}

		public void CloneFrom(BACnetFdtEntry srcFdtEntry)
		{
			// The native clone copies the source struct into this one; a result of 0 raises
			// BACnetAccessException.
			if (BACnetCloneFdtEntry(DataPtr, srcFdtEntry.DataPtr) == (byte)0)
				throw new BACnetAccessException();
		}

		#endregion

		#region Properties

		public const int StructSize = 29;

		public override BACnetDataType DataType
		{
			get
			{
				// Reports FDT_ENTRY as the data type of every instance.
				return BACnetDataType.FDT_ENTRY;
			}
		}

		public override int DataSize
		{
			get
			{
				return BACnetFdtEntry.StructSize;
			}
		}

		public byte LenIpAddress
		{
			get
			{
				return BACnetGetFdtEntryLenIpAddess(DataPtr);
			}
			set
			{
				BACnetSetFdtEntryLenIpAddess(DataPtr, value);
			}
		}

		public IntPtr IpAddressPtr
		{
			get
			{
				return BACnetGetFdtEntryIpAddressPtr(DataPtr);
			}
		}

		public byte[] IpAddressBytes
		{
			get
			{
				// Copies LenIpAddress bytes one at a time from the native address field; a length
				// of 4 gives a 4-byte array.
				byte[] bytes = new byte[LenIpAddress];
				for (int i = 0; i < LenIpAddress; i++)
				{
					bytes[i] = Marshal.ReadByte(IpAddressPtr, i);
				}
				return bytes;
			}
			set
			{
				// The bytes are staged in a temporary buffer for the native setter, which also
				// receives the length narrowed to a byte, and the buffer is freed right after the
				// call.
				IntPtr ipAddressPtr = Marshal.AllocHGlobal(value.Length);
				Marshal.Copy(value, 0, ipAddressPtr, value.Length);
				BACnetSetFdtEntryIpAddress(DataPtr, ipAddressPtr, (byte)value.Length);
				Marshal.FreeHGlobal(ipAddressPtr);
			}
		}

		public IPAddress IpAddress
		{
			get
			{
				// IPAddress accepts only 4 or 16 bytes, so any other stored length, including 0,
				// makes this getter throw.
				return new IPAddress(IpAddressBytes);
			}
			set
			{
				// An IPv4 address writes 4 bytes and an IPv6 address writes 16.
				IpAddressBytes = value.GetAddressBytes();
			}
		}

		public uint TimeToLive
		{
			get
			{
				return BACnetGetFdtEntryTimeToLive(DataPtr);
			}
			set
			{
				BACnetSetFdtEntryTimeToLive(DataPtr, value);
			}
		}

		public uint RemainingTimeToLive
		{
			get
			{
				return BACnetGetFdtEntryRemainingTimeToLive(DataPtr);
			}
			set
			{
				BACnetSetFdtEntryRemainingTimeToLive(DataPtr, value);
			}
		}

		#endregion
	}
}
