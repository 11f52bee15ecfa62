/*
 * Declares the native BACnet library entry points for closing the stack, registering hooks and
 * property callbacks, completing service transactions and tuning the device address binding cache.
 * It also declares the delegate shapes the native side calls back through. Each BACnetSetHook and
 * BACnetSetCallback overload pairs a type code with one delegate shape, and the completion calls
 * take the transaction handle that a hook received.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.ServiceModel 
{
	/// <summary>
	/// The numbers are passed to native code as int, so they must match the library's values; Read
	/// is 0 and Write is 1.
	/// </summary>
	internal enum BACnetCallbackType: int
	{
		Read = 0,
		Write,
	}

	/// <summary>
	/// These values cross into native code as int, so each must match the library exactly; service
	/// hooks run from 0 to 48 without gaps, and the event groups start at 512.
	/// </summary>
	internal enum BACnetHookType : int
	{
		AckAlarm = 0,
		ConfCOVNotification = 1,
		ConfEventNotification = 2,
		GetAlarmSummary = 3,
		GetEnrollmentSummary = 4,
		SubscribeCOV = 5,
		ReadFile = 6,
		WriteFile = 7,
		AddElement = 8,
		RemoveElement = 9,
		CreateObject = 10,
		DeleteObject = 11,
		ReadProp = 12,
		ReadPropConditional = 13,
		ReadPropMultiple = 14,
		WriteProp = 15,
		WritePropMultiple = 16,
		DCC = 17,
		ConfPrivateTransfer = 18,
		ConfTextMessage = 19,
		ReinitDev = 20,
		VTOpen = 21,
		VTClose = 22,
		VTData = 23,
		Authenticate = 24,
		RequestKey = 25,
		ReadRange = 26,
		LifeSafetyOperation = 27,
		SubscribeCOVProperty = 28,
		GetEventInformation = 29,
		SubscribeCOVPropertyMultiple = 30,
		ConfCOVNotificationMultiple = 31,
		ConfAuditNotification = 32,
		AuditLogQuery = 33,
		IAm = 34,
		IHave = 35,
		UnconfCOVNotification = 36,
		UnconfEventNotification = 37,
		UnconfPrivateTransfer = 38,
		UnconfTextMessage = 39,
		TimeSync = 40,
		WhoHas = 41,
		WhoIs = 42,
		UTCTimeSync = 43,
		WriteGroup = 44,
		UnconfCOVNotificationMultiple = 45,
		UnconfAuditNotification = 46,
		WhoAmI = 47,
		YouAre = 48,
		NetworkEvents = 512,
		IntrinsicEvents = 513,
		ChangeOfValueEvents = 514,
		AuditEvents = 515,
	}

	internal static class BACnetCommonAPI
	{
		#region BACnet Common API
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetClose(); 

		/// <summary>
		/// Marshaling does not keep hookProc alive, so the caller must hold a reference to the
		/// delegate for as long as it stays registered, or the garbage collector may free it while
		/// native code can still call it.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSetHook(BACnetHookType hookType, BACnetHook hookProc); 

		/// <summary>
		/// Same native entry point, but marshals a BACnetNetworkHook, whose first argument is a
		/// port id byte instead of a transaction handle.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSetHook(BACnetHookType hookType, BACnetNetworkHook hookProc); 

		/// <summary>
		/// The same lifetime rule applies to both callbackProc and releaseProc.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSetCallback(BACnetCallbackType callbackType, 
			BACnetReadCallback callbackProc, 
			BACnetCallbackRelease releaseProc);

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSetCallback(BACnetCallbackType callbackType, 
			BACnetWriteCallback callbackProc, 
			BACnetCallbackRelease releaseProc);

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern void BACnetFreeStackAllocatedMemory(IntPtr memoryPtr); 

		/// <summary>
		/// Each completion call below takes a transactionHandle passed to a BACnetHook and reports
		/// one outcome for it.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSrvcErrorCbCompletion(IntPtr transactionHandle, BACnetErrorClass errClass, BACnetErrorCode errCode); 

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSrvcAbortCbCompletion(IntPtr transactionHandle, BACnetAbortReason abortReason); 

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSrvcRejectCbCompletion(IntPtr transactionHandle, BACnetRejectReason rejectReason); 

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSrvcResponseCbCompletion(IntPtr transactionHandle); 

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSrvcIgnoreCbCompletion(IntPtr transactionHandle); 

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetCreateObjectErrorCbCompletion( 
			IntPtr transactionHandle, 
			BACnetErrorClass errClass, 
			BACnetErrorCode errCode,
			UInt32 firstFailed);

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetCreateObjectResponseCbCompletion(
			IntPtr transactionHandle, 
			IntPtr objectIDPtr);

		/// <summary>
		/// Boolean options are passed as Byte rather than bool, so give 0 or 1 explicitly.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSetDeviceAddressBindingsCacheOptions (
			UInt32 refreshIamCache,
			UInt32 whoIsInterval,
			UInt32 whoIsRetries,
			UInt32 whoIsMaxPending,
			Byte prefillCache,
			Byte allowUnicastIams,
			Byte allowBroadcastIams,
			Byte bUseGlobalBcastWhoIs);

		/// <summary>
		/// contentsPtr is a buffer the caller supplies; bOnlyResolved is a Byte flag like those
		/// above.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetGetDeviceAddressBindingList(
			IntPtr contentsPtr, 
			Int32 index, 
			UInt32 count, 
			Byte bOnlyResolved);

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetStackControl(IntPtr stackCtrlMessagePtr);
		#endregion

		public delegate void BACnetCallbackRelease(IntPtr propertyContentsPtr);

		#region Hook functions
		/// <summary>
		/// None of these delegates has an UnmanagedFunctionPointer attribute, so they use the
		/// platform default convention, which on Windows is StdCall and matches
		/// AssemblyCallingConvention. Each pointer argument is raw unmanaged memory that the
		/// handler must marshal itself.
		/// </summary>
		public delegate BACnetHookStatus BACnetHook (
			IntPtr hTransaction, 
			IntPtr srcAddrPtr, 
			IntPtr destAddrPtr, 
			IntPtr serviceInfoPtr);
		
		public delegate BACnetHookStatus BACnetNetworkHook (
			Byte sourceNetworkPortId,
			IntPtr srcAddrPtr, 
			IntPtr destAddrPtr, 
			IntPtr serviceInfoPtr);
		#endregion // Hook functions

		#region Callback delegates
		/*
		 * Callback delegates
		 */
		public delegate BACnetCallbackStatus BACnetReadCallback (
			IntPtr objectHandle, 
			int deviceInstNumber,
			IntPtr objectIDPtr, 
			BACnetPropertyID propertyID, 
			int index, 
			IntPtr propertyContentsPtr, 
			IntPtr userPtr);

		/// <summary>
		/// Differs from the read shape only by the Byte bInternalCall placed before the contents
		/// pointer; the argument order must match the native prototype.
		/// </summary>
		public delegate BACnetCallbackStatus BACnetWriteCallback (
			IntPtr objectHandle, 
			int deviceInstNumber,
			IntPtr objectIDPtr, 
			BACnetPropertyID propertyID, 
			int index, 
			Byte bInternalCall, 
			IntPtr propertyContentsPtr, 
			IntPtr userPtr);

		#endregion // Callback delegates
	}
}
