/*
 * Wraps a native life-safety fault-parameter struct, which holds a list of life-safety state
 * values and a device-object-property reference to a mode property. init writes a
 * LannonexFPLifeSafety into the struct through the native init. The FaultValues and
 * ModePropertyReference properties read the struct back on each access, and ToLannonexFPLifeSafety
 * combines them into a managed copy. Only the mode reference wrapper is kept between calls, and it
 * is re-pointed at the struct on each read.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
	public sealed class BACnetFPLifeSafety : BACnetData
	{

		#region imports

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetInitFPLifeSafety(IntPtr pParameter, IntPtr pFaultValues, int faultValueCount, IntPtr pModePropertyReference);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetFPLifeSafetyFaultPtr(IntPtr pParameter, int index);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention)]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int BACnetGetFPFaultCount(IntPtr pParameter);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = ImportORD.ExactSpelling)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetFPModePropRefPtr(IntPtr pParameter);

		#endregion

		#region Constructors

		public BACnetFPLifeSafety()
			: base(BACnetFPLifeSafety.StructSize, Flags.Nothing)
		{
		}

		public BACnetFPLifeSafety(IntPtr fpLifeSafety)
			: base(fpLifeSafety, Flags.Nothing)
		{
		}

		public BACnetFPLifeSafety(IntPtr fpLifeSafety, LannonexFPLifeSafety lannonexFPLifeSafety)
			: base(fpLifeSafety, Flags.Nothing)
		{
			init(lannonexFPLifeSafety);
		}

		#endregion

		#region init

		/// <summary>
		/// The state values are copied into a new native block that the native init gets with the
		/// value count; the struct keeps pointing at that block.
		/// </summary>
		private void init(LannonexFPLifeSafety lannonexFPLifeSafety)
		{
			// init modePropertyReference
			BACnetDevObjPropReference modePropertyReference = new BACnetDevObjPropReference(lannonexFPLifeSafety.ModePropertyReference);

			// Each state is narrowed to its int value, so three states give a 12-byte block in the
			// next line.
			int[] values = lannonexFPLifeSafety.FaultValues.Select(v => (int)v).ToArray();
			IntPtr faultPtr = Marshal.AllocHGlobal(values.Length * sizeof(int));
			Marshal.Copy(values, 0, faultPtr, values.Length);

			// Init
			if (BACnetInitFPLifeSafety(DataPtr, faultPtr, lannonexFPLifeSafety.FaultValues.Length, modePropertyReference.DataPtr) == (byte)0)
				throw new BACnetAccessException();
		}

		#endregion

		#region public methods

		public static LannonexFPLifeSafety ToLannonexFPLifeSafety(IntPtr fpLifeSafetyPtr)
		{
			// Wraps the given pointer only for the length of one conversion and disposes the
			// wrapper afterwards.
			using (BACnetFPLifeSafety item = new BACnetFPLifeSafety(fpLifeSafetyPtr))
			{
				return item.ToLannonexFPLifeSafety();
			}
		}

		public LannonexFPLifeSafety ToLannonexFPLifeSafety()
		{
			return new LannonexFPLifeSafety()
			{
				FaultValues = this.FaultValues,
				ModePropertyReference = this.ModePropertyReference.ToLannonexDevObjPropReference()
			};
		}

		#endregion

		#region Properties

		public const int StructSize = 33;

		public override int DataSize
		{
			get
			{
				return BACnetFPLifeSafety.StructSize;
			}
		}

		/// <summary>
		/// Index 0 gives the start of the fault list, which FaultValues copies from.
		/// </summary>
		private IntPtr FaultPtr
		{
			get
			{
				return BACnetGetFPLifeSafetyFaultPtr(DataPtr, 0);
			}
		}

		public BACnetLifeSafetyState[] FaultValues
		{
			get
			{
				// Reads the count, copies that many 32-bit values from the start of the fault
				// list, then casts each one to BACnetLifeSafetyState; a count of 0 yields an empty
				// array.
				int cnt = BACnetGetFPFaultCount(DataPtr);
				int[] buffer = new int[cnt];
				Marshal.Copy(FaultPtr, buffer, 0, cnt);
				return buffer.Cast<BACnetLifeSafetyState>().ToArray();
			}
		}

		private IntPtr ModePropertyReferencePtr
		{
			get
			{
				return BACnetGetFPModePropRefPtr(DataPtr);
			}
		}

		public BACnetDevObjPropReference ModePropertyReference
		{
			get
			{
				// The wrapper is created once and afterwards only re-pointed, so callers holding
				// it see the struct this instance currently wraps.
				if (modePropertyReference == null)
					modePropertyReference = new BACnetDevObjPropReference(ModePropertyReferencePtr);
				else
					modePropertyReference.DataPtr = ModePropertyReferencePtr;
				return modePropertyReference;
			}
		}

		#endregion

		#region Private members

		private BACnetDevObjPropReference modePropertyReference;

		#endregion
	}
}
