/*
 * Maintenance states 0 to 3; the default zero means None.
 */
namespace BACnet.Types
{
    public enum BACnetMaintenance
    {
        None = 0,
        PeriodicTest = 1,
        NeedSrvOperational = 2,
        NeedSrvInoperative = 3
    }
}
