/*
 * Wraps a native priority-array entry, a 40-byte structure reached through the base class's
 * DataPtr, and converts its tagged value to and from LannonexPriorityValue. Every value property
 * reads or writes the native structure directly through a bacaccess.dll export, so no value is
 * kept on the managed side. Values come in through InitFrom or the pointer-and-value constructor,
 * which pick a typed setter by the incoming Tag. Values go out through ToLannonexPriorityValue,
 * which asks the native side for its Tag and calls the matching getter. Strings, dates, times and
 * bit strings pass through short-lived BACnet wrapper objects that exchange native pointers.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
   /// <summary>
   /// Instances either get a buffer sized by StructSize or wrap a pointer supplied by the caller.
   /// The constructors differ in whether they initialise, fill or copy that memory before it is
   /// used.
   /// </summary>
   public sealed class BACnetPriArrayItem : BACnetData
   {
      /// <summary>
      /// Produces an initialised entry with no value set; Init throws BACnetAccessException if the
      /// native initialisation returns false.
      /// </summary>
      public BACnetPriArrayItem()
      : base(BACnetPriArrayItem.StructSize, BACnetData.Flags.Nothing)
      {
         Init();
      }

      /// <summary>
      /// Builds an entry holding pai's value; InitFrom runs Init first, so the typed setter works
      /// on freshly initialised memory.
      /// </summary>
      public BACnetPriArrayItem(LannonexPriorityValue pai)
      : base(BACnetPriArrayItem.StructSize, BACnetData.Flags.Nothing)
      {
         InitFrom(pai);
      }

      /// <summary>
      /// Wraps an existing native entry as it is, without initialising it. Reads reflect whatever
      /// the memory at the pointer already holds, and writes change it in place.
      /// </summary>
      public BACnetPriArrayItem(IntPtr priorityArrayItemPtr)
      : base(priorityArrayItemPtr, BACnetData.Flags.Nothing)
      {
      }

      /// <summary>
      /// Copies srcItem into this instance's own buffer with the native copy routine; a false
      /// result throws BACnetAccessException.
      /// </summary>
      public BACnetPriArrayItem(BACnetPriArrayItem srcItem)
      : base(BACnetPriArrayItem.StructSize, BACnetData.Flags.Nothing)
      {
         CopyFrom(srcItem);
      }

      /// <summary>
      /// Writes pai's value into an existing native entry. Unlike InitFrom, it does not call Init
      /// first, so the typed setter goes straight onto the memory at the pointer.
      /// </summary>
      public BACnetPriArrayItem(IntPtr priorityArrayItemPtr, LannonexPriorityValue pai)
      : base(priorityArrayItemPtr, BACnetData.Flags.Nothing)
      {
         // The switch here must list the same tags as InitFrom and ToLannonexPriorityValue. A tag added
         // to one of them but not the others gives values that convert one way only.
         switch (pai.Tag)
         {
            case BACnetDataType.Unsigned:
               UnsignedValue = pai.UnsignedValue;
               break;

            case BACnetDataType.Enumerated:
               EnumValue = pai.EnumValue;
               break;

            case BACnetDataType.Float:
               RealValue = pai.RealValue;
               break;

            // A Null tag carries no payload, so the entry is marked null instead of being given a
            // value.
            case BACnetDataType.Null:
               SetNull();
               break;

            case BACnetDataType.Signed:
               IntegerValue = pai.IntegerValue;
               break;

            case BACnetDataType.Double:
               DoubleValue = pai.DoubleValue;
               break;

            case BACnetDataType.CharString:
               CharStringValue = pai.CharStringValue;
               break;

            case BACnetDataType.OctetString:
               OctetStringValue = pai.OctetStringValue;
               break;

            case BACnetDataType.BitString:
               BitStringValue = pai.BitStringValue;
               break;

            case BACnetDataType.Time:
               TimeValue = pai.TimeValue;
               break;

            case BACnetDataType.Date:
               DateValue = pai.DateValue;
               break;

            case BACnetDataType.DateTime:
               DateTimeValue = pai.DateTimeValue;
               break;

            // An unlisted tag throws ArgumentException before any setter has touched the memory.
            default:
               throw new ArgumentException();
         }
      }

      /// <summary>
      /// Runs Init on the native entry and then stores pai's value through the setter that matches
      /// pai.Tag. Because Init runs first, an entry that held, for example, a CharString starts
      /// from its initialised state before the new value of any listed type is written.
      /// </summary>
      public void InitFrom(LannonexPriorityValue pai)
      {
         Init();

         switch (pai.Tag)
         {
            case BACnetDataType.Unsigned:
               UnsignedValue = pai.UnsignedValue;
               break;

            case BACnetDataType.Enumerated:
               EnumValue = pai.EnumValue;
               break;

            // Float goes through RealValue, which narrows the value to a 32-bit float on the
            // native side.
            case BACnetDataType.Float:
               RealValue = pai.RealValue;
               break;

            case BACnetDataType.Null:
               SetNull();
               break;

            case BACnetDataType.Signed:
               IntegerValue = pai.IntegerValue;
               break;

            case BACnetDataType.Double:
               DoubleValue = pai.DoubleValue;
               break;

            case BACnetDataType.CharString:
               CharStringValue = pai.CharStringValue;
               break;

            case BACnetDataType.OctetString:
               OctetStringValue = pai.OctetStringValue;
               break;

            case BACnetDataType.BitString:
               BitStringValue = pai.BitStringValue;
               break;

            case BACnetDataType.Time:
               TimeValue = pai.TimeValue;
               break;

            case BACnetDataType.Date:
               DateValue = pai.DateValue;
               break;

            case BACnetDataType.DateTime:
               DateTimeValue = pai.DateTimeValue;
               break;

            // When this throws, Init has already run, so the entry is left initialised with no
            // value instead of keeping its previous contents.
            default:
               throw new ArgumentException();
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetInitPriArrayItem", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetInitPriArrayItem(IntPtr pPriArrayItem);

      /// <summary>
      /// Runs the native initialiser on this instance's memory and turns a false result into
      /// BACnetAccessException. The default constructor and InitFrom both depend on it.
      /// </summary>
      public void Init()
      {
         if (!BACnetInitPriArrayItem(DataPtr))
         {
            throw new BACnetAccessException();
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetCopyPriArrayItem", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetCopyPriArrayItem(IntPtr pDest, IntPtr pSrc);

      /// <summary>
      /// Reads the native Tag and builds a LannonexPriorityValue from the getter for that type, so
      /// the result's type follows the native tag. Float and Double reach different constructor
      /// overloads, because RealValue yields a plain double and DoubleValue yields a
      /// LannonexDouble. Any tag the switch does not list throws ArgumentException.
      /// </summary>
      public LannonexPriorityValue ToLannonexPriorityValue()
      {
         switch (Tag)
         {
            case BACnetDataType.Enumerated:
               return new LannonexPriorityValue(EnumValue);

            case BACnetDataType.Unsigned:
               return new LannonexPriorityValue(UnsignedValue);

            case BACnetDataType.Float:
               return new LannonexPriorityValue(RealValue);

            // A null entry is represented by the parameterless LannonexPriorityValue.
            case BACnetDataType.Null:
               return new LannonexPriorityValue();

            case BACnetDataType.Signed:
               return new LannonexPriorityValue(IntegerValue);

            case BACnetDataType.Double:
               return new LannonexPriorityValue(DoubleValue);

            case BACnetDataType.CharString:
               return new LannonexPriorityValue(CharStringValue);

            case BACnetDataType.OctetString:
               return new LannonexPriorityValue(OctetStringValue);

            case BACnetDataType.BitString:
               return new LannonexPriorityValue(BitStringValue);

            case BACnetDataType.Time:
               return new LannonexPriorityValue(TimeValue);

            case BACnetDataType.Date:
               return new LannonexPriorityValue(DateValue);

            case BACnetDataType.DateTime:
               return new LannonexPriorityValue(DateTimeValue);

            default:
               throw new ArgumentException();
         }
      }

      /// <summary>
      /// Copies the native entry at pSrc into this instance's memory; a false result from the
      /// native copy becomes BACnetAccessException.
      /// </summary>
      private void CopyFrom(IntPtr pSrc)
      {
         if (!BACnetCopyPriArrayItem(DataPtr, pSrc))
         {
            throw new BACnetAccessException();
         }
      }

      /// <summary>
      /// Copies from another wrapper by its DataPtr. A null src throws NullReferenceException when
      /// DataPtr is read.
      /// </summary>
      public void CopyFrom(BACnetPriArrayItem src)
      {
         CopyFrom(src.DataPtr);
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemNull", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemNull(IntPtr pPriArrayItem);

      /// <summary>
      /// Marks the native entry as holding no value. InitFrom and the pointer-and-value constructor
      /// use this form for the Null tag.
      /// </summary>
      public void SetNull()
      {
         BACnetSetPriArrayItemNull(DataPtr);
      }

      /// <summary>
      /// Identifies this wrapper to the base class as a priority-array entry, whatever the tag of
      /// the value it holds.
      /// </summary>
      public override BACnetDataType DataType
      {
         get
         {
            return BACnetDataType.PriArrayItem;
         }
      }

      /// <summary>
      /// Reports StructSize, the same byte count that the size-taking constructors pass to the
      /// base.
      /// </summary>
      public override int DataSize
      {
         get
         {
            return BACnetPriArrayItem.StructSize;
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemValuePtr", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.SysInt)]
      private static extern IntPtr BACnetGetPriArrayItemValuePtr(IntPtr pPriArrayItem);

      /// <summary>
      /// Address of the value part inside the native entry, looked up again by a native call on
      /// every read.
      /// </summary>
      private IntPtr ValuePtr
      {
         get
         {
            return BACnetGetPriArrayItemValuePtr(DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemTag", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern BACnetDataType BACnetGetPriArrayItemTag(IntPtr pPriArrayItem);

      /// <summary>
      /// Type of the value currently held, read from the native entry on every access.
      /// ToLannonexPriorityValue relies on it to decide which getter to call.
      /// </summary>
      public BACnetDataType Tag
      {
         get
         {
            return BACnetGetPriArrayItemTag(DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetIsPriArrayItemNull", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetIsPriArrayItemNull(IntPtr pPriArrayItem);

      /// <summary>
      /// Asks the native side on each access whether the entry holds no value.
      /// </summary>
      public bool IsNull
      {
         get
         {
            return BACnetIsPriArrayItemNull(DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemEnum", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemEnum(IntPtr pPriArrayItem, int enumValue);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemEnum", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern int BACnetGetPriArrayItemEnum(IntPtr pPriArrayItem);

      /// <summary>
      /// Enumerated value passed as a 32-bit int in both directions, read from and written to the
      /// native entry on each access.
      /// </summary>
      public int EnumValue
      {
         get
         {
            return BACnetGetPriArrayItemEnum(DataPtr);
         }
         set
         {
            BACnetSetPriArrayItemEnum(DataPtr, value);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemReal", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemReal(IntPtr pPriArrayItem,
         float realValue);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemReal", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern float BACnetGetPriArrayItemReal(IntPtr pPriArrayItem);

      /// <summary>
      /// Exposed as double but stored natively as a 32-bit float, because the setter casts with
      /// (float). Setting 0.1 and reading it back gives 0.100000001490116. Doubles beyond float
      /// range become infinity.
      /// </summary>
      public double RealValue
      {
         get
         {
            return BACnetGetPriArrayItemReal(DataPtr);
         }
         set
         {
            BACnetSetPriArrayItemReal(DataPtr, (float)value);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemDouble", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemDouble(IntPtr pPriArrayItem,
         double doubleValue);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemDouble", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern double BACnetGetPriArrayItemDouble(IntPtr pPriArrayItem);

      /// <summary>
      /// Full 64-bit double, wrapped in LannonexDouble on the way out and unwrapped through Value
      /// on the way in. Unlike RealValue, no narrowing happens here.
      /// </summary>
      public LannonexDouble DoubleValue
      {
         get
         {
            return new LannonexDouble(BACnetGetPriArrayItemDouble(DataPtr));
         }
         set
         {
            BACnetSetPriArrayItemDouble(DataPtr, value.Value);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemUnsigned", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemUnsigned(IntPtr pPriArrayItem,
         uint unsignedValue);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemUnsigned", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern uint BACnetGetPriArrayItemUnsigned(IntPtr pPriArrayItem);

      /// <summary>
      /// Unsigned 32-bit value passed straight through to and from the native entry.
      /// </summary>
      public uint UnsignedValue
      {
         get
         {
            return BACnetGetPriArrayItemUnsigned(DataPtr);
         }
         set
         {
            BACnetSetPriArrayItemUnsigned(DataPtr, value);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemSigned", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemSigned(IntPtr pPriArrayItem,
         int signedValue);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemSigned", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern int BACnetGetPriArrayItemSigned(IntPtr pPriArrayItem);

      /// <summary>
      /// Signed 32-bit value carried in LannonexInteger: the getter wraps the native int, and the
      /// setter passes value.Value.
      /// </summary>
      public LannonexInteger IntegerValue
      {
         get
         {
            return new LannonexInteger(BACnetGetPriArrayItemSigned(DataPtr));
         }
         set
         {
            BACnetSetPriArrayItemSigned(DataPtr, value.Value);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemBoolean", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemBoolean(IntPtr pPriArrayItem,
         byte booleanValue);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemBoolean", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern byte BACnetGetPriArrayItemBoolean(IntPtr pPriArrayItem);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemBitString", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemBitString(IntPtr pPriArrayItem,
         IntPtr bitStringValuePtr);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemBitString", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern IntPtr BACnetGetPriArrayItemBitString(IntPtr pPriArrayItem);

      /// <summary>
      /// Bit string moved through a BACnetBitString wrapper. The getter wraps the native pointer
      /// the entry returns and converts it. The setter builds a new wrapper from value and hands
      /// that wrapper's DataPtr to the native setter.
      /// </summary>
      public LannonexBitString BitStringValue
      {
         get
         {
            return new BACnetBitString(BACnetGetPriArrayItemBitString(DataPtr)).
               ToLannonexBitString();
         }
         set
         {
            BACnetSetPriArrayItemBitString(DataPtr, (new BACnetBitString(value)).DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemCharString", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemCharString(IntPtr pPriArrayItem,
         IntPtr charStringValuePtr);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemCharString", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern IntPtr BACnetGetPriArrayItemCharString(IntPtr pPriArrayItem);

      /// <summary>
      /// Character string moved through BACnetString. The setter passes only value.Value and fixes
      /// the encoding to CHARACTER_ANSI_X34.
      /// </summary>
      public LannonexCharString CharStringValue
      {
         get
         {
            BACnetString s = new BACnetString(BACnetGetPriArrayItemCharString(DataPtr));
            return s.ToLannonexCharString();
         }
         set
         {
            BACnetSetPriArrayItemCharString(DataPtr,
               new BACnetString(value.Value, BACnetStringType.CHARACTER_ANSI_X34).DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemOctetString", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemOctetString(IntPtr pPriArrayItem,
         IntPtr octetStringValuePtr);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemOctetString", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern IntPtr BACnetGetPriArrayItemOctetString(IntPtr pPriArrayItem);

      /// <summary>
      /// Octet string moved through BACnetOctetString, following the same wrap-and-convert pattern
      /// as BitStringValue.
      /// </summary>
      public LannonexOctetString OctetStringValue
      {
         get
         {
            return new BACnetOctetString(BACnetGetPriArrayItemOctetString(DataPtr)).
               ToLannonexOctetString();
         }
         set
         {
            BACnetSetPriArrayItemOctetString(DataPtr, (new BACnetOctetString(value)).DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemDate", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemDate(IntPtr pPriArrayItem,
         IntPtr dateValuePtr);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemDate", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern IntPtr BACnetGetPriArrayItemDate(IntPtr pPriArrayItem);

      /// <summary>
      /// Date moved through the BACnetDate wrapper in BACnet.Access.DateTime. The getter converts
      /// the native date to LannonexDate, and the setter passes a new wrapper's DataPtr.
      /// </summary>
      public LannonexDate DateValue
      {
         get
         {
            return new BACnet.Access.DateTime.BACnetDate(BACnetGetPriArrayItemDate(DataPtr)).
               ToLannonexDate();
         }
         set
         {
            BACnetSetPriArrayItemDate(DataPtr, new BACnet.Access.DateTime.BACnetDate(value).DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemDateTime", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemDateTime(IntPtr pPriArrayItem,
         IntPtr dateTimeValuePtr);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemDateTime", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern IntPtr BACnetGetPriArrayItemDateTime(IntPtr pPriArrayItem);

      /// <summary>
      /// Combined date and time moved through BACnetDateTime, built the same way as DateValue.
      /// </summary>
      public LannonexDateTime DateTimeValue
      {
         get
         {
            return new BACnet.Access.DateTime.BACnetDateTime(BACnetGetPriArrayItemDateTime(DataPtr)).
               ToLannonexDateTime();
         }
         set
         {
            BACnetSetPriArrayItemDateTime(DataPtr,
               new BACnet.Access.DateTime.BACnetDateTime(value).DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPriArrayItemTime", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPriArrayItemTime(IntPtr pPriArrayItem,
         IntPtr timeValuePtr);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPriArrayItemTime", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern IntPtr BACnetGetPriArrayItemTime(IntPtr pPriArrayItem);

      /// <summary>
      /// Time of day moved through BACnetTime, using the same wrap-and-convert pattern.
      /// </summary>
      public LannonexTime TimeValue
      {
         get
         {
            return new BACnet.Access.DateTime.BACnetTime(BACnetGetPriArrayItemTime(DataPtr)).
               ToLannonexTime();
         }
         set
         {
            BACnetSetPriArrayItemTime(DataPtr,
               new BACnet.Access.DateTime.BACnetTime(value).DataPtr);
         }
      }

      /// <summary>
      /// Byte size that the size-taking constructors pass to the base and that DataSize reports. It
      /// has to match the layout the native functions read and write.
      /// </summary>
      public const int StructSize = 40;
   }
}
