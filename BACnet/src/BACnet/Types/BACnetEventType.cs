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
        ChangeOfTimer = 22
    }
}
