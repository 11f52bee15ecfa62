/*
 * Kinds of multiple-value log record: Status, LogData and TimeChange, numbered 0 to 2.
 */
namespace BACnet.Types
{
    public enum BACnetLogRecordMultipleType
    {
        Status = 0,
        LogData = 1,
        TimeChange = 2
    }
}
