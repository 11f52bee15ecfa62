namespace BACnet.Types
{
    /// <summary>
    /// Explicit values are the numbers exchanged on the wire (ASHRAE 135), so renumbering or reordering
    /// members changes what peers receive.
    /// </summary>
    public enum BACnetBackupState
    {
        Idle = 0,
        PreparingForBackup = 1,
        PreparingForRestore = 2,
        PerformingABackup = 3,
        PerformingARestore = 4,
        BackupFailure = 5,
        RestoreFailure = 6
    }
}
