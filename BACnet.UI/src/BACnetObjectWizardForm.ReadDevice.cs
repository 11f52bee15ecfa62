/*
 * Scans one BACnet device through a chain of asynchronous requests. Each step enqueues a request
 * on BACnetSession.RequestHandler, and that request's Completed handler decides the next step. The
 * device phase reads the services-supported bits, then the object types supported (ImportAll mode
 * only), then the device properties; the objects phase then reads the object list, whole or entry
 * by entry. The phases share cursor and capability fields, so StartReadObjects only makes sense
 * after the device phase has set segmentationSupported and isReadPropertyMultipleSupported. On
 * failure a step records an Error, usually clears bacnetObjectList and ends its phase through
 * setReadDeviceCompleted or setReadObjectsCompleted.
 */
namespace BACnet.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BACnet.Access;
    using BACnet.Access.ServiceInfo;
    using BACnet.ServiceModel;
    using BACnet.ServiceModel.Requests;
    using BACnet.Types;
    using Lannonex;
    using Lannonex.Data;

    public partial class BACnetObjectWizardForm
    {
        public partial class BACnetDevice
        {
            //****************************************************************
            #region Public properties
            //****************************************************************

            public string DeviceName
            {
                get
                {
                    return deviceName;
                }
                set
                {
                    deviceName = value;
                }
            }

            public string Descr
            {
                get
                {
                    return descr;
                }
            }

            public string Location
            {
                get
                {
                    return location;
                }
            }

            public LannonexAddress Address
            {
                get
                {
                    return address;
                }
            }

            internal int VendorId
            {
                get
                {
                    return vendorId;
                }
            }

            internal string VendorSpecificAddress
            {
                get
                {
                    return vendorSpecificAddress;
                }
            }

            /// <summary>
            /// Bits decoded from the device's protocol-services-supported property;
            /// read-property-multiple support is derived from them.
            /// </summary>
            public ILannonexServicesBits ServicesBits
            {
                get
                {
                    return servicesBits;
                }

                internal set
                {
                    // The setter assigns the flag directly, so it can also clear it, unlike
                    // servicesSupportedReq_Completed, which only ever sets it to true.
                    servicesBits = value;
                    isReadPropertyMultipleSupported = value.IsReadPropertyMultipleSupported;
                }
            }

            public ILannonexObjectTypesSupported ObjTypesSupported
            {
                get
                {
                    // objTypesSupported is only read from the device in ImportAll mode (see
                    // servicesSupportedReq_Completed), so the getter refuses every other mode
                    // instead of returning an unread value.
                    if (form.mode == Mode.ImportAll) return objTypesSupported; else throw new InvalidOperationException();
                }
            }

            internal List<Error> ErrorList
            {
                get
                {
                    return errorList;
                }
            }

            internal bool HasErrors
            {
                get
                {
                    // Errors from any phase end up in this list, and StartReadProperties checks
                    // the same count to skip its phase.
                    return errorList.Count > 0;
                }
            }

            internal ScanState State
            {
                get
                {
                    return state;
                }
                set
                {
                    state = value;
                }
            }

            public List<BACnetObject> BACnetObjectList
            {
                get
                {
                    return bacnetObjectList;
                }
            }

            public BACnetStringType StringType
            {
                get
                {
                    return stringType;
                }
            }

            public int MaxAPDULengthAccepted
            {
                get
                {
                    return maxAPDULengthAccepted;
                }
            }

            internal bool IsNewKnownDevice
            {
                get;
                private set;
            }
        
            #endregion
            //****************************************************************
            #region Private methods - Services supported
            //****************************************************************

            private BACnetAPDUProperties buildBACnetAPDUProperties()
            {
                // Without form-level APDU settings, the defaults of a new LannonexAPDUProperties
                // are the base.
                LannonexAPDUProperties srcProps = form.apduProperties ?? new LannonexAPDUProperties();

                // Every field comes from the source settings except MaxLength, which is clamped to
                // what this device accepts. For example, a form value of 1476 and a device limit
                // of 480 give 480, so no request exceeds the device's buffer.
                LannonexAPDUProperties props = new LannonexAPDUProperties(
                    srcProps.Segmentation,
                    Math.Min(srcProps.MaxLength, maxAPDULengthAccepted),
                    srcProps.MaxSegments,
                    srcProps.WindowSize,
                    srcProps.SegmentTimeout,
                    srcProps.Timeout,
                    srcProps.NumRetries,
                    srcProps.MaxSegToSend);

                // Each request gets its own freshly built properties object.
                return new BACnetAPDUProperties(props);
            }

            /// <summary>
            /// The device phase always begins with the services-supported read; the rest of the
            /// chain follows from the completion handlers.
            /// </summary>
            internal void StartReadDevice()
            {
                startReadServicesSupported();
            }

            internal void StartReadObjects()
            {
                // With segmentation the whole object list comes back in one response. Without it,
                // the list length (array index 0) is read first, and the entries are then fetched
                // in pieces.
                if (segmentationSupported)
                    readObjects(true);
                else
                    startReadObjectCount();
            }

            internal void StartReadProperties()
            {
                // Nothing to read if an earlier phase failed or the device reported no objects, so
                // the phase is closed at once.
                if (errorList.Count > 0 || objectCount == 0)
                {
                    // Error or no objects
                    setReadPropertiesCompleted();
                }
                else
                {
                    // Reset before each properties run so a multiple-read failure from an earlier
                    // run does not carry over.
                    isReadPropertyMultipleError = false;
                    readProperties();
                }
            }

            private void startReadServicesSupported()
            {
                // State marks the current phase for whoever watches the scan.
                State = ScanState.ServicesSupported;

                using (BACnetObjectID objectID = new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, deviceNumber))
                {
                    // PropertyID = protocolServicesSupported
                    BACnetReadPropertyRequest request = new BACnetReadPropertyRequest(new BACnetAddress(address), objectID, BACnetPropertyID.PROP_PROTOCOL_SERVICES_SUPPORTED, -1, 0);
                    // Array index -1 asks for the whole property, unlike the 0 used later to get
                    // only the object list length.
                    request.APDUProperties = buildBACnetAPDUProperties();
                    // The continuation is attached before enqueueing, so the handler is in place
                    // whenever the request completes.
                    request.Completed += servicesSupportedReq_Completed;
                    doTrace("startReadServicesSupported (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
                    BACnetSession.RequestHandler.EnqueueRequest(request);
                }
            }

            private void servicesSupportedReq_Completed(BACnetRequest sender)
            {
                // The cast holds because this handler is attached only to the ReadProperty request
                // built in startReadServicesSupported.
                BACnetReadPropertyRequest request = (BACnetReadPropertyRequest)sender;

                // There are three outcomes: timeout, success or a device error. The two failure
                // paths clear the object list and close the device phase, so no later step runs.
                if (sender.IsStatusTimeout)
                {
                    doTrace("servicesSupportedReq_Completed: Timeout (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
                    errorList.Add(new Error(Strings.IDS_TIMEOUT));
                    bacnetObjectList.Clear();
                    setReadDeviceCompleted();
                }
                else if (sender.Succeeded)
                {
                    // A successful response must still be a bit string; any other type is reported
                    // as an unexpected data type.
                    if (request.Value.Type != BACnetDataType.BITSTRING)
                    {
                        doTrace("servicesSupportedReq_Completed: no BitString (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
                        ErrorList.Add(new Error(Strings.IDS_E_UNEXPECTED_DATATYPE));
                        bacnetObjectList.Clear();
                        setReadDeviceCompleted();
                    }
                    else
                    {
                        // The bit string is decoded from the response's native buffer and
                        // converted to the Lannonex form stored in servicesBits.
                        BACnetBitString bitString = new BACnetBitString(request.Value.BufferPtr);
                        LannonexBitString lannonexBitString = bitString.ToLannonexBitString();
                        servicesBits = lannonexBitString;
                        // This only turns the flag on; a flag already set elsewhere is kept even
                        // if these bits lack the service.
                        if (servicesBits.IsReadPropertyMultipleSupported) isReadPropertyMultipleSupported = true;
                        // ImportAll inserts the object-types read before the device properties;
                        // every other mode goes straight to readDevice.
                        if (form.mode == Mode.ImportAll) startReadObjTypesSupported(); else readDevice();
                    }
                }
                else
                {
                    doTrace("servicesSupportedReq_Completed: Error (DevNum={0}, VendorId={1}, Address={2}, Error={3})", DeviceNumber, VendorId, Address.FormatDisplayString(), request.GetErrorDetails().FormatDisplayString());

                    // The device's error details are formatted into the message shown to the user.
                    ErrorList.Add(new Error(request.GetErrorDetails().FormatDisplayString()));

                    bacnetObjectList.Clear();
                    setReadDeviceCompleted();
                }
            }

            private void startReadObjTypesSupported()
            {
                // Same pattern as the services-supported step, reading
                // PROP_PROTOCOL_OBJECT_TYPES_SUPPORTED instead.
                State = ScanState.ObjTypesSupported;

                using (BACnetObjectID objectID = new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, deviceNumber))
                {
                    // PropertyID = PROP_PROTOCOL_OBJECT_TYPES_SUPPORTED
                    BACnetReadPropertyRequest request = new BACnetReadPropertyRequest(new BACnetAddress(address), objectID, BACnetPropertyID.PROP_PROTOCOL_OBJECT_TYPES_SUPPORTED, -1, 0);
                    request.APDUProperties = buildBACnetAPDUProperties();
                    request.Completed += objTypesSupportedReq_Completed;
                    doTrace("startReadObjTypesSupported (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
                    BACnetSession.RequestHandler.EnqueueRequest(request);
                }
            }

            private void objTypesSupportedReq_Completed(BACnetRequest sender)
            {
                // Outcomes are handled exactly as in servicesSupportedReq_Completed; only the
                // stored field and the next step differ.
                BACnetReadPropertyRequest request = (BACnetReadPropertyRequest)sender;

                if (sender.IsStatusTimeout)
                {
                    doTrace("objTypesSupportedReq_Completed: Timeout (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
                    errorList.Add(new Error(Strings.IDS_TIMEOUT));
                    bacnetObjectList.Clear();
                    setReadDeviceCompleted();
                }
                else if (sender.Succeeded)
                {
                    if (request.Value.Type != BACnetDataType.BITSTRING)
                    {
                        doTrace("objTypesSupportedReq_Completed: no BitString (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
                        ErrorList.Add(new Error(Strings.IDS_E_UNEXPECTED_DATATYPE));
                        bacnetObjectList.Clear();
                        setReadDeviceCompleted();
                    }
                    else
                    {
                        BACnetBitString bitString = new BACnetBitString(request.Value.BufferPtr);
                        LannonexBitString lannonexBitString = bitString.ToLannonexBitString();
                        // Kept for the ObjTypesSupported getter, which only exposes it in
                        // ImportAll mode.
                        objTypesSupported = lannonexBitString;
                        // The device properties are read next, whatever bits the device reported.
                        readDevice();
                    }
                }
                else
                {
                    doTrace("objTypesSupportedReq_Completed: Error (DevNum={0}, VendorId={1}, Address={2}, Error={3})", DeviceNumber, VendorId, Address.FormatDisplayString(), request.GetErrorDetails().FormatDisplayString());

                    ErrorList.Add(new Error(request.GetErrorDetails().FormatDisplayString()));

                    bacnetObjectList.Clear();
                    setReadDeviceCompleted();
                }
            }

            #endregion
            //****************************************************************
            #region Private methods - Device
            //****************************************************************

            private void readDevice()
            {
                // Called once per request. curPropertyIdIndex is the shared cursor into the device
                // property-id list, and deviceReq_Completed advances it and calls back here until
                // every id is read.
                State = ScanState.Device;
                doTrace("readDevice (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());

                using (BACnetObjectID objectID = new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, DeviceNumber))
                {
                    BACnetRequest request = null;

                    // The strategy depends on the device: batched multiple reads when it segments,
                    // grouped multiple reads when it does not, or single reads when it lacks
                    // read-property-multiple.
                    if (isReadPropertyMultipleSupported)
                    {
                        if (segmentationSupported)
                        {
                            // The batch is capped at MaxReadPropertyMultipleCount and clipped to
                            // the ids left. For example, with a cap of 4, seven ids and the cursor
                            // at 5, count becomes 7 - 5 = 2.
                            int count = MaxReadPropertyMultipleCount;
                            if (curPropertyIdIndex + count > propertyIdCount)
                                count = propertyIdCount - curPropertyIdIndex;

                            request = new BACnetReadPropertyMultipleRequest(new BACnetAddress(address), 1, count, 0, 0);

                            for (int cnt = 0; cnt < count; cnt++)
                            {
                                // The cursor moves before every item except the first, so after
                                // the loop it points at the last id added. For example, cursor 5
                                // and count 2 request ids 5 and 6 and leave the cursor at 6.
                                if (cnt != 0) curPropertyIdIndex++;
                                ((BACnetReadPropertyMultipleRequest)request).AddReadItem(objectID, getCurPropertyId(), -1, 0);
                            }
                        }
                        else
                        {
                            // Without segmentation, the group from GetPropertyIdList starting at
                            // the cursor bounds the request size. Only its Count is used here; the
                            // ids themselves still come from getCurPropertyId as the cursor moves.
                            var propList = BACnetObject.GetPropertyIdList(objectID.Type, curPropertyIdIndex);

                            // A group of one is sent as a plain ReadProperty, which
                            // deviceReq_Completed handles through its ReadProperty branch.
                            if (propList.Count > 1)
                            {
                                int count = propList.Count;
                                request = new BACnetReadPropertyMultipleRequest(new BACnetAddress(address), 1, count, 0, 0);

                                for (int cnt = 0; cnt < count; cnt++)
                                {
                                    if (cnt != 0) curPropertyIdIndex++;
                                    ((BACnetReadPropertyMultipleRequest)request).AddReadItem(objectID, getCurPropertyId(), -1, 0);
                                }
                            }
                            else
                            {
                                // PropertyID
                                request = new BACnetReadPropertyRequest(new BACnetAddress(address), objectID, getCurPropertyId(), -1, 0);
                            }
                        }
                    }
                    else
                    {
                        // One property per round trip when the device cannot take multiple reads.
                        request = new BACnetReadPropertyRequest(new BACnetAddress(address), objectID, getCurPropertyId(), -1, 0);
                    }

                    request.APDUProperties = buildBACnetAPDUProperties();
                    // Every variant completes into deviceReq_Completed, which switches on the
                    // service type to tell them apart.
                    request.Completed += deviceReq_Completed;
                    BACnetSession.RequestHandler.EnqueueRequest(request);
                }
            }

            private void deviceReq_Completed(BACnetRequest sender)
            {
                // Set when the device phase should end instead of issuing the next readDevice.
                bool completed = false;

                // A timeout ends the phase with an error; unlike the services-supported handlers,
                // the object list is not cleared here.
                if (sender.IsStatusTimeout)
                {
                    doTrace("readDevice: Timeout (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
                    errorList.Add(new Error(Strings.IDS_TIMEOUT));
                    setReadDeviceCompleted();
                }
                else
                {
                    switch (sender.ServiceType)
                    {
                        case BACnetServicesBits.ReadPropertyMultiple:
                            var request = (BACnetReadPropertyMultipleRequest)sender;

                            if (sender.Succeeded)
                            {
                                // Only the first result list is used, because every item in the
                                // request targets the single device object.
                                var rrl = request.ReadResultLists[0];

                                // StringType
                                setStringType(rrl);

                                // The decoded values are matched by property id, so their order in
                                // the response does not matter.
                                var propValueList = rrl.ToLannonexPropValueList();

                                foreach (var value in propValueList)
                                {
                                    // Properties the device could not return are skipped, and the
                                    // fields keep their earlier values.
                                    if (value == null || !value.HasValue) continue;

                                    var type = value.Value;

                                    switch (value.PropertyID)
                                    {
                                        case BACnetPropertyID.PROP_OBJECT_NAME:
                                            // A name that is not a character string is still shown
                                            // in display form, while a non-string description or
                                            // location in this branch becomes empty.
                                            if (type.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                                                deviceName = ((LannonexCharString)type).Value;
                                            else
                                                deviceName = type.FormatDisplayString();

                                            // When document settings are on, the text is passed
                                            // through ReplaceDocSettingsText before it is stored.
                                            if (UseDocSettings)
                                            {
                                                deviceName = ReplaceDocSettingsText(deviceName);
                                            }

                                            break;

                                        case BACnetPropertyID.PROP_DESCRIPTION:
                                            if (type.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                                                descr = ((LannonexCharString)type).Value;
                                            else
                                                descr = "";

                                            if (UseDocSettings)
                                            {
                                                descr = ReplaceDocSettingsText(descr);
                                            }

                                            break;

                                        case BACnetPropertyID.PROP_LOCATION:
                                            if (type.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                                                location = ((LannonexCharString)type).Value;
                                            else
                                                location = "";

                                            if (UseDocSettings)
                                            {
                                                location = ReplaceDocSettingsText(location);
                                            }

                                            break;

                                        case BACnetPropertyID.PROP_SEGMENTATION_SUPPORTED:
                                            // Only Both and Transmit count, because reading the
                                            // whole object list in one response needs the device
                                            // to send segmented replies. Receive-only, none or a
                                            // non-enumerated value all give false.
                                            if (type.AppDataType == LannonexType.BACnetAppDataType.Enumerated)
                                            {
                                                BACnetSegmentation segType = (BACnetSegmentation)((LannonexEnumerated)type).EnumValue;
                                                switch (segType)
                                                {
                                                    case BACnetSegmentation.Both:
                                                    case BACnetSegmentation.Transmit:
                                                        segmentationSupported = true;
                                                        break;

                                                    default:
                                                        segmentationSupported = false;
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                segmentationSupported = false;
                                            }
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Error creating property list
                                isReadPropertyMultipleSupported = false;
                                // A failed multiple read turns that service off for this device
                                // and restarts the property read from index 0 with single reads.
                                // The flag stays off for the objects phase too (readObjects checks
                                // it).
                                curPropertyIdIndex = 0;
                                readDevice();
                                // Return skips the cursor advance below, because the restarted
                                // chain already owns the cursor.
                                return;
                            }
                            break;

                        case BACnetServicesBits.ReadProperty:
                            var readPropertyRequest = (BACnetReadPropertyRequest)sender;

                            if (sender.Succeeded)
                            {
                                LannonexType type;
                                // The value is decoded using the current property id. If decoding
                                // fails, or the read itself failed, no error is recorded and the
                                // scan moves to the next property.
                                if (readPropertyRequest.Value.TryGetLannonexValue(getCurPropertyId(), -1, out type))
                                {
                                    switch (getCurPropertyId())
                                    {
                                        case BACnetPropertyID.PROP_OBJECT_NAME:
                                            if (readPropertyRequest.Value.Type == BACnetDataType.CharacterString)
                                            {
                                                deviceName = ((LannonexCharString)type).Value;
                                                // The device's string encoding is taken from
                                                // whichever name or description string arrives; a
                                                // later one overwrites an earlier one.
                                                setStringType(readPropertyRequest.Value);
                                            }
                                            else deviceName = type.FormatDisplayString();
                                            if (UseDocSettings) deviceName = ReplaceDocSettingsText(deviceName);
                                            break;

                                        case BACnetPropertyID.PROP_DESCRIPTION:
                                            if (readPropertyRequest.Value.Type == BACnetDataType.CharacterString)
                                            {
                                                descr = ((LannonexCharString)type).Value;
                                                setStringType(readPropertyRequest.Value);
                                            }
                                            else descr = type.FormatDisplayString();
                                            if (UseDocSettings) descr = ReplaceDocSettingsText(descr);
                                            break;

                                        case BACnetPropertyID.PROP_LOCATION:
                                            if (readPropertyRequest.Value.Type == BACnetDataType.CharacterString)
                                                location = ((LannonexCharString)type).Value;
                                            else
                                                location = type.FormatDisplayString();
                                            if (UseDocSettings) location = ReplaceDocSettingsText(location);
                                            break;

                                        case BACnetPropertyID.PROP_SEGMENTATION_SUPPORTED:
                                            // Same Both or Transmit rule as the multiple-read
                                            // branch.
                                            if (readPropertyRequest.Value.Type == BACnetDataType.Enumerated)
                                            {
                                                BACnetSegmentation segType = (BACnetSegmentation)((LannonexEnumerated)type).EnumValue;
                                                switch (segType)
                                                {
                                                    case BACnetSegmentation.Both:
                                                    case BACnetSegmentation.Transmit:
                                                        segmentationSupported = true;
                                                        break;

                                                    default:
                                                        segmentationSupported = false;
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                segmentationSupported = false;
                                            }
                                            break;
                                    }
                                }
                            }
                            break;

                        default:
                            // Only the two read services are expected here. Anything else asserts
                            // in debug builds and ends the phase.
                            System.Diagnostics.Debug.Assert(false);
                            completed = true;
                            break;
                    }

                    if (!completed)
                    {
                        // Advances the cursor past the last id handled. For example, after ids 5
                        // and 6 the cursor moves from 6 to 7, which equals a count of 7, so the
                        // phase completes.
                        if (++curPropertyIdIndex >= propertyIdCount) completed = true;
                        else readDevice();
                    }

                    if (completed)
                    {
                        doTrace("setReadDeviceCompleted (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
                        setReadDeviceCompleted();
                    }
                }
            }

            /// <summary>
            /// The first character-string item in the result list decides the string type; the
            /// items after it are ignored.
            /// </summary>
            private void setStringType(BACnetReadResultList readResultList)
            {
                for (int cnt = 0; cnt < readResultList.ActualCount; cnt++)
                {
                    // Each item wrapper is disposed at the end of its iteration, including when
                    // the loop breaks.
                    using (BACnetReadResultItem readResultItem = new BACnetReadResultItem(readResultList.GetItemPtr(cnt)))
                    {
                        if (readResultItem.Value.Type == BACnetDataType.CharacterString)
                        {
                            setStringType(readResultItem.Value);
                            break;
                        }
                    }
                }
            }

            private void setStringType(BACnetPropContents propContents)
            {
                // Callers must pass a character-string value; the assert only checks this in debug
                // builds.
                System.Diagnostics.Debug.Assert(propContents.Type == BACnetDataType.CharacterString);
                BACnetString bacnetString = new BACnetString(propContents.BufferPtr);
                // The string type is read from the native string header of the response buffer.
                stringType = bacnetString.StringType;
            }
            #endregion
            //****************************************************************
            #region Private methods - ObjectCount
            //****************************************************************

            private void startReadObjectCount()
            {
                State = ScanState.ObjectCount;
                doTrace("readObjectCount (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());

                // PropertyID = PROP_OBJECT_LIST
                using (BACnetObjectID objectID = new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, deviceNumber))
                {
                    // Array index 0 asks for the length of the object list array instead of its
                    // entries.
                    BACnetReadPropertyRequest request = new BACnetReadPropertyRequest(new BACnetAddress(address), objectID, BACnetPropertyID.PROP_OBJECT_LIST, 0, 0);

                    request.APDUProperties = buildBACnetAPDUProperties();
                    request.Completed += objectCountReq_Completed;
                    BACnetSession.RequestHandler.EnqueueRequest(request);
                }
            }

            private void objectCountReq_Completed(BACnetRequest sender)
            {
                // Failures here close the objects phase, not the device phase, and name the object
                // and property that failed.
                BACnetReadPropertyRequest request = (BACnetReadPropertyRequest)sender;

                if (sender.IsStatusTimeout)
                {
                    doTrace("readObjectCount: Timeout (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());
                    ErrorList.Add(new Error(request.Info.ObjectID.ToLannonexObjectIdentifier(), BACnetPropertyID.PROP_OBJECT_LIST, Strings.IDS_TIMEOUT));
                    bacnetObjectList.Clear();
                    setReadObjectsCompleted();
                }
                else if (sender.Succeeded)
                {
                    // The list length must come back as an unsigned value; any other type is
                    // reported as an unexpected data type.
                    if (request.Value.Type != BACnetDataType.Unsigned)
                    {
                        ErrorList.Add(new Error(request.Info.ObjectID.ToLannonexObjectIdentifier(), BACnetPropertyID.PROP_OBJECT_LIST, Strings.IDS_E_UNEXPECTED_DATATYPE));
                        bacnetObjectList.Clear();
                        setReadObjectsCompleted();
                    }
                    else
                    {
                        // objectCount bounds the entry-by-entry reads in readObjects and is
                        // checked again by StartReadProperties.
                        objectCount = (int)request.Value.UnsignedValue;
                        doTrace("readObjectCountCompleted (DevNum={0}, VendorId={1}, Address={2}, ObjectCount={3})", DeviceNumber, VendorId, Address.FormatDisplayString(), objectCount);
                        // A device with no objects ends the phase without requesting any entries.
                        if (objectCount == 0) setReadObjectsCompleted();
                        else readObjects(true);
                    }
                }
                else
                {
                    doTrace("readObjectCount: Error (DevNum={0}, VendorId={1}, Address={2}, Error={3})", DeviceNumber, VendorId, Address.FormatDisplayString(), request.GetErrorDetails().FormatDisplayString());

                    ErrorList.Add(new Error(request.Info.ObjectID.ToLannonexObjectIdentifier(), BACnetPropertyID.PROP_OBJECT_LIST, request.GetErrorDetails().FormatDisplayString()));

                    bacnetObjectList.Clear();
                    setReadObjectsCompleted();
                }
            }

            #endregion
            //****************************************************************
            #region Private methods - Objects
            //****************************************************************

            private void readObjects(bool first)
            {
                // first only controls whether the start trace is written, so repeated calls for
                // later batches stay quiet.
                State = ScanState.Objects;
                if (first) doTrace("readObjects (DevNum={0}, VendorId={1}, Address={2})", DeviceNumber, VendorId, Address.FormatDisplayString());

                // PropertyID = PROP_OBJECT_LIST
                using (BACnetObjectID objectID = new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, deviceNumber))
                {
                    BACnetRequest request = null;

                    if (segmentationSupported)
                    {
                        // With segmentation the whole list is requested in one response; index -1
                        // asks for every entry.
                        request = new BACnetReadPropertyRequest(new BACnetAddress(address), objectID, BACnetPropertyID.PROP_OBJECT_LIST, -1, 0);
                    }
                    else
                    {
                        if (isReadPropertyMultipleSupported)
                        {
                            // Entries are fetched in batches of 20, and curObjectIndex counts from
                            // 1, so curObjectIndex - 1 entries have already been requested. For
                            // example, with 45 objects and the cursor at 41, 40 + 20 > 45 gives
                            // count = 45 - 40 = 5, requesting indices 41 to 45 and leaving the
                            // cursor at 46.
                            int count = 20;
                            if (curObjectIndex - 1 + count > objectCount)
                                count = objectCount - (curObjectIndex - 1);

                            request = new BACnetReadPropertyMultipleRequest(new BACnetAddress(address), 1, count, 0, 0);

                            for (int cnt = 0; cnt < count; cnt++)
                            {
                                ((BACnetReadPropertyMultipleRequest)request).AddReadItem(objectID, BACnetPropertyID.PROP_OBJECT_LIST, curObjectIndex++, 0);
                            }
                        }
                        else
                        {
                            // One entry per request; the post-increment moves the cursor to the
                            // next index for the following call.
                            request = new BACnetReadPropertyRequest(new BACnetAddress(address), objectID, BACnetPropertyID.PROP_OBJECT_LIST, curObjectIndex++, 0);
                        }
                    }

                    request.APDUProperties = buildBACnetAPDUProperties();
                    // Every variant completes into objectsReq_Completed.
                    request.Completed += objectsReq_Completed;
                    BACnetSession.RequestHandler.EnqueueRequest(request);
                }
            }

            #endregion
        }
    }
}
