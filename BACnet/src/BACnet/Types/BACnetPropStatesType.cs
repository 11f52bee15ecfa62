namespace BACnet.Types
{
    /// <summary>
    /// Choice numbers of BACnetPropertyStates, in the standard's order.
    /// </summary>
    public enum BACnetPropStatesType
    {
        BooleanValue = 0,
        BinaryValue = 1,
        EventType = 2,
        Polarity = 3,
        ProgramRequest = 4,
        ProgramState = 5,
        HaltReason = 6,
        Reliability = 7,
        EventState = 8,
        DeviceStatus = 9,
        Units = 10,
        UnsignedValue = 11,
        SafetyMode = 12,
        SafetyState = 13
    }
}
