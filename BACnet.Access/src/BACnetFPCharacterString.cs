/*
 * Wraps a native character-string fault-parameter struct reached through a pointer, and converts
 * it to and from a LannonexFPCharacterString. When reading, allocValueArray builds one
 * BACnetString wrapper per fault value from pointers the native library returns, and
 * ToLannonexFPCharacterString copies each wrapper out. When writing, init maps the managed strings
 * to wrappers and hands the native init the first entry's pointer plus the count. Conversion and
 * Dispose share the wrapper array, and it is rebuilt whenever the data pointer changes.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;

namespace BACnet.Access
{
	public sealed class BACnetFPCharacterString : BACnetData
	{

		#region Imports

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention,
			ExactSpelling = ImportORD.ExactSpelling)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetInitFPCharString(IntPtr pParameter,
			int faultValuesCount, IntPtr pListOfFaultValues);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention,
			ExactSpelling = ImportORD.ExactSpelling)]
		[return: MarshalAs(UnmanagedType.I2)]
		public static extern short BACnetGetFPFaultCount(IntPtr pParameter);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention,
			ExactSpelling = ImportORD.ExactSpelling)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetFPCharStringFaultPtr(IntPtr pEventParameter, int index);

		#endregion

		#region Constructors

		public BACnetFPCharacterString()
			: base(BACnetFPCharacterString.StructSize, Flags.Nothing)
		{

		}

		public BACnetFPCharacterString(IntPtr fpCharacterString)
			: base(fpCharacterString, Flags.Nothing)
		{
			// Builds the wrappers right away so that ToLannonexFPCharacterString can index them.
			allocValueArray();
		}

		public BACnetFPCharacterString(IntPtr fpCharacterString, LannonexFPCharacterString lannonexFpCharacterString)
			: base(fpCharacterString, Flags.Nothing)
		{
			init(lannonexFpCharacterString);
		}

		#endregion

		#region Allocation

		private void allocValueArray()
		{
			// The count is read from the native struct, so an empty fault list gives a zero-length
			// array and no wrappers.
			faultValueArray = new BACnetString[FaultValueCount];
			for (int i = 0; i < faultValueArray.Length; i++)
			{
				faultValueArray[i] = new BACnetString(GetFaultValueArrayPtr(i));
			}
		}

		#endregion

		#region Properties

		public const int StructSize = 8;

		public override int DataSize
		{
			get
			{
				return BACnetFPCharacterString.StructSize;
			}
		}

		public int FaultValueCount
		{
			get
			{
				return BACnetFPCharacterString.BACnetGetFPFaultCount(DataPtr);
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Keeps the wrappers pointing into the current struct; without this they would go on
		/// addressing the previous one.
		/// </summary>
		protected override void OnChangedDataPtr()
		{
			allocValueArray();
		}

		#endregion

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			if (!Disposed)
			{
				if (OwnsBuffer)
					Marshal.FreeHGlobal(GetFaultValueArrayPtr(0));

				if (disposing)
				{
					// A null array is treated as empty, so disposal skips the loop instead of
					// failing.
					foreach (BACnetString item in faultValueArray ?? new BACnetString[0])
						item.Dispose();
				}
				base.Dispose(disposing);
			}
		}

		#endregion

		#region Private members

		private BACnetString[] faultValueArray;

		#endregion

		#region init

		private void init(LannonexFPCharacterString lannonexFpCharacterString)
		{
			// map faultValueArray
			faultValueArray = BACnetString.GetEntries(lannonexFpCharacterString.FaultValueArray);

			// Init
			IntPtr faultValueArrayPtr = faultValueArray.Length > 0 ? faultValueArray[0].DataPtr : IntPtr.Zero;
			// The first wrapper's pointer stands for the whole list; with no entries, IntPtr.Zero
			// and a count of 0 are passed. A zero result from the native init becomes a
			// BACnetAccessException.
			if (BACnetInitFPCharString(DataPtr, faultValueArray.Length, faultValueArrayPtr) == (byte)0)
				throw new BACnetAccessException();
		}

		#endregion

		#region public methods

		public static LannonexFPCharacterString ToLannonexFPCharacterString(IntPtr fpCharacterStringPtr)
		{
			using (BACnetFPCharacterString item = new BACnetFPCharacterString(fpCharacterStringPtr))
			{
				return item.ToLannonexFPCharacterString();
			}
		}

		public LannonexFPCharacterString ToLannonexFPCharacterString()
		{
			LannonexFPCharacterString result = new LannonexFPCharacterString();

			// The count is read again from native memory, so faultValueArray must already hold at
			// least this many wrappers, as allocValueArray or init leave it.
			int count = FaultValueCount;

			result.FaultValueArray = new LannonexArray<LannonexCharString>(count);
			for (int i = 0; i < count; i++)
			{
				result.FaultValueArray.Items.Add(faultValueArray[i].ToLannonexCharString());
			}

			return result;
		}

		public IntPtr GetFaultValueArrayPtr(int index)
		{
			return BACnetFPCharacterString.BACnetGetFPCharStringFaultPtr(DataPtr, index);
		}

		#endregion
	}
}
