/*
 * Reads an object's LogBuffer property from a device through a chain of ReadRange requests. It
 * gathers the event log records in timestamp order and raises ReaderCompleted once, with either
 * the records and merged range flags or error details. A caller may pick a range with one InitBy
 * method (without one, the first read carries no range), then calls Start once to queue the first
 * request on the shared BACnetSession.RequestHandler. Each response runs readRangeReq_Completed,
 * which updates remainingCount, nextSequenceNumber and requestCount. It then either fires the
 * event or queues a follow-up that createRequestInvoke builds from that updated state.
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

namespace BACnet.ServiceModel
{

  /// <summary>
  /// Outcome of one reader run: the success constructor fills LogRecords and ResultFlags, and the
  /// error constructor fills only ErrorDetails, leaving the other two null.
  /// </summary>
  public class BACnetEventLogBufferReaderCompletedEventArgs : EventArgs
  {

    /* ctors */
    public BACnetEventLogBufferReaderCompletedEventArgs (IEnumerable<LannonexEventLogRecord> logRecords, LannonexBitString resultFlags) {

      // ToArray makes a new array, so records the reader adds afterwards do not appear in these
      // arguments.
      this.LogRecords = logRecords.ToArray ();
      ResultFlags = resultFlags;
    }

    public BACnetEventLogBufferReaderCompletedEventArgs (Object errorDetails) {

      this.ErrorDetails = errorDetails;
    }

    public LannonexEventLogRecord[] LogRecords { get; private set; }

    public LannonexBitString ResultFlags { get; private set; }

    public Object ErrorDetails { get; private set; }

    /// <summary>
    /// Success depends only on ErrorDetails being null, so the error constructor given null would
    /// report success.
    /// </summary>
    public Boolean Succeeded { get { return ErrorDetails == null; } }

  } // end class BACnetEventLogBufferReaderCompletedEventArgs

  /// <summary>
  /// Acts as its own timestamp comparer so the record list can be searched with List.BinarySearch.
  /// </summary>
  public class BACnetEventLogBufferReader : IComparer<LannonexEventLogRecord>
  {

    /// <summary>
    /// Records from all responses so far, kept in ascending timestamp order by the insertion step
    /// in the handler.
    /// </summary>
    private List<LannonexEventLogRecord> logRecords;
    /// <summary>
    /// Sequence number that by-time follow-up requests start from; the handler sets it from each
    /// response.
    /// </summary>
    private UInt32 nextSequenceNumber;
    /// <summary>
    /// Number of decoded responses; zero selects the first-request form in createRequestInvoke.
    /// </summary>
    private int requestCount;
    /// <summary>
    /// FirstItem and LastItem bits gathered across responses; once set they stay set.
    /// </summary>
    private LannonexBitString rangeFlags;
    private int duplicates;
    private Boolean started;
    /// <summary>
    /// Records still wanted; its sign gives the direction (negative reads backward) and responses
    /// move it toward zero.
    /// </summary>
    private int remainingCount;
    private BACnetRangeType rangeType;
    private UInt32 sequenceNumber;
    private int refIndex;
    private LannonexDateTime refTime;
    private int priority = 128;

    public event EventHandler<BACnetEventLogBufferReaderCompletedEventArgs> ReaderCompleted;

    /* ctors */
    public BACnetEventLogBufferReader (BACnetAddress destination,
                                 LannonexObjectIdentifier objectID) 
    {

      // Staying in NoRange means the first request carries no range at all.
      this.rangeType = BACnetRangeType.NoRange;
      this.Destination = destination;
      this.ObjectID = objectID;
      this.logRecords = new List<LannonexEventLogRecord> ();
      this.rangeFlags = new LannonexBitString (typeof (BACnetRangeFlags));
      this.nextSequenceNumber = 0;
    }
    /// <summary>
    /// The sign of count sets the read direction; a count of zero throws ArgumentException.
    /// </summary>
    public void InitByPosition (int refIndex, int count) 
    {

      if (count == 0)
        throw new ArgumentException ();

      this.rangeType = BACnetRangeType.ByPosition;
      this.refIndex = refIndex;
      this.remainingCount = count;
    }

    /// <summary>
    /// Only the first request uses refTime; later requests switch to sequence numbers.
    /// </summary>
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
    /// Adds count to a sequence number and adds one more when the unsigned sum wraps, so the result
    /// steps over zero, e.g. 0xFFFFFFFE plus 3 wraps to 1 and returns 2.
    /// </summary>
    private UInt32 addSequenceNumber (UInt32 sequenceNr, UInt32 count) 
    {

      UInt32 result = sequenceNr + count;

      if (result < sequenceNr)
        ++result;

      return result;
    }

    /// <summary>
    /// Builds the next LogBuffer ReadRange request from the reader's current state and subscribes
    /// readRangeReq_Completed, so each response drives the next step.
    /// </summary>
    private BACnetRequest createRequestInvoke () 
    {

      BACnetReadRangeRequest request;
      using (var objectID = new BACnetObjectID (ObjectID.Identifier))
        request = new BACnetReadRangeRequest (Destination, objectID, BACnetPropertyID.LogBuffer);

      request.Completed += readRangeReq_Completed;

      switch (rangeType)
      {
        case BACnetRangeType.ByPosition:
          int firstRecord;
          // Follow-up requests move past the records already held: a backward read (negative
          // count) goes down, a forward read goes up, e.g. refIndex 10 with 5 records held gives
          // 15.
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
          // The first read and any backward read keep the starting number; a forward follow-up
          // starts past the records held, with the same step over zero as addSequenceNumber.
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
          // After the first by-time response, follow-ups read by sequence number from
          // nextSequenceNumber, which the handler has set by then.
          if (IsFirstRequest) {

            using (var refTime = new BACnetDateTime (this.refTime)) {

              // Only the sign of remainingCount is sent, so the time read asks for one record
              // (e.g. -50 gives -1), and the handler takes that one record off the count.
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
          // Follow-ups of an unranged read ask for up to Int16.MaxValue items from position
          // logRecords.Count + 1, e.g. 40 records held gives position 41.
          if (!IsFirstRequest)
            request.Info.SetPosRange (logRecords.Count + 1, Int16.MaxValue);

          break;
      }
      // The priority field is read each time a request is built, so a change to Priority applies
      // from the next request on.
      request.Priority = priority;

      return request;
    }

    /// <summary>
    /// Runs once per instance and throws on a second call; its priority argument, 128 by default,
    /// replaces any value set earlier through Priority.
    /// </summary>
    public void Start (int priority=128) 
    {

      if (started)
        throw new InvalidOperationException ();

      started = true;
      this.priority = priority;
      BACnetSession.RequestHandler.EnqueueRequest (createRequestInvoke ());
    }

    /// <summary>
    /// On success it adjusts the counters for the range type, then falls into the NoRange case,
    /// which merges flags, stores records and decides whether to finish; a failed request ends the
    /// run with its error details.
    /// </summary>
    private void readRangeReq_Completed (BACnetRequest sender) 
    {

      var request = (BACnetReadRangeRequest)sender;

      BACnetEventLogBufferReaderCompletedEventArgs eventArgs = null;

      if (sender.Succeeded) {

        var result = request.Result;
        var flags = result.ResultFlags;
        var anyResult = result.Items.ElementsNum > 0;

        // A response that has items but a zero first sequence number ends the run with an error
        // before any state changes.
        if (request.Info.RangeType == BACnetRangeType.BySequenceNumber || request.Info.RangeType == BACnetRangeType.ByTimeExt)
        {
          if (anyResult && result.SequenceNumber == 0)
          {
            fireCompleted(new BACnetEventLogBufferReaderCompletedEventArgs ("missing result parameter <First Sequence Number>"));
            return;
          }
        }

        switch (rangeType) {

          case BACnetRangeType.ByPosition:
            // With items and more to come, the count moves toward zero by the returned count, e.g.
            // -20 with 8 returned gives -12; otherwise it is set to zero.
            if (anyResult && flags.MoreItems) {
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
            if (anyResult && flags.MoreItems) {

              if (remainingCount > 0) {
                // A forward count of Int16.MaxValue is never reduced, so only the device's
                // MoreItems flag ends that read.
                if (remainingCount != Int16.MaxValue)
                  remainingCount -= result.ElementCount;
              }
              else if (IsFirstRequest) {
                // For a backward first read, the count is recomputed from the gap between the
                // requested and returned first sequence numbers, less the items returned; later
                // backward reads leave it unchanged.
                UInt32 recCount = request.Info.SequenceNumber - result.SequenceNumber;

                if (request.Info.SequenceNumber < recCount)
                  ++recCount;

                remainingCount = (Int32)recCount - result.Items.ElementsNum;
              }
              nextSequenceNumber = addSequenceNumber (result.SequenceNumber, (UInt32)result.Items.ElementsNum);
              goto case BACnetRangeType.NoRange;
            }
            else
              remainingCount = 0;

            goto case BACnetRangeType.NoRange;

          case BACnetRangeType.ByTimeExt:
            if (anyResult) {

              if (IsFirstRequest) {
  
                // The next number is one past the single returned record in the read direction,
                // stepping over zero both ways; the count loses that record unless it is
                // Int16.MaxValue or Int16.MinValue, e.g. record 500 with count 10 gives next 501
                // and count 9.
                nextSequenceNumber = result.SequenceNumber;
                if (remainingCount > 0) {
                  ++nextSequenceNumber;
                  if (nextSequenceNumber == 0)
                    ++nextSequenceNumber;

                  if (remainingCount == Int16.MaxValue)
                    goto case BACnetRangeType.NoRange;

                  --remainingCount;
                }
                else {

                  --nextSequenceNumber;
                  if (nextSequenceNumber == 0)
                    --nextSequenceNumber;

                  if (remainingCount == Int16.MinValue)
                    goto case BACnetRangeType.NoRange;

                  ++remainingCount;
                }
              }
              else if (remainingCount < 0) {
                // Backward follow-ups move nextSequenceNumber down by the items returned and the
                // count up toward zero.
                if (remainingCount != Int16.MinValue)
                  remainingCount += result.Items.ElementsNum;

                nextSequenceNumber -= (UInt32)result.Items.ElementsNum;
              }
              else {
                // Forward follow-ups continue after the last returned record, e.g. first number
                // 501 with 9 items gives next 510 and count 0.
                if (remainingCount != Int16.MaxValue)
                  remainingCount -= result.Items.ElementsNum;

                nextSequenceNumber = addSequenceNumber (result.SequenceNumber, (UInt32)result.Items.ElementsNum);
              }

              goto case BACnetRangeType.NoRange;
            }
            else
              remainingCount = 0;

            goto case BACnetRangeType.NoRange;

          // Reached only for a range type that none of the cases above handles.
          default:
            throw new InvalidOperationException ();

          case BACnetRangeType.NoRange:
            // Flags are only ever set here, never cleared, so FirstItem or LastItem from any
            // response stays in the final result.
            if (flags.FirstItem)
              ((ILannonexRangeFlagsBits)rangeFlags).FirstItem = true;

            if (flags.LastItem)
              ((ILannonexRangeFlagsBits)rangeFlags).LastItem = true;

            LannonexType lannonexVal;
            // A LogBuffer value that fails to decode ends the run; a decoded value that is not an
            // event log record array adds nothing but still counts as a response.
            if (result.Items.TryGetLannonexValue (BACnetPropertyID.LogBuffer, -1, out lannonexVal, request.Info.ObjectID.Type)) {

              var array = lannonexVal as LannonexArray<LannonexEventLogRecord>;

              if (array != null) {

                foreach (var record in array.Items) {

                  var newPos = logRecords.Count;

                  // A record at or after the last held timestamp is appended, an equal one also
                  // being counted in duplicates; an earlier one goes after the match BinarySearch
                  // finds, or at the complement of its result, keeping the list sorted.
                  if (logRecords.Count > 0) {

                    var lastRecord = logRecords[logRecords.Count - 1];
                    var timeResult = record.TimeStamp.CompareTo (lastRecord.TimeStamp);

                    if (timeResult < 0) {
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
              // The run continues while the device reports more items, or while items came back
              // and remainingCount is not zero; unranged reads keep the count at zero, so for them
              // only the device flag decides.
              if (anyResult && remainingCount != 0)
                moreItems = true;

              if (!moreItems)
                eventArgs = new BACnetEventLogBufferReaderCompletedEventArgs (logRecords, rangeFlags);

              // Counting here makes the next request use the follow-up form.
              ++requestCount;
            }
            else
              eventArgs = new BACnetEventLogBufferReaderCompletedEventArgs ("failed to decode log-buffer data");

            break;
        }
      }
      else 
        eventArgs = new BACnetEventLogBufferReaderCompletedEventArgs (sender.GetErrorDetails ());

      // Each response either finishes the run or queues one follow-up; listeners run before the
      // request is disposed.
      if (eventArgs != null)
        fireCompleted (eventArgs);
      else // submit next request
        BACnetSession.RequestHandler.EnqueueRequest (createRequestInvoke ());

      request.Dispose ();
    }

    private void fireCompleted (BACnetEventLogBufferReaderCompletedEventArgs eventArgs) 
    {
      if (ReaderCompleted != null)
        ReaderCompleted (this, eventArgs);
    }

    public int Priority { get { return priority; } set { priority = value; } }

    /// <summary>
    /// Compares timestamps alone, so records with equal timestamps count as equal in BinarySearch.
    /// </summary>
    int IComparer<LannonexEventLogRecord>.Compare (LannonexEventLogRecord x, LannonexEventLogRecord y) 
    {
      return x.TimeStamp.CompareTo (y.TimeStamp);
    }

    public BACnetAddress Destination { get; private set; }

    public LannonexObjectIdentifier ObjectID { get; private set; }
  } // end class BACnetEventLogBufferReader

} // end namespace BACnet.ServiceModel
