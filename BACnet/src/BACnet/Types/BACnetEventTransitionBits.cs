namespace BACnet.Types
{
    /// <summary>
    /// Bit positions 0 to 2 of the event transition bit string, in the standard's order. NONE is -1 so
    /// it adds no bit: a bit string sized from this type has exactly three bits.
    /// </summary>
    public enum BACnetEventTransitionBits
    {
        NONE = -1,
        ToOffNormal = 0,
        TO_OFFNORMAL = 0,
        TransitionToOffnormal = 0,
        ToFault = 1,
        TO_FAULT = 1,
        TransitionToFault = 1,
        ToNormal = 2,
        TO_NORMAL = 2,
        TransitionToNormal = 2
    }
}
