using System.Runtime.InteropServices;
using System.Text;

namespace ALROREN.Common.Control {
    /// <summary>
    /// Text functions of the native control library (the same library as the licence functions in
    /// ALROREN.Common.License.Vendor.NativeMethods). Each passes a text buffer through the library
    /// in place, limited to the buffer's capacity in characters.
    /// </summary>
    public static class NativeMethods {
        const string dllName = "control178";

        [DllImport(dllName, EntryPoint = "GetVerifiedText1", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetVerifiedText1([MarshalAs(UnmanagedType.LPWStr)] StringBuilder text, int textSize);

        [DllImport(dllName, EntryPoint = "GetVerifiedText2", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetVerifiedText2([MarshalAs(UnmanagedType.LPWStr)] StringBuilder text, int textSize);

        [DllImport(dllName, EntryPoint = "GetProductVersionText", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetProductVersionText([MarshalAs(UnmanagedType.LPWStr)] StringBuilder text, int textSize);
    }
}
