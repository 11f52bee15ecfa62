/*
 * Combinable bit flags that adjust a backup or restore; Default sets none of them.
 */
using System;

namespace Lannonex.Data.ServiceInfo
{
    [Flags]
    public enum LannonexBackupOptions
    {
        None = 0x00,
        PreventUseOfReadPropertyMultiple = 0x01,
        IssueColdStartAfterRestore = 0x02,

        Default = None
    }
}
