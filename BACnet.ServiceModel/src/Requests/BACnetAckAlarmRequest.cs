/*
 * Sends an acknowledge-alarm request to a BACnet device and reports its outcome asynchronously.
 * Invoke marks the request pending and passes the acknowledgement data, a shared static completion
 * delegate and the request's transaction handle to the client API. When the reply arrives, the
 * static completion routine maps the handle back to this request and forwards the status to
 * OnCompleted. The request owns the acknowledgement data and releases it in Dispose.
 */
using System;
using System.Diagnostics;

using BACnet;
using BACnet.Access;
using BACnet.Access.DateTime;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
   public sealed class BACnetAckAlarmRequest : BACnetRequest
   {
      /// <summary>
      /// Shared by every instance, so one delegate object is reused across calls and stays
      /// referenced while replies are outstanding.
      /// </summary>
      private static BACnetSimpleCompletion ackAlarmCompletion;
      private BACnetAckAlarmInfo ackAlarmInfo;

      #region Constructors

      /// <summary>
      /// Calls the parameterless base constructor, so no destination is given here; the
      /// acknowledgement data starts empty and can be filled through AckAlarmInfo.
      /// </summary>
      public BACnetAckAlarmRequest()
         : base()
      {
         ackAlarmInfo = new BACnetAckAlarmInfo();
      }


      public BACnetAckAlarmRequest( BACnetAddress destination, uint processID, BACnetObjectID eventObjectID, BACnetEventState eventState, BACnetTimestamp timeStamp,
               BACnetTimestamp ackTime, string ackSource, BACnetStringType stringType )
         : base( destination )
      {
         ackAlarmInfo = new BACnetAckAlarmInfo( processID, eventObjectID, eventState, timeStamp, ackTime, ackSource, stringType );
      }


      public BACnetAckAlarmRequest( BACnetAddress destination )
      : base( destination )
      {
         ackAlarmInfo = new BACnetAckAlarmInfo();
      }

      #endregion

      #region Public Methods

      #endregion

      #region Protected Methods

      protected override void Dispose( bool disposing )
      {
         if( !Disposed )
         {
            if( disposing )
            {
               if( ackAlarmInfo != null )
               {
                  ackAlarmInfo.Dispose();
               }
            }

            base.Dispose( disposing );
         }
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// Only the status is used; the source, destination and error pointers are ignored.
      /// </summary>
      private void onAckAlarmCompleted( IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr errorPtr )
      {
         OnCompleted( status );
      }


      /// <summary>
      /// Any exception raised while looking up or notifying the request is traced with event ID
      /// 1505 and not rethrown.
      /// </summary>
      static void AckAlarmCompletionProc( IntPtr transactionHandle, IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr errorPtr )
      {
         try
         {
            var request = RetrieveRequestFromTransactionHandle( transactionHandle ) as BACnetAckAlarmRequest;
            request.onAckAlarmCompleted( srcAddrPtr, destAddrPtr, status, errorPtr );
         }
         catch( Exception ex )
         {
            BACnetSession.Trace.TraceEvent( TraceEventType.Error, 1505, ex.Message );
         }
      }
      #endregion

      #region Properties
      public override void Invoke()
      {
         if( ackAlarmCompletion == null )
         {
            ackAlarmCompletion = AckAlarmCompletionProc;
         }
         setPendingState();

         // The reply status and any error are delivered later through ackAlarmCompletion;
         // verifyCallStatus sees only the immediate status of starting the call.
         var result = BACnetClientAPI.BACnetAcknowledgeAlarm( IntPtr.Zero, Destination.DataPtr, ackAlarmInfo.DataPtr, ackAlarmCompletion, getAPDUPropertiesPtr(), transactionHandle, Error.DataPtr );
         verifyCallStatus( result );
      }


      public override BACnetServicesBits ServiceType => 0;
      public BACnetAckAlarmInfo AckAlarmInfo => ackAlarmInfo;

      #endregion
   }
}
