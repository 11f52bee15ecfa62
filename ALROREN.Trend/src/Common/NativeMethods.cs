using System;
using System.Runtime.InteropServices;

namespace ALROREN.Common
{
    /// <summary>
    /// The user32 messages TrackingDialog sends to its list view's header to show the sort arrow
    /// (header handle, header item format and image). Windows only: where user32 is missing the
    /// call throws to its caller.
    /// </summary>
    internal static class NativeMethods
    {
        public const int LVM_GETHEADER = 0x1000 + 31;
        public const int HDM_SETIMAGELIST = 0x1200 + 8;
        public const int HDM_GETITEM = 0x1200 + 11;
        public const int HDM_SETITEM = 0x1200 + 12;

        public const int HDI_FORMAT = 0x0004;
        public const int HDI_IMAGE = 0x0020;

        public const int HDF_IMAGE = 0x0800;
        public const int HDF_BITMAP_ON_RIGHT = 0x1000;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct HDITEM
        {
            public int mask;
            public int cxy;
            public string pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);
    }
}
