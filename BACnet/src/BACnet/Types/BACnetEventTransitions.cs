using System;

namespace BACnet.Types
{
    /// <summary>
    /// Masks of the three event transitions, 1 &lt;&lt; the bit position in BACnetEventTransitionBits; they
    /// combine with |, e.g. ToOffNormal | ToNormal is 5, and All is all three.
    /// </summary>
    [Flags]
    public enum BACnetEventTransitions
    {
        None = 0,
        NONE = 0,
        ToOffNormal = 1,
        AckOffNormal = 1,
        EVENT_TRANSITION_TO_OFFNORMAL = 1,
        TO_OFFNORMAL = 1,
        TRANSITION_TO_OFFNORMAL = 1,
        toOffNormal = 1,
        ToFault = 2,
        AckFault = 2,
        EVENT_TRANSITION_TO_FAULT = 2,
        TO_FAULT = 2,
        TRANSITION_TO_FAULT = 2,
        toFault = 2,
        ToNormal = 4,
        AckNormal = 4,
        EVENT_TRANSITION_TO_NORMAL = 4,
        TO_NORMAL = 4,
        TRANSITION_TO_NORMAL = 4,
        toNormal = 4,
        All = 7,
        ToAll = 7
    }
}
