namespace BACnet.Access.ServiceInfo {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// BACnetEventInformationInfo structure, wrapper around the unmanaged BACnetEventInformationInfo stuct.
  /// </summary>
  public sealed class BACnetEventInfoInfo : BACnetData {
    /// <summary>
    /// Size in bytes of the corresponding unmanaged structure.
    /// </summary>
    public const int StructSize = 10;
    /// <summary>
    /// Reference to BACnetObjectID wrapper for the unmanaged BACnetObjectID structure, contained in
    /// BACnetEventInformationInfo.
    /// </summary>
    public BACnetObjectID lastReceived;

    /// <summary>
    /// Calls the unmanaged BACnetInitEII function.
    /// </summary>
    /// <param name="pEventInfoInfo">Pointer to the unmanaged BACnetEventInformationInfo structure.</param>
    /// <returns>True if the object was initialized successfully, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetInitEII(IntPtr pEventInfoInfo);

    /// <summary>
    /// Calls the unmanaged BACnetInitEIILastReceived function.
    /// </summary>
    /// <param name="pEventInfoInfo">Pointer to the unmanaged BACnetEventInformationInfo structure.</param>
    /// <param name="pLastReceived">Pointer to the unmanaged BACnetObjectID structure.</param>
    /// <returns>True if the object was initialized successfully, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetInitEIILastReceived(IntPtr pEventInfoInfo, IntPtr pLastReceived);

    /// <summary>
    /// Calls the unmanaged BACnetIsEIILastReceivedPresent function.
    /// </summary>
    /// <param name="pEventInfoInfo">Pointer to the unmanaged BACnetEventInformationInfo structure.</param>
    /// <returns>True if the 'lastReceived' field is present, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetIsEIILastReceivedPresent(IntPtr pEventInfoInfo);

    /// <summary>
    /// Calls the unmanaged BACnetGetEIILastReceivedPtr function.
    /// </summary>
    /// <param name="pEventInfoInfo">Pointer to the unmanaged BACnetEventInformationInfo structure.</param>
    /// <returns>Pointer to the BACnetObjectID structure contained in BACnetEventInformationInfo.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetEIILastReceivedPtr(IntPtr pEventInfoInfo);

    /// <summary>
    /// Calls the unmanaged BACnetCopyEII function.
    /// </summary>
    /// <param name="pEventInfoInfo">Pointer to the destination BACnetEventInformationInfo.</param>
    /// <param name="pSrcEventInfoInfo">Pointer to the source BACnetEventInformationInfo.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyEII(IntPtr pEventInfoInfo, IntPtr pSrcEventInfoInfo);

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetEventInfoInfo"/> class,
    /// wrapper around the BACnetEventInformationInfo structure constructor with an IntPtr parameter.
    /// </summary>
    /// <param name="pEventInfoInfo">Pointer to the unmanaged BACnetEventInformationInfo structure.</param>
    public BACnetEventInfoInfo(IntPtr pEventInfoInfo) : base(pEventInfoInfo) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetEventInfoInfo"/> class,
    /// wrapper around the BACnetEventInformationInfo structure constructor with no parameters.
    /// </summary>
    public BACnetEventInfoInfo() : base(StructSize) => Init();

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetEventInfoInfo"/> class,
    /// wrapper around the BACnetEventInfoInfo structure constructor with BACnetObjectID parameter.
    /// </summary>
    /// <param name="lastReceived">Object identifier last BACnetEventNotification reported the offline/fault state.</param>
    public BACnetEventInfoInfo(BACnetObjectID lastReceived) : base(StructSize) => InitLastReceived(lastReceived);

    /// <summary>
    /// Initializes the BACnetEventInfoInfo structure.
    /// </summary>
    public void Init() {
      // Init and InitLastReceived turn a false native result into BACnetAccessException, unlike
      // Copy in the other wrappers here, which returns the flag; callers of this type get no bool
      // to check.
      if (!BACnetInitEII(DataPtr)) {
        throw new BACnetAccessException();
      }
    }

    /// <summary>
    /// Initializes the BACnetEventInfoInfo structure with the given 'lastReceived' object identifier.
    /// </summary>
    /// <param name="lastReceived">Object identifier last BACnetEventNotification reported the offline/fault state.</param>
    public void InitLastReceived(BACnetObjectID lastReceived) {
      // The identifier is passed by its native pointer, so lastReceived must still wrap live
      // unmanaged data when this runs; a disposed or unset wrapper hands the native call a stale
      // pointer.
      if (!BACnetInitEIILastReceived(DataPtr, lastReceived.DataPtr)) {
        throw new BACnetAccessException();
      }
    }

    /// <summary>
    /// Copies the BACnetEventInformationInfo structure and its members.
    /// </summary>
    /// <param name="srcEventInfoInfo">The source reference.</param>
    public void Copy(BACnetEventInfoInfo srcEventInfoInfo) {
      // The native copy writes into this instance's own buffer of StructSize bytes; the source is
      // only read, and any managed child wrapper already handed out is re-pointed on its next
      // property read.
      if (!BACnetCopyEII(DataPtr, srcEventInfoInfo.DataPtr)) {
        throw new BACnetAccessException();
      }
    }

    /// <summary>
    /// Gets the size of the unmanaged object.
    /// </summary>
    /// <value>
    /// The size of the unmanaged data.
    /// </value>
    public override int DataSize => BACnetEventInfoInfo.StructSize;

    /// <summary>
    /// Gets the pointer to the unmanaged BACnetObjectID structure contained in the BACnetEventInformationInfo, wrapper
    /// for the unmanaged BACnetGetEIILastReceivedPtr function.
    /// </summary>
    /// <value>
    /// Pointer to the BACnetObjectID structure contained in BACnetEventInformationInfo,.
    /// </value>
    private IntPtr LastReceivedPtr => BACnetGetEIILastReceivedPtr(DataPtr);

    /// <summary>
    /// Gets a value indicating whether the 'lastReceived' field is present, wrapper for the unmanaged
    /// IsEIILastReceivedPresent function.
    /// </summary>
    /// <value>
    ///   <c>true</c> if 'lastReceived' field is present, otherwise, <c>false</c>.
    /// </value>
    public bool IsLastReceivedPresent => BACnetIsEIILastReceivedPresent(DataPtr);

    /// <summary>
    /// Gets the last object identifier in CONF_NOTIFICATION service response.
    /// </summary>
    /// <value>
    /// Reference to the BACnetObjectID object.
    /// </value>
    public BACnetObjectID LastReceived {
      // Lazy creation
      get {
        // The child wrapper is created once and reused; it never owns the memory, which lives
        // inside this structure's buffer.
        if (this.lastReceived == null) {
          this.lastReceived = new BACnetObjectID(this.LastReceivedPtr);
        } else {
          // The pointer is fetched again on every read rather than cached, so a wrapper obtained
          // earlier follows the structure after Init or Copy changes the embedded field.
          this.lastReceived.DataPtr = this.LastReceivedPtr;
        }

        return this.lastReceived;
      }
    }
  }
}
