/*
 * StdCall callback shape for native code: transaction handle, two address pointers, status and
 * error pointer.
 */
using System;

using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.ServiceModel
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void BACnetSimpleCompletion(IntPtr transactionHandle, IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr errorPtr);
}
