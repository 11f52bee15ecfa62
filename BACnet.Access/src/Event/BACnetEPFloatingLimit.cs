/*
 * Wraps a native floating-limit event-parameter record that holds a time delay, a setpoint
 * property reference, low and high difference limits and a deadband. The numeric getters receive
 * doubles from bacaccess.dll, but the setters and init send floats, so managed doubles are
 * narrowed on every write. The setpoint reference is exposed through a cached wrapper that is
 * re-pointed at the native sub-record on each read. ToLannonexEPFloatingLimit copies all five
 * values into a new Lannonex object.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
    public sealed class BACnetEPFloatingLimit : BACnetData
    {
        public const int StructSize = 41;

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        #region DLL Imports

        /// <summary>
        /// The setpoint is passed as a pointer to a reference record that is already built, and the
        /// three limits cross as single-precision floats.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitEP2FloatingLimit(IntPtr pParameter, UInt32 timeDelay,
            IntPtr setpointReference, float lowDiffLimit, float highDiffLimit, float deadband);

        [DllImport("bacaccess.dll")]
        static extern UInt32 BACnetGetEP2TimeDelay(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2TimeDelay(IntPtr pParameter, UInt32 value);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern IntPtr BACnetGetEP2SetpointPtr(IntPtr pParameter);

        /// <summary>
        /// The getters are marshalled as double (R8) while the matching setters take float, so
        /// whatever reaches the native side has already been rounded to single precision.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.R8)]
        static extern double BACnetGetEP2LowDiffLimit(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2LowDiffLimit(IntPtr pParameter, float value);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.R8)]
        static extern double BACnetGetEP2HighDiffLimit(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2HighDiffLimit(IntPtr pParameter, float value);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.R8)]
        static extern double BACnetGetEP2Deadband(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2Deadband(IntPtr pParameter, float value);

        #endregion

        public BACnetEPFloatingLimit()
            : base(BACnetEPFloatingLimit.StructSize, Flags.Nothing)
        {
        }

        public BACnetEPFloatingLimit(IntPtr epFloatingLimit)
            : base(epFloatingLimit, Flags.Nothing)
        {
        }

        public BACnetEPFloatingLimit(IntPtr epFloatingLimit,
            Lannonex.Data.LannonexEPFloatingLimit fl) : base(epFloatingLimit, Flags.Nothing)
        {
            init(fl);
        }

        /// <summary>
        /// The setpoint wrapper is built first because its DataPtr is passed into the native init
        /// call.
        /// </summary>
        private void init(Lannonex.Data.LannonexEPFloatingLimit fl)
        {
            //--- Create setpoint reference.
            BACnetDevObjPropReference sr =
                new BACnetDevObjPropReference(fl.SetpointReference);

            //--- Init event parameter record.
            if (BACnetInitEP2FloatingLimit(DataPtr, fl.TimeDelay, sr.DataPtr,
                (float)fl.LowDiffLimit, (float)fl.HighDiffLimit, (float)fl.Deadband) == 0)
                throw new BACnetAccessException();
        }

        public static Lannonex.Data.LannonexEPFloatingLimit
            ToLannonexEPFloatingLimit(IntPtr epFloatingLimitPtr)
        {
            // The temporary wrapper only reads the values, and the using block disposes it after
            // the Lannonex object is built.
            using (BACnetEPFloatingLimit b = new BACnetEPFloatingLimit(
                epFloatingLimitPtr))
            {
                return b.ToLannonexEPFloatingLimit();
            }
        }

        public Lannonex.Data.LannonexEPFloatingLimit ToLannonexEPFloatingLimit()
        {
            // All five values are read from the native record at this moment, and the setpoint is
            // converted to its Lannonex form.
            return new Lannonex.Data.LannonexEPFloatingLimit()
            {
                TimeDelay = TimeDelay,
                SetpointReference = SetpointReference.ToLannonexDevObjPropReference(),
                LowDiffLimit = LowDiffLimit,
                HighDiffLimit = HighDiffLimit,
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
        /// Re-read on each use, so the cached wrapper below tracks the record's current sub-record
        /// address.
        /// </summary>
        private IntPtr SetpointReferencePtr
        {
            get
            {
                return BACnetGetEP2SetpointPtr(DataPtr);
            }
        }

        private BACnetDevObjPropReference setpointReference;
        /// <summary>
        /// Created on the first read and only re-pointed afterwards, so every read returns the same
        /// instance.
        /// </summary>
        public BACnetDevObjPropReference SetpointReference
        {
            get
            {
                if (setpointReference == null)
                {
                    setpointReference =
                        new BACnetDevObjPropReference(SetpointReferencePtr);
                }
                else
                {
                    setpointReference.DataPtr = SetpointReferencePtr;
                }
                return setpointReference;
            }
        }

        /// <summary>
        /// Reading returns the native double; writing narrows the double to float first.
        /// </summary>
        public Double LowDiffLimit
        {
            get
            {
                return BACnetGetEP2LowDiffLimit(DataPtr);
            }
            set
            {
                BACnetSetEP2LowDiffLimit(DataPtr, (float)value);
            }
        }

        /// <summary>
        /// Same read and narrowing write as LowDiffLimit, through the high-limit native calls.
        /// </summary>
        public Double HighDiffLimit
        {
            get
            {
                return BACnetGetEP2HighDiffLimit(DataPtr);
            }
            set
            {
                BACnetSetEP2HighDiffLimit(DataPtr, (float)value);
            }
        }

        /// <summary>
        /// Same read and narrowing write as the limits, through the deadband native calls.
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
