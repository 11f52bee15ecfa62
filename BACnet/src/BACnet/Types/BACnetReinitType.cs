namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetReinitType
    {
        Coldstart = 0,
        COLDSTART = 0,
        coldstart = 0,
        Warmstart = 1,
        BACKUP_START = 2,
        BACKUP_END = 3,
        RESTORE_START = 4,
        RESTORE_END = 5,
        RESTORE_ABORT = 6
    }
}
