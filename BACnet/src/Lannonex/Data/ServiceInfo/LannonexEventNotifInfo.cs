using System;
using System.Xml.Serialization;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
    /// <summary>
    /// The contents of one event notification: who sent it, for which object, when, of which
    /// class, priority and type, its message, and (unless it is an acknowledgement) the states,
    /// whether an acknowledgement is required and the event values.
    /// </summary>
    [Serializable]
    public sealed class LannonexEventNotifInfo : LannonexType {
        public LannonexEventNotifInfo() {
        }

        public LannonexEventNotifInfo(UInt32 processID, LannonexObjectIdentifier initiatingDeviceID, LannonexObjectIdentifier eventObjectID,
            LannonexEventTimestamp timeStamp, UInt32 notificationClass, byte priority, BACnetEventType eventType, string messageText,
            BACnetNotifyType notifyType, BACnetEventState toState) {
            ProcessID = processID;
            InitiatingDeviceID = initiatingDeviceID;
            EventObjectID = eventObjectID;
            TimeStamp = timeStamp;
            NotificationClass = notificationClass;
            Priority = priority;
            EventType = eventType;
            MessageText = messageText;
            NotifyType = notifyType;
            ToState = toState;
        }

        public override BasicTypes BasicType {
            get { return BasicTypes.Sequence; }
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.EventNotifInfo; }
        }

        public UInt32 ProcessID { get; set; }

        public LannonexObjectIdentifier InitiatingDeviceID { get; set; }

        public LannonexObjectIdentifier EventObjectID { get; set; }

        public LannonexEventTimestamp TimeStamp { get; set; }

        public UInt32 NotificationClass { get; set; }

        public byte Priority { get; set; }

        public BACnetEventType EventType { get; set; }

        /// <summary>
        /// The message text; null when the notification carries none.
        /// </summary>
        public string MessageText { get; set; }

        [XmlIgnore]
        public bool HasMessageText {
            get { return !String.IsNullOrEmpty(MessageText); }
        }

        public BACnetNotifyType NotifyType { get; set; }

        /// <summary>
        /// Null for an acknowledgement notification.
        /// </summary>
        public bool? AckRequired { get; set; }

        /// <summary>
        /// Null for an acknowledgement notification.
        /// </summary>
        public BACnetEventState? FromState { get; set; }

        public BACnetEventState ToState { get; set; }

        /// <summary>
        /// The notification parameters of the event type; null when the notification carries none.
        /// </summary>
        public LannonexType EventValues { get; set; }

        public override string FormatDisplayString() {
            return LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventType), (int)EventType) + ": "
                + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetEventState), (int)ToState);
        }
    }
}
