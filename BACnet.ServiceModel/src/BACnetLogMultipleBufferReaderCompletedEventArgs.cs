/*
 * Carries the result of a multiple-record log buffer read: the records and range flags on success,
 * or error details on failure, with Succeeded true only when ErrorDetails is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lannonex.Data;

namespace BACnet.ServiceModel {

  public class BACnetLogMultipleBufferReaderCompletedEventArgs : EventArgs 
  {

    /* ctors */
    public BACnetLogMultipleBufferReaderCompletedEventArgs (IEnumerable<LannonexLogRecordMultiple> logRecords, LannonexBitString resultFlags) 
    {

      // ToArray gives these arguments their own array of the records.
      this.LogRecords = logRecords.ToArray ();
      ResultFlags = resultFlags;
    }

    public BACnetLogMultipleBufferReaderCompletedEventArgs (Object errorDetails) 
    {

      this.ErrorDetails = errorDetails;
    }

    public LannonexLogRecordMultiple[] LogRecords { get; private set; }

    public LannonexBitString ResultFlags { get; private set; }

    public Object ErrorDetails { get; private set; }

    public Boolean Succeeded { get { return ErrorDetails == null; } }

  } // end class BACnetLogMultipleBufferReaderCompletedEventArgs

} // end namespace BACnet.ServiceModel
