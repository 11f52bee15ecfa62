/*
 * Wraps a native BACnet client API so managed code can open a client customer handle, register
 * data points and event notifications on it, and receive the results as .NET events. Each
 * registration first installs, once per opened customer, a static native callback, then passes a
 * GCHandle to the caller's userArg as the native user argument. When native code calls back, the
 * static callback procedures recover that userArg, convert the native contents or error into
 * Lannonex types, and raise the static ClientValue or ClientEvent events. OpenClientCustomer must
 * come first, because its handle is what every later register, unregister and close call takes.
 * Device list retrieval and cancelling a pending confirmed request are also passed through to the
 * same API.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;
using Lannonex.Data.ServiceInfo;

using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;


namespace BACnet.ServiceModel.Advanced
{
    /// <summary>
    /// Wraps the advanced client API. The per-customer callbacks are registered lazily on the first
    /// data point or event registration.
    /// </summary>
    public class BACnetAdvancedHandler
    {


        /// <summary>
        /// The two flags follow only the customer most recently opened by this instance. They are
        /// not keyed by handle, so a register call that passes a different handle after a flag is
        /// set skips registering the callback on that handle.
        /// </summary>
        private bool clientDataValueCallbackRegistered;
        private bool clientEventCallbackRegistered;

        public BACnetAdvancedHandler()
        {
            clientDataValueCallbackRegistered = false;
            clientEventCallbackRegistered = false;
        }

        /// <summary>
        /// Opening a customer clears both flags, so the callbacks are registered again for the new
        /// handle.
        /// </summary>
        public IntPtr OpenClientCustomer(bool reportOnlyOnValueChanges)
        {
            clientDataValueCallbackRegistered = false;
            clientEventCallbackRegistered = false;
            // The bool is turned into the byte the native call takes: true gives 1 and false gives
            // 0.
            return BACnetAdvancedClientAPI.BACnetOpenClientCustomer(reportOnlyOnValueChanges ? (byte) 1 : (byte) 0);
        }

        /// <summary>
        /// Closing leaves both flags as they are. Only OpenClientCustomer resets them.
        /// </summary>
        public BACnetStatus CloseClientCustomer(IntPtr customerHandle)
        {
            return BACnetAdvancedClientAPI.BACnetCloseClientCustomer(customerHandle);
        }

        private BACnetStatus registerClientDataValueCallback(IntPtr customerHandle)
        {
            // The static delegate field is passed instead of a method group, so the delegate
            // native code holds stays rooted for the life of the process.
            return BACnetAdvancedClientAPI.BACnetRegisterClientDataValueCallback(customerHandle,
                CallbackClientValue);
        }

        private BACnetStatus registerClientEventCallback(IntPtr customerHandle)
        {
            return BACnetAdvancedClientAPI.BACnetRegisterClientEventNotificationCallback(customerHandle,
                CallbackClientEvent);
        }

        /// <summary>
        /// Registers one property of one object on a device. It makes sure the value callback is
        /// installed first, then hands native code a GCHandle to userArg, which comes back as
        /// userArgPtr in CallbackProcClientValue. The returned status is the native registration
        /// result; the values themselves arrive later through ClientValue.
        /// </summary>
        public BACnetStatus RegisterClientDataPoint(IntPtr customerHandle,
            int devInstNum,
            BACnetObjectID objId,
            BACnetPropertyID propertyId,
            int arrayIndex,
            bool subscribe,
            uint resubscribeInterval,
            bool poll,
            uint pollInterval,
            uint pollClockAlignedIntervalOffset,
            object userArg)
        {
            BACnetStatus st = BACnetStatus.BACNET_STATUS_SUCCESS;
            // The data value callback is registered once per opened customer. If registration
            // fails, the flag stays false and the next call retries.
            if (!clientDataValueCallbackRegistered)
            {
                st = registerClientDataValueCallback(customerHandle);
                if (st != BACnetStatus.BACNET_STATUS_SUCCESS)
                {
                    return st;
                }
                clientDataValueCallbackRegistered = true;
            }
            // The GCHandle keeps userArg reachable while native code holds it. It is never freed
            // here, including on unregister or when the registration fails.
            GCHandle handle = GCHandle.Alloc(userArg);
            // Bools become bytes here, so subscribe = true and poll = false are passed as 1 and 0.
            // The handle is cast to IntPtr and is cast back to a GCHandle in the callback.
            st = BACnetAdvancedClientAPI.BACnetRegisterClientDataPoint(customerHandle,
                devInstNum,
                objId.DataPtr,
                propertyId,
                arrayIndex,
                subscribe ? (byte) 1 : (byte) 0,
                resubscribeInterval,
                poll ? (byte) 1 : (byte) 0,
                pollInterval,
                pollClockAlignedIntervalOffset,
                1,
                (IntPtr) handle);
            return st;
        }

        /// <summary>
        /// A data point is identified by device, object, property and array index alone; no user
        /// argument is passed when unregistering.
        /// </summary>
        public BACnetStatus UnregisterClientDataPoint(IntPtr customerHandle,
            int devInstNum,
            BACnetObjectID objId,
            BACnetPropertyID propertyId,
            int arrayIndex,
            bool clockAlignedPolling,
            bool forceUnsubscribe)
        {
            return BACnetAdvancedClientAPI.BACnetUnregisterClientDataPoint(
                customerHandle,
                devInstNum,
                objId.DataPtr,
                propertyId,
                arrayIndex,
                clockAlignedPolling ? (byte) 1 : (byte) 0,
                forceUnsubscribe ? (byte) 1 : (byte) 0);
        }

        /// <summary>
        /// Static, so the only per-registration context it gets is userArgPtr. The matching handler
        /// instance is not available here.
        /// </summary>
        private static void CallbackProcClientValue(
            int devInstNum,
            IntPtr objectIDPtr,
            BACnetPropertyID propertyID,
            int index,
            IntPtr contentsPtr,
            BACnetStatus status,
            IntPtr errorPtr,
            byte valuePolled,
            IntPtr userArgPtr)
        {
            object userArg = null;
            // A zero pointer leaves userArg null. Otherwise the pointer is cast back to a
            // GCHandle, which needs it to be a value produced by the (IntPtr) cast of an allocated
            // handle.
            if (userArgPtr != IntPtr.Zero)
            {
                GCHandle userHandle = (GCHandle) userArgPtr;
                userArg = userHandle.Target;
            }

            // objId is decoded before status is checked, so the event args carry it even when the
            // status is an error.
            LannonexObjectIdentifier objId = (new BACnetObjectID(objectIDPtr)).ToLannonexObjectIdentifier();

            LannonexType value = null;
            LannonexError error = new LannonexError();
            // On success, Error remains an empty LannonexError. On failure, Value stays null.
            if (status == BACnetStatus.BACNET_STATUS_SUCCESS)
            {
                // contentsPtr is read only when the status is success.
                BACnetPropContents contents = new BACnetPropContents(contentsPtr);
                // If the conversion fails, Value is left as whatever TryGetLannonexValue assigns.
                contents.TryGetLannonexValue(propertyID, index, out value, objId.Type);
            }
            else
            {
                // errorPtr is read only on a non-success status.
                BACnetError bacError = new BACnetError(errorPtr);
                error = bacError.ToLannonexError();
            }

            // valuePolled is passed on as the raw native byte, without turning it into a bool.
            BACnetCallbackClientValueEventArgs args = new BACnetCallbackClientValueEventArgs(devInstNum,
                objId,
                propertyID,
                index,
                value,
                status,
                error,
                valuePolled,
                userArg);

            // The static events are raised with a null sender, so subscribers use UserArg to tell
            // sources apart.
            ClientValue?.Invoke(null, args);
        }

        /// <summary>
        /// Registers for event notifications of one notification class on one device. It installs
        /// the event callback once per customer, then passes a GCHandle to userArg that
        /// CallbackProcClientEvent turns back into an object.
        /// </summary>
        public BACnetStatus RegisterClientEventNotification(IntPtr customerHandle,
            int devInstNum,
            int notifClass,
            object userArg)
        {
            BACnetStatus st = BACnetStatus.BACNET_STATUS_SUCCESS;
            // Registered once per customer in the same way as the data value callback.
            if (!clientEventCallbackRegistered)
            {
                st = registerClientEventCallback(customerHandle);
                if (st != BACnetStatus.BACNET_STATUS_SUCCESS)
                {
                    return st;
                }
                clientEventCallbackRegistered = true;
            }
            GCHandle handle = GCHandle.Alloc(userArg);
            // The user argument handle is the last argument. Like the data point handle, it is not
            // freed here.
            st = BACnetAdvancedClientAPI.BACnetRegisterClientEventNotification(customerHandle,
                devInstNum,
                notifClass,
                IntPtr.Zero, 
                IntPtr.Zero, 
                IntPtr.Zero, 
                IntPtr.Zero,
                0,
                (IntPtr) handle);
            return st;
        }

        /// <summary>
        /// A registration is matched by device instance and notification class only.
        /// </summary>
        public BACnetStatus UnregisterClientEventNotification(IntPtr customerHandle,
            int devInstNum,
            int notifClass)
        {
            return BACnetAdvancedClientAPI.BACnetUnregisterClientEventNotification(customerHandle, devInstNum, notifClass);
        }

        /// <summary>
        /// Follows the same path as CallbackProcClientValue: recover userArg, convert either the
        /// notification or the error depending on status, then raise the static event.
        /// </summary>
        private static void CallbackProcClientEvent(
            int devInstNum,
            int notifClass,
            IntPtr eventNotifInfoPtr,
            BACnetStatus status,
            IntPtr errorPtr,
            IntPtr userArgPtr)
        {
            object userArg = null;
            if (userArgPtr != IntPtr.Zero)
            {
                GCHandle userHandle = (GCHandle) userArgPtr;
                userArg = userHandle.Target;
            }

            LannonexEventNotifInfo notifInfo = null;
            LannonexError error = new LannonexError();

            // On success, notifInfo is converted; otherwise it stays null and Error holds the
            // converted error.
            if (status == BACnetStatus.BACNET_STATUS_SUCCESS)
            {
                // eventNotifInfoPtr is only wrapped and converted when the status is success.
                BACnetEventNotifInfo bacNotifInfo = new BACnetEventNotifInfo(eventNotifInfoPtr);
                notifInfo = bacNotifInfo.ToLannonexEventNotifInfo();
            }
            else
            {
                // On failure, the Lannonex error is built from the native error at errorPtr.
                BACnetError bacError = new BACnetError(errorPtr);
                error = bacError.ToLannonexError();
            }

            BACnetCallbackClientEventEventArgs args = new BACnetCallbackClientEventEventArgs(
                devInstNum,
                notifClass,
                notifInfo,
                status,
                error,
                userArg);

            // ClientEvent is raised with a null sender, just as ClientValue is.
            ClientEvent?.Invoke(null, args);
        }

        /// <summary>
        /// Starts a device discovery over the given network and instance range, with the progress
        /// delegate held in a static field. The returned status is that of starting the request;
        /// progress would come through CallbackProcDeviceListProgress.
        /// </summary>
        public BACnetStatus RetrieveListOfNetworkDevices(
            ushort networkNumber,
            uint instanceStart,
            uint instanceEnd,
            byte maxActions,
            bool readObjectList,
            bool readObjectName,
            bool readObjectDescription,
            bool readObjectTagInfo,
            bool readObjectProfileInfo,
            BACnetAPDUProperties apduProperties,
            IntPtr transactionHandle
            )
        {
            // The request object is not disposed after the call.
            BACnetDeviceListRequest request = new BACnetDeviceListRequest(networkNumber, instanceStart, instanceEnd,
                maxActions, readObjectList, readObjectName, readObjectDescription, readObjectTagInfo,
                readObjectProfileInfo);
            return BACnetAdvancedClientAPI.BACnetRetrieveListOfNetworkDevices(request.DataPtr,
                CallbackDeviceListProgress, apduProperties.DataPtr, transactionHandle);
        }

        /// <summary>
        /// Progress callbacks are accepted and ignored, so no device list results reach managed
        /// code.
        /// </summary>
        private static void CallbackProcDeviceListProgress(
            IntPtr transactionHandle,
            BACnetStatus status,
            IntPtr errorPtr,
            IntPtr deviceDiscoveryInfoPtr,
            uint devicesFound,
            uint devicesProcessed,
            byte procedureFinished)
        {
        }

        /// <summary>
        /// Static because it needs only the transaction handle, not a customer or handler instance.
        /// </summary>
        public static BACnetStatus CancelPendingConfirmedRequest(IntPtr transactionHandle)
        {
            return BACnetAdvancedClientAPI.BACnetCancelPendingConfirmedRequest(transactionHandle);
        }

        /// <summary>
        /// These static events are shared by every handler instance, so each subscriber receives
        /// callbacks from all customers and registrations.
        /// </summary>
        public static event EventHandler<BACnetCallbackClientValueEventArgs> ClientValue;
        public static event EventHandler<BACnetCallbackClientEventEventArgs> ClientEvent;
        /// <summary>
        /// Held in static fields so the delegates passed to native code are never collected.
        /// </summary>
        private static BACnetAdvancedClientAPI.BACnetClientValueCallback CallbackClientValue = CallbackProcClientValue;
        private static BACnetAdvancedClientAPI.BACnetClientEventCallback CallbackClientEvent = CallbackProcClientEvent;
        private static BACnetAdvancedClientAPI.BACnetDeviceListProgressCallback CallbackDeviceListProgress = CallbackProcDeviceListProgress;
    }

    /// <summary>
    /// Carries one data value callback to subscribers. Every property is set only in the
    /// constructor, so the args cannot change once raised.
    /// </summary>
    public class BACnetCallbackClientValueEventArgs : EventArgs
    {

        public BACnetCallbackClientValueEventArgs(
            int devInstNum,
            LannonexObjectIdentifier objectId,
            BACnetPropertyID propertyID,
            int index,
            LannonexType value,
            BACnetStatus status,
            LannonexError error,
            byte valuePolled,
            object userArg
            )
        {
            this.DevInstNum = devInstNum;
            this.ObjectId = objectId;
            this.PropertyId = propertyID;
            this.Index = index;
            // Value is null when Status is not success, and Error holds the converted native
            // error.
            this.Value = value;
            this.Status = status;
            this.Error = error;
            this.ValuePolled = valuePolled;
            this.UserArg = userArg;
        }

        public int DevInstNum { get; private set; }
        public LannonexObjectIdentifier ObjectId { get; private set; }
        public BACnetPropertyID PropertyId { get; private set; }
        public int Index { get; private set; }
        public LannonexType Value { get; private set; }
        public BACnetStatus Status { get; private set; }
        public LannonexError Error { get; private set; }
        /// <summary>
        /// ValuePolled is the native byte unchanged.
        /// </summary>
        public byte ValuePolled { get; private set; }
        public object UserArg { get; private set; }
    }

    /// <summary>
    /// Carries one event notification callback to subscribers. Like the value args, it is filled
    /// only in its constructor.
    /// </summary>
    public class BACnetCallbackClientEventEventArgs : EventArgs
    {
        public BACnetCallbackClientEventEventArgs(int devInstNum, int notifClass, LannonexEventNotifInfo eventNotifInfo,
            BACnetStatus status, LannonexError error, object userArg)
        {
            DevInstNum = devInstNum;
            NotifClass = notifClass;
            // EventNotifInfo is null unless Status is success.
            EventNotifInfo = eventNotifInfo;
            Status = status;
            Error = error;
            UserArg = userArg;
        }

        public int DevInstNum { get; private set; }
        public int NotifClass { get; private set; }
        public LannonexEventNotifInfo EventNotifInfo { get; private set; }
        public BACnetStatus Status { get; private set; }
        public LannonexError Error { get; private set; }
        public object UserArg { get; private set; }
    }
}
