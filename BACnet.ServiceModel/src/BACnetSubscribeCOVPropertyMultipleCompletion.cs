/*
 * Same shape as BACnetSimpleCompletion plus a trailing subsErrorPtr; every pointer is a raw
 * unmanaged address.
 */
using System;

using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.ServiceModel
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void BACnetSubscribeCOVPropertyMultipleCompletion(IntPtr transactionHandle, IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr errorPtr, IntPtr subsErrorPtr);
}
