namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetDeviceStatus
    {
        Operational = 0,
        BS_OPERATIONAL_READ_ONLY = 1,
        DownloadRequired = 2,
        BS_DOWNLOAD_IN_PROGRESS = 3,
        NonOperational = 4,
        BS_BACKUP_IN_PROGRESS = 5
    }
}
