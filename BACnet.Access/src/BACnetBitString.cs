/*
 * Wraps a fixed-size native BACnet bit-string structure held at the base class's DataPtr, and
 * reaches every bit through P/Invoke calls into bacaccess.dll. TestBit, SetBit and BitCount are
 * the only members that touch the native data directly. BitMask, ToString, the Lannonex
 * conversions, the flag-conversion helpers and the named interface properties are all built on
 * those three. An instance either passes StructSize to the base class or wraps a pointer it is
 * given. Init or CopyFrom sets the bit count before bits are written, and the named interface
 * properties map each flag to a fixed bit index.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Lannonex.Data;

namespace BACnet.Access
{
  /// <summary>
  ///	'BACnetBitString' holds a bitstring data type as specified in the BACnet standard.
  /// </summary>
  public sealed class BACnetBitString : BACnetData, ILannonexStatusFlagsBits, ILannonexEventTransitionBits, ILannonexLimitEnableBits, 
    ILannonexServicesBits, ILannonexDayOfWeekBits, ILannonexRangeFlagsBits, ILannonexObjectTypesSupported, IEquatable<BACnetBitString>
  {
    #region --- API structures and constants ---

    /// <summary>
    /// Byte size of one native bit-string structure. It is passed to the base constructor, returned
    /// as DataSize, and used as the stride between entries in GetEntries.
    /// </summary>
    public const int StructSize = 36;

    #endregion

    #region --- API imports ---

    /// <summary>
    /// Each import takes the address of the native structure, normally DataPtr. Bool results are
    /// marshalled as a single byte (U1). This one sets up the structure for the given number of
    /// bits.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetInitBitString(IntPtr pBitString, int nBitCount);

    /// <summary>
    /// Changes only the stored bit count of an existing structure. BitCount's setter calls it and
    /// ignores the result.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetBitStringBitCount(IntPtr pBitString, int nBitCount);

    /// <summary>
    /// Reads the current bit count, which every loop in this class uses as its upper bound.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    private static extern int BACnetGetBitStringBitCount(IntPtr pBitString);

    /// <summary>
    /// Returns the address that BitsPtr hands out. A new native call is made on each read of that
    /// property.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.SysInt)]
    private static extern IntPtr BACnetGetBitStringBitsPtr(IntPtr pBitString);

    /// <summary>
    /// Copies the whole source structure into the destination, so the bit count and the bits travel
    /// together.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyBitString(IntPtr pDestBitString, IntPtr pSrcBitString);

    /// <summary>
    /// Copies raw bits from pBits into the structure. The destination's current bit count decides
    /// how many bits are copied.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetCopyBitStringBits(IntPtr pBitString, IntPtr pBits);

    /// <summary>
    /// The bit value crosses as a byte: SetBit passes 1 for true and 0 for false.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetSetBitStringBit(IntPtr pBitString, int bitIndex, Byte bitValue);

    /// <summary>
    /// Reports whether the bit at bitIndex is set. TestBit, and through it every read in this
    /// class, depends on this call.
    /// </summary>
    [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool BACnetTestBitStringBit(IntPtr pBitString, int bitIndex);
    #endregion

    #region --- Construction methods ---

    /// <summary>
    ///	Constructor.
    /// </summary>
    public BACnetBitString() : base(StructSize, BACnetData.Flags.Nothing) { }
    /// <summary>
    /// Wraps existing native memory without calling Init, so the bit count already stored there is
    /// used as is. The static helpers create short-lived instances this way inside using blocks.
    /// </summary>
    public BACnetBitString(IntPtr bitStringPtr) : base(bitStringPtr, BACnetData.Flags.Nothing) { }
    /// <summary>
    /// Wraps existing memory and then overwrites it from bitStr through InitFrom. GetEntries uses
    /// this overload for each slice of its block.
    /// </summary>
    public BACnetBitString(IntPtr bitStringPtr, LannonexBitString bitStr) : base(bitStringPtr, BACnetData.Flags.Nothing) { InitFrom(bitStr); }

    /// <summary>
    /// Sets the new structure to nBitCount bits through Init. The Init result is not checked here.
    /// </summary>
    public BACnetBitString(int nBitCount) : base(StructSize, BACnetData.Flags.Nothing) { Init(nBitCount); }
    /// <summary>
    /// Copies count and bits from srcBitStr natively. A null srcBitStr fails when its DataPtr is
    /// read.
    /// </summary>
    public BACnetBitString(BACnetBitString srcBitStr) : base(StructSize, BACnetData.Flags.Nothing) { CopyFrom(srcBitStr); }
    /// <summary>
    /// Same as the pointer overload, but on a structure sized by StructSize in the base class.
    /// </summary>
    public BACnetBitString(LannonexBitString bitStr) : base(StructSize, BACnetData.Flags.Nothing) { InitFrom(bitStr); }

    #endregion

    #region --- Explicit methods ---

    /// <summary>
    ///	Copy the bits and the bit count from the specified bit string.
    /// </summary>
    public void InitFrom(LannonexBitString bitStr)
    {
      // The count is read once from the source. Init is called before any SetBit, so every index
      // written lies inside the new count.
      int bitCount = bitStr.BitCount;
      Init(bitCount);
      // Copies bit by bit, keeping index i in the same position. Example: a source with bits 0 and
      // 2 set out of 3 gives a 3-bit string with the same two bits set.
      for (int i = 0; i < bitCount; i++)
        SetBit(i, bitStr.TestBit(i));
    }

    /// <summary>
    /// Converts the bit string at the specified pointer to a "BACnetStatusFlags" value.
    /// </summary>
    /// <param name="bitStrPtr"></param>
    /// <returns></returns>
    public static BACnet.Types.BACnetStatusFlags ToStatusFlags(IntPtr bitStrPtr)
    {
      // Reads the string's BitMask through a temporary wrapper and casts it to the flags type. A
      // string longer than 64 bits throws InvalidOperationException from BitMask.
      return (BACnet.Types.BACnetStatusFlags)ToBitMask(bitStrPtr);
    }

    /// <summary>
    /// Converts this bit string to a "BACnetStatusFlags" value.
    /// </summary>
    /// <returns></returns>
    public BACnet.Types.BACnetStatusFlags ToStatusFlags()
    {
      // Same conversion as the static overload, applied to this instance's own pointer.
      return (BACnet.Types.BACnetStatusFlags)ToBitMask(this.DataPtr);
    }

    /// <summary>
    /// Converts the bit string at the specified pointer to a "BACnetEventTransitions" value.
    /// </summary>
    /// <param name="bitStrPtr"></param>
    /// <returns></returns>
    public static BACnet.Types.BACnetEventTransitions ToEventTransitions(IntPtr bitStrPtr)
    {
      // Same path as ToStatusFlags: bit i of the native string becomes bit i of the returned
      // value.
      return (BACnet.Types.BACnetEventTransitions)ToBitMask(bitStrPtr);
    }

    /// <summary>
    /// Converts this bit string to a "BACnetEventTransitions" value.
    /// </summary>
    /// <returns></returns>
    public BACnet.Types.BACnetEventTransitions ToEventTransitions()
    {
      // Instance form of the conversion above, applied to this object's DataPtr.
      return (BACnet.Types.BACnetEventTransitions)ToBitMask(this.DataPtr);
    }

    /// <summary>
    /// Set all bits of the bit string to the specified value.
    /// </summary>
    /// <param name="bitValue"></param>
    public void SetAll(bool bitValue)
    {
      // BitCount is re-read from native code on each pass. With a count of 0 nothing is written,
      // and the count itself never changes.
      for (int i = 0; i < BitCount; i++)
        SetBit(i, bitValue);
    }

    /// <summary>
    /// Produces a managed copy sized by the Lannonex type rather than by this string.
    /// </summary>
    public LannonexBitString ToLannonexBitString(Type bitStringType)
    {
      // Bits of the new object that are not copied below keep whatever value this constructor
      // gives them.
      LannonexBitString lannonexBits = new LannonexBitString(bitStringType);
      int bitCount = this.BitCount;
      // Only the shorter of the two lengths is copied. Example: with 10 native bits and a type
      // giving 4, bits 0 to 3 are copied and bits 4 to 9 are dropped.
      if (lannonexBits.BitCount < bitCount)
        bitCount = lannonexBits.BitCount;

      for (int i = 0; i < bitCount; i++)
        lannonexBits.SetBit(i, this.TestBit(i));
      return lannonexBits;
    }

    /// <summary>
    /// Produces a managed copy with exactly this string's bit count, bit i mapped to bit i.
    /// </summary>
    public LannonexBitString ToLannonexBitString()
    {
      LannonexBitString lannonexBits = new LannonexBitString(this.BitCount);
      int bitCount = this.BitCount;

      for (int i = 0; i < bitCount; i++)
        lannonexBits.SetBit(i, this.TestBit(i));
      return lannonexBits;
    }

    /// <summary>
    /// Reads a native bit string at any pointer into a managed LannonexBitString. The temporary
    /// wrapper lives only inside the using block; the returned object is a separate managed value.
    /// </summary>
    public static LannonexBitString ToLannonexBitString(IntPtr statusFlagsPtr)
    {
      using (BACnetBitString statusFlags = new BACnetBitString(statusFlagsPtr))
      {
        return statusFlags.ToLannonexBitString();
      }
    }

    /// <summary>
    /// Shared by the ToStatusFlags and ToEventTransitions overloads. It wraps the pointer without
    /// Init, so the mask reflects the count already stored there.
    /// </summary>
    private static UInt64 ToBitMask(IntPtr bitStrPtr)
    {
      using (BACnetBitString bitStr = new BACnetBitString(bitStrPtr))
      {
        return bitStr.BitMask;
      }

    }
    #endregion

    /// <summary>
    ///	Returns the string representation of this data type.
    /// </summary>
    /// <returns>The string value.</returns>
    public override string ToString()
    {
      // Bits are written from the highest index down to index 0, each as " T" or " F", separated
      // by ';'. Example: 3 bits with only bit 0 set give "{ F; F; T}". An empty string gives "{}".
      StringBuilder bitMask = new StringBuilder("{");

      int nBitCount = this.BitCount;
      for (int nBit = 0; nBit < nBitCount; nBit++)
      {
        if (nBit != 0)
          bitMask.Append(';');

        // The expression nBitCount - nBit - 1 reverses the order. For nBit 0 in a 3-bit string it
        // tests bit 2.
        bitMask.Append(this.TestBit((int)(nBitCount - nBit - 1)) ? " T" : " F");
      }
      bitMask.Append('}');
      return bitMask.ToString();
    }

    #region --- Public properties ---

    /// <summary>
    /// Returns the bit mask of the bit string for up to 64-bit wide bit strings.
    /// </summary>
    /// <exception cref="System.InvalidOperationException"></exception>
    public UInt64 BitMask
    {
      get
      {
        // Bit i of the string becomes 2^i in the mask. Example: bits 0 and 2 set give 5. An empty
        // string gives 0.
        UInt64 bitMask = 0;
        int nBitCount = BitCount;
        // The limit is the width of UInt64. With 65 or more bits the getter throws instead of
        // returning a partial value.
        if (nBitCount > 64)
          throw new InvalidOperationException();

        for (int i = 0; i < nBitCount; i++)
        {
          if (TestBit(i))
            bitMask |= ((UInt64)1) << i;
        }
        return bitMask;
      }
      set
      {
        // Only the low BitCount bits of value are written. Higher bits of value are ignored, and
        // the count is not changed. Example: a 3-bit string given 13 (binary 1101) sets bits 0 and
        // 2 and clears bit 1.
        int nBitCount = BitCount;
        for (int i = 0; i < nBitCount; i++)
        {
          SetBit(i, (value & (((UInt64)1) << i)) != 0);
        }
      }
    }

    /// <summary>
    /// Turns a Lannonex array into native bit strings placed side by side in one unmanaged block.
    /// An empty input returns an empty array and allocates nothing.
    /// </summary>
    public static BACnetBitString[] GetEntries(LannonexArray<LannonexBitString> lannonexEntries)
    {
      BACnetBitString[] bitStrings = new BACnetBitString[lannonexEntries.Count];
      if (lannonexEntries.Count > 0)
      {
        // One AllocHGlobal call covers all entries. Example: 3 entries take 108 bytes, and the
        // entries start at offsets 0, 36 and 72. The block is not freed in this method, and every
        // returned wrapper points into it.
        IntPtr pLannonex = Marshal.AllocHGlobal(StructSize * lannonexEntries.Count);
        // Running address of the next slice, advanced by StructSize after each entry is built.
        nint LannonexIntPtr = pLannonex;
        for (int i = 0; i < lannonexEntries.Count; i++)
        {
          // Each wrapper is filled from the matching item through InitFrom, which calls Init on
          // that slice first.
          bitStrings[i] = new BACnetBitString(new IntPtr(LannonexIntPtr), lannonexEntries.Items[i]);
          LannonexIntPtr += BACnetBitString.StructSize;
        }
      }
      return bitStrings;
    }

    #endregion

    #region --- Exposed methods ---

    /// <summary>
    /// Initialize a BACnetBitString C structure with 'nBitCount' bits count.
    /// </summary>
    /// <param name="nBitCount"></param>
    /// <returns></returns>
    public bool Init(int nBitCount)
    {
      // Returns the native success flag. This class's own constructors and InitFrom call it
      // without checking the result.
      return BACnetInitBitString(DataPtr, nBitCount);
    }

    /// <summary>
    /// Copy the specified (source) bitstring to the current (destination) bitstring.
    /// </summary>
    /// <param name="srcBitStr"></param>
    /// <returns></returns>
    public bool CopyFrom(BACnetBitString srcBitStr)
    {
      // A whole-structure native copy, so the destination takes the source's bit count as well as
      // its bits.
      return BACnetCopyBitString(this.DataPtr, srcBitStr.DataPtr);
    }

    /// <summary>
    /// Copy the bit data from the specified bit field (the number or bits is determined by the internal 
    /// bit count of the destination bit string.  The number of bits in the bit buffer pointed to by 'pBits'
    /// must be at least as great as the internal bit count.
    /// </summary>
    /// <param name="pBits"></param>
    /// <returns></returns>
    public bool CopyBits(IntPtr pBits)
    {
      // Only the bits are copied; the destination keeps its own bit count. pBits must hold at
      // least that many bits.
      return BACnetCopyBitStringBits(DataPtr, pBits);
    }
    #endregion

    #region --- Public properties ---

    /// <summary>
    /// This property returns the data type of this data element.
    /// </summary>
    /// <returns>The BACnet data type.</returns>
    public override BACnet.Types.BACnetDataType DataType { get { return BACnet.Types.BACnetDataType.BITSTRING; } }
    /// <summary>
    /// This property returns the data size of this data element.
    /// </summary>
    /// <returns>The data size.</returns>
    public override int DataSize { get { return StructSize; } }

    /// <summary>
    /// Property returns the bits pointer of this bitstring.
    /// </summary>
    /// <returns>The bits pointer.</returns>
    public IntPtr BitsPtr
    {
      // Fetched from native code on every read, not cached.
      get { return BACnetGetBitStringBitsPtr(DataPtr); }
    }


    #endregion

    #region --- Bit methods ---

    /// <summary>
    /// Sets the specified bit in the bit string to the specified value.
    /// </summary>
    /// <param name="bitIndex"></param>
    /// <param name="boolValue"></param>
    public void SetBit(int bitIndex, bool boolValue)
    {
      // The bool becomes 1 or 0 for the native call. Its bool result is not used here.
      BACnetSetBitStringBit(DataPtr, bitIndex, (byte)(boolValue ? 1 : 0));
    }
    /// <summary>
    /// Returns the bit state of the specified bit in the bit string.
    /// </summary>
    public bool TestBit(int bitIndex)
    {
      // Every getter in this class, BitMask and ToString included, reads bits through this call.
      return BACnetTestBitStringBit(DataPtr, bitIndex);
    }

    /// <summary>
    /// Gets or sets the number of bits in the bit string.
    /// </summary>
    public int BitCount
    {
      // Native count read on each access. Loops that call BitCount in their condition re-read it
      // on every pass.
      get { return BACnetGetBitStringBitCount(DataPtr); }
      // Changes the count without re-initializing the structure. The native result is discarded.
      set { BACnetSetBitStringBitCount(DataPtr, value); }
    }
    #endregion

    #region --- LannonexStatusFlagsBits methods ---

    // <summary>
    // Status flags bitstring properties
    // </summary>
    bool ILannonexStatusFlagsBits.InAlarm { get => TestBit(0); set => SetBit(0, value); }
    /// <summary>
    /// The four status flags take bits 0 to 3. In ToStatusFlags' mask, InAlarm is 1, Fault 2,
    /// Overridden 4 and OutOfService 8.
    /// </summary>
    bool ILannonexStatusFlagsBits.Fault { get => TestBit(1); set => SetBit(1, value); }
    bool ILannonexStatusFlagsBits.Overridden { get => TestBit(2); set => SetBit(2, value); }
    bool ILannonexStatusFlagsBits.OutOfService { get => TestBit(3); set => SetBit(3, value); }
    #endregion

    #region --- LannonexEventTransitionBits methods ---

    // <summary>
    // Event transition bitstring properties
    // </summary>
    bool ILannonexEventTransitionBits.ToOffNormal { get => TestBit(0); set => SetBit(0, value); }
    /// <summary>
    /// The three transition flags take bits 0 to 2, in the order ToOffNormal, ToFault, ToNormal.
    /// </summary>
    bool ILannonexEventTransitionBits.ToFault { get => TestBit(1); set => SetBit(1, value); }
    bool ILannonexEventTransitionBits.ToNormal { get => TestBit(2); set => SetBit(2, value); }
    /// <summary>
    /// Round-trips through BitMask, so setting writes only the low BitCount bits. Example: on a
    /// 3-bit string, value 5 sets ToOffNormal and ToNormal and clears ToFault.
    /// </summary>
    BACnet.Types.BACnetEventTransitions ILannonexEventTransitionBits.EventTransitions
    {
      get => (BACnet.Types.BACnetEventTransitions)BitMask;
      set => BitMask = (UInt64)value;
    }
    #endregion

    #region --- LannonexLimitEnableBits methods ---

    // <summary>
    // Limit enable bitstring properties
    // </summary>
    bool ILannonexLimitEnableBits.LowLimitEnable { get => TestBit(0); set => SetBit(0, value); }
    /// <summary>
    /// The limit-enable flags use bits 0 and 1.
    /// </summary>
    bool ILannonexLimitEnableBits.HighLimitEnable { get => TestBit(1); set => SetBit(1, value); }
    #endregion

    #region --- LannonexServicesBits methods ---

    // <summary>
    // Protocol services supported bitstring properties
    // </summary>
    bool ILannonexServicesBits.IsAcknowledgeAlarmSupported { get => TestBit(0); set => SetBit(0, value); }
    /// <summary>
    /// Service flags take consecutive indexes in declaration order. Each property reads or writes
    /// just its own index.
    /// </summary>
    bool ILannonexServicesBits.IsConfCOVNotificationSupported { get => TestBit(1); set => SetBit(1, value); }
    bool ILannonexServicesBits.IsConfEventNotificationSupported { get => TestBit(2); set => SetBit(2, value); }
    bool ILannonexServicesBits.IsGetAlarmSummarySupported { get => TestBit(3); set => SetBit(3, value); }
    bool ILannonexServicesBits.IsGetEnrollmentSummarySupported { get => TestBit(4); set => SetBit(4, value); }
    bool ILannonexServicesBits.IsSubscribeCOVSupported { get => TestBit(5); set => SetBit(5, value); }
    bool ILannonexServicesBits.IsAtomicReadFileSupported { get => TestBit(6); set => SetBit(6, value); }
    bool ILannonexServicesBits.IsAtomicWriteFileSupported { get => TestBit(7); set => SetBit(7, value); }
    bool ILannonexServicesBits.IsAddListElementSupported { get => TestBit(8); set => SetBit(8, value); }
    bool ILannonexServicesBits.IsRemoveListElementSupported { get => TestBit(9); set => SetBit(9, value); }
    bool ILannonexServicesBits.IsCreateObjectSupported { get => TestBit(10); set => SetBit(10, value); }
    bool ILannonexServicesBits.IsDeleteObjectSupported { get => TestBit(11); set => SetBit(11, value); }
    bool ILannonexServicesBits.IsReadPropertySupported { get => TestBit(12); set => SetBit(12, value); }
    bool ILannonexServicesBits.IsReadPropertyConditionalSupported { get => TestBit(13); set => SetBit(13, value); }
    bool ILannonexServicesBits.IsReadPropertyMultipleSupported { get => TestBit(14); set => SetBit(14, value); }
    bool ILannonexServicesBits.IsWritePropertySupported { get => TestBit(15); set => SetBit(15, value); }
    bool ILannonexServicesBits.IsWritePropertyMultipleSupported { get => TestBit(16); set => SetBit(16, value); }
    bool ILannonexServicesBits.IsDeviceCommControlSupported { get => TestBit(17); set => SetBit(17, value); }
    bool ILannonexServicesBits.IsConfPrivateTransferSupported { get => TestBit(18); set => SetBit(18, value); }
    bool ILannonexServicesBits.IsConfTextMessageSupported { get => TestBit(19); set => SetBit(19, value); }
    bool ILannonexServicesBits.IsReinitializeDeviceSupported { get => TestBit(20); set => SetBit(20, value); }
    bool ILannonexServicesBits.IsVTOpenSupported { get => TestBit(21); set => SetBit(21, value); }
    bool ILannonexServicesBits.IsVTCloseSupported { get => TestBit(22); set => SetBit(22, value); }
    bool ILannonexServicesBits.IsVTDataSupported { get => TestBit(23); set => SetBit(23, value); }
    bool ILannonexServicesBits.IsAuthenticateSupported { get => TestBit(24); set => SetBit(24, value); }
    bool ILannonexServicesBits.IsRequestKeySupported { get => TestBit(25); set => SetBit(25, value); }
    bool ILannonexServicesBits.IsIAmSupported { get => TestBit(26); set => SetBit(26, value); }
    bool ILannonexServicesBits.IsIHaveSupported { get => TestBit(27); set => SetBit(27, value); }
    bool ILannonexServicesBits.IsUnconfCOVNotificationSupported { get => TestBit(28); set => SetBit(28, value); }
    bool ILannonexServicesBits.IsUnconfEventNotificationSupported { get => TestBit(29); set => SetBit(29, value); }
    bool ILannonexServicesBits.IsUnconfPrivateTransferSupported { get => TestBit(30); set => SetBit(30, value); }
    bool ILannonexServicesBits.IsUnconfTextMessageSupported { get => TestBit(31); set => SetBit(31, value); }
    /// <summary>
    /// Indexes of 32 and above still fit BitMask's 64-bit limit, but they need a string of at least
    /// that length.
    /// </summary>
    bool ILannonexServicesBits.IsTimeSynchronizationSupported { get => TestBit(32); set => SetBit(32, value); }
    bool ILannonexServicesBits.IsWhoHasSupported { get => TestBit(33); set => SetBit(33, value); }
    bool ILannonexServicesBits.IsWhoIsSupported { get => TestBit(34); set => SetBit(34, value); }
    bool ILannonexServicesBits.IsReadRangeSupported { get => TestBit(35); set => SetBit(35, value); }
    bool ILannonexServicesBits.IsUTCTimeSynchronizationSupported { get => TestBit(36); set => SetBit(36, value); }
    bool ILannonexServicesBits.IsLifeSafetyOperationSupported { get => TestBit(37); set => SetBit(37, value); }
    bool ILannonexServicesBits.IsSubscribeCOVPropertySupported { get => TestBit(38); set => SetBit(38, value); }
    bool ILannonexServicesBits.IsGetEventInformationSupported { get => TestBit(39); set => SetBit(39, value); }
    bool ILannonexServicesBits.IsWriteGroupSupported { get => TestBit(40); set => SetBit(40, value); }
    bool ILannonexServicesBits.IsSubscribeCOVPropertyMultipleSupported { get => TestBit(41); set => SetBit(41, value); }
    bool ILannonexServicesBits.IsConfCOVNotificationMultipleSupported { get => TestBit(42); set => SetBit(42, value); }
    bool ILannonexServicesBits.IsUnconfCOVNotificationMultipleSupported { get => TestBit(43); set => SetBit(43, value); }
    bool ILannonexServicesBits.IsConfAuditNotificationSupported { get => TestBit(44); set => SetBit(44, value); }
    bool ILannonexServicesBits.IsAuditLogQuerySupported { get => TestBit(45); set => SetBit(45, value); }
    bool ILannonexServicesBits.IsUnconfAuditNotificationSupported { get => TestBit(46); set => SetBit(46, value); }
    bool ILannonexServicesBits.IsWhoAmISupported { get => TestBit(47); set => SetBit(47, value); }
    /// <summary>
    /// The highest service index is 48, so covering every service needs a 49-bit string.
    /// </summary>
    bool ILannonexServicesBits.IsYouAreSupported { get => TestBit(48); set => SetBit(48, value); }
    #endregion

    #region --- LannonexDayOfWeekBits methods ---

    // <summary>
    // Days of the week bitstring properties
    // </summary>
    bool ILannonexDayOfWeekBits.IsMonday { get => TestBit(0); set => SetBit(0, value); }
    /// <summary>
    /// Days run from Monday at bit 0 to Sunday at bit 6.
    /// </summary>
    bool ILannonexDayOfWeekBits.IsTuesday { get => TestBit(1); set => SetBit(1, value); }
    bool ILannonexDayOfWeekBits.IsWednesday { get => TestBit(2); set => SetBit(2, value); }
    bool ILannonexDayOfWeekBits.IsThursday { get => TestBit(3); set => SetBit(3, value); }
    bool ILannonexDayOfWeekBits.IsFriday { get => TestBit(4); set => SetBit(4, value); }
    bool ILannonexDayOfWeekBits.IsSaturday { get => TestBit(5); set => SetBit(5, value); }
    bool ILannonexDayOfWeekBits.IsSunday { get => TestBit(6); set => SetBit(6, value); }
    BACnet.Types.BACnetDayOfWeek ILannonexDayOfWeekBits.DaysOfWeek
    {
      // The getter narrows the mask to a byte, which holds all seven day bits. Example: Monday and
      // Friday set give 0x11.
      get => (BACnet.Types.BACnetDayOfWeek)(Byte)BitMask;
      // The setter widens the value back to 64 bits. As with BitMask, it writes only the string's
      // existing bits.
      set => BitMask = (UInt32)value;
    }
    #endregion

    #region --- LannonexRangeFlagsBits methods ---

    // <summary>
    // Get ReadRange flags bitstring properties
    // </summary>
    bool ILannonexRangeFlagsBits.FirstItem { get => TestBit(0); set => SetBit(0, value); }
    /// <summary>
    /// The ReadRange flags use bits 0 to 2: FirstItem, LastItem, MoreItems.
    /// </summary>
    bool ILannonexRangeFlagsBits.LastItem { get => TestBit(1); set => SetBit(1, value); }
    bool ILannonexRangeFlagsBits.MoreItems { get => TestBit(2); set => SetBit(2, value); }
    #endregion

    #region --- LannonexObjectTypesSupported methods ---

    // <summary>
    // Object types supported bitstring properties
    // </summary>
    //Reference http://www.bacnet.org/Tutorial/BACnetTheProtocol.html
    bool ILannonexObjectTypesSupported.IsAccumulator { get => TestBit(23); set => SetBit(23, value); }
    /// <summary>
    /// Object-type properties are listed out of index order. Each one is tied to the fixed index in
    /// its own accessor.
    /// </summary>
    bool ILannonexObjectTypesSupported.IsAnalogInput { get => TestBit(0); set => SetBit(0, value); }
    bool ILannonexObjectTypesSupported.IsAnalogOutput { get => TestBit(1); set => SetBit(1, value); }
    bool ILannonexObjectTypesSupported.IsAnalogValue { get => TestBit(2); set => SetBit(2, value); }
    bool ILannonexObjectTypesSupported.IsAveraging { get => TestBit(18); set => SetBit(18, value); }
    bool ILannonexObjectTypesSupported.IsBinaryInput { get => TestBit(3); set => SetBit(3, value); }
    bool ILannonexObjectTypesSupported.IsBinaryOutput { get => TestBit(4); set => SetBit(4, value); }
    bool ILannonexObjectTypesSupported.IsBinaryValue { get => TestBit(5); set => SetBit(5, value); }
    bool ILannonexObjectTypesSupported.IsCalendar { get => TestBit(6); set => SetBit(6, value); }
    bool ILannonexObjectTypesSupported.IsCommand { get => TestBit(7); set => SetBit(7, value); }
    bool ILannonexObjectTypesSupported.IsDevice { get => TestBit(8); set => SetBit(8, value); }
    bool ILannonexObjectTypesSupported.IsEventEnrollment { get => TestBit(9); set => SetBit(9, value); }
    bool ILannonexObjectTypesSupported.IsFile { get => TestBit(10); set => SetBit(10, value); }
    bool ILannonexObjectTypesSupported.IsGroup { get => TestBit(11); set => SetBit(11, value); }   
    bool ILannonexObjectTypesSupported.IsLifeSafetyPoint { get => TestBit(21); set => SetBit(21, value); }
    bool ILannonexObjectTypesSupported.IsLifeSafetyZone { get => TestBit(22); set => SetBit(22, value); }
    bool ILannonexObjectTypesSupported.IsLoop { get => TestBit(12); set => SetBit(12, value); }
    bool ILannonexObjectTypesSupported.IsMultistateInput { get => TestBit(13); set => SetBit(13, value); }
    bool ILannonexObjectTypesSupported.IsMultistateOutput { get => TestBit(14); set => SetBit(14, value); }
    bool ILannonexObjectTypesSupported.IsMultistateValue { get => TestBit(19); set => SetBit(19, value); }
    bool ILannonexObjectTypesSupported.IsNotificationClass { get => TestBit(15); set => SetBit(15, value); }
    bool ILannonexObjectTypesSupported.IsProgram { get => TestBit(16); set => SetBit(16, value); }
    bool ILannonexObjectTypesSupported.IsPulseConverter { get => TestBit(24); set => SetBit(24, value); }
    bool ILannonexObjectTypesSupported.IsSchedule { get => TestBit(17); set => SetBit(17, value); }
    bool ILannonexObjectTypesSupported.IsTrendlog { get => TestBit(20); set => SetBit(20, value); }
    bool ILannonexObjectTypesSupported.IsStructuredView { get => TestBit(29); set => SetBit(29, value); }
    bool ILannonexObjectTypesSupported.IsLargeAnalogValue { get => TestBit(46); set => SetBit(46, value); }
    bool ILannonexObjectTypesSupported.IsIntegerValue { get => TestBit(45); set => SetBit(45, value); }
    bool ILannonexObjectTypesSupported.IsPositiveIntegerValue { get => TestBit(48); set => SetBit(48, value); }
    bool ILannonexObjectTypesSupported.IsBitStringValue { get => TestBit(39); set => SetBit(39, value); }
    bool ILannonexObjectTypesSupported.IsOctetStringValue { get => TestBit(47); set => SetBit(47, value); } 
    bool ILannonexObjectTypesSupported.IsCharacterStringValue { get => TestBit(40); set => SetBit(40, value); }
    bool ILannonexObjectTypesSupported.IsTimeValue { get => TestBit(50); set => SetBit(50, value); }
    bool ILannonexObjectTypesSupported.IsDateValue { get => TestBit(42); set => SetBit(42, value); }   
    bool ILannonexObjectTypesSupported.IsDateTimeValue { get => TestBit(44); set => SetBit(44, value); }
    bool ILannonexObjectTypesSupported.IsEventlog { get => TestBit(25); set => SetBit(25, value); }
    bool ILannonexObjectTypesSupported.IsTrendlogMultiple { get => TestBit(27); set => SetBit(27, value); }
    bool ILannonexObjectTypesSupported.IsLightingOutput { get => TestBit(54); set => SetBit(54, value); }
    bool ILannonexObjectTypesSupported.IsGlobalGroup { get => TestBit(26); set => SetBit(26, value); }
    /// <summary>
    /// Bit 56 is the highest object-type index used here, so covering every listed type needs 57
    /// bits, still within BitMask's limit.
    /// </summary>
    bool ILannonexObjectTypesSupported.IsNetworkPort { get => TestBit(56); set => SetBit(56, value); }
    #endregion

    #region --- IEquatable ---

    /// <summary>
    /// Compares two instances to determine whether they are equal.
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public bool Equals(BACnetBitString other)
    {
      // A null argument throws ArgumentNullException instead of returning false. Two empty strings
      // compare equal, because All over an empty range is true.
      if(other == null)
      {
        // Raised without a parameter name.
        throw new ArgumentNullException();
      }

      // The counts are compared first, then the bits one by one, so strings longer than 64 bits
      // compare too.
      return (BitCount == other.BitCount && Enumerable.Range(0, BitCount).All(i => TestBit(i) == other.TestBit(i)));
    }
    #endregion
  }
}
