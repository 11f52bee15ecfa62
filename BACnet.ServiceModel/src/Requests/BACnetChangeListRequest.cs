/*
 * Adds elements to, or removes elements from, a list property of a BACnet object, chosen by the
 * change-list type given at construction. The constructor stores the object, property and elements
 * in a BACnetChangeListInfo. It also allocates a four-byte unmanaged slot, exposed as FirstFailed,
 * into which the client API can write the index of the first failed element. Invoke picks the add
 * or the remove call. The static completion routine maps the transaction handle back to the
 * request, which traces any failure with the target object and property before completing.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using BACnet;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
   public class BACnetChangeListRequest : BACnetRequest
   {
      /// <summary>
      /// One static delegate instance serves both the add and the remove calls.
      /// </summary>
      private static BACnetChangeListCompletion changeListCompletion;
      private BACnetChangeListInfo changeListInfo;
      private BACnetChangeListType changeListType;
      /// <summary>
      /// Holds one Int32; it is freed on every dispose path because it is unmanaged memory.
      /// </summary>
      private IntPtr firstFailedPtr;
      #region Constructors

      public BACnetChangeListRequest( BACnetAddress destination, BACnetChangeListType type, BACnetObjectID objID, BACnetPropertyID propertyID, BACnetPropContents elements )
         : base( destination )
      {
         changeListType = type;
         changeListInfo = new BACnetChangeListInfo( objID, propertyID, elements );
         // Four bytes match the single Int32 read by FirstFailed and by the completion routine.
         firstFailedPtr = Marshal.AllocHGlobal( 4 );
      }
      #endregion

      #region Protected Methods

      protected override void Dispose( bool disposing )
      {
         if( !Disposed )
         {
            Marshal.FreeHGlobal( firstFailedPtr );
            if( disposing )
            {
               if( changeListInfo != null )
               {
                  changeListInfo.Dispose();
               }
            }

            base.Dispose( disposing );
         }
      }

      #endregion

      #region Properties
      /// <summary>
      /// Gets the service type.
      /// </summary>
      /// <value>The service type.</value>

      public override BACnetServicesBits ServiceType => changeListType == BACnetChangeListType.add ? BACnetServicesBits.SERV_ADD_LIST_ELEMENT : BACnetServicesBits.SERV_REMOVE_LIST_ELEMENT;


      /// <summary>
      /// Reads the Int32 slot on every call, so it shows whatever value was last stored there.
      /// </summary>
      public int FirstFailed => Marshal.ReadInt32( firstFailedPtr );


      public BACnetChangeListInfo ChangeListInfo
      {
         get
         {
            if( changeListInfo == null )
            {
               changeListInfo = new BACnetChangeListInfo();
            }
            return changeListInfo;
         }
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// Called when the request is invoked.
      /// </summary>
      public override void Invoke()
      {
         // Guards against a request with no change-list description, since that description's
         // DataPtr is passed to the client API.
         if( changeListInfo == null )
         {
            throw new InvalidOperationException();
         }

         if( changeListCompletion == null )
         {
            changeListCompletion = ChangeListCompletionProc;
         }
         setPendingState();

         BACnetStatus result;
         // Any type other than add is sent as a remove-element request, matching ServiceType.
         if( changeListType == BACnetChangeListType.add )
         {
            result = BACnetClientAPI.BACnetAddListElement( IntPtr.Zero, Destination.DataPtr, changeListInfo.DataPtr, changeListCompletion, getAPDUPropertiesPtr(), transactionHandle, Error.DataPtr, firstFailedPtr );
         }
         else
         {
            result = BACnetClientAPI.BACnetRemoveListElement( IntPtr.Zero, Destination.DataPtr, changeListInfo.DataPtr, changeListCompletion, getAPDUPropertiesPtr(), transactionHandle, Error.DataPtr, firstFailedPtr );
         }

         verifyCallStatus( result );
      }

      #endregion

      #region Private Methods
      /// <summary>
      /// Called when the task signals that the operation has completed.
      /// </summary>
      private void onChangeListCompletion( BACnetStatus status, int firstFailed )
      {
         // Failures are traced unless the request suppresses error tracing; in that branch the
         // failing status is also stored in the request's status field before OnCompleted runs.
         if( status != BACnetStatus.STATUS_SUCCESS && !IsSuppressErrorTracing )
         {
            this.status = status;
            // The message fields, in order: destination address, service type, object identifier,
            // property ID and the error details.
            BACnetSession.Trace.TraceEvent( TraceEventType.Error, (int)BACnetSession.EventID.RequestResponseError, "{0}: {1} ({2}.{3}) failed:{4}",
               Destination.ToLannonexAddress().FormatDisplayString(),
               ServiceType,
               new Lannonex.Data.LannonexObjectIdentifier( ChangeListInfo.ObjectID.Identifier ).FormatDisplayString(),
               ChangeListInfo.PropertyID,
               base.GetErrorDetails().FormatDisplayString() );
         }

         OnCompleted( status );
      }

      /// <summary>
      /// The static completion routine relays the call to the AsyncOperation object pointed to by the transactionHandle.
      /// </summary>
      /// <param name="transactionHandle">The transaction handle.</param>
      /// <param name="srcAddrPtr">The source addr PTR.</param>
      /// <param name="destAddrPtr">The dest addr PTR.</param>
      /// <param name="status">The status.</param>
      /// <param name="errorPtr">The error PTR.</param>
      protected static void ChangeListCompletionProc( IntPtr transactionHandle, IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr errorPtr, IntPtr firstFailedPtr )
      {
         try
         {
            var request = RetrieveRequestFromTransactionHandle( transactionHandle ) as BACnetChangeListRequest;
            // The first-failed value is read from the pointer supplied by the callback, not from
            // the request's own field.
            request.onChangeListCompletion( status, Marshal.ReadInt32( firstFailedPtr ) );
         }
         catch( Exception ex )
         {
            // Exceptions are traced under the request-response error ID and not rethrown.
            BACnetSession.Trace.TraceEvent( TraceEventType.Error, (int)BACnetSession.EventID.RequestResponseError, ex.Message );
         }
      }
      #endregion
   }
}
