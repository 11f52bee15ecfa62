/*
 * Converts values from the Lannonex data model into BACnetPropContents, and maps a BACnet event
 * state to its event transition bit. ToContents branches first on the value's BasicType and then
 * on its AppDataType. It casts the value to the concrete Lannonex class that pair implies and
 * wraps a matching BACnet-side object in the contents. Array conversions use three patterns:
 * writing 32-bit integers straight into the contents buffer, building each element in place in a
 * preallocated BACnetArray slot, or converting into a managed array that is handed to a
 * BACnetArray constructor. Any pair with no case leaves the result null, which ends in
 * NotImplementedException.
 */
using System;

using Lannonex.Data;
using Lannonex.Data.Schedule;
using Lannonex.Data.ServiceInfo;

using BACnet.Types;
using BACnet.Access.Event;
using BACnet.Access.Schedule;
using BACnet.Access.DateTime;
using BACnet.Access.ServiceInfo;


namespace BACnet.Access
{
    /// <summary>
    /// helper class to convert between BacnetCS, Bacnet Access and BACnet common objects
    /// </summary>
    public static class BACnetConvert
    {
        /// <summary>
        /// returns the event transition bits matching the passed event state
        /// </summary>
        /// <param name="eventState">the event state</param>
        public static BACnetEventTransitionBits ToEventTransitionBits(BACnetEventState eventState)
        {
            // NORMAL maps to the normal transition and FAULT to the fault transition.
            if(eventState == BACnetEventState.Normal)
                return BACnetEventTransitionBits.TO_NORMAL;
            else if(eventState == BACnetEventState.Fault)
                return BACnetEventTransitionBits.TO_FAULT;
            // Every other event state (off-normal, high and low limit, life-safety alarm) is an
            // off-normal transition.
            return BACnetEventTransitionBits.TO_OFFNORMAL;
        }

        /// <summary>
        /// gets the BACnetPropContents for the passed LannonexType
        /// </summary>
        /// <param name="value">the Lannonex type value to convert to contents</param>
        /// <param name="charStrEncoding">the encoding of textstrings</param>
        public static BACnetPropContents ToContents(LannonexType value, BACnetStringType charStrEncoding)
        {
            // Checking null first matters because reading value.BasicType on a null reference
            // would throw NullReferenceException. The caller gets ArgumentNullException instead.
            if(value == null)
                throw new ArgumentNullException();

            // The result stays null for every BasicType/AppDataType pair not matched below. The
            // check after the switch turns that null into NotImplementedException, so each case
            // must assign result before its break.
            BACnetPropContents result = null;

            // The outer switch selects the shape of the value and the inner switches select the
            // concrete type. The same AppDataType can occur under more than one shape:
            // BACNET_APP_DESTINATION is a single value under Complex and a list under
            // DynamicArray, so both levels must match for a conversion to happen.
            switch(value.BasicType)
            {
                // Enumerated values are decided by BasicType alone, and AppDataType is not
                // examined here. The integer EnumValue is passed with the enumerated application
                // tag. The cast throws InvalidCastException if the object is not a
                // LannonexEnumerated.
                case LannonexType.BasicTypes.Enumerated:
                    result = new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, ((LannonexEnumerated)value).EnumValue);
                    break;

                // Each opaque case builds a BACnet wrapper from the Lannonex value. It then passes
                // the wrapper's DataPtr, plus a per-type constant taken as given, to the contents
                // instead of passing the wrapper object itself.
                case LannonexType.BasicTypes.Opaque:
                    // An opaque value whose AppDataType has no case here breaks out with result
                    // still null and so ends in NotImplementedException.
                    switch(value.AppDataType)
                    {
                        case LannonexType.BACnetAppDataType.BACNET_OPAQUE_EVENT_PARAMETER:
                            // The explicit cast requires the object to really be a
                            // LannonexEventParameter; any other class throws InvalidCastException
                            // before any wrapper is built.
                            BACnetEventParameter eventParameter = new BACnetEventParameter((LannonexEventParameter)value);
                            result = new BACnetPropContents(BACnetDataType.BACNET_OPAQUE_EVENT_PARAMETER, eventParameter.DataPtr, 49); 
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_OPAQUE_FAULT_PARAMETER:
                            // Same shape as the event parameter case, with the fault parameter
                            // wrapper and its own constant.
                            BACnetFaultParameter faultParameter = new BACnetFaultParameter((LannonexFaultParameter)value);
                            result = new BACnetPropContents(BACnetDataType.BACNET_OPAQUE_FAULT_PARAMETER, faultParameter.DataPtr, 37); 
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_OPAQUE_SCALE:
                            // Scale and client COV below follow the same wrapper-then-DataPtr
                            // sequence, each with its own tag.
                            BACnetScale scale = new BACnetScale((LannonexScale)value);
                            result = new BACnetPropContents(BACnetDataType.BACNET_OPAQUE_SCALE, scale.DataPtr, 8); 
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_OPAQUE_CLIENT_COV:
                            BACnetClientCOV clientCOV = new BACnetClientCOV((LannonexClientCOV)value);
                            result = new BACnetPropContents(BACnetDataType.BACNET_OPAQUE_CLIENT_COV, clientCOV.DataPtr, 8); 
                            break;

                    }
                    break;

                // Each complex value maps one-to-one to a BACnet wrapper constructed from the
                // Lannonex object. The wrapper goes to the BACnetPropContents overload for that
                // wrapper type. The cast in each case ties the object's class to its AppDataType.
                case LannonexType.BasicTypes.Complex:
                    switch(value.AppDataType)
                    {
                        case LannonexType.BACnetAppDataType.BACNET_DATE_RANGE:
                            result = new BACnetPropContents(new BACnetDateRange((LannonexDateRange)value));
                            break;

                        // A combined date and time is handled here as a complex value, while a
                        // lone date or a lone time is handled as a scalar further down.
                        case LannonexType.BACnetAppDataType.BACNET_DATE_TIME:
                            result = new BACnetPropContents(new BACnetDateTime((LannonexDateTime)value));
                            break;

                        // This builds one reference. The same AppDataType under DynamicArray
                        // builds a BACnetArray of references instead.
                        case LannonexType.BACnetAppDataType.BACNET_APP_DEVOBJPROP_REFERENCE:
                            result = new BACnetPropContents(new BACnetDevObjPropReference((LannonexDevObjPropReference)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_OBJPROP_REFERENCE:
                            result = new BACnetPropContents(new BACnetObjPropReference((LannonexObjPropReference)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_SETPOINT_REFERENCE:
                            result = new BACnetPropContents(new BACnetSetpointReference((LannonexSetpointReference)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_PRESCALE:
                            result = new BACnetPropContents(new BACnetPrescale((LannonexPrescale)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_ACCUMULATOR_RECORD:
                            result = new BACnetPropContents(new BACnetAccumulatorRecord((LannonexAccumulatorRecord)value));
                            break;

                        // This is a single destination. A list of destinations with the same
                        // AppDataType is handled in the DynamicArray branch.
                        case LannonexType.BACnetAppDataType.BACNET_APP_DESTINATION:
                            result = new BACnetPropContents(new BACnetDestination((LannonexDestination)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_LIGHTING_COMMAND:
                            result = new BACnetPropContents(new BACnetLightingCommand((LannonexLightingCommand)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_HOST_N_PORT:
                            result = new BACnetPropContents(new BACnetHostNPort((LannonexHostNPort)value));
                            break;

                        // A single BDT entry is wrapped directly. A list of BDT entries is tagged
                        // BACNET_BDT_TABLE in the DynamicArray branch.
                        case LannonexType.BACnetAppDataType.BACNET_APP_BDT_ENTRY:
                            result = new BACnetPropContents(new BACnetBdtEntry((LannonexBdtEntry)value));
                            break;

                        // FDT, router, VMAC and name-value entries have the same
                        // single-versus-list split as BDT entries, each with its own table tag for
                        // lists.
                        case LannonexType.BACnetAppDataType.BACNET_APP_FDT_ENTRY:
                            result = new BACnetPropContents(new BACnetFdtEntry((LannonexFdtEntry)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_ROUTER_ENTRY:
                            result = new BACnetPropContents(new BACnetRouterEntry((LannonexRouterEntry)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_VMAC_ENTRY:
                            result = new BACnetPropContents(new BACnetVMACEntry((LannonexVMACEntry)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_NAME_VALUE:
                            result = new BACnetPropContents(new BACnetNameValue((LannonexNameValue)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_APP_PORT_HEALTH:
                            result = new BACnetPropContents(new BACnetPortHealth((LannonexPortHealth)value));
                            break;

                        // A single hub connection is converted here. Hub function connections and
                        // direct connections appear only as lists below.
                        case LannonexType.BACnetAppDataType.BACNET_APP_SC_HUB_CONNECTION:
                            result = new BACnetPropContents(new BACnetSCHubConnection((LannonexSCHubConnection)value));
                            break;
                    }
                    break;

                case LannonexType.BasicTypes.DynamicArray:
                    // Dynamic arrays are expected to be LannonexArray of the element class matching
                    // AppDataType; an empty list produces an array with zero elements rather than
                    // an error.
                    switch(value.AppDataType)
                    {
                        // Unsigned arrays use no wrapper objects. The contents are created with no
                        // source pointer, a byte length of 4 per item and the item count. The loop
                        // then writes into result.BufferPtr, so that constructor must supply a
                        // buffer of that length. For example, items 5, 7 and 9 give a 12-byte
                        // buffer written at offsets 0, 4 and 8.
                        case LannonexType.BACnetAppDataType.BACNET_APP_TAG_UNSIGNED:
                        {
                            // The cast requires a LannonexArray whose element type is exactly
                            // LannonexUnsigned; any other element type throws
                            // InvalidCastException.
                            LannonexArray<LannonexUnsigned> unsignedArray = (LannonexArray<LannonexUnsigned>)value;

                            result = new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, IntPtr.Zero, sizeof(uint) * unsignedArray.Items.Count, unsignedArray.Items.Count);
                            IntPtr contentsPtr = result.BufferPtr;
                            for(int i = 0; i < unsignedArray.Items.Count; i++)
                            {
                                // The cast to int keeps the low 32 bits. An unsigned 4294967295 is
                                // written as -1, which has the same four bytes.
                                System.Runtime.InteropServices.Marshal.WriteInt32(contentsPtr, (int)unsignedArray.Items[i].Value);
                                // Advancing by sizeof(int) matches the sizeof(uint) slot used for
                                // the length, since both are 4. The last write therefore ends
                                // exactly at the buffer's end.
                                contentsPtr += sizeof(int);
                            }

                            break;
                        }

                        // Special events use the in-place pattern. A BACnetArray is created with
                        // Count slots, and each element is constructed on the data pointer
                        // GetDataPtrForItem(i) returns for slot i. The element is then stored back
                        // at the same index, so managed item i and slot i stay paired.
                        case LannonexType.BACnetAppDataType.BACNET_APP_SPECIAL_EVENT:
                        {
                            LannonexArray<LannonexSpecialEvent> specialEventArray = (LannonexArray<LannonexSpecialEvent>)value;

                            // Sizing the array before the loop gives Items a slot for every index
                            // the loop assigns. With zero items the loop does not run and an empty
                            // array is wrapped. The false argument is passed as given.
                            BACnetArray<BACnetSpecialEvent> bArray = new BACnetArray<BACnetSpecialEvent>(BACnetDataType.BACNET_SPECIAL_EVENT, specialEventArray.Items.Count, false);
                            for(int i = 0; i < specialEventArray.Items.Count; i++)
                            {
                                bArray.Items[i] = new BACnetSpecialEvent(bArray.GetDataPtrForItem(i), specialEventArray.Items[i]); 
                            }
                            // The contents wrap the whole BACnetArray only after every slot has
                            // been filled.
                            result = new BACnetPropContents(bArray);

                            break;
                        }

                        // Daily schedules follow the same in-place pattern as special events,
                        // tagged BACNET_DAILY_SCHEDULE.
                        case LannonexType.BACnetAppDataType.BACNET_APP_DAILY_SCHEDULE:
                        {
                            LannonexArray<LannonexDailySchedule> dailyScheduleArray = (LannonexArray<LannonexDailySchedule>)value;

                            BACnetArray<BACnetDailySchedule> bArray = new BACnetArray<BACnetDailySchedule>(BACnetDataType.BACNET_DAILY_SCHEDULE, dailyScheduleArray.Items.Count, false);
                            for(int i = 0; i < dailyScheduleArray.Items.Count; i++)
                            {
                                bArray.Items[i] = new BACnetDailySchedule(bArray.GetDataPtrForItem(i), dailyScheduleArray.Items[i]); 
                            }
                            result = new BACnetPropContents(bArray);

                            break;
                        }

                        // This is the list form of the single complex reference above. It uses the
                        // in-place pattern with the BACNET_DEVOBJPROP_REFERENCE tag.
                        case LannonexType.BACnetAppDataType.BACNET_APP_DEVOBJPROP_REFERENCE:
                        {
                            LannonexArray<LannonexDevObjPropReference> devObjPropArray = (LannonexArray<LannonexDevObjPropReference>)value;

                            BACnetArray<BACnetDevObjPropReference> bArray = new BACnetArray<BACnetDevObjPropReference>(BACnetDataType.BACNET_DEVOBJPROP_REFERENCE, devObjPropArray.Items.Count, false);
                            for(int i = 0; i < devObjPropArray.Items.Count; i++)
                            {
                                bArray.Items[i] = new BACnetDevObjPropReference(bArray.GetDataPtrForItem(i), devObjPropArray.Items[i]); 
                            }
                            result = new BACnetPropContents(bArray);

                            break;
                        }


                        // Calendar entries use the in-place pattern, one entry per slot, tagged
                        // BACNET_CALENDAR_ENTRY.
                        case LannonexType.BACnetAppDataType.BACNET_APP_CAL_ENTRY:
                        {
                            LannonexArray<LannonexCalendarEntry> lannonexCalEntryArray = (LannonexArray<LannonexCalendarEntry>)value;

                            BACnetArray<BACnetCalendarEntry> bArray = new BACnetArray<BACnetCalendarEntry>(BACnetDataType.BACNET_CALENDAR_ENTRY, lannonexCalEntryArray.Items.Count, false);
                            for(int i = 0; i < lannonexCalEntryArray.Items.Count; i++)
                            {
                                bArray.Items[i] = new BACnetCalendarEntry(bArray.GetDataPtrForItem(i), lannonexCalEntryArray.Items[i]); 
                            }
                            result = new BACnetPropContents(bArray);
                            break;
                        }

                        // Each LannonexActionList element becomes a BACnetActionList built in its
                        // slot, and the array is tagged BACNET_ACTIONERS.
                        case LannonexType.BACnetAppDataType.BACNET_APP_ACTIONERS:
                        {
                            LannonexArray<LannonexActionList> lannonexActionList = (LannonexArray<LannonexActionList>)value;

                            BACnetArray<BACnetActionList> bArray = new BACnetArray<BACnetActionList>(BACnetDataType.BACNET_ACTIONERS, lannonexActionList.Items.Count, false);
                            for(int i = 0; i < lannonexActionList.Items.Count; i++)
                            {
                                bArray.Items[i] = new BACnetActionList(bArray.GetDataPtrForItem(i), lannonexActionList.Items[i]); 
                            }
                            result = new BACnetPropContents(bArray);
                            break;
                        }

                        // Character strings use the managed-array pattern. Each element's Value is
                        // converted with the caller's charStrEncoding into a BACnetString, and the
                        // finished array is passed to the BACnetArray constructor that takes
                        // elements. This and the other string cases are where charStrEncoding is
                        // used.
                        case LannonexType.BACnetAppDataType.BACNET_APP_CHAR_STRING:
                        {
                            LannonexArray<LannonexCharString> charStringArray = (LannonexArray<LannonexCharString>)value;

                            // The count is read once and used both to size the managed array and
                            // to bound the loop, so the array and the loop agree on length.
                            int arrayCount = charStringArray.Items.Count;
                            BACnetString[] stringObjectArray = new BACnetString[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                stringObjectArray[i] = new BACnetString(charStringArray.Items[i].Value, charStrEncoding);

                            result = new BACnetPropContents(new BACnetArray<BACnetString>(BACnetDataType.BACNET_APPLICATION_TAG_CHAR_STRING, stringObjectArray));
                            break;
                        }

                        // Same as the character string list but with BACnetOptionalString. Each
                        // element's Value is passed as it stands, so any handling of an absent
                        // string happens inside that constructor.
                        case LannonexType.BACnetAppDataType.BACNET_APP_OPTIONAL_CHAR_STRING:
                        {
                            LannonexArray<LannonexOptionalCharString> charStringArray = (LannonexArray<LannonexOptionalCharString>)value;

                            int arrayCount = charStringArray.Items.Count;
                            BACnetOptionalString[] stringObjectArray = new BACnetOptionalString[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                stringObjectArray[i] = new BACnetOptionalString(charStringArray.Items[i].Value, charStrEncoding);

                            result = new BACnetPropContents(new BACnetArray<BACnetOptionalString>(BACnetDataType.BACNET_APP_OPTIONAL_CHAR_STRING, stringObjectArray));
                            break;
                        }

                        // Device-object references use the in-place pattern with the
                        // BACNET_APP_DEVOBJ_REFERENCE tag.
                        case LannonexType.BACnetAppDataType.BACNET_APP_DEVOBJ_REFERENCE:
                        {
                            LannonexArray<LannonexDevObjReference> devObjRefArray = (LannonexArray<LannonexDevObjReference>)value;

                            BACnetArray<BACnetDevObjReference> bArray = new BACnetArray<BACnetDevObjReference>(BACnetDataType.BACNET_APP_DEVOBJ_REFERENCE, devObjRefArray.Items.Count, false);
                            for(int i = 0; i < devObjRefArray.Items.Count; i++)
                            {
                                bArray.Items[i] = new BACnetDevObjReference(bArray.GetDataPtrForItem(i), devObjRefArray.Items[i]); 
                            }
                            result = new BACnetPropContents(bArray);
                            break;
                        }

                        // Enumerated arrays use the raw-buffer pattern, like unsigned arrays. Each
                        // EnumValue fills one 4-byte slot, so two items give an 8-byte buffer.
                        case LannonexType.BACnetAppDataType.BACNET_APP_TAG_ENUMERATED:
                        {
                            LannonexArray<LannonexEnumerated> enumArray = (LannonexArray<LannonexEnumerated>)value;

                            result = new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, IntPtr.Zero, sizeof(int) * enumArray.Items.Count, enumArray.Items.Count);
                            IntPtr contentsPtr = result.BufferPtr;
                            for(int i = 0; i < enumArray.Items.Count; i++)
                            {
                                // EnumValue is written without a cast, in the same 32-bit layout
                                // as the unsigned case.
                                System.Runtime.InteropServices.Marshal.WriteInt32(contentsPtr, enumArray.Items[i].EnumValue);
                                contentsPtr += sizeof(int);
                            }

                            break;
                        }

                        // Timestamps are built in place in their slots and tagged
                        // BACNET_APPLICATION_TAG_TIMESTAMP.
                        case LannonexType.BACnetAppDataType.BACNET_APP_TIMESTAMP:
                        {
                            LannonexArray<LannonexTimestamp> timestampArray = (LannonexArray<LannonexTimestamp>)value;

                            BACnetArray<BACnetTimestamp> bArray = new BACnetArray<BACnetTimestamp>(BACnetDataType.BACNET_APPLICATION_TAG_TIMESTAMP, timestampArray.Items.Count, false);
                            for(int i = 0; i < timestampArray.Items.Count; i++)
                            {
                                bArray.Items[i] = new BACnetTimestamp(bArray.GetDataPtrForItem(i), timestampArray.Items[i]);
                            }
                            result = new BACnetPropContents(bArray);
                            break;
                        }

                        // Priority array items use the in-place pattern. The local named
                        // timestampArray here holds BACnetPriArrayItem elements built from
                        // LannonexPriorityValue.
                        case LannonexType.BACnetAppDataType.BACNET_APP_PRIORITY_ARRAY_ITEM:
                        {
                            LannonexArray<LannonexPriorityValue> priorityArrayArray = (LannonexArray<LannonexPriorityValue>)value;

                            BACnetArray<BACnetPriArrayItem> timestampArray = new BACnetArray<BACnetPriArrayItem>(BACnetDataType.BACNET_PRIORITY_ARRAY_ITEM, priorityArrayArray.Items.Count, false);
                            for(int i = 0; i < priorityArrayArray.Items.Count; i++)
                            {
                                timestampArray.Items[i] = new BACnetPriArrayItem(timestampArray.GetDataPtrForItem(i), priorityArrayArray.Items[i]);
                            }
                            result = new BACnetPropContents(timestampArray);
                            break;
                        }


                        // This is the list form of the complex destination above, built in place
                        // and tagged BACNET_APP_DESTINATION.
                        case LannonexType.BACnetAppDataType.BACNET_APP_DESTINATION:
                        {
                            LannonexArray<LannonexDestination> destinationArray = (LannonexArray<LannonexDestination>)value;

                            BACnetArray<BACnetDestination> timestampArray = new BACnetArray<BACnetDestination>(BACnetDataType.BACNET_APP_DESTINATION, destinationArray.Items.Count, false);
                            for(int i = 0; i < destinationArray.Items.Count; i++)
                            {
                                timestampArray.Items[i] = new BACnetDestination(timestampArray.GetDataPtrForItem(i), destinationArray.Items[i]);
                            }
                            result = new BACnetPropContents(timestampArray);
                            break;
                        }

                        // Recipients are built in place and tagged BACNET_APP_RECIPIENT.
                        case LannonexType.BACnetAppDataType.BACNET_APP_RECIPIENT:
                        {
                            LannonexArray<LannonexRecipient> recipientArray = (LannonexArray<LannonexRecipient>)value;

                            BACnetArray<BACnetRecipient> timestampArray = new BACnetArray<BACnetRecipient>(BACnetDataType.BACNET_APP_RECIPIENT, recipientArray.Items.Count, false);
                            for(int i = 0; i < recipientArray.Items.Count; i++)
                            {
                                timestampArray.Items[i] = new BACnetRecipient(timestampArray.GetDataPtrForItem(i), recipientArray.Items[i]);
                            }
                            result = new BACnetPropContents(timestampArray);
                            break;
                        }


                        // Each LannonexBitString becomes a BACnetBitString in a managed array, and
                        // the array is tagged BACNET_ARRAY_OF_BOOLEAN.
                        case LannonexType.BACnetAppDataType.BACNET_APP_BOOL_ARRAY:
                        {
                            LannonexArray<LannonexBitString> bitStringArray = (LannonexArray<LannonexBitString>)value;

                            int arrayCount = bitStringArray.Items.Count;
                            BACnetBitString[] bacnetBitStringArray = new BACnetBitString[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                bacnetBitStringArray[i] = new BACnetBitString(bitStringArray.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetBitString>(BACnetDataType.BACNET_ARRAY_OF_BOOLEAN, bacnetBitStringArray));
                            break;
                        }

                        // Address bindings follow the in-place pattern with the
                        // BACNET_ADDRESSBINDING tag.
                        case LannonexType.BACnetAppDataType.BACNET_APP_ADDRESSBINDING:
                        {
                            LannonexArray<LannonexAddressBinding> addressBindingArray = (LannonexArray<LannonexAddressBinding>)value;

                            BACnetArray<BACnetAddressBinding> bArray = new BACnetArray<BACnetAddressBinding>(BACnetDataType.BACNET_ADDRESSBINDING, addressBindingArray.Items.Count, false);
                            for(int i = 0; i < addressBindingArray.Items.Count; i++)
                            {
                                bArray.Items[i] = new BACnetAddressBinding(bArray.GetDataPtrForItem(i), addressBindingArray.Items[i]); 
                            }
                            result = new BACnetPropContents(bArray);

                            break;
                        }

                        case LannonexType.BACnetAppDataType.BACNET_APP_LOG_RECORD:
                        {
                            LannonexArray<LannonexLogRecord> logRecordArray = (LannonexArray<LannonexLogRecord>)value;
                            result = new BACnetPropContents(new BACnetArray<BACnetLogRecord>(BACnetDataType.BACNET_APP_LOG_RECORD, logRecordArray.Items.Count, false));
                            break;
                        }

                        case LannonexType.BACnetAppDataType.BACNET_APP_EVENT_LOG_RECORD:
                        {
                            LannonexArray<LannonexEventLogRecord> logRecordArray = (LannonexArray<LannonexEventLogRecord>)value;
                            result = new BACnetPropContents(new BACnetArray<BACnetEventLogRecord>(BACnetDataType.BACNET_APP_EVENT_LOG_RECORD, logRecordArray.Items.Count, false));
                            break;
                        }

                        // Read lists are built in place, one BACnetReadList per slot, tagged
                        // BACNET_APP_READ_LIST.
                        case LannonexType.BACnetAppDataType.BACNET_APP_READ_LIST:
                        {
                            LannonexArray<LannonexReadList> lannonexReadLIst = (LannonexArray<LannonexReadList>)value;

                            BACnetArray<BACnetReadList> bArray = new BACnetArray<BACnetReadList>(BACnetDataType.BACNET_APP_READ_LIST, lannonexReadLIst.Items.Count, false);
                            for(int i = 0; i < lannonexReadLIst.Items.Count; i++)
                            {
                                bArray.Items[i] = new BACnetReadList(bArray.GetDataPtrForItem(i), lannonexReadLIst.Items[i]); 
                            }
                            result = new BACnetPropContents(bArray);
                            break;
                        }

                        case LannonexType.BACnetAppDataType.BACNET_APP_READ_RESULT_LIST:
                        {
                            LannonexArray<LannonexReadResultList> lannonexReadResultList = (LannonexArray<LannonexReadResultList>)value;
                            result = new BACnetPropContents(new BACnetArray<BACnetReadResultList>(BACnetDataType.BACNET_APP_READ_RESULT_LIST, lannonexReadResultList.Items.Count, false));
                            break;
                        }

                        case LannonexType.BACnetAppDataType.BACNET_APP_PROPERTY_ACCESS_RESULT:
                        {
                            LannonexArray<LannonexPropertyAccessResult> lannonexPropertyAccessResult = (LannonexArray<LannonexPropertyAccessResult>)value;
                            result = new BACnetPropContents(new BACnetArray<BACnetPropertyAccessResult>(BACnetDataType.BACNET_APP_PROPERTY_ACCESS_RESULT, lannonexPropertyAccessResult.Items.Count, false));
                            break;
                        }

                        // BDT entries use the managed-array pattern, and the list as a whole is
                        // tagged BACNET_BDT_TABLE rather than with a per-entry tag.
                        case LannonexType.BACnetAppDataType.BACNET_APP_BDT_ENTRY:
                        {
                            LannonexArray<LannonexBdtEntry> entryArray = (LannonexArray<LannonexBdtEntry>)value;

                            int arrayCount = entryArray.Items.Count;
                            BACnetBdtEntry[] bacnetBdtEntryArray = new BACnetBdtEntry[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                bacnetBdtEntryArray[i] = new BACnetBdtEntry(entryArray.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetBdtEntry>(BACnetDataType.BACNET_BDT_TABLE, bacnetBdtEntryArray));
                            break;
                        }

                        // FDT entries are converted the same way, with the BACNET_FDT_TABLE tag.
                        case LannonexType.BACnetAppDataType.BACNET_APP_FDT_ENTRY:
                        {
                            LannonexArray<LannonexFdtEntry> entryArray = (LannonexArray<LannonexFdtEntry>)value;

                            int arrayCount = entryArray.Items.Count;
                            BACnetFdtEntry[] bacnetFdtEntryArray = new BACnetFdtEntry[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                bacnetFdtEntryArray[i] = new BACnetFdtEntry(entryArray.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetFdtEntry>(BACnetDataType.BACNET_FDT_TABLE, bacnetFdtEntryArray));
                            break;
                        }

                        // Router entries go into a routing table array tagged
                        // BACNET_ROUTING_TABLE. The local named bacnetDestArray holds
                        // BACnetRouterEntry items.
                        case LannonexType.BACnetAppDataType.BACNET_APP_ROUTER_ENTRY:
                        {
                            LannonexArray<LannonexRouterEntry> entryArray = (LannonexArray<LannonexRouterEntry>)value;

                            int arrayCount = entryArray.Items.Count;
                            BACnetRouterEntry[] bacnetDestArray = new BACnetRouterEntry[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                bacnetDestArray[i] = new BACnetRouterEntry(entryArray.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetRouterEntry>(BACnetDataType.BACNET_ROUTING_TABLE, bacnetDestArray));
                            break;
                        }

                        // VMAC entries form the BACNET_VIRTUAL_MAC_TABLE array using the
                        // managed-array pattern.
                        case LannonexType.BACnetAppDataType.BACNET_APP_VMAC_ENTRY:
                        {
                            LannonexArray<LannonexVMACEntry> entryArray = (LannonexArray<LannonexVMACEntry>)value;

                            int arrayCount = entryArray.Items.Count;
                            BACnetVMACEntry[] bacnetDestArray = new BACnetVMACEntry[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                bacnetDestArray[i] = new BACnetVMACEntry(entryArray.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetVMACEntry>(BACnetDataType.BACNET_VIRTUAL_MAC_TABLE, bacnetDestArray));
                            break;
                        }

                        // Name-value pairs form an array tagged BACNET_NAME_VALUE, matching the
                        // single complex name-value case above.
                        case LannonexType.BACnetAppDataType.BACNET_APP_NAME_VALUE:
                        {
                            LannonexArray<LannonexNameValue> entryArray = (LannonexArray<LannonexNameValue>)value;

                            int arrayCount = entryArray.Items.Count;
                            BACnetNameValue[] bacnetDestArray = new BACnetNameValue[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                bacnetDestArray[i] = new BACnetNameValue(entryArray.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetNameValue>(BACnetDataType.BACNET_NAME_VALUE, bacnetDestArray));
                            break;
                        }

                        // This AppDataType means a list of octet strings here. Under
                        // StandardArray, the same AppDataType is a single octet string.
                        case LannonexType.BACnetAppDataType.BACNET_APPLICATION_TAG_OCTET_STRING:
                        {
                            LannonexArray<LannonexOctetString> octetStringArray = (LannonexArray<LannonexOctetString>)value;

                            int arrayCount = octetStringArray.Items.Count;
                            BACnetOctetString[] convStringArray = new BACnetOctetString[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                convStringArray[i] = new BACnetOctetString(octetStringArray.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetOctetString>(BACnetDataType.BACNET_APP_TAG_OCTET_STRING, convStringArray));
                            break;
                        }

                        // Object identifiers are converted one by one into BACnetObjectID and
                        // wrapped with the object-id application tag.
                        case LannonexType.BACnetAppDataType.BACNET_APPLICATION_TAG_OBJECTID:
                        {
                            LannonexArray<LannonexObjectIdentifier> objectIDArray = (LannonexArray<LannonexObjectIdentifier>)value;

                            int arrayCount = objectIDArray.Items.Count;
                            BACnetObjectID[] convArray = new BACnetObjectID[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                convArray[i] = new BACnetObjectID(objectIDArray.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetObjectID>(BACnetDataType.BACNET_APPLICATION_TAG_OBJECTID, convArray));
                            break;
                        }

                        // Hub function connections exist only in list form here. They are
                        // converted into a managed array and tagged
                        // BACNET_APP_SC_HUB_FUNCTION_CONNECTION.
                        case LannonexType.BACnetAppDataType.BACNET_APP_SC_HUB_FUNCTION_CONNECTION:
                        {
                            LannonexArray<LannonexSCHubFunctionConnection> arr = (LannonexArray<LannonexSCHubFunctionConnection>)value;

                            int arrayCount = arr.Items.Count;
                            BACnetSCHubFunctionConnection[] convArray = new BACnetSCHubFunctionConnection[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                convArray[i] = new BACnetSCHubFunctionConnection(arr.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetSCHubFunctionConnection>(BACnetDataType.BACNET_APP_SC_HUB_FUNCTION_CONNECTION, convArray));
                            break;
                        }
                        // Failed connection requests are converted the same way, with the
                        // BACNET_APP_SC_FAILED_CONNECTION_REQUEST tag.
                        case LannonexType.BACnetAppDataType.BACNET_APP_SC_FAILED_CONNECTION_REQUEST:
                        {
                            LannonexArray<LannonexSCFailedConnectionRequest> lannonexArr = (LannonexArray<LannonexSCFailedConnectionRequest>)value;

                            int arrayCount = lannonexArr.Items.Count;
                            BACnetSCFailedConnectionRequest[] convArray = new BACnetSCFailedConnectionRequest[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                convArray[i] = new BACnetSCFailedConnectionRequest(lannonexArr.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetSCFailedConnectionRequest>(BACnetDataType.BACNET_APP_SC_FAILED_CONNECTION_REQUEST, convArray));
                            break;
                        }
                        // Direct connections are converted the same way, with the
                        // BACNET_APP_SC_DIRECT_CONNECTION tag.
                        case LannonexType.BACnetAppDataType.BACNET_APP_SC_DIRECT_CONNECTION:
                        {
                            LannonexArray<LannonexSCDirectConnection> arr = (LannonexArray<LannonexSCDirectConnection>)value;

                            int arrayCount = arr.Items.Count;
                            BACnetSCDirectConnection[] convArray = new BACnetSCDirectConnection[arrayCount];
                            for(int i = 0; i < arrayCount; i++)
                                convArray[i] = new BACnetSCDirectConnection(arr.Items[i]);

                            result = new BACnetPropContents(new BACnetArray<BACnetSCDirectConnection>(BACnetDataType.BACNET_APP_SC_DIRECT_CONNECTION, convArray));
                            break;
                        }
                    }
                    break;

                // Only octet strings are handled for this shape. Any other AppDataType falls
                // through with result null.
                case LannonexType.BasicTypes.StandardArray:
                    switch(value.AppDataType)
                    {
                        case LannonexType.BACnetAppDataType.BACNET_APPLICATION_TAG_OCTET_STRING:
                            // The as cast yields null instead of throwing when the object is not a
                            // LannonexOctetString, and that null is passed on to the
                            // BACnetOctetString constructor.
                            result = new BACnetPropContents(new BACnetOctetString(value as LannonexOctetString));
                            break;
                    }
                    break;

                // Scalars pass the unwrapped value to the contents overload chosen by its C# type,
                // along with the matching application tag.
                case LannonexType.BasicTypes.Scalar:
                    switch(value.AppDataType)
                    {
                        case LannonexType.BACnetAppDataType.BACNET_NULL:
                            // NULL carries no data, so it uses no pointer and a length of zero.
                            result = new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_NULL, IntPtr.Zero, 0);
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_BOOLEAN:
                            result = new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, ((LannonexBoolean)value).Value);
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_UNSIGNED:
                            result = new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, ((LannonexUnsigned)value).Value);
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_SIGNED:
                            // Signed values come from LannonexInteger, not a class with signed in
                            // its name. The cast must match that class.
                            result = new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_SIGNED_INT, ((LannonexInteger)value).Value);
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_REAL:
                            result = new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_REAL, ((LannonexReal)value).Value);
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_DOUBLE:
                            result = new BACnetPropContents(BACnetDataType.BACNET_APPLICATION_TAG_DOUBLE, ((LannonexDouble)value).Value);
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_CHARACTER_STRING:
                            // Single character strings are the only scalar case that uses
                            // charStrEncoding.
                            result = new BACnetPropContents(new BACnetString(((LannonexCharString)value).Value, charStrEncoding));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_BIT_STRING:
                            // As with octet strings above, the as cast passes null rather than
                            // throwing when the object is of another class.
                            result = new BACnetPropContents(new BACnetBitString(value as LannonexBitString));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_DATE:
                            // A lone date is a scalar here, while a date combined with a time is
                            // handled in the Complex branch.
                            result = new BACnetPropContents(new BACnetDate((LannonexDate)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_TIME:
                            result = new BACnetPropContents(new BACnetTime((LannonexTime)value));
                            break;

                        case LannonexType.BACnetAppDataType.BACNET_OBJECT_ID:
                            result = new BACnetPropContents(new BACnetObjectID((LannonexObjectIdentifier)value));
                            break;

                    }
                    break;
            }

            // This is reached when no case assigned result. For example, a Scalar value whose
            // AppDataType is BACNET_APP_HOST_N_PORT, which is only handled under Complex, gives
            // the message "creation of BACnetPropContents for BACNET_APP_HOST_N_PORT is not yet
            // implemented".
            if(result == null)
                throw new NotImplementedException(String.Format("creation of {0} for {1} is not yet implemented", typeof(BACnetPropContents).Name, value.AppDataType.ToString()));
            // At this point result is non-null, because every null path has thrown above.
            return result;
        }

    }
}
