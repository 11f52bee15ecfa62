/*
 * Wraps a native state fault-parameter struct whose content is a list of property-state values,
 * and converts it to and from a LannonexFPState. One BACnetPropertyStates wrapper is kept per list
 * entry. allocPropertyStatesArray builds these wrappers from native pointers when reading, init
 * builds them from managed values when writing, and Dispose releases them. ToLannonexFPState turns
 * the wrappers into a single typed managed array, taking its element type from the first entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Lannonex.Data;

namespace BACnet.Access
{
	public sealed class BACnetFPState : BACnetData
	{

		#region Imports

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = ImportORD.ExactSpelling)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetInitFPState(IntPtr pParameter, IntPtr pFaultValues, int faultValueCount);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = ImportORD.ExactSpelling)]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern int BACnetGetFPFaultCount(IntPtr pParameter);

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention, ExactSpelling = ImportORD.ExactSpelling)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetFPPropStatesPtr(IntPtr pParameter, int index);

		#endregion

		#region Constructors

		public BACnetFPState()
			: base(BACnetFPState.StructSize, Flags.Nothing)
		{
		}

		public BACnetFPState(IntPtr fpState)
			: base(fpState, Flags.Nothing)
		{
			allocPropertyStatesArray();
		}

		public BACnetFPState(IntPtr fpState, LannonexFPState lannonexFPState)
			: base(fpState, Flags.Nothing)
		{
			init(lannonexFPState);
		}

		#endregion

		#region Allocation

		private void allocPropertyStatesArray()
		{
			// Sized from the native count; zero entries give an empty array and no wrappers.
			propertyStatesArray = new BACnetPropertyStates[PropertyStatesCount];
			for (int i = 0; i < propertyStatesArray.Length; i++)
			{
				propertyStatesArray[i] = new BACnetPropertyStates(GetPropertyStatesArrayPtr(i));
			}
		}

		#endregion

		#region Overrides

		protected override void OnChangedDataPtr()
		{
			allocPropertyStatesArray();
		}

		#endregion

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			if (!Disposed)
			{
				if (OwnsBuffer)
					Marshal.FreeHGlobal(GetPropertyStatesArrayPtr(0));

				if (disposing)
				{
					foreach (BACnetPropertyStates item in propertyStatesArray ?? new BACnetPropertyStates[0])
						item.Dispose();
				}
				base.Dispose(disposing);
			}
		}

		#endregion

		#region init

		private void init(LannonexFPState lannonexFPState)
		{
			// map propertyStatesArray
			propertyStatesArray = BACnetPropertyStates.GetEntries(lannonexFPState.PropertyStatesArray);

			// Init
			IntPtr propertyStatesArrayPtr = propertyStatesArray.Length > 0 ? propertyStatesArray[0].DataPtr : IntPtr.Zero;
			if (BACnetInitFPState(DataPtr, propertyStatesArrayPtr, propertyStatesArray.Length) == (byte)0)
				throw new BACnetAccessException();
		}

		#endregion

		#region public methods

		public static LannonexFPState ToLannonexFPState(IntPtr fpStatePtr)
		{
			using (BACnetFPState item = new BACnetFPState(fpStatePtr))
			{
				return item.ToLannonexFPState();
			}
		}

		public LannonexFPState ToLannonexFPState()
		{
			LannonexFPState result = new LannonexFPState();

			LannonexType firstEntry;

			int statesCount = PropertyStatesCount;

			// Fallback result is an empty unsigned array, returned when there are no entries, when
			// the first entry has no data type, or when its type is none of the three handled
			// below.
			ILannonexArray<LannonexType> array = new LannonexArray<LannonexUnsigned>(statesCount);
			if (statesCount > 0)
			{
				// The first entry decides the element type for the whole array, and each case
				// below rebuilds the array with that type.
				firstEntry = propertyStatesArray[0].ToLannonexState();

				if (propertyStatesArray[0].HasDataType)
				{
					switch (firstEntry.AppDataType)
					{
						case LannonexType.BACnetAppDataType.BOOLEAN:
							array = new LannonexArray<LannonexBoolean>(statesCount);
							// This cast assumes LannonexArray exposes its Items as a List of the
							// element type.
							List<LannonexBoolean> arrayList = (List<LannonexBoolean>)array.Items;
							for (int i = 0; i < statesCount; i++)
							{
								LannonexType dataItem = propertyStatesArray[i].ToLannonexState();
								// Entries whose type differs from the first are dropped; for
								// example BOOLEAN, ENUMERATED, BOOLEAN gives a boolean array with
								// two items.
								if (dataItem.AppDataType == firstEntry.AppDataType)
									arrayList.Add((LannonexBoolean)dataItem);
							}
							break;
						case LannonexType.BACnetAppDataType.ENUMERATED:
							array = new LannonexArray<LannonexEnumerated>(statesCount);
							List<LannonexEnumerated> enumList = (List<LannonexEnumerated>)array.Items;
							for (int i = 0; i < statesCount; i++)
							{
								LannonexType dataItem = propertyStatesArray[i].ToLannonexState();
								if (dataItem.AppDataType == firstEntry.AppDataType)
									enumList.Add((LannonexEnumerated)dataItem);
							}
							break;
						case LannonexType.BACnetAppDataType.UNSIGNED:
							array = new LannonexArray<LannonexUnsigned>(statesCount);
							List<LannonexUnsigned> uList = (List<LannonexUnsigned>)array.Items;
							for (int i = 0; i < statesCount; i++)
							{
								LannonexType dataItem = propertyStatesArray[i].ToLannonexState();
								if (dataItem.AppDataType == firstEntry.AppDataType)
									uList.Add((LannonexUnsigned)dataItem);
							}
							break;
					}
				}
			}

			result.PropertyStatesArray = array;

			return result;
		}

		/// <summary>
		/// The index selects a list entry; index 0 gives the list start, which Dispose frees when
		/// this instance owns its buffer.
		/// </summary>
		public IntPtr GetPropertyStatesArrayPtr(int index)
		{
			return BACnetFPState.BACnetGetFPPropStatesPtr(DataPtr, index);
		}

		#endregion

		#region Properties

		public const int StructSize = 8;

		public override int DataSize
		{
			get
			{
				return BACnetFPState.StructSize;
			}
		}

		public int PropertyStatesCount
		{
			get
			{
				// Uses the native fault-count call, which here counts the property-state entries,
				// and reads it again on each access.
				return BACnetFPState.BACnetGetFPFaultCount(DataPtr);
			}
		}

		#endregion

		#region Private members

		private BACnetPropertyStates[] propertyStatesArray;

		#endregion
	}
}
