/*
 * Declares the bacapi.dll entry points and callback signatures for client-side data-point and
 * event subscriptions, plus device-list retrieval. BACnetOpenClientCustomer yields a customer
 * handle, which is the first argument of every register and unregister call here and is finally
 * given to BACnetCloseClientCustomer. Registering a callback and registering a data point or
 * notification class are separate calls. Device-list retrieval instead reports through its own
 * progress callback and takes a transaction-handle pointer, the same kind of argument
 * BACnetCancelPendingConfirmedRequest takes.
 */
using System;

using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.ServiceModel.Advanced
{
    internal static class BACnetAdvancedClientAPI
    {
        /// <summary>
        /// The returned handle is opaque: it goes unchanged into the customerHandle parameters
        /// below, and it comes back as a raw IntPtr rather than a BACnetStatus.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr BACnetOpenClientCustomer(byte reportOnlyOnValueChanges);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetCloseClientCustomer(IntPtr customerHandle);

        /// <summary>
        /// This delegate has no UnmanagedFunctionPointer attribute, so marshaling uses the platform
        /// default convention. objectIDPtr, propertyContentsPtr, errorPtr and userPtr arrive as raw
        /// unmanaged addresses that must be read through Marshal.
        /// </summary>
        public delegate void BACnetClientValueCallback(int deviceInstNumber, IntPtr objectIDPtr, BACnetPropertyID propertyID, int index, IntPtr propertyContentsPtr, BACnetStatus status, IntPtr errorPtr, byte valuePolled, IntPtr userPtr);

        /// <summary>
        /// If native code keeps the callback pointer after this call, the delegate instance must
        /// stay referenced from managed code that long; otherwise the garbage collector can free it
        /// while native code still calls it.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetRegisterClientDataValueCallback(IntPtr customerHandle, BACnetClientValueCallback callback);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetRegisterClientDataPoint(IntPtr customerHandle, int devInstNum, IntPtr objIdPtr, BACnetPropertyID propertyId, int arrayIndex, byte subscribe, uint resubscribeInterval, byte poll, uint pollInterval, uint pollClockAlignedIntervalOffset, int subscribeMode, IntPtr userArgPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetUnregisterClientDataPoint(IntPtr customerHandle, int devInstNum, IntPtr objIdPtr, BACnetPropertyID propertyId, int arrayIndex, byte clockAlignedPolling, byte forceUnsubscribe);

        public delegate void BACnetClientEventCallback(int deviceInstNumber, int notifClass, IntPtr eventNotifInfoPtr, BACnetStatus status, IntPtr errorPtr, IntPtr userPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetRegisterClientEventNotificationCallback(IntPtr customerHandle, BACnetClientEventCallback callback);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetRegisterClientEventNotification(IntPtr customerHandle, int devInstNum, int notifClass, IntPtr validTransitionsPtr, IntPtr validDaysPtr, IntPtr fromTimePtr, IntPtr toTimePtr, int subscribeMode, IntPtr userArgPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetUnregisterClientEventNotification(IntPtr customerHandle, int devInstNum, int notifClass);

        public delegate void BACnetDeviceListProgressCallback(IntPtr transactionHandle, BACnetStatus status, IntPtr errorPtr, IntPtr eventDeviceInfoPtr, uint devicesFound, uint devicesProcessed, byte procedureFinished);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetRetrieveListOfNetworkDevices(IntPtr deviceListRequestPtr, BACnetDeviceListProgressCallback callback, IntPtr apduParamsPtr, IntPtr transactionHandlePtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetCancelPendingConfirmedRequest(IntPtr transactionHandlePtr);
    }
}
