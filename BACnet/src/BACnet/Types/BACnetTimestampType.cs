namespace BACnet.Types
{
    /// <summary>
    /// Choice numbers of a BACnet time stamp: time, sequence number or date-time.
    /// </summary>
    public enum BACnetTimestampType
    {
        Time = 0,
        TIME = 0,
        time = 0,
        SeqNumber = 1,
        SequenceNumber = 1,
        sequence = 1,
        DateTime = 2,
        DATE_TIME = 2,
        dateTime = 2
    }
}
