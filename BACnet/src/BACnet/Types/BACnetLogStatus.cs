/*
 * Log status flags 1, 2 and 4 combine, so LogDisabled|LogInterrupted gives 5.
 */
using System;

namespace BACnet.Types
{
    [Flags]
    public enum BACnetLogStatus
    {
        LogDisabled = 1,
        BufferPurged = 2,
        LogInterrupted = 4
    }
}
