using System;
using System.Runtime.InteropServices;
using BACnet.Access.DateTime;
using Lannonex.Data;
using BACnet.Types;
using Lannonex.Data.ServiceInfo;

namespace BACnet.Access.ServiceInfo {
    /// <summary>
    /// BACnet Access Interface wrapper class for BACNET_EVENT_SUMMARY.
    ///		Manages an instance of BACNET_EVENT_SUMMARY plus its exterior memory.
    /// </summary>
    public sealed class BACnetEventSummary : BACnetData {
        // ------------------------------------- internal constants ------------------------------------
        public const int StructSize = 157;	// size in bytes of the BACNET_EVENT_SUMMARY data structure

        #region DLL imports
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetInitEventSumm( IntPtr pSummary, IntPtr pObjectID, BACnetEventState eventState, IntPtr pAckedTransitions,
                                                IntPtr pStamps, BACnetNotifyType notifyType, IntPtr pEventEnable, [In][MarshalAs( UnmanagedType.LPArray, SizeConst=3 )]int[] pPriorities );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.SysInt )]
        static extern IntPtr BACnetGetEventSummObjectIDPtr( IntPtr pSummary );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetCopyEventSummObjectID( IntPtr pSummary, IntPtr pObjectID );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.I4 )]
        static extern BACnetEventState BACnetGetEventSummState( IntPtr pSummary );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetSetEventSummState( IntPtr pSummary, BACnetEventState eventState );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.SysInt )]
        static extern IntPtr BACnetGetEventSummAckedTransPtr( IntPtr pSummary );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetCopyEventSummAckedTrans( IntPtr pSummary, IntPtr pAckedTransitions );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetTestEventSummAckedTransBit( IntPtr pSummary, int bitIndex );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetSetEventSummAckedTransBit( IntPtr pSummary, int bitIndex, byte bitValue );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.SysInt )]
        static extern IntPtr BACnetGetEventSummStampPtr( IntPtr pSummary, int index );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetCopyEventSummStamp( IntPtr pSummary, int index, IntPtr pStamp );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.I4 )]
        static extern BACnetNotifyType BACnetGetEventSummNotifyType( IntPtr pSummary );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetSetEventSummNotifyType( IntPtr pSummary, BACnetNotifyType notifyType );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.SysInt )]
        static extern IntPtr BACnetGetEventSummEnablePtr( IntPtr pSummary );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetCopyEventSummEnable( IntPtr pSummary, IntPtr pEventEnable );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetTestEventSummEnableBit( IntPtr pSummary, int bitIndex );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetSetEventSummEnableBit( IntPtr pSummary, int bitIndex, byte bitValue );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.I4 )]
        static extern int BACnetGetEventSummPriority( IntPtr pSummary, int index );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetSetEventSummPriority( IntPtr pSummary, int index, int priority );
        [DllImport( "bacaccess.dll", CallingConvention=CallingConvention.StdCall )]
        [return: MarshalAs( UnmanagedType.U1 )]
        static extern bool BACnetCopyEventSumm( IntPtr pSummary, IntPtr pSrcSummary );
        #endregion DLL imports
        // ------------------------------------- member fields -----------------------------------------
        private BACnetObjectID objectID;
        private BACnetBitString ackedTransitions;
        private BACnetTimestamp[] eventTimeStamps;
        private BACnetBitString eventEnable;
        // ------------------------------------- constructors ------------------------------------------

        // --- default constructor
        public BACnetEventSummary()
            : base( StructSize, Flags.Nothing ) {
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pSummary">points to an exterior instance of BACNET_EVENT_SUMMARY</param>
        public BACnetEventSummary( IntPtr pSummary )
            : base( pSummary, Flags.Nothing ) {
        }
        // --- copy constructor
        public BACnetEventSummary( BACnetEventSummary srcEventSummary )
            : base( StructSize, Flags.Nothing ) {
            // The native copy fills the block the base constructor allocated; its bool result is
            // dropped here, so a failed copy leaves the new instance as allocated.
            Copy( srcEventSummary );
        }
        public BACnetEventSummary( BACnetObjectID objectID, BACnetEventState eventState, BACnetBitString ackedTransitions,
                                   BACnetTimestamp[] eventStamps, BACnetNotifyType notifyType, BACnetBitString eventEnable, int[] priorities )
            : base( StructSize, Flags.Nothing ) // --- constructor with all fields
        {
            // Init throws before touching native memory if either array does not hold exactly
            // three entries.
            Init( objectID, eventState, ackedTransitions, eventStamps, notifyType, eventEnable, priorities );
        }

        // ------------------------------------- public methods ----------------------------------------
        public LannonexEventSummary ToLannonexEventSummary() {
            // Field values are read through the native accessors at call time, so the result is a
            // snapshot that later native changes do not affect.
            LannonexEventSummary summary = new LannonexEventSummary();

            // A new model identifier is built from type and instance number rather than sharing
            // the wrapper, which points into this summary's native block.
            summary.ObjectID = new LannonexObjectIdentifier( ObjectID.Type, ObjectID.InstNum );
            summary.EventState = EventState;
            summary.AckedTransitions = AckedTransitions.ToEventTransitions();
            // Index 0 is the to-offnormal transition, 1 to-fault, 2 to-normal, as in the priority
            // comments; stamps and priorities use the same order.
            for( int i = 0; i < 3; i++ ) {
                summary.EventTimeStamps[i] = EventTimeStamps[i].ToLannonexSvcTimestamp();
                // The native priority is an int and is narrowed to a byte here; values above 255
                // keep only their low eight bits, e.g. 300 becomes 44.
                summary.Priorities[i] = (byte)GetPriority( i );
            }
            summary.NotifyType = NotifyType;
            summary.EventEnable = EventEnable.ToEventTransitions();

            return summary;
        }

        /// <summary>
        /// Initialize all fields. If eventStamps.Length is not 3 or priorities.Length is not 3, raises an execption.
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="eventState"></param>
        /// <param name="ackedTransitions"></param>
        /// <param name="eventStamps">must be an array of 3 BACnetTimestamp objects</param>
        /// <param name="notifyType"></param>
        /// <param name="eventEnable"></param>
        /// <param name="priorities">an array of 3 priorities</param>
        public void Init( BACnetObjectID objectID, BACnetEventState eventState, BACnetBitString ackedTransitions,
                          BACnetTimestamp[] eventStamps, BACnetNotifyType notifyType, BACnetBitString eventEnable, int[] priorities ) {
            // Both checks run before any unmanaged allocation, so a bad argument leaks nothing.
            if( eventStamps.Length != 3 ) {
                throw new ArgumentException( "eventStamps" );
            }
            if( priorities.Length != 3 ) {
                throw new ArgumentException( "priorities" );
            }
            // Each stamp is copied as 19 raw bytes, so the three packed stamps take 57 bytes; this
            // must match the native timestamp layout.
            int stampCopySize = 19;
            IntPtr stampsArray = Marshal.AllocHGlobal( 3 * stampCopySize );
            // The address is held as an int, which only holds a full pointer in a 32-bit process.
            int arrayElementPtr = (int)stampsArray;
            byte[] stampData = new byte[stampCopySize];

            for( int i = 0; i < 3; i++ ) {
                // --- copy eventStamps[i] to stampsArray[i]
                Marshal.Copy( eventStamps[i].DataPtr, stampData, 0, stampCopySize );
                // Copying goes through a managed buffer: 19 bytes are read from the source stamp,
                // then written to the next 19-byte slot.
                Marshal.Copy( stampData, 0, (IntPtr)arrayElementPtr, stampCopySize ); // array element
                arrayElementPtr += stampCopySize; // skip to next array element
            }
            // The temporary stamp block is passed by pointer and freed afterwards, so the native
            // init must copy the stamps rather than keep the pointer.
            if( !BACnetInitEventSumm( DataPtr, objectID.DataPtr, eventState, ackedTransitions.DataPtr, stampsArray, notifyType,
                                      eventEnable.DataPtr, priorities ) )
                throw new BACnetAccessException();
            // This line is only reached on success; when the init throws, the block is not freed.
            Marshal.FreeHGlobal( stampsArray );
            stampData = null;
        }

        /// <summary>
        /// The pointer points inside this summary's native block and is only valid while that block
        /// lives.
        /// </summary>
        private IntPtr GetEventTimeStampPtr( int index ) {
            return BACnetGetEventSummStampPtr( DataPtr, index );
        }

        /// <summary>
        /// Returns the priority of this event summary, for the given index 
        /// (0=TO_OFFNORMAL_EVENT, 1=TO_FAULT_EVENT, 2=TO_NORMAL_EVENT). 
        /// Raises an exception if index is not one of the above three values.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int GetPriority( int index ) {
            // Only the upper bound is checked here; a negative index goes straight to the native
            // call.
            if( index >= 3 ) throw new ArgumentOutOfRangeException( "index" );
            return BACnetGetEventSummPriority( DataPtr, index );
        }

        /// <summary>
        /// Sets the priority of this event summary, for the given index 
        /// (0=TO_OFFNORMAL_EVENT, 1=TO_FAULT_EVENT, 2=TO_NORMAL_EVENT). 
        /// Raises an exception if index is not one of the above three values.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="priority"></param>
        public void SetPriority( int index, int priority ) {
            // As in GetPriority, negative indexes are not rejected here.
            if( index >= 3 ) {
                throw new ArgumentOutOfRangeException( "index" );
            }
            // A false result from the native setter is raised as a BACnetAccessException.
            if( !BACnetSetEventSummPriority( DataPtr, index, priority ) )
                throw new BACnetAccessException();
        }
        // --- GetPriority/SetPriority

        /// <summary>
        /// Copies to this BACnetEventSummary all fields from the specified srcEventSummary.
        /// </summary>
        /// <param name="srcEventSummary"></param>
        /// <returns></returns>
        public bool Copy( BACnetEventSummary srcEventSummary ) {
            // The native result is returned as is, without throwing, unlike the field setters.
            return BACnetCopyEventSumm( DataPtr, srcEventSummary.DataPtr );
        }
        #region public properties
        /// <summary>
        /// Returns the size in bytes of the exterior BACNET_EVENT_SUMMARY data structure (used internally).
        /// </summary>
        public override int DataSize => StructSize;
        /// <summary>
        /// The array and its wrappers are cached, but each read re-points them at the current
        /// native stamps, so they stay in sync with the data pointer.
        /// </summary>
        public BACnetTimestamp[] EventTimeStamps {
            get {
                // The first read creates the three-slot cache; later reads reuse it.
                if( eventTimeStamps == null ) {
                    eventTimeStamps = new BACnetTimestamp[3];
                }
                for( int i = 0; i < 3; i++ ) {
                    if( eventTimeStamps[i] == null ) {
                        eventTimeStamps[i] = new BACnetTimestamp( GetEventTimeStampPtr( i ) );
                    }
                    else {
                        eventTimeStamps[i].DataPtr = GetEventTimeStampPtr( i );
                    }
                }
                return eventTimeStamps;
            }
        }
        // --- EventTimeStamps
        private IntPtr ObjectIDPtr => BACnetGetEventSummObjectIDPtr( DataPtr );

        /// <summary>
        /// Gets this BACnetEventSummary's instance of BACNET_OBJECT_ID. This property value 
        /// can be used while this BACnetEventSummary instance is alive.
        /// </summary>
        public BACnetObjectID ObjectID {
            // The cached wrapper is re-pointed on every read rather than rebuilt, so earlier
            // references see the same native object ID.
            get {
                if( objectID == null ) {
                    objectID = new BACnetObjectID( ObjectIDPtr );
                }
                else {
                    objectID.DataPtr = ObjectIDPtr;
                }
                return objectID;
            }
        }   // --- ObjectID
        /// <summary>
        /// Gets/Sets the event state of this event summary.
        /// </summary>
        public BACnetEventState EventState {
            // The state is read live from native memory on every access; nothing is cached.
            get {
                return BACnetGetEventSummState( DataPtr );
            }
            // A failed native set raises an exception instead of being ignored.
            set {
                if( !BACnetSetEventSummState( DataPtr, value ) )
                    throw new BACnetAccessException();
            }
        }
        /// <summary>
        /// Like EventState, the notify type is read and written directly in native memory.
        /// </summary>
        public BACnetNotifyType NotifyType {
            get {
                return BACnetGetEventSummNotifyType( DataPtr );
            }
            set {
                if( !BACnetSetEventSummNotifyType( DataPtr, value ) )
                    throw new BACnetAccessException();
            }
        }
        private IntPtr AckedTransitionsPtr => BACnetGetEventSummAckedTransPtr( DataPtr );

        /// <summary>
        /// Gets this BACnetEventSummary's instance of BACNET_BIT_STRING for acked transitions.
        /// This property value can be used while this BACnetEventSummary instance is alive.
        /// </summary>
        public BACnetBitString AckedTransitions {
            // The wrapper is re-pointed on each read; it aliases native memory and must not
            // outlive this summary.
            get {
                if( ackedTransitions == null ) {
                    ackedTransitions = new BACnetBitString( AckedTransitionsPtr );
                }
                else {
                    ackedTransitions.DataPtr = AckedTransitionsPtr;
                }
                return ackedTransitions;
            }
        }   // --- AckedTransitions
        private IntPtr EventEnablePtr => BACnetGetEventSummEnablePtr( DataPtr );

        /// <summary>
        /// Gets this BACnetEventSummary's instance of BACNET_BIT_STRING for EventEnable.
        /// This property value can be used while this BACnetEventSummary instance is alive.
        /// </summary>
        public BACnetBitString EventEnable {
            // Same caching scheme as AckedTransitions: one wrapper, re-pointed on every read.
            get {
                if( eventEnable == null ) {
                    eventEnable = new BACnetBitString( EventEnablePtr );
                }
                else {
                    eventEnable.DataPtr = EventEnablePtr;
                }
                return eventEnable;
            }
        }   // --- EventEnable
        #endregion public properties

    }   // --- class BACnetEventSummary
}   // --- namespace BACnet.Access.ServiceInfo
