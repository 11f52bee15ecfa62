/*
 * Reads a trend-log buffer from a remote device by chaining ReadRange requests, and reports the
 * merged records through a single completion event. A caller builds the reader with a destination
 * and object identifier, may call one Init method to pick a position, time or sequence-number
 * range (otherwise the whole buffer is read), and then calls Start once. Start enqueues the first
 * request built by createRequestInvoke. Each reply comes back to readRangeReq_Completed, which
 * updates the remaining count and the next reference, merges the records into a timestamp-ordered
 * list, and then either raises ReaderCompleted or enqueues the next request. The record list, the
 * accumulated flags and the request count are shared between building a request and handling its
 * reply, so the requests in a chain go out one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BACnet.ServiceModel.Requests;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.Types;

using Lannonex.Data;
using BACnet.Access.DateTime;

namespace BACnet.ServiceModel {

  /// <summary>
  /// Result of a trend-log read: either the merged records with the accumulated flags, or error
  /// details. Succeeded is true exactly when ErrorDetails is null.
  /// </summary>
  public class BACnetLogBufferReaderCompletedEventArgs : EventArgs 
  {

    /* ctors */
    public BACnetLogBufferReaderCompletedEventArgs (IEnumerable<LannonexLogRecord> logRecords, LannonexBitString resultFlags) 
    {

      // Copies the records into a new array, so later inserts into the reader's list cannot change
      // what handlers see; ResultFlags is the reader's own bit-string object.
      this.LogRecords = logRecords.ToArray ();
      ResultFlags = resultFlags;
    }

    /// <summary>
    /// Passing null here would leave Succeeded true with LogRecords null.
    /// </summary>
    public BACnetLogBufferReaderCompletedEventArgs (Object errorDetails) 
    {

      this.ErrorDetails = errorDetails;
    }

    public LannonexLogRecord[] LogRecords { get; private set; }

    public LannonexBitString ResultFlags { get; private set; }

    public Object ErrorDetails { get; private set; }

    public Boolean Succeeded { get { return ErrorDetails == null; } }

  } // end class BACnetLogBufferReaderCompletedEventArgs

  /// <summary>
  /// Reads a trend-log buffer with chained ReadRange requests and keeps the records in timestamp
  /// order. The sign of count gives the read direction, and zero is rejected.
  /// </summary>
  public class BACnetLogBufferReader : IComparer<LannonexLogRecord> 
  {

    /// <summary>
    /// Kept sorted by timestamp; its Count also sets the offset of position and sequence-number
    /// follow-up requests.
    /// </summary>
    private List<LannonexLogRecord> logRecords;
    private UInt32 nextSequenceNumber;
    /// <summary>
    /// Counts replies that decoded successfully; zero marks the first request.
    /// </summary>
    private int requestCount;
    private LannonexBitString rangeFlags;
    private int duplicates;
    private Boolean started;
    /// <summary>
    /// Signed count still to read: the sign is the direction and zero stops the chain; in the
    /// sequence and time paths, Int16.MaxValue and Int16.MinValue stand for unbounded.
    /// </summary>
    private int remainingCount;
    /// <summary>
    /// Stays NoRange (whole buffer) unless an Init method is called; the last Init call wins.
    /// </summary>
    private BACnetRangeType rangeType;
    private UInt32 sequenceNumber;
    private int refIndex;
    private LannonexDateTime refTime;
    private int priority = 128;

    public event EventHandler<BACnetLogBufferReaderCompletedEventArgs> ReaderCompleted;

    /* ctors */
    public BACnetLogBufferReader (BACnetAddress destination,
                                 LannonexObjectIdentifier objectID) 
    {

      this.rangeType = BACnetRangeType.NoRange;
      this.Destination = destination;
      this.ObjectID = objectID;
      this.logRecords = new List<LannonexLogRecord> ();
      this.rangeFlags = new LannonexBitString (typeof (BACnetRangeFlags));
      this.nextSequenceNumber = 0;
    }

    /// <summary>
    /// Start builds the first request from these fields, so Init should be called before Start.
    /// </summary>
    public void InitByPosition (int refIndex, int count) 
    {

      if (count == 0)
        throw new ArgumentException ();

      this.rangeType = BACnetRangeType.ByPosition;
      this.refIndex = refIndex;
      this.remainingCount = count;
    }

    public void InitByTime2 (LannonexDateTime refTime, int count) 
    {

      if (refTime == null)
        throw new ArgumentNullException ();

      if (count == 0)
        throw new ArgumentException ();

      this.rangeType = BACnetRangeType.ByTimeExt;
      this.refTime = refTime;
      this.remainingCount = count;
    }

    /// <summary>
    /// Only count is checked, so any seqNumber is accepted as the reference.
    /// </summary>
    public void InitBySequence (UInt32 seqNumber, int count) 
    {

      if (count == 0)
        throw new ArgumentException ();

      this.rangeType = BACnetRangeType.BySequenceNumber;
      this.sequenceNumber = seqNumber;
      this.remainingCount = count;
    }

    private Boolean IsFirstRequest { get { return requestCount == 0; } }
    private Boolean IsSecondRequest { get { return requestCount == 1; } }

    /// <summary>
    /// Adds with wraparound that skips zero, e.g. 0xFFFFFFFF + 2 gives 2.
    /// </summary>
    private UInt32 addSequenceNumber (UInt32 sequenceNr, UInt32 count) 
    {

      UInt32 result = sequenceNr + count;

      if (result < sequenceNr)
        ++result;

      return result;
    }

    private BACnetRequest createRequestInvoke () 
    {

      BACnetReadRangeRequest request;
      using (var objectID = new BACnetObjectID (ObjectID.Identifier))
        request = new BACnetReadRangeRequest (Destination, objectID, BACnetPropertyID.LogBuffer);

      // Each request reports back to readRangeReq_Completed, which also disposes it.
      request.Completed += readRangeReq_Completed;

      switch (rangeType) 
      {

        case BACnetRangeType.ByPosition:
          // Example of a backward read: refIndex 50 with 20 records held and a count of -30 gives
          // firstRecord 30 on the next request.
          int firstRecord;
          if (IsFirstRequest)
            firstRecord = refIndex;
          else if (remainingCount < 0)
            firstRecord = refIndex - logRecords.Count;
          else
            firstRecord = refIndex + logRecords.Count;

          request.Info.SetPosRange (firstRecord, remainingCount);
          break;

        case BACnetRangeType.BySequenceNumber:
          UInt32 seqNumber;
          // Backward follow-ups resend the original reference; forward ones add the records held,
          // e.g. 0xFFFFFFFE plus 3 wraps to 1 and is bumped to 2.
          if (IsFirstRequest || remainingCount < 0)
            seqNumber = sequenceNumber;
          else {
            seqNumber = sequenceNumber + (UInt32)logRecords.Count;

            if (seqNumber < sequenceNumber)
              ++seqNumber;
          }

          request.Info.SetSequenceNumRange (seqNumber, remainingCount);
          break;

        case BACnetRangeType.ByTimeExt:
          // Only the first request is by time. Follow-ups go by sequence number from
          // nextSequenceNumber, with the remaining count carried over.
          if (IsFirstRequest) {

            using (var refTime = new BACnetDateTime (this.refTime)) {

              // For example, a count of -25 becomes a direction of -1.
              Int32 direction = remainingCount;
              if (direction > 0)
                direction = 1;
              else
                direction = -1;

              request.Info.SetTime2Range (refTime, direction);
            }
          }
          else 
            request.Info.SetSequenceNumRange (nextSequenceNumber, remainingCount);

          break;

        case BACnetRangeType.NoRange:
          // A full-buffer read continues at 1-based position Count + 1 after the first reply.
          if (!IsFirstRequest)
            request.Info.SetPosRange (logRecords.Count + 1, Int16.MaxValue);

          break;
      }
      // Read from the field on every request, so a Priority change during a chain affects only
      // later requests.
      request.Priority = priority;

      return request;
    }

    public void Start (int priority=128) 
    {

      if (started)
        throw new InvalidOperationException ();

      started = true;
      this.priority = priority;
      // Only the first request is sent here; each later one is enqueued from the reply handler.
      BACnetSession.RequestHandler.EnqueueRequest (createRequestInvoke ());
    }

    /// <summary>
    /// Processes each reply and either raises ReaderCompleted once or enqueues the next request.
    /// All range cases fall through to the NoRange merge.
    /// </summary>
    private void readRangeReq_Completed (BACnetRequest sender) 
    {
      var request = (BACnetReadRangeRequest)sender;

      BACnetLogBufferReaderCompletedEventArgs eventArgs = null;

      if (sender.Succeeded) {

        var result = request.Result;
        var flags = result.ResultFlags;
        var anyResult = result.Items.ElementsNum > 0;

        if (request.Info.RangeType == BACnetRangeType.BySequenceNumber || request.Info.RangeType == BACnetRangeType.ByTimeExt) 
        {
          // A reply with items but a zero first sequence number cannot give the next reference, so
          // the read ends with an error.
          if (anyResult && result.SequenceNumber == 0) 
          {
            // Ends the chain without another request, even if the server reported more items.
            fireCompleted (new BACnetLogBufferReaderCompletedEventArgs ("missing result parameter <First Sequence Number>"));
            return;
          }
        }

        switch (rangeType) 
        {
          case BACnetRangeType.ByPosition:
            
            // Example: a count of 100 with a 40-item reply that has MoreItems becomes 60, and a
            // count of -100 becomes -60.
            if (anyResult && flags.MoreItems) 
            {
              if (remainingCount > 0)
                remainingCount -= result.ElementCount;
              else
                remainingCount += result.ElementCount;

              goto case BACnetRangeType.NoRange;
            }
            else
              remainingCount = 0;

            goto case BACnetRangeType.NoRange;

          case BACnetRangeType.BySequenceNumber:
            
            if (anyResult && flags.MoreItems) 
            {

              if (remainingCount > 0) 
              {
                if (remainingCount != Int16.MaxValue)
                  remainingCount -= result.ElementCount;
              }
              else if (IsFirstRequest) 
              {
                // A backward first read estimates the remaining records from the sequence gap.
                UInt32 recCount = request.Info.SequenceNumber - result.SequenceNumber;

                // Wrap adjustment: with reference 5 and first sequence number 0xFFFFFFFE, the
                // difference wraps to 7, which is more than 5, so it becomes 8.
                if (request.Info.SequenceNumber < recCount)
                  ++recCount;

                // Example: reference 100, first sequence number 61 and 20 items give recCount 39,
                // which leaves a remaining count of 19.
                remainingCount = (Int32)recCount - result.Items.ElementsNum;
              }
              // For example, a first sequence number of 61 with 20 items gives 81.
              nextSequenceNumber = addSequenceNumber (result.SequenceNumber, (UInt32)result.Items.ElementsNum);
              goto case BACnetRangeType.NoRange;
            }
            else
              remainingCount = 0;

            goto case BACnetRangeType.NoRange;

          case BACnetRangeType.ByTimeExt:
            // An empty reply clears the count, so the chain goes on only if the server still sets
            // MoreItems.
            if (anyResult) 
            {
              if (IsFirstRequest) 
              {
  
                // The next reference steps one past the batch edge in the read direction, and zero
                // is skipped on wrap.
                nextSequenceNumber = result.SequenceNumber;
                if (remainingCount > 0) 
                {
                  // For example, a first sequence number of 0xFFFFFFFF wraps to 0 here and is
                  // bumped to 1.
                  ++nextSequenceNumber;
                  if (nextSequenceNumber == 0)
                    ++nextSequenceNumber;

                  // The Int16.MaxValue and Int16.MinValue counts are the unbounded markers and are
                  // never adjusted.
                  if (remainingCount == Int16.MaxValue)
                    goto case BACnetRangeType.NoRange;

                  // The time request asked for a count of one, so exactly one record is deducted,
                  // however many items came back.
                  --remainingCount;
                }
                else 
                {

                  --nextSequenceNumber;
                  if (nextSequenceNumber == 0)
                    --nextSequenceNumber;

                  if (remainingCount == Int16.MinValue)
                    goto case BACnetRangeType.NoRange;

                  ++remainingCount;
                }
              }
              else if (remainingCount < 0) 
              {
                if (remainingCount != Int16.MinValue)
                  remainingCount += result.Items.ElementsNum;

                // For example, a reference of 500 with 30 items received becomes 470 for the next
                // backward request.
                nextSequenceNumber -= (UInt32)result.Items.ElementsNum;
              }
              else 
              {
                if (remainingCount != Int16.MaxValue)
                  remainingCount -= result.Items.ElementsNum;

                nextSequenceNumber = addSequenceNumber (result.SequenceNumber, (UInt32)result.Items.ElementsNum);
              }

              goto case BACnetRangeType.NoRange;
            }
            else
              remainingCount = 0;

            goto case BACnetRangeType.NoRange;

          default:
            // Reached only for a range type that none of the Init methods set.
            throw new InvalidOperationException ();

          case BACnetRangeType.NoRange:
            // ORed across replies so that the final flags report whether the first and last items
            // of the whole log were seen in any batch.
            if (flags.FirstItem)
              ((ILannonexRangeFlagsBits)rangeFlags).FirstItem = true;

            if (flags.LastItem)
              ((ILannonexRangeFlagsBits)rangeFlags).LastItem = true;

            LannonexType lannonexVal;
            // If decoding fails, the chain ends with an error and requestCount is not advanced.
            if (result.Items.TryGetLannonexValue (BACnetPropertyID.LogBuffer, -1, out lannonexVal, request.Info.ObjectID.Type)) 
            {

              // A value of any other type adds no records, but the completion logic below still
              // runs.
              var array = lannonexVal as LannonexArray<LannonexLogRecord>;

              if (array != null) 
              {

                foreach (var record in array.Items) 
                {

                  var newPos = logRecords.Count;

                  // In-order records are appended. Out-of-order ones are inserted by binary
                  // search, after any records with an equal timestamp.
                  if (logRecords.Count > 0) 
                  {

                    var lastRecord = logRecords[logRecords.Count - 1];
                    var timeResult = record.TimeStamp.CompareTo (lastRecord.TimeStamp);

                    if (timeResult < 0) 
                    {
                      // Example: with timestamps 10, 20, 30 held, a record at 15 gets ~1, so it
                      // goes to index 1; a record at 20 matches index 1 and goes to index 2.
                      newPos = logRecords.BinarySearch (record, this);
                      if (newPos < 0)
                        newPos = ~newPos;
                      else
                        ++newPos;
                    }
                    else if (timeResult == 0)
                      ++duplicates;
                  }

                  logRecords.Insert (newPos, record);
                }
              }

              var moreItems = flags.MoreItems;
              // A nonzero remaining count forces another request even without MoreItems.
              if (anyResult && remainingCount != 0)
                moreItems = true;

              // Completion args are built only when no more data is expected; otherwise eventArgs
              // stays null and a follow-up request is sent.
              if (!moreItems)
                eventArgs = new BACnetLogBufferReaderCompletedEventArgs (logRecords, rangeFlags);

              ++requestCount;
            }
            else
              eventArgs = new BACnetLogBufferReaderCompletedEventArgs ("failed to decode log-buffer data");

            break;
        }
      }
      else 
        eventArgs = new BACnetLogBufferReaderCompletedEventArgs (sender.GetErrorDetails ());

      // Each reply leads to exactly one outcome: the completion event, or one new request that
      // continues the chain.
      if (eventArgs != null)
        fireCompleted (eventArgs);
      else // submit next request
        BACnetSession.RequestHandler.EnqueueRequest (createRequestInvoke ());

      // Disposed only after the reply has been fully read.
      request.Dispose ();
    }

    /// <summary>
    /// With no handler attached, the result is dropped.
    /// </summary>
    private void fireCompleted (BACnetLogBufferReaderCompletedEventArgs e) 
    {
      if (ReaderCompleted != null)
        ReaderCompleted (this, e);
    }

    public int Priority { get { return priority; } set { priority = value; } }

    /// <summary>
    /// Compares timestamps only, so records with equal timestamps compare as equal during the
    /// binary search.
    /// </summary>
    int IComparer<LannonexLogRecord>.Compare (LannonexLogRecord x, LannonexLogRecord y) 
    {
      return x.TimeStamp.CompareTo (y.TimeStamp);
    }

    /// <summary>
    /// Set once in the constructor and used for every request in the chain.
    /// </summary>
    public BACnetAddress Destination { get; private set; }

    public LannonexObjectIdentifier ObjectID { get; private set; }

    /// <summary>
    /// Caller-defined state. The reader never reads it.
    /// </summary>
    public Object Tag { get; set; }
  } // end class BACnetLogBufferReader

} // end namespace BACnet.ServiceModel
