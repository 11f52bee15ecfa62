namespace BACnet.Types
{
    /// <summary>
    /// Choice numbers of an event log record: log status, notification or time change.
    /// </summary>
    public enum BACnetEventLogRecordType
    {
        LogStatus = 0,
        Status = 0,
        logStatus = 0,
        Notification = 1,
        notification = 1,
        TimeChange = 2,
        timeChange = 2
    }
}
