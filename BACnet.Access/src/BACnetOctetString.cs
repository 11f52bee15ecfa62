/*
 * Wraps a native octet string: a pointer to a byte buffer, the buffer size and the count of valid
 * octets. The managed constructors can allocate the buffer with AllocHGlobal and set OwnsBuffer,
 * and Dispose then frees it with FreeHGlobal. Other instances only wrap memory that exists. Data
 * goes in from byte arrays or LannonexOctetString and comes back out through GetOctetStringData,
 * which copies Count bytes from the buffer.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;

using BACnet.Types;

namespace BACnet.Access
{
	public sealed class BACnetOctetString : BACnetData
	{
		public const int StructSize = 12;

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetInitOctetString")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetInitOctetString(IntPtr pOctetString, IntPtr pBuffer, int bufferSize, int octetCount);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetCopyOctetString")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetCopyOctetString(IntPtr pDestOctetString, IntPtr pSrcOctetString);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetSetOctetStringBuffer")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetSetOctetStringBuffer(IntPtr pOctetString, IntPtr pBuffer, int bufferSize);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetOctetStringBufferPtr")]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetOctetStringBufferPtr(IntPtr pOctetString);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetOctetStringBufferSize")]
		private static extern int BACnetGetOctetStringBufferSize(IntPtr pOctetString);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetSetOctetStringCount")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetSetOctetStringCount(IntPtr pOctetString, int octetCount);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetOctetStringCount")]
		private static extern int BACnetGetOctetStringCount(IntPtr pOctetString);

		public BACnetOctetString()
			: base(BACnetOctetString.StructSize, BACnetData.Flags.Nothing)
		{
		}

		public BACnetOctetString(int bufferSize, int octetCount)
			: base(BACnetOctetString.StructSize, BACnetData.Flags.Nothing)
		{
			// Checks come before anything is allocated: size 4 with count 5 throws, and size 4
			// with count 4 passes.
			if(bufferSize < 0)
				throw new ArgumentOutOfRangeException("bufferSize");

			if(octetCount > bufferSize)
				throw new ArgumentOutOfRangeException("octetCount");

			IntPtr pBuffer = IntPtr.Zero;

			// A zero size allocates nothing and passes a zero pointer, so an empty string has no
			// buffer at all.
			if(bufferSize > 0)
				pBuffer = Marshal.AllocHGlobal(bufferSize);

			this.Init(pBuffer, bufferSize, octetCount);
			// Set even when no buffer was allocated; Dispose skips a zero BufferPtr.
			this.OwnsBuffer = true;
		}

		public BACnetOctetString(byte[] octetString)
			: this(((octetString != null) ? octetString.Length : 0), ((octetString != null) ? octetString.Length : 0))
		{
			// For a 4-byte array, the chained constructor has already allocated 4 bytes with a
			// count of 4, and this fills them.
			if(this.BufferPtr != IntPtr.Zero)
				Marshal.Copy(octetString, 0, this.BufferPtr, octetString.Length);
		}

		public BACnetOctetString(IntPtr octetStringPtr)
			: base(octetStringPtr, BACnetData.Flags.Nothing)
		{
		}

		/// <summary>
		/// Sized by StructSize, then filled by CopyTo from the argument; OwnsBuffer is not set
		/// here.
		/// </summary>
		public BACnetOctetString(BACnetOctetString octetString)
			: base(BACnetOctetString.StructSize, BACnetData.Flags.Nothing)
		{
			this.CopyTo(octetString);
		}

		public BACnetOctetString(LannonexOctetString lannonexOctetString)
			: this(lannonexOctetString.OctetString)
		{
		}

		/// <summary>
		/// Wraps existing native memory and gives it an owned buffer holding a copy of the
		/// data-model string's octets.
		/// </summary>
		public BACnetOctetString(IntPtr octetStringPtr, LannonexOctetString lannonexOctetString)
			: base(octetStringPtr, BACnetData.Flags.Nothing)
		{
			// A null array leads to a zero buffer without ownership. An empty array leads to a
			// zero buffer with OwnsBuffer set, and Dispose still skips freeing it.
			if(lannonexOctetString.OctetString != null)
			{
				byte[] octetString = lannonexOctetString.OctetString;
				IntPtr pBuffer = IntPtr.Zero;

				if(octetString.Length > 0)
				{
					pBuffer = Marshal.AllocHGlobal(octetString.Length);
					Marshal.Copy(octetString, 0, pBuffer, octetString.Length);
				}

				this.Init(pBuffer, octetString.Length, octetString.Length);
				this.OwnsBuffer = true;
			}
			else
				this.Init(IntPtr.Zero, 0, 0);
		}

		/// <summary>
		/// The owned buffer is freed before base.Dispose, because BufferPtr is read through
		/// DataPtr. The Disposed check keeps a second call from freeing it twice.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(!this.Disposed)
			{
				if(this.OwnsBuffer)
				{
					if(this.BufferPtr != IntPtr.Zero)
						Marshal.FreeHGlobal(this.BufferPtr);
				}

				base.Dispose(disposing);
			}
		}

		public void Init(IntPtr pBuffer, int bufferSize, int octetCount)
		{
			if(!BACnetOctetString.BACnetInitOctetString(this.DataPtr, pBuffer, bufferSize, octetCount))
				throw new BACnetAccessException();
		}

		/// <summary>
		/// Wraps the pointer only for the conversion, then disposes that wrapper. It does not own
		/// the buffer, so the buffer is left alone.
		/// </summary>
		public static LannonexOctetString ToLannonexOctetString(IntPtr stringPtr)
		{
			using(BACnetOctetString octetString = new BACnetOctetString(stringPtr))
			{
				return octetString.ToLannonexOctetString();
			}
		}

		public LannonexOctetString ToLannonexOctetString()
		{
			return new LannonexOctetString(this.GetOctetStringData());
		}

		public byte[] GetOctetStringData()
		{
			// Returns null, not an empty array, when there is no data, so an empty string converts
			// back as null octets.
			if((this.Count == 0) || (this.BufferPtr == IntPtr.Zero))
				return null;

			byte[] octetString = new byte[this.Count];
			Marshal.Copy(this.BufferPtr, octetString, 0, this.Count);

			return octetString;
		}

		/// <summary>
		/// Copies the argument's native struct into this one; despite the name, the argument is the
		/// source.
		/// </summary>
		public void CopyTo(BACnetOctetString srcOctetString)
		{
			if(!BACnetOctetString.BACnetCopyOctetString(this.DataPtr, srcOctetString.DataPtr))
				throw new BACnetAccessException();
		}

		/// <summary>
		/// Leaves OwnsBuffer unchanged, so Dispose frees whatever BufferPtr holds at that point
		/// when the flag is set.
		/// </summary>
		public void SetBuffer(IntPtr pBuffer, int bufferSize)
		{
			if(!BACnetOctetString.BACnetSetOctetStringBuffer(this.DataPtr, pBuffer, bufferSize))
				throw new BACnetAccessException();
		}

		public override BACnetDataType DataType
		{
			get
			{
				return BACnetDataType.BACnetOctetString;
			}
		}

		public override int DataSize
		{
			get
			{
				return BACnetOctetString.StructSize;
			}
		}

		public IntPtr BufferPtr
		{
			get
			{
				return BACnetOctetString.BACnetGetOctetStringBufferPtr(this.DataPtr);
			}
		}

		public int BufferSize
		{
			get
			{
				return BACnetOctetString.BACnetGetOctetStringBufferSize(this.DataPtr);
			}
		}

		/// <summary>
		/// Number of valid octets, which can be lower than BufferSize; GetOctetStringData copies
		/// exactly this many.
		/// </summary>
		public int Count
		{
			get
			{
				return BACnetOctetString.BACnetGetOctetStringCount(this.DataPtr);
			}

			set
			{
				if(!BACnetOctetString.BACnetSetOctetStringCount(this.DataPtr, value))
					throw new BACnetAccessException();
			}
		}
	}
}
