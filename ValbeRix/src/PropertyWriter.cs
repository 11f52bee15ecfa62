/*
 * Sends a BACnet WriteProperty request for one object property and reports the outcome through the
 * WriterCompleted event as a WritePropertyEventArgs. StartWrite builds the request from the
 * object's device settings (address, string type, max APDU length), queues it on the session's
 * request handler and returns at once. The completion callback sorts the outcome into timeout,
 * service error or success. WriteSync uses the same path but blocks on a wait handle that its own
 * WriterCompleted handler sets, then returns the result stored in a shared field. The file also
 * holds carrier types for an object's property list and a sortable, displayable object identifier
 * for grids.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using BACnet;
using BACnet.Types;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;

using Lannonex.Data;

using ctypes = ValbeRix.Properties.Resources;

namespace ValbeRix
{
    /// <summary>
    /// One instance keeps the showError flag, tag, wait handle and latest result in fields, so each
    /// completion reads the values set by the most recent StartWrite call.
    /// </summary>
    public class PropertyWriter
    {
        public event EventHandler<WritePropertyEventArgs> WriterCompleted;

        public PropertyWriter()
        {
        }

        /// <summary>
        /// Blocks the calling thread until the queued request completes. If the device does not
        /// support WriteProperty, it returns an error result with the fixed text and sends nothing.
        /// </summary>
        public WritePropertyEventArgs WriteSync(BACnetObject bacnetObject,
            BACnetPropertyID property, LannonexType value, int? priority, bool showError = true, object tag = null)
        {
            WriterCompleted += new EventHandler<WritePropertyEventArgs>(PropertyWriter_WriterCompleted);
            // Created before StartWrite runs, so StartWrite sees a non-null handle and leaves the
            // request's SyncContext unset.
            syncCompletedEvent = new AutoResetEvent(false);
            if (!StartWrite(bacnetObject, property, value, priority, showError, tag))
            {
                // Cleared on this early-return path so that later StartWrite calls are treated as
                // asynchronous again.
                syncCompletedEvent = null;
                return new WritePropertyEventArgs(bacnetObject, "write-property not supported", showError, tag);
            }
            syncCompletedEvent.WaitOne();
            syncCompletedEvent = null;
            return writePropertyEventArgs;
        }

        /// <summary>
        /// Signals only while a synchronous write is waiting; for plain StartWrite callers the
        /// handle is null and this does nothing.
        /// </summary>
        private void PropertyWriter_WriterCompleted(object sender, WritePropertyEventArgs e)
        {
            if (syncCompletedEvent != null)
                syncCompletedEvent.Set();
        }
        
        /// <summary>
        /// Result of the latest completed request; writePropertyReq_Completed stores it before
        /// raising the event, and WriteSync returns it after the wait.
        /// </summary>
        private WritePropertyEventArgs writePropertyEventArgs;
        private EventWaitHandle syncCompletedEvent;

        /// <summary>
        /// Copied into each result's event args by writePropertyReq_Completed.
        /// </summary>
        private bool showError;
        private object tag;

        /// <summary>
        /// Returns false without queuing when the device's service bits say WriteProperty is
        /// unsupported. Otherwise it returns true as soon as the request is enqueued, before any
        /// reply arrives. The value is converted with the device's string type, and priority is
        /// applied only when given: for example, 8 sets Info.Priority to 8, while null leaves the
        /// request's default.
        /// </summary>
        public bool StartWrite(BACnetObject bacnetObject,
            BACnetPropertyID property, LannonexType value, int? priority, bool showError = true, object tag = null)
        {
            this.showError = showError;
            this.tag = tag;
            // The identifier is built from the object's type and instance number and is disposed
            // when this block ends, which is after the request has been enqueued.
            using (BACnetObjectID objId = new BACnetObjectID(bacnetObject.ObjId.Type,
                bacnetObject.ObjId.InstNum))
            {
                if (!bacnetObject.BACnetDevice.ServicesBits.IsWritePropertySupported)
                {
                    return false;
                }
                BACnetPropContents propContents = BACnetConvert.ToContents(value,
                    bacnetObject.BACnetDevice.StringType);
                BACnetWritePropertyRequest writePropertyReq = new BACnetWritePropertyRequest(
                    new BACnetAddress(bacnetObject.BACnetDevice.Address),
                    objId, property, propContents);
                if (priority.HasValue)
                    writePropertyReq.Info.Priority = priority.Value;
                writePropertyReq.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(bacnetObject.BACnetDevice.MaxAPDULengthAccepted);
                // The object travels on the request's Tag so the completion handler can recover it
                // for logging and for the event args.
                writePropertyReq.Tag = bacnetObject;
                if (syncCompletedEvent == null)
                    writePropertyReq.SyncContext = SynchronizationContext.Current;
                writePropertyReq.Completed += new BACnetRequest.CompletionHandler(writePropertyReq_Completed);
                BACnetSession.RequestHandler.EnqueueRequest(writePropertyReq);
            }
            return true;
        }

        /// <summary>
        /// Checks for a timeout first, then for a failed confirmed WriteProperty service, and
        /// treats every other outcome as success. Both error branches trace a line to the log. Each
        /// branch assigns writePropertyEventArgs before raising WriterCompleted, so a waiting
        /// WriteSync reads the new value.
        /// </summary>
        private void writePropertyReq_Completed(BACnetRequest sender)
        {
            BACnetObject bacnetObject = (BACnetObject)sender.Tag;
            BACnetWritePropertyRequest writePropertyReq = (BACnetWritePropertyRequest)sender;
            if (sender.IsStatusTimeout)
            {
                MainForm.Current.LogFile.Trace(true, getErrorTraceText(bacnetObject, writePropertyReq, ctypes.IDS_E_WRITE_TIMEOUT));
                writePropertyEventArgs = new WritePropertyEventArgs(bacnetObject,
                    ctypes.IDS_E_WRITE_TIMEOUT, showError, tag);
                if (WriterCompleted != null)
                    WriterCompleted(this, writePropertyEventArgs);
            }
            else if (sender.ServiceType == BACnetServicesBits.SERVICE_CONFIRMED_WRITE_PROPERTY && !sender.Succeeded)
            {
                MainForm.Current.LogFile.Trace(true, getErrorTraceText(bacnetObject, writePropertyReq, writePropertyReq.GetErrorDetails().FormatDisplayString()));
                writePropertyEventArgs = new WritePropertyEventArgs(bacnetObject,
                    writePropertyReq.GetErrorDetails().FormatDisplayString(), showError, tag);
                if (WriterCompleted != null)
                    WriterCompleted(this, writePropertyEventArgs);
            }
            else
            {
                writePropertyEventArgs = new WritePropertyEventArgs(bacnetObject, tag);
                if (WriterCompleted != null)
                    WriterCompleted(this, writePropertyEventArgs);
            }
        }

        /// <summary>
        /// Builds one log line from display texts for the object type and property, e.g. Error:
        /// Device=AHU1 [1001], Object=&lt;type text&gt; [3], Property=&lt;property text&gt;,
        /// Error=&lt;message&gt;.
        /// </summary>
        private string getErrorTraceText(BACnetObject bacnetObject, BACnetWritePropertyRequest req, string error)
        {
            return string.Format("Error: Device={0} [{1}], Object={2} [{3}], Property={4}, Error={5}",
                bacnetObject.BACnetDevice.DeviceName, bacnetObject.BACnetDevice.DeviceNumber,
                LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type), bacnetObject.ObjId.InstNum, MainForm.Current.GetBACnetPropertyText(req.Info.PropertyID), error);
        }
    }

    /// <summary>
    /// Carries one write result. The four-argument constructor marks an error. The two-argument
    /// constructor is used for success and leaves IsError and ShowError false and Error null.
    /// </summary>
    public class WritePropertyEventArgs : EventArgs
    {
        public WritePropertyEventArgs(BACnetObject bacnetObject,
            string error, bool showError, object tag)
        {
            this.bacnetObject = bacnetObject;
            this.isError = true;
            this.error = error;
            this.showError = showError;
            this.tag = tag;
        }

        public WritePropertyEventArgs(BACnetObject bacnetObject, object tag)
        {
            this.bacnetObject = bacnetObject;
            this.tag = tag;
        }

        public bool IsError
        {
            get { return isError; }
        }

        private bool isError;

        public string Error
        {
            get { return error; }
        }

        private string error;

        public BACnetObject BACnetObject
        {
            get { return bacnetObject; }
        }

        private BACnetObject bacnetObject;

        public bool ShowError
        {
            get { return showError; }
        }

        private bool showError;

        public object Tag
        {
            get { return tag; }
        }

        private object tag;
    }

    /// <summary>
    /// Pairs an object with a list of its properties; the list reference is stored as passed.
    /// </summary>
    public class ObjAttrInfo
    {
        public ObjAttrInfo(BACnetObject bacnetObject, List<BACnetProperty> propertyList)
        {
            this.bacnetObject = bacnetObject;
            this.propertyList = propertyList;
        }

        public BACnetObject BACnetObject
        {
            get { return bacnetObject; }
        }

        private BACnetObject bacnetObject;

        public List<BACnetProperty> PropertyList
        {
            get { return propertyList; }
        }

        private List<BACnetProperty> propertyList;
    }

    /// <summary>
    /// Event payload that wraps a single ObjAttrInfo.
    /// </summary>
    public class ObjAttrInfoEventArgs : EventArgs
    {
        public ObjAttrInfoEventArgs(ObjAttrInfo objAttrInfo)
        {
            this.objAttrInfo = objAttrInfo;
        }

        public ObjAttrInfo ObjAttrInfo
        {
            get { return objAttrInfo; }
        }

        private ObjAttrInfo objAttrInfo;
    }

    /// <summary>
    /// Object identifier used for grid display and sorting; the display text and the type text are
    /// computed once in the constructor.
    /// </summary>
    public class GridObjectIdentifier : IComparable
    {
        public GridObjectIdentifier(LannonexObjectIdentifier objId, string objName = null, string descr = null)
        {
            this.objId = objId;
            this.objName = objName;
            this.descr = descr;
            displayString = ((LannonexType)objId).FormatDisplayString().TrimRoundBrackets();
            objTypeString = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)objId.Type);
        }

        public LannonexObjectIdentifier ObjId
        {
            get { return objId; }
        }

        private LannonexObjectIdentifier objId;

        /// <summary>
        /// Returns the bare identifier only when both the name and the description are null.
        /// Otherwise it puts the identifier in brackets and appends the name and a parenthesized
        /// description wherever they are not blank. For example, name Fan with description Supply
        /// gives [id] Fan (Supply), while an empty name with a null description gives just [id].
        /// </summary>
        public override string ToString()
        {
            if (objName == null && descr == null)
            {
                return displayString;
            }

            string str = string.Format("[{0}]", displayString);
            if (!string.IsNullOrWhiteSpace(objName))
            {
                str += string.Format(" {0}", objName);
            }
            if (!string.IsNullOrWhiteSpace(descr))
            {
                str += string.Format(" ({0})", descr);
            }
            return str;
        }

        private string displayString;
        private string objTypeString;
        private string objName;
        private string descr;

        /// <summary>
        /// Orders by object type text, ignoring case, then by instance number. For example,
        /// same-type instances 3 and 10 give 3 - 10 = -7, so 3 sorts first. The argument is cast
        /// directly, so it must be a GridObjectIdentifier.
        /// </summary>
        public int CompareTo(object obj)
        {
            int ret = string.Compare(objTypeString, ((GridObjectIdentifier)obj).objTypeString, true);
            if (ret == 0)
            {
                ret = ObjId.InstNum - ((GridObjectIdentifier)obj).ObjId.InstNum;
            }
            return ret;
        }
    }
}
