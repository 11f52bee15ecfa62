/*
 * Wraps the 14-byte native record that pairs a monitored property reference with a timestamped
 * flag and an optional increment, reading and writing each field through bacaccess calls. A record
 * can wrap an existing pointer, use a fresh StructSize buffer, or occupy a slot inside the block
 * that GetEntries allocates for a whole list. In the last two cases Init fills the record from
 * managed or Lannonex values. ToLannonexCOVPMulRefs goes the other way, copying the record into a
 * Lannonex object.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;

namespace BACnet.Access;

public sealed class BACnetCOVPMulRefs : BACnetData
{
    /// <summary>
    /// Byte size of one native record; GetEntries also uses it as the stride between records in a
    /// packed block.
    /// </summary>
    public const int StructSize = 14;

    /// <summary>
    /// Cached wrapper for the monitored property field, re-pointed on each MonitoredProp read.
    /// </summary>
    private BACnetPropertyReference? monitoredProp;

    #region Native library import

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetInitCOVPMulRefs(
        nint refsPtr, nint monitoredPropPtr, byte timestamped);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern nint BACnetGetCOVPMulRefsMonitoredPropPtr(nint refsPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyCOVPMulRefsMonitoredProp(
        nint refsPtr, nint monitoredPropPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetIsCOVPMulRefsIncrementPresent(nint refsPtr);

    /// <summary>
    /// Returned as a double here, although the setter writes the increment as a float.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.R8)]
    private static extern double BACnetGetCOVPMulRefsIncrement(nint refsPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetCOVPMulRefsIncrement(
        nint refsPtr, float increment);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetGetCOVPMulRefsTimestamped(nint refsPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetCOVPMulRefsTimestamped(
        nint refsPtr, byte timestamped);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyCOVPMulRefs(nint refsPtr, nint srcRefs);

    #endregion

    public BACnetCOVPMulRefs()
        : base(StructSize, Flags.Nothing)
    {
    }

    /// <summary>
    /// Wraps an existing record without initializing it.
    /// </summary>
    public BACnetCOVPMulRefs(nint refsPtr)
        : base(refsPtr, Flags.Nothing)
    {
    }

    /// <summary>
    /// GetEntries uses this constructor to wrap one slot of its packed block and fill it from the
    /// Lannonex values.
    /// </summary>
    public BACnetCOVPMulRefs(nint refsPtr, LannonexCOVPMulRefs lannonexCOVPMulRefs)
        : base(refsPtr, Flags.Nothing)
    {
        Init(lannonexCOVPMulRefs);
    }

    public BACnetCOVPMulRefs(BACnetPropertyReference monitoredProp, bool timestamped)
        : base(StructSize, Flags.Nothing)
    {
        Init(monitoredProp, timestamped);
    }

    public BACnetCOVPMulRefs(
        BACnetPropertyReference monitoredProp, double increment, bool timestamped)
        : base(StructSize, Flags.Nothing)
    {
        // Init runs first so the record is set up before the optional increment is written into
        // it.
        Init(monitoredProp, timestamped);
        Increment = increment;
    }

    public BACnetCOVPMulRefs(LannonexCOVPMulRefs lannonexCOVPMulRefs)
        : base(StructSize, Flags.Nothing)
    {
        Init(lannonexCOVPMulRefs);
    }

    public static LannonexCOVPMulRefs ToLannonexCOVPMulRefs(nint refsPtr)
    {
        // The temporary wrapper is disposed once the managed copy has been built.
        using var tmp = new BACnetCOVPMulRefs(refsPtr);
        return tmp.ToLannonexCOVPMulRefs();
    }

    public LannonexCOVPMulRefs ToLannonexCOVPMulRefs()
    {
        var lannonexCOVPMulRefs = new LannonexCOVPMulRefs(MonitoredProp.ToLannonexPropReference(), Timestamped);
        // An absent or NaN increment is not set on the Lannonex object, so only a real value is
        // copied across.
        if (HasIncrement && !double.IsNaN(Increment))
            lannonexCOVPMulRefs.Increment = Increment;

        return lannonexCOVPMulRefs;
    }

    public static BACnetCOVPMulRefs[] GetEntries(LannonexArray<LannonexCOVPMulRefs> lannonexCOVPMulRefsArray)
    {
        // An empty input returns an empty array and allocates nothing.
        var entries = new BACnetCOVPMulRefs[lannonexCOVPMulRefsArray.Count];
        if (lannonexCOVPMulRefsArray.Count > 0)
        {
            // One unmanaged block holds all records back to back; for 3 entries it is 42 bytes,
            // with records at offsets 0, 14 and 28.
            var ptr = (nint)Marshal.AllocHGlobal(StructSize * lannonexCOVPMulRefsArray.Count);

            for (var i = 0; i < lannonexCOVPMulRefsArray.Count; i++)
            {
                var lannonexCOVPMulRefs = lannonexCOVPMulRefsArray.Items[i];
                entries[i] = new BACnetCOVPMulRefs((nint)ptr, lannonexCOVPMulRefs);
                // Moves to the next slot, exactly one record size further on.
                ptr += StructSize;
            }
        }
        return entries;
    }

    public void Init(BACnetPropertyReference monitoredProp, bool timestamped)
    {
        // Sends timestamped as byte 1 or 0; a false native result throws BACnetAccessException.
        if (!BACnetInitCOVPMulRefs(DataPtr, monitoredProp.DataPtr, timestamped ? (byte)1 : (byte)0))
            throw new BACnetAccessException();
    }

    public void Init(LannonexCOVPMulRefs lannonexCOVPMulRefs)
    {
        // Builds a native property reference from the Lannonex property id and array index, so its
        // pointer can be passed to the native init.
        var monitoredProp = new BACnetPropertyReference(
            lannonexCOVPMulRefs.MonitoredPropRef.PropertyID,
            lannonexCOVPMulRefs.MonitoredPropRef.ArrayIndex);

        Init(monitoredProp, lannonexCOVPMulRefs.Timestamped);
        // The increment is written only when the Lannonex value carries one.
        if (lannonexCOVPMulRefs.HasIncrement)
            Increment = lannonexCOVPMulRefs.Increment;
    }

    #region Public properties
    public override int DataSize { get { return StructSize; } }

    public nint MonitoredPropPtr { get { return BACnetGetCOVPMulRefsMonitoredPropPtr(DataPtr); } }
    public BACnetPropertyReference MonitoredProp
    {
        get
        {
            // Re-points the cached wrapper on every read so it follows the field address of the
            // current DataPtr.
            if (monitoredProp == null)
                monitoredProp = new BACnetPropertyReference((nint)MonitoredPropPtr);
            else
                monitoredProp.DataPtr = MonitoredPropPtr;

            return monitoredProp;
        }
    }

    public bool HasIncrement { get { return BACnetIsCOVPMulRefsIncrementPresent(DataPtr); } }

    public double Increment
    {
        get
        {
            // Reading an absent increment throws InvalidOperationException instead of calling the
            // native getter, so check HasIncrement first.
            if (!HasIncrement)
                throw new InvalidOperationException();
            return BACnetGetCOVPMulRefsIncrement(DataPtr);
        }
        set
        {
            // The value is narrowed to float, so 0.1 reads back as 0.10000000149011612.
            if (!BACnetSetCOVPMulRefsIncrement(DataPtr, (float)value))
                throw new BACnetAccessException();
        }
    }

    public bool Timestamped
    {
        get { return BACnetGetCOVPMulRefsTimestamped(DataPtr); }
        set
        {
            // Sends byte 1 or 0; a false native result throws BACnetAccessException.
            if (!BACnetSetCOVPMulRefsTimestamped(DataPtr, value ? (byte)1 : (byte)0))
                throw new BACnetAccessException();
        }
    }
    #endregion
}
