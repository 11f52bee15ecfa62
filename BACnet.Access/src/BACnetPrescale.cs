/*
 * Wraps a native prescale struct of two unsigned 32-bit values, a multiplier and a modulo divide.
 * The struct is either sized by StructSize or wrapped at an existing address, then filled through
 * the native init from raw values or from a LannonexPrescale. Conversion back reads both values
 * through the native getters. Init throws BACnetAccessException on a false native result, while
 * Copy and the setters pass that result on or drop it.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;

using BACnet.Types;

namespace BACnet.Access
{
	public sealed class BACnetPrescale : BACnetData, IEquatable<BACnetPrescale>
	{
		public const int StructSize = 8;

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetInitPrescale")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetInitPrescale(IntPtr prescalePtr, UInt32 multiplier, UInt32 moduloDivide);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetSetPrescaleMultiplier")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetSetPrescaleMultiplier(IntPtr prescalePtr, UInt32 multiplier);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetPrescaleMultiplier")]
		private static extern UInt32 BACnetGetPrescaleMultiplier(IntPtr prescalePtr);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetSetPrescaleModuloDivide")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetSetPrescaleModuloDivide(IntPtr prescalePtr, UInt32 moduloDivide);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetPrescaleModuloDivide")]
		private static extern UInt32 BACnetGetPrescaleModuloDivide(IntPtr prescalePtr);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetCopyPrescale")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetCopyPrescale(IntPtr destPrescalePtr, IntPtr srcPrescalePtr);

		/// <summary>
		/// Starts with both values at 0, so a new instance never holds unset fields.
		/// </summary>
		public BACnetPrescale()
			: base(BACnetPrescale.StructSize, BACnetData.Flags.Nothing)
		{
			this.Init(0, 0);
		}

		public BACnetPrescale(UInt32 multiplier, UInt32 moduloDivide)
			: base(BACnetPrescale.StructSize, BACnetData.Flags.Nothing)
		{
			this.Init(multiplier, moduloDivide);
		}

		public BACnetPrescale(LannonexPrescale lannonexPrescale)
			: base(BACnetPrescale.StructSize, BACnetData.Flags.Nothing)
		{
			this.InitFrom(lannonexPrescale);
		}

		/// <summary>
		/// Writes the data-model values into memory that already exists, rather than into a newly
		/// sized struct.
		/// </summary>
		public BACnetPrescale(IntPtr prescalePtr, LannonexPrescale lannonexPrescale)
			: base(prescalePtr, BACnetData.Flags.Nothing)
		{
			this.InitFrom(lannonexPrescale);
		}

		public BACnetPrescale(IntPtr prescalePtr)
			: base(prescalePtr, BACnetData.Flags.Nothing)
		{
		}

		public LannonexPrescale ToLannonexPrescale()
		{
			return new LannonexPrescale(this.Multiplier, this.ModuloDivide);
		}

		/// <summary>
		/// Wraps the pointer only to read both values, and disposes the wrapper before returning.
		/// </summary>
		public static LannonexPrescale ToLannonexPrescale(IntPtr prescalePtr)
		{
			using(BACnetPrescale prescale = new BACnetPrescale(prescalePtr))
			{
				return prescale.ToLannonexPrescale();
			}
		}

		public void InitFrom(LannonexPrescale lannonexPrescale)
		{
			// Reads Value from both members, so the LannonexPrescale must have both the multiplier
			// and the modulo divide set.
			this.Init(lannonexPrescale.Multiplier.Value, lannonexPrescale.ModuloDivide.Value);
		}

		public void Init(UInt32 multiplier, UInt32 moduloDivide)
		{
			if(!BACnetPrescale.BACnetInitPrescale(this.DataPtr, multiplier, moduloDivide))
				throw new BACnetAccessException();
		}

		/// <summary>
		/// Unlike Init, this does not throw: it returns the native success flag, and the caller
		/// must check it.
		/// </summary>
		public bool Copy(IntPtr srcPrescalePtr)
		{
			return BACnetPrescale.BACnetCopyPrescale(this.DataPtr, srcPrescalePtr);
		}

		public override BACnetDataType DataType
		{
			get
			{
				return BACnetDataType.BACnetPrescale;
			}
		}

		public override int DataSize
		{
			get
			{
				return BACnetPrescale.StructSize;
			}
		}

		public UInt32 Multiplier
		{
			get
			{
				return BACnetPrescale.BACnetGetPrescaleMultiplier(this.DataPtr);
			}

			// The native result is ignored, so a rejected value fails silently and the getter
			// shows what the struct really holds.
			set
			{
				BACnetPrescale.BACnetSetPrescaleMultiplier(this.DataPtr, value);
			}
		}

		public UInt32 ModuloDivide
		{
			get
			{
				return BACnetPrescale.BACnetGetPrescaleModuloDivide(this.DataPtr);
			}

			set
			{
				BACnetPrescale.BACnetSetPrescaleModuloDivide(this.DataPtr, value);
			}
		}

		/// <summary>
		/// Compares by value: there are two native reads per side, and both pairs must match. A
		/// null argument throws rather than returning false.
		/// </summary>
		public bool Equals(BACnetPrescale other)
		{
			if(other == null)
				throw new ArgumentNullException();

			return (this.Multiplier == other.Multiplier) && (this.ModuloDivide == other.ModuloDivide);
		}
	}
}
