/*
 * Reads part of a file object on a BACnet device, either as a run of records or as a stream of
 * octets. Each constructor sizes and allocates an unmanaged buffer, describes the read in Info and
 * registers the buffer with Result, so the returned file data lands there. Invoke starts the
 * transaction with a shared static completion delegate; the completion routine finds the request
 * from its transaction handle and reports the status. Dispose frees the buffer on both the
 * explicit and finalizer paths, while Info and Result are disposed only on an explicit dispose.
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
   public sealed class BACnetAtomicReadFileRequest : BACnetRequest
   {
      #region Fields

      /// <summary>
      /// Static, so one delegate instance is reused by every read request.
      /// </summary>
      private static BACnetAnyResultCompletion readFileCompletion;
      private BACnetReadFileInfo info;
      private BACnetReadFileResult result;
      // We don't use the support for embedding in result in order to allow result to exist separaterly from request.
      private IntPtr fileBufferPtr;

      #endregion

      #region Constructors

      

      #endregion

      /// <summary>
      /// The buffer size is recordCount times recordSize; for example, 4 records of 128 bytes give
      /// 512 bytes. A zero count or size throws before anything is allocated.
      /// </summary>
      public BACnetAtomicReadFileRequest( BACnetAddress destination, BACnetObjectID fileID, int startRecord, int recordCount, int recordSize )
         : base( destination )
      {
         if( recordCount == 0 || recordSize == 0 )
         {
            throw new ArgumentOutOfRangeException();
         }
         var bufferSize = recordCount * recordSize;
         fileBufferPtr = Marshal.AllocHGlobal( bufferSize );
         Info.InitRecords( fileID, startRecord, recordCount );
         Result.InitRecordsBuffer( fileBufferPtr, bufferSize );
      }


      /// <summary>
      /// Stream form: the buffer holds exactly octetCount bytes, read from startPosition; zero
      /// octets throws before allocation.
      /// </summary>
      public BACnetAtomicReadFileRequest( BACnetAddress destination, BACnetObjectID fileID, int startPosition, int octetCount )
         : base( destination )
      {
         if( octetCount == 0 )
         {
            throw new ArgumentOutOfRangeException();
         }
         fileBufferPtr = Marshal.AllocHGlobal( octetCount );
         Info.InitStream( fileID, startPosition, octetCount );
         Result.InitStreamBuf( fileBufferPtr, octetCount );
      }

      #region Protected Methods

      protected override void Dispose( bool disposing )
      {
         if( !Disposed )
         {
            // The buffer is unmanaged, so it is released whether or not disposing is true, before
            // the base class is disposed.
            Marshal.FreeHGlobal( fileBufferPtr );
            if( disposing )
            {
               if( info != null )
               {
                  info.Dispose();
               }
               if( result != null )
               {
                  result.Dispose();
               }
            }

            base.Dispose( disposing );
         }
      }
      #endregion
      #region Properties

      /// <summary>
      /// Created on first use; both constructors reach it, so by the time Invoke runs it already
      /// holds the buffer.
      /// </summary>
      public BACnetReadFileResult Result
      {
         get
         {
            if( result == null )
            {
               result = new BACnetReadFileResult();
            }
            return result;
         }
      }


      /// <summary>
      /// Created on first use; the constructors fill it with either the record or the stream
      /// description.
      /// </summary>
      public BACnetReadFileInfo Info
      {
         get
         {
            if( info == null )
            {
               info = new BACnetReadFileInfo();
            }
            return info;
         }
      }


      public override BACnetServicesBits ServiceType => BACnetServicesBits.READ_FILE;
      #endregion

      #region Private Methods
      private void onReadFileCompleted( BACnetStatus status )
      {
         OnCompleted( status );
      }
      #endregion

      #region Public Methods
      public override void Invoke()
      {
         if( readFileCompletion == null )
         {
            readFileCompletion = ReadFileCompletion;
         }
         setPendingState();

         // Result.DataPtr tells the client API where to put the returned data; the status arrives
         // later through readFileCompletion.
         var result = BACnetClientAPI.BACnetReadFile( IntPtr.Zero, Destination.DataPtr, Info.DataPtr, readFileCompletion, getAPDUPropertiesPtr(), transactionHandle, Result.DataPtr, Error.DataPtr );
         verifyCallStatus( result );
      }


      /// <summary>
      /// Only the status is forwarded; exceptions are traced with event ID 1606 and not rethrown.
      /// </summary>
      public static void ReadFileCompletion( IntPtr transactionHandle, IntPtr srcAddrPtr, IntPtr destAddrPtr, BACnetStatus status, IntPtr readRangeResultPtr, IntPtr errorPtr )
      {
         try
         {
            var request = RetrieveRequestFromTransactionHandle( transactionHandle ) as BACnetAtomicReadFileRequest;
            request.onReadFileCompleted( status );
         }
         catch( Exception ex )
         {
            BACnetSession.Trace.TraceEvent( TraceEventType.Error, 1606, ex.Message );
         }
      }
      #endregion
   }
}
