/*
 * Wraps a fixed-size native event-notification structure so managed code can build, copy and read
 * it through a native access library. Every member works on the structure at DataPtr: Init and the
 * two copy methods fill it with one native call each and turn a false result into
 * BACnetAccessException. The scalar properties read or write single fields through paired native
 * getters and setters. The timestamp is not returned by value but through a cached BACnetTimestamp
 * wrapper that is repointed at the library's stamp pointer on each read.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Access;
using BACnet.Access.DateTime;
using BACnet.Types;

namespace BACnet.Access.Event
{
    public sealed class BACnetENMandatory : BACnetData
    {
        /// <summary>
        /// Passed to the base by the three constructors that do not take a pointer, and reported by
        /// DataSize.
        /// </summary>
        public const int StructSize = 36;

        /// <summary>
        /// Null until TimeStamp is first read, then reused and repointed on each later read.
        /// </summary>
        private BACnetTimestamp timeStamp;

        #region AccessDll

        /// <summary>
        /// U1 reads the native result as a one-byte bool instead of the four-byte default used for
        /// bool returns.
        /// </summary>
        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitENMandatory(
            IntPtr pMandatory,
            uint processID,
            IntPtr pTimeStamp,
            uint notificationClass,
            byte priority,
            BACnetEventType eventType,
            BACnetNotifyType notifyType);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCopyENMandatoryStamp(IntPtr pMandatory, IntPtr pTimeStamp);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCopyENMandatory(IntPtr pDestMandatory, IntPtr pSrcMandatory);

        /// <summary>
        /// Used only by TimeStampPtr; gives the library's pointer to the stamp of the given
        /// structure.
        /// </summary>
        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetENMandatoryStampPtr(IntPtr pMandatory);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetENMandatoryProcessID(IntPtr pMandatory, uint processID);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        private static extern uint BACnetGetENMandatoryProcessID(IntPtr pMandatory);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetENMandatoryNotClass(IntPtr pMandatory, uint notificationClass);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        private static extern uint BACnetGetENMandatoryNotClass(IntPtr pMandatory);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetENMandatoryPriority(IntPtr pMandatory, byte priority);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetGetENMandatoryPriority(IntPtr pMandatory);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetENMandatoryEventType(IntPtr pMandatory, BACnetEventType eventType);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        private static extern BACnetEventType BACnetGetENMandatoryEventType(IntPtr pMandatory);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetENMandatoryNotifyType(IntPtr pMandatory, BACnetNotifyType notifyType);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        private static extern BACnetNotifyType BACnetGetENMandatoryNotifyType(IntPtr pMandatory);

        #endregion

        public BACnetENMandatory()
            : base(StructSize, Flags.Nothing)
        { }

        /// <summary>
        /// Wraps a structure the caller already holds at ENMandatoryPtr; no size is passed, and
        /// nothing is initialised or copied here.
        /// </summary>
        public BACnetENMandatory(IntPtr ENMandatoryPtr)
            : base(ENMandatoryPtr, Flags.Nothing)
        { }

        /// <summary>
        /// Makes a separate structure and fills it with a native copy of enMandatory; a null
        /// argument makes CopyFrom throw NullReferenceException when it reads DataPtr.
        /// </summary>
        public BACnetENMandatory(BACnetENMandatory enMandatory)
            : base(StructSize, Flags.Nothing)
        {
            CopyFrom(enMandatory);
        }

        public BACnetENMandatory(
            uint processID,
            BACnetTimestamp timeStamp,
            uint notificationClass,
            byte priority,
            BACnetEventType eventType,
            BACnetNotifyType notifyType
            ) : base(StructSize, Flags.Nothing)
        {
            Init(processID, timeStamp, notificationClass, priority, eventType, notifyType);
        }

        public void Init(
            uint processID,
            BACnetTimestamp timeStamp,
            uint notificationClass,
            byte priority,
            BACnetEventType eventType,
            BACnetNotifyType notifyType
            )
        {
            // A null timeStamp throws NullReferenceException before the native call; any false
            // result becomes BACnetAccessException without saying which argument was refused.
            if(!BACnetInitENMandatory(DataPtr, processID, timeStamp.DataPtr, notificationClass,
                priority, eventType, notifyType))
            {
                throw new BACnetAccessException();
            }
        }

        public void CopyTimeStampFrom(BACnetTimestamp timeStamp)
        {
            if(!BACnetCopyENMandatoryStamp(DataPtr, timeStamp.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        public void CopyFrom(BACnetENMandatory srcMandatory)
        {
            if(!BACnetCopyENMandatory(DataPtr, srcMandatory.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        public override int DataSize
        {
            get { return StructSize; }
        }

        /// <summary>
        /// Asked from the library on each use rather than stored, so it follows whatever structure
        /// DataPtr points to at that moment.
        /// </summary>
        private IntPtr TimeStampPtr
        {
            get { return BACnetGetENMandatoryStampPtr(DataPtr); }
        }

        public BACnetTimestamp TimeStamp
        {
            get
            {
                // Reads after the first reuse one object and only reset its DataPtr, so t1 =
                // m.TimeStamp; t2 = m.TimeStamp gives the same instance twice, and an earlier
                // reference is moved along with it.
                if(timeStamp == null)
                {
                    timeStamp = new BACnetTimestamp(TimeStampPtr);
                }
                else
                {
                    timeStamp.DataPtr = TimeStampPtr;
                }
                return timeStamp;
            }
        }

        /// <summary>
        /// Each property passes straight through to a native field; reads call the library every
        /// time and nothing is cached on the managed side.
        /// </summary>
        public uint ProcessID
        {
            get { return BACnetGetENMandatoryProcessID(DataPtr); }
            set { BACnetSetENMandatoryProcessID(DataPtr, value); }
        }

        public uint NotifClass
        {
            get { return BACnetGetENMandatoryNotClass(DataPtr); }
            set { BACnetSetENMandatoryNotClass(DataPtr, value); }
        }

        public byte Priority
        {
            get { return BACnetGetENMandatoryPriority(DataPtr); }
            set { BACnetSetENMandatoryPriority(DataPtr, value); }
        }

        public BACnetEventType EventType
        {
            get { return BACnetGetENMandatoryEventType(DataPtr); }
            set { BACnetSetENMandatoryEventType(DataPtr, value); }
        }

        public BACnetNotifyType NotifyType
        {
            get { return BACnetGetENMandatoryNotifyType(DataPtr); }
            set { BACnetSetENMandatoryNotifyType(DataPtr, value); }
        }
    }
}
