namespace BACnet.Types
{
    /// <summary>
    /// Values of the backup-and-restore-state property, the same numbers as BACnetBackupState.
    /// </summary>
    public enum BACnetBackupAndRestoreState
    {
        BACKUP_AND_RESTORE_STATE_IDLE = 0,
        BACKUP_AND_RESTORE_STATE_PERFORMING_A_BACKUP = 3,
        BACKUP_AND_RESTORE_STATE_PERFORMING_A_RESTORE = 4
    }
}
