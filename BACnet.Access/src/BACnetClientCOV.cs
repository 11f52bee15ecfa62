using System;
using System.Runtime.InteropServices;
namespace BACnet.Access
{
/// <summary>
/// BACnet Client Covt reporting type and values.  Currently only Change of Value (COV) is supported.
/// A COV increment can be specified or it can be left null.
/// </summary>
public sealed class BACnetClientCOV : BACnetData {
    /// <summary>
    /// Struct size, in bytes
    /// </summary>
    public const int StructSize = 8;

    #region Unmanaged methods
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetInitClientCOVToReal(IntPtr clientCOVPtr, Single incrementValue);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetInitClientCOVToNull(IntPtr clientCOVPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern Types.BACnetDataType BACnetGetClientCOVType(IntPtr clientCOVPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern Double BACnetGetClientCOVIncValue(IntPtr clientCOVPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern Byte BACnetCopyClientCOV(IntPtr destClientCOVPtr, IntPtr srcClientCOVPtr);
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetClientCOV"/> class with no type.
    /// COV increment is not specified, thus the default COV increment will be assumed unless set.
    /// </summary>
    public BACnetClientCOV(): base(StructSize, Flags.Nothing) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetClientCOV"/> class with an pointer to existing data.
    /// </summary>
    /// <param name="clientCOVPtr">pointer to client COV data</param>
    public BACnetClientCOV(IntPtr clientCOVPtr): base(clientCOVPtr, Flags.Nothing) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetClientCOV"/> class using a COV increment value value.
    /// The COV increment will set the <seealso cref="BACnetDataType"/> to 
    /// <seealso cref="BACnetDataType.BACDT_REAL"/>.
    /// </summary>
    /// <param name="incrementValue"></param>
    public BACnetClientCOV(Double incrementValue): base(8, Flags.Nothing) { InitToReal(incrementValue); }

    /// <summary>
    /// Copy constructor method.
    /// </summary>
    /// <param name="clientCOV">Object being copied.</param>
    public BACnetClientCOV(Lannonex.Data.LannonexClientCOV clientCOV)
        : base(StructSize, Flags.Nothing) {
        // A default increment is stored as the null type rather than as a real, which lets
        // ToLannonexClientCOV leave the increment unset on the way back.
        if (clientCOV.IsDefaultIncrement) {
            InitToNull();
        } else {
            InitToReal(clientCOV.IncrementValue);
        }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Initializes client change of value with increment value type real.
    /// </summary>
    /// <param name="incrementValue"></param>
    public void InitToReal(Double incrementValue) {
        // The increment is narrowed to single precision before it crosses into the native layer,
        // so a value such as 0.1 reads back from IncrementValue as about 0.100000001 rather than
        // exactly 0.1.
        if (BACnetInitClientCOVToReal(DataPtr, (Single)incrementValue) == 0) {
            throw new BACnetAccessException();
        }
    }

    /// <summary>
    /// Initializes client change of value with Null value type.
    /// </summary>
    public void InitToNull() {
        // A zero return from the native call signals failure and is raised as an exception instead
        // of being ignored.
        if (BACnetInitClientCOVToNull(DataPtr) == 0) {
            throw new BACnetAccessException();
        }
    }
    
    /// <summary>
    /// Translates a BACnetClientCOV from a pointer to a real (change of value) object.
    /// </summary>
    /// <param name="clientCOVPtr"></param>
    /// <returns></returns>
    public static Lannonex.Data.LannonexClientCOV ToLannonexClientCOV(IntPtr clientCOVPtr) {
        // The wrapper is disposed as soon as the conversion is done, so the returned object must
        // carry its own copy of the values and not depend on this pointer.
        using (var clientCOV = new BACnetClientCOV(clientCOVPtr)) {
            return clientCOV.ToLannonexClientCOV();
        }
    }
    #endregion

    #region Converting methods
    /// <summary>
    /// Converts to a <see cref="Lannonex.Data.LannonexClientCOV"/> object.
    /// </summary>
    /// <returns></returns>
    public Lannonex.Data.LannonexClientCOV ToLannonexClientCOV() {
        var returnValue = new Lannonex.Data.LannonexClientCOV();
        // The increment is read only when the stored type is real; for the null type the returned
        // object keeps its own default increment.
        if (Type == Types.BACnetDataType.BACDT_REAL) {
            returnValue.IncrementValue = IncrementValue;
        }
        return returnValue;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets the base class data size.
    /// </summary>
    public override Int32 DataSize { get { return StructSize; } }
    /// <summary>
    /// Metadata that this instance of <see cref="BACnetClientCOV"/> class is a primitive type.
    /// </summary>
    public override Types.BACnetDataType DataType { get { return Types.BACnetDataType.BACDT_CLIENT_COV; } }
    /// <summary>
    /// Gets the <see cref="Types.BACnetDataType"/> enumerated type.
    /// </summary>
    public Types.BACnetDataType Type { get { return BACnetGetClientCOVType(DataPtr); } }
    /// <summary>
    /// Gets the current COV increment value.
    /// </summary>
    public Double IncrementValue { get { return BACnetGetClientCOVIncValue(DataPtr); } }
    #endregion

    #region Copy From methods
    /// <summary>
    /// Copies from a client cov data.
    /// </summary>
    /// <param name="clientCOVPtr">pointer to client cov data</param>
    public void CopyFrom(IntPtr clientCOVPtr) {
        // The copy fills this instance's existing native buffer, and a zero result from the native
        // call is turned into an exception.
        if (BACnetCopyClientCOV(DataPtr, clientCOVPtr)==0) {
            throw new BACnetAccessException();
        }
    }

    /// <summary>
    /// Copies from a <see cref="BACnetClientCOV"/> type.
    /// </summary>
    /// <param name="clientCOV">BACnetClientCOV object to copy from</param>
    public void CopyFrom(BACnetClientCOV clientCOV) {
        // Only the native data is copied; the source object must still be alive and not yet
        // disposed when this is called.
        CopyFrom(clientCOV.DataPtr);
    }
    #endregion
}
}
