/*
 * Connects .NET code to a native BACnet stack, which calls back through static delegates for
 * incoming service requests, network messages and local property reads and writes. StartClient or
 * StartServer initialises the stack, sets the shared trace source and local device, and then
 * registers every hook and callback through setupHooksAndCallbacks. Each hook wraps the native
 * pointers in a disposable context and raises the matching public event. For confirmed requests it
 * turns the handler's outcome (an error set on the event args, an exception, or a missing
 * subscriber) into a response, error, reject or abort completion. Close unregisters the hooks
 * before it shuts the stack down, so no callback reaches a half-closed session.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;
using Lannonex.Data;
using System.Collections.Generic;
using BACnet.ServiceModel.Advanced;
using BACnet.ServiceModel.Requests;

namespace BACnet.ServiceModel
{
    /// <summary>
    /// All state is static, so one process holds at most one session at a time, and every event
    /// below is shared by all subscribers in that process.
    /// </summary>
    public static class BACnetSession
    {
        #region Public Hooks
        /// <summary>
        /// If nobody subscribes, HookProcWhoIs returns UNHANDLED to the stack instead of OK; it is
        /// the only hook that does this.
        /// </summary>
        public static event EventHandler<BACnetHookEventArgs<BACnetWhoIsInfo>> WhoIs;
        public static event EventHandler<BACnetHookEventArgs<BACnetWhoHasInfo>> WhoHas;
        /// <summary>
        /// Raised only while UseAdvancedMethods is false; in advanced mode the hook returns
        /// UNHANDLED before any event args are built.
        /// </summary>
        public static event EventHandler<BACnetHookEventArgs<BACnetCOVNotifInfo>> COVNotification;
        public static event EventHandler<BACnetHookEventArgs<BACnetCOVNotifMulInfo>> COVMultipleNotification;
        public static event EventHandler<BACnetHookEventArgs<BACnetEventNotifInfo>> EventNotification;
        public static event EventHandler<BACnetHookEventArgs<BACnetIAmInfo>> IAm;
        public static event EventHandler<BACnetHookEventArgs<BACnetIHaveInfo>> IHave;
        public static event EventHandler<BACnetNetworkHookEventArgs<BACnetNetworkManagementMessage>> NetworkEvent;
        /// <summary>
        /// Returns the identifier of the created object; a null return counts as a failure unless
        /// the handler already set an error on the event args.
        /// </summary>
        public delegate BACnetObjectID CreateObjectEventHandler<TEventArgs>(object sender, TEventArgs e);
        /// <summary>
        /// With several subscribers, C# multicast invocation returns only the last subscriber's
        /// result, and that is the one sent back to the requester.
        /// </summary>
        public static event CreateObjectEventHandler<BACnetHookEventArgs<BACnetCreateObjectInfo>> CreateObject;
        /// <summary>
        /// Without a subscriber, every delete request is answered with
        /// Object/DynamicCreationNotSupported.
        /// </summary>
        public static event EventHandler<BACnetHookEventArgs<BACnetObjectID>> DeleteObject;
        /// <summary>
        /// Subscribers fill in the property contents and may change Status; whatever Status the
        /// args hold after the event is the value returned to the stack.
        /// </summary>
        public static event EventHandler<BACnetCallbackEventArgs> PropertyRead;
        public static event EventHandler<BACnetCallbackEventArgs> PropertyWrite;
        #endregion Public Hooks

        #region Hooks and Callbacks       
        // Keep a static reference to each of the delegate objects
        private static BACnetCommonAPI.BACnetHook COVNotificationHook = new BACnetCommonAPI.BACnetHook(HookProcCOVNotification);
        private static BACnetCommonAPI.BACnetHook COVMultipleNotificationHook = new BACnetCommonAPI.BACnetHook(HookProcCOVMultipleNotification);
        private static BACnetCommonAPI.BACnetHook EventNotifHook = new BACnetCommonAPI.BACnetHook(HookProcEventNotif);
        private static BACnetCommonAPI.BACnetHook IAmHook = new BACnetCommonAPI.BACnetHook(HookProcIAm);
        private static BACnetCommonAPI.BACnetHook IHaveHook = new BACnetCommonAPI.BACnetHook(HookProcIHave);
        private static BACnetCommonAPI.BACnetHook WhoIsHook = new BACnetCommonAPI.BACnetHook(HookProcWhoIs);
        private static BACnetCommonAPI.BACnetHook WhoHasHook = new BACnetCommonAPI.BACnetHook(HookProcWhoHas);
        private static BACnetCommonAPI.BACnetNetworkHook NetworkEventHook = new BACnetCommonAPI.BACnetNetworkHook(HookProcNetworkEvent);
        private static BACnetCommonAPI.BACnetHook CreateObjectHook = new BACnetCommonAPI.BACnetHook(HookProcCreateObject);
        private static BACnetCommonAPI.BACnetHook DeleteObjectHook = new BACnetCommonAPI.BACnetHook(HookProcDeleteObject);

        /// <summary>
        /// These delegates sit in static fields, like the hook delegates above, so they stay
        /// reachable for as long as the native stack holds their function pointers; a delegate
        /// freed by the garbage collector would leave the stack calling a dangling pointer.
        /// </summary>
        private static BACnetCommonAPI.BACnetReadCallback CallbackRead = new BACnetCommonAPI.BACnetReadCallback(CallbackProcRead);
        private static BACnetCommonAPI.BACnetWriteCallback CallbackWrite = new BACnetCommonAPI.BACnetWriteCallback(CallbackProcWrite);
        private static BACnetCommonAPI.BACnetCallbackRelease CallbackRelease = new BACnetCommonAPI.BACnetCallbackRelease(CallbackProcRelease);

        /// <summary>
        /// Pairs a stack hook type with the delegate to register for it; one delegate can serve
        /// several types, such as the confirmed and the unconfirmed form of a notification.
        /// </summary>
        private struct HookDef
        {
            public BACnetHookType type;
            public BACnetCommonAPI.BACnetHook hook;

            public HookDef(BACnetHookType type, BACnetCommonAPI.BACnetHook hook)
            {
                this.type = type;
                this.hook = hook;
            }
        }

        /// <summary>
        /// Kept separate from HookDef because network hooks use a different delegate signature,
        /// with a port id and no transaction handle.
        /// </summary>
        private struct NetworkHookDef
        {
            public BACnetHookType type;
            public BACnetCommonAPI.BACnetNetworkHook networkHook;

            public NetworkHookDef(BACnetHookType type, BACnetCommonAPI.BACnetNetworkHook networkHook)
            {
                this.type = type;
                this.networkHook = networkHook;
            }
        }

        /// <summary>
        /// Static field initializers run in textual order, so this table must stay below the hook
        /// delegate fields; if it moved above them it would capture null delegates and register
        /// nothing.
        /// </summary>
        private static HookDef[] hookDefs = new HookDef[]
            {
                new HookDef(BACnetHookType.ConfCOVNotification,COVNotificationHook),
                new HookDef(BACnetHookType.UnconfCOVNotification,COVNotificationHook),
                new HookDef(BACnetHookType.ConfEventNotification,EventNotifHook),
                new HookDef(BACnetHookType.UnconfEventNotification,EventNotifHook),
                new HookDef(BACnetHookType.IAm,IAmHook),
                new HookDef(BACnetHookType.IHave,IHaveHook),
                new HookDef(BACnetHookType.WhoIs,WhoIsHook),
                new HookDef(BACnetHookType.WhoHas,WhoHasHook),
                new HookDef(BACnetHookType.CreateObject,CreateObjectHook),
                new HookDef(BACnetHookType.DeleteObject,DeleteObjectHook),
                new HookDef(BACnetHookType.ConfCOVNotificationMultiple,COVMultipleNotificationHook),
                new HookDef(BACnetHookType.UnconfCOVNotificationMultiple,COVMultipleNotificationHook)
            };

        /// <summary>
        /// Registered in a separate loop of setupHooksAndCallbacks because of its different
        /// delegate type.
        /// </summary>
        private static NetworkHookDef[] networkHookDefs = new NetworkHookDef[]
        {
            new NetworkHookDef(BACnetHookType.NetworkEvents,NetworkEventHook)
        };

        /// <summary>
        /// The setter replaces the lock object, so code that locks on SyncRoot must release the
        /// same reference it read.
        /// </summary>
        private static object syncRoot = new object();
        public static object SyncRoot
        {
            get { return syncRoot; }
            set { syncRoot = value; }
        }

        /// <summary>
        /// Maps the error's Tag onto the matching native completion, e.g. Tag Error with
        /// Services/Other calls BACnetSrvcErrorCbCompletion(handle, Services, Other). For an
        /// invalid handle nothing is sent and Good is returned.
        /// </summary>
        private static BACnetStatus SendServiceFailure(IntPtr transactionHandle, LannonexError error)
        {
            if (transactionHandle != BACnetHandle.InvalidHandle)
            {
                switch (error.Tag)
                {
                    case BACnetFailureType.Abort:
                        return BACnetCommonAPI.BACnetSrvcAbortCbCompletion(transactionHandle, error.AbortReason);
                    case BACnetFailureType.Reject:
                        return BACnetCommonAPI.BACnetSrvcRejectCbCompletion(transactionHandle, error.RejectReason);
                    case BACnetFailureType.Error:
                        return BACnetCommonAPI.BACnetSrvcErrorCbCompletion(transactionHandle, error.ErrorClass, error.ErrorCode);
                    default:
                        // Only Abort, Reject and Error tags are accepted; any other tag throws,
                        // and the exception escapes into the calling hook.
                        throw new ArgumentOutOfRangeException(String.Format("invalid error.Tag:{0}", error.Tag));
                }
            }
            return BACnetStatus.Good;
        }

        /// <summary>
        /// Wraps the raw arguments from the stack in event args, raises PropertyRead and hands the
        /// resulting Status back. Nothing here catches exceptions, so an exception from a handler
        /// propagates out of this callback.
        /// </summary>
        private static BACnetCallbackStatus CallbackProcRead(
            IntPtr objectHandle,
            int deviceInstNumber,
            IntPtr objectIDPtr,
            BACnetPropertyID propertyID,
            int index,
            IntPtr contentsPtr,
            IntPtr userPtr)
        {
            BACnetCallbackEventArgs eventArgs = new BACnetCallbackEventArgs(objectHandle, deviceInstNumber,
                objectIDPtr, propertyID, index, contentsPtr, userPtr);

            if (BACnetSession.PropertyRead != null)
            {
                // Handler might set status code to BACnetCallbackStatus.ABORT
                BACnetSession.PropertyRead(null, eventArgs);
            }
            // With no subscriber, this is the Status the event args were constructed with.
            return eventArgs.Status;
        }

        /// <summary>
        /// The stack calls this after it has finished with contents delivered by the read callback.
        /// The buffer is freed with Marshal.FreeHGlobal, so read handlers must allocate BufferPtr
        /// with Marshal.AllocHGlobal or leave it zero.
        /// </summary>
        private static void CallbackProcRelease(IntPtr contentsPtr)
        {
            BACnetPropContents propContents = new BACnetPropContents(contentsPtr);
            if (propContents.BufferPtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(propContents.BufferPtr);
            }
        }

        /// <summary>
        /// Same flow as CallbackProcRead, but the stack registers no release callback for writes,
        /// so nothing frees contents afterwards from this class.
        /// </summary>
        private static BACnetCallbackStatus CallbackProcWrite(
            IntPtr objectHandle,
            int deviceInstNumber,
            IntPtr objectIDPtr,
            BACnetPropertyID propertyID,
            int index,
            byte bInternalCall,
            IntPtr contentsPtr,
            IntPtr userPtr)
        {
            // Handler might set status code to BACnetCallbackStatus.ABORT
            Convert.ToBoolean(bInternalCall);
            BACnetCallbackEventArgs eventArgs = new BACnetCallbackEventArgs(objectHandle, deviceInstNumber,
                objectIDPtr, propertyID, index, contentsPtr, userPtr);

            if (BACnetSession.PropertyWrite != null)
            {
                BACnetSession.PropertyWrite(null, eventArgs);
            }
            return eventArgs.Status;
        }

        /// <summary>
        /// Returns OK whether or not anyone subscribes. A handler exception is traced and
        /// swallowed, and no response is sent from here.
        /// </summary>
        private static BACnetHookStatus HookProcWhoHas(
            IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr serviceInfoPtr)
        {
            // The using block disposes the context as soon as the handler returns, so handlers
            // should copy anything they need instead of keeping the context or its info.
            using (BACnetHookContext<BACnetWhoHasInfo> context = new BACnetHookContext<BACnetWhoHasInfo>(srcAddrPtr, destAddrPtr, transactionHandle, new BACnetWhoHasInfo(serviceInfoPtr)))
            {
                if (BACnetSession.WhoHas != null)
                {
                    try
                    {
                        BACnetHookEventArgs<BACnetWhoHasInfo> eventArgs = new BACnetHookEventArgs<BACnetWhoHasInfo>(context);
                        BACnetSession.WhoHas(null, eventArgs);
                    }
                    catch (Exception ex)
                    {
                        // Trace throws InvalidOperationException when no trace source is set;
                        // hooks are only registered after a Start method has set one.
                        BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInWhoHasHook, ex.Message);
                    }
                }
            }
            return BACnetHookStatus.OK;
        }  // HookProcWhoHas

        /// <summary>
        /// Unlike the other announcement hooks, the return value depends on whether a subscriber
        /// exists: OK with one, UNHANDLED without.
        /// </summary>
        private static BACnetHookStatus HookProcWhoIs(
            IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr serviceInfoPtr)
        {
            using (BACnetHookContext<BACnetWhoIsInfo> context = new BACnetHookContext<BACnetWhoIsInfo>(srcAddrPtr, destAddrPtr, transactionHandle, new BACnetWhoIsInfo(serviceInfoPtr)))
            {
                if (BACnetSession.WhoIs != null)
                {
                    try
                    {
                        BACnetHookEventArgs<BACnetWhoIsInfo> eventArgs = new BACnetHookEventArgs<BACnetWhoIsInfo>(context);
                        BACnetSession.WhoIs(null, eventArgs);
                    }
                    catch (Exception ex)
                    {
                        BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInWhoIsHook, ex.Message);
                    }

                    return BACnetHookStatus.OK;
                }
                else
                {
                    return BACnetHookStatus.UNHANDLED;
                }
            }
        }  // HookProcWhoIs

        /// <summary>
        /// Fire-and-forget: the handler runs, exceptions are traced, and OK is returned without any
        /// completion call.
        /// </summary>
        private static BACnetHookStatus HookProcIAm(
            IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr serviceInfoPtr)
        {
            using (BACnetHookContext<BACnetIAmInfo> context = new BACnetHookContext<BACnetIAmInfo>(srcAddrPtr, destAddrPtr, transactionHandle, new BACnetIAmInfo(serviceInfoPtr)))
            {
                if (BACnetSession.IAm != null)
                {
                    try
                    {
                        BACnetSession.IAm(null, new BACnetHookEventArgs<BACnetIAmInfo>(context));
                    }
                    catch (Exception ex)
                    {
                        BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInIAmHook, ex.Message);
                    }
                }
            }
            return BACnetHookStatus.OK;
        }  // HookProcIAm

        /// <summary>
        /// Network management messages carry a source port id instead of a transaction handle, so
        /// no response or failure can be sent; the hook only raises NetworkEvent.
        /// </summary>
        private static BACnetHookStatus HookProcNetworkEvent(
            byte sourceNetworkPortId,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr networkManagementMessagePtr)
        {
            using (BACnetNetworkHookContext<BACnetNetworkManagementMessage> context = new BACnetNetworkHookContext<BACnetNetworkManagementMessage>(sourceNetworkPortId, srcAddrPtr, destAddrPtr, new BACnetNetworkManagementMessage(networkManagementMessagePtr)))
            {
                if (BACnetSession.NetworkEvent != null)
                {
                    try
                    {
                        BACnetSession.NetworkEvent(null, new BACnetNetworkHookEventArgs<BACnetNetworkManagementMessage>(context));
                    }
                    catch (Exception ex)
                    {
                        BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInNetworkEventHook, ex.Message);
                    }
                }
            }

            return BACnetHookStatus.OK;
        }  // HookProcNetworkEvent

       /// <summary>
       /// Same pattern as HookProcIAm: raise the event, trace any exception, return OK.
       /// </summary>
       private static BACnetHookStatus HookProcIHave(
            IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr serviceInfoPtr)
        {
            using (BACnetHookContext<BACnetIHaveInfo> context = new BACnetHookContext<BACnetIHaveInfo>(srcAddrPtr, destAddrPtr, transactionHandle, new BACnetIHaveInfo(serviceInfoPtr)))
            {
                if (BACnetSession.IHave != null)
                {
                    try
                    {
                        BACnetSession.IHave(null, new BACnetHookEventArgs<BACnetIHaveInfo>(context));
                    }
                    catch (Exception ex)
                    {
                        BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInIHaveHook, ex.Message);
                    }
                }
            }
            return BACnetHookStatus.OK;
        }  // HookProcIHave

        /// <summary>
        /// The counter is incremented first, then the advanced-mode check runs. Otherwise the event
        /// is raised and, for a confirmed request only, a completion is sent. Example: a confirmed
        /// notification with no subscriber sets Abort OTHER, so SendServiceFailure calls
        /// BACnetSrvcAbortCbCompletion. A handler that throws produces an Error Services/Other
        /// instead.
        /// </summary>
        private static BACnetHookStatus HookProcCOVNotification(
            IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr serviceInfoPtr)
        {
            using (BACnetHookContext<BACnetCOVNotifInfo> context = new BACnetHookContext<BACnetCOVNotifInfo>(srcAddrPtr, destAddrPtr, transactionHandle, new BACnetCOVNotifInfo(serviceInfoPtr)))
            {
                // Statistics are optional; leaving BACnetStatistics null skips all counting.
                if (BACnetStatistics != null)
                {
                    BACnetStatistics.IncCOVNotifications();
                }

                // Returning from inside the using block still disposes the context, and no
                // completion is sent for this transaction here.
                if (UseAdvancedMethods)
                {
                    return BACnetHookStatus.UNHANDLED; // Peer will check for if (E_NOTSUPPORTED == result) using LannonexException.ErrorCode,
                    // and send appropriate reject if confirmed notification.
                }

                BACnetHookEventArgs<BACnetCOVNotifInfo> eventArgs = new BACnetHookEventArgs<BACnetCOVNotifInfo>(context);
                if (BACnetSession.COVNotification != null)
                {
                    // Handler might set error to non-OK status code, and this will be sent as reject/abort
                    try
                    {
                        BACnetSession.COVNotification(null, eventArgs);
                    }
                    catch (Exception ex)
                    {
                        BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInCOVNotifHook, ex.Message);
                        eventArgs.Error = new LannonexError(BACnetErrorClass.Services, BACnetErrorCode.Other);
                    }
                }
                else
                {
                    // This indicates "implementation error" and is  what the Bacnet test engine check for.
                    eventArgs.Error = new LannonexError(BACnetAbortReason.OTHER);
                }

                // An unconfirmed notification gets no reply at all, even when the handler failed.
                if (context.IsConfirmed)
                {
                    if (BACnetStatistics != null)
                    {
                        BACnetStatistics.IncCOVConfirmations();
                    }

                    // Covers an error the handler set itself as well as the ones assigned above
                    // for an exception or a missing subscriber.
                    if (eventArgs.Failed)
                    {
                        SendServiceFailure(transactionHandle, eventArgs.Error);
                    }
                    else
                    {
                        BACnetCommonAPI.BACnetSrvcResponseCbCompletion(transactionHandle);
                    }
                }
            }
            return BACnetHookStatus.OK;
        }  // HookProcCOVNotification

        /// <summary>
        /// Same flow as HookProcCOVNotification except that there is no UseAdvancedMethods check,
        /// so multiple-notification events are raised in both modes.
        /// </summary>
        private static BACnetHookStatus HookProcCOVMultipleNotification(
            IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr serviceInfoPtr)
        {
            using (BACnetHookContext<BACnetCOVNotifMulInfo> context = new BACnetHookContext<BACnetCOVNotifMulInfo>(srcAddrPtr, destAddrPtr, transactionHandle, new BACnetCOVNotifMulInfo(serviceInfoPtr)))
            {
                if (BACnetStatistics != null)
                {
                    BACnetStatistics.IncCOVMultipleNotifications();
                }

                BACnetHookEventArgs<BACnetCOVNotifMulInfo> eventArgs = new BACnetHookEventArgs<BACnetCOVNotifMulInfo>(context);
                if (BACnetSession.COVMultipleNotification != null)
                {
                    // Handler might set error to non-OK status code, and this will be sent as reject/abort
                    try
                    {
                        BACnetSession.COVMultipleNotification(null, eventArgs);
                    }
                    catch (Exception ex)
                    {
                        BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInCovMultipleEvent, ex.Message);
                        eventArgs.Error = new LannonexError(BACnetErrorClass.Services, BACnetErrorCode.Other);
                    }
                }
                else
                {
                    eventArgs.Error = new LannonexError(BACnetAbortReason.OTHER);
                }

                if (context.IsConfirmed)
                {
                    if (BACnetStatistics != null)
                    {
                        BACnetStatistics.IncCOVMultipleConfirmations();
                    }

                    if (eventArgs.Failed)
                    {
                        SendServiceFailure(transactionHandle, eventArgs.Error);
                    }
                    else
                    {
                        BACnetCommonAPI.BACnetSrvcResponseCbCompletion(transactionHandle);
                    }
                }
            }
            return BACnetHookStatus.OK;
        }  // HookProcCOVMultipleNotification

        /// <summary>
        /// Same flow as the COV hook, but with no confirmation counter and a more detailed trace
        /// message when the handler throws.
        /// </summary>
        private static BACnetHookStatus HookProcEventNotif(
            IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr serviceInfoPtr)
        {
            using (BACnetHookContext<BACnetEventNotifInfo> context = new BACnetHookContext<BACnetEventNotifInfo>(srcAddrPtr, destAddrPtr, transactionHandle, new BACnetEventNotifInfo(serviceInfoPtr)))
            {
                if (BACnetStatistics != null)
                {
                    BACnetStatistics.IncEventNotifications();
                }

                if (UseAdvancedMethods)
                {
                    return BACnetHookStatus.UNHANDLED; // Peer will check for if (E_NOTSUPPORTED == result) using LannonexException.ErrorCode,
                    // and send appropriate reject if confirmed notification.
                }

                BACnetHookEventArgs<BACnetEventNotifInfo> eventArgs = new BACnetHookEventArgs<BACnetEventNotifInfo>(context);
                if (BACnetSession.EventNotification != null)
                {
                    // Handler might set error to non-OK status code, and this will be sent as reject/abort
                    try
                    {
                        BACnetSession.EventNotification(null, eventArgs);
                    }
                    catch (Exception ex)
                    {
                        string msg = ex.Message;
                        // Building the message reads several native-backed values and may throw
                        // itself; that exception is swallowed so msg falls back to the plain
                        // exception text.
                        try
                        {
                            // An absent Info prints "null[info]" for all three fields, while a
                            // present Info with a missing field prints "null", which tells the two
                            // cases apart in the trace.
                            msg = String.Format(
                                "{0} (source={1}, initDevice={2}, initObject={3}, mandatoryParams={4})",
                                ex.Message,
                                context.Source == null ? "null" : context.Source.ToLannonexAddress().ToString(),
                                context.Info == null ? "null[info]" : context.Info.InitDevice == null ? "null" : context.Info.InitDevice.ToLannonexObjectIdentifier().ToString(),
                                context.Info == null ? "null[info]" : context.Info.InitObject == null ? "null" : context.Info.InitObject.ToLannonexObjectIdentifier().ToString(),
                                context.Info == null ? "null[info]" : context.Info.MandatoryParams == null ? "null" : context.Info.MandatoryParams.NotifClass.ToString());
                        }
                        catch (Exception)
                        {
                        }

                        BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInEventNotifHook, msg);
                        eventArgs.Error = new LannonexError(BACnetErrorClass.Services, BACnetErrorCode.Other);
                    }
                }
                else
                {
                    eventArgs.Error = new LannonexError(BACnetAbortReason.OTHER);
                }

                if (context.IsConfirmed)
                {
                    if (eventArgs.Failed)
                    {
                        SendServiceFailure(transactionHandle, eventArgs.Error);
                    }
                    else
                    {
                        BACnetCommonAPI.BACnetSrvcResponseCbCompletion(transactionHandle);
                    }
                }
            }

            return BACnetHookStatus.OK;
        }  // HookProcEventNotif

        /// <summary>
        /// Checked in order: missing initial values, then the handler's result, then a missing
        /// subscriber. Unlike the notification hooks, a completion is always sent, without checking
        /// IsConfirmed. Failures go through the create-object error completion, which takes an
        /// error class and code, instead of SendServiceFailure.
        /// </summary>
        private static BACnetHookStatus HookProcCreateObject(
            IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr serviceInfoPtr)
        {
            using (BACnetHookContext<BACnetCreateObjectInfo> context = new BACnetHookContext<BACnetCreateObjectInfo>(srcAddrPtr, destAddrPtr, transactionHandle, new BACnetCreateObjectInfo(serviceInfoPtr)))
            {
                BACnetHookEventArgs<BACnetCreateObjectInfo> eventArgs = new BACnetHookEventArgs<BACnetCreateObjectInfo>(context);
                // The stack reports whether initial property values came with the request; without
                // them the handler is never called.
                if (!eventArgs.Context.Info.AreValuesPresent)
                {
                    // Not sure if this can happen, probably rather an error on BACnet Stack level if it happens...
                    eventArgs.Error = new LannonexError(BACnetErrorClass.Object, BACnetErrorCode.MissingRequiredParameter);
                }

                BACnetObjectID result = null;
                if (!eventArgs.Failed)
                {
                    if (BACnetSession.CreateObject != null)
                    {
                        // Handler might set error to non-OK status code, and this will be sent as reject/abort
                        try
                        {
                            result = BACnetSession.CreateObject(null, eventArgs);
                            // A handler may signal failure either by setting Error or by returning
                            // null; only the null-without-error case gets the generic
                            // Services/Other code.
                            if (result == null && !eventArgs.Failed)
                            {
                                eventArgs.Error = new LannonexError(BACnetErrorClass.Services, BACnetErrorCode.Other);
                            }
                        }
                        catch (Exception ex)
                        {
                            BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInCreateObjectHook, ex.Message);
                            eventArgs.Error = new LannonexError(BACnetErrorClass.Services, BACnetErrorCode.Other);
                        }
                    }
                    else
                    {
                        eventArgs.Error = new LannonexError(BACnetErrorClass.Object, BACnetErrorCode.DynamicCreationNotSupported);
                    }
                }

                if (eventArgs.Failed)
                {
                    BACnetCommonAPI.BACnetCreateObjectErrorCbCompletion(transactionHandle, eventArgs.Error.ErrorClass, eventArgs.Error.ErrorCode, 0);
                }
                else
                {
                    // result is non-null here: the args are only unfailed if a subscriber ran and
                    // returned a non-null identifier, since every other branch sets an error.
                    BACnetCommonAPI.BACnetCreateObjectResponseCbCompletion(transactionHandle, result.DataPtr);
                }
            }
            return BACnetHookStatus.OK;
        }  // HookProcCreateObject

        /// <summary>
        /// A completion is always sent: a response on success, otherwise an abort, reject or error
        /// through SendServiceFailure. Without a subscriber, the request is refused with
        /// Object/DynamicCreationNotSupported.
        /// </summary>
        private static BACnetHookStatus HookProcDeleteObject(
            IntPtr transactionHandle,
            IntPtr srcAddrPtr,
            IntPtr destAddrPtr,
            IntPtr objectIdPtr)
        {
            using (BACnetHookContext<BACnetObjectID> context = new BACnetHookContext<BACnetObjectID>(srcAddrPtr, destAddrPtr, transactionHandle, new BACnetObjectID(objectIdPtr)))
            {
                BACnetHookEventArgs<BACnetObjectID> eventArgs = new BACnetHookEventArgs<BACnetObjectID>(context);
                if (BACnetSession.DeleteObject != null)
                {
                    // Handler might set error to non-OK status code, and this will be sent as reject/abort
                    try
                    {
                        BACnetSession.DeleteObject(null, eventArgs);
                    }
                    catch (Exception ex)
                    {
                        BACnetSession.Trace.TraceEvent(TraceEventType.Error, (int)BACnetErrorEvents.ExceptionInDeleteObjectHook, ex.Message);
                        eventArgs.Error = new LannonexError(BACnetErrorClass.Services, BACnetErrorCode.Other);
                    }
                }
                else
                {
                    eventArgs.Error = new LannonexError(BACnetErrorClass.Object, BACnetErrorCode.DynamicCreationNotSupported);
                }

                if (eventArgs.Failed)
                {
                    SendServiceFailure(transactionHandle, eventArgs.Error);
                }
                else
                {
                    BACnetCommonAPI.BACnetSrvcResponseCbCompletion(transactionHandle);
                }
            }
            return BACnetHookStatus.OK;
        }  // HookProcDeleteObject 

        #endregion Hooks and Callbacks       

        #region Class and property definitions

        /// <summary>
        /// Trace event ids of the request handling, after the general ids of BACnetTraceID (1300 block).
        /// </summary>
        public enum EventID
        {
            RequestExecutionError = 1304,
            RequestResponseError = 1305
        }

        /// <summary>
        /// Set by StartClient or StartServer, either from the caller or as a new TraceSource named
        /// after appName.
        /// </summary>
        private static TraceSource traceSource;

        /// <summary>
        /// Throws until a Start method has run, so code that traces must not run before the session
        /// is started.
        /// </summary>
        public static TraceSource Trace
        {
            get
            {
                if (BACnetSession.traceSource == null)
                    throw new InvalidOperationException();

                return BACnetSession.traceSource;
            }
        }

        /// <summary>
        /// Set by both Start methods from the template device's address, only after the stack has
        /// initialised successfully.
        /// </summary>
        public static BACnetAddress LocalDeviceAddress { get; private set; }

        /// <summary>
        /// Set only by StartClient; StartServer passes its process id to the stack but leaves this
        /// property unchanged.
        /// </summary>
        public static uint ProcessID { get; private set; }

        /// <summary>
        /// Describes the local device as a device object whose instance number matches the
        /// template's InstNumber.
        /// </summary>
        public static BACnetServerObject LocalDevice { get; private set; }

        /// <summary>
        /// StartClient assigns it before validating processID, so it keeps the new value even when
        /// StartClient then throws; StartServer never changes it.
        /// </summary>
        public static bool UseAdvancedMethods { get; private set; }


        /// <summary>
        /// Created and started only by StartClient; in a server session it stays null.
        /// </summary>
        private static BACnetRequestHandler requestHandler;
        public static BACnetRequestHandler RequestHandler
        {
            get { return requestHandler; }
        }

        /// <summary>
        /// Also created only by StartClient, after the request handler has started.
        /// </summary>
        private static BACnetAdvancedHandler advancedHandler;
        public static BACnetAdvancedHandler AdvancedHandler
        {
            get { return advancedHandler; }
        }

        /// <summary>
        /// True once a Start method has initialised the stack; Close calls BACnetClose only while
        /// it is true and then resets it.
        /// </summary>
        public static bool BACnetStackInitialized { get; private set; }

        /// <summary>
        /// Stops a second Start call from registering the hooks again;
        /// setupHooksAndCallbacks(false) in Close sets it back to false.
        /// </summary>
        private static bool HooksAndCallbacksInitialized { get; set; }
        #endregion Common class and property definitions

        #region Session
        /// <summary>
        /// Allocates an unmanaged int for the native call to write into, and frees it on both the
        /// failure and the success path. The int read back is cast straight to BACnetDCCValue.
        /// </summary>
        public static BACnetDCCValue GetDccValue(int instNumber)
        {
            IntPtr dccValueRes = Marshal.AllocHGlobal(sizeof(int));

            BACnetStatus result = BACnetServerAPI.BACnetGetDccValue(instNumber, dccValueRes);
            if (result != BACnetStatus.Good)
            {
                Marshal.FreeHGlobal(dccValueRes);
                throw new BACnetOperationException(result);
            }

            int dccValue = Marshal.ReadInt32(dccValueRes);
            Marshal.FreeHGlobal(dccValueRes);

            return (BACnetDCCValue)dccValue;
        }

        /// <summary>
        /// Assigning null switches off all counter increments in the COV and event notification
        /// hooks.
        /// </summary>
        public static void SetBACnetStatistics(IBACnetStatistics bacnetStatistics)
        {
            BACnetStatistics = bacnetStatistics;
        }

        public static IBACnetStatistics BACnetStatistics = null;

        /// <summary>
        /// Order matters: the trace source is set before the stack starts so hooks can trace, the
        /// stack is initialised before anything is marked as started, hooks are registered only
        /// after that succeeds, and the request handler starts last. A failed client init throws
        /// before any session state besides UseAdvancedMethods and the trace source has changed.
        /// </summary>
        public static void StartClient(
         string appName,
         uint processID,
         BACnetTemplateDevice localDevice,
         TraceSource traceSource = null,
         BACnetAPDUProperties apduProperties = null,
         bool isPassiveDevice = true,
         bool useAdvancedMethods = false,
         int maxNrOfPendingRequests = 20)
        {
            UseAdvancedMethods = useAdvancedMethods;
            // Zero is rejected because the id is passed to the stack as the COV process id.
            if (processID == 0)
            {
                throw new ArgumentOutOfRangeException(
                    "processID shall have a value greater than 0");
            }

            if (traceSource == null)
            {
                // Create a "client trace", used only for tracing messages, no operation timer etc.
                traceSource = new TraceSource(appName);
            }
            BACnetSession.traceSource = traceSource;

            if (apduProperties == null)
            {
                apduProperties = new BACnetAPDUProperties();
            }

            BACnetClientInit clientInit = new BACnetClientInit();
            clientInit.Init(localDevice);
            // The client connects through a Windows named pipe path, e.g. appName "Viewer" becomes
            // \\.\pipe\Viewer, while the default trace source uses the bare appName.
            clientInit.SetAppName(@"\\.\pipe\" + appName);
            clientInit.COVIntProcId = processID;
            clientInit.IsPassiveDevice = isPassiveDevice;

            // Copied into the init structure, so later changes to the caller's apduProperties
            // object don't reach the stack.
            clientInit.APDUProps.CopyFrom(apduProperties);

            BACnetStatus status = BACnetClientAPI.BACnetClientInit(clientInit.DataPtr, IntPtr.Zero);
            if (status != BACnetStatus.Good)
            {
                throw new BACnetOperationException("Failed to initialize BACnet Client API", status);
            }

            BACnetStackInitialized = true;

            LocalDeviceAddress = new BACnetAddress(localDevice.Address);
            LocalDevice = new BACnetServerObject(localDevice.InstNumber, new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, localDevice.InstNumber));
            ProcessID = processID;

            // Switched on for the session and off again in Close.
            BACnetAccessAPI.SetExceptionHandler(true);

            // Hooks are registered once per process until Close runs.
            if (!HooksAndCallbacksInitialized)
            {
                setupHooksAndCallbacks(true);
            }

            //----------------------------------------------------------------------------
            //success, Open Services
            requestHandler = new BACnetRequestHandler(maxNrOfPendingRequests);
            // maxNrOfPendingRequests (20 by default) is passed to the handler as the limit on
            // pending requests.
            requestHandler.Start();

            //advanced methods handler
            advancedHandler = new BACnetAdvancedHandler();
        }  // StartClient

        /// <summary>
        /// Differs from StartClient: the app name is passed without the pipe prefix, procToStart is
        /// sent only when it isn't blank, the address binding cache is configured after init, and
        /// no request handler, advanced handler, ProcessID or UseAdvancedMethods is set.
        /// </summary>
        public static void StartServer(
               string appName,
               uint processId,
               BACnetTemplateDevice localDevice,
               string procToStart,
               TraceSource traceSource = null,
               BACnetAPDUProperties apduProperties = null)
        {
            if (processId == 0)
            {
                throw new ArgumentOutOfRangeException(
                    "processID shall have a value greater than 0");
            }

            if (traceSource == null)
            {
                // Create a "client trace", used only for tracing messages, no operation timer etc.
                traceSource = new TraceSource(appName);
            }
            BACnetSession.traceSource = traceSource;

            if (apduProperties == null)
            {
                apduProperties = new BACnetAPDUProperties();
            }

            BACnetServerInit serverInit = new BACnetServerInit();
            serverInit.Init(localDevice);
            serverInit.SetAppName(appName);
            serverInit.COVIntProcId = processId;
            if (!String.IsNullOrWhiteSpace(procToStart))
            {
                serverInit.SetProcToStart(procToStart);
            }

            BACnetStatus status = BACnetServerAPI.BACnetServerInit(serverInit.DataPtr, IntPtr.Zero);
            if (status != BACnetStatus.Good)
            {
                throw new BACnetOperationException("Failed to initialize BACnet Server API", status);
            }
            else
            {
                // A failure here throws after the server API has already initialised, but before
                // BACnetStackInitialized is set and before hooks are registered.
                status = BACnetCommonAPI.BACnetSetDeviceAddressBindingsCacheOptions(500, 5, 5, 20, 1, 0, 1, 1);
                if (status != BACnetStatus.Good)
                {
                    throw new BACnetOperationException("Failed to SetDeviceAddressBindingsCacheOptions", status);
                }
                else
                {
                    BACnetStackInitialized = true;

                    LocalDeviceAddress = new BACnetAddress(localDevice.Address);
                    LocalDevice = new BACnetServerObject(localDevice.InstNumber, new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, localDevice.InstNumber));

                    BACnetAccessAPI.SetExceptionHandler(true);

                    if (!HooksAndCallbacksInitialized)
                    {
                        setupHooksAndCallbacks(true);
                    }
                }
            }
        }  // StartServer

        /// <summary>
        /// Passes the message pointer straight to the stack and returns its status unchanged.
        /// </summary>
        public static BACnetStatus StackControl(IntPtr stackCtrlMessagePtr)
        {
            return BACnetCommonAPI.BACnetStackControl(stackCtrlMessagePtr);
        }  // StackControl

        /// <summary>
        /// Hooks are removed first so the stack can no longer call into managed code while the
        /// session is being torn down. If unregistering throws, the remaining steps don't run.
        /// </summary>
        public static void Close()
        {
            setupHooksAndCallbacks(false);

            if (requestHandler != null)
            {
                requestHandler.Close();
            }

            BACnetAccessAPI.SetExceptionHandler(false);

            // Close the BACnet Stack
            if (BACnetSession.BACnetStackInitialized)
            {
                BACnetCommonAPI.BACnetClose();
                BACnetSession.BACnetStackInitialized = false;
            }
        }  // Close

        /// <summary>
        /// Passing false registers null for every hook type and callback, which removes them. The
        /// flag is set before the loops, so it keeps the new value even if a registration throws
        /// halfway through.
        /// </summary>
        private static void setupHooksAndCallbacks(bool enable = true)
        {
            HooksAndCallbacksInitialized = enable;

            BACnetStatus result;
            for (int i = 0; i < hookDefs.Length ; i++)
            {
                result = BACnetCommonAPI.BACnetSetHook(hookDefs[i].type, enable ? hookDefs[i].hook : null);
                if (result != BACnetStatus.Good)
                {
                    throw new BACnetOperationException("failed to setup hook", result);
                }
            }

            for (int i = 0; i < networkHookDefs.Length ; i++)
            {
                result = BACnetCommonAPI.BACnetSetHook(networkHookDefs[i].type, enable ? networkHookDefs[i].networkHook : null);
                if (result != BACnetStatus.Good)
                {
                    throw new BACnetOperationException("failed to setup network-hook", result);
                }
            }

            // The read callback is registered together with CallbackRelease so the stack can hand
            // back buffers after reading them; the write callback has no release delegate.
            result = BACnetCommonAPI.BACnetSetCallback(BACnetCallbackType.Read,
                enable ? CallbackRead : null, enable ? CallbackRelease : null);

            result = BACnetCommonAPI.BACnetSetCallback(BACnetCallbackType.Write,
                enable ? CallbackWrite : null, null);
        }  // setupHooksAndCallbacks
        #endregion Session

        #region Test Trace
        /// <summary>
        /// Calls are compiled in only when TEST_TRACE is defined, and the arguments aren't
        /// evaluated otherwise. The timestamp pads milliseconds to three digits, e.g. 7 ms prints
        /// as 007.
        /// </summary>
        [Conditional("TEST_TRACE")]
        private static void doTestTrace(string format, params object[] args)
        {
            DateTime now = DateTime.Now;
            System.Diagnostics.Trace.WriteLine(
                String.Format("{0} {1}:{2,3:D3}", now.ToShortDateString(), now.ToLongTimeString(), now.Millisecond) + "   " +
                String.Format(format, args));
        }
        #endregion Test Trace
    }  // BACnetSession
}
