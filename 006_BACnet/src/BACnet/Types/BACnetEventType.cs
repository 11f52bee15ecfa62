namespace BACnet.Types
{
    /// <summary>
    /// Values are the standard event type numbers; BufferReady is the deprecated choice 7 and
    /// BufferReady2 the current buffer-ready choice 10. One name per value, because combo boxes are
    /// filled from Enum.GetValues.
    /// </summary>
    public enum BACnetEventType
    {
        ChangeOfBitstring = 0,
        ChangeOfState = 1,
        ChangeOfValue = 2,
        CommandFailure = 3,
        FloatingLimit = 4,
        OutOfRange = 5,
        ComplexEventType = 6,
        BufferReady = 7,
        ChangeOfLifeSafety = 8,
        Extended = 9,
        BufferReady2 = 10,
        UnsignedRange = 11,
        AccessEvent = 13,
        DoubleOutOfRange = 14,
        SignedOutOfRange = 15,
        UnsignedOutOfRange = 16,
        ChangeOfCharacterstring = 17,
        ChangeOfStatusFlags = 18,
        CHANGE_OF_RELIABILITY = 19,
        None = 20,
        ChangeOfDiscreteValue = 21,
        ChangeOfTimer = 22,

        // Names 001 (BACnet.Access) uses for the same values.
        EVENT_CHANGE_OF_BITSTRING = ChangeOfBitstring,
        EVENT_CHANGE_OF_STATE = ChangeOfState,
        CHANGE_OF_STATE = ChangeOfState,
        EVENT_CHANGE_OF_VALUE = ChangeOfValue,
        EVENT_COMMAND_FAILURE = CommandFailure,
        COMMAND_FAILURE = CommandFailure,
        EVENT_FLOATING_LIMIT = FloatingLimit,
        FLOATING_LIMIT = FloatingLimit,
        EVENT_OUT_OF_RANGE = OutOfRange,
        OUT_OF_RANGE = OutOfRange,
        EVENT_CHANGE_OF_LIFE_SAFETY = ChangeOfLifeSafety,
        EVENT_BUFFER_READY = BufferReady2,
        BUFFER_READY = BufferReady2,
        EVENT_UNSIGNED_RANGE = UnsignedRange,
        EVENT_CHANGE_OF_RELIABILITY = CHANGE_OF_RELIABILITY,
        EVENT_NONE = None
    }
}
