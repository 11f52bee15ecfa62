/*
 * Data kinds 0 to 8 for multiple-value log records; the numbers differ from BACnetLogRecordType's.
 */
namespace BACnet.Types
{
    public enum BACnetLogRecordMultipleDataType
    {
        BoolValue = 0,
        RealValue = 1,
        EnumValue = 2,
        UnsignedValue = 3,
        SignedValue = 4,
        BitStringValue = 5,
        NullValue = 6,
        Failure = 7,
        AnyValue = 8
    }
}
