namespace BACnet.Types
{
    /// <summary>
    /// Status takes zero here, so a value of BoolValue is 1, not the 0 used in
    /// BACnetLogRecordMultipleDataType.
    /// </summary>
    public enum BACnetLogRecordType
    {
        Status = 0,
        BoolValue = 1,
        RealValue = 2,
        EnumValue = 3,
        UnsignedValue = 4,
        SignedValue = 5,
        BitStringValue = 6,
        NullValue = 7,
        Failure = 8,
        TimeChange = 9,
        AnyValue = 10,

        // Names 001 (BACnet.Access) uses for the same values.
        LOG_RECORD_TYPE_LOG_STATUS = Status,
        LOG_RECORD_TYPE_BOOL_VALUE = BoolValue,
        LOG_RECORD_TYPE_REAL_VALUE = RealValue,
        LOG_RECORD_TYPE_ENUM_VALUE = EnumValue,
        LOG_RECORD_TYPE_UNSIGNED_VALUE = UnsignedValue,
        LOG_RECORD_TYPE_SIGNED_VALUE = SignedValue,
        LOG_RECORD_TYPE_BIT_STRING_VALUE = BitStringValue,
        LOG_RECORD_TYPE_NULL_VALUE = NullValue,
        LOG_RECORD_TYPE_ERROR = Failure,
        LOG_RECORD_TYPE_TIME_CHANGE = TimeChange,
        LOG_RECORD_TYPE_ANY_VALUE = AnyValue
    }
}
