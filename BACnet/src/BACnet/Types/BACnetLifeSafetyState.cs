namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetLifeSafetyState
    {
        Quiet = 0,
        PreAlarm = 1,
        Alarm = 2,
        Fault = 3,
        FaultPreAlarm = 4,
        FaultAlarm = 5,
        NotReady = 6,
        Active = 7,
        Tamper = 8,
        TestAlarm = 9,
        TestActive = 10,
        TestFault = 11,
        TestFaultAlarm = 12,
        Holdup = 13,
        Duress = 14,
        TamperAlarm = 15,
        Abnormal = 16,
        EmergencyPower = 17,
        Delayed = 18,
        Blocked = 19,
        LocalAlarm = 20,
        GeneralAlarm = 21,
        Supervisory = 22,
        TestSupervisory = 23,
        NonDefaultMode = 24,
        OeoUnavailable = 25,
        OeoAlarm = 26,
        OeoPhase1Recall = 27,
        OeoEvacuate = 28,
        OeoUnaffected = 29,
        TestOeoUnavailable = 30,
        TestOeoAlarm = 31,
        TestOeoPhase1Recall = 32,
        TestOeoEvacuate = 33,
        TestOeoUnaffected = 34
    }
}
