/*
 * Wraps a native time/value pair (a time plus a property value) kept in bacaccess.dll memory, and
 * converts it to and from the Lannonex schedule types. GetEntries lays out a whole list of pairs
 * in one contiguous unmanaged block, StructSize bytes per slot, and initializes each slot in place
 * through the pointer constructor. BACnetSpecialEvent passes the first slot's DataPtr to native
 * code as the start of its entry array. Init gives each pair its own copy of the value buffer and
 * sets OwnsBuffer, which Dispose reads to decide whether to free the value's buffer.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Types;
using Lannonex.Data;
using LannonexSchedule = Lannonex.Data.Schedule;


namespace BACnet.Access.Schedule
{
    /// <summary>
    /// BACnetTimeValue
    /// </summary>
	public class BACnetTimeValue : BACnetData
	{
		#region Public Constants

		/// <summary>
		///  Structure size (in bytes).
		/// </summary>
        public const int StructSize = 4 /* Time ptr */ + 1 /* Padding */ +
            1 /* Tag*/ + 2 /* Buffer size */ + 4 /* Buffer ptr */ +
            16 /* data union */;

		#endregion Public Constants

		#region Protected Class Members

		/// <summary>
		/// BACnetInitTimeValue
		/// </summary>
		/// <param name="pTimeValue"></param>
		/// <param name="pTime"></param>
		/// <param name="pValue"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		protected static extern byte BACnetInitTimeValue(
			IntPtr pTimeValue,
			IntPtr pTime,
			IntPtr pValue);

		/// <summary>
		/// BACnetCopyTimeValueTime
		/// </summary>
		/// <param name="pTimeValue"></param>
		/// <param name="pTime"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		protected static extern byte BACnetCopyTimeValueTime(
			IntPtr pTimeValue,
			IntPtr pTime);

		/// <summary>
		/// BACnetCloneTimeValue
		/// </summary>
		/// <param name="pDestTimeValue"></param>
		/// <param name="pSrcTimeValue"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		protected static extern byte BACnetCloneTimeValue(
			IntPtr pDestTimeValue,
			IntPtr pSrcTimeValue);

		/// <summary>
		/// BACnetCloneTimeValueValue
		/// </summary>
		/// <param name="pTimeValue"></param>
		/// <param name="pContents"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		protected static extern byte BACnetCloneTimeValueValue(
			IntPtr pTimeValue,
			IntPtr pContents);

		/// <summary>
		/// BACnetGetTimeValueTimePtr
		/// </summary>
		/// <param name="pTimeValue"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		protected static extern IntPtr BACnetGetTimeValueTimePtr(
			IntPtr pTimeValue);

		/// <summary>
		/// BACnetGetTimeValueValuePtr
		/// </summary>
		/// <param name="pTimeValue"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		protected static extern IntPtr BACnetGetTimeValueValuePtr(
			IntPtr pTimeValue);

		#endregion Protected Class Members

		#region Public Class Methods

        /// <summary>
        /// Default Constructor 
        /// </summary>
		public BACnetTimeValue()
			: base(BACnetTimeValue.StructSize, Flags.Nothing)
		{}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="timeValuePtr"></param>
		public BACnetTimeValue(IntPtr timeValuePtr)
			: base(timeValuePtr, Flags.Nothing)
		{}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="timeValuePtr"></param>
        /// <param name="time"></param>
        /// <param name="value"></param>
		public BACnetTimeValue(IntPtr timeValuePtr,
			BACnet.Access.DateTime.BACnetTime time,
			BACnetPropContents value)
			: base(timeValuePtr, Flags.Nothing)
		{
			// Initializes the pair in place at a caller-supplied address instead of a StructSize
			// allocation; GetEntries uses this constructor for each slot of its block.
			Init(time, value);
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="time"></param>
        /// <param name="value"></param>
		public BACnetTimeValue(
			BACnet.Access.DateTime.BACnetTime time,
			BACnetPropContents value)
			: base(BACnetTimeValue.StructSize, Flags.Nothing)
		{
			// Same initialization as the pointer constructor, but the base class is built from
			// StructSize rather than an existing address.
			Init(time, value);
		}

        /// <summary>
        /// ToLannonexTimeValue
        /// </summary>
        /// <returns>LannonexTimeValue</returns>
		public LannonexSchedule.LannonexTimeValue ToLannonexTimeValue()
		{
			// Only four native value types map across; every other type falls to the default
			// branch below.
			LannonexType value;
			switch(this.Value.Type)
			{
				case BACnetDataType.BACNET_DATA_TYPE_REAL:
		            value = new LannonexReal(this.Value.RealValue);
					break;
				case BACnetDataType.BACNET_DATA_TYPE_UNSIGNED:
		            value = new LannonexUnsigned(this.Value.UnsignedValue);
					break;
				case BACnetDataType.BACNET_DATA_TYPE_ENUMERATED:
					value = new LannonexEnumerated(this.Value.EnumValue);
					break;
				case BACnetDataType.BACNET_DATA_TYPE_NULL:
					value = new LannonexNull();
					break;
				// Any other type becomes a real 0 rather than an error, unlike GetEntries, which
				// throws for types it cannot map.
				default:
					value = new LannonexReal(0);
					break;
			}
            
			// The Time wrapper is re-pointed on each access, so this reads the time at the current
			// native address.
			return new LannonexSchedule.LannonexTimeValue(this.Time.ToLannonexTime(), value);
		}

        /// <summary>
        /// GetEntries
        /// </summary>
        /// <param name="lannonexTVs"></param>
        /// <returns>BACnetTimeValue[]</returns>
		public static BACnetTimeValue[] GetEntries(
			LannonexArray<LannonexSchedule.LannonexTimeValue> lannonexTVs)
		{
			// An empty input gives a zero-length array and no unmanaged allocation;
			// BACnetSpecialEvent.Init then passes IntPtr.Zero as its entry pointer.
			BACnetTimeValue[] entries = 
				new BACnetTimeValue[lannonexTVs.Count];
			if (lannonexTVs.Count > 0)
			{
				// allocate memory for time values
				IntPtr timeValue = (IntPtr)Marshal.AllocHGlobal(
					BACnetTimeValue.StructSize * lannonexTVs.Count);
				// One scratch value, built with IntPtr.Zero and 4, is reused for every entry. This
				// works because Init copies its contents into a fresh buffer before the next
				// iteration overwrites it.
				using (BACnetPropContents value = 
						new BACnetPropContents(IntPtr.Zero, 4))
				{
					for (int i = 0; i < lannonexTVs.Count; i++)
					{
						LannonexSchedule.LannonexTimeValue lannonexTV = (LannonexSchedule.LannonexTimeValue)lannonexTVs.Items[i];
						// Each case casts the Lannonex value to the concrete class its AppDataType
						// names, so a value whose class disagrees with its tag throws
						// InvalidCastException.
						switch (lannonexTV.Value.AppDataType)
						{
							case LannonexType.BACnetAppDataType.REAL_VALUE:
								value.RealValue = ((LannonexReal)lannonexTV.Value).Value;
								break;
							case LannonexType.BACnetAppDataType.UNSIGNED_VALUE    :
								value.UnsignedValue = ((LannonexUnsigned)lannonexTV.Value).Value;
								break;
							case LannonexType.BACnetAppDataType.ENUMERATED_VALUE  :
								value.EnumValue = ((LannonexEnumerated)lannonexTV.Value).EnumValue;
								break;
							case LannonexType.BACnetAppDataType.NULL_VALUE  :
								value.SetNull();
								break;
							// A type outside these four stops the loop with
							// NotImplementedException carrying the type's name.
							default:
								throw new NotImplementedException(
                                    lannonexTV.Value.AppDataType.ToString());
						}
						// Slot i is initialized at base + i * StructSize. The time is converted
						// from the Lannonex time, and the value from the scratch contents set just
						// above.
						entries[i] = new BACnetTimeValue(
								timeValue, new BACnet.Access.DateTime.BACnetTime(lannonexTV.Time),
								value);
						// Example: a base of 1000 gives entries at 1000, 1028, 1056 (StructSize
						// is 28).
						timeValue = (IntPtr)(
							timeValue + BACnetTimeValue.StructSize);
					}
				}
			}
			// Entry 0's DataPtr is the start of the block, which the special event hands to native
			// code as its entry array.
			return entries;
		}

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="time"></param>
        /// <param name="value"></param>
		private void Init(BACnet.Access.DateTime.BACnetTime time, BACnetPropContents value)
		{
            // A separate unmanaged buffer the size of the source value is allocated and filled, so
            // later writes to the source, such as GetEntries reusing its scratch value, leave this
            // pair unaffected.
            using (BACnetPropContents initValue =
                new BACnetPropContents(
                    Marshal.AllocHGlobal(value.BufferSize), value.BufferSize))
            {
                // Copy the value to the init value
                initValue.CopyFrom(value);

                // Nonzero means success. Zero throws BACnetAccessException before OwnsBuffer is
                // set, so Dispose then frees no value buffer.
                if (BACnetInitTimeValue(DataPtr, time.DataPtr,
                        initValue.DataPtr) == 0)
                {
                    throw new BACnetAccessException();
                }
                // Set only after a successful native init; Dispose reads this flag to decide
                // whether to free the value's buffer.
                this.OwnsBuffer = true;
            }
		}

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The Disposed guard makes repeated Dispose calls do nothing.
			if (!Disposed)
			{
				if (this.OwnsBuffer)
				{
					// Value is resolved here, before base.Dispose, so a wrapper that is not yet
					// cached is still built from the live DataPtr.
					Marshal.FreeHGlobal(Value.BufferPtr);
				}
				base.Dispose(disposing);
			}
		}

        /// <summary>
        /// CopyTime
        /// </summary>
        /// <param name="time"></param>
		public void CopyTime(BACnet.Access.DateTime.BACnetTime time)
		{
			// Each native call returns a byte where zero means failure, and every wrapper in this
			// class turns that into BACnetAccessException.
			if (BACnetCopyTimeValueTime(
                    this.DataPtr, time.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        /// <summary>
        /// CloneFrom
        /// </summary>
        /// <param name="srcTimeValue"></param>
		public void CloneFrom(BACnetTimeValue srcTimeValue)
		{
			// Copies from the source's native struct into this one, so both objects must still
			// hold valid DataPtr values.
			if (BACnetCloneTimeValue(
				this.DataPtr, srcTimeValue.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        /// <summary>
        /// CloneValueFrom
        /// </summary>
        /// <param name="contents"></param>
		public void CloneValueFrom(BACnetPropContents contents)
		{
			// Same zero-means-failure convention as CopyTime and CloneFrom.
			if (BACnetCloneTimeValueValue(
				this.DataPtr, contents.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

		#endregion Public Class Methods

		#region Public Class Properties

        /// <summary>
        /// DataType
        /// </summary>
		public override BACnetDataType DataType
		{
			get
			{
				return BACnetDataType.BACNET_DATA_TYPE_TIME_VALUE;
			}
		}

        /// <summary>
        /// DataSize
        /// </summary>
		public override int DataSize
		{
			get
			{
                // Always 28 bytes, the same stride GetEntries uses to step between slots.
                return BACnetTimeValue.StructSize;
			}
		}

        /// <summary>
        /// TimePtr
        /// </summary>
		public IntPtr TimePtr
		{
			get
			{
				// The address comes from the native library on every call rather than from a fixed
				// offset inside StructSize.
				return BACnetGetTimeValueTimePtr(this.DataPtr);
			}
		}
		
        /// <summary>
        /// Time
        /// </summary>
		public BACnet.Access.DateTime.BACnetTime Time
		{
			get
			{
				// One wrapper is created on first use and then re-pointed on each access, so it
				// follows the struct after DataPtr changes.
				if (this.time == null)
				{
					this.time = new BACnet.Access.DateTime.BACnetTime(this.TimePtr);
				}
				else
				{
					time.DataPtr = this.TimePtr;
				}
				return this.time;
			}
		}

        /// <summary>
        /// ValuePtr
        /// </summary>
		public IntPtr ValuePtr
		{
			get
			{
                return BACnetGetTimeValueValuePtr(this.DataPtr);
			}
		}

        /// <summary>
        /// Value
        /// </summary>
		public BACnetPropContents Value
		{
			get
			{
				// Unlike Time, this wrapper is built once from the pointer read on first access
				// and is not re-pointed afterwards.
				if (this.value == null)
				{
					this.value = new BACnetPropContents(this.ValuePtr);
				}
				return this.value;
			}
		}

		#endregion Public Class Properties

		#region Protected Class Members

        /// <summary>
        /// BACnetTime time
        /// </summary>
		protected BACnet.Access.DateTime.BACnetTime time;

		/// <summary>
		/// BACnetPropContents value
		/// </summary>
		protected BACnetPropContents value;

		#endregion Protected Class Members
	}
}
