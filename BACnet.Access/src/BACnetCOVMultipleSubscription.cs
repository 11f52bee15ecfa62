/*
 * Wraps a 49-byte native COV multiple-subscription record held by bacaccess, reading and writing
 * its fields through native calls and converting it to and from the Lannonex types. A record is
 * either filled by Init or wrapped from an existing pointer. Init packs the managed specifications
 * into one unmanaged block through BACnetCOVPMulSubsSpec.GetEntries and passes the block's start
 * and count to the native side. The pointer constructor instead builds one wrapper per
 * specification that the native record reports. The cached spec wrappers are rebuilt in
 * OnChangedDataPtr, and the recipient wrapper is re-pointed on every Recipient read, so both
 * follow DataPtr.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;
using BACnet.Types;

namespace BACnet.Access;

public sealed class BACnetCOVMultipleSubscription : BACnetData {

    /// <summary>
    /// Byte size of the native record; the default and Init constructors pass it to the base, and
    /// DataSize reports it.
    /// </summary>
    public const int StructSize = 49;

    /// <summary>
    /// Cached recipient wrapper, created on the first Recipient read and re-pointed on later reads.
    /// </summary>
    private BACnetRecipientProcess? recipient;
    /// <summary>
    /// Spec wrappers in native order. Init fills them from GetEntries, allocCovpMulSubsSpecArray
    /// fills them from the native count, and ToLannonexCOVMultipleSubscription reads them by index.
    /// </summary>
    private BACnetCOVPMulSubsSpec[]? covpMulSubsSpecArray;

    #region Native library import
    /// <summary>
    /// Fills the record from a recipient, a 0/1 confirmed byte, the two time values, and a count
    /// plus a pointer to a contiguous spec block; returns false on failure.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetInitCOVMulSubs(
        nint subscriptionPtr, nint recipientPtr, byte confirmed,
        uint remainingSecs, uint maxNotificationDelay,
        uint covpMulSubsSpecArrayCount, nint covpMulSubsSpecArrayPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    static extern nint BACnetGetCOVMulSubsRecipientPtr(nint subscriptionPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetCopyCOVMulSubsRecipient(
        nint subscriptionPtr, nint recipientPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetGetCOVMulSubsConfFlag(nint subscriptionPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetSetCOVMulSubsConfFlag(nint subscriptionPtr, byte confirmed);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U4)]
    static extern uint BACnetGetCOVMulSubsTimeRemaining(nint subscriptionPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetSetCOVMulSubsTimeRemaining(
        nint subscriptionPtr, uint remainingSecs);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U4)]
    static extern uint BACnetGetCOVMulSubsMaxNotificationDelay(nint subscriptionPtr);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetSetCOVMulSubsMaxNotificationDelay(
        nint subscriptionPtr, uint notificationDelay);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    static extern uint BACnetGetNumberOfCovpMulSubsSpec(nint subscriptionPtr);

    /// <summary>
    /// Returns the address of the spec at the given index inside the record's spec storage.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    static extern nint BACnetGetCOVPMulSubsSpecArrayPtr(
        nint subscriptionPtr, uint index);

    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool BACnetCopyCOVMulSubs(nint subscriptionPtr, nint srcSubscription);
    #endregion

    /// <summary>
    /// Allocates an empty record buffer; the spec array stays null until Init runs.
    /// </summary>
    public BACnetCOVMultipleSubscription()
        : base(StructSize, Flags.Nothing)
    {
    }

    public BACnetCOVMultipleSubscription(nint subscriptionPtr)
        : base(subscriptionPtr, Flags.Nothing)
    {
        // Wraps the specs the native record already holds, so conversion can index them.
        allocCovpMulSubsSpecArray();
    }

    public BACnetCOVMultipleSubscription(
        BACnetRecipientProcess recipient, bool confirmed, uint remainingSecs,
        uint maxNotificationDelay, LannonexArray<LannonexCOVPMulSubsSpec> covpMulSubsSpecArray)
        : base(StructSize, Flags.Nothing)
    {
        Init(recipient, confirmed, remainingSecs, maxNotificationDelay, covpMulSubsSpecArray);
    }

    public static LannonexCOVMultipleSubscription ToLannonexCOVMultipleSubscription(nint subscriptionPtr)
    {
        // The temporary wrapper only lives while the native data is copied into managed Lannonex
        // objects; the using block then disposes it.
        using (var tmp = new BACnetCOVMultipleSubscription(subscriptionPtr))
            return tmp.ToLannonexCOVMultipleSubscription();
    }

    public LannonexCOVMultipleSubscription ToLannonexCOVMultipleSubscription()
    {
        // The count comes from the native record but the loop indexes the cached wrappers, so the
        // cached array must hold at least that many entries; with a count of 2, wrappers 0 and 1
        // are converted in that order.
        var numberOfSpecs = NumberOfCovpMulSubsSpec;
        var specsArray = new LannonexArray<LannonexCOVPMulSubsSpec>(numberOfSpecs);
        for (var i = 0; i < numberOfSpecs; i++)
            specsArray.Items.Add(covpMulSubsSpecArray![i].ToLannonexCOVPMulSubsSpec());
        return new LannonexCOVMultipleSubscription(
            Recipient.ToLannonexRecipientProcess(), Confirmed, TimeRemaining, MaxNotificationDelay,
            specsArray);
    }

    private void allocCovpMulSubsSpecArray()
    {
        // The array length follows the native count, and each wrapper points into the record's
        // existing spec storage instead of allocating its own.
        covpMulSubsSpecArray = new BACnetCOVPMulSubsSpec[NumberOfCovpMulSubsSpec];
        for (var i = 0; i < covpMulSubsSpecArray.Length; i++)
            covpMulSubsSpecArray[i] = new BACnetCOVPMulSubsSpec(GetCOVPMulSubsSpecArrayPtr(i));
    }

    protected override void OnChangedDataPtr()
    {
        // Rebuilds the spec wrappers so they match the record at the new data pointer.
        allocCovpMulSubsSpecArray();
    }

    protected override void Dispose(bool disposing)
    {
        if (!Disposed) {
            // The spec address is read from the record before base.Dispose runs. When the specs
            // came from GetEntries, element 0 is the start of that single AllocHGlobal block, so
            // one free releases all of them.
            if (OwnsBuffer)
                Marshal.FreeHGlobal(GetCOVPMulSubsSpecArrayPtr(0));

            if (disposing) {
                // Child wrappers are disposed only on an explicit Dispose; a null array, as after
                // the default constructor, is treated as empty.
                foreach (var covpMulSubsSpec in covpMulSubsSpecArray ?? new BACnetCOVPMulSubsSpec[0])
                    covpMulSubsSpec.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    public nint GetCOVPMulSubsSpecArrayPtr(int index)
    {
        return BACnetGetCOVPMulSubsSpecArrayPtr(DataPtr, (uint)index);
    }

    public void Init(
        BACnetRecipientProcess recipient, bool confirmed, uint remainingSecs,
        uint maxNotificationDelay, LannonexArray<LannonexCOVPMulSubsSpec> lannonexCovpMulSubsSpecArray)
    {
        // Packs every Lannonex spec into one unmanaged block and keeps the wrappers, whose memory
        // the native record will point to.
        covpMulSubsSpecArray = BACnetCOVPMulSubsSpec.GetEntries(lannonexCovpMulSubsSpecArray);

        // An empty list sends IntPtr.Zero with a count of 0 instead of indexing an empty array.
        var specPtr = covpMulSubsSpecArray.Length > 0 ?
            covpMulSubsSpecArray[0].DataPtr : IntPtr.Zero;

        // The confirmed flag is sent as byte 1 or 0, and a false native result becomes
        // BACnetAccessException.
        if (!BACnetInitCOVMulSubs(
            DataPtr, recipient.DataPtr, confirmed ? (byte)1 : (byte)0,
            remainingSecs, maxNotificationDelay,
            (uint)covpMulSubsSpecArray.Length, specPtr))
            throw new BACnetAccessException();
    }

    #region Public properties
    /// <summary>A value from BACnetDataType enumeration.</summary>
    public override BACnetDataType DataType { get { return (BACnetDataType)322; } }

    public override int DataSize { get { return StructSize; } }

    public nint RecipientPtr { get { return BACnetGetCOVMulSubsRecipientPtr(DataPtr); } }
    /// <summary>
    /// Queries the recipient address from the native record on each read and re-points the cached
    /// wrapper to it, so the returned object follows the current DataPtr.
    /// </summary>
    public BACnetRecipientProcess Recipient {
        get
        {
            if (recipient == null)
                recipient = new BACnetRecipientProcess(RecipientPtr);
            else
                recipient.DataPtr = RecipientPtr;

            return recipient;
        }
    }

    public bool Confirmed {
        get { return BACnetGetCOVMulSubsConfFlag(DataPtr); }
        // A false native result throws BACnetAccessException; nothing is cached on the managed
        // side.
        set {
            if (!BACnetSetCOVMulSubsConfFlag(DataPtr, value ? (byte)1 : (byte)0))
                throw new BACnetAccessException();
        }
    }

    /// <summary>
    /// Seconds, matching the remainingSecs parameter of the native init.
    /// </summary>
    public uint TimeRemaining {
        get { return BACnetGetCOVMulSubsTimeRemaining(DataPtr); }
        set {
            if (!BACnetSetCOVMulSubsTimeRemaining(DataPtr, value))
                throw new BACnetAccessException();
        }
    }

    public uint MaxNotificationDelay {
        get { return BACnetGetCOVMulSubsMaxNotificationDelay(DataPtr); }
        set {
            if (!BACnetSetCOVMulSubsMaxNotificationDelay(DataPtr, value))
                throw new BACnetAccessException();
        }
    }

    /// <summary>
    /// The native uint count is cast to int for array sizing and loop bounds.
    /// </summary>
    public int NumberOfCovpMulSubsSpec { get { return (int)BACnetGetNumberOfCovpMulSubsSpec(DataPtr); } }
    #endregion
}
