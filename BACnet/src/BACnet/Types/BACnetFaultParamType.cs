namespace BACnet.Types
{
    /// <summary>
    /// Choice numbers of a fault parameter. NonEnumParam (-1) is no fault algorithm; -1 shows as the
    /// not-available text.
    /// </summary>
    public enum BACnetFaultParamType
    {
        NonEnumParam = -1,
        FAULT_NONE = 0,
        FAULT_CHARACTERSTRING = 1,
        FaultExtended = 2,
        FAULT_LIFE_SAFETY = 3,
        FaultState = 4,
        FAULT_STATE = 4,
        FaultStatusFlags = 5
    }
}
