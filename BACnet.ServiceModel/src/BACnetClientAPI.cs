/*
 * Declares the client side of a native BACnet stack as platform-invoke entry points, all bound to
 * the library and calling convention named by BACnetAPI.AssemblyName and
 * BACnetAPI.AssemblyCallingConvention, and all returning a BACnetStatus. Arguments are raw IntPtr
 * values, so callers build, pass and free the unmanaged address, request and result structures
 * themselves. BACnetClientInit, BACnetWhoIs, BACnetIam, BACnetIAmEx, BACnetIHaveEx, BACnetWhoHas,
 * BACnetSendNetworkManagementMessage and the two time synchronization calls take no completion
 * delegate. The other calls take a completion delegate, an APDU parameter pointer, a transaction
 * handle and an error output pointer, and some of them also take result output pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Net.Sockets;

using Lannonex.Data;
using BACnet.Access;
using BACnet.Types;

namespace BACnet.ServiceModel
{
    #region BACNet Client API
	/// <summary>
	/// No DllImport here names an EntryPoint, so each method name is the exact export looked up in
	/// the native library. Renaming a method, or changing its letter case, breaks the binding, and
	/// the failure shows up only at the method's first call, because platform-invoke resolves
	/// exports lazily.
	/// </summary>
	static class BACnetClientAPI
	{
        #region Global Client API Function Prototypes
		/// <summary>
		/// Every other client call depends on the stack having been started here first.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetClientInit(IntPtr initPtr, IntPtr reservedPtr); 

		/// <summary>
		/// Unlike BACnetIAmEx, this form takes the device instance number directly and a single
		/// address pointer, with no separate source address, information structure or APDU
		/// parameters.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetIam(int devInstNum, IntPtr addressPtr); 

		/// <summary>
		/// The announcement content is passed through IAmInfoPtr, and apduParamsPtr is accepted
		/// even though there is no completion delegate, so the returned BACnetStatus is the only
		/// result the call gives.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetIAmEx (
			IntPtr sourceAddrPtr,
			IntPtr destAddPtr, 
			IntPtr IAmInfoPtr,
			IntPtr apduParamsPtr); 

		/// <summary>
		/// This has the same argument layout as BACnetIAmEx, with IHaveInfoPtr in place of the I-Am
		/// information pointer.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetIHaveEx (
			IntPtr sourceAddrPtr,
			IntPtr destAddPtr, 
			IntPtr IHaveInfoPtr,
			IntPtr apduParamsPtr); 
			
		/// <summary>
		/// filterMin and filterMax bound the device instance numbers that are asked to answer.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetWhoIs(IntPtr sourceAddrPtr, IntPtr destAddrPtr, int filterMin, int filterMax);

		/// <summary>
		/// Sends a network layer message (a BVLL or NPDU network message); answers come back through
		/// the network event hook.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSendNetworkManagementMessage(IntPtr sourceAddrPtr, IntPtr destAddrPtr, IntPtr networkManagementMessagePtr);
        #endregion

        #region Client Cooperation API Function Prototypes
        /// <summary>
        /// This takes the same device instance range as BACnetWhoIs, plus objectSpecPtr, which
        /// points at the unmanaged description of the object being looked for.
        /// </summary>
        [DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetWhoHas(IntPtr sourceAddrPtr, IntPtr destAddrPtr, int filterMin, int filterMax, IntPtr objectSpecPtr); 

		/// <summary>
		/// Both time synchronization declarations share one signature and differ only in the export
		/// they bind to. Neither has a completion delegate.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetTimeSynchronization (
			IntPtr sourceAddrPtr,			/* pointer to BACnetAddressStruct containing the source device address. Module will automatically
												fill this address in with socket information in structure pointed to by initPtr if
												sourceAddr.net = 0, sourceAddr.len = 0 at the time this service is called */
			IntPtr addressPtr,			/* pointer to BACnetAddressStruct containing the destination device address, in parameter only */  
			IntPtr dateTimePtr);			/* pointer to BACnetDateTimeStruct containing date/time values to synchronize,
												in parameter only */

		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetUTCTimeSynchronization (
			IntPtr sourceAddrPtr,			/* pointer to BACnetAddressStruct containing the source device address. Module will automatically
												fill this address in with socket information in structure pointed to by initPtr if
												sourceAddr.net = 0, sourceAddr.len = 0 at the time this service is called */
			IntPtr addressPtr,			/* pointer to BACnetAddressStruct containing the destination device address, in parameter only */  
			IntPtr dateTimePtr);			/* pointer to BACnetDateTimeStruct containing date/time values to synchronize,
												in parameter only */
        #endregion

        #region Client Dynamic Object Management API
        [DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
        public static extern BACnetStatus BACnetCreateObject (
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr, 
			IntPtr createObjInfoPtr,
			BACnetCreateObjectCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr objectIDPtr,
			IntPtr errorPtr,
			IntPtr firstFailedPtr); 

        /// <summary>
        /// This uses the BACnetSimpleCompletion shape, so besides the status only errorPtr is
        /// offered for output. BACnetCreateObject, by contrast, also has objectIDPtr and
        /// firstFailedPtr outputs.
        /// </summary>
        [DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
        public static extern BACnetStatus BACnetDeleteObject (
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr, 
			IntPtr objectIDPtr,
			BACnetSimpleCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr errorPtr); 
        #endregion

        #region Client Miscellaneous API
        /// <summary>
        /// dccParamsPtr carries the device communication control request. The outcome comes only
        /// through BACnetSimpleCompletion and errorPtr.
        /// </summary>
        [DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetDeviceCommControl(IntPtr sourceAddrPtr, 
			IntPtr destAddrPtr, 
			IntPtr dccParamsPtr,
			BACnetSimpleCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr errorPtr);

		/// <summary>
		/// This has the same layout as BACnetDeviceCommControl, with pServiceInfo holding the
		/// reinitialize request.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetReinitializeDevice(
            IntPtr sourceAddrPtr,
            IntPtr destAddrPtr,
			IntPtr pServiceInfo,
			BACnetSimpleCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr errorPtr); 

		/// <summary>
		/// This uses BACnetAnyResultCompletion. pInfoBuffer is an output buffer for the returned
		/// event information and is separate from pError.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetGetEventInfo(
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr,
			IntPtr pServiceInfo,
			BACnetAnyResultCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr pInfoBuffer,
			IntPtr pError); 
        #endregion

        #region Alarm and Event Client API

		/// <summary>
		/// pAckAlarmParams carries the acknowledgment. As with the other simple-completion calls,
		/// errorPtr is the only output pointer.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetAcknowledgeAlarm(
            IntPtr sourceAddrPtr,
            IntPtr destAddrPtr,
            IntPtr pAckAlarmParams,
            BACnetSimpleCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr errorPtr); 

		/// <summary>
		/// No request structure sits between the addresses and the completion. alarmInfoPtr is the
		/// output for the returned summary.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetGetAlarmSummary(
            IntPtr sourceAddrPtr,
            IntPtr destAddrPtr,
			BACnetAnyResultCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr alarmInfoPtr,
			IntPtr pError); 

		/// <summary>
		/// This has the same shape as BACnetGetAlarmSummary, plus pFilter ahead of the completion.
		/// enrlInfoPtr is the output for the returned summary.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetGetEnrollmentSummary(
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr,
			IntPtr pFilter,
			BACnetAnyResultCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr enrlInfoPtr,
			IntPtr pError); 

        #endregion

        #region File Access API

		/// <summary>
		/// This uses BACnetChangeListCompletion and has two output pointers, errorPtr and
		/// firstFailedPtr, so a failure can be reported together with the element where it
		/// occurred.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetAddListElement(
            IntPtr sourceAddrPtr,
            IntPtr destAddrPtr,
            IntPtr pAddInfo,
            BACnetChangeListCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr errorPtr,
			IntPtr firstFailedPtr); 

		/// <summary>
		/// This shares BACnetAddListElement's signature, including the parameter name pAddInfo,
		/// which here points at the remove request.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)] 
		public static extern BACnetStatus BACnetRemoveListElement(
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr,
			IntPtr pAddInfo,
			BACnetChangeListCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr errorPtr,
			IntPtr firstFailedPtr); 

		/// <summary>
		/// readInfoPtr describes the file access. resultPtr is caller-allocated unmanaged memory
		/// that the caller later reads back with Marshal.PtrToStructure, because the marshaller
		/// copies nothing back through an IntPtr argument.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetReadFile(
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr,
			IntPtr readInfoPtr,
			BACnetAnyResultCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr resultPtr,
			IntPtr errorPtr); 

		/// <summary>
		/// This mirrors BACnetReadFile's signature, with writeInfoPtr in place of readInfoPtr.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetWriteFile(
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr,
			IntPtr writeInfoPtr,
			BACnetAnyResultCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr resultPtr,
			IntPtr errorPtr); 
        #endregion

        #region Property Access API
        /// <summary>
        /// The readCompletion delegate has to stay alive until it is called, since the stack keeps
        /// only a raw function pointer.
        /// </summary>
        [DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetReadProperty (
			IntPtr sourceAddrPtr, 
			IntPtr destAddrPtr, 
			IntPtr readInfoPtr,
			BACnetReadPropCompletion readCompletion, 
			IntPtr apduParamsPtr, 
			IntPtr transactionHandle, 
			IntPtr contentsPtr,
			IntPtr errorPtr);

		/// <summary>
		/// rpmInfoPtr lists the objects and properties to read. readAccessResultPtr is the output
		/// for the returned access results and is kept apart from the call-level errorPtr.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetReadPropertyMultiple(
			IntPtr sourceAddrPtr, 
			IntPtr destAddrPtr, 
			IntPtr rpmInfoPtr, 
			BACnetAnyResultCompletion completion, 
			IntPtr apduParamsPtr, 
			IntPtr transactionHandle, 
			IntPtr readAccessResultPtr,
			IntPtr errorPtr); 

		/// <summary>
		/// This has the same shape as BACnetReadPropertyMultiple, with readRangeInfoPtr as the
		/// request and readRangeResultPtr as the output.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetReadRange(
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr,
			IntPtr readRangeInfoPtr,
			BACnetAnyResultCompletion completion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle, 
			IntPtr readRangeResultPtr, 
			IntPtr errorPtr);

		/// <summary>
		/// This takes a BACnetSimpleCompletion, so the outcome of the subscription request is
		/// reported only through the status, the completion and errorPtr.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSubscribeCOV (
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr,
			IntPtr subscribeCOVInfoPtr,
			BACnetSimpleCompletion subscribeCOVCompletion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle,
			IntPtr errorPtr);

		/// <summary>
		/// This has the same layout as BACnetSubscribeCOV, with subscribeCOVPInfoPtr carrying a
		/// single-property subscription request.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSubscribeCOVProperty (
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr,
			IntPtr subscribeCOVPInfoPtr,
			BACnetSimpleCompletion subscribeCOVPCompletion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle,
			IntPtr errorPtr);

		/// <summary>
		/// subsError is a separate output pointer from errorPtr.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention=BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetSubscribeCOVPropertyMultiple (
			IntPtr sourceAddrPtr,
			IntPtr destAddrPtr,
			IntPtr subscribeCOVPMulInfoPtr,
			BACnetSubscribeCOVPropertyMultipleCompletion subscribeCOVPMulCompletion,
			IntPtr apduParamsPtr,
			IntPtr transactionHandle,
			IntPtr errorPtr,
			IntPtr subsError);

		/// <summary>
		/// writeInfoPtr holds the write request. The outcome comes only through the simple
		/// completion and errorPtr, with no result buffer.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetWriteProperty (
			IntPtr sourceAddrPtr, 
			IntPtr destAddrPtr, 
			IntPtr writeInfoPtr,
			BACnetSimpleCompletion writeCompletion, 
			IntPtr apduParamsPtr, 
			IntPtr transactionHandle,
			IntPtr errorPtr);

		/// <summary>
		/// firstFailedPtr receives the position of the first write that failed.
		/// </summary>
		[DllImport(BACnetAPI.AssemblyName, CallingConvention = BACnetAPI.AssemblyCallingConvention)]
		public static extern BACnetStatus BACnetWritePropertyMultiple(
			IntPtr sourceAddrPtr, 
			IntPtr destAddrPtr, 
			IntPtr serviceInfoPtr,
			BACnetWritePropertyMultipleCompletion completion, 
			IntPtr apduParamsPtr, 
			IntPtr transactionHandle,
			IntPtr errorPtr,
			IntPtr firstFailedPtr); 

        #endregion
	}
    #endregion
}
