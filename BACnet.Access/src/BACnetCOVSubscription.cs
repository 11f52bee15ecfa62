/*
 * Wraps a native COV subscription record, held through the BACnetData base, and exposes its fields
 * as properties that call into bacaccess.dll on every read and write. An instance is either given
 * fresh native storage and filled by Init, or wrapped around an existing pointer. Scalar fields
 * are never cached, so each read returns the current native state. The nested recipient and
 * monitored-property wrappers are reused between calls. Init and the setters turn a false native
 * result into BACnetAccessException, and conversion to the managed data object copies the
 * increment only when it is present and not NaN.
 */
namespace BACnet.Access
{
   using System;
   using System.Runtime.InteropServices;
   using System.Runtime.CompilerServices;

   using BACnet.Types;
   using BACnet.Access.DateTime;
   using BACnet.Access.ServiceInfo;

   public sealed class BACnetCOVSubscription : BACnetData
   {
      /// <summary>
      /// Byte count handed to the base when new native storage is requested, and also reported by
      /// DataSize.
      /// </summary>
      public const int StructSize = 58;

      /// <summary>
      /// Wrapper objects created on first access and re-pointed on later accesses, so repeated
      /// reads don't allocate new wrappers.
      /// </summary>
      private BACnetRecipientProcess recipient;
      private BACnetObjPropReference monitoredProp;

      /// <summary>
      /// Native entry points; bool results are marshalled as one byte, and the initialiser and
      /// setters report failure by returning false.
      /// </summary>
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetInitCOVSubs(IntPtr subscriptionPtr, IntPtr recipientPtr,
                                                   IntPtr monitoredPropPtr, [MarshalAs(UnmanagedType.U1)] bool confirmed, System.UInt32 remainingSecs);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.SysInt)]
      private static extern IntPtr BACnetGetCOVSubsRecipientPtr(IntPtr subscriptionPtr);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetCopyCOVSubsRecipient(IntPtr subscriptionPtr, IntPtr recipientPtr);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.SysInt)]
      private static extern IntPtr BACnetGetCOVSubsMonitoredPropPtr(IntPtr subscriptionPtr);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetCopyCOVSubsMonitoredProp(IntPtr subscriptionPtr, IntPtr monitoredPropPtr);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetGetCOVSubsConfFlag(IntPtr subscriptionPtr);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetCOVSubsConfFlag(IntPtr subscriptionPtr, [MarshalAs(UnmanagedType.U1)] bool confirmed);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      private static extern System.UInt32 BACnetGetCOVSubsTimeRemaining(IntPtr subscriptionPtr);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetCOVSubsTimeRemaining(IntPtr subscriptionPtr, System.UInt32 remainingSecs);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetIsCOVSubsIncrementPresent(IntPtr subscriptionPtr);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      private static extern Double BACnetGetCOVSubsIncrement(IntPtr subscriptionPtr);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetCOVSubsIncrement(IntPtr subscriptionPtr, float increment);
      [DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetCopyCOVSubs(IntPtr subscriptionPtr, IntPtr srcSubscription);

      /// <summary>
      /// Requests StructSize bytes from the base; no subscription fields are set here, so call Init
      /// or the setters before reading values.
      /// </summary>
      public BACnetCOVSubscription() : base(StructSize, Flags.Nothing)
      {
      }

      /// <summary>
      /// Wraps an existing native subscription at the given address instead of requesting new
      /// storage.
      /// </summary>
      public BACnetCOVSubscription(IntPtr subscriptionPtr) : base(subscriptionPtr, Flags.Nothing)
      {
      }

      /// <summary>
      /// Requests storage and fills it in one step; a BACnetAccessException from Init propagates
      /// out of the constructor.
      /// </summary>
      public BACnetCOVSubscription(BACnetRecipientProcess recipient, BACnetObjPropReference monitoredProp, bool confirmed, uint remainingSecs) : base(StructSize, Flags.Nothing)
      {
         Init(recipient, monitoredProp, confirmed, remainingSecs);
      }

      /// <summary>
      /// Wraps the pointer in a temporary instance, converts it, and disposes that wrapper when the
      /// using block ends; the returned object is fully built before disposal.
      /// </summary>
      public static Lannonex.Data.LannonexCOVSubscription ToLannonexCOVSubscription(IntPtr subscriptionPtr)
      {
         using(BACnetCOVSubscription bcs = new BACnetCOVSubscription(subscriptionPtr))
         {
            return bcs.ToLannonexCOVSubscription();
         }
      }

      public Lannonex.Data.LannonexCOVSubscription ToLannonexCOVSubscription()
      {
         Lannonex.Data.LannonexCOVSubscription sub = new Lannonex.Data.LannonexCOVSubscription(Recipient.ToLannonexRecipientProcess(),
                                                                           MonitoredProp.ToLannonexObjPropReference(),
                                                                           Confirmed, TimeRemaining);
         // Increment throws when absent, so HasIncrement is checked first; a NaN value is also
         // treated as no increment, and the managed object keeps its own default.
         if (HasIncrement && !Double.IsNaN(Increment)) sub.Increment = Increment;
         return sub;
      }

      /// <summary>
      /// Passes the DataPtr of both nested wrappers to the native initialiser, so both must already
      /// wrap native data; a false result becomes BACnetAccessException.
      /// </summary>
      public void Init(BACnetRecipientProcess recipient, BACnetObjPropReference monitoredProp, bool confirmed, uint remainingSecs)
      {
         if (!BACnetInitCOVSubs(DataPtr, recipient.DataPtr, monitoredProp.DataPtr, confirmed, remainingSecs))
            throw new BACnetAccessException();
      }

      public override BACnetDataType DataType { get { return BACnetDataType.COVSubscription; } }
      public override int DataSize { get { return StructSize; } }

      public IntPtr RecipientPtr { get { return BACnetGetCOVSubsRecipientPtr(this.DataPtr); } }
      public BACnetRecipientProcess Recipient
      {
         get
         {
            // The nested address is fetched again on every access, so the cached wrapper follows
            // whatever the native accessor returns now, for example after Init has rewritten the
            // record.
            if (recipient == null) recipient = new BACnetRecipientProcess(RecipientPtr);
            else recipient.DataPtr = RecipientPtr;
            return recipient;
         }
      }

      public IntPtr MonitoredPropPtr { get { return BACnetGetCOVSubsMonitoredPropPtr(this.DataPtr); } }
      public BACnetObjPropReference MonitoredProp
      {
         get
         {
            // Same pattern as Recipient: one wrapper, re-pointed on each access.
            if (monitoredProp == null) monitoredProp = new BACnetObjPropReference(MonitoredPropPtr);
            else monitoredProp.DataPtr = MonitoredPropPtr;
            return monitoredProp;
         }
      }

      public bool Confirmed
      {
         get { return BACnetGetCOVSubsConfFlag(DataPtr); }
         set { if (!BACnetSetCOVSubsConfFlag(DataPtr, value)) throw new BACnetAccessException(); }
      }

      public bool HasIncrement { get { return BACnetIsCOVSubsIncrementPresent(DataPtr); } }

      public Double Increment
      {
         get
         {
            // An absent increment is an error rather than a default value; callers should check
            // HasIncrement first.
            if (!HasIncrement) throw new System.InvalidOperationException();
            return BACnetGetCOVSubsIncrement(DataPtr);
         }
         set
         {
            // The native setter takes a float, so the value is narrowed: 0.1 is stored as about
            // 0.100000001490116 and reads back that way through the Double getter.
            if (!BACnetSetCOVSubsIncrement(DataPtr, (float)value)) throw new BACnetAccessException();
         }
      }

      public uint TimeRemaining
      {
         get { return BACnetGetCOVSubsTimeRemaining(DataPtr); }
         // Seconds, in the same unit as the remainingSecs argument of Init; a false native result
         // becomes BACnetAccessException.
         set { if (!BACnetSetCOVSubsTimeRemaining(DataPtr, value)) throw new BACnetAccessException(); }
      }
   }
}
