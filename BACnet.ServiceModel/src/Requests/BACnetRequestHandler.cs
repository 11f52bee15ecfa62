/*
 * Queues BACnet requests by priority and runs them on a background task, invoking new ones only
 * while the pending count is below a limit. EnqueueRequest inserts into a list ordered by Priority
 * and wakes the worker through an auto-reset event. The worker takes requests from the front and
 * invokes them until the limit is reached or the queue is empty, and each completion signals it
 * again. After Stop sets the manual-reset close event, the loop keeps draining until the queue is
 * empty and nothing is pending, and then raises TaskCompleted. All queue access locks the list
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

using BACnet.Access;
using BACnet.Types;

namespace BACnet.ServiceModel.Requests
{
   public class BACnetRequestHandler
   {
      /// <summary>
      /// Auto-reset, so each Set wakes the worker for a single processing pass.
      /// </summary>
      private EventWaitHandle requestEvent;
      private EventWaitHandle closeEvent;
      private Task task;
      /// <summary>
      /// Captured from the thread that constructs the handler and used to raise TaskCompleted
      /// there; it is null when that thread has no context.
      /// </summary>
      private SynchronizationContext syncContext;
      private LinkedList<BACnetRequest> requestQueue;
      /// <summary>
      /// Compared with the static BACnetRequest.PendingRequestCount, not with this handler's queue
      /// length.
      /// </summary>
      private int maxNrOfPendingRequests;

      public event BACnetRequest.CompletionHandler RequestCompleted;
      public event EventHandler TaskCompleted;

      #region Public Methods

      /// <summary>
      /// Initializes a new instance of the <see cref="BACnetRequestHandler" /> class.
      /// </summary>
      /// <param name="maxNrOfPendingRequests">The maximum nr of pending requests.</param>

      public BACnetRequestHandler( int maxNrOfPendingRequests )
      {
         this.maxNrOfPendingRequests = maxNrOfPendingRequests;
         requestEvent = new AutoResetEvent( false );
         closeEvent = new ManualResetEvent( false );
         requestQueue = new LinkedList<BACnetRequest>();
         syncContext = SynchronizationContext.Current;
      }


      /// <summary>
      /// Cancels the waiting requests.
      /// </summary>
      public void CancelWaitingRequests( BACnetAddress destination )
      {
         lock( requestQueue )
         {
            var node = requestQueue.First;
            while( node != null )
            {
               var nextNode = node.Next;
               // Matching is by MAC address only; removed requests complete with
               // STATUS_SERVICE_REQUEST_DENIED while the lock is held.
               if( node.Value.Destination.EqualsMACAddress( destination ) )
               {
                  requestQueue.Remove( node );
                  node.Value.OnCompleted( BACnetStatus.STATUS_SERVICE_REQUEST_DENIED );
               }
               node = nextNode;
            }
         }
      }


      /// <summary>
      /// Enqueues the request.
      /// </summary>
      /// <param name="request">The request.</param>
      public void EnqueueRequest( BACnetRequest request )
      {
         lock( requestQueue )
         {
            insertRequest( request );

            // Only the change from empty to one entry signals; when more entries are queued, the
            // completions of running requests wake the worker.
            if( requestQueue.Count == 1 )
            {
               requestEvent.Set();
            }
         }
      }


      /// <summary>
      /// Cancels the request.
      /// </summary>
      /// <param name="request">The request.</param>
      public void CancelRequest( BACnetRequest request )
      {
         lock( requestQueue )
         {
            // Removes the request without completing it, unlike CancelWaitingRequests; a request
            // already taken from the queue is not affected.
            requestQueue.Remove( request );
         }
      }


      /// <summary>
      /// Starts this instance.
      /// </summary>
      public void Start()
      {
         // Only one worker task may run at a time; resetting the close event lets a stopped
         // handler start again.
         if( task != null && !task.IsCompleted )
         {
            throw new InvalidOperationException();
         }
         closeEvent.Reset();
         task = Task.Factory.StartNew( HandleRequests );
      }


      /// <summary>
      /// Stops this instance.
      /// </summary>
      public void Stop()
      {
         closeEvent.Set();
      }


      /// <summary>
      /// Closes this instance.
      /// </summary>
      public void Close()
      {
         Stop();
         if( task != null && !task.IsCompleted )
         {
            // Blocks until the worker has drained the queue and every pending request has
            // finished.
            task.Wait();
         }
      }

      #endregion

      #region Protected Methods

      #endregion

      #region Private Methods

      /// <summary>
      /// Walks back from the tail and inserts after the last entry whose priority is not greater,
      /// so lower values run first and equal priorities keep arrival order. For example, with queue
      /// priorities 1,3,3,5, inserting 3 places it after the second 3; inserting 0 finds no such
      /// entry and goes to the front.
      /// </summary>
      private void insertRequest( BACnetRequest request )
      {
         int priority = request.Priority;
         // EnqueueRequest already holds this lock when it calls here, which works because Monitor
         // locks are re-entrant.
         lock( requestQueue )
         {
            var node = requestQueue.Last;
            while( node != null )
            {
               int q = node.Value.Priority;
               if( priority >= q )
               {
                  requestQueue.AddAfter( node, request );
                  return;
               }
               node = node.Previous;
            }
            requestQueue.AddFirst( request );
         }
      }


      private void fireTaskCompleted( object state )
      {
         if( TaskCompleted != null )
         {
            TaskCompleted( this, new EventArgs() );
         }
      }


      private void processRequests()
      {
         // Already at the limit, so nothing is taken from the queue until a completion signals
         // again.
         if( BACnetRequest.PendingRequestCount >= maxNrOfPendingRequests )
         {
            return;
         }

         BACnetRequest request = null;
         try
         {
            do
            {
               request = null;
               lock( requestQueue ) // lock data structure
               {
                  if( requestQueue.Count > 0 )
                  {
                     request = requestQueue.First.Value;
                     requestQueue.RemoveFirst();
                  }
               }

               if( request != null )
               {
                  // Subscribed before Invoke, so a request that completes synchronously still
                  // reaches request_Completed.
                  request.Completed += request_Completed;
                  request.Invoke();
               }
            } while( BACnetRequest.PendingRequestCount < maxNrOfPendingRequests && request != null );
         }
         catch( BACnetOperationException ex )
         {
            BACnetSession.Trace.TraceEvent( TraceEventType.Error, (int)BACnetSession.EventID.RequestExecutionError, ex.Message );
            // Only the request being invoked fails; the rest stay queued until the next signal.
            if( request != null )
            {
               request.OnCompleted( BACnetStatus.STATUS_SERVICE_REQUEST_DENIED );
            }
         }
      }


      private void request_Completed( BACnetRequest sender )
      {
         if( RequestCompleted != null )
         {
            RequestCompleted( sender );
         }

         lock( requestQueue ) // lock data structure
         {
            // A completion frees a pending slot, so the worker is woken if anything is still
            // waiting.
            if( requestQueue.Count > 0 )
            {
               requestEvent.Set();
            }
         }
      }


      private void HandleRequests()
      {
         Thread.CurrentThread.Name = "BACnet.ServiceModel:HandleRequests";

         var waitHandles = new WaitHandle[2];
         waitHandles[0] = requestEvent;
         waitHandles[1] = closeEvent;
         int status = 0;
         bool done = false;

         bool closing = false;
         do
         {
            if( closing )
            {
               // While closing, the loop polls every 100 ms instead of blocking, so it notices
               // when work runs out; both outcomes lead to a processing pass.
               if( requestEvent.WaitOne( 100, false ) )
               {
                  status = 0; // Process outstanding requests
               }
               else
               {
                  status = WaitHandle.WaitTimeout; // No more requests, so we can exit
               }
            }
            else
            {
               status = WaitHandle.WaitAny( waitHandles );
            }

            if( status == 0 || status == WaitHandle.WaitTimeout ) // Request or Timeout?
            {
               processRequests();
            }
            else if( status == 1 ) // closeEvent set?
            {
               closing = true; // Bail out when no more outstanding requests
            }

            // Exit needs both an empty queue and no pending requests; a single request still
            // awaiting a reply keeps the loop polling.
            if( closing )
            {
               lock( requestQueue )
               {
                  done = requestQueue.Count == 0;
               }

               if( BACnetRequest.PendingRequestCount > 0 )
               {
                  done = false;
               }
            }
         } while( !done );

         // TaskCompleted is raised through the captured context when there is one, else on the
         // worker thread.
         if( syncContext != null )
         {
            syncContext.Post( fireTaskCompleted, null );
         }
         else
         {
            fireTaskCompleted( null );
         }
      }

      #endregion
   }
}
