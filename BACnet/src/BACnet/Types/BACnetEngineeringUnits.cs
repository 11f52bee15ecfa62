namespace BACnet.Types
{
    /// <summary>
    /// Same numbers as BACnetUnits; only the units the program names are listed, under each name it uses.
    /// </summary>
    public enum BACnetEngineeringUnits
    {
        Hours = 71,
        UNITS_HOURS = 71,
        Minutes = 72,
        MINUTES = 72,
        SECONDS = 73,
        PERCENT = 98,
        UNITS_PERCENT = 98,
        PERCENT_PER_SECOND = 99,
        MILLISECONDS = 159
    }
}
