/*
 * Reads the log buffer of a trend-log-multiple object on a BACnet device through a chain of
 * ReadRange requests, and gathers the returned records sorted by time stamp. A caller may pick a
 * range with one of the Init methods (the default is the whole buffer) and then calls Start once.
 * If object references are wanted, a ReadProperty request for them goes first, and its completion
 * handler enqueues the first ReadRange. Each ReadRange completion updates the remaining count, the
 * next sequence number and the collected range flags, and stores the records. It then either
 * enqueues a follow-up request built from that state or raises ReaderCompleted once, with the
 * records or with an error text.
 */
using System;
using System.Collections.Generic;
using BACnet.Access;
using BACnet.Access.DateTime;
using BACnet.Access.ServiceInfo;
using BACnet.ServiceModel.Requests;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.ServiceModel {
    /// <summary>
    /// Helper class to read log-record from a BACnet::TrendLogMultiple buffer
    /// </summary>
    public class BACnetLogMultipleBufferReader: IComparer<LannonexLogRecordMultiple> {

        private const int ItemDataBufferSize = 0;
        /// <summary>
        /// Kept in ascending time-stamp order. Its Count sets the offset of follow-up requests in
        /// the position, sequence-number and whole-buffer modes.
        /// </summary>
        private List<LannonexLogRecordMultiple> logRecords;
        /// <summary>
        /// Anchor sequence number for Time2Range follow-ups, and the record after the last one read
        /// in SequenceNumRange; written only by readRangeReq_Completed.
        /// </summary>
        private uint nextSequenceNumber;
        /// <summary>
        /// Counts responses that decoded successfully; it is incremented before the follow-up
        /// request is built, so only the very first request sees zero.
        /// </summary>
        private int requestCount;
        /// <summary>
        /// Only ever set, never cleared, so FirstItem or LastItem stays true if any response
        /// reported it; handed to the completion event.
        /// </summary>
        private LannonexBitString rangeFlags;
		/// <summary>
		/// Counts records whose time stamp equals that of the newest stored record; such records
		/// are still stored.
		/// </summary>
		private int duplicates;
        private bool started;
		/// <summary>
		/// Records still wanted; the sign gives the direction and zero stops ranged reading. In
		/// sequence and time modes, short.MaxValue and short.MinValue are never decremented.
		/// </summary>
		private int remainingCount;
		private BACnetRangeType rangeType;
		private uint sequenceNumber;
		private int refIndex;
		private LannonexDateTime refTime;
        private bool readObjRefs;
        private LannonexArray<LannonexDevObjPropReference> objRefs;

        /// <summary>
        /// Occurs when reader is completed.
        /// </summary>
        public event EventHandler<BACnetLogMultipleBufferReaderCompletedEventArgs> ReaderCompleted;

        /// <summary>
        /// Gets the destination device.
        /// </summary>
        /// <value>
        /// The destination device.
        /// </value>
		public BACnetAddress Destination { get; private set; }

        /// <summary>
        /// Gets the Id of the BACnetTrendLogMultiple object.
        /// </summary>
        /// <value>
        /// The object identifier of the trend log.
        /// </value>
		public LannonexObjectIdentifier ObjectID { get; private set; }

        /// <summary>
        /// Gets or sets a user defined value.
        /// </summary>
        /// <value>
        /// The tag.
        /// </value>
		public object Tag { get; set; }

        /// <summary>
        /// Gets the ObjRefs in the TrendLogMultiple buffer. This work only if
        /// you have called start with readObjRefs set to true.
        /// </summary>
        /// <value>
        /// The ObjRefs.
        /// </value>
        public LannonexArray<LannonexDevObjPropReference> ObjRefs {
            // The array stays empty until the ReadProperty response has been decoded.
            get {
                if (!readObjRefs)
                    throw new InvalidOperationException("You must set 'readObjRefs' in 'Start'-method");
                return objRefs;
            }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="BACnetLogMultipleBufferReader"/> class.
        /// </summary>
        /// <param name="destination">Address of the device having the buffer.</param>
        /// <param name="objectID">The ID of the BACnetTrendLogMultiple object.</param>
        public BACnetLogMultipleBufferReader(BACnetAddress destination, LannonexObjectIdentifier objectID) {
            rangeType = BACnetRangeType.AllRange;
            Destination = destination;
            ObjectID = objectID;
            objRefs = new LannonexArray<LannonexDevObjPropReference>();
            readObjRefs = false;
            logRecords = new List<LannonexLogRecordMultiple>();
            rangeFlags = new LannonexBitString(typeof(BACnetRangeFlags));
            // start value for prev sequence number ensures that the reader does not
            // skip the first sequence number.
            nextSequenceNumber = 0;
        }

        /// <summary>
        /// Initializes the reader by position.
        /// </summary>
        /// <param name="refIndex">Index of the ref.</param>
        /// <param name="count">The count.</param>
        /// <exception cref="System.ArgumentException">The count is zero</exception>
        public void InitByPosition(int refIndex, int count) {
            // A negative count reads backward from the reference. The Init methods only take
            // effect on the first request if they are called before Start.
            if (count == 0)
                throw new ArgumentException();
            rangeType = BACnetRangeType.PositionRange;
            this.refIndex = refIndex;
            this.remainingCount = count;
        }

        /// <summary>
        /// Initializes the reader by time with BACnet::Time.
        /// </summary>
        /// <param name="refTime">The ref time.</param>
        /// <param name="count">The count.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentException">The count is zero</exception>
        public void InitByTime2(LannonexDateTime refTime, int count) {
            if (refTime == null)
                throw new ArgumentNullException();
            if (count == 0)
                throw new ArgumentException();
            rangeType = BACnetRangeType.Time2Range;
            this.refTime = refTime;
            this.remainingCount = count;
        }

		/// <summary>
		/// Initializes the reader by sequence-number.
		/// </summary>
		/// <param name="seqNumber">The seq number.</param>
		/// <param name="count">The count.</param>
		/// <exception cref="System.ArgumentException"></exception>
		public void InitBySequence(uint seqNumber, int count) {
			if (count == 0)
				throw new ArgumentException();
			rangeType = BACnetRangeType.SequenceNumRange;
			this.sequenceNumber = seqNumber;
			this.remainingCount = count;
		}

        private bool IsFirstRequest { get { return requestCount == 0; } }
		private bool IsSecondRequest { get { return requestCount == 1; } }

        /// <summary>
        /// Adds with unsigned wraparound and steps once more on wrap because sequence number 0 is
        /// skipped: 4294967290 + 10 wraps to 4, which is below the start, so 5 is returned.
        /// </summary>
        private uint addSequenceNumber(uint sequenceNr, uint count) {
            uint nextSeq = sequenceNr + count;
            if (nextSeq < sequenceNr)
                nextSeq++;  // we wrapped, but we must skip sequence number 0
            return nextSeq;
        }

        /// <summary>
        /// Builds the ReadProperty for LogDeviceObjectProperty whose completion starts the log
        /// reading; it uses the priority stored by Start.
        /// </summary>
        private BACnetRequest createObjRefsRequestInvoke() {
            BACnetReadPropertyRequest request;
            using (BACnetObjectID boi = new BACnetObjectID(ObjectID.Identifier))
                request = new BACnetReadPropertyRequest(Destination, boi, BACnetPropertyID.LogDeviceObjectProperty, -1, 0);
            request.Completed += readObjRefsReq_Completed;
            request.Priority = priority;
            return request;
        }

        /// <summary>
        /// Builds the next ReadRange on LogBuffer from the current reader state; it is used for the
        /// first request and for every follow-up.
        /// </summary>
        private BACnetRequest createRequestInvoke() {
            BACnetReadRangeRequest request;
            using (BACnetObjectID boi = new BACnetObjectID(ObjectID.Identifier))
                request = new BACnetReadRangeRequest(Destination, boi, BACnetPropertyID.LogBuffer, 0);
            request.Completed += readRangeReq_Completed;
			switch (rangeType) {
				case BACnetRangeType.PositionRange: {
					int count;
					// Follow-up requests move the reference index by the records already read:
					// backward for a negative remainingCount, forward otherwise.
					if (IsFirstRequest)
						count = refIndex;
					else if (remainingCount < 0)
						count = refIndex - logRecords.Count;
					else
						count = refIndex + logRecords.Count;
					// Example: refIndex 10 and count 5 first send (10, 5); if 3 records come back
					// with MoreItems, remainingCount becomes 2 and the next request is (13, 2).
					request.Info.SetPosRange(count, remainingCount);
					break;
				}
				case BACnetRangeType.SequenceNumRange: {
					uint sn;
					// Forward follow-ups skip past the records already read, using the same wrap
					// rule as addSequenceNumber; the first request and backward requests keep the
					// reference number.
					if (IsFirstRequest || remainingCount < 0)
						sn = this.sequenceNumber;
					else {
						sn = this.sequenceNumber + (uint)logRecords.Count;
						if (sn < this.sequenceNumber)
							sn++;
					}
					request.Info.SetSequenceNumRange(sn, remainingCount);
					break;
				}
				case BACnetRangeType.Time2Range: {
					// The first request asks for one record at the reference time, keeping only
					// the direction of the count. Its sequence number becomes the anchor, and all
					// later requests use sequence-number ranges from nextSequenceNumber.
					if (IsFirstRequest) {
						using (BACnetDateTime refTime = new BACnetDateTime(this.refTime)) {
							int count = remainingCount;
							if (count > 0)
								count = +1;
							else
								count = -1;
							request.Info.SetTime2Range(refTime, count);
						}
					} else
						request.Info.SetSequenceNumRange(nextSequenceNumber, remainingCount);
					break;
				}
                // The first request carries no range, so the whole buffer is asked for. Follow-ups
                // continue at the next position with a count of 32767: after 50 stored records,
                // position 51.
                case BACnetRangeType.AllRange: {
                    if (!IsFirstRequest)
                        request.Info.SetPosRange(logRecords.Count + 1, 32767);
                    break;
                }
			}
            request.Priority = priority;
            return request;
        }

        /// <summary>
        /// Starts the reader and request data for this object.
        /// </summary>
        /// <param name="readObjRefs">If set to <c>true</c> an additional request read ObjRefs 
        /// from the device.</param>
        /// <param name="priority">The priority.</param>
        public void Start(bool readObjRefs, int priority = 128) {
            // Must be stored before Start(priority), which decides from it which request goes out
            // first.
            this.readObjRefs = readObjRefs;
            Start(priority);
        }
        /// <summary>
        /// Starts the reader and request data for this object.
        /// </summary>
        /// <param name="priority">The priority.</param>
        public void Start(int priority = 128) {
            // A reader runs only once; a second Start throws even after completion.
            if (started)
                throw new InvalidOperationException();
            started = true;
            // Every request built later reads this field, so setting Priority during a run affects
            // the follow-ups.
            this.priority = priority;
            if (readObjRefs)
                BACnetSession.RequestHandler.EnqueueRequest(createObjRefsRequestInvoke());
            else
                BACnetSession.RequestHandler.EnqueueRequest(createRequestInvoke());
        }

        /// <summary>
        /// On success, with a PropertyReference value that converts, the references are stored and
        /// the first ReadRange is enqueued. Any failure raises ReaderCompleted with an error text,
        /// and no log data is requested.
        /// </summary>
        private void readObjRefsReq_Completed(BACnetRequest sender) {
            BACnetReadPropertyRequest request = (BACnetReadPropertyRequest)sender;
            BACnetLogMultipleBufferReaderCompletedEventArgs ea = null;
            if (sender.Succeeded) {
                if (request.Value.Type != BACnetDataType.PropertyReference)
                    ea = new BACnetLogMultipleBufferReaderCompletedEventArgs("failed to read ObjRefs");
                else {
                    LannonexType value;
                    if (request.Value.TryGetLannonexValue(BACnetPropertyID.LogDeviceObjectProperty, -1, out value, BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE))
                        objRefs = (LannonexArray<LannonexDevObjPropReference>)value;
                    else
                        ea = new BACnetLogMultipleBufferReaderCompletedEventArgs("failed to convert ObjRefs");
                }
            } else
                ea = new BACnetLogMultipleBufferReaderCompletedEventArgs(sender.GetErrorDetails());
            if (ea != null)
                fireCompleted(ea);
            else
                BACnetSession.RequestHandler.EnqueueRequest(createRequestInvoke());
        }

        /// <summary>
        /// Handles every ReadRange response: it checks the result, updates the range state for the
        /// current mode, merges the records, and then either ends the run or enqueues the next
        /// request.
        /// </summary>
        private void readRangeReq_Completed(BACnetRequest sender) {
            BACnetReadRangeRequest request = (BACnetReadRangeRequest)sender;
            BACnetLogMultipleBufferReaderCompletedEventArgs ea = null;
            BACnetReadRangeResult result;
            bool readMore;
            if (sender.Succeeded) {
                result = request.Result;
                ILannonexRangeFlagsBits flags = result.ResultFlags;
                // An empty response counts as not decoded, and in ranged modes it sets
                // remainingCount to zero.
                bool decoded = result.Items.ElementsNum > 0;
                if (request.Info.RangeType == BACnetRangeType.SequenceNumRange
                    || request.Info.RangeType == BACnetRangeType.Time2Range) {
                    // A response with items must carry a nonzero first sequence number in these
                    // modes; otherwise the run ends at once with an error.
                    if (decoded && result.SequenceNumber == 0) {
                        fireCompleted(new BACnetLogMultipleBufferReaderCompletedEventArgs("missing result parameter <First Sequence Number>"));
                        return;
                    }
                }
				switch (this.rangeType) {
					case BACnetRangeType.PositionRange:
						// The count moves toward zero by the number of elements returned, from
						// either side; without MoreItems the range is finished.
						if (decoded && flags.MoreItems) {
							if (remainingCount > 0)
                                remainingCount -= request.Result.ElementCount;
							else
                                remainingCount += request.Result.ElementCount;
                        } else
							remainingCount = 0;
                        break;
                    case BACnetRangeType.SequenceNumRange:
						if (decoded && flags.MoreItems) {
							if (remainingCount > 0) {
								if (remainingCount != short.MaxValue)
                                    remainingCount -= request.Result.ElementCount;
							} else if (IsFirstRequest) {
								uint dist = request.Info.SequenceNumber - result.SequenceNumber;
								if (request.Info.SequenceNumber < dist)
									dist++;
								remainingCount = (int)dist - result.Items.ElementsNum;
							}
                            // Example: first number 4294967295 with 3 items gives records
                            // 4294967295, 1 and 2, so the next number is 3.
                            nextSequenceNumber = addSequenceNumber(request.Result.SequenceNumber
                                , (uint)result.Items.ElementsNum);
                        } else
							remainingCount = 0;
						break;
					case BACnetRangeType.Time2Range:
						if (decoded) {
							// The single record at the reference time is counted against
							// remainingCount, and the anchor steps one past it in the reading
							// direction, skipping 0 either way.
							if (IsFirstRequest) {
								nextSequenceNumber = result.SequenceNumber;
								if (remainingCount > 0) {
									if (++nextSequenceNumber == 0)
                                        nextSequenceNumber++;
									if (remainingCount != short.MaxValue)
										remainingCount--;
								} else {
									if (--nextSequenceNumber == 0)
                                        nextSequenceNumber--;
									if (remainingCount != short.MinValue)
										remainingCount++;
								}
                            } else {
								// Backward follow-ups move the anchor back by the number of items
								// returned.
								if (remainingCount < 0) {
									if (remainingCount != short.MinValue)
										remainingCount += result.Items.ElementsNum;
									nextSequenceNumber -= (uint)result.Items.ElementsNum;
								} else {
									if (remainingCount != short.MaxValue)
										remainingCount -= result.Items.ElementsNum;
                                    nextSequenceNumber = addSequenceNumber(request.Result.SequenceNumber
                                        , (uint)result.Items.ElementsNum);
                                }
							}
						} else
							remainingCount = 0;
						break;
                    case BACnetRangeType.AllRange:
                        break;
                    default:
                        throw new InvalidOperationException();
                }
                // add valid log-records to list and update rangeFlags
                if (flags.FirstItem)
                    ((ILannonexRangeFlagsBits)rangeFlags).FirstItem = true;    // set flag if at least one request returns it
                if (flags.LastItem)
                    ((ILannonexRangeFlagsBits)rangeFlags).LastItem = true;     // set flag if at least one request returns it
                LannonexType rawValue;
                // If the buffer data fails to decode, the run ends with an error.
                if (result.Items.TryGetLannonexValue(BACnetPropertyID.LogBuffer, -1, out rawValue, request.Info.ObjectID.Type)) {
                    LannonexArray<LannonexLogRecordMultiple> value = rawValue as LannonexArray<LannonexLogRecordMultiple>;
                    if (value != null) {
                        // A record at or after the newest stored stamp is appended. Earlier ones
                        // are placed by binary search: stored stamps 10, 20 and 30 with an item at
                        // 15 give ~1, so the index is 1. On an exact match the record goes right
                        // after the matched entry.
                        foreach (var item in value.Items) {
                            int index = logRecords.Count;
                            if (logRecords.Count > 0) {
                                var last = logRecords[logRecords.Count - 1];
                                int cmp = item.TimeStamp.CompareTo(last.TimeStamp);
                                if (cmp < 0) {
									index = logRecords.BinarySearch(item, this);
									if (index < 0)
                                        index = ~index;
									else
										index++;
                                } else if (cmp == 0)
                                    duplicates++;
                            }
                            logRecords.Insert(index, item);
                        }
                    }
                    // In AllRange, remainingCount stays zero, so only MoreItems keeps reading
                    // going.
                    readMore = flags.MoreItems;
                    if (decoded && remainingCount != 0)
                        readMore = true;
                    if (!readMore)
                        ea = new BACnetLogMultipleBufferReaderCompletedEventArgs(logRecords, rangeFlags);
                    requestCount++;
                } else
                    ea = new BACnetLogMultipleBufferReaderCompletedEventArgs("failed to decode log-buffer data");
            } else
                ea = new BACnetLogMultipleBufferReaderCompletedEventArgs(sender.GetErrorDetails());
            if (ea != null)
                fireCompleted(ea);
            else
                BACnetSession.RequestHandler.EnqueueRequest(createRequestInvoke());
            // Runs after the follow-up request has been built from this response, so no later code
            // reads this request.
            request.Dispose();
        }

        /// <summary>
        /// With no subscriber, the results or the error are dropped.
        /// </summary>
        private void fireCompleted(BACnetLogMultipleBufferReaderCompletedEventArgs e) {
            if (ReaderCompleted != null)
                ReaderCompleted(this, e);
        }

        #region IComparer<LannonexLogRecordMultiple> Members
        /// <summary>
        /// Compares time stamps only; BinarySearch in readRangeReq_Completed relies on this
        /// ordering.
        /// </summary>
        int IComparer<LannonexLogRecordMultiple>.Compare(LannonexLogRecordMultiple x, LannonexLogRecordMultiple y) {
            return x.TimeStamp.CompareTo(y.TimeStamp);
        }
        #endregion

        /// <summary>
        /// Defaults to 128 and is written by both Start and Priority.
        /// </summary>
        private int priority = 128;
        /// <summary>
        /// Gets or sets priority for this object.
        /// </summary>
        public int Priority {
            get { return priority; }
            set { priority = value; }
        }
    }
}
