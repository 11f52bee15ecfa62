/*
 * Wraps an existing BACnetDevice as a device that tracks events, and builds one event record per
 * object identifier from that device's object list. The event constructor binary-searches the
 * device's object list for the object, copies up to three message texts and timestamps, then finds
 * the object's notification-class object to fill three priorities and choose the one for the
 * current event state. If the object is not found, the out flag error is set true and the record's
 * event fields stay unset. Both lookups use BinarySearch, so the object list must be sorted in the
 * order its comparison expects.
 */
using BACnet.Types;
using Lannonex.Data.ServiceInfo;
using System.Collections.Generic;

namespace ValbeRix
{
    public class BACnetEvDevice : BACnetDevice
    {
        /// <summary>
        /// Identity fields go to the base constructor; the device object and object list are taken
        /// from the source device, LastReceived starts null and the event dictionary starts empty.
        /// </summary>
        public BACnetEvDevice(BACnetDevice bacnetDevice) : base(bacnetDevice.DeviceName, bacnetDevice.Descr, bacnetDevice.DeviceNumber, bacnetDevice.Address, bacnetDevice.ServicesBits, bacnetDevice.ObjTypesSupported, bacnetDevice.StringType, bacnetDevice.MaxAPDULengthAccepted)
        {
            this.BACnetDeviceObject = bacnetDevice.BACnetDeviceObject;
            this.bacnetObjectList = bacnetDevice.BACnetObjectList;
            this.LastReceived = null;
            this.EventDictionary = new Dictionary<uint, BACnetEvEvent>();
        }

        public Lannonex.Data.LannonexObjectIdentifier LastReceived { get; set; }

        /// <summary>
        /// The private setter keeps this dictionary instance fixed after construction, though
        /// callers can still add and remove entries.
        /// </summary>
        public Dictionary<uint, BACnetEvEvent> EventDictionary { get; private set; }
    }

    public class BACnetEvEvent
    {
        public BACnetEvEvent(BACnetEvDevice bacnetEvDevice, Lannonex.Data.LannonexObjectIdentifier objId, out bool error)
        {
            this.BACnetEvDevice = bacnetEvDevice;
            this.ObjId = objId;

            // The probe object carries only the identifier; a negative index means no match and
            // leads to error = true in the else branch.
            int idx = bacnetEvDevice.BACnetObjectList.BinarySearch(new BACnetProcessObject(objId));
            if (idx >= 0)
            {
                error = false;
                this.BACnetObject = (BACnetProcessObject)bacnetEvDevice.BACnetObjectList[idx];

                // Slots are filled in order, so an object with only one text leaves slots 1 and 2
                // null, and a null text list leaves all three null.
                this.EventMessageTexts = new string[3];
                if (this.BACnetObject.EventMessageTexts != null)
                {
                    if (this.BACnetObject.EventMessageTexts.Items.Count > 0)
                        this.EventMessageTexts[0] = this.BACnetObject.EventMessageTexts.Items[0].Value;
                    if (this.BACnetObject.EventMessageTexts.Items.Count > 1)
                        this.EventMessageTexts[1] = this.BACnetObject.EventMessageTexts.Items[1].Value;
                    if (this.BACnetObject.EventMessageTexts.Items.Count > 2)
                        this.EventMessageTexts[2] = this.BACnetObject.EventMessageTexts.Items[2].Value;
                }

                this.EventState = this.BACnetObject.EventState;

                // As with the texts, missing timestamp items leave their slots null.
                this.EventTimeStamps = new LannonexEventTimestamp[3];
                if (this.BACnetObject.EventTimeStamps != null)
                {
                    if (this.BACnetObject.EventTimeStamps.Items.Count > 0)
                        this.EventTimeStamps[0] = this.BACnetObject.EventTimeStamps.Items[0].ToLannonexSvcTimestamp();
                    if (this.BACnetObject.EventTimeStamps.Items.Count > 1)
                        this.EventTimeStamps[1] = this.BACnetObject.EventTimeStamps.Items[1].ToLannonexSvcTimestamp();
                    if (this.BACnetObject.EventTimeStamps.Items.Count > 2)
                        this.EventTimeStamps[2] = this.BACnetObject.EventTimeStamps.Items[2].ToLannonexSvcTimestamp();
                }

                // Priorities stay 0 unless a notification class is set, its object is found and
                // that object has a Priority list.
                this.EventPriorities = new byte[3];

                if (this.BACnetObject.NotificationClass.HasValue)
                {
                    this.NotificationClass = this.BACnetObject.NotificationClass.Value;

                    // The notification-class object shares its instance number with the class
                    // value, so class 5 is looked up as notification-class object instance 5.
                    Lannonex.Data.LannonexObjectIdentifier tmpObjId = new Lannonex.Data.LannonexObjectIdentifier(BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)this.BACnetObject.NotificationClass.Value);
                    idx = bacnetEvDevice.BACnetObjectList.BinarySearch(new BACnetProcessObject(tmpObjId));
                    if(idx >= 0)
                    {
                        this.NotificationClassObject = (BACnetProcessObject)bacnetEvDevice.BACnetObjectList[idx];
                        if(this.NotificationClassObject.Priority != null)
                        {
                            // Indexes 0 to 2 are read without a count check, so the Priority list
                            // needs at least three items.
                            this.EventPriorities[0] = (byte)this.NotificationClassObject.Priority.Items[0].Value;
                            this.EventPriorities[1] = (byte)this.NotificationClassObject.Priority.Items[1].Value;
                            this.EventPriorities[2] = (byte)this.NotificationClassObject.Priority.Items[2].Value;

                            BACnetEventTransitionBits eventIdx;
                            // Fault maps to TO_FAULT, Normal to TO_NORMAL, and every other state
                            // to TO_OFFNORMAL; the chosen value, cast to int, then indexes the
                            // three-element priority array.
                            switch(this.BACnetObject.EventState)
                            {
                                case BACnetEventState.Fault:
                                    eventIdx = BACnetEventTransitionBits.TO_FAULT;
                                    break;
                                case BACnetEventState.Normal:
                                    eventIdx = BACnetEventTransitionBits.TO_NORMAL;
                                    break;
                                default:
                                    eventIdx = BACnetEventTransitionBits.TO_OFFNORMAL;
                                    break;
                            }

                            this.CurrentEventPriority = this.EventPriorities[(int)eventIdx];
                        }
                    }
                }

                // Every new record starts with all three transitions marked as acknowledged.
                this.AckedTransitions = BACnetEventTransitions.EVENT_TRANSITION_TO_FAULT | BACnetEventTransitions.EVENT_TRANSITION_TO_NORMAL | BACnetEventTransitions.EVENT_TRANSITION_TO_OFFNORMAL;
            }
            else
            {
                error = true;
            }
        }

        public BACnetEvDevice BACnetEvDevice { get; private set; }
        public BACnetProcessObject BACnetObject { get; private set; }
        public Lannonex.Data.LannonexObjectIdentifier ObjId { get; private set; }
        public string[] EventMessageTexts { get; set; }
        public BACnetEventState EventState { get; set; }
        /// <summary>
        /// The constructor never assigns NotifyType, so it keeps the enum default until set.
        /// </summary>
        public BACnetNotifyType NotifyType { get; set; }
        public LannonexEventTimestamp[] EventTimeStamps { get; set; }
        public byte[] EventPriorities { get; set; }
        public byte CurrentEventPriority { get; set; }
        public uint NotificationClass { get; set; }
        public BACnetProcessObject NotificationClassObject { get; set; }
        public BACnetEventTransitions AckedTransitions { get; set; }
    }
}
