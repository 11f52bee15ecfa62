using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
    /// <summary>
    /// Import settings of the event-parameter wrappers (the native access library).
    /// </summary>
    internal static class Const
    {
        public const string AccessDll = BACnetAccessAPI.AssemblyName;
        public const CallingConvention StdCall = BACnetAccessAPI.AssemblyCallingConvention;
    }
}
