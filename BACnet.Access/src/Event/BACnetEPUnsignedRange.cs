/*
 * Wraps a native unsigned-range event-parameter record that holds a time delay and unsigned low
 * and high limits, each passed through bacaccess.dll on DataPtr. All three values stay UInt32 in
 * both directions, so unlike the float-based records nothing is narrowed or widened. init fills an
 * existing record from a Lannonex object and throws on native failure, and
 * ToLannonexEPUnsignedRange copies the current values into a new Lannonex object.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
    public sealed class BACnetEPUnsignedRange : BACnetData
    {
        public const int StructSize = 12;

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        #region DLL Imports

        /// <summary>
        /// Low and high are passed in that order. The managed side enforces no ordering between
        /// them, so whatever the Lannonex object holds goes through as given.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitEP2UnsignedRange(IntPtr pParameter, UInt32 timeDelay,
            UInt32 lowLimit, uint highLimit);

        [DllImport("bacaccess.dll")]
        static extern UInt32 BACnetGetEP2TimeDelay(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2TimeDelay(IntPtr pParameter, UInt32 value);

        [DllImport("bacaccess.dll")]
        static extern UInt32 BACnetGetEP2UrangeLowLimit(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2UrangeLowLimit(IntPtr pParameter, UInt32 value);

        [DllImport("bacaccess.dll")]
        static extern UInt32 BACnetGetEP2UrangeHighLimit(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2UrangeHighLimit(IntPtr pParameter, UInt32 value);

        #endregion

        public BACnetEPUnsignedRange()
            : base(BACnetEPUnsignedRange.StructSize, Flags.Nothing)
        {
        }

        public BACnetEPUnsignedRange(IntPtr epUnsignedRange)
            : base(epUnsignedRange, Flags.Nothing)
        {
        }

        public BACnetEPUnsignedRange(IntPtr epUnsignedRange,
            Lannonex.Data.LannonexEPUnsignedRange ur) : base(epUnsignedRange, Flags.Nothing)
        {
            init(ur);
        }

        /// <summary>
        /// A zero result from the native init throws BACnetAccessException, so the constructor
        /// fails instead of returning a wrapper over an unfilled record.
        /// </summary>
        private void init(Lannonex.Data.LannonexEPUnsignedRange oor)
        {
            //--- Init event parameter record.
            if (BACnetInitEP2UnsignedRange(DataPtr, oor.TimeDelay,
                oor.LowLimit, oor.HighLimit) == 0)
                throw new BACnetAccessException();
        }

        public static Lannonex.Data.LannonexEPUnsignedRange
            ToLannonexEPUnsignedRange(IntPtr epUnsignedRangePtr)
        {
            // The temporary wrapper only reads the three values, and the using block disposes it
            // once they are copied out.
            using (BACnetEPUnsignedRange b = new BACnetEPUnsignedRange(
                epUnsignedRangePtr))
            {
                return b.ToLannonexEPUnsignedRange();
            }
        }

        public Lannonex.Data.LannonexEPUnsignedRange ToLannonexEPUnsignedRange()
        {
            // The values are read from the native record now and copied as plain UInt32s.
            return new Lannonex.Data.LannonexEPUnsignedRange()
            {
                TimeDelay = TimeDelay,
                LowLimit = LowLimit,
                HighLimit = HighLimit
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
        /// The value goes to and from the native record unchanged, because both directions use
        /// UInt32.
        /// </summary>
        public UInt32 LowLimit
        {
            get
            {
                return BACnetGetEP2UrangeLowLimit(DataPtr);
            }
            set
            {
                BACnetSetEP2UrangeLowLimit(DataPtr, value);
            }
        }

        public UInt32 HighLimit
        {
            get
            {
                return BACnetGetEP2UrangeHighLimit(DataPtr);
            }
            set
            {
                BACnetSetEP2UrangeHighLimit(DataPtr, value);
            }
        }
    }
}
