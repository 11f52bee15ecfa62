using System;
using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.ServiceModel
{
	/// <summary>
	/// The first four parameters follow the same order as in the other completion delegates.
	/// </summary>
	[UnmanagedFunctionPointer(BACnetAPI.AssemblyCallingConvention)]
    public delegate void BACnetChangeListCompletion (
        IntPtr transactionHandle,
		IntPtr srcAddrPtr,			/* BACnetAddressStruct containing the address of the source device. */
		IntPtr destAddrPtr,		    /* BACnetAddressStruct containing the address of the destination device. */
		BACnetStatus status,		/* Completion status of the service */
		IntPtr errorPtr,
		IntPtr firstFailedPtr);

	[UnmanagedFunctionPointer(BACnetAPI.AssemblyCallingConvention)]
	public delegate void BACnetCreateObjectCompletion( 
		IntPtr transactionHandle,
		IntPtr srcAddrPtr,
		IntPtr destAddrPtr,
		BACnetStatus status,
		IntPtr objectIDPtr,
		IntPtr errorPtr,
		IntPtr firstFailedPtr);

	/// <summary>
	/// resultPtr is only meaningful when status reports success; otherwise errorPtr is used.
	/// </summary>
	[UnmanagedFunctionPointer(BACnetAPI.AssemblyCallingConvention)]
	internal delegate void BACnetAnyResultCompletion( 
		IntPtr transactionHandle,
		IntPtr srcAddrPtr,			/* BACnetAddressStruct containing the address of the source device. */
		IntPtr destAddrPtr,		/* BACnetAddressStruct containing the address of the destination device. */
		BACnetStatus status,		/* Completion status of the service */
		IntPtr resultPtr,		/* Pointer to result structure or data */
		IntPtr errorPtr);	/* Pointer to BACnetServiceErrorStruct or BACnetRejectReason */
}
