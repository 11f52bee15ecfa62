/*
 * Defines the parameter sets of several event algorithms. Each is a sequence whose fields live in
 * numbered slots of the base's Values and are reached through typed properties. Numeric setters
 * wrap the value in a new LannonexUnsigned or LannonexReal, and numeric getters return 0 for an
 * empty slot. Getters of property references create an empty LannonexDevObjPropReference on first
 * read and keep it in the slot, so callers can fill it in place. The typed properties are kept out
 * of XML by XmlIgnore, and the slot value types are declared with XmlInclude so the serializer
 * recognises them.
 */
using System;
using System.Xml.Serialization;
using BACnet.Types;

namespace Lannonex.Data {
    #region LannonexEPCommandFailure

    /// <summary>
    /// Event parameters of the command-failure algorithm: time delay and feedback property.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEPCommandFailure")]
    [XmlInclude(typeof(LannonexUnsigned))]
    [XmlInclude(typeof(LannonexDevObjPropReference))]
    public sealed class LannonexEPCommandFailure : LannonexSequence {
        /// <summary>
        /// Two slots, time delay then feedback reference, in the same order as the constructor
        /// arguments.
        /// </summary>
        const int _Size = 2;

        const int _TimeDelay = 0;
        const int _FeedbackPropertyReference = 1;

        public LannonexEPCommandFailure() : base(_Size) {
        }

        public LannonexEPCommandFailure(UInt32 timeDelay, LannonexDevObjPropReference feedbackPropertyReference) : base(_Size) {
            TimeDelay = timeDelay;
            FeedbackPropertyReference = feedbackPropertyReference;
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.EPCommandFailure; }
        }

        [XmlIgnore]
        public UInt32 TimeDelay {
            get {
                // An empty slot reads as 0, which is also a valid delay, so the two cases cannot
                // be told apart through this property.
                if (Values[_TimeDelay] == null) return 0;
                return (Values[_TimeDelay] as LannonexUnsigned).Value;
            }
            set { Values[_TimeDelay] = new LannonexUnsigned(value); }
        }

        [XmlIgnore]
        public LannonexDevObjPropReference FeedbackPropertyReference {
            get {
                // The read stores a new empty reference, so afterwards the slot is filled and the
                // next read returns the same instance.
                if (Values[_FeedbackPropertyReference] == null) Values[_FeedbackPropertyReference] = new LannonexDevObjPropReference();
                return Values[_FeedbackPropertyReference] as LannonexDevObjPropReference;
            }
            // Null is accepted. The next read then replaces it with a new empty reference, so the
            // getter never returns null.
            set { Values[_FeedbackPropertyReference] = value; }
        }
    }

    #endregion

    #region LannonexEPFloatingLimit

    /// <summary>
    /// Event parameters of the floating-limit algorithm: time delay, setpoint reference, low and
    /// high difference limits and deadband.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEPFloatingLimit")]
    [XmlInclude(typeof(LannonexUnsigned))]
    [XmlInclude(typeof(LannonexReal))]
    [XmlInclude(typeof(LannonexDevObjPropReference))]
    public sealed class LannonexEPFloatingLimit : LannonexSequence {
        /// <summary>
        /// Slot order is delay, setpoint reference, low limit, high limit, deadband, matching the
        /// constructor's argument order.
        /// </summary>
        const int _Size = 5;

        const int _TimeDelay = 0;
        const int _SetpointReference = 1;
        const int _LowDiffLimit = 2;
        const int _HighDiffLimit = 3;
        const int _Deadband = 4;

        public LannonexEPFloatingLimit() : base(_Size) {
        }

        public LannonexEPFloatingLimit(UInt32 timeDelay, LannonexDevObjPropReference setpointReference, Double lowDiffLimit, Double highDiffLimit, Double deadband) : base(_Size) {
            TimeDelay = timeDelay;
            SetpointReference = setpointReference;
            LowDiffLimit = lowDiffLimit;
            HighDiffLimit = highDiffLimit;
            Deadband = deadband;
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.EPFloatingLimit; }
        }

        [XmlIgnore]
        public UInt32 TimeDelay {
            get {
                if (Values[_TimeDelay] == null) return 0;
                return (Values[_TimeDelay] as LannonexUnsigned).Value;
            }
            set { Values[_TimeDelay] = new LannonexUnsigned(value); }
        }

        [XmlIgnore]
        public LannonexDevObjPropReference SetpointReference {
            get {
                // Same lazy creation as the feedback reference: the first read fills the slot with
                // an empty reference that later reads return.
                if (Values[_SetpointReference] == null) Values[_SetpointReference] = new LannonexDevObjPropReference();
                return Values[_SetpointReference] as LannonexDevObjPropReference;
            }
            set { Values[_SetpointReference] = value; }
        }

        [XmlIgnore]
        public Double LowDiffLimit {
            get { return getReal(_LowDiffLimit); }
            set { Values[_LowDiffLimit] = new LannonexReal(value); }
        }

        [XmlIgnore]
        public Double HighDiffLimit {
            get { return getReal(_HighDiffLimit); }
            set { Values[_HighDiffLimit] = new LannonexReal(value); }
        }

        [XmlIgnore]
        public Double Deadband {
            get { return getReal(_Deadband); }
            set { Values[_Deadband] = new LannonexReal(value); }
        }

        /// <summary>
        /// Shared reader for the three real slots. It returns 0 when the slot is empty and the
        /// LannonexReal's value otherwise, so an unset limit or deadband reads as 0 and not as NaN.
        /// </summary>
        private Double getReal(int slot) {
            if (Values[slot] == null) return 0;
            return (Values[slot] as LannonexReal).Value;
        }
    }

    #endregion

    #region LannonexEPOutOfRange

    /// <summary>
    /// Event parameters of the out-of-range algorithm: time delay, low and high limit and deadband.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEPOutOfRange")]
    [XmlInclude(typeof(LannonexUnsigned))]
    [XmlInclude(typeof(LannonexReal))]
    public sealed class LannonexEPOutOfRange : LannonexSequence {
        /// <summary>
        /// Four slots: delay, low limit, high limit and deadband.
        /// </summary>
        const int _Size = 4;

        const int _TimeDelay = 0;
        const int _LowLimit = 1;
        const int _HighLimit = 2;
        const int _Deadband = 3;

        public LannonexEPOutOfRange() : base(_Size) {
        }

        /// <summary>
        /// Each argument goes through its setter, so all four slots are filled even when a value is
        /// 0.
        /// </summary>
        public LannonexEPOutOfRange(UInt32 timeDelay, Double lowLimit, Double highLimit, Double deadband) : base(_Size) {
            TimeDelay = timeDelay;
            LowLimit = lowLimit;
            HighLimit = highLimit;
            Deadband = deadband;
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.EPOutOfRange; }
        }

        [XmlIgnore]
        public UInt32 TimeDelay {
            get {
                if (Values[_TimeDelay] == null) return 0;
                return (Values[_TimeDelay] as LannonexUnsigned).Value;
            }
            set { Values[_TimeDelay] = new LannonexUnsigned(value); }
        }

        [XmlIgnore]
        public Double LowLimit {
            get { return getReal(_LowLimit); }
            set { Values[_LowLimit] = new LannonexReal(value); }
        }

        [XmlIgnore]
        public Double HighLimit {
            get { return getReal(_HighLimit); }
            set { Values[_HighLimit] = new LannonexReal(value); }
        }

        [XmlIgnore]
        public Double Deadband {
            get { return getReal(_Deadband); }
            set { Values[_Deadband] = new LannonexReal(value); }
        }

        /// <summary>
        /// Same rule as in the floating-limit parameters: an empty real slot reads as 0.
        /// </summary>
        private Double getReal(int slot) {
            if (Values[slot] == null) return 0;
            return (Values[slot] as LannonexReal).Value;
        }
    }

    #endregion

    #region LannonexEPBufferReady2

    /// <summary>
    /// Event parameters of the buffer-ready algorithm: notification threshold and the record count
    /// at the previous notification.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEPBufferReady2")]
    [XmlInclude(typeof(LannonexUnsigned))]
    public sealed class LannonexEPBufferReady2 : LannonexSequence {
        const int _Size = 2;

        const int _NotifyThreshold = 0;
        /// <summary>
        /// The previous notification count is slot 1, after the threshold; both read as 0 while
        /// unset.
        /// </summary>
        const int _PrevNotifyCount = 1;

        public LannonexEPBufferReady2() : base(_Size) {
        }

        /// <summary>
        /// Both values are wrapped as LannonexUnsigned, so a count of 0 passed here still fills its
        /// slot.
        /// </summary>
        public LannonexEPBufferReady2(UInt32 notifyThreshold, UInt32 prevNotifyCount) : base(_Size) {
            NotifyThreshold = notifyThreshold;
            PrevNotifyCount = prevNotifyCount;
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.EPBufferReady2; }
        }

        [XmlIgnore]
        public UInt32 NotifyThreshold {
            get {
                if (Values[_NotifyThreshold] == null) return 0;
                return (Values[_NotifyThreshold] as LannonexUnsigned).Value;
            }
            set { Values[_NotifyThreshold] = new LannonexUnsigned(value); }
        }

        [XmlIgnore]
        public UInt32 PrevNotifyCount {
            get {
                if (Values[_PrevNotifyCount] == null) return 0;
                return (Values[_PrevNotifyCount] as LannonexUnsigned).Value;
            }
            set { Values[_PrevNotifyCount] = new LannonexUnsigned(value); }
        }
    }

    #endregion

    #region LannonexEPChangeOfLifeSafety

    /// <summary>
    /// Event parameters of the change-of-life-safety algorithm: time delay, the life safety alarm
    /// values, the alarm values and the mode property reference.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEPChangeOfLifeSafety")]
    [XmlInclude(typeof(LannonexUnsigned))]
    [XmlInclude(typeof(LannonexDevObjPropReference))]
    public sealed class LannonexEPChangeOfLifeSafety : LannonexSequence {
        /// <summary>
        /// Only two slots: the two state lists are kept in plain fields outside Values, and the
        /// slots hold just the delay and the mode reference.
        /// </summary>
        const int _Size = 2;

        const int _TimeDelay = 0;
        const int _ModePropertyReference = 1;

        /// <summary>
        /// Both start empty and never become null, since both setters replace null with a new empty
        /// array.
        /// </summary>
        private BACnetLifeSafetyState[] lifeSafetyAlarmValues = new BACnetLifeSafetyState[0];
        private BACnetLifeSafetyState[] alarmValues = new BACnetLifeSafetyState[0];

        /// <summary>
        /// No constructor takes the parameters; callers set them through the properties after
        /// construction.
        /// </summary>
        public LannonexEPChangeOfLifeSafety() : base(_Size) {
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.EPChangeOfLifeSafety; }
        }

        [XmlIgnore]
        public UInt32 TimeDelay {
            get {
                if (Values[_TimeDelay] == null) return 0;
                return (Values[_TimeDelay] as LannonexUnsigned).Value;
            }
            set { Values[_TimeDelay] = new LannonexUnsigned(value); }
        }

        /// <summary>
        /// Not marked XmlIgnore, so the XML serializer writes this array directly under the element
        /// name given here, unlike the slot-backed properties.
        /// </summary>
        [XmlArray("lifeSafetyAlarmValues")]
        public BACnetLifeSafetyState[] LifeSafetyAlarmValues {
            get { return lifeSafetyAlarmValues; }
            // The array is stored and returned by reference, so a caller that changes its elements
            // changes this object.
            set { lifeSafetyAlarmValues = value ?? new BACnetLifeSafetyState[0]; }
        }

        [XmlArray("alarmValues")]
        public BACnetLifeSafetyState[] AlarmValues {
            get { return alarmValues; }
            set { alarmValues = value ?? new BACnetLifeSafetyState[0]; }
        }

        [XmlIgnore]
        public LannonexDevObjPropReference ModePropertyReference {
            get {
                // Created on first read like the other references, so a caller can set its fields
                // without assigning a reference first.
                if (Values[_ModePropertyReference] == null) Values[_ModePropertyReference] = new LannonexDevObjPropReference();
                return Values[_ModePropertyReference] as LannonexDevObjPropReference;
            }
            set { Values[_ModePropertyReference] = value; }
        }
    }

    #endregion

    #region LannonexEPUnsignedRange

    /// <summary>
    /// Event parameters of the unsigned-range algorithm: time delay, low and high limit.
    /// </summary>
    [Serializable]
    [XmlRoot(@"LannonexEPUnsignedRange")]
    [XmlInclude(typeof(LannonexUnsigned))]
    public sealed class LannonexEPUnsignedRange : LannonexSequence {
        /// <summary>
        /// Three unsigned slots: delay, low limit and high limit, filled in that order by the
        /// constructor.
        /// </summary>
        const int _Size = 3;

        const int _TimeDelay = 0;
        const int _LowLimit = 1;
        const int _HighLimit = 2;

        public LannonexEPUnsignedRange() : base(_Size) {
        }

        public LannonexEPUnsignedRange(UInt32 timeDelay, UInt32 lowLimit, UInt32 highLimit) : base(_Size) {
            TimeDelay = timeDelay;
            LowLimit = lowLimit;
            HighLimit = highLimit;
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.EPUnsignedRange; }
        }

        [XmlIgnore]
        public UInt32 TimeDelay {
            get { return getUnsigned(_TimeDelay); }
            set { Values[_TimeDelay] = new LannonexUnsigned(value); }
        }

        [XmlIgnore]
        public UInt32 LowLimit {
            get { return getUnsigned(_LowLimit); }
            set { Values[_LowLimit] = new LannonexUnsigned(value); }
        }

        [XmlIgnore]
        public UInt32 HighLimit {
            get { return getUnsigned(_HighLimit); }
            set { Values[_HighLimit] = new LannonexUnsigned(value); }
        }

        /// <summary>
        /// Shared reader for all three slots of this class, TimeDelay included. It returns 0 for an
        /// empty slot and the LannonexUnsigned's value otherwise.
        /// </summary>
        private UInt32 getUnsigned(int slot) {
            if (Values[slot] == null) return 0;
            return (Values[slot] as LannonexUnsigned).Value;
        }
    }

    #endregion
}
