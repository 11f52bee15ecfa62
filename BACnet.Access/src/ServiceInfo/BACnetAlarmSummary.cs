namespace BACnet.Access.ServiceInfo {
  using System;
  using System.Runtime.InteropServices;
  using Lannonex.Data.ServiceInfo;
  using BACnet.Types;

  /// <summary>
  /// BACnet alarm summary structure, wrapper around the BACnetAlarmSummary unmanaged structure.
  /// </summary>
  public sealed class BACnetAlarmSummary : BACnetData {
    /// <summary>
    /// Size in bytes of the corresponding unmanaged structure.
    /// </summary>
    public const int StructSize = 48;
    /// <summary>
    /// Reference to BACnetObjectID wrapper for the unmanaged BACnetObjectID structure, contained in
    /// BACnetAlarmSummary, which identifies the object that has the event.
    /// </summary>
    private BACnetObjectID objectID;
    /// <summary>
    /// Reference to BACnetBitString wrapper for the unmanaged BACnetBitString structure, contained in
    /// BACnetAlarmSummary, which indicates which transitions have been acked.
    /// </summary>
    private BACnetBitString ackedTransitions;

    /// <summary>
    /// Calls the unmanaged BACnetInitAlarmSummary function.
    /// </summary>
    /// <param name="pAlarmSummary">Pointer to the unmanaged BACnetAlarmSummary structure.</param>
    /// <param name="pObjectID">Pointer to the unmanaged BACnetObjectID structure.</param>
    /// <param name="alarmState">Event state of the object.></param>
    /// <param name="pAckedTransitions">Pointer to the unmanaged BACnetBitString structure.</param>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetInitAlarmSummary(IntPtr pAlarmSummary, IntPtr pObjectID,
        BACnetEventState alarmState, IntPtr pAckedTransitions);

    /// <summary>
    /// Calls the unmanaged BACnetGetAlarmSummaryObjectIDPtr function.
    /// </summary>
    /// <param name="pAlarmSummary">Pointer to the unmanaged BACnetAlarmSummary.</param>
    /// <returns>Pointer to the allocated BACnetObjectID structure contained in the BACnetAlarmSummary structure.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetAlarmSummaryObjectIDPtr(IntPtr pAlarmSummary);

    /// <summary>
    /// Calls the unmanaged BACnetCopyAlarmSummaryObjectID function.
    /// </summary>
    /// <param name="pAlarmSummary">Pointer to the BACnetAlarmSummary structure.</param>
    /// <param name="pObjectID">Pointer to the destination BACnetObjectID structure.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyAlarmSummaryObjectID(IntPtr pAlarmSummary, IntPtr pObjectID);

    /// <summary>
    /// Calls the unmanaged BACnetGetAlarmSummaryState function.
    /// </summary>
    /// <param name="pAlarmSummary">Pointer to the BACnetAlarmSummary structure.</param>
    /// <returns>The state of the object.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern BACnetEventState BACnetGetAlarmSummaryState(IntPtr pAlarmSummary);

    /// <summary>
    /// Calls the unmanaged BACnetSetAlarmSummaryState function.
    /// </summary>
    /// <param name="pAlarmSummary">Pointer to the BACnetAlarmSummary structure.</param>
    /// <param name="alarmState">BAcnet event state of the object.</param>
    /// <returns>True if was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetAlarmSummaryState(IntPtr pAlarmSummary, BACnetEventState alarmState);

    /// <summary>
    /// Calls the unmanaged BACnetGetAlarmSummaryAckedPtr function.
    /// </summary>
    /// <param name="pAlarmSummary">Pointer to the BACnetAlarmSummary structure.</param>
    /// <returns>Pointer to a BACnetBitString structure containing the acknowledge transitions.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetAlarmSummaryAckedPtr(IntPtr pAlarmSummary);

    /// <summary>
    /// Calls the unmanaged BACnetCopyAlarmSummaryAcked function.
    /// </summary>
    /// <param name="pAlarmSummary">Pointer to the BACnetAlarmSummary structure.</param>
    /// <param name="pAckedTransitions">Pointer to the destination BACnetBitString structure.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyAlarmSummaryAcked(IntPtr pAlarmSummary, IntPtr pAckedTransitions);

    /// <summary>
    /// Calls the unmanaged BACnetCopyAlarmSummary function.
    /// </summary>
    /// <param name="pDestSummary">Pointer to the destination BACnetAlarmSummary structure.</param>
    /// <param name="pSourceSummary">Pointer to the source BACnetAlarmSummary structure.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyAlarmSummary(IntPtr pDestSummary, IntPtr pSourceSummary);

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetAlarmSummary"/> class,
    /// wrapper around the BACnetAlarmSummary structure constructor with no parameters.
    /// </summary>
    public BACnetAlarmSummary() : base(BACnetAlarmSummary.StructSize) {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetAlarmSummary"/> class,
    /// wrapper around the BACnetAlarmSummary structure copy constructor.
    /// </summary>
    /// <param name="srcAlarmSummary">Reference to the source BACnetAlarmSummary object.</param>
    public BACnetAlarmSummary(BACnetAlarmSummary srcAlarmSummary) : base(BACnetAlarmSummary.StructSize) => this.Copy(srcAlarmSummary);

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetAlarmSummary"/> class,
    /// wrapper around the BACnetAlarmSummary structure constructor with an IntPtr parameter.
    /// </summary>
    /// <param name="pAlarmSummary">Pointer to the unamanaged BACnetAlarmSummary structure.</param>
    public BACnetAlarmSummary(IntPtr pAlarmSummary) : base(pAlarmSummary) {
    }

    /// <summary>
    /// Builds a summary from the three fields; the Init result is discarded, so a native failure
    /// leaves an uninitialized structure without an exception.
    /// </summary>
    public BACnetAlarmSummary(BACnetObjectID objectID, BACnetEventState alarmState, BACnetBitString ackedTransitions)
      : base(BACnetAlarmSummary.StructSize) => this.Init(objectID, alarmState, ackedTransitions);

    /// <summary>
    /// Initialization structure method for a BACnetAlarmSummary structure.
    /// </summary>
    /// <param name="objectID">Reference to a BACnetObjectID structure containing the object identifier.</param>
    /// <param name="eventState">State of the object.</param>
    /// <param name="ackedTransitions">Reference to a BACnetBitString structure containing the states that have been acked.</param>
    /// <returns>True if the structure was initialized successfully, false otherwise.</returns>
    public bool Init(BACnetObjectID objectID, BACnetEventState eventState, BACnetBitString ackedTransitions) => BACnetInitAlarmSummary(DataPtr, objectID.DataPtr, eventState,
        ackedTransitions.DataPtr);

    /// <summary>
    /// Transforms to the Lannonex.Data.ServiceInfo.LannonexAlarmSummary.
    /// </summary>
    /// <returns>LannonexAlarmSummary structure.</returns>
    public LannonexAlarmSummary ToLannonexAlarmSummary() => new LannonexAlarmSummary(ObjectID.ToLannonexObjectIdentifier(), AlarmState,
        AckedTransitions.ToEventTransitions());

    /// <summary>
    /// Copies the BACnetAlarmSummary structure and its members.
    /// </summary>
    /// <param name="srcAlarmSummary">Reference to the source BACnetAlarmSummary object.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    public bool Copy(BACnetAlarmSummary srcAlarmSummary) => BACnetCopyAlarmSummary(DataPtr, srcAlarmSummary.DataPtr);

    /// <summary>
    /// Gets the size of the unmanaged object.
    /// </summary>
    /// <value>
    /// The size of the unmanaged data.
    /// </value>
    public override int DataSize => BACnetAlarmSummary.StructSize;

    /// <summary>
    /// Gets the pointer to the unmanaged BACnetObjectID structure contained in the BACnetAlarmSummary, wrapper
    /// for the unmanaged BACnetGetAlarmSummaryObjectIDPtr function.
    /// </summary>
    /// <value>
    /// Pointer to the BACnetObjectID structure contained in BACnetAlarmSummary.
    /// </value>
    private IntPtr ObjectIDPtr => BACnetGetAlarmSummaryObjectIDPtr(DataPtr);

    /// <summary>
    /// Gets the pointer to the unmanaged BACnetBitString structure contained in the BACnetAlarmSummary, wrapper
    /// for the unmanaged BACnetGetAlarmSummaryAckedPtr function.
    /// </summary>
    /// <value>
    /// Pointer to the BACnetBitString structure contained in BACnetAlarmSummary.
    /// </value>
    private IntPtr AckedTransitionsPtr => BACnetGetAlarmSummaryAckedPtr(DataPtr);

    /// <summary>
    /// Gets the object identifier of the object that has the event, wrapper for the unmanaged BACnetObjectID
    /// structure.
    /// </summary>
    /// <value>
    /// Reference to the BACnetObjectID object.
    /// </value>
    public BACnetObjectID ObjectID {
      // Lazy creation
      get {
        // Lazily created and re-pointed on each read; ToLannonexAlarmSummary goes through this, so it
        // reads the current embedded identifier.
        if (this.objectID == null) {
          this.objectID = new BACnetObjectID(this.ObjectIDPtr);
        } else {
          this.objectID.DataPtr = this.ObjectIDPtr;
        }

        return this.objectID;
      }
    }

    /// <summary>
    /// Gets the enumerated event state of the object that has the event, wrapper for the unmanaged
    /// BACnetGetAlarmSummaryState and BACnetSetAlarmSummaryState functions.
    /// </summary>
    /// <value>
    /// The enumerated event state of the object.
    /// </value>
    /// <exception cref="BACnetAccessException">
    /// Thrown if BACnetSetAlarmSummaryState fails.
    /// </exception>
    public BACnetEventState AlarmState {
      // The getter has no marshalling attribute and returns the enum as the native call gives it;
      // only the setter checks for failure.
      get => BACnetGetAlarmSummaryState(DataPtr);
      set {
        // A false result from the native setter becomes BACnetAccessException, so the state is
        // never silently left unchanged.
        if (!BACnetSetAlarmSummaryState(DataPtr, value)) {
          throw new BACnetAccessException();
        }
      }
    }

    /// <summary>
    /// Gets the bit string that indicates which TO-OFFNORMAL, TO-FAULT and TO-NORMAL transitions have been
    /// acknowledged, wrapper for the unmanaged BACnetBitString structure.
    /// </summary>
    /// <value>
    /// Reference to the BACnetBitString object.
    /// </value>
    public BACnetBitString AckedTransitions {
      // Lazy creation
      get {
        // Same lazy pattern; the bit string wrapper points into this structure and is not disposed
        // separately.
        if (this.ackedTransitions == null) {
          this.ackedTransitions = new BACnetBitString(this.AckedTransitionsPtr);
        } else {
          this.ackedTransitions.DataPtr = this.AckedTransitionsPtr;
        }

        return this.ackedTransitions;
      }
    }
  }
}
