using System;
using System.Runtime.InteropServices;
namespace BACnet.Access
{
/// <summary>
/// Object that provides needed client initialization information for BACnet Accessor DLL.
/// </summary>
public class BACnetClientInit : BACnetData {
    /// <summary>
    /// Struct size, in bytes
    /// </summary>
    public const Int32 StructSize = 65;

    // Database properties
    private BACnetAPDUProperties apduProps = null;

    #region DLL Methods
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetInitCliInit(IntPtr initDataPtr, IntPtr localDevicePtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetSetCliInitDevice(IntPtr initDataPtr, IntPtr localDevicePtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetCliInitDevice(IntPtr initDataPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetSetCliInitCovIntProcId(IntPtr initDataPtr, UInt32 covIntProcId);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U4)]
    private static extern UInt32 BACnetGetCliInitCovIntProcId(IntPtr initDataPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetSetCliInitPassiveDevice(IntPtr initDataPtr, Byte passiveDevice);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetIsCliInitPassiveDevice(IntPtr initDataPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetSetCliInitProcToStart(IntPtr initDataPtr, IntPtr ProcToStartPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetCliInitProcToStart(IntPtr initDataPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetSetCliInitAppName(IntPtr initDataPtr, IntPtr appNamePtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetCliInitAppName(IntPtr initDataPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetCopyCliInitAPDUProps(IntPtr initDataPtr, IntPtr apduPropsPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetCliInitAPDUPropsPtr(IntPtr initDataPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetSetCliInitMaxIpcSize(IntPtr initDataPtr, UInt32 maxIpcSize);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U4)]
    private static extern UInt32 BACnetGetCliInitMaxIpcSize(IntPtr initDataPtr);
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetClientInit"/> class.
    /// The default constructor.
    /// </summary>
    public BACnetClientInit(): base(StructSize, Flags.Nothing) { }
    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetClientInit"/> class from a known local device 
    /// data pointer.
    /// </summary>
    /// <param name="localDevicePtr">pointer to existing data</param>
    public BACnetClientInit(IntPtr localDevicePtr): base(StructSize, Flags.Nothing) {
        LocalDevicePtr = localDevicePtr;
    }
    #endregion

    #region Methods
    /// <summary>
    /// Initizeas the object with a known device object.
    /// </summary>
    /// <param name="localDevice"></param>
    public void Init(BACnetTemplateDevice localDevice) {
        // Set the device
        var localDevicePtr = IntPtr.Zero;
        // A null device is passed to the native initializer as a zero pointer instead of throwing.
        if (localDevice != null) {
            localDevicePtr = localDevice.DataPtr;
        }

        // Init
        if (BACnetInitCliInit(DataPtr, localDevicePtr) == 0) {
            throw new BACnetAccessException();
        }
    }

    private void freeStringPtr(IntPtr stringPtr) {
        // Free the string memory
        if (stringPtr != IntPtr.Zero) {
            // Only pointers that came from StringToHGlobalAnsi may be passed here, since
            // FreeHGlobal is the matching release call for that allocator.
            Marshal.FreeHGlobal(stringPtr);
        }
    }
    /// <summary>
    /// Returns a copy of the application name as a string.
    /// </summary>
    /// <returns>a copy of the app name</returns>
    public String GetAppName() {
        // A zero pointer means no name has been set yet, and the caller gets null rather than an
        // empty string.
        if (AppNamePtr != IntPtr.Zero) {
            return Marshal.PtrToStringAnsi(AppNamePtr);
        }
        return null;
    }

    /// <summary>
    /// Sets the application name.  The string data must not be null.
    /// </summary>
    /// <param name="appName">the new application name</param>
    public void SetAppName(String appName) {
        // The old string is freed before a new one is stored, because the native field holds only
        // one pointer and the earlier block would otherwise be lost.
        freeStringPtr(AppNamePtr);
        // The buffer allocated here belongs to this object and is released by the next setter call
        // or by Dispose; it must not be freed anywhere else.
        AppNamePtr = Marshal.StringToHGlobalAnsi(appName);
    }

    /// <summary>
    /// Gets a copy of the process to start as a string.
    /// </summary>
    /// <returns>a copy of the process to start</returns>
    public String GetProcToStart() {
        // As with the application name, a zero pointer is returned as null.
        if (ProcToStartPtr != IntPtr.Zero) {
            return Marshal.PtrToStringAnsi(ProcToStartPtr);
        }
        return null;
    }

    /// <summary>
    /// Sets the process to start.  The string data must not be null.
    /// </summary>
    /// <param name="procToStart">The new process to start</param>
    public void SetProcToStart(String procToStart) {
        // The previous process string is freed first, for the same reason as the application name:
        // the field keeps only the latest pointer.
        freeStringPtr(ProcToStartPtr);
        ProcToStartPtr = Marshal.StringToHGlobalAnsi(procToStart);
    }

    #endregion

    #region Destructor
    /// <summary>
    /// Overrides the base method to free the unmanaged string memory.
    /// </summary>
    /// <param name="disposing">true if user calling Dispose method</param>
    protected override void Dispose(Boolean disposing) {
        // Both string buffers are freed on either dispose path, because they are unmanaged
        // allocations; the properties wrapper is disposed only when Dispose is called directly,
        // since it is a managed object.
        if (!Disposed) {
            // Free app name string data
            freeStringPtr(AppNamePtr);

            // Free process to start string data
            freeStringPtr(ProcToStartPtr);

            // Release the database properties
            if (disposing && apduProps != null) {
                // The wrapper is disposed before the base class runs, while the native block it
                // points into is still valid.
                apduProps.Dispose();
            }
            // Call the base method
            base.Dispose(disposing);
        }
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets the data size.
    /// </summary>
    public override Int32 DataSize { get { return BACnetClientInit.StructSize; } }
    /// <summary>
    /// Gets or sets the application name.
    /// </summary>
    private IntPtr AppNamePtr {
        get { return BACnetGetCliInitAppName(DataPtr); }
        // The setter ignores the native result, so a failed store is not reported; the getters
        // also depend on this pointer being the one read back.
        set { BACnetSetCliInitAppName(DataPtr, value); }
    }
    /// <summary>
    /// Gets or sets the process to start.
    /// </summary>
    private IntPtr ProcToStartPtr {
        get { return BACnetGetCliInitProcToStart(DataPtr); }
        set { BACnetSetCliInitProcToStart(DataPtr, value); }
    }
    /// <summary>
    /// Gets or sets the device pointer.
    /// </summary>
    public IntPtr LocalDevicePtr {
        get { return BACnetGetCliInitDevice(DataPtr); }
        set { BACnetSetCliInitDevice(DataPtr, value); }
    }
    /// <summary>
    /// Gets or sets whether the device is a passive device.
    /// </summary>
    public Boolean IsPassiveDevice {
        get { return (BACnetIsCliInitPassiveDevice(DataPtr) != 0 ); }
        // The flag is passed as exactly 1 or 0, and the getter treats any nonzero byte as true.
        set { BACnetSetCliInitPassiveDevice(DataPtr, value ? (Byte)1 : (Byte)0); }
    }
    /// <summary>
    /// Gets or sets the COV lifetime interval process identifier.
    /// </summary>
    public UInt32 COVIntProcId {
        get { return BACnetGetCliInitCovIntProcId(DataPtr); }
        set { BACnetSetCliInitCovIntProcId(DataPtr, value); }
    }
    /// <summary>
    /// Gets or sets the maximum inter-process communication message size supported by this process.
    /// </summary>
    public UInt32 MaxIpcSizeSupported {
        get { return BACnetGetCliInitMaxIpcSize(DataPtr); }
        set { BACnetSetCliInitMaxIpcSize(DataPtr, value); }
    }
    /// <summary>
    /// Gets a pointer to the the APDU properties.
    /// </summary>
    private IntPtr APDUPropsPtr { get { return BACnetGetCliInitAPDUPropsPtr(DataPtr); } }
    /// <summary>
    /// Gets the APDU properties object.
    /// </summary>
    public BACnetAPDUProperties APDUProps {
        get {
            if (apduProps == null) {
                // The wrapper is created once and then reused; each later read points it at the
                // current native address again, so callers always see the address taken on the
                // latest read.
                apduProps = new BACnetAPDUProperties(APDUPropsPtr);
            } else {
                apduProps.DataPtr = APDUPropsPtr;
            }
            return apduProps;
        }
    }
    #endregion
}
}
