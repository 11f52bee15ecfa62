/*
 * Declares the server-side bacapi.dll entry points: initialization, device communication control
 * values, object and name lookup, property access rights and read/write callback flags, property
 * retrieval, storage and prioritized writes, object construction and destruction, database dumps
 * and unconfirmed COV notifications. Several operations come in pairs: one addresses an object by
 * instance number plus an object-identifier pointer, and a ByHandle twin takes the handle from
 * BACnetGetObjectHandle instead. Structured arguments are raw IntPtr values, so callers allocate
 * and lay out the unmanaged memory themselves and own it.
 */
using System;

using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.ServiceModel
{
    public static class BACnetServerAPI
    {
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetServerInit(IntPtr initPtr, IntPtr reservedPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetSetDccValue(int instNumber, BACnetDCCValue value);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetGetDccValue(int instNumber, IntPtr valuePtr);

        /// <summary>
        /// The result is marshaled as a single raw byte rather than a bool, so it has to be tested
        /// against zero; the same holds for BACnetDoesObjectNameExist below.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetDoesObjectExist(int instNumber, IntPtr objIDPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetDoesObjectNameExist(int instNumber, IntPtr namePtr);

        /// <summary>
        /// The returned handle stands in for the instance-number and object-identifier pair in
        /// every ByHandle method below, and BACnetGetObjectIdentifierFromHandle maps it back.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetObjectHandle(int instNumber, IntPtr objIDPtr);

        /// <summary>
        /// Both out pointers must address writable unmanaged memory sized for the native types,
        /// because the results are written through them.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetGetObjectIdentifierFromHandle(IntPtr handleToObject, IntPtr deviceInstNumberPtr, IntPtr objectIdPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetIsPropertyWriteable(int instNumber, IntPtr objIDPtr, BACnetPropertyID ePropertyID);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetSetPropertyAccessRight(int instNumber, IntPtr objIDPtr, BACnetPropertyID propertyID, BACnetAccess accessRight);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetGetPropertyCallbackAttachment(int instNumber, IntPtr objectIdPtr, BACnetPropertyID propertyID, IntPtr writeCallbackAttachedPtr, IntPtr readCallbackAttachedPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetGetPropertyCallbackAttachmentByHandle(IntPtr handleToObject, BACnetPropertyID propertyID, IntPtr writeCallbackAttachedPtr, IntPtr readCallbackAttachedPtr);

        /// <summary>
        /// Here the two attachment flags go in as single bytes, whereas the Get variants return
        /// them through caller-supplied pointers.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetSetPropertyCallbackAttachment(int instNumber, IntPtr objectIdPtr, BACnetPropertyID propertyID, byte writeCallbackAttached, byte readCallbackAttached);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetSetPropertyCallbackAttachmentByHandle(IntPtr handleToObject, BACnetPropertyID propertyID, byte writeCallbackAttached, byte readCallbackAttached);

        /// <summary>
        /// Réception d'une propriété.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetRetrievePropertyInstance(int instNumber, IntPtr objIDPtr, BACnetPropertyID propertyID, int index, IntPtr valuePtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetRetrievePropertyInstanceByHandle(IntPtr objectHandle, BACnetPropertyID propertyID, int index, IntPtr valuePtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetStorePropertyInstance(int instNumber, IntPtr objIDPtr, BACnetPropertyID propertyID, int index, IntPtr valuePtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetStorePropertyInstanceByHandle(IntPtr objectHandle, BACnetPropertyID propertyID, int index, IntPtr valuePtr);

        /// <summary>
        /// Unlike BACnetStorePropertyInstance, this call adds a priority argument and pointers for
        /// a value source and an error record.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetWritePropertyInstance(int instNumber, IntPtr objIDPtr, BACnetPropertyID propertyID, int index, int priority, IntPtr valuePtr, IntPtr valueSrcPtr, IntPtr errorPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetWritePropertyInstanceByHandle(IntPtr objectHandle, BACnetPropertyID propertyID, int index, int priority, IntPtr valuePtr, IntPtr valueSrcPtr, IntPtr errorPtr);

        /// <summary>
        /// This stores a bare pointer with the handle for BACnetGetUserDataFromObjectHandle. If it
        /// refers to a pinned or GCHandle-held managed object, that object must stay alive for as
        /// long as the association exists.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void BACnetAttachUserDataToObjectHandle(IntPtr objectHandle, IntPtr userDataPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetUserDataFromObjectHandle(IntPtr objectHandle);

        /// <summary>
        /// propCount tells native code how many entries propListPtr holds, so the two must agree.
        /// The last three byte arguments are one-byte flags.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetConstructObject(int instNumber, IntPtr objIDPtr, IntPtr propListPtr, uint propCount, IntPtr errorPtr, IntPtr firstFailedIdxPtr, byte supportUnsolicitedCOV, byte functionInStackEnabled, byte hideObjectToOutside);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetDestroyObject(int instNumber, IntPtr objIDPtr);

        /// <summary>
        /// Unlike the client callbacks, this delegate declares StdCall explicitly. It must stay
        /// referenced for as long as BACnetDumpDeviceDatabase may invoke it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate byte BACnetDumpDeviceDatabaseCallback(IntPtr databaseInfoPtr, IntPtr userPtr);

        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetDumpDeviceDatabase(int instNumber, IntPtr objIDPtr, BACnetDumpDeviceDatabaseCallback callback, IntPtr userPtr, byte getValuesAsCStructures);

        /// <summary>
        /// This call takes only pointers, with no instance number or handle, so the source and
        /// destination addresses and the COV block fully describe the notification.
        /// </summary>
        [DllImport("bacapi.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetStatus BACnetUnconfCOVNotification(IntPtr sourceAddressPtr, IntPtr destinationAddressPtr, IntPtr covInfoPtr);
    }
}
