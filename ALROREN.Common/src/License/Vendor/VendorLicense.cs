using System;
using System.Runtime.InteropServices;


namespace ALROREN.Common.License.Vendor
{
    /// <summary>
    /// This class mirrors the data layout of the native code and is used for the 
    /// data interchange with DLL external control178.dll 
    /// </summary>
    public class VendorLicense
    {

        #region Constructors
        /// <summary>
        /// Helper class because all members are static.
        /// </summary>
        private VendorLicense()
        { }

        #endregion

        /// <summary>
        /// The numeric values are bit positions in ActivationFlags and resource key suffixes, so
        /// they must not be renumbered.
        /// </summary>
        public enum ActivationId
        {
            WriteProperties = 1,
            ProjectAdministration = 2,
            Plausibility = 3,
        }


        #region ConstantValues
        /// <summary>
        /// These sizes are part of the native struct layout. Changing one shifts every field after
        /// it and breaks the data exchange.
        /// </summary>
        public const int PrjNameLength = 64;
        public const int PrjTagLength = 12;
        public const int MaxVersionSize = 4;
        public const int ActivationFlagsSize = 64;
        public const int InitKeySize = 16;
        public const int CmContainerLength = 64;
        public const int CheckSumSize = 16;

        /// <summary>
        /// Text Size of Cm Primary Container CmContainer_I86.WibuCmLif
        /// </summary>
        public const int CmContainerTextLength = 64;

        /// <summary>
        /// Definition of Error return values
        /// </summary>
        public enum Result
        {
            /// <summary>
            /// Values match the return codes of the native calls.
            /// </summary>
            Ok = 0,
            CmErrorEntryNotFound = 200,
            BadParameter = 1001,
            ParseDataFailed = 1002,
            OpenFailed = 1003, // License not found etc.
            InvalidChecksum = 1004,
            ContainerAllreadyInstalled = 1005,
        };
        #endregion
        #region NestedTypesUsedForInterfacing
        #region Vendordata
        /// <summary>
        /// This struct holds the data about the licensing state of the application.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Unicode)]
        public struct VendorLicenseData
        {
            /// <summary>
            /// Value that is written into license file. This spec defines version 1.
            /// </summary>
            public Int16 SpecVersion;

            /// <summary>
            /// 16bytes Random value that must be read out from the license file and this
            /// must be written into the ProjDb literal property "LicenseKey".
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=InitKeySize)]
            public byte[] InitKey;

            /// <summary>
            /// 12bytes Prj Tag Value that holds the SPRO constant below the LL000000
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=PrjTagLength+1)]
            public string PrjTag;

            /// <summary>
            /// 64 bytes mandatory project name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=PrjNameLength+1)]
            public string PrjName;

            /// <summary>
            /// Identifier that marks a license version. The intension is, that this
            /// Id is incremented with each change in the control178.dll
            /// It is also written in the projDb.
            /// </summary>
            public int SerialId;

            /// <summary>
            /// Timestamp in file time format of the last modifcation of this structure.
            /// </summary>
            public long TimeModified;

            /// <summary>
            /// Symbol that indicates a full version without any limitations.
            /// </summary>
            public bool FullVersion;

            /// <summary>
            /// Maximum number of objects
            /// </summary>
            public int MaxObjects;  

            /// <summary>
            /// Maximum number of clients that can be used with the CDM.
            /// </summary>
            public Int16 MaxClients;

            /// <summary>
            /// Occupies two bytes in the native layout, so it must stay here even though this class
            /// never reads it.
            /// </summary>
            public Int16 MaxPDM;

            /// <summary>
            /// Vector with maximum version numbers for the major, minor and issue
            /// of the vendor software. The last entry is for combatibility reasons
            /// and will be ignored.
            /// If a value is 0, there is no number limitation for this entry.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxVersionSize)]
            public Int32[] MaxVersion;

            /// <summary>
            /// Vector with 1 byte flags that indicate the ability to use a
            /// specific feature of the vendor software.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=ActivationFlagsSize)]
            public byte[] ActivationFlags;
        
            /// <summary>
            /// Content of the container definition file for WibuCm-CmContainer CmContainer_I86.WibuCmLif
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=CmContainerTextLength+1)]
            public string CmContainer;

            /// <summary>
            /// Detect data transmission errors and manipulation
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=CheckSumSize)]
            public byte[] CheckSum;
        }



        /// <summary>
        /// This struct holds information about CmContainers installed
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct CmBoxData
        {
            public ushort BoxMask;
            /// <summary>
            /// Holds 65 UTF-16 characters, which is 64 plus a terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64 + 1)] public string Text;
            public uint SerialNumber;
            public uint FirmCode;
        }

        #endregion

        #region helpers

        /// <summary>
        /// This helper method is used to interchange data with the native code. It marshals
        /// the input structure into a byte array.
        /// </summary>
        public static byte[] Structure2ByteArray(object obj)
        {
            // Marshal.SizeOf gives the unmanaged size with Pack=1 and Unicode strings, which
            // differs from the managed size.
            int size = Marshal.SizeOf(obj);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            // Passing false is correct because the buffer is fresh and holds no earlier structure
            // to release.
            Marshal.StructureToPtr(obj , buffer, false);
            byte[] data = new byte[ size];
            Marshal.Copy(buffer, data, 0, size);
            // If StructureToPtr or Copy throws, this free is skipped and the buffer leaks.
            Marshal.FreeHGlobal(buffer);

            return data;
        }

        /// <summary>
        /// This helper method is used to interchange data with the native code. It marshalsm
        /// a byte array of rawData into a Structure of specified type.
        /// </summary>
        public static object ByteArray2Structure(byte[] rawData, Type type)
        {
            // A null input is passed through as null instead of raising an error.
            if(rawData == null)
            {
                return null;
            }
            Int32 rawSize = Marshal.SizeOf(type);
            IntPtr rawBuffer = Marshal.AllocHGlobal(rawSize);
            // Copies exactly the struct size, so a shorter array throws and any extra bytes are
            // ignored.
            Marshal.Copy(rawData, 0, rawBuffer, rawSize);
            object retObj = Marshal.PtrToStructure(rawBuffer, type);
            // PtrToStructure has already copied the strings and arrays into managed objects, so
            // freeing the buffer here is allowed.
            Marshal.FreeHGlobal(rawBuffer);
            return retObj;
        }
        #endregion
        #endregion
    }


    /// <summary>
    /// Exports are bound by ordinal, so the numbers must match the library's export table. Ordinal
    /// 6 is not imported.
    /// </summary>
    public class NativeMethods
    {
        const string dllName = "control178";

        [DllImport(dllName, EntryPoint = "#1", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetVersionInfo();

        /// <summary>
        /// errorSize is meant to be the StringBuilder capacity in characters.
        /// </summary>
        [DllImport(dllName, EntryPoint = "#2", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetLastError([MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder error, UInt32 errorSize);

        /// <summary>
        /// The returned handle must be released with CloseLicense.
        /// </summary>
        [DllImport(dllName, EntryPoint = "#3", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr OpenLicense();

        [DllImport(dllName, EntryPoint = "#4", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetLicense(IntPtr licenseHandle, ref Vendor.VendorLicense.VendorLicenseData license);

        [DllImport(dllName, EntryPoint = "#5", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CloseLicense(IntPtr licenseHandle);

        [DllImport(dllName, EntryPoint = "#7", CallingConvention = CallingConvention.Cdecl)]
        public static extern int InstallContainer(IntPtr licenseHandle, [MarshalAs(UnmanagedType.LPWStr)] string filePathWibuCmLif, out ushort boxMask, out UInt32 serialNumber);

        [DllImport(dllName, EntryPoint = "#8", CallingConvention = CallingConvention.Cdecl)]
        public static extern int InstallRemoteUpdate(IntPtr licenseHandle, [MarshalAs(UnmanagedType.LPWStr)] string filePathWibuCmRau);

        [DllImport(dllName, EntryPoint = "#9", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetRemoteContext(IntPtr licenseHandle, [MarshalAs(UnmanagedType.LPWStr)] string filePathWibuCmRac, UInt16 boxMask, UInt32 serialNumber, UInt32 firmCode);
        
        /// <summary>
        /// The array is marshalled both ways so the library can fill in caller-allocated entries.
        /// countBoxes must not exceed the array length.
        /// </summary>
        [DllImport(dllName, EntryPoint = "#10", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetBoxes(IntPtr licenseHandle, [Out][In] Vendor.VendorLicense.CmBoxData[] boxes, UInt32 countBoxes);

        [DllImport(dllName, EntryPoint = "#11", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeleteContainer(IntPtr licenseHandle, ushort boxMask, uint serialNumber);

        private NativeMethods() { }

    };

}
