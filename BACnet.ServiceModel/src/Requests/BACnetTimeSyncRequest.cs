/*
 * Builds a time synchronization request for a BACnet destination and sends it through the client
 * API, using the UTC or the local variant depending on one flag. The same flag decides which
 * service type the request reports, and the date-time value is created on first access and
 * disposed with the request.
 */
using BACnet.Access;
using BACnet.Access.DateTime;
using BACnet.Types;
using System;

namespace BACnet.ServiceModel.Requests {
  public class BACnetTimeSyncRequest : BACnetRequest {

    #region "Private Fields"

    private BACnetDateTime dateTime;
    private bool isUniversalTime;

    #endregion

    #region "Constructors"

    public BACnetTimeSyncRequest() {
    }

    public BACnetTimeSyncRequest(BACnetAddress destination) : base(destination) {
    }

    public BACnetTimeSyncRequest(BACnetAddress destination, BACnetDateTime dateTime, bool isUniversalTime) : base(destination) {
      // Goes through the property so the backing value is created before the caller's value is
      // copied into it.
      this.DateTime.Copy(dateTime);
      this.isUniversalTime = isUniversalTime;
    }

    public BACnetTimeSyncRequest(BACnetAddress destination, BACnetDateTime dateTime) : this(destination, dateTime, false) {
    }

    #endregion

    #region "Overridden Methods"

    protected override void Dispose(bool disposing) {
      if(!this.Disposed) {
        if(disposing) {
          // Stays null if the DateTime property was never read, so there is nothing to release.
          if(this.dateTime != null) {
            this.dateTime.Dispose();
          }
        }
        base.Dispose(disposing);
      }
    }

    public override void Invoke() {
      if(this.isUniversalTime) {
        BACnetClientAPI.BACnetUTCTimeSynchronization(IntPtr.Zero, this.Destination.DataPtr, this.dateTime.DataPtr);
      } else {
        BACnetClientAPI.BACnetTimeSynchronization(IntPtr.Zero, this.Destination.DataPtr, this.dateTime.DataPtr);
      }
      // Reports good status right after the API call returns, without checking any result from it.
      this.OnCompleted(BACnetStatus.STATUS_GOOD);
    }

    #endregion

    #region "Public Properties"

    public override BACnetServicesBits ServiceType {
      get {
        if(this.isUniversalTime) {
          return BACnetServicesBits.SERVICE_SUPPORTED_UTC_TIME_SYNCHRONIZATION;
        } else {
          return BACnetServicesBits.SERVICE_SUPPORTED_TIME_SYNCHRONIZATION;
        }
      }
    }

    /// <summary>
    /// Callers set the time by changing the returned object, which is created on first read.
    /// </summary>
    public BACnetDateTime DateTime {
      get {
        if(this.dateTime == null) {
          this.dateTime = new BACnetDateTime();
        }
        return this.dateTime;
      }
    }

    public bool IsUniversalTime {
      get {
        return this.isUniversalTime;
      }
      set {
        this.isUniversalTime = value;
      }
    }

    #endregion

  }

}
