using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
	/// <summary>
	/// BACnetEPChangeOfValue
	/// </summary>
	public sealed class BACnetEPChangeOfValue : BACnetData
	{
		#region Constants

		/// <summary>
		/// Size in bytes of the native change-of-value structure.
		/// </summary>
		public const int StructSize = 44;

		#endregion // Constants

		#region members

		/// <summary>
		/// Cached criteria type; read once from native memory and then kept.
		/// </summary>
		private BACnet.Types.BACnetEPCOVCriteriaType? tag;
		private BACnetBitString bitMask;

		#endregion // Members

		#region External Functions

		/// <summary>
		/// Initializes BACnetEPChangeOfValue
		/// </summary>
		/// <param name="pParameter">
		/// BACnetEPChangeOfValue structure pointer.
		/// </param>
		/// <param name="timeDelay">
		/// OBECT_NOTIFICATION_CLASS time delay.
		/// </param>
		/// <param name="pBitMask">
		/// BACnetBitString structure pointer.
		/// </param>
		/// <returns>
		/// byte = if success true, false -> failure.
		/// </returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetInitEP2COVBitString(
			IntPtr pParameter, uint timeDelay, IntPtr pBitMask);

		/// <summary>
		/// Initializes BACnetEPChangeOfValue
		/// </summary>
		/// <param name="pParameter">
		/// BACnetEPChangeOfValue structure pointer.
		/// </param>
		/// <param name="timeDelay">
		/// OBECT_NOTIFICATION_CLASS time delay.
		/// </param>
		/// <param name="propIncrement">
		/// Referenced property increment value. Units not specified.
		/// </param>
		/// <returns>
		/// byte = if success 1, failure 0.
		/// </returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetInitEP2COVIncrement(
			IntPtr pParameter, uint timeDelay, float propIncrement);

		/// <summary>
		/// Get BACnet EPChangeOfValue Tag type.
		/// </summary>
		/// <param name="pParameter">
		/// BACnetEPChangeOfValue structure pointer.
		/// </param>
		/// <returns>Tag Value.</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		private static extern int BACnetGetEP2COVTag(IntPtr pParameter);

		/// <summary>
		/// Gets the Bit Mask pointer.
		/// </summary>
		/// <returns>
		/// Returns the BACnetBitString ptr attached to the
		/// BACnetEPChangeOfValue Structure.
		/// </returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetEP2BitMaskPtr(IntPtr pEventParameter);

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

		/// <summary>
		/// Gets the referenced property increment.
		/// </summary>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		private static extern double BACnetGetEP2PropIncrement(IntPtr pParameter);

		/// <summary>
		/// Sets the referenced property increment.
		/// </summary>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		private static extern byte BACnetSetEP2PropIncrement(IntPtr pParameter,
			float value);

		#endregion // External Functions

		#region Constructor

		public BACnetEPChangeOfValue()
			: base(BACnetEPChangeOfValue.StructSize, Flags.Nothing)
		{	}

		public BACnetEPChangeOfValue(IntPtr epChangeOfValue)
			: base(epChangeOfValue, Flags.Nothing)
		{	}

		public BACnetEPChangeOfValue(IntPtr epChangeOfValue,
			Lannonex.Data.LannonexEPChangeOfValue cov)
			: base(epChangeOfValue, Flags.Nothing)
		{
			this.init(cov);
		}

		#endregion // Constructor

		#region private methods

		/// <summary>
		/// Writes one of two native forms chosen by the criteria type; any other type throws
		/// InvalidOperationException.
		/// </summary>
		private void init(Lannonex.Data.LannonexEPChangeOfValue cov)
		{
			switch (cov.CriteriaType)
			{
				case BACnet.Types.BACnetEPCOVCriteriaType.BITMASK:
					// The bit-mask form requires a mask; a null mask throws before any native
					// call.
					if (cov.BitMask == null)
					{
						throw new ArgumentNullException("BitMask");
					}

					var pBitMask = new BACnetBitString(cov.BitMask);

					var success = BACnetInitEP2COVBitString(this.DataPtr,
						cov.TimeDelay, pBitMask.DataPtr) > 0;

					if (!success)
					{
						throw new BACnetAccessException();
					}
					break;
				case BACnet.Types.BACnetEPCOVCriteriaType.ReferencedPropertyIncrement:
					// The increment is narrowed to float for the native call, so precision beyond
					// float is lost; zero means failure.
					if (BACnetInitEP2COVIncrement(this.DataPtr, cov.TimeDelay,
						(float)cov.ReferencedPropertyIncrement) == 0)
					{
						throw new BACnetAccessException();
					}
					break;
				default:
					throw new InvalidOperationException("unknown criteria type");
			}
		}

		#endregion // private methods

		#region Converter methods

		public static Lannonex.Data.LannonexEPChangeOfValue ToLannonexEPChangeOfValue(
			System.IntPtr epChangeOfValuePtr)
		{
			using (var epChangeOfValue = new BACnetEPChangeOfValue(epChangeOfValuePtr))
			{
				return epChangeOfValue.ToLannonexEPChangeOfValue();
			}
		}

		/// <summary>
		/// Only the field matching the criteria type is filled; an unknown tag throws
		/// InvalidCastException.
		/// </summary>
		public Lannonex.Data.LannonexEPChangeOfValue ToLannonexEPChangeOfValue()
		{
			var lannonex = new Lannonex.Data.LannonexEPChangeOfValue();
			lannonex.TimeDelay = this.TimeDelay;
			switch (this.Tag)
			{
				case BACnet.Types.BACnetEPCOVCriteriaType.BITMASK:
					lannonex.BitMask = this.BitMask.ToLannonexBitString();
					break;

				case BACnet.Types.BACnetEPCOVCriteriaType.ReferencedPropertyIncrement:
					lannonex.ReferencedPropertyIncrement = this.ReferencedPropertyIncrement;
					break;

				default:
					throw new InvalidCastException("invalid criteria type");
			}

			return lannonex;
		}

		#endregion // Converter methods

		#region Properties

		public override int DataSize
		{
			get { return BACnetEPChangeOfValue.StructSize; }
		}

		/// <summary>
		/// Gets(Sets) OBECT_NOTIFICATION_CLASS time delay.
		/// </summary>
		/// <returns>uint = OBECT_NOTIFICATION_CLASS time delay.</returns>
		public uint TimeDelay
		{
			get
			{
				return BACnetEPChangeOfValue.BACnetGetEP2TimeDelay(this.DataPtr);
			}
			set { BACnetEPChangeOfValue.BACnetSetEP2TimeDelay(this.DataPtr, value); }
		}

		/// <summary>
		/// Gets whether this represents bit mask or referenced property increment
		/// criteria.
		/// </summary>
		/// <remarks>
		/// The value is read once from the native structure and then cached.
		/// </remarks>
		public BACnet.Types.BACnetEPCOVCriteriaType Tag
		{
			get
			{
				// The tag is not refreshed after the first read, even if the native structure is
				// later reinitialised.
				if (this.tag == null)
				{
					this.tag = (BACnet.Types.BACnetEPCOVCriteriaType)
						BACnetEPChangeOfValue.BACnetGetEP2COVTag(this.DataPtr);
				}
				return (BACnet.Types.BACnetEPCOVCriteriaType)this.tag;
			}
		}

		/// <summary>
		/// Gets the reference pointer of the BitMask.
		/// </summary>
		/// <returns>BACnetBitString structure pointer.</returns>
		private IntPtr BitMaskPtr
		{
			get
			{
				return BACnetEPChangeOfValue.BACnetGetEP2BitMaskPtr(this.DataPtr);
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

		/// <summary>
		/// Gets(Sets) the Referenced Property Increment.
		/// </summary>
		public double ReferencedPropertyIncrement
		{
			get
			{
				return BACnetEPChangeOfValue.BACnetGetEP2PropIncrement(this.DataPtr);
			}
			// The setter narrows the value to float, so a value read back may differ slightly from
			// the one that was set.
			set
			{
				BACnetEPChangeOfValue.BACnetSetEP2PropIncrement(
					this.DataPtr, (float)value);
			}
		}
		#endregion // Properties
	}
}
