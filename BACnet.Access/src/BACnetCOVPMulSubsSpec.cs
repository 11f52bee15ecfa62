/*
 * Wraps the 16-byte native record for one monitored object and its list of property references. It
 * sits between a multiple subscription and its BACnetCOVPMulRefs entries. Init packs the Lannonex
 * references into one unmanaged block through BACnetCOVPMulRefs.GetEntries and passes the block's
 * start and count to the native init. The pointer constructor and OnChangedDataPtr build one
 * reference wrapper per entry the native record reports. GetEntries lays out whole lists of these
 * records the same way for the enclosing subscription.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;

namespace BACnet.Access;

public sealed class BACnetCOVPMulSubsSpec : BACnetData {

    /// <summary>
    /// Byte size of one native record, also used as the stride in GetEntries.
    /// </summary>
    public const int StructSize = 16;

    /// <summary>
    /// Cached object-id wrapper, re-pointed on each MonitoredObject read.
    /// </summary>
    private BACnetObjectID? monitoredObject;
    /// <summary>
    /// Reference wrappers in native order, filled by Init or by allocCOVPMulRefsArray and read by
    /// index during conversion.
    /// </summary>
    private BACnetCOVPMulRefs[]? covpMulRefsArray;

    #region Native library import
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetInitCOVPMulSubsSpec(
        nint specPtr, nint monitoredObjectPtr,
        uint covpMulRefsArrayCount, nint covpMulRefsArrayPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    static extern nint BACnetGetCOVPMulSubsSpecMonitoredObjectPtr(nint specPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetCopyCOVPMulSubsSpecMonitoredObject(
        nint specPtr, nint monitoredObjectPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    static extern nint BACnetGetCOVPMulRefsPtr(nint specPtr, uint index);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U4)]
    static extern uint BACnetGetNumberOfCOVPMulRefs(nint specPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetCopyCOVPMulSubsSpec(nint specPtr, nint srcSpecPtr);

    #endregion

    public BACnetCOVPMulSubsSpec()
        : base(StructSize, Flags.Nothing)
    { }

    public BACnetCOVPMulSubsSpec(nint specPtr)
        : base(specPtr, Flags.Nothing)
    {
        // Wraps the references the native record already holds, so conversion can index them.
        allocCOVPMulRefsArray();
    }

    /// <summary>
    /// GetEntries uses this constructor to fill one slot of its packed block from Lannonex values.
    /// </summary>
    public BACnetCOVPMulSubsSpec(nint specPtr, LannonexCOVPMulSubsSpec lannonexCOVPMulSubsSpec)
        : base(specPtr, Flags.Nothing)
    {
        Init(lannonexCOVPMulSubsSpec);
    }

    public BACnetCOVPMulSubsSpec(
        BACnetObjectID monitoredObject, LannonexArray<LannonexCOVPMulRefs> covpMulRefsArray)
        : base(StructSize, Flags.Nothing)
    {
        Init(monitoredObject, covpMulRefsArray);
    }

    public BACnetCOVPMulSubsSpec(LannonexCOVPMulSubsSpec lannonexCOVPMulSubsSpec)
        : base(StructSize, Flags.Nothing)
    {
        Init(lannonexCOVPMulSubsSpec);
    }

    public static LannonexCOVPMulSubsSpec ToLannonexCOVPMulSubsSpec(nint specPtr)
    {
        using (var tmp = new BACnetCOVPMulSubsSpec(specPtr))
            return tmp.ToLannonexCOVPMulSubsSpec();
    }

    public LannonexCOVPMulSubsSpec ToLannonexCOVPMulSubsSpec()
    {
        // The native count bounds the loop over the cached wrappers, so the array must hold at
        // least that many entries.
        var numberOfRefs = NumberOfCOVPMulRefs;
        var refsArray = new LannonexArray<LannonexCOVPMulRefs>(numberOfRefs);
        for (var i = 0; i < numberOfRefs; i++)
            refsArray.Items.Add(covpMulRefsArray![i].ToLannonexCOVPMulRefs());
        return new LannonexCOVPMulSubsSpec(MonitoredObject.ToLannonexObjectIdentifier(), refsArray);
    }

    protected override void OnChangedDataPtr()
    {
        // Rebuilds the reference wrappers so they match the record at the new data pointer.
        allocCOVPMulRefsArray();
    }

    protected override void Dispose(bool disposing)
    {
        if (!Disposed) {
            // The references' address is read before base.Dispose runs. When they came from
            // GetEntries, element 0 starts the single AllocHGlobal block, so one free releases all
            // of them.
            if (OwnsBuffer)
                Marshal.FreeHGlobal(GetCOVPMulRefsArrayPtr(0));

            if (disposing) {
                // Child wrappers are disposed only on an explicit Dispose; a null array counts as
                // empty.
                foreach (var covpMulRef in covpMulRefsArray ?? new BACnetCOVPMulRefs[0])
                    covpMulRef.Dispose();
            }

            base.Dispose(disposing);
        }
    }
    private void allocCOVPMulRefsArray()
    {
        // Each wrapper points into the record's existing reference storage instead of allocating
        // its own.
        covpMulRefsArray = new BACnetCOVPMulRefs[NumberOfCOVPMulRefs];
        for (var i = 0; i < covpMulRefsArray.Length; i++)
            covpMulRefsArray[i] = new BACnetCOVPMulRefs(GetCOVPMulRefsArrayPtr(i));
    }

    public nint GetCOVPMulRefsArrayPtr(int index)
    {
        return BACnetGetCOVPMulRefsPtr(DataPtr, (uint)index);
    }

    public static BACnetCOVPMulSubsSpec[] GetEntries(
        LannonexArray<LannonexCOVPMulSubsSpec> lannonexCOVPMulSubsSpecArray)
    {
        var entries = new BACnetCOVPMulSubsSpec[lannonexCOVPMulSubsSpecArray.Count];
        if (lannonexCOVPMulSubsSpecArray.Count > 0) {
            // One block holds every record back to back; for 2 entries it is 32 bytes, with
            // records at offsets 0 and 16.
            var ptr = (nint)Marshal.AllocHGlobal(StructSize * lannonexCOVPMulSubsSpecArray.Count);
            for (var i = 0; i < lannonexCOVPMulSubsSpecArray.Count; i++) {
                var lannonexCOVPMulSubsSpec = lannonexCOVPMulSubsSpecArray.Items[i];
                entries[i] = new BACnetCOVPMulSubsSpec((nint)ptr, lannonexCOVPMulSubsSpec);
                ptr += StructSize;
            }
        }
        return entries;
    }

    public void Init(BACnetObjectID monitoredObject, LannonexArray<LannonexCOVPMulRefs> lannonexCOVPMulRefsArray)
    {
        // Keeps the packed reference wrappers, since the native record is given their memory.
        covpMulRefsArray = BACnetCOVPMulRefs.GetEntries(lannonexCOVPMulRefsArray);

        // An empty list sends IntPtr.Zero with a count of 0.
        var refsPtr = covpMulRefsArray.Length > 0 ?
            covpMulRefsArray[0].DataPtr : IntPtr.Zero;

        // A false native result throws BACnetAccessException.
        if (!BACnetInitCOVPMulSubsSpec(
            DataPtr, monitoredObject.DataPtr,
            (uint)covpMulRefsArray.Length, refsPtr))
            throw new BACnetAccessException();
    }

    public void Init(LannonexCOVPMulSubsSpec lannonexCOVPMulSubsSpec)
    {
        // Builds a native object id from the Lannonex type and instance number so its pointer can
        // be passed to the native init.
        var monitoredObject = new BACnetObjectID(
            lannonexCOVPMulSubsSpec.MonitoredObject.Type,
            lannonexCOVPMulSubsSpec.MonitoredObject.InstNum);

        Init(monitoredObject, lannonexCOVPMulSubsSpec.ListOfCOVReferences);
    }

    #region Public properties
    public override int DataSize { get { return StructSize; } }

    public nint MonitoredObjectPtr { get { return BACnetGetCOVPMulSubsSpecMonitoredObjectPtr(DataPtr); } }
    public BACnetObjectID MonitoredObject
    {
        get {
            // Re-points the cached wrapper on every read so it follows the current DataPtr.
            if (monitoredObject == null)
                monitoredObject = new BACnetObjectID((nint)MonitoredObjectPtr);
            else
                monitoredObject.DataPtr = MonitoredObjectPtr;

            return monitoredObject;
        }
    }

    /// <summary>
    /// The native uint count is cast to int for array sizing and loop bounds.
    /// </summary>
    public int NumberOfCOVPMulRefs { get { return (int)BACnetGetNumberOfCOVPMulRefs(DataPtr); } }
    #endregion
}
