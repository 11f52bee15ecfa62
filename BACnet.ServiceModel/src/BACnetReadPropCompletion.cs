/*
 * Defines the unmanaged callback signature for a read-property completion, marshaled with the
 * library's StdCall convention.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.ServiceModel
{
	[UnmanagedFunctionPointer(BACnetAPI.AssemblyCallingConvention)]
	public delegate void BACnetReadPropCompletion(
		IntPtr transactionHandle,
		IntPtr srcAddrPtr, 
		IntPtr destAddrPtr, 
		BACnetStatus status, 
		IntPtr readInfoPtr,
		IntPtr contentsPtr,
		IntPtr errorPtr);
}
