/*
 * Log record kinds 0 to 10; Status takes 0, so BoolValue starts at 1.
 */
namespace BACnet.Types
{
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
        AnyValue = 10
    }
}
