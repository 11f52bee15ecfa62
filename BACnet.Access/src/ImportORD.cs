using System.Runtime.InteropServices;

namespace BACnet.Access
{
    /// <summary>
    /// Import settings of the fault-parameter wrappers (the native access library).
    /// </summary>
    internal static class ImportORD
    {
        public const string DLLPath = BACnetAccessAPI.AssemblyName;
        public const CallingConvention CallingConvention = BACnetAccessAPI.AssemblyCallingConvention;
        public const bool ExactSpelling = true;
    }
}
