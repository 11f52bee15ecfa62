/*
 * Wraps a native change-of-state event-parameter structure from bacaccess.dll and exposes its time
 * delay and its array of property-state entries. An instance is either built around an existing
 * pointer, where allocPropertyStatesArray wraps each native entry by index, or filled from a
 * Lannonex model, where init builds the entries and passes the first entry's pointer and the count
 * to the native initializer. OnChangedDataPtr rebuilds the entry wrappers whenever the base class
 * reports a new pointer. ToLannonexEPChangeOfState reads the native data back into a typed
 * Lannonex array whose element type comes from the first entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
	/// <summary>
	/// BACnetEPChangeOfState
	/// </summary>
	public sealed class BACnetEPChangeOfState : BACnetData
	{
		#region Constants

		/// <summary>
		/// Size in bytes of the native structure; DataSize returns it and the parameterless
		/// constructor passes it to the base class.
		/// </summary>
		public const int StructSize = 12;

		#endregion // Constants

		#region members

		/// <summary>
		/// Managed wrappers, one per native entry, in native index order; it stays null until
		/// allocPropertyStatesArray or init assigns it, and Dispose allows for that null.
		/// </summary>
		private BACnetPropertyStates[] propertyStatesArray;

		#endregion // Members

		#region External Functions

		/// <summary>
		/// Initializes BACnetEPChangeOfState
		/// </summary>
		/// <param name="pParameter">
		/// BACnetEPChangeOfState Structure pointer.
		/// </param>
		/// <param name="timeDelay">
		/// OBECT_NOTIFICATION_CLASS time delay.
		/// </param>
		/// <param name="pValues">
		/// Value array(BACnetPropertyArray entry), first item.
		/// </param>
		/// <param name="valueCount">Value array count.</param>
		/// <returns>true = success, false = fail</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern byte BACnetInitEP2COState(IntPtr pParameter,
			uint timeDelay, IntPtr pValues,	int valueCount);

		/// <summary>
		/// Gets value array count.
		/// </summary>
		/// <returns>Value array count.</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.I2)]
		public static extern short BACnetGetEP2Count(IntPtr pEventParameter);

		/// <summary>
		/// Gets and sets the PropertyStates Value Array ptr.
		/// </summary>
		/// <param name="pStruct">BACnetPropertyStates structure pointer.</param>
		/// <returns>BACnetPropertyStates structure pointer.</returns>
		[DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetEP2PropStatesPtr(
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

		#region Constructors

		/// <summary>
		/// This constructor builds no entry wrappers itself and does not call init.
		/// </summary>
		public BACnetEPChangeOfState()
			: base(BACnetEPChangeOfState.StructSize, Flags.Nothing)
		{	}

		/// <summary>
		/// Wraps an existing native structure and reads its entries at once, so the native count
		/// and entry pointers must already be valid here.
		/// </summary>
		public BACnetEPChangeOfState(IntPtr epChangeOfState)
			: base(epChangeOfState, Flags.Nothing)
		{
			this.allocPropertyStatesArray();
		}
		/// <summary>
		/// Wraps the given pointer and writes the model into it through init, which throws
		/// BACnetAccessException if the native initializer fails.
		/// </summary>
		public BACnetEPChangeOfState(IntPtr epChangeOfState,
			Lannonex.Data.LannonexEPChangeOfState cos)
			: base(epChangeOfState, Flags.Nothing)
		{
			this.init(cos);
		}

		#endregion // Constructors

		#region private methods

		/// <summary>
		/// The array is sized from the native count and each slot wraps the pointer for that index;
		/// a count of 0 gives an empty array and no native pointer lookups.
		/// </summary>
		private void allocPropertyStatesArray()
		{
			this.propertyStatesArray = new BACnetPropertyStates[this.PropertyStatesCount];
			var count = this.propertyStatesArray.Length;
			for (var i = 0; i < count; ++i)
			{
				this.propertyStatesArray[i] =
					new BACnetPropertyStates(this.GetPropertyStatesArrayPtr(i));
			}
		}

		#endregion // private methods

		#region Overrides of BACnetData

		/// <summary>
		/// Rebuilds the wrappers after the pointer changes, so they refer to entries of the new
		/// structure and not the old one.
		/// </summary>
		protected override void OnChangedDataPtr()
		{
			this.allocPropertyStatesArray();
		}

		// Implement IDisposable.
		protected override void Dispose(bool disposing)
		{
			// Makes a second Dispose call a no-op.
			if (this.Disposed) return;

			// Free unmanaged resources.
			if (this.OwnsBuffer)
			{
				// Free List<BACnetPropertyStates> items
				Marshal.FreeHGlobal(this.GetPropertyStatesArrayPtr(0));
			}

			// Managed wrappers are disposed only on an explicit Dispose; if no wrappers were ever
			// built, the empty-array fallback keeps the loop from throwing on null.
			if (disposing)
			{
				// Free other state (managed objects).
				foreach (var propertyStates in this.propertyStatesArray ?? new BACnetPropertyStates[0])
				{
					propertyStates.Dispose();
				}
			}
			// Free Property of BACnetData
			base.Dispose(disposing);
		}

		#endregion // Overrides of BACnetData

		#region private methods

		/// <summary>
		/// Converts the model's entries with GetEntries and keeps them in propertyStatesArray; the
		/// native initializer receives only the first entry's pointer and the count.
		/// </summary>
		private void init(Lannonex.Data.LannonexEPChangeOfState cos)
		{
			this.propertyStatesArray =
				BACnetPropertyStates.GetEntries(cos.PropertyStatesArray);
			// With no entries, IntPtr.Zero and a count of 0 are passed instead of indexing an
			// empty array.
			var pPropertyStatesArray = this.propertyStatesArray.Length > 0 ?
				this.propertyStatesArray[0].DataPtr : IntPtr.Zero;

			// The native call returns a byte, and any nonzero value counts as success.
			var success = BACnetInitEP2COState(this.DataPtr, cos.TimeDelay,
				pPropertyStatesArray, this.propertyStatesArray.Length) > 0;

			if (!success)
			{
				throw new BACnetAccessException();
			}
		}

		#endregion // private methods

		#region Converter methods

		/// <summary>
		/// Wraps the pointer in a temporary instance, converts it and lets the using block dispose
		/// the wrapper after the model has been built.
		/// </summary>
		public static Lannonex.Data.LannonexEPChangeOfState ToLannonexEPChangeOfState(
			System.IntPtr epChangeOfStatePtr)
		{
			using (var epChangeOfState = new BACnetEPChangeOfState(epChangeOfStatePtr))
			{
				return epChangeOfState.ToLannonexEPChangeOfState();
			}
		}
		public Lannonex.Data.LannonexEPChangeOfState ToLannonexEPChangeOfState()
		{
			var lannonex = new Lannonex.Data.LannonexEPChangeOfState();

			lannonex.TimeDelay = this.TimeDelay;

			var count = this.PropertyStatesCount;
			// This empty unsigned array is the result whenever the count is 0, the first entry has
			// no data type, or its type is not unsigned, enumerated or boolean.
			Lannonex.Data.ILannonexArray<Lannonex.Data.LannonexType> lannonexArray =
				new Lannonex.Data.LannonexArray<Lannonex.Data.LannonexUnsigned>(count);
			if (count > 0)
			{
				// The first entry decides the element type; for entries [ENUMERATED, ENUMERATED,
				// BOOLEAN] the result is an enumerated array holding the first two entries.
				var pv = this.propertyStatesArray[0];
				var dataType = pv.ToLannonexState();
				if (pv.HasDataType)
				{
					switch (dataType.AppDataType)
					{
						case Lannonex.Data.LannonexType.BACnetAppDataType.UNSIGNED_INT:
							lannonexArray = new Lannonex.Data.LannonexArray<Lannonex.Data.LannonexUnsigned>(count);
							var uints = (List<Lannonex.Data.LannonexUnsigned>)lannonexArray.Items;
							for (var i = 0; i < count; ++i)
							{
								var state = this.propertyStatesArray[i].ToLannonexState();
								// Entries whose data type differs from the first entry's are
								// skipped, so the result can hold fewer than count items.
								if (state.AppDataType == dataType.AppDataType)
								{
									uints.Add((Lannonex.Data.LannonexUnsigned)state);
								}
							}
							break;
						case Lannonex.Data.LannonexType.BACnetAppDataType.ENUMERATED:
							lannonexArray = new Lannonex.Data.LannonexArray<Lannonex.Data.LannonexEnumerated>(count);
							var enums = (List<Lannonex.Data.LannonexEnumerated>)lannonexArray.Items;
							for (var i = 0; i < count; ++i)
							{
								var state = this.propertyStatesArray[i].ToLannonexState();
								if (state.AppDataType == dataType.AppDataType)
								{
									enums.Add((Lannonex.Data.LannonexEnumerated)state);
								}
							}
							break;
						case Lannonex.Data.LannonexType.BACnetAppDataType.BOOLEAN:
							lannonexArray = new Lannonex.Data.LannonexArray<Lannonex.Data.LannonexBoolean>(count);
							var bools = (List<Lannonex.Data.LannonexBoolean>)lannonexArray.Items;
							for (var i = 0; i < count; ++i)
							{
								var state = this.propertyStatesArray[i].ToLannonexState();
								if (state.AppDataType == dataType.AppDataType)
								{
									bools.Add((Lannonex.Data.LannonexBoolean)state);
								}
							}
							break;
						default:
							break;
					}
				}
			}
			lannonex.PropertyStatesArray = lannonexArray;

			return lannonex;
		}

		#endregion // Converter methods

		#region Public methods

		/// <summary>
		/// Asks the native library for the entry pointer at index; this method checks no range on
		/// the index.
		/// </summary>
		public IntPtr GetPropertyStatesArrayPtr(int index)
		{
			return BACnetEPChangeOfState.BACnetGetEP2PropStatesPtr(
			  this.DataPtr, index);
		}

		#endregion // Public methods

		#region Properties

		public override int DataSize
		{
			get { return BACnetEPChangeOfState.StructSize; }
		}

		/// <summary>
		/// Gets(Sets) OBECT_NOTIFICATION_CLASS time delay.
		/// </summary>
		/// <returns>uint = OBECT_NOTIFICATION_CLASS time delay.</returns>
		public uint TimeDelay
		{
			get
			{
				// Read straight from the native structure on every access, with no caching.
				return BACnetEPChangeOfState.BACnetGetEP2TimeDelay(this.DataPtr);
			}
			// The native success byte is discarded, so the setter reports nothing back to the
			// caller.
			set { BACnetEPChangeOfState.BACnetSetEP2TimeDelay(this.DataPtr, value); }
		}

		/// <summary>
		/// Gets value array(BACnetPropertyStates array) count.
		/// </summary>
		/// <returns>value array entry count.</returns>
		public int PropertyStatesCount
		{
			// The native count comes back as a short, is widened to int and is re-read on every
			// access.
			get { return BACnetEPChangeOfState.BACnetGetEP2Count(this.DataPtr); }
		}
		#endregion // Properties
	}
}
