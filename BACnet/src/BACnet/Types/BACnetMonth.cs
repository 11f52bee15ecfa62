namespace BACnet.Types
{
    /// <summary>
    /// Values are the month octet of a BACnet date: 1 to 12 are January to December, 13 odd and 14 even
    /// months, 255 any month. One name per value, because month lists are built from Enum.GetValues.
    /// </summary>
    public enum BACnetMonth
    {
        BACNET_UNINITIALIZED_DATA = 0,
        January = 1,
        February = 2,
        March = 3,
        April = 4,
        May = 5,
        June = 6,
        July = 7,
        August = 8,
        September = 9,
        October = 10,
        November = 11,
        December = 12,
        MonthsOdd = 13,
        MonthsEven = 14,
        Unspecified = 255
    }
}
