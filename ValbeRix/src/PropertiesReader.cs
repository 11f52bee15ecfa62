/*
 * Reads a chosen set of properties of one BACnet object from its device, either with one batched
 * ReadPropertyMultiple request or with a chain of single ReadProperty requests sent one after
 * another. StartRead records the object, the requested IDs and the tag in fields, picks the
 * service, and queues the first request; each completion handler either queues the next request or
 * builds a ReadPropertiesEventArgs and raises ReaderCompleted. A request for PROP_ALL alone first
 * reads the object's property list to learn which IDs to fetch. ReadSync wraps the same flow and
 * blocks until ReaderCompleted fires. ReadPropertiesEventArgs carries either an error text or the
 * sorted properties collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BACnet.Access;
using Lannonex.Data;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.UI;

namespace ValbeRix
{
    /// <summary>
    /// Used to read the BACnet properties of a BACnet object from a BACnet device.
    /// </summary>
    /// <remarks>
    /// If the ReadPropertyMultiple service is supported by the BACnet device,
    /// the ReadPropertyMultipleRequest will be generated. Otherwise, the
    /// ReadPropertyRequest will be generated.
    /// </remarks>
    public class PropertiesReader
    {
        /// <summary>
        /// Raised once per StartRead on every finishing path: a timeout, the end of the property
        /// chain, or a completed batched request. It is not raised when StartRead throws.
        /// </summary>
        public event EventHandler<ReadPropertiesEventArgs> ReaderCompleted;
        /// <summary>
        /// Position in propertyIdList during one-at-a-time reads. It is zeroed by the
        /// constructor and by every StartRead.
        /// </summary>
        private int curPropertyIdIndex;
        /// <summary>
        /// The object being read; it is also set as the Tag of every request, and each handler
        /// reads it back from there.
        /// </summary>
        private BACnetObject bacnetObject;
        /// <summary>
        /// IDs still to be read, in request order. It is filled by StartRead or by
        /// readPropertyListReq_Completed before readProperties runs.
        /// </summary>
        private List<BACnetPropertyID> propertyIdList;
        /// <summary>
        /// Collected results keyed by property ID. Every insertion checks ContainsKey first, so the
        /// first value stored for an ID wins.
        /// </summary>
        private Dictionary<BACnetPropertyID, BACnetProperty> propertyDictionary;
        /// <summary>
        /// The IDs exactly as passed to StartRead; the flow itself works from propertyIdList.
        /// </summary>
        private BACnetPropertyID[] properties;
        /// <summary>
        /// Caller's tag, handed unchanged to every ReadPropertiesEventArgs, including the timeout
        /// ones.
        /// </summary>
        private object tag;
        /// <summary>
        /// Chosen in StartRead and read again after the property list arrives, so the list read
        /// never changes which service fetches the values.
        /// </summary>
        private bool isReadPropertyMultipleSupported;
        /// <summary>
        /// The last result built; ReaderCompleted receives it and ReadSync returns it.
        /// </summary>
        private ReadPropertiesEventArgs readPropertiesEventArgs;
        /// <summary>
        /// Non-null once ReadSync has run. Its presence stops requests from capturing
        /// SynchronizationContext.Current.
        /// </summary>
        private EventWaitHandle syncCompletedEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertiesReader"/> class.
        /// </summary>
        public PropertiesReader()
        {
            this.curPropertyIdIndex = 0;
        }

        /// <summary>
        /// Blocks the calling thread until the read finishes, then returns the same args that
        /// ReaderCompleted delivered. Because the event is raised on every finishing path, WaitOne
        /// returns for a timeout as well as for success.
        /// </summary>
        public ReadPropertiesEventArgs ReadSync(BACnetObject bacnetObject, BACnetPropertyID[] properties, object tag = null)
        {
            // Each call adds this handler again; the handler only sets the wait event.
            this.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(PropertiesReader_ReaderCompleted);
            this.syncCompletedEvent = new AutoResetEvent(false);
            // StartRead sees syncCompletedEvent set, so the requests carry no SyncContext. That
            // keeps the completion callbacks from being routed through the context of this thread,
            // which is blocked in WaitOne below.
            this.StartRead(bacnetObject, properties, tag);
            this.syncCompletedEvent.WaitOne();

            return this.readPropertiesEventArgs;
        }

        private void PropertiesReader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
        {
            if (this.syncCompletedEvent != null)
            {
                this.syncCompletedEvent.Set();
            }
        }

        /// <summary>
        /// Starts reading properties from a BACnet device. The ReaderCompleted event is raised
        /// when the reading is completed.
        /// If the ReadPropertyMultiple service is supported by the BACnet device,
        /// the ReadPropertyMultipleRequest will be generated. Otherwise, the
        /// ReadPropertyRequest will be generated.
        /// </summary>
        /// <param name="bacnetObject">The BACnet object.</param>
        /// <param name="properties">The list of required properties.</param>
        public void StartRead(BACnetObject bacnetObject, BACnetPropertyID[] properties, object tag = null)
        {
            // The fields are assigned before the empty check, so a call that throws still
            // overwrites the state of any earlier read.
            this.bacnetObject = bacnetObject;
            this.curPropertyIdIndex = 0;
            this.propertyIdList = new List<BACnetPropertyID>();
            this.properties = properties;
            this.tag = tag;

            // An empty array throws ArgumentException at once; no request is queued and
            // ReaderCompleted is not raised.
            if (properties.Length == 0)
            {
                throw new ArgumentException("properties.Length");
            }

            this.propertyDictionary = new Dictionary<BACnetPropertyID, BACnetProperty>();

            this.isReadPropertyMultipleSupported = false;
            // A device with no ServicesBits is treated as not supporting ReadPropertyMultiple.
            if (this.bacnetObject.BACnetDevice.ServicesBits != null &&
                this.bacnetObject.BACnetDevice.ServicesBits.IsReadPropertyMultipleSupported)
            {
                this.isReadPropertyMultipleSupported = true;
            }
            // MainForm.ForceReadProperty overrides device support and forces one-at-a-time reads.
            if (this.isReadPropertyMultipleSupported && MainForm.ForceReadProperty)
            {
                this.isReadPropertyMultipleSupported = false;
            }

            // A single ordinary ID goes out as one ReadProperty request even when batching is
            // available. Example: { PROP_PRESENT_VALUE } sends exactly one ReadProperty.
            if (this.isReadPropertyMultipleSupported && properties.Length == 1 &&
                properties[0] != BACnetPropertyID.PROP_ALL)
            {
                this.isReadPropertyMultipleSupported = false;
            }

            // PROP_ALL is handled specially only when it is the sole element. In a longer array it
            // is copied into propertyIdList like any other ID.
            if (properties.Length == 1 && properties[0] == BACnetPropertyID.PROP_ALL)
            {
                this.readPropertyList();
            }
            else
            {
                foreach (BACnetPropertyID propertyId in properties)
                {
                    this.propertyIdList.Add(propertyId);
                }

                this.readProperties();
            }
        }

        /// <summary>
        /// Picks the batched request or the first single read. Both read propertyIdList.
        /// </summary>
        private void readProperties()
        {
            // Both branches only queue a request and return; the result arrives later in a
            // Completed handler.
            if (this.isReadPropertyMultipleSupported)
            {
                using (BACnetObjectID objectId = new BACnetObjectID(this.bacnetObject.ObjId.Type,
                    this.bacnetObject.ObjId.InstNum))
                {
                    BACnetReadPropertyMultipleRequest readPropertyMultipleRequest = new
                        BACnetReadPropertyMultipleRequest(
                        new BACnetAddress(this.bacnetObject.BACnetDevice.Address),
                        1, this.propertyIdList.Count, 0, 0);
                    readPropertyMultipleRequest.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(
                        this.bacnetObject.BACnetDevice.MaxAPDULengthAccepted);
                    readPropertyMultipleRequest.Tag = this.bacnetObject;
                    // One read item per queued ID, all against the same object, so the reply is
                    // expected in ReadResultLists[0].
                    foreach (BACnetPropertyID propId in this.propertyIdList)
                    {
                        readPropertyMultipleRequest.AddReadItem(objectId, propId, -1, 0);
                    }
                    readPropertyMultipleRequest.Completed += readPropertiesReq_Completed;
                    // SyncContext is captured only for StartRead callers, not for ReadSync.
                    if (this.syncCompletedEvent == null)
                    {
                        readPropertyMultipleRequest.SyncContext = SynchronizationContext.Current;
                    }

                    BACnetSession.RequestHandler.EnqueueRequest(readPropertyMultipleRequest);
                }
            }
            else
            {
                this.readProperty();
            }
        }

        /// <summary>
        /// Sends a ReadProperty for propertyIdList[curPropertyIdIndex], so callers must keep the
        /// index below Count. It is called at index 0 from readProperties and from the
        /// batched-failure fallback, and after each increment from readPropertyReq_Completed.
        /// </summary>
        private void readProperty()
        {
            using (BACnetObjectID objectId = new BACnetObjectID(this.bacnetObject.ObjId.Type,
                this.bacnetObject.ObjId.InstNum))
            {
                BACnetReadPropertyRequest readPropertyRequest = new BACnetReadPropertyRequest(
                    new BACnetAddress(this.bacnetObject.BACnetDevice.Address), objectId,
                    this.propertyIdList[this.curPropertyIdIndex], -1, 0);
                readPropertyRequest.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(
                    this.bacnetObject.BACnetDevice.MaxAPDULengthAccepted);
                readPropertyRequest.Tag = this.bacnetObject;
                readPropertyRequest.Completed += readPropertyReq_Completed;
                if (this.syncCompletedEvent == null)
                {
                    readPropertyRequest.SyncContext = SynchronizationContext.Current;
                }

                BACnetSession.RequestHandler.EnqueueRequest(readPropertyRequest);
            }
        }

        /// <summary>
        /// Completion of the batched request. A timeout reports an error; a successful reply fills
        /// the dictionary; any other failure falls back to single reads. Replies of another service
        /// type skip straight to raising the event with the current dictionary.
        /// </summary>
        private void readPropertiesReq_Completed(BACnetRequest sender)
        {
            BACnetObject bacnetObject = (BACnetObject)sender.Tag;

            // A timeout ends the whole read with an error result; no fallback is attempted.
            if (sender.IsStatusTimeout)
            {
                MainForm.Current.LogFile.Trace(true,
                    this.getErrorTraceText(bacnetObject, null, Properties.Resources.IDS_E_READ_TIMEOUT));
                this.readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject,
                    Properties.Resources.IDS_E_READ_TIMEOUT, tag);
                if (this.ReaderCompleted != null)
                {
                    this.ReaderCompleted(this, this.readPropertiesEventArgs);
                }
                return;
            }

            if (sender.ServiceType == BACnetServicesBits.SERVICE_CONFIRMED_READ_PROP_MULTIPLE)
            {
                BACnetReadPropertyMultipleRequest readPropertyMultipleRequest = (BACnetReadPropertyMultipleRequest)sender;

                if (sender.Succeeded)
                {
                    // Entries that are null or have no value are skipped silently.
                    foreach (LannonexPropValue propValue in readPropertyMultipleRequest.ReadResultLists[0].ToLannonexPropValueList())
                    {
                        if ((propValue == null) || !propValue.HasValue)
                        {
                            continue;
                        }

                        if (!propValue.Value.IsErrorValue)
                        {
                            LannonexType propertyValue = propValue.Value;

                            // With MainForm.UseDocSettings, non-array character strings pass
                            // through ReplaceDocSettingsText, and the value object is changed in
                            // place before it is stored.
                            if((MainForm.UseDocSettings == true) && 
                                (propertyValue.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_CHARACTER_STRING) &&
                                (propertyValue.IsArray == false))
                            {
                                string replacedString = BACnetObjectWizardForm.ReplaceDocSettingsText(((LannonexCharString)propertyValue).Value);
                                ((LannonexCharString)propertyValue).Value = replacedString;
                            }

                            BACnetProperty bacnetProp = new BACnetProperty(propValue.PropertyID, propertyValue);
                            if (!this.propertyDictionary.ContainsKey(bacnetProp.PropertyId))
                            {
                                this.propertyDictionary.Add(bacnetProp.PropertyId, bacnetProp);
                            }
                        }
                        else
                        {
                            // An error value is dropped unless the property is
                            // PROP_ACKED_TRANSITIONS. That one gets a BACnetEventTransitionBits
                            // bit string with Flags 0x07, so the property is still listed.
                            if (propValue.PropertyID == BACnetPropertyID.PROP_ACKED_TRANSITIONS)
                            {
                                LannonexBitString value = new LannonexBitString(typeof(BACnetEventTransitionBits));
                                value.Flags = 0x07;
                                BACnetProperty bacnetProp = new BACnetProperty(
                                    BACnetPropertyID.PROP_ACKED_TRANSITIONS, value);
                                if (!this.propertyDictionary.ContainsKey(bacnetProp.PropertyId))
                                {
                                    this.propertyDictionary.Add(bacnetProp.PropertyId, bacnetProp);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The failure is logged and the read restarts as single ReadProperty requests
                    // over the same propertyIdList. curPropertyIdIndex is still 0 here because the
                    // batched path never advances it.
                    MainForm.Current.LogFile.Trace(true,
                        this.getErrorTraceText(bacnetObject, null,
                        readPropertyMultipleRequest.GetErrorDetails().FormatDisplayString()));

                    // For older BACnet devices that send back incorrectly formed
                    // result -flags value. (e.g. some GE Sentry Z-Force controllers).
                    this.readProperty();
                    // Returning here leaves ReaderCompleted to readPropertyReq_Completed, so the
                    // event is raised only once for this read.
                    return;
                }
            }

            // Success path: any per-item errors have already been dropped or substituted, so
            // IsError is false.
            this.readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject, this.propertyDictionary,
                this.tag);
            if (this.ReaderCompleted != null)
            {
                this.ReaderCompleted(this, this.readPropertiesEventArgs);
            }
        }

        /// <summary>
        /// Handles one single-property reply, then either queues the next ID or finishes. Example:
        /// with IDs {A, B, C}, replies advance the index 0, 1, 2; at 3 the index equals Count and
        /// the event is raised.
        /// </summary>
        private void readPropertyReq_Completed(BACnetRequest sender)
        {
            BACnetObject bacnetObject = (BACnetObject)sender.Tag;

            // A timeout on any one property ends the whole read; the args carry only the error
            // text, and values gathered so far are not reported.
            if (sender.IsStatusTimeout)
            {
                MainForm.Current.LogFile.Trace(true, this.getErrorTraceText(bacnetObject,
                    this.propertyIdList[this.curPropertyIdIndex], Properties.Resources.IDS_E_READ_TIMEOUT));
                this.readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject,
                    Properties.Resources.IDS_E_READ_TIMEOUT, tag);
                if (this.ReaderCompleted != null)
                {
                    this.ReaderCompleted(this, this.readPropertiesEventArgs);
                }
                return;
            }

            BACnetReadPropertyRequest readPropertyRequest = (BACnetReadPropertyRequest)sender;
            if (sender.Succeeded)
            {
                LannonexType propertyValue;
                // A value that cannot be converted leaves propertyValue null, and it is not
                // stored.
                readPropertyRequest.Value.TryGetLannonexValue(this.propertyIdList[this.curPropertyIdIndex],
                    -1, out propertyValue, bacnetObject.ObjId.Type);

                // The null check comes before the cast, because a failed conversion leaves
                // propertyValue null.
                if ((MainForm.UseDocSettings == true) && (propertyValue != null) &&
                    (propertyValue.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_CHARACTER_STRING) &&
                    (propertyValue.IsArray == false))
                {
                    string replacedString = 
                        BACnetObjectWizardForm.ReplaceDocSettingsText(((LannonexCharString)propertyValue).Value);
                    ((LannonexCharString)propertyValue).Value = replacedString;
                }

                if (propertyValue != null)
                {
                    BACnetProperty bacnetProp = new BACnetProperty(this.propertyIdList[this.curPropertyIdIndex],
                        propertyValue);
                    if (!this.propertyDictionary.ContainsKey(bacnetProp.PropertyId))
                    {
                        this.propertyDictionary.Add(bacnetProp.PropertyId, bacnetProp);
                    }
                }
            }
            else
            {
                // A device error on one property is logged as a warning only; the chain carries on
                // with the next ID.
                MainForm.Current.LogFile.Trace(true, this.getWarningTraceText(bacnetObject,
                    this.propertyIdList[this.curPropertyIdIndex],
                    readPropertyRequest.GetErrorDetails().FormatDisplayString()));
            }

            this.curPropertyIdIndex++;
            // When MainForm.IsClosing turns true, the chain stops early and the event reports only
            // what was collected so far.
            if (this.curPropertyIdIndex < this.propertyIdList.Count && MainForm.IsClosing == false)
            {
                this.readProperty();
            }
            else
            {
                this.readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject,
                    this.propertyDictionary, this.tag);
                if (this.ReaderCompleted != null)
                {
                    this.ReaderCompleted(this, this.readPropertiesEventArgs);
                }
            }
        }

        /// <summary>
        /// First step for a PROP_ALL request: reads PROP_PROPERTY_LIST. Its handler fills
        /// propertyIdList, then hands over to readProperties.
        /// </summary>
        private void readPropertyList()
        {
            using (BACnetObjectID objectId = new BACnetObjectID(this.bacnetObject.ObjId.Type,
                    this.bacnetObject.ObjId.InstNum))
            {
                BACnetRequest readPropertyRequest = new BACnetReadPropertyRequest(
                    new BACnetAddress(this.bacnetObject.BACnetDevice.Address), objectId,
                    BACnetPropertyID.PROP_PROPERTY_LIST, -1, 0);
                readPropertyRequest.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(
                    this.bacnetObject.BACnetDevice.MaxAPDULengthAccepted);
                readPropertyRequest.Tag = this.bacnetObject;
                readPropertyRequest.Completed += readPropertyListReq_Completed;
                if (this.syncCompletedEvent == null)
                {
                    readPropertyRequest.SyncContext = SynchronizationContext.Current;
                }

                BACnetSession.RequestHandler.EnqueueRequest(readPropertyRequest);
            }
        }

        /// <summary>
        /// A timeout ends the read. A device error or an unusable value is not reported; it leaves
        /// propertyIdList empty, which triggers the fallback list further down.
        /// </summary>
        private void readPropertyListReq_Completed(BACnetRequest sender)
        {
            BACnetObject bacnetObject = (BACnetObject)sender.Tag;

            if (sender.IsStatusTimeout)
            {
                MainForm.Current.LogFile.Trace(true, this.getErrorTraceText(bacnetObject,
                    BACnetPropertyID.PROP_PROPERTY_LIST, Properties.Resources.IDS_E_READ_TIMEOUT));
                this.readPropertiesEventArgs = new ReadPropertiesEventArgs(bacnetObject,
                    Properties.Resources.IDS_E_READ_TIMEOUT, tag);
                if (this.ReaderCompleted != null)
                {
                    this.ReaderCompleted(this, this.readPropertiesEventArgs);
                }
                return;
            }

            BACnetReadPropertyRequest readPropertyRequest = (BACnetReadPropertyRequest)sender;
            if (sender.Succeeded)
            {
                // Read the required property list from the device.
                LannonexType propertyValue;
                readPropertyRequest.Value.TryGetLannonexValue(BACnetPropertyID.PROP_PROPERTY_LIST,
                    -1, out propertyValue, bacnetObject.ObjId.Type);
                // Only an enumerated array is accepted; any other shape is ignored as if the read
                // had failed.
                if (propertyValue != null &&
                    propertyValue.AppDataType == LannonexType.BACnetAppDataType.APP_DATA_TYPE_ENUMERATED &&
                    propertyValue.BasicType == LannonexType.BasicTypes.BASIC_TYPE_ARRAY)
                {
                    // The list itself is stored too, and since it is inserted first, later reads
                    // of PROP_PROPERTY_LIST cannot replace it.
                    BACnetProperty bacnetProp = new BACnetProperty(BACnetPropertyID.PROP_PROPERTY_LIST,
                        propertyValue);
                    if (!this.propertyDictionary.ContainsKey(bacnetProp.PropertyId))
                    {
                        this.propertyDictionary.Add(bacnetProp.PropertyId, bacnetProp);
                    }

                    LannonexArray<LannonexEnumerated> propIdArray = (LannonexArray<LannonexEnumerated>)bacnetProp.Value;
                    // An empty array adds nothing, so it also ends in the fallback below.
                    if (propIdArray.Items.Count > 0)
                    {
                        // When the device returns the property list, it may not contain all the properties
                        // that the normal object requires.
                        // Add the normally required properties that are missing in the requested property list.
                        this.propertyIdList.Add(BACnetPropertyID.PROP_OBJECT_NAME);
                        this.propertyIdList.Add(BACnetPropertyID.PROP_OBJECT_TYPE);
                        this.propertyIdList.Add(BACnetPropertyID.PROP_OBJECT_IDENTIFIER);

                        // Example: a device list of [OBJECT_NAME, PRESENT_VALUE, DESCRIPTION]
                        // yields [OBJECT_NAME, OBJECT_TYPE, OBJECT_IDENTIFIER, PRESENT_VALUE,
                        // DESCRIPTION]. The three fixed IDs stay in front and are never
                        // duplicated.
                        foreach (LannonexEnumerated propId in propIdArray.Items)
                        {
                            BACnetPropertyID bacnetPropId = (BACnetPropertyID)propId.EnumValue;

                            switch (bacnetPropId)
                            {
                                case BACnetPropertyID.PROP_OBJECT_IDENTIFIER:
                                case BACnetPropertyID.PROP_OBJECT_NAME:
                                case BACnetPropertyID.PROP_OBJECT_TYPE:
                                    // These were added explicitly, so skip them.
                                    continue;

                                default:
                                    this.propertyIdList.Add(bacnetPropId);
                                    break;
                            }
                        }
                    }
                }
            }

            // Reached when the list timed out never; reached when it failed, had the wrong type,
            // or was empty. The IDs then come from the attribute table for the object type.
            if (this.propertyIdList.Count == 0)
            {
                this.propertyIdList = getRequiredProperties(bacnetObject.ObjId.Type);
            }

            // Uses the service chosen in StartRead; with PROP_ALL that can still be one batched
            // request for every ID in the list.
            this.readProperties();
        }


        /// <summary>
        /// Gets the list of required properties for a BACnet object
        /// when the PROP_PROPERTY_LIST property is unavailable in the object.
        /// </summary>
        /// <param name="objType">The BACnet object type.</param>
        /// <returns>A list of property identifiers.</returns>
        private static List<BACnetPropertyID> getRequiredProperties(BACnetObjectType objType)
        {
            // Builds the ID list from BACnetObjectInfo's attribute table, keeping table order.
            List<BACnetPropertyID> requiredProperties = new List<BACnetPropertyID>();
            BACnetPropertyAttributes[] propAttribsList = BACnetObjectInfo.GetPropertyAttributesList(objType);
            // An attribute is kept when any of the R, O or W flags is set; a single matching flag
            // is enough.
            BACnetPropertyRequirements requirements = BACnetPropertyRequirements.R |
                BACnetPropertyRequirements.O | BACnetPropertyRequirements.W;
            // PROP_LOG_BUFFER is always left out, even when its flags match.
            foreach (BACnetPropertyAttributes propAttrib in propAttribsList.Where(
                propAttrib => (propAttrib.Requirements & requirements) != 0 &&
                    propAttrib.PropertyId != BACnetPropertyID.PROP_LOG_BUFFER))
            {
                requiredProperties.Add(propAttrib.PropertyId);
            }
            return requiredProperties;
        }

        /// <summary>
        /// Builds the log line for errors. A null propertyId drops the Property field, as in the
        /// batched and property-list failures, which have no single ID to name.
        /// </summary>
        private string getErrorTraceText(BACnetObject bacnetObject, BACnetPropertyID? propertyId, string error)
        {
            if (propertyId.HasValue)
            {
                return string.Format("Error: Device={0} [{1}], Object={2} [{3}], Property={4}, Error={5}",
                    bacnetObject.BACnetDevice.DeviceName,
                    bacnetObject.BACnetDevice.DeviceNumber,
                    LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type),
                    bacnetObject.ObjId.InstNum,
                    MainForm.Current.GetBACnetPropertyText(propertyId.Value),
                    error);
            }
            else
            {
                return string.Format("Error: Device={0} [{1}], Object={2} [{3}], Error={4}",
                    bacnetObject.BACnetDevice.DeviceName,
                    bacnetObject.BACnetDevice.DeviceNumber,
                    LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type),
                    bacnetObject.ObjId.InstNum,
                    error);
            }
        }

        /// <summary>
        /// Same layout as the error text, but always names a property and starts with "Warning"; it
        /// is used for per-property device errors that do not stop the read.
        /// </summary>
        private string getWarningTraceText(BACnetObject bacnetObject, BACnetPropertyID propertyId, string error)
        {
            return string.Format("Warning: Device={0} [{1}], Object={2} [{3}], Property={4}, Error={5}",
                bacnetObject.BACnetDevice.DeviceName,
                bacnetObject.BACnetDevice.DeviceNumber,
                LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type),
                bacnetObject.ObjId.InstNum,
                MainForm.Current.GetBACnetPropertyText(propertyId),
                error);
        }
    }

    /// <summary>
    /// Contains the data for the ReaderCompleted event.
    /// </summary>
    public class ReadPropertiesEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadPropertiesEventArgs"/> class.
        /// This constructor is for unsuccessful property read from a device.
        /// </summary>
        /// <param name="bacnetObject">The BACnet object.</param>
        /// <param name="error">The error.</param>
        /// <param name="tag">Optional tag.</param>
        public ReadPropertiesEventArgs(BACnetObject bacnetObject, string error, object tag)
        {
            // The error form leaves PropertyList null, so consumers must check IsError before they
            // touch the list.
            this.BACnetObject = bacnetObject;
            this.IsError = true;
            this.Error = error;
            this.Tag = tag;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadPropertiesEventArgs"/> class.
        /// This constructor is for successful property read from a device.
        /// </summary>
        /// <param name="bacnetObject">The BACnet object.</param>
        /// <param name="propertyDictionary">The properties read.</param>
        /// <param name="tag">Optional tag.</param>
        public ReadPropertiesEventArgs(BACnetObject bacnetObject,
            Dictionary<BACnetPropertyID, BACnetProperty> propertyDictionary, object tag)
        {
            // Copies the dictionary values into a new list, so later changes to the reader's
            // dictionary do not change this list.
            this.BACnetObject = bacnetObject;
            this.IsError = false;
            this.PropertyList = new List<BACnetProperty>();
            foreach (BACnetProperty bacnetProp in propertyDictionary.Values)
            {
                PropertyList.Add(bacnetProp);
            }
            // Sorts with BACnetProperty's own default comparison, so the order does not follow
            // request or reply order.
            PropertyList.Sort();
            this.Tag = tag;
        }

        /// <summary>
        /// Determines whether an error occured.
        /// </summary>
        public bool IsError
        {
            // True only from the error constructor; the success form sets it false even when some
            // properties were skipped.
            get;
            private set;
        }

        /// <summary>
        /// Gets the error.
        /// </summary>
        public string Error
        {
            // Null on success; on failure it holds the text passed in, which here is always the
            // timeout resource string.
            get;
            private set;
        }

        /// <summary>
        /// Gets the BACnet object.
        /// </summary>
        public BACnetObject BACnetObject
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the list of BACnet properties.
        /// This class acts as a property collection for BACnet properties.
        /// </summary>
        public List<BACnetProperty> PropertyList
        {
            // Null when IsError is true. It can be empty on success if every value was skipped.
            get;
            private set;
        }

        public object Tag
        {
            // The tag given to StartRead or ReadSync, passed through unchanged.
            get;
            private set;
        }
    }
}
