namespace BACnet.Types
{
    /// <summary>
    /// Range of a ReadRange request: no range reads the whole buffer, otherwise by position, by sequence
    /// number or by time.
    /// </summary>
    public enum BACnetRangeType
    {
        NoRange = 0,
        AllRange = 0,
        ByPosition = 1,
        PositionRange = 1,
        BySequenceNumber = 2,
        SequenceNumRange = 2,
        ByTimeExt = 3,
        Time2Range = 3
    }
}
