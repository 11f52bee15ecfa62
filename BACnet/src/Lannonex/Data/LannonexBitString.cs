/*
 * Stores a BACnet bit string as a packed byte array plus a bit count, with an optional enum type
 * that names each bit. The constructors size the array, and SetBit and TestBit do the bit access
 * for most other members: the indexer, Flags, SetAllBits, the two display formats and the many
 * explicit interface properties. Those interface properties give named views, such as status
 * flags, event transitions, services, days and object types supported, in which each name is a
 * fixed bit index. The As... methods hand out this same instance under those views. The enum type
 * drives the 'D' display format and is serialized as its full type name, while GetBitCount gives
 * the expected length for some well-known properties.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Xml.Serialization;
using BACnet.Types;

namespace Lannonex.Data {
  /// <summary>
  /// An instance of this class holds a BACnet bit string.
  /// </summary>
  [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
  [Serializable]
  [System.Runtime.Serialization.DataContract]
  public sealed class LannonexBitString : LannonexType, IFormattable, ILannonexCloneable, ILannonexCloneable<LannonexBitString>, ILannonexStatusFlagsBits, ILannonexEventTransitionBits,
    ILannonexLimitEnableBits, ILannonexServicesBits, ILannonexDayOfWeekBits, ILannonexRangeFlagsBits, ILannonexLogStatusBits, ILannonexEventLogStatusBits,
    ILannonexObjectTypesSupported {
    #region Private fields
    /// <summary>
    /// Packed bits, eight per byte, lowest index first: bit n is in byte n / 8 under mask 1
    /// &lt;&lt; (n % 8), so bit 10 is mask 0x04 of byte 1. It stays null after the parameterless
    /// constructor until a serializer or the BitField setter fills it.
    /// </summary>
    [System.Runtime.Serialization.DataMember(Order = 1, Name = "bitField")]
    private byte[] bitField;
    /// <summary>
    /// Number of valid bits. Indexes from bitCount up are rejected by SetBit and read as false by
    /// TestBit. The array may hold more bits than this, because the last byte is padded up to
    /// eight.
    /// </summary>
    [System.Runtime.Serialization.DataMember(Order = 2, Name = "bitCount")]
    private int bitCount;
    /// <summary>
    /// This is the number of bits in a range flags bit string (first item, last item, more items).
    /// </summary>
    public const int RangeFlagsBitsCount = 3;
    /// <summary>
    /// Optional enum type whose values name the bits. It is not a data member itself;
    /// BitStringTypeName carries it through serialization as a full type name.
    /// </summary>
    private Type bitStringType;
    #endregion

    #region Constructors
    /// <summary>
    /// Constructs a new LannonexBitString object.
    /// </summary>
    public LannonexBitString() {
    }

    /// <summary>
    /// Constructs a new LannonexBitString object with the specified type.
    /// </summary>
    /// <param name="bitStringType">The type to use.</param>
    public LannonexBitString(Type bitStringType) {
      // The bit count comes from the enum's largest value, not from how many values it has, so an
      // enum with values 0, 1 and 5 gives 6 bits.
      this.bitStringType = bitStringType;
      // Starting at 1 means this constructor always yields at least two bits, even for an enum
      // whose only value is 0.
      int last = 1;
      // Each value is unboxed to int, so the enum's underlying type has to be int; another
      // underlying type makes the cast throw InvalidCastException. Negative values never raise the
      // maximum.
      foreach (int val in Enum.GetValues(this.bitStringType)) {
        if (val > last) {
          last = val;
        }
      }
      // last is the highest bit index, so the count is one more. The minimum of 2 here keeps
      // initBitField's check for counts below 1 from firing.
      initBitField(last + 1);
    }

    /// <summary>
    /// Constructs a new LannonexBitString object with the specified bit count.
    /// </summary>
    /// <param name="bitCount">Number of bits in the new LannonexBitString object.</param>
    public LannonexBitString(int bitCount) {
      // A bitCount below 1 throws ArgumentOutOfRangeException from initBitField. No enum type is
      // set, so 'D' formatting falls back to 'G'.
      initBitField(bitCount);
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Returns a string description of the bit string.
    /// </summary>
    /// <returns>The string description.</returns>
    public override string ToString() {
      // No format means 'G': one true/false entry per bit.
      return ToString(null, null);
    }

    /// <summary>
    /// Formats the value of this LannonexBitString instance using the standard formatting for display purposes.
    /// </summary>
    /// <returns>The string representation.</returns>
    public override string FormatDisplayString() {
      // 'D' lists the names of set bits when an enum type is known; otherwise ToString turns it
      // into 'G'.
      return ToString("D", null);
    }

    /// <summary>
    /// Returns this instance as a ILannonexStatusFlagsBits interface.
    /// </summary>
    /// <returns>This instance as a ILannonexStatusFlagsBits interface.</returns>
    public ILannonexStatusFlagsBits AsStatusFlagsBits() {
      // No copy is made: writes through the returned view change this instance's bits. Reads past
      // BitCount give false and writes past it throw.
      return this;
    }

    /// <summary>
    /// Returns this instance as a ILannonexEventTransitionBits interface.
    /// </summary>
    /// <returns>This instance as a ILannonexEventTransitionBits interface.</returns>
    public ILannonexEventTransitionBits AsEventTransitionBits() {
      return this;
    }

    /// <summary>
    /// Returns this instance as a ILannonexLimitEnableBits interface.
    /// </summary>
    /// <returns>This instance as a ILannonexLimitEnableBits interface.</returns>
    public ILannonexLimitEnableBits AsLimitEnableBits() {
      return this;
    }

    /// <summary>
    /// Returns this instance as a ILannonexServicesBits interface.
    /// </summary>
    /// <returns>This instance as a ILannonexServicesBits interface.</returns>
    public ILannonexServicesBits AsServicesBits() {
      // The services view uses bits up to 48, so all of its setters only work on a string of at
      // least 49 bits.
      return this;
    }

    /// <summary>
    /// Returns this instance as a ILannonexDayOfWeekBits interface.
    /// </summary>
    /// <returns>This instance as a ILannonexDayOfWeekBits interface.</returns>
    public ILannonexDayOfWeekBits AsDayOfWeekBits() {
      return this;
    }

    /// <summary>
    /// Returns this instance as a ILannonexRangeFlagsBits interface.
    /// </summary>
    /// <returns>This instance as a ILannonexRangeFlagsBits interface.</returns>
    public ILannonexRangeFlagsBits AsRangeFlagsBits() {
      // Range flags use bits 0 to 2, matching RangeFlagsBitsCount.
      return this;
    }

    /// <summary>
    /// Returns this instance as a ILannonexLogStatusBits interface.
    /// </summary>
    /// <returns>This instance as a ILannonexLogStatusBits interface.</returns>
    public ILannonexLogStatusBits AsLogStatusBits() {
      return this;
    }

    /// <summary>
    /// Returns this instance as a ILannonexEventLogStatusBits interface.
    /// </summary>
    /// <returns>This instance as a ILannonexEventLogStatusBits interface.</returns>
    public ILannonexEventLogStatusBits AsEventLogStatusBits() {
      return this;
    }

    /// <summary>
    /// Returns this instance as a ILannonexObjectTypesSupported interface.
    /// </summary>
    /// <returns>This instance as a ILannonexObjectTypesSupported interface.</returns>
    public ILannonexObjectTypesSupported AsObjectTypesSupported() {
      // The object types view uses bits up to 56, so setting the higher types throws on a string
      // with fewer than 57 bits.
      return this;
    }

    /// <summary>
    /// Formats the value of the current LannonexBitString instance using the specified format.
    /// </summary>
    /// <param name="format">The format to use.</param>
    /// <param name="formatProvider">The provider to use to format the value.</param>
    /// <returns>The string representation.</returns>
    public string ToString(string format, IFormatProvider formatProvider) {
      // Null and empty formats both become 'G'.
      if (string.IsNullOrEmpty(format)) {
        format = "G";
      }

      // Format letters are matched without regard to case, so 'd' and 'D' behave the same.
      string upper = format.ToUpperInvariant();
      // 'D' needs the enum type to name bits; without it the call falls back to 'G' instead of
      // failing.
      if (upper == "D" && bitStringType == null) {
        upper = "G";
      }
      switch (upper) {
        // Produces a brace-wrapped list of display names for set bits only.
        case "D": {
            StringBuilder res = new StringBuilder();
            res.Append('{');
            // Bounded by the stored bit count, not the array length, so padding bits in the last
            // byte are never shown.
            for(int i = 0; i < BitCount; i++) {
              if(TestBit(i)) {
                // A length above 1 means at least one name already follows the opening brace, so
                // commas go only between entries. With bits 0 and 2 set, the result is
                // '{name0,name2}'; with no bits set, it is '{}'.
                if(res.Length > 1) {
                  res.Append(',');
                }
                // The bit index i is passed as the enum value for the name lookup, so the enum's
                // values are used as bit positions.
                res.Append(LannonexEnumerated.GetDisplayStringForType(bitStringType, i));
              }
            }
            res.Append('}');
            return res.ToString();
          }
        // Produces one entry per bit, set or clear.
        case "G": {
            StringBuilder res = new StringBuilder();
            res.Append('{');
            for(int i = 0; i < BitCount; i++) {
              // Every bit gets an entry, so a 3-bit string with only bit 1 set renders as three
              // comma-separated entries with the true text in the middle.
              if (i > 0) {
                res.Append(',');
              }
              if (TestBit(i)) {
                // Entry text is looked up in the basic text resource under the keys boolean_true
                // and boolean_false for every bit rather than being fixed in code.
                res.Append(LannonexTextManager.GetBasicTextResourceManager().GetString("boolean_true"));
              } else {
                res.Append(LannonexTextManager.GetBasicTextResourceManager().GetString("boolean_false"));
              }
            }
            res.Append('}');
            return res.ToString();
          }
        default:
          // Any other letter, such as 'X', throws FormatException with text built from the format
          // string as the caller passed it.
          throw new FormatException(getFormatExceptionText(format));
      }
    }
    #endregion

    #region Private utility methods
    private void initBitField(int bitCount) {
      // Zero or negative counts throw before bitCount or bitField are assigned.
      if (bitCount < 1) {
        throw new ArgumentOutOfRangeException("bitCount");
      }
      this.bitCount = bitCount;
      // The array length is the smallest byte count that holds bitCount bits.
      bitField = new byte[getBitFieldSize(bitCount)];
      for (int i = 0; i < bitField.Length; i++) {
        bitField[i] = 0;
      }
    }

    private static int getBitFieldSize(int bitCount) {
      // Ceiling of bitCount / 8 for counts of at least 1: 1 and 8 give 1 byte, 9 gives 2, 49 gives
      // 7, and 63 gives 8.
      return ((bitCount - 1) / 8 + 1);
    }
    #endregion

    #region LannonexDataType Members
    /// <summary>
    /// Gets the category this LannonexType belongs to.
    /// </summary>
    public override BasicTypes BasicType {
      // Reported as a primitive category.
      get { return BasicTypes.Primitive; }
    }

    /// <summary>
    /// Overridden in derived types, returns the BACnet application data type of the LannonexDataType.
    /// </summary>
    public override BACnetAppDataType AppDataType {
      // Identifies the value as the BACnet BitString application type.
      get { return BACnetAppDataType.BitString; }
    }
    #endregion

    #region IBitString Members
    /// <summary>
    /// Sets or clears all bits of the bit string.
    /// </summary>
    /// <param name="bitValue">true to set, false to clear the bit string</param>
    public void SetAllBits(bool bitValue) {
      // Goes bit by bit through SetBit up to bitCount, so padding bits past the count in the last
      // byte keep whatever they held.
      for (int n = 0; n < bitCount; n++) {
        SetBit(n, bitValue);
      }
    }

    /// <summary>
    /// Sets or clears the bit at a specified index.
    /// </summary>
    /// <param name="bitNr">Specifies the bit index in the range [0..BitCount).</param>
    /// <param name="bitValue">True to set, false to clear the bit.</param>
    public void SetBit(int bitNr, bool bitValue) {
      // An index equal to the count already throws, so valid indexes run from 0 to bitCount - 1.
      if (bitNr >= bitCount) {
        throw new ArgumentOutOfRangeException("bitNr");
      }
      else {
        // Example: bitNr 10 gives shift 2 and offset 1, so mask 0x04 is applied to byte 1.
        int nBitShift = bitNr % 8;
        int nArrayOffset = bitNr / 8;
        if (bitValue) {
          // OR-ing the mask sets only this bit and leaves the rest of the byte unchanged.
          bitField[nArrayOffset] |= (byte)(1 << nBitShift);
        }
        else {
          // The mask is complemented so that only this bit is cleared and the other seven bits of
          // the byte stay as they were.
          bitField[nArrayOffset] &= (byte)(~(1 << nBitShift));
        }
      }
    }

    /// <summary>
    /// Gets (reads) the bit at a specified index.
    /// </summary>
    /// <param name="bitNr">Specifies the bit index in the range [0..BitCount).</param>
    /// <returns>True if the bit is set, otherwise false.</returns>
    public bool TestBit(int bitNr) {
      // Unlike SetBit, an index at or past the count reads as false instead of throwing, so the
      // interface views and formatting can read a string shorter than their indexes need without
      // an exception.
      if (bitNr >= bitCount) {
        return false;
      }
      else {
        int nBitShift = bitNr % 8;
        int nArrayOffset = bitNr / 8;
        // Uses the same byte and mask as SetBit; any nonzero result after masking means the bit is
        // set.
        return ((bitField[nArrayOffset] & (1 << nBitShift)) != 0);
      }
    }

    /// <summary>
    /// Default accessor for convenient accessing of bit values.
    /// </summary>
    public bool this[int index] {
      // Reads follow TestBit, giving false past BitCount, while writes follow SetBit, throwing
      // past BitCount.
      get { return this.TestBit(index); }
      set { this.SetBit(index, value); }
    }
    #endregion

    #region Public properties
    /// <summary>
    /// Gets or sets the number of bits in the bit string.
    /// </summary>
    [XmlAttribute("bitCount")]
    public int BitCount {
      get {
        return bitCount;
      }
      set {
        // Only the count changes; bitField is not resized. The array must already hold at least
        // (value - 1) / 8 + 1 bytes before bits near the new count are set or tested.
        this.bitCount = value;
      }
    }

    /// <summary>
    /// Gets or sets the BACnet flag value.
    /// </summary>
    [XmlIgnore()]
    public ulong Flags {
      get {
        // A ulong holds only 64 bits, so the 63-bit object types string still fits, but anything
        // over 64 bits is refused.
        if (bitCount > 64) {
          throw new InvalidOperationException();
        }
        ulong flags = 0; ;
        for (int i = 0; i < bitCount; i++) {
          if (TestBit(i)) {
            // Bit i of the bit string becomes bit i of the number, so bits 0 and 2 set in a 3-bit
            // string give 5.
            flags |= 1ul << i;
          }
        }
        return flags;
      }
      set {
        // Writes exactly bitCount bits through SetBit. Value 5 on a 3-bit string sets bits 0 and 2
        // and clears bit 1, and any value bits at or above bitCount are dropped.
        for (int i = 0; i < bitCount; i++) {
          SetBit(i, ((value & (1ul << i)) != 0));
        }
      }
    }

    /// <summary>
    /// Gets or sets the bit field as byte array of at least the size specified by BitCount.
    /// </summary>
    [XmlArray("bitField")]
    public byte[] BitField {
      get {
        // Returns the stored array itself, so edits made through it change the bits directly.
        return bitField;
      }
      set {
        // A null array is refused, but any non-null length is accepted and bitCount is left
        // unchanged, so the caller has to keep the two consistent.
        if (value == null) {
          throw new ArgumentNullException("bitField");
        }
        // The passed array is stored as is, so later changes to it show up in this bit string.
        bitField = value;
      }
    }

    /// <summary>
    /// Gets or sets the full type name of the bit string type.
    /// </summary>
    [XmlAttribute("bitStrTypeName")]
    [System.Runtime.Serialization.DataMember(Order = 3, Name = "bitStrTypeName")]
    public string BitStringTypeName {
      get {
        // With no enum type, the serialized name is null.
        if (bitStringType == null) {
          return null;
        } else {
          // FullName carries no assembly part, so the setter has only the bare name to resolve.
          return bitStringType.FullName;
        }
      }
      set {
        if (value == null) {
          bitStringType = null;
        } else {
          // Type.GetType resolves a name without an assembly part only against the calling
          // assembly and the core library, and returns null when it cannot find the type. The enum
          // type then stays null and 'D' formatting falls back to 'G'.
          bitStringType = Type.GetType(value);
        }
      }
    }

    /// <summary>
    /// Gets or sets the bit string type.
    /// </summary>
    [XmlIgnore()]
    public Type BitStringType {
      get {
        return bitStringType;
      }
      set {
        // Setting the type afterwards does not change BitCount or the array; only formatting and
        // the serialized type name use it.
        bitStringType = value;
      }
    }
    #endregion

    #region ILannonexCloneable Members
    /// <summary>
    /// Returns a deep copy of this object.
    /// </summary>
    /// <returns>Deep copy of this object.</returns>
    public LannonexType CloneType() {
      // Exposes the typed Clone through the base LannonexType for the ILannonexCloneable contract.
      return Clone();
    }

    /// <summary>
    /// Returns a copy of this object.
    /// </summary>
    /// <returns>Copy of this object.</returns>
    public LannonexBitString Clone() {
      LannonexBitString bNew;
      // A typed copy is built from the enum, then takes the source's BitCount. The byte array
      // is then copied over it, so the copy's array length matches the source even if it differs
      // from the recomputed count.
      if(BitStringType != null) {
        bNew = new LannonexBitString(BitStringType);
      } else {
        // On an instance built with the parameterless constructor (count 0, no type), this
        // constructor call throws ArgumentOutOfRangeException before any bytes are copied.
        bNew = new LannonexBitString(BitCount);
      }
      // Array.Clone gives the copy its own byte array, so changing bits in the copy does not
      // affect this instance.
      bNew.bitField = (byte[])this.bitField.Clone();
      bNew.bitCount = this.bitCount;
      return bNew;
    }
    #endregion

    #region ILannonexStatusFlagsBits Members
    /// <summary>
    /// Status flags are fixed bits: InAlarm 0, Fault 1, Overridden 2 and OutOfService 3, matching
    /// the count of 4 that GetBitCount gives for StatusFlags. These members are reachable only
    /// through the interface, for example via AsStatusFlagsBits.
    /// </summary>
    bool ILannonexStatusFlagsBits.InAlarm {
      get {
        return TestBit(0);
      }
      set {
        SetBit(0, value);
      }
    }

    bool ILannonexStatusFlagsBits.Fault {
      get {
        return TestBit(1);
      }
      set {
        SetBit(1, value);
      }
    }

    bool ILannonexStatusFlagsBits.Overridden {
      get {
        return TestBit(2);
      }
      set {
        SetBit(2, value);
      }
    }

    bool ILannonexStatusFlagsBits.OutOfService {
      get {
        return TestBit(3);
      }
      set {
        SetBit(3, value);
      }
    }
    #endregion

    #region ILannonexEventTransitionBits Members
    /// <summary>
    /// Event transition bits are ToOffNormal 0, ToFault 1 and ToNormal 2, the three bits
    /// GetBitCount gives for EventEnable, AckRequired and AckedTransitions.
    /// </summary>
    bool ILannonexEventTransitionBits.ToOffNormal {
      get {
        return TestBit(0);
      }
      set {
        SetBit(0, value);
      }
    }

    bool ILannonexEventTransitionBits.ToFault {
      get {
        return TestBit(1);
      }
      set {
        SetBit(1, value);
      }
    }

    bool ILannonexEventTransitionBits.ToNormal {
      get {
        return TestBit(2);
      }
      set {
        SetBit(2, value);
      }
    }

    /// <summary>
    /// Converts the whole string at once through Flags, so the enum's numeric value equals that
    /// number. It throws when the string is longer than 64 bits.
    /// </summary>
    BACnetEventTransitions ILannonexEventTransitionBits.EventTransitions {
      get {
        return (BACnetEventTransitions)Flags;
      }
      set {
        // Goes through the Flags setter, so bits of the value at or above BitCount are dropped.
        Flags = (ulong)value;
      }
    }
    #endregion

    #region ILannonexLimitEnableBits Members
    /// <summary>
    /// The low limit is bit 0 and the high limit bit 1, the two bits GetBitCount gives for
    /// LimitEnable.
    /// </summary>
    bool ILannonexLimitEnableBits.LowLimitEnable {
      get {
        return TestBit(0);
      }
      set {
        SetBit(0, value);
      }
    }

    bool ILannonexLimitEnableBits.HighLimitEnable {
      get {
        return TestBit(1);
      }
      set {
        SetBit(1, value);
      }
    }
    #endregion

    #region ILannonexServicesBits Members
    /// <summary>
    /// Services supported use bits 0 to 48 in declaration order, 49 bits in all, as GetBitCount
    /// gives for ProtServicesSupported. On a shorter string, reading the higher services gives
    /// false and setting them throws.
    /// </summary>
    bool ILannonexServicesBits.IsAcknowledgeAlarmSupported {
      get {
        return TestBit(0);
      }
      set {
        SetBit(0, value);
      }
    }

    bool ILannonexServicesBits.IsConfCOVNotificationSupported {
      get {
        return TestBit(1);
      }
      set {
        SetBit(1, value);
      }
    }

    bool ILannonexServicesBits.IsConfEventNotificationSupported {
      get {
        return TestBit(2);
      }
      set {
        SetBit(2, value);
      }
    }

    bool ILannonexServicesBits.IsGetAlarmSummarySupported {
      get {
        return TestBit(3);
      }
      set {
        SetBit(3, value);
      }
    }

    bool ILannonexServicesBits.IsGetEnrollmentSummarySupported {
      get {
        return TestBit(4);
      }
      set {
        SetBit(4, value);
      }
    }

    bool ILannonexServicesBits.IsSubscribeCOVSupported {
      get {
        return TestBit(5);
      }
      set {
        SetBit(5, value);
      }
    }

    bool ILannonexServicesBits.IsAtomicReadFileSupported {
      get {
        return TestBit(6);
      }
      set {
        SetBit(6, value);
      }
    }

    bool ILannonexServicesBits.IsAtomicWriteFileSupported {
      get {
        return TestBit(7);
      }
      set {
        SetBit(7, value);
      }
    }

    bool ILannonexServicesBits.IsAddListElementSupported {
      get {
        return TestBit(8);
      }
      set {
        SetBit(8, value);
      }
    }

    bool ILannonexServicesBits.IsRemoveListElementSupported {
      get {
        return TestBit(9);
      }
      set {
        SetBit(9, value);
      }
    }

    bool ILannonexServicesBits.IsCreateObjectSupported {
      get {
        return TestBit(10);
      }
      set {
        SetBit(10, value);
      }
    }

    bool ILannonexServicesBits.IsDeleteObjectSupported {
      get {
        return TestBit(11);
      }
      set {
        SetBit(11, value);
      }
    }

    bool ILannonexServicesBits.IsReadPropertySupported {
      get {
        return TestBit(12);
      }
      set {
        SetBit(12, value);
      }
    }

    bool ILannonexServicesBits.IsReadPropertyConditionalSupported {
      get {
        return TestBit(13);
      }
      set {
        SetBit(13, value);
      }
    }

    bool ILannonexServicesBits.IsReadPropertyMultipleSupported {
      get {
        return TestBit(14);
      }
      set {
        SetBit(14, value);
      }
    }

    bool ILannonexServicesBits.IsWritePropertySupported {
      get {
        return TestBit(15);
      }
      set {
        SetBit(15, value);
      }
    }

    bool ILannonexServicesBits.IsWritePropertyMultipleSupported {
      get {
        return TestBit(16);
      }
      set {
        SetBit(16, value);
      }
    }

    bool ILannonexServicesBits.IsDeviceCommControlSupported {
      get {
        return TestBit(17);
      }
      set {
        SetBit(17, value);
      }
    }

    bool ILannonexServicesBits.IsConfPrivateTransferSupported {
      get {
        return TestBit(18);
      }
      set {
        SetBit(18, value);
      }
    }

    bool ILannonexServicesBits.IsConfTextMessageSupported {
      get {
        return TestBit(19);
      }
      set {
        SetBit(19, value);
      }
    }

    bool ILannonexServicesBits.IsReinitializeDeviceSupported {
      get {
        return TestBit(20);
      }
      set {
        SetBit(20, value);
      }
    }

    bool ILannonexServicesBits.IsVTOpenSupported {
      get {
        return TestBit(21);
      }
      set {
        SetBit(21, value);
      }
    }

    bool ILannonexServicesBits.IsVTCloseSupported {
      get {
        return TestBit(22);
      }
      set {
        SetBit(22, value);
      }
    }

    bool ILannonexServicesBits.IsVTDataSupported {
      get {
        return TestBit(23);
      }
      set {
        SetBit(23, value);
      }
    }

    bool ILannonexServicesBits.IsAuthenticateSupported {
      get {
        return TestBit(24);
      }
      set {
        SetBit(24, value);
      }
    }

    bool ILannonexServicesBits.IsRequestKeySupported {
      get {
        return TestBit(25);
      }
      set {
        SetBit(25, value);
      }
    }

    bool ILannonexServicesBits.IsIAmSupported {
      get {
        return TestBit(26);
      }
      set {
        SetBit(26, value);
      }
    }

    bool ILannonexServicesBits.IsIHaveSupported {
      get {
        return TestBit(27);
      }
      set {
        SetBit(27, value);
      }
    }

    bool ILannonexServicesBits.IsUnconfCOVNotificationSupported {
      get {
        return TestBit(28);
      }
      set {
        SetBit(28, value);
      }
    }

    bool ILannonexServicesBits.IsUnconfEventNotificationSupported {
      get {
        return TestBit(29);
      }
      set {
        SetBit(29, value);
      }
    }

    bool ILannonexServicesBits.IsUnconfPrivateTransferSupported {
      get {
        return TestBit(30);
      }
      set {
        SetBit(30, value);
      }
    }

    bool ILannonexServicesBits.IsUnconfTextMessageSupported {
      get {
        return TestBit(31);
      }
      set {
        SetBit(31, value);
      }
    }

    bool ILannonexServicesBits.IsTimeSynchronizationSupported {
      get {
        return TestBit(32);
      }
      set {
        SetBit(32, value);
      }
    }

    bool ILannonexServicesBits.IsWhoHasSupported {
      get {
        return TestBit(33);
      }
      set {
        SetBit(33, value);
      }
    }

    bool ILannonexServicesBits.IsWhoIsSupported {
      get {
        return TestBit(34);
      }
      set {
        SetBit(34, value);
      }
    }

    bool ILannonexServicesBits.IsReadRangeSupported {
      get {
        return TestBit(35);
      }
      set {
        SetBit(35, value);
      }
    }

    bool ILannonexServicesBits.IsUTCTimeSynchronizationSupported {
      get {
        return TestBit(36);
      }
      set {
        SetBit(36, value);
      }
    }

    bool ILannonexServicesBits.IsLifeSafetyOperationSupported {
      get {
        return TestBit(37);
      }
      set {
        SetBit(37, value);
      }
    }

    bool ILannonexServicesBits.IsSubscribeCOVPropertySupported {
      get {
        return TestBit(38);
      }
      set {
        SetBit(38, value);
      }
    }

    bool ILannonexServicesBits.IsGetEventInformationSupported {
      get {
        return TestBit(39);
      }
      set {
        SetBit(39, value);
      }
    }

    bool ILannonexServicesBits.IsWriteGroupSupported {
      get {
        return TestBit(40);
      }
      set {
        SetBit(40, value);
      }
    }

    bool ILannonexServicesBits.IsSubscribeCOVPropertyMultipleSupported {
      get {
        return TestBit(41);
      }
      set {
        SetBit(41, value);
      }
    }

    bool ILannonexServicesBits.IsConfCOVNotificationMultipleSupported {
      get {
        return TestBit(42);
      }
      set {
        SetBit(42, value);
      }
    }

    bool ILannonexServicesBits.IsUnconfCOVNotificationMultipleSupported {
      get {
        return TestBit(43);
      }
      set {
        SetBit(43, value);
      }
    }

    bool ILannonexServicesBits.IsConfAuditNotificationSupported {
      get {
        return TestBit(44);
      }
      set {
        SetBit(44, value);
      }
    }

    bool ILannonexServicesBits.IsAuditLogQuerySupported {
      get {
        return TestBit(45);
      }
      set {
        SetBit(45, value);
      }
    }

    bool ILannonexServicesBits.IsUnconfAuditNotificationSupported {
      get {
        return TestBit(46);
      }
      set {
        SetBit(46, value);
      }
    }

    bool ILannonexServicesBits.IsWhoAmISupported {
      get {
        return TestBit(47);
      }
      set {
        SetBit(47, value);
      }
    }

    bool ILannonexServicesBits.IsYouAreSupported {
      get {
        return TestBit(48);
      }
      set {
        SetBit(48, value);
      }
    }
    #endregion

    #region ILannonexDayOfWeekBits Members
    /// <summary>
    /// The days map Monday 0 through Sunday 6, so seven bits cover the week.
    /// </summary>
    bool ILannonexDayOfWeekBits.IsMonday {
      get {
        return TestBit(0);
      }
      set {
        SetBit(0, value);
      }
    }

    bool ILannonexDayOfWeekBits.IsTuesday {
      get {
        return TestBit(1);
      }
      set {
        SetBit(1, value);
      }
    }

    bool ILannonexDayOfWeekBits.IsWednesday {
      get {
        return TestBit(2);
      }
      set {
        SetBit(2, value);
      }
    }

    bool ILannonexDayOfWeekBits.IsThursday {
      get {
        return TestBit(3);
      }
      set {
        SetBit(3, value);
      }
    }

    bool ILannonexDayOfWeekBits.IsFriday {
      get {
        return TestBit(4);
      }
      set {
        SetBit(4, value);
      }
    }

    bool ILannonexDayOfWeekBits.IsSaturday {
      get {
        return TestBit(5);
      }
      set {
        SetBit(5, value);
      }
    }

    bool ILannonexDayOfWeekBits.IsSunday {
      get {
        return TestBit(6);
      }
      set {
        SetBit(6, value);
      }
    }

    /// <summary>
    /// Like EventTransitions, goes through Flags: Monday alone is 1, and Monday plus Wednesday is
    /// 5.
    /// </summary>
    BACnetDayOfWeek ILannonexDayOfWeekBits.DaysOfWeek {
      get {
        return (BACnetDayOfWeek)Flags;
      }
      set {
        Flags = (ulong)value;
      }
    }

    #endregion

    #region ILannonexRangeFlagsBits Members
    /// <summary>
    /// Bits 0 to 2, three in all, equal to RangeFlagsBitsCount.
    /// </summary>
    bool ILannonexRangeFlagsBits.FirstItem {
      get {
        return TestBit(0);
      }
      set {
        SetBit(0, value);
      }
    }

    bool ILannonexRangeFlagsBits.LastItem {
      get {
        return TestBit(1);
      }
      set {
        SetBit(1, value);
      }
    }

    bool ILannonexRangeFlagsBits.MoreItems {
      get {
        return TestBit(2);
      }
      set {
        SetBit(2, value);
      }
    }
    #endregion

    #region ILannonexLogStatusBits Members
    /// <summary>
    /// Log status uses LogDisabled 0, BufferPurged 1 and LogInterrupted 2.
    /// </summary>
    bool ILannonexLogStatusBits.LogDisabled {
      get {
        return TestBit(0);
      }
      set {
        SetBit(0, value);
      }
    }

    bool ILannonexLogStatusBits.BufferPurged {
      get {
        return TestBit(1);
      }
      set {
        SetBit(1, value);
      }
    }

    bool ILannonexLogStatusBits.LogInterrupted {
      get {
        return TestBit(2);
      }
      set {
        SetBit(2, value);
      }
    }
    #endregion

    #region ILannonexEventLogStatusBits Members

    /// <summary>
    /// Uses the same three bit positions as ILannonexLogStatusBits, so an instance seen through
    /// either interface reads and writes the same bits.
    /// </summary>
    bool ILannonexEventLogStatusBits.LogDisabled {
      get {
        return TestBit(0);
      }
      set {
        SetBit(0, value);
      }
    }

    bool ILannonexEventLogStatusBits.BufferPurged {
      get {
        return TestBit(1);
      }
      set {
        SetBit(1, value);
      }
    }

    bool ILannonexEventLogStatusBits.LogInterrupted {
      get {
        return TestBit(2);
      }
      set {
        SetBit(2, value);
      }
    }
    #endregion

    #region ILannonexObjectTypesSupported Members

    /// <summary>
    /// Object type bits are not in declaration order: each property names its own index, from 0 for
    /// analog input up to 56 for network port, within the 63 bits GetBitCount gives for
    /// ProtObjTypesSupported. Accumulator, listed first, is bit 23.
    /// </summary>
    bool ILannonexObjectTypesSupported.IsAccumulator {
      get {
        return TestBit(23);
      }
      set {
        SetBit(23, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsAnalogInput {
      get {
        return TestBit(0);
      }
      set {
        SetBit(0, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsAnalogOutput {
      get {
        return TestBit(1);
      }
      set {
        SetBit(1, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsAnalogValue {
      get {
        return TestBit(2);
      }
      set {
        SetBit(2, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsAveraging {
      get {
        return TestBit(18);
      }
      set {
        SetBit(18, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsBinaryInput {
      get {
        return TestBit(3);
      }
      set {
        SetBit(3, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsBinaryOutput {
      get {
        return TestBit(4);
      }
      set {
        SetBit(4, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsBinaryValue {
      get {
        return TestBit(5);
      }
      set {
        SetBit(5, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsCalendar {
      get {
        return TestBit(6);
      }
      set {
        SetBit(6, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsCommand {
      get {
        return TestBit(7);
      }
      set {
        SetBit(7, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsDevice {
      get {
        return TestBit(8);
      }
      set {
        SetBit(8, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsEventEnrollment {
      get {
        return TestBit(9);
      }
      set {
        SetBit(9, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsFile {
      get {
        return TestBit(10);
      }
      set {
        SetBit(10, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsGroup {
      get {
        return TestBit(11);
      }
      set {
        SetBit(11, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsLifeSafetyPoint {
      get {
        return TestBit(21);
      }
      set {
        SetBit(21, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsLifeSafetyZone {
      get {
        return TestBit(22);
      }
      set {
        SetBit(22, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsLoop {
      get {
        return TestBit(12);
      }
      set {
        SetBit(12, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsMultistateInput {
      get {
        return TestBit(13);
      }
      set {
        SetBit(13, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsMultistateOutput {
      get {
        return TestBit(14);
      }
      set {
        SetBit(14, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsMultistateValue {
      get {
        return TestBit(19);
      }
      set {
        SetBit(19, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsNotificationClass {
      get {
        return TestBit(15);
      }
      set {
        SetBit(15, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsProgram {
      get {
        return TestBit(16);
      }
      set {
        SetBit(16, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsPulseConverter {
      get {
        return TestBit(24);
      }
      set {
        SetBit(24, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsSchedule {
      get {
        return TestBit(17);
      }
      set {
        SetBit(17, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsTrendlog {
      get {
        return TestBit(20);
      }
      set {
        SetBit(20, value);
      }
    }

    /// <summary>
    /// The indexes here leave gaps. Bits such as 28, 30 to 38, 41 and 43 have no property in this
    /// view and are reachable only through SetBit, TestBit or the indexer.
    /// </summary>
    bool ILannonexObjectTypesSupported.IsStructuredView {
      get {
        return TestBit(29);
      }
      set {
        SetBit(29, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsLargeAnalogValue {
      get {
        return TestBit(46);
      }
      set {
        SetBit(46, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsIntegerValue {
      get {
        return TestBit(45);
      }
      set {
        SetBit(45, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsPositiveIntegerValue {
      get {
        return TestBit(48);
      }
      set {
        SetBit(48, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsBitStringValue {
      get {
        return TestBit(39);
      }
      set {
        SetBit(39, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsOctetStringValue {
      get {
        return TestBit(47);
      }
      set {
        SetBit(47, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsCharacterStringValue {
      get {
        return TestBit(40);
      }
      set {
        SetBit(40, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsTimeValue {
      get {
        return TestBit(50);
      }
      set {
        SetBit(50, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsDateValue {
      get {
        return TestBit(42);
      }
      set {
        SetBit(42, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsDateTimeValue {
      get {
        return TestBit(44);
      }
      set {
        SetBit(44, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsEventlog {
      get {
        return TestBit(25);
      }
      set {
        SetBit(25, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsTrendlogMultiple {
      get {
        return TestBit(27);
      }
      set {
        SetBit(27, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsLightingOutput {
      get {
        return TestBit(54);
      }
      set {
        SetBit(54, value);
      }
    }

    bool ILannonexObjectTypesSupported.IsGlobalGroup {
      get {
        return TestBit(26);
      }
      set {
        SetBit(26, value);
      }
    }

    /// <summary>
    /// Bit 56 is the highest index any property in this view uses, so a string needs at least 57
    /// bits for this setter to work.
    /// </summary>
    bool ILannonexObjectTypesSupported.IsNetworkPort {
      get {
        return TestBit(56);
      }
      set {
        SetBit(56, value);
      }
    }
    #endregion

    #region Static utility methods
    /// <summary>
    /// Returns number of bits expected for a bit string property. May return null, if unknown.
    /// </summary>
    /// <param name="propId">The property ID.</param>
    /// <returns>The bit count or null, if unknown for the given property.</returns>
    public static int? GetBitCount(BACnetPropertyID propId) {
      // Stays null for every property not listed, so the caller has to get the length elsewhere.
      int? count = null;
      switch(propId) {
        case BACnetPropertyID.StatusFlags:
        case BACnetPropertyID.MemberStatusFlags:
          // Four bits, matching the four ILannonexStatusFlagsBits members.
          count = 4;
          break;
        case BACnetPropertyID.AckRequired:
        case BACnetPropertyID.EventEnable:
        case BACnetPropertyID.AckedTransitions:
          // Three bits, matching the ToOffNormal, ToFault and ToNormal positions.
          count = 3;
          break;
        case BACnetPropertyID.LimitEnable:
          count = 2;
          break;
        case BACnetPropertyID.ProtServicesSupported:
          // 49 bits covers indexes 0 to 48, the highest being IsYouAreSupported.
          count = 49;
          break;
        case BACnetPropertyID.ProtObjTypesSupported:
          // 63 bits is more than the highest index, 56, used by ILannonexObjectTypesSupported, and
          // still fits in Flags, which allows up to 64.
          count = 63;
          break;
      }
      return count;
    }
    #endregion
  }
}
