using System;
using System.Runtime.InteropServices;

using Lannonex;
using BACnet;
using BACnet.Access;
using BACnet.Types;
using BACnet.Access.Event;

using Lannonex.Data.ServiceInfo;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Represents a BACnet event notification.
    /// </summary>
    /// <remarks>
    /// This class encapsulates the <code>BACnetEventInfo</code>
    ///  native structure.
    ///  </remarks>
    public sealed class BACnetEventNotifInfo : BACnetData
    {
        /// <summary>
        /// Size of the native struct for marshalling.
        /// </summary>
        public const int StructSize = 38;

        /// <summary>
        /// Child wrappers are cached to avoid allocating on every read; each points into this
        /// structure's native memory and does not own it.
        /// </summary>
        private BACnetObjectID initDevice;
        private BACnetObjectID initObject;

        private BACnetString messageText;

        /// <summary>
        /// Mandatory and conditional wrappers are re-pointed on each access, so a stale cached
        /// pointer is never returned.
        /// </summary>
        private BACnetENMandatory mandatoryParams;
        private BACnetENConditional conditionalParams;

        #region DllImports

        /// <summary>
        /// All native calls here return a one-byte status, where zero means failure.
        /// </summary>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitEventInfo(
            IntPtr pInfo,
            IntPtr initDevice, IntPtr initObject,
            IntPtr pMandatoryParams);

        //--------------- InitializationDevice property ---------------

        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCopyEventInfoInitDevice(
            IntPtr pInfo, IntPtr pInitDevice);

        //--------------- InitializationObject property ---------------

        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCopyEventInfoInitObject(
            IntPtr pInfo, IntPtr pInitObject);

        /// <summary>
        /// The clone setters are declared, but only the mandatory and conditional ones are used by
        /// the property setters in this file.
        /// </summary>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCloneEventInfoMessageText(
            IntPtr pInfo, IntPtr lpszText);

        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCloneEventInfoMandParams(
            IntPtr pInfo, IntPtr pMandatoryParams);

        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCloneEventInfoCondParams(
            IntPtr pInfo, IntPtr pConditionalParams);

        /// <summary>
        /// Used by CloneFrom to make a full copy of the source structure into this instance's
        /// memory.
        /// </summary>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCloneEventInfo(
            IntPtr pInfo, IntPtr pSrcInfo);

        /// <summary>
        /// The pointer getters return addresses inside pInfo, so they are valid only while this
        /// structure's memory is alive.
        /// </summary>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetEventInfoInitDevicePtr(
            IntPtr pInfo);

        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetEventInfoInitObjectPtr(
            IntPtr pInfo);

        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetEventInfoMessageTextPtr(IntPtr pInfo);

        /// <summary>
        /// The mandatory part is always treated as present; no null check is made on this pointer.
        /// </summary>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetEventInfoMandParamsPtr(IntPtr pInfo);

        /// <summary>
        /// Returns a zero pointer when the notification has no conditional part, and
        /// HasConditionalParams relies on that.
        /// </summary>
        [DllImport("bacaccess.dll",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetEventInfoCondParamsPtr(IntPtr pInfo);

        #endregion // DllImports

        /// <summary>
        /// Constructs a new uninitialized object.
        /// </summary>
        public BACnetEventNotifInfo() :
            base(StructSize, Flags.Nothing) { }

        /// <summary>
        /// Constructs a new instance, using an existing unmanaged memory block.
        /// <para/> The memory block will not be freed
        /// by the instance's destructor.
        /// </summary>
        /// <param name="eventNotifInfoPtr">
        /// Pointer to an existing BACnetEventInfo structure.
        /// </param>
        public BACnetEventNotifInfo(IntPtr eventNotifInfoPtr)
            : base(eventNotifInfoPtr, Flags.Nothing) { }

        /// <summary>
        /// Constructs a new event notification object,
        /// based on a given event notification.
        /// <para/> The given structure is cloned.
        /// </summary>
        /// <param name="eventNotifInfo">
        /// Event notification to clone.
        /// </param>
        public BACnetEventNotifInfo(BACnetEventNotifInfo eventNotifInfo)
            : base(StructSize, Flags.Nothing)
        {
            // The memory is allocated by the base constructor before the clone fills it.
            CloneFrom(eventNotifInfo);
        }

        /// <summary>
        /// Constructs a new event notification object,
        /// calling Init function.
        /// </summary>
        /// <param name="initDevice">
        /// Initiating device object ID.
        /// </param>
        /// <param name="initObject">
        /// Initiating object object ID.
        /// </param>
        /// <param name="mandatoryParams">
        /// Event notification mandatory params.
        /// </param>
        public BACnetEventNotifInfo(
            BACnetObjectID initDevice, BACnetObjectID initObject, BACnetENMandatory mandatoryParams)
            : base(StructSize, Flags.Nothing)
        {
            // Init throws BACnetAccessException on failure, so construction fails rather than
            // leaving a half-initialized object.
            Init(initDevice, initObject, mandatoryParams);
        }

        /// <summary>
        /// Creates a Lannonex event notification info instance from this instance.
        /// </summary>
        /// <returns>
        /// A <code>LannonexEventNotifInfo</code> instance.
        /// </returns>
        public LannonexEventNotifInfo ToLannonexEventNotifInfo()
        {
            // The to-state argument falls back to 0 when the conditional part is absent, because
            // ConditionalParams would throw in that case.
            var lannonexInst = new LannonexEventNotifInfo(
                MandatoryParams.ProcessID,
                InitDevice.ToLannonexObjectIdentifier(),
                InitObject.ToLannonexObjectIdentifier(),
                MandatoryParams.TimeStamp.ToLannonexSvcTimestamp(),
                MandatoryParams.NotifClass,
                MandatoryParams.Priority,
                MandatoryParams.EventType,
                MessageText.GetString(),
                MandatoryParams.NotifyType,
                HasConditionalParams ?
                    ConditionalParams.ToState : 0);

            // fill in conditional values unless notify type is "ack"
            if (MandatoryParams.NotifyType != BACnetNotifyType.AckNotification)
            {
                // Checked again inside the non-ack branch, since a notification other than ack may
                // still lack conditional params.
                if (HasConditionalParams)
                {
                    lannonexInst.AckRequired = ConditionalParams.AckRequired;
                    lannonexInst.FromState = ConditionalParams.FromState;
                    // Read once into a local so that each later access does not go back to native
                    // memory and re-point the wrapper.
                    var cnParams = ConditionalParams.Values;

                    Lannonex.Data.LannonexType lannonexNotifValue;

                    // The variant tag picks the conversion; any event type without a case gets a
                    // LannonexNotImplemented placeholder instead of throwing.
                    switch (cnParams.Tag)
                    {
                        case BACnetEventType.ChangeOfState:
                            lannonexNotifValue = cnParams.ToLannonexEventNotifParamsChangeOfState();
                            break;
                        case BACnetEventType.CommandFailure:
                            lannonexNotifValue = cnParams.ToLannonexENPCommandFailure();
                            break;
                        case BACnetEventType.OutOfRange:
                            lannonexNotifValue = cnParams.ToLannonexENPOutOfRange();
                            break;
                        case BACnetEventType.FloatingLimit:
                            lannonexNotifValue = cnParams.ToLannonexENPFloatingLimit();
                            break;
                        case BACnetEventType.BufferReady:
                            lannonexNotifValue = cnParams.ToLannonexEventNotifParamsBufferReady();
                            break;
                        case BACnetEventType.CHANGE_OF_RELIABILITY:
                            lannonexNotifValue = cnParams.ToLannonexEventNotifParamsChangeOfReliability();
                            break;
                        default:
                            lannonexNotifValue = new Lannonex.Data.LannonexNotImplemented();
                            break;
                    }

                    // Not set for ack notifications or when conditional params are absent, so
                    // EventValues then keeps its default in the Lannonex instance.
                    lannonexInst.EventValues = lannonexNotifValue;
                }
            }

            return lannonexInst;
        }

        /// <summary>
        /// Initializes this BACnet event notification object.
        /// </summary>
        /// <param name="initDevice">
        /// Initiating device object ID.
        /// </param>
        /// <param name="initObject">
        /// Initiating object object ID.
        /// </param>
        /// <param name="mandatoryParams">
        /// Event notification params.
        /// </param>
        public void Init(BACnetObjectID initDevice, BACnetObjectID initObject, BACnetENMandatory mandatoryParams)
        {
            if (BACnetInitEventInfo(
                this.DataPtr,
                initDevice.DataPtr, initObject.DataPtr,
                mandatoryParams.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Clones a source notification of the same type.
        /// </summary>
        /// <param name="srcInfo">
        /// Source notification to copy.
        /// </param>
        public void CloneFrom(BACnetEventNotifInfo srcInfo)
        {
            // Replaces this instance's contents; the source keeps its own memory.
            if (BACnetCloneEventInfo(this.DataPtr, srcInfo.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Gets the size of the underlying memory block.
        /// </summary>
        public override int DataSize
        {
            get { return StructSize; }
        }

        /// <summary>
        /// Gets a pointer to the initializing device.
        /// </summary>
        public IntPtr InitDevicePtr
        {
            get
            {
                // Public raw pointer into this structure; it must not be used after the
                // structure's memory is released.
                return BACnetGetEventInfoInitDevicePtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the object ID of the initiating device.
        /// </summary>
        public BACnetObjectID InitDevice
        {
            get
            {
                if (initDevice == null)
                    initDevice = new BACnetObjectID(InitDevicePtr);
                else
                    initDevice.DataPtr = InitDevicePtr;
                return initDevice;
            }
        }

        /// <summary>
        /// Gets a pointer to the initializing object.
        /// </summary>
        public IntPtr InitObjectPtr
        {
            get
            {
                return BACnetGetEventInfoInitObjectPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the object ID of the initiating object.
        /// </summary>
        public BACnetObjectID InitObject
        {
            get
            {
                if (initObject == null)
                    initObject = new BACnetObjectID(InitObjectPtr);
                else
                    initObject.DataPtr = InitObjectPtr;
                return initObject;
            }
        }

        /// <summary>
        /// Gets a pointer to the mandatory notification params,
        /// or clones the given params into this instance.
        /// <para/> Setting throws <see cref="BACnetAccessException"/> if the params could not be cloned.
        /// </summary>
        private IntPtr MandatoryParamsPtr
        {
            get
            {
                return BACnetGetEventInfoMandParamsPtr(this.DataPtr);
            }
            set
            {
                // The given params are cloned into the structure, so the caller keeps ownership of
                // the source memory.
                if (BACnetCloneEventInfoMandParams(this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the notification parameters.
        /// </summary>
        public BACnetENMandatory MandatoryParams
        {
            get
            {
                if (mandatoryParams == null)
                    mandatoryParams = new BACnetENMandatory(MandatoryParamsPtr);
                else
                    mandatoryParams.DataPtr = MandatoryParamsPtr;
                return mandatoryParams;
            }
        }

        /// <summary>
        /// Gets whether there are conditional notification params.
        /// </summary>
        public bool HasConditionalParams
        {
            get
            {
                // Presence is inferred from a null pointer returned by the native side, not from a
                // flag.
                return !(ConditionalParamsPtr == IntPtr.Zero);
            }
        }

        /// <summary>
        /// Gets a pointer to the conditional notification params.
        /// </summary>
        private IntPtr ConditionalParamsPtr
        {
            get
            {
                return BACnetGetEventInfoCondParamsPtr(this.DataPtr);
            }
            set
            {
                // Cloned, not referenced, like the mandatory params.
                if (BACnetCloneEventInfoCondParams(this.DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the conditional (optional) event notification params.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown if there are no conditional notification params to return.
        /// </exception>
        public BACnetENConditional ConditionalParams
        {
            get
            {
                // Guarded before creating the wrapper so that it never wraps a zero pointer.
                if (!HasConditionalParams)
                {
                    throw new InvalidOperationException(
                        "conditional params (optional) not available");
                }
                if (conditionalParams == null)
                    conditionalParams =
                        new BACnetENConditional(ConditionalParamsPtr);
                else
                    conditionalParams.DataPtr = ConditionalParamsPtr;

                return conditionalParams;
            }
        }

        /// <summary>
        /// Gets a pointer to the message text.
        /// </summary>
        private IntPtr MessageTextPtr
        {
            get
            {
                return BACnetGetEventInfoMessageTextPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the message text.
        /// </summary>
        public BACnetString MessageText
        {
            get
            {
                // The returned BACnetString is shared and re-pointed on each access, so callers
                // should copy the text, for example with GetString, if they need to keep it.
                if (messageText == null)
                    messageText = new BACnetString(MessageTextPtr);
                else
                    messageText.DataPtr = MessageTextPtr;

                return messageText;
            }
        }
    }
}
