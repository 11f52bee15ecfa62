using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Lannonex.Data;
using BACnet.Types;

namespace BACnet.Access
{
	/// <summary>
	/// BACnetString is a wrapper class with limitations
	/// </summary>
	/// <remarks>It can only be set and not changed after, 
	/// If you try to do that it will just leak memory</remarks>
	public class BACnetString : BACnetData
	{
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetInitString(IntPtr stringPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetInitStringChar(IntPtr stringPtr, IntPtr initStringPtr, BACnetStringType type);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetInitStringDBCS(IntPtr stringPtr, UInt16 codePage, IntPtr initStringPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetInitStringUCS2(IntPtr stringPtr, IntPtr initStringPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetInitStringUCS4(IntPtr stringPtr, IntPtr initStringPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern BACnetStringType BACnetGetStringType(IntPtr stringPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int BACnetGetStringBufferSize(IntPtr stringPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U2)]
		private static extern UInt16 BACnetGetStringCodePage(IntPtr stringPtr);

		/// <summary>
		/// Returns a pointer to the underlying string buffer that is assumed to be 
		/// a zero terminated ANSI string. For use when using the C# marshaling wrapper class
		/// Called by: Some DLL based C# classes that uses this one
		/// </summary>
		/// <param name="stringPtr">A pointer to this class</param>
		/// <returns>The raw string buffer to an ANSI zero termnated string</returns>
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetStringCharPtr(IntPtr stringPtr);
		
		/// <summary>
		/// Returns a pointer to the underlying string buffer that is assumed to be 
		/// a zero terminated UCS2 string. For use when using the C# marshaling wrapper class
		/// </summary>
		/// <param name="stringPtr">A pointer to this class</param>
		/// <returns>The raw string buffer to a UCS2 zero terminated string</returns>
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetStringUCS2Ptr(IntPtr stringPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetStringUCS4Ptr(IntPtr stringPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetCloneString(IntPtr destStrPtr, IntPtr srcStrPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetSetDBCSStringCodePage(IntPtr stringPtr, UInt16 codePage);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern UInt16 BACnetGetDBCSStringCodePage(IntPtr stringPtr);

		#region Public_Consts
		public const int StructSize = 14;
		#endregion

		#region Public_Constructors
		public BACnetString() : 
			base(StructSize, Flags.Nothing)
		{
			// strings are to be static, we can not delete the string buffer
			// this string need to be setup once.  
			if (!BACnetInitString(DataPtr))
				throw new BACnetAccessException();
		}
		
		public BACnetString(IntPtr stringPtr) : base(stringPtr, Flags.Nothing)
		{}

		public BACnetString(IntPtr stringPtr, string s, BACnetStringType type = BACnetStringType.UTF8) :
			base(stringPtr, Flags.Nothing)
		{
			Init(s, type);
		}

		public BACnetString(string s, BACnetStringType type = BACnetStringType.UTF8) :
			base(StructSize, Flags.Nothing)
		{
			Init(s, type);
		}
		#endregion

		#region Public_Operators
		/// <summary>
		/// Shared instance created once per process; its native string is initialised by the
		/// parameterless constructor.
		/// </summary>
		public static BACnetString Empty = new  BACnetString();
		#endregion
		
		#region Public_Methods
		public override bool Equals(object obj)
		{
			BACnetString rhs = obj as BACnetString;

			if (rhs == null)
				return false;

			if (this.StringType != rhs.StringType)
				return false;

			if (this.GetString() != rhs.GetString())
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			// Hashing uses the text, as Equals does, so equal strings at different addresses hash
			// alike.
			return (this.GetString() ?? string.Empty).GetHashCode();
		}

		public void Init()
		{
			// This class can only be setup once, no deleting is allowed
			if (!BACnetInitString(DataPtr))
				throw new BACnetAccessException();
		}

		public static LannonexCharString ToLannonexCharString(IntPtr stringPtr)
		{
			using (BACnetString str = new BACnetString(stringPtr))
			{
				return str.ToLannonexCharString();
			}
		}

		public LannonexCharString ToLannonexCharString()
		{
			return new LannonexCharString(this.GetString());
		}

		/// <summary>
		/// Inits the BACnet String from a C# string and a BACnetString encoding
		/// </summary>
		/// <param name="s">C# Input String</param>
		/// <param name="type">The BACnet BACnetStringType encoding option to us
		/// This is always used on the return of GetStringType()</param>
		/// <exception cref="NotImplementedException">Currently UCS4 and SJIS are not supported</exception>
		public void Init(string s, BACnetStringType type = BACnetStringType.UTF8)
		{
			// A buffer allocated by an earlier Init is released before a new one is made, so
			// re-initialising an owned string does not keep the old buffer alive. It is no longer
			// owned until a new one is made, so a failed Init leaves nothing for Dispose to free.
			if (this.OwnsBuffer)
			{
				Marshal.FreeHGlobal(this.StringPtr);
				this.OwnsBuffer = false;
			}

			IntPtr strUI;

			switch(type)
			{
				case BACnetStringType.UTF8:
					// UTF-8 bytes are copied by hand and followed by one zero byte, so the native
					// side receives a zero-terminated buffer; "héllo" gives 6 bytes and a 7-byte
					// allocation.
					byte[] strBytes = getUTF8Encoding().GetBytes(s);
					strUI = Marshal.AllocHGlobal(strBytes.Length + 1);

					Marshal.Copy(strBytes, 0, strUI, strBytes.Length);
					Marshal.WriteByte(strUI, strBytes.Length, 0); // '\0'

					if (!BACnetInitStringChar(this.DataPtr, strUI, type))
						throw new BACnetAccessException();
					break;
				case BACnetStringType.ISO8859: // aka ANSI
				case BACnetStringType.MS_DOS:  // aka ASCII
					strUI = Marshal.StringToHGlobalAnsi(s);
					if (!BACnetInitStringChar(this.DataPtr, strUI, type))
						throw new BACnetAccessException();
					break;
				case BACnetStringType.MS_DBCS:
					strUI = Marshal.StringToHGlobalAnsi(s);
					// The code page passed is the current culture's OEM code page, so the same
					// text can encode differently on machines with different regional settings.
					ushort codePage = (ushort)(System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
					if (!BACnetInitStringDBCS(this.DataPtr,
                                             codePage,
											 strUI))
						throw new BACnetAccessException();
					break;
				case BACnetStringType.UCS2:
					// UCS2 text goes through StringToHGlobalUni, so each character takes two bytes
					// and the terminator is two zero bytes.
					strUI = Marshal.StringToHGlobalUni(s);
					if (!BACnetInitStringUCS2(this.DataPtr, strUI))
						throw new BACnetAccessException();
					break;
				default:
					// Any other type, including UCS4, throws here before OwnsBuffer is set, so no
					// buffer is marked as owned.
					throw new NotImplementedException();
			}

			// Set only after the native init succeeded; an earlier throw leaves the flag false.
			this.OwnsBuffer = true;
		}

		static System.Text.UTF8Encoding getUTF8Encoding()
		{
			if (utf8Encoding == null)
				utf8Encoding = new System.Text.UTF8Encoding();

			return utf8Encoding;
		}

		static System.Text.UTF8Encoding utf8Encoding = null;

		public string GetString()
		{
			switch(this.StringType)
			{
				case BACnetStringType.Nothing:
					return null;

				case BACnetStringType.UCS4:
					throw new NotImplementedException();
				case BACnetStringType.UCS2:
					return Marshal.PtrToStringUni(this.StringPtr);
				case BACnetStringType.ISO8859:	// aka ANSI
				case BACnetStringType.MS_DBCS:	// written by Init as ANSI
					return Marshal.PtrToStringAnsi(this.StringPtr);

				case BACnetStringType.UTF8:
				case BACnetStringType.MS_DOS:	// aka ASCII
				default:
				{
					// BufferSize bytes are copied, so any terminator included in that size ends up
					// in the decoded text; the bytes are always read as UTF-8, whichever of these
					// types is set.
					byte[] encodingArray = new byte[this.BufferSize];
					Marshal.Copy(this.StringPtr, encodingArray, 0, this.BufferSize);

					return System.Text.Encoding.UTF8.GetString(encodingArray);
				}
			}
		}

		#endregion
		
		#region Public_Properites
		override public int DataSize { get { return BACnetString.StructSize; } }

		public int CodePage
		{
			get
			{
				// A code page only exists for MS_DBCS strings; asking for it on any other type
				// throws.
				if (this.StringType != BACnetStringType.MS_DBCS)
					throw new InvalidCastException();
				
		 		return BACnetGetStringCodePage(this.DataPtr);
			}
		}

		public int BufferSize
		{
			get { return BACnetGetStringBufferSize(this.DataPtr); }
		}
		
		public BACnetStringType StringType
		{
			get { return BACnetGetStringType(this.DataPtr); }
		}
		#endregion
		
		#region Private_Properites
		/// <summary>
		/// Which native accessor is called depends on the current type; every type besides UCS2 and
		/// UCS4 uses the char pointer.
		/// </summary>
		private IntPtr StringPtr
		{
			get
			{
				switch (this.StringType)
				{
					case BACnetStringType.UCS2:
						return BACnetGetStringUCS2Ptr(this.DataPtr);
					case BACnetStringType.UCS4:
						return BACnetGetStringUCS4Ptr(this.DataPtr);
					default:
						return BACnetGetStringCharPtr(this.DataPtr);
				}
			}
		}

		override public BACnetDataType DataType { get { return BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING; } }
		#endregion

		#region Protected_Properites
		protected override void Dispose(bool disposing)
        {
            if (!this.Disposed)
            {
				// Only a buffer this wrapper allocated in Init is freed; wrappers over foreign
				// memory leave it alone.
				if (OwnsBuffer)
					Marshal.FreeHGlobal(this.StringPtr);
				
				base.Dispose(disposing);
			}
        }
		#endregion

		#region BACnetMultiple

		/// <summary>
		/// Converts an array of encoded LannonexCharString classes to BACnet classes
		/// </summary>
		/// <param name="lannonexEntries">An encoded LannonexCharString array</param>
		/// <returns>a C# BACnetString array</returns>
		public static BACnetString[] GetEntries(LannonexArray<LannonexCharString> lannonexEntries)
		{
			BACnetString[] bacnetEntries = new BACnetString[lannonexEntries.Count];

			if (lannonexEntries.Count > 0)
			{
				// All entries share one block of StructSize bytes each; with 3 entries that is 42
				// bytes, at offsets 0, 14 and 28.
				IntPtr pEntries = Marshal.AllocHGlobal(StructSize*lannonexEntries.Count);
				// The address is stepped as a native int, so the block may lie anywhere.
				IntPtr ptrValue = pEntries;

				for (int i=0; i < lannonexEntries.Count; i++)
				{
					bacnetEntries[i] = new BACnetString(ptrValue, lannonexEntries.Items[i].Value);
					ptrValue += StructSize;
				}
			}
			
			return bacnetEntries;
		}

		#endregion
	}
}
