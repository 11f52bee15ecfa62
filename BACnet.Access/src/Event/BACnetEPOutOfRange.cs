/*
 * Wraps a native out-of-range event-parameter record that holds a time delay, low and high limits
 * and a deadband. All four are read and written through bacaccess.dll on DataPtr, with no managed
 * cache. The limits and deadband read back as double but are written as float, so setting or
 * initializing them narrows them to single precision. init fills an existing record from a
 * Lannonex object and throws if the native call fails, and ToLannonexEPOutOfRange copies the
 * current values into a new Lannonex object.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
    public sealed class BACnetEPOutOfRange : BACnetData
    {
        public const int StructSize = 16;

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        #region DLL Imports

        /// <summary>
        /// Takes only scalars, so no reference record has to be built before this call.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitEP2OutOfRange(IntPtr pParameter, UInt32 timeDelay,
            float lowLimit, float highLimit, float deadband);

        [DllImport("bacaccess.dll")]
        static extern UInt32 BACnetGetEP2TimeDelay(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2TimeDelay(IntPtr pParameter, UInt32 value);

        /// <summary>
        /// Marshalled back as double, while the matching setter sends float, so a value set from
        /// managed code has been rounded to single precision before it is stored.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.R8)]
        static extern double BACnetGetEP2LowLimit(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2LowLimit(IntPtr pParameter, float value);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.R8)]
        static extern double BACnetGetEP2HighLimit(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2HighLimit(IntPtr pParameter, float value);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.R8)]
        static extern double BACnetGetEP2Deadband(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2Deadband(IntPtr pParameter, float value);

        #endregion

        public BACnetEPOutOfRange()
            : base(BACnetEPOutOfRange.StructSize, Flags.Nothing)
        {
        }

        public BACnetEPOutOfRange(IntPtr epOutOfRange)
            : base(epOutOfRange, Flags.Nothing)
        {
        }

        public BACnetEPOutOfRange(IntPtr epOutOfRange,
            Lannonex.Data.LannonexEPOutOfRange oor) : base(epOutOfRange, Flags.Nothing)
        {
            init(oor);
        }

        /// <summary>
        /// The casts narrow each double to float; 0.1 goes out as the nearest float, about
        /// 0.100000001. A zero result throws BACnetAccessException, so the constructor fails.
        /// </summary>
        private void init(Lannonex.Data.LannonexEPOutOfRange oor)
        {
            //--- Init event parameter record.
            if (BACnetInitEP2OutOfRange(DataPtr, oor.TimeDelay,
                (float)oor.LowLimit, (float)oor.HighLimit, (float)oor.Deadband) == 0)
                throw new BACnetAccessException();
        }

        public static Lannonex.Data.LannonexEPOutOfRange
            ToLannonexEPOutOfRange(IntPtr epOutOfRangePtr)
        {
            // The temporary wrapper only reads the values, and the using block disposes it after
            // they are copied into the result.
            using (BACnetEPOutOfRange b = new BACnetEPOutOfRange(
                epOutOfRangePtr))
            {
                return b.ToLannonexEPOutOfRange();
            }
        }

        public Lannonex.Data.LannonexEPOutOfRange ToLannonexEPOutOfRange()
        {
            // Each value is a native read made now, so the result is a snapshot of the record.
            return new Lannonex.Data.LannonexEPOutOfRange()
            {
                TimeDelay = TimeDelay,
                LowLimit = LowLimit,
                HighLimit = HighLimit,
                Deadband = Deadband
            };
        }

        public UInt32 TimeDelay
        {
            get
            {
                return BACnetGetEP2TimeDelay(DataPtr);
            }
            set
            {
                BACnetSetEP2TimeDelay(DataPtr, value);
            }
        }

        /// <summary>
        /// Reading returns the native double; writing narrows the double to float before the native
        /// call.
        /// </summary>
        public Double LowLimit
        {
            get
            {
                return BACnetGetEP2LowLimit(DataPtr);
            }
            set
            {
                BACnetSetEP2LowLimit(DataPtr, (float)value);
            }
        }

        /// <summary>
        /// Same read and narrowing write as LowLimit, through the high-limit native calls.
        /// </summary>
        public Double HighLimit
        {
            get
            {
                return BACnetGetEP2HighLimit(DataPtr);
            }
            set
            {
                BACnetSetEP2HighLimit(DataPtr, (float)value);
            }
        }

        /// <summary>
        /// Same read and narrowing write, through the deadband native calls.
        /// </summary>
        public Double Deadband
        {
            get
            {
                return BACnetGetEP2Deadband(DataPtr);
            }
            set
            {
                BACnetSetEP2Deadband(DataPtr, (float)value);
            }
        }
    }
}
