/*
 * Wraps a native event-parameter record that holds a notify threshold and a previous notify count.
 * Both values are exposed as properties that read and write through bacaccess.dll calls on
 * DataPtr. A wrapper is built in one of three ways: from the record size, over an existing
 * pointer, or over an existing pointer and then filled from a Lannonex buffer-ready object through
 * init. Converting back to the Lannonex type reads both properties, so the result reflects the
 * native record at the moment of the call.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
    public sealed class BACnetEPBufferReady2 : BACnetData
    {
        /// <summary>
        /// Size passed to the base class by the parameterless constructor and also returned by
        /// DataSize, so both report the same figure.
        /// </summary>
        public const int StructSize = 8;

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        #region DLL Imports

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitEP2BufferReady2(IntPtr pParameter,
            UInt32 notifyThreshold, UInt32 prevNotifyCount);

        [DllImport("bacaccess.dll")]
        static extern UInt32 BACnetGetEP2NotifyThreshold(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2NotifyThreshold(IntPtr pParameter, UInt32 notifyThreshold);

        [DllImport("bacaccess.dll")]
        static extern UInt32 BACnetGetEP2PrevNotifyCount(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2PrevNotifyCount(IntPtr pParameter, UInt32 prevNotifyCount);

        #endregion

        public BACnetEPBufferReady2()
            : base(BACnetEPBufferReady2.StructSize, Flags.Nothing)
        {
        }

        public BACnetEPBufferReady2(IntPtr epBufferReady2)
            : base(epBufferReady2, Flags.Nothing)
        {
        }

        /// <summary>
        /// Wraps the given record and then fills it at once, so a wrapper made this way already
        /// holds the Lannonex values.
        /// </summary>
        public BACnetEPBufferReady2(IntPtr epBufferReady2,
            Lannonex.Data.LannonexEPBufferReady2 br) : base(epBufferReady2, Flags.Nothing)
        {
            init(br);
        }

        /// <summary>
        /// The native init returns zero on failure, and that becomes a BACnetAccessException, so
        /// the constructor throws instead of returning a wrapper over an unfilled record.
        /// </summary>
        private void init(Lannonex.Data.LannonexEPBufferReady2 br)
        {
            //--- Init event parameter record.
            if (BACnetInitEP2BufferReady2(DataPtr,
                br.NotifyThreshold, br.PrevNotifyCount) == 0)
                throw new BACnetAccessException();
        }

        public static Lannonex.Data.LannonexEPBufferReady2
            ToLannonexEPBufferReady2(IntPtr epBufferReady2Ptr)
        {
            // The temporary wrapper is used only to read the two values, which are copied into the
            // result as plain UInt32s before the using block disposes it.
            using (BACnetEPBufferReady2 b = new BACnetEPBufferReady2(
                epBufferReady2Ptr))
            {
                return b.ToLannonexEPBufferReady2();
            }
        }

        public Lannonex.Data.LannonexEPBufferReady2 ToLannonexEPBufferReady2()
        {
            return new Lannonex.Data.LannonexEPBufferReady2()
            {
                NotifyThreshold = NotifyThreshold,
                PrevNotifyCount = PrevNotifyCount
            };
        }

        /// <summary>
        /// Each get and set is a native call on DataPtr, so nothing is cached on the managed side
        /// and a read always shows the record's current value.
        /// </summary>
        public UInt32 NotifyThreshold
        {
            get
            {
                return BACnetGetEP2NotifyThreshold(DataPtr);
            }
            set
            {
                BACnetSetEP2NotifyThreshold(DataPtr, value);
            }
        }

        public UInt32 PrevNotifyCount
        {
            get
            {
                return BACnetGetEP2PrevNotifyCount(DataPtr);
            }
            set
            {
                BACnetSetEP2PrevNotifyCount(DataPtr, value);
            }
        }
    }
}
