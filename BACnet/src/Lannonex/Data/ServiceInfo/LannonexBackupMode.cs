/*
 * Names the two directions of a backup service run: backup or restore.
 */
using System.Reflection;

namespace Lannonex.Data.ServiceInfo
{
    [Obfuscation(Exclude = true)]
    public enum LannonexBackupMode
    {
        Backup,
        Restore
    }
}
