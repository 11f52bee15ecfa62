/*
 * Sends a BACnet AcknowledgeAlarm request for one object and reports the outcome through the
 * WriterCompleted event. Start builds the request, stores the object in its Tag, attaches the
 * completion handler, then queues it. The handler later reads the Tag back and raises
 * WriterCompleted with a timeout message, the device's error text or a plain success. Start
 * returns false without sending anything when the device does not advertise support for the
 * service.
 */
using System;
using BACnet;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Access;
using BACnet.Access.DateTime;
using Lannonex.Data;
using BACnet.UI;
using System.Windows.Forms;
using System.Threading;


namespace ValbeRix
{
  public class AckAlarmWriter
  {
    public event EventHandler<AckAlarmEventArgs> WriterCompleted;
    public AckAlarmWriter()
    {
    }

        public bool Start(
      BACnetObject bacnetObject,
      BACnet.Types.BACnetEventState eventState,
      LannonexTimestamp eventTimeStamp,
      string userName)
        {
            using (var eventTime = new BACnetTimestamp(eventTimeStamp))
            {
                using (var ackTime = new BACnetTimestamp(new LannonexTimestamp(System.DateTime.Now)))
                {
                    using (var objectId = new BACnetObjectID(
                        bacnetObject.ObjId.Type,
                        bacnetObject.ObjId.InstNum))
                    {
                        // The support check runs after the timestamps and object ID are built, so
                        // on a false return the using blocks still dispose them.
                        if (!bacnetObject.BACnetDevice.ServicesBits.IsAcknowledgeAlarmSupported)
                            return false;

                        // The first timestamp is the event being acknowledged and the second is
                        // the local acknowledgement time; the acknowledger is "ValbeRix" alone, or
                        // "ValbeRix:" plus the user name when one is given.
                        var req = new BACnet.ServiceModel.Requests.BACnetAckAlarmRequest(
                            new BACnetAddress(bacnetObject.BACnetDevice.Address),
                            99998u,
                            objectId,
                            eventState,
                            eventTime,
                            ackTime,
                            string.IsNullOrWhiteSpace(userName)
                                ? "ValbeRix"
                                : $"ValbeRix:{userName}",
                            bacnetObject.BACnetDevice.StringType)
                        {
                            APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(
                                bacnetObject.BACnetDevice.MaxAPDULengthAccepted),
                            Tag = bacnetObject,
                            Priority = 64,
                        };
                        req.Completed += new BACnetRequest.CompletionHandler(ackAlarmReq_Completed);
                        // The context captured here goes with the request so completion can be
                        // posted back to the calling thread; on a thread with no context, Current
                        // is null.
                        req.SyncContext = SynchronizationContext.Current;
                        BACnetSession.RequestHandler.EnqueueRequest(req);
                    }
                }
            }

            // True only means the request was queued; the acknowledgement's actual result arrives
            // later through WriterCompleted.
            return true;
        }

    private void ackAlarmReq_Completed(BACnetRequest sender)
    {
      // Start set Tag to the object, so this cast recovers the same object for the event
      // arguments.
      BACnetObject bacnetObject = (BACnetObject) sender.Tag;
      if (sender.IsStatusTimeout)
      {
        if (this.WriterCompleted == null)
          return;
        AckAlarmEventArgs e = new AckAlarmEventArgs(bacnetObject, ValbeRix.Properties.Resources.IDS_E_WRITE_TIMEOUT);
        this.WriterCompleted(this, e);
      }
      else
      {
        // Only an AcknowledgeAlarm request is checked for failure; any other non-timeout
        // completion falls through and is reported as success.
        if (sender.ServiceType == BACnetServicesBits.AcknowledgeAlarm)
        {
          BACnetAckAlarmRequest ackAlarmReq = (BACnetAckAlarmRequest) sender;
          if (!sender.Succeeded)
          {
            if (this.WriterCompleted == null)
              return;
            AckAlarmEventArgs e = new AckAlarmEventArgs(bacnetObject, ackAlarmReq.GetErrorDetails().FormatDisplayString());
            this.WriterCompleted(this, e);
            return;
          }
        }
        if (this.WriterCompleted == null)
          return;
        AckAlarmEventArgs completedArgs = new AckAlarmEventArgs(bacnetObject);
        this.WriterCompleted(this, completedArgs);
      }
    }
  }
}
