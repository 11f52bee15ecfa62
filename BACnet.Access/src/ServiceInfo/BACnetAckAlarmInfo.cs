namespace BACnet.Access.ServiceInfo {
  using System;
  using System.Runtime.InteropServices;
  using BACnet.Access.DateTime;
  using BACnet.Types;

  /// <summary>
  /// BACnetAckAlarmInfo structure, wrapper around the unmanaged BACnetAckAlarmInfo stuct.
  /// </summary>
  public sealed class BACnetAckAlarmInfo : BACnetData {
    /// <summary>
    /// Size in bytes of the corresponding unmanaged structure.
    /// </summary>
    public const int StructSize = 68;
    /// <summary>
    /// Reference to a BACnetObjectID wrapper, which encapsulates the managed BACnetObjectID structure.
    /// </summary>
    private BACnetObjectID eventObjectID;
    /// <summary>
    /// Time stamp.
    /// </summary>
    private BACnetTimestamp timeStamp;
    /// <summary>
    /// Time acknowledgment stamp.
    /// </summary>
    private BACnetTimestamp ackTime;
    /// <summary>
    /// Acknowledgement source.
    /// </summary>
    private BACnetString ackSource;

    /// <summary>
    /// Calls the unmanaged BACnetInitAckAlarm function.
    /// </summary>
    /// <param name="pAckAlarm">Allocated space for the BACnetAckAlarmInfo unmanged structure.</param>
    /// <param name="processID">Process Identifier.</param>
    /// <param name="pEventObjectID">BACnet Object Identifier.</param>
    /// <param name="eventState">Event state enumeration.</param>
    /// <param name="pTimeStamp">Pointer to BACnet time stamp.</param>
    /// <param name="pszAckSource">Pointer to ack source string.</param>
    /// <param name="pAckTime">Pointer to BACnetTimeStatp to set as the ackTime.</param>
    /// <returns>True if the object was initialized successfully, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetInitAckAlarm(IntPtr pAckAlarm, uint processID, IntPtr pEventObjectID,
          BACnetEventState eventState, IntPtr pTimeStamp, IntPtr pszAckSource, IntPtr pAckTime);

    /// <summary>
    /// Setter for the paramNameType string type; the ParamNameType property ignores its bool
    /// result, so a failed set is silent.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetAckAlarmParamNameType(IntPtr pAckAlarm, BACnetStringType type);

    /// <summary>
    /// Calls the unmanaged BACnetGetAckAlarmProcessID function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <returns>The process identifier of the event-initiating object.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U4)]
    private static extern uint BACnetGetAckAlarmProcessID(IntPtr pAckAlarm);

    /// <summary>
    /// Calls the unmanaged BACnetSetAckAlarmProcessID function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <param name="processID">Process identifier of the event-initiating object.</param>
    /// <returns>True if the process identifier was successfully set, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetAckAlarmProcessID(IntPtr pAckAlarm, uint processID);

    /// <summary>
    /// Calls the unmanaged BACnetGetAckAlarmObjectIDPtr function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <returns>Pointer to a BACnetObjectID structure containing the event-initiating object identifier.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetAckAlarmObjectIDPtr(IntPtr pAckAlarm);

    /// <summary>
    /// Calls the unmanaged BACnetCopyAckAlarmObjectID function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <param name="pEventObjectID">Pointer to the destination BACnetObjectID structure.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyAckAlarmObjectID(IntPtr pAckAlarm, IntPtr pEventObjectID);

    /// <summary>
    /// Calls the unmanaged BACnetGetAckAlarmEventState function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <returns>The event state of the acknowledged event.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.I4)]
    private static extern BACnetEventState BACnetGetAckAlarmEventState(IntPtr pAckAlarm);

    /// <summary>
    /// Calls the unmanaged BACnetSetAckAlarmEventState function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <param name="eventState">New event state to set.</param>
    /// <returns>True if the event state was successfully set, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetAckAlarmEventState(IntPtr pAckAlarm, BACnetEventState eventState);

    /// <summary>
    /// Calls the unmanaged BACnetGetAckAlarmTimeStampPtr function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <returns>Pointer to a BACnetDateTimeStamp structure containing the event time stamp.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetAckAlarmTimeStampPtr(IntPtr pAckAlarm);

    /// <summary>
    /// Calls the unmanaged BACnetCopyAckAlarmTimeStamp function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <param name="pTimeStamp">Pointer to the destination BACnetDateTimeStamp structure.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyAckAlarmTimeStamp(IntPtr pAckAlarm, IntPtr pTimeStamp);

    /// <summary>
    /// Calls the unmanaged BACnetGetAckAlarmParamNameType function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <returns>Type of the paramNameType character string.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.I4)]
    private static extern BACnetStringType BACnetGetAckAlarmParamNameType(IntPtr pAckAlarm);

    /// <summary>
    /// Calls the unmanaged BACnetGetAckAlarmAckSourcePtr function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <returns>Pointer to a BACnetString structure containing the ack source character string.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetAckAlarmAckSourcePtr(IntPtr pAckAlarm);

    /// <summary>
    /// Calls the unmanaged BACnetCloneAckAlarmAckSource function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <param name="pszAckSource">Pointer to the destination ack source BACnet character string.</param>
    /// <returns>True if clone was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCloneAckAlarmAckSource(IntPtr pAckAlarm, IntPtr pszAckSource);

    /// <summary>
    /// Calls the unmanaged BACnetGetAckAlarmAckTimePtr function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <returns>Pointer to a BACnetDateTimeStamp structure containing the ack time.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetAckAlarmAckTimePtr(IntPtr pAckAlarm);

    /// <summary>
    /// Calls the unmanaged BACnetCopyAckAlarmAckTime function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to a BACnetAckAlarmInfo structure.</param>
    /// <param name="pAckTime">Pointer to the destination BACnetDateTimeStamp structure.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyAckAlarmAckTime(IntPtr pAckAlarm, IntPtr pAckTime);

    /// <summary>
    /// Calls the unmanaged BACnetCopyAckAlarm function.
    /// </summary>
    /// <param name="pAckAlarm">Pointer to the destination BACnetAckAlarmInfo structure.</param>
    /// <param name="pSourceAlarm">Pointer to the source BACnetAckAlarmInfo structure.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyAckAlarm(IntPtr pAckAlarm, IntPtr pSourceAlarm);

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetAckAlarmInfo"/> class,
    /// wrapper around the BACnetAckAlarmInfo structure constructor with no parameters.
    /// </summary>
    public BACnetAckAlarmInfo() : base(BACnetAckAlarmInfo.StructSize) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetAckAlarmInfo"/> class,
    /// wrapper around the BACnetAckAlarmInfo strucure copy constructor.
    /// </summary>
    /// <param name="srcAckAlarmInfo">Reference to the source BACnetAckAlarmInfo object.</param>
    public BACnetAckAlarmInfo(BACnetAckAlarmInfo srcAckAlarmInfo) : base(BACnetAckAlarmInfo.StructSize) => Copy(srcAckAlarmInfo);

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetAckAlarmInfo"/> class,
    /// wrapper around the BACnetAckAlarmInfo strucure constructor with multiple parameters.
    /// </summary>
    /// <param name="processID">Process Identifier.</param>
    /// <param name="eventObjectID">BACnet Object Identifier.</param>
    /// <param name="eventState">Event state enumeration.</param>
    /// <param name="timeStamp">Pointer to BACnet time stamp.</param>
    /// <param name="ackTime">Pointer to BACnetDateTime structure to set as the ackTime.</param>
    /// <param name="ackSource">Pointer to ack source string.</param>
    /// <param name="stringType">BACnet character string type.</param>
    public BACnetAckAlarmInfo(uint processID, BACnetObjectID eventObjectID,
              BACnetEventState eventState, BACnetTimestamp timeStamp,
              BACnetTimestamp ackTime, string ackSource, BACnetStringType stringType) : base(StructSize) => Init(processID, eventObjectID, eventState, timeStamp, ackTime, ackSource, stringType);

    /// <summary>
    /// Initializes a new instance of the <see cref="BACnetAckAlarmInfo"/> class,
    /// wrapper around the BACnetAckAlarmInfo structure constructor with an IntPtr parameter.
    /// </summary>
    /// <param name="pAckAlarmInfo">Pointer to the unmanaged BACnetAckAlarmInfo structure.</param>
    public BACnetAckAlarmInfo(IntPtr pAckAlarmInfo) : base(pAckAlarmInfo) { }

    /// <summary>
    /// Releases all resources owned by the object. Optionally, frees the buffer owned by the wrapped structure.
    /// </summary>
    /// <param name="disposing">If true, frees the data buffer owned by the structure (if any)./></param>
    protected override void Dispose(bool disposing) {
      if (!this.Disposed) {
        // Only ackSource is disposed here; the object-identifier and timestamp wrappers point into
        // this structure's buffer and are released with it by the base class.
        if (disposing && ackSource != null) {
          ackSource.Dispose();
        }

        // The Disposed check makes a second Dispose a no-op, so ackSource is not disposed twice.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Initialization structure method for a BACnetAckAlarmInfo structure.
    /// </summary>
    /// <param name="processID">Process Identifier.</param>
    /// <param name="eventObjectID">BACnet Object Identifier.</param>
    /// <param name="eventState">Event state enumeration.</param>
    /// <param name="timeStamp">Pointer to BACnet time stamp.</param>
    /// <param name="ackTime">Pointer to BACnetDateTime structure to set as the ackTime.</param>
    /// <param name="ackSource">Pointer to ack source string.</param>
    /// <param name="stringType">BACnet character string type.</param>
    /// <returns>True if the structure was initialized successfully, false otherwise.</returns>
    public bool Init(uint processID, BACnetObjectID eventObjectID,
             BACnetEventState eventState, BACnetTimestamp timeStamp,
             BACnetTimestamp ackTime, string ackSource, BACnetStringType stringType) {
      // The native init receives an empty string for the ack source; the real text is written
      // afterwards through AckSource.Init so the string is stored in the structure's own embedded
      // BACnetString.
      if (BACnetInitAckAlarm(DataPtr, processID, eventObjectID.DataPtr, eventState,
          timeStamp.DataPtr, BACnetString.Empty.DataPtr, ackTime.DataPtr)) {
        // OwnsBuffer is set only after the native init succeeds, so a failed init leaves ownership
        // as the base class set it and returns false without touching AckSource.
        OwnsBuffer = true;
        // This must come after the native init, because AckSource reads the pointer to the
        // embedded string from the now-initialized structure.
        AckSource.Init(ackSource, stringType);
        return true;
      }

      // The constructor that calls Init discards this result, so a failed init there leaves an
      // uninitialized buffer with no exception.
      return false;
    }

    /// <summary>
    /// Copies the BACnetAckAlarmInfo structure and its members.
    /// </summary>
    /// <param name="srcAckAlarmInfo">Reference to the source BACnetAckAlarmInfo object.</param>
    /// <returns>True if copy was successful, false otherwise.</returns>
    public bool Copy(BACnetAckAlarmInfo srcAckAlarmInfo) => BACnetCopyAckAlarm(DataPtr, srcAckAlarmInfo.DataPtr);

    /// <summary>
    /// Gets the size of the unmanaged object.
    /// </summary>
    /// <value>
    /// The size of the unmanaged data.
    /// </value>
    public override int DataSize => BACnetAckAlarmInfo.StructSize;

    /// <summary>
    /// Gets the pointer to the unmanaged BACnetObjectID structure contained in the BACnetAckAlarmInfo, wrapper
    /// for the unmanaged BACnetGetAckAlarmObjectIDPtr function.
    /// </summary>
    /// <value>
    /// Pointer to the event-initiating object identifier.
    /// </value>
    private IntPtr EventObjectIDPtr => BACnetGetAckAlarmObjectIDPtr(DataPtr);

    /// <summary>
    /// Gets or sets the process identifier of the event-initiating object, wrapper for the unmanaged
    /// BACnetGetAckAlarmProcessID and BACnetSetAckAlarmProcessID functions.
    /// </summary>
    /// <value>
    /// The process identifier of the event-initiating object.
    /// </value>
    public uint ProcessID {
      // Getter and setter go straight to the native structure; nothing is cached on the managed
      // side, and the setter's bool result is dropped.
      get => BACnetGetAckAlarmProcessID(DataPtr);
      set => BACnetSetAckAlarmProcessID(DataPtr, value);
    }

    /// <summary>
    /// Gets the event state of the event, wrapper for the unmanaged BACnetGetAckAlarmEventState and
    /// BACnetSetAckAlarmEventState functions.
    /// </summary>
    /// <value>
    /// The event state of the event.
    /// </value>
    public BACnetEventState EventState {
      // As with ProcessID, the setter does not check the native result, unlike AlarmState in
      // BACnetAlarmSummary.
      get => BACnetGetAckAlarmEventState(DataPtr);
      set => BACnetSetAckAlarmEventState(DataPtr, value);
    }

    /// <summary>
    /// Gets the event-initiating object.
    /// </summary>
    /// <value>
    /// Reference to the event-initiating object.
    /// </value>
    public BACnetObjectID EventObjectID {
      // Lazy creation
      get {
        // The identifier wrapper is created on first read and afterwards only re-pointed, so every
        // caller shares the same wrapper object.
        if (this.eventObjectID == null) {
          this.eventObjectID = new BACnetObjectID(this.EventObjectIDPtr);
        } else {
          this.eventObjectID.DataPtr = this.EventObjectIDPtr;
        }

        return this.eventObjectID;
      }
    }

    /// <summary>
    /// Gets the pointer to the unmanaged BACnetString structure contained in the BACnetAckAlarmInfo, wrapper
    /// for the unmanaged BACnetGetAckAlarmAckSourcePtr function.
    /// </summary>
    /// <value>
    /// Pointer to the ackSource BACnetString object.
    /// </value>
    private IntPtr AckSourcePtr => BACnetGetAckAlarmAckSourcePtr(DataPtr);

    /// <summary>
    /// Gets the pointer to the unmanaged BACnetTimestamp structure contained in the BACnetAckAlarmInfo, wrapper
    /// for the unmanaged BACnetGetAckAlarmTimeStampPtr function.
    /// </summary>
    /// <value>
    /// Pointer to the timeStamp object.
    /// </value>
    private IntPtr TimeStampPtr => BACnetGetAckAlarmTimeStampPtr(DataPtr);

    /// <summary>
    /// Gets the time stamp.
    /// </summary>
    /// <value>
    /// Reference to the timeStamp object.
    /// </value>
    public BACnetTimestamp TimeStamp {
      get {
        // Timestamp wrappers reuse one instance; holding the returned object past Dispose leaves
        // it pointing into freed memory.
        if (timeStamp == null) {
          timeStamp = new BACnetTimestamp(this.TimeStampPtr);
        } else {
          timeStamp.DataPtr = this.TimeStampPtr;
        }

        return timeStamp;
      }
    }

    /// <summary>
    /// Gets the pointer to the unmanaged BACnetTimestamp structure contained in the BACnetAckAlarmInfo, wrapper
    /// for the unmanaged BACnetGetAckAlarmAckTimePtr function.
    /// </summary>
    /// <value>
    /// Pointer to the ackTime object.
    /// </value>
    private IntPtr AckTimePtr => BACnetGetAckAlarmAckTimePtr(DataPtr);

    /// <summary>
    /// Gets the time that the acknowlegement was added.
    /// </summary>
    /// <value>
    /// Reference to the ackTime object.
    /// </value>
    public BACnetTimestamp AckTime {
      get {
        // Same lazy pattern as TimeStamp, but for the separate embedded ackTime field.
        if (ackTime == null) {
          ackTime = new BACnetTimestamp(this.AckTimePtr);
        } else {
          ackTime.DataPtr = this.AckTimePtr;
        }

        return ackTime;
      }
    }

    /// <summary>
    /// Gets or sets the type of the paramNameType character string, wrapper for the unmanaged
    /// BACnetGetAckAlarmParamNameType and BACnetSetAckAlarmParamNameType functions.
    /// </summary>
    /// <value>
    /// The type of the paramNameType character string.
    /// </value>
    public BACnetStringType ParamNameType {
      // Reads and writes the string type directly in native memory; the setter's bool result is
      // ignored.
      get => BACnetGetAckAlarmParamNameType(DataPtr);
      set => BACnetSetAckAlarmParamNameType(DataPtr, value);
    }

    /// <summary>
    /// Gets the acknowledgement source.
    /// </summary>
    /// <value>
    /// Reference to the BACnetString object that contains the ackSource string.
    /// </value>
    public BACnetString AckSource {
      // Lazy creation
      get {
        // The cached ackSource wrapper is what Dispose releases, so it exists only if AckSource
        // was read or Init ran.
        if (ackSource == null) {
          ackSource = new BACnetString(this.AckSourcePtr);
        } else {
          ackSource.DataPtr = this.AckSourcePtr;
        }

        return ackSource;
      }
    }
  }
}
