using System;

namespace BACnet.Types
{
    public static class BACnetHandle
    {
        /// <summary>
        /// A transaction handle of zero means no native transaction is open, so a request that never
        /// started, or one whose handle was released, compares equal to this value.
        /// </summary>
        public static readonly IntPtr InvalidHandle = IntPtr.Zero;
    }
}
