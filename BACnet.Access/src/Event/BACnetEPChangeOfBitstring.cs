using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
	/// <summary>
	/// BACnetEPChangeOfBitstring
	/// </summary>
	public sealed class BACnetEPChangeOfBitstring : BACnetData
	{
		#region Constants

		/// <summary>
		/// Size in bytes of the native change-of-bitstring structure.
		/// </summary>
		public const int StructSize = 48;

		#endregion // Constants

		#region members

		private BACnetBitString bitMask;
		/// <summary>
		/// One wrapper per native value entry, each pointing into memory reached through DataPtr.
		/// </summary>
		private BACnetBitString[] valueArray;

		#endregion // Members

		#region External Functions

		/// <summary>
		/// Initializes BACnetEPChangeOfBitstring
		/// </summary>
		/// <param name="pParameter">
		/// BACnetEPChangeOfBitstring Structure pointer.
		/// </param>
		/// <param name="timeDelay">
		/// OBECT_NOTIFICATION_CLASS time delay.
		/// </param>
		/// <param name="pValues">
		/// Value array(BACnetBitstring entry), first item.
		/// </param>
		/// <param name="valueCount">Value array count.</param>
		/// <returns>true = success, false = fail</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetInitEP2COBitString(IntPtr pParameter,
			uint timeDelay, IntPtr pBitMask, IntPtr pValues,
			int valueCount);

		/// <summary>
		/// Gets value array count.
		/// </summary>
		/// <returns>Value array count.</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.I2)]
		public static extern short BACnetGetEP2Count(IntPtr pEventParameter);

		/// <summary>
		/// Gets and sets the Bit Mask pointer.
		/// </summary>
		/// <param name="pBitMask">
		/// BACnetEPChangeOfBitstring Structure.
		/// </param>
		/// <returns>BACnetBitString Structure pointer.</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetEP2BitMaskPtr(IntPtr pEventParameter);

		/// <summary>
		/// Gets and sets the Value Array array ptr.
		/// </summary>
		/// <param name="pBitMask">BACnetBitString structure pointer.</param>
		/// <returns>BACnetBitString structure pointer.</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetEP2BitStrPtr(
			IntPtr pEventParameter, int index);

		/// <summary>
		/// Gets OBECT_NOTIFICATION_CLASS time delay.
		/// </summary>
		/// <returns>uint = OBECT_NOTIFICATION_CLASS time delay.</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		private static extern uint BACnetGetEP2TimeDelay(IntPtr pParameter);

		/// <summary>
		/// Sets OBECT_NOTIFICATION_CLASS time delay.
		/// </summary>
		/// <returns>true =  success, false = failed.</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		private static extern byte BACnetSetEP2TimeDelay(IntPtr pParameter,
			uint value);

		#endregion // External Functions

		#region Constructor

		public BACnetEPChangeOfBitstring()
			: base(BACnetEPChangeOfBitstring.StructSize, Flags.Nothing)
		{	}

		/// <summary>
		/// Wrapping existing native memory reads the entry count and creates a wrapper for every
		/// entry.
		/// </summary>
		public BACnetEPChangeOfBitstring(IntPtr epChangeOfBitstring)
			: base(epChangeOfBitstring, Flags.Nothing)
		{
			this.allocValueArray();
		}
		public BACnetEPChangeOfBitstring(IntPtr epChangeOfBitstring,
			Lannonex.Data.LannonexEPChangeOfBitstring cobs)
			: base(epChangeOfBitstring, Flags.Nothing)
		{
			this.init(cobs);
		}

		#endregion // Constructor

		#region private methods

		/// <summary>
		/// Rebuilds the managed entry wrappers from the native count; a count of zero gives an
		/// empty array.
		/// </summary>
		private void allocValueArray()
		{
			this.valueArray = new BACnetBitString[this.ValueCount];
			var count = this.valueArray.Length;
			for (var i = 0; i < count; ++i)
			{
				this.valueArray[i] = new BACnetBitString(this.GetValueArrayPtr(i));
			}
		}

		#endregion // private methods

		#region Overrides of BACnetData

		/// <summary>
		/// Rebuilding keeps the entry wrappers pointing into the newly assigned structure.
		/// </summary>
		protected override void OnChangedDataPtr()
		{
			this.allocValueArray();
		}

		// Implement IDisposable.
		protected override void Dispose(bool disposing)
		{
			if (this.Disposed) return;

			// Free unmanaged resources.
			if (this.OwnsBuffer)
			{
				// Free List<BACnetBitString> items
				Marshal.FreeHGlobal(this.GetValueArrayPtr(0));
			}

			if (disposing)
			{
				// Free other state (managed objects).
				foreach (var bitString in this.valueArray ?? new BACnetBitString[0])
				{
					bitString.Dispose();
				}
			}
			// Free Property of BACnetData
			base.Dispose(disposing);
		}

		#endregion // Overrides of BACnetData

		#region private methods

		/// <summary>
		/// The bit mask is required; a null mask throws ArgumentNullException before anything is
		/// written.
		/// </summary>
		private void init(Lannonex.Data.LannonexEPChangeOfBitstring cobs)
		{
			if (cobs.BitMask == null)
			{
				throw new ArgumentNullException("BitMask");
			}

			var pBitMask = new BACnetBitString(cobs.BitMask);

			this.valueArray = BACnetBitString.GetEntries(cobs.ValueArray);
			// The native call receives the first entry's address and a count, so the entries are
			// expected to lie contiguously; an empty array passes IntPtr.Zero.
			var pValues = this.valueArray.Length > 0 ?
									  this.valueArray[0].DataPtr : IntPtr.Zero;

			// The native function returns a nonzero byte on success; zero raises
			// BACnetAccessException.
			var success = BACnetInitEP2COBitString(this.DataPtr, cobs.TimeDelay,
			  pBitMask.DataPtr, pValues, this.valueArray.Length) > 0;

			if (!success)
			{
				throw new BACnetAccessException();
			}
		}

		#endregion // private methods

		#region Converter methods

		public static Lannonex.Data.LannonexEPChangeOfBitstring ToLannonexEPChangeOfBitstring(
			System.IntPtr epChangeOfBitstringPtr)
		{
			using (var epChangeOfBitstring = new BACnetEPChangeOfBitstring(
				epChangeOfBitstringPtr))
			{
				return epChangeOfBitstring.ToLannonexEPChangeOfBitstring();
			}
		}

		/// <summary>
		/// Value entries are read from the cached wrapper array, so its length must match
		/// ValueCount.
		/// </summary>
		public Lannonex.Data.LannonexEPChangeOfBitstring ToLannonexEPChangeOfBitstring()
		{
			var lannonex = new Lannonex.Data.LannonexEPChangeOfBitstring();

			lannonex.TimeDelay = this.TimeDelay;
			lannonex.BitMask = this.BitMask.ToLannonexBitString();
			var count = this.ValueCount;
			lannonex.ValueArray = new Lannonex.Data.LannonexArray<Lannonex.Data.LannonexBitString>(count);
			for (var i = 0; i < count; ++i)
			{
				lannonex.ValueArray.Items.Add(this.valueArray[i].ToLannonexBitString());
			}

			return lannonex;
		}

		#endregion // Converter methods

		#region Public methods

		public IntPtr GetValueArrayPtr(int index)
		{
			return BACnetEPChangeOfBitstring.BACnetGetEP2BitStrPtr(this.DataPtr, index);
		}

		#endregion // Public methods

		#region Properties

		public override int DataSize
		{
			get { return BACnetEPChangeOfBitstring.StructSize; }
		}

		/// <summary>
		/// Gets(Sets) OBECT_NOTIFICATION_CLASS time delay.
		/// </summary>
		/// <returns>uint = OBECT_NOTIFICATION_CLASS time delay.</returns>
		public uint TimeDelay
		{
			get
			{
				return BACnetEPChangeOfBitstring.BACnetGetEP2TimeDelay(this.DataPtr);
			}
			set { BACnetEPChangeOfBitstring.BACnetSetEP2TimeDelay(this.DataPtr, value); }
		}

		/// <summary>
		/// Gets count of value array.
		/// </summary>
		/// <returns>value array count.</returns>
		public int ValueCount
		{
			// The native count is a short, widened to int here.
			get { return BACnetEPChangeOfBitstring.BACnetGetEP2Count(this.DataPtr); }
		}

		/// <summary>
		/// Gets the reference pointer of the Bit Mask.
		/// </summary>
		/// <returns>BACnetBitString structure pointer.</returns>
		private IntPtr BitMaskPtr
		{
			get
			{
				return BACnetEPChangeOfBitstring.BACnetGetEP2BitMaskPtr(this.DataPtr);
			}
		}

		/// <summary>
		/// Gets the Bit Mask.
		/// </summary>
		/// <returns>BACnetBitString</returns>
		public BACnetBitString BitMask
		{
			// The wrapper is reused, but its pointer is refreshed on every read so it follows the
			// current native structure.
			get
			{
				if (this.bitMask == null)
				{
					this.bitMask = new BACnetBitString(this.BitMaskPtr);
				}
				else
				{
					this.bitMask.DataPtr = this.BitMaskPtr;
				}
				return this.bitMask;
			}
		}
		#endregion // Properties
	}
}
