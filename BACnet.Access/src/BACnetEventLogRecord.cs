/*
 * Wraps a native event log record that pairs a timestamp with one datum of three kinds: log status
 * bits, a time change value or an event notification. The kind is set by whichever Init method
 * ran, either through a constructor or directly, and Type reads it back from native memory on each
 * call. The per-kind accessors check Type first and throw InvalidCastException on a mismatch. The
 * nested timestamp, bit string and notification wrappers are cached and re-pointed at the current
 * native address on each access. Conversion to the managed record dispatches on Type to build the
 * matching datum value.
 */
namespace BACnet.Access
{
   using System;
   using System.Runtime.InteropServices;
   using System.Runtime.CompilerServices;

   using BACnet.Types;
   using BACnet.Access.DateTime;
   using BACnet.Access.ServiceInfo;
   using Lannonex.Data;


   public sealed class BACnetEventLogRecord : BACnetData
   {
      /// <summary>
      /// Size in bytes of the native record, used when new storage is requested and reported by
      /// DataSize.
      /// </summary>
      public const int StructSize = 61;
      /// <summary>
      /// Wrappers for nested native data, created on first read and re-pointed, not recreated, on
      /// later reads.
      /// </summary>
      private BACnetDateTime timeStamp;
      private BACnetBitString logStatus;
      private BACnetEventNotifInfo notification;

      /// <summary>
      /// Native entry points, with one Init variant per datum kind; bool results are marshalled as
      /// one byte and false means the call failed.
      /// </summary>
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetInitEventLogRecordLogStatus
                          (IntPtr recordPtr, IntPtr timeStampPtr, IntPtr logStatusPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetInitEventLogRecordTimeChange
                          (IntPtr recordPtr, IntPtr timeStampPtr, float timeChange);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetInitEventLogRecordNotification
                          (IntPtr recordPtr, IntPtr timeStampPtr, IntPtr notificationPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetEventLogRecordTimeStamp
                          (IntPtr recordPtr, IntPtr timeStampPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.SysInt)]
      private static extern IntPtr BACnetGetEventLogRecordTimeStampPtr(IntPtr recordPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      private static extern BACnetEventLogRecordType BACnetGetEventLogRecordDatumType(IntPtr recordPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetEventLogRecordLogStatus(IntPtr recordPtr, IntPtr logStatusPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.SysInt)]
      private static extern IntPtr BACnetGetEventLogRecordLogStatusPtr(IntPtr recordPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetEventLogRecordTimeChange(IntPtr recordPtr, float timeChange);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.R8)]
      private static extern Double BACnetGetEventLogRecordTimeChange(IntPtr recordPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetEventLogRecordNotification(IntPtr recordPtr, IntPtr notificationPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.SysInt)]
      private static extern IntPtr BACnetGetEventLogRecordNotificationPtr(IntPtr recordPtr);
      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetCloneEventLogRecord(IntPtr destRecordPtr, IntPtr srcRecordPtr);

      public BACnetEventLogRecord() : base(StructSize, Flags.Nothing)
      {
      }

      public BACnetEventLogRecord(IntPtr logRecordPtr) : base(logRecordPtr, Flags.Nothing)
      {
      }

      /// <summary>
      /// Requests fresh storage and copies the source record into it through the native clone call;
      /// the source's DataPtr is read, so it must wrap valid native data.
      /// </summary>
      public BACnetEventLogRecord(BACnetEventLogRecord cloneLogRecord) : base(StructSize, Flags.Nothing)
      {
         CloneFrom(cloneLogRecord);
      }

      /// <summary>
      /// The type argument is checked but only LogStatus is accepted; any other kind throws
      /// ArgumentOutOfRangeException after the base has requested storage and before any Init runs.
      /// </summary>
      public BACnetEventLogRecord(BACnetDateTime timeStamp, BACnetBitString logStatus, BACnetEventLogRecordType type)
                             : base(StructSize, Flags.Nothing)
      {
         switch (type)
         {
            case BACnetEventLogRecordType.LogStatus:
               InitLogStatus(timeStamp, logStatus);
               break;
            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      /// <summary>
      /// No kind argument is needed here, because the notification payload alone selects
      /// InitNotification.
      /// </summary>
      public BACnetEventLogRecord(BACnetDateTime timeStamp, BACnetEventNotifInfo notification) : base(StructSize, Flags.Nothing)
      {
         InitNotification(timeStamp, notification);
      }

      /// <summary>
      /// Only TimeChange is accepted; any other kind throws ArgumentOutOfRangeException, and the
      /// double is narrowed to float inside InitTimeChange.
      /// </summary>
      public BACnetEventLogRecord(BACnetDateTime timeStamp, Double timeChange, BACnetEventLogRecordType type)
                             : base(StructSize, Flags.Nothing)
      {
         switch (type)
         {
            case BACnetEventLogRecordType.TimeChange:
               InitTimeChange(timeStamp, timeChange);
               break;
            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      public void InitLogStatus(BACnetDateTime timeStamp, BACnetBitString logStatus)
      {
         if (!BACnetInitEventLogRecordLogStatus(DataPtr, timeStamp.DataPtr, logStatus.DataPtr))
            throw new BACnetAccessException();
      }

      public void InitTimeChange(BACnetDateTime timeStamp, Double timeChange)
      {
         // Narrowed to float for the native call: a time change of 1.1 is stored as about
         // 1.10000002384186 and TimeChange returns it that way.
         if (!BACnetInitEventLogRecordTimeChange(DataPtr, timeStamp.DataPtr, (float)timeChange))
            throw new BACnetAccessException();
      }

      public void InitNotification(BACnetDateTime timeStamp, BACnetEventNotifInfo notification)
      {
         if (!BACnetInitEventLogRecordNotification(DataPtr, timeStamp.DataPtr, notification.DataPtr))
            throw new BACnetAccessException();
      }

      /// <summary>
      /// Builds the managed datum value for the current kind; log status bits are converted with
      /// BACnetLogStatusBits describing the bit layout, and any kind not listed throws
      /// NotImplementedException with the kind name as its message.
      /// </summary>
      private LannonexType getLannonexLogValue()
      {
         switch (Type)
         {
            case BACnetEventLogRecordType.LogStatus:
               return LogStatus.ToLannonexBitString(typeof(BACnetLogStatusBits));
            case BACnetEventLogRecordType.TimeChange:
               return new LannonexReal(TimeChange);
            case BACnetEventLogRecordType.Notification:
               return Notification.ToLannonexEventNotifInfo();
            default:
               throw new NotImplementedException(Type.ToString());
         }
      }

      public Lannonex.Data.LannonexEventLogRecord ToLannonexEventLogRecord()
      {
         // Type is read from native memory twice, once inside getLannonexLogValue to pick the
         // value and once here to label the datum.
         return new Lannonex.Data.LannonexEventLogRecord(TimeStamp.ToLannonexDateTime(),
                                               new LannonexEventLogDatum(getLannonexLogValue(), Type));
      }

      public static Lannonex.Data.LannonexEventLogRecord ToLannonexEventLogRecord(IntPtr logRecordPtr)
      {
         // Temporary wrapper around a caller-supplied pointer, disposed once the managed copy has
         // been built.
         using (BACnetEventLogRecord bacnetRecord = new BACnetEventLogRecord(logRecordPtr))
         {
            return bacnetRecord.ToLannonexEventLogRecord();
         }
      }

      public void CloneFrom(IntPtr logRecordPtr)
      {
         // Copies the native record at the pointer into this record's own storage; a false result
         // from the native clone becomes BACnetAccessException.
         if (!BACnetCloneEventLogRecord(DataPtr, logRecordPtr)) throw new BACnetAccessException();
      }

      public void CloneFrom(BACnetEventLogRecord logRecord) { CloneFrom(logRecord.DataPtr); }

      public override BACnetDataType DataType { get { return BACnetDataType.EventLogRecord; } }
      public override int DataSize { get { return StructSize; } }

      public BACnetEventLogRecordType Type
      {
         get { return BACnetGetEventLogRecordDatumType(DataPtr); }
         // The kind cannot be assigned directly; it changes only by calling one of the Init
         // methods, which also write a new datum.
         set { throw new NotSupportedException(); }
      }

      private IntPtr TimeStampPtr { get { return BACnetGetEventLogRecordTimeStampPtr(DataPtr); } }
      public BACnetDateTime TimeStamp
      {
         get 
         {
            // Every kind carries a timestamp, so unlike the other nested wrappers this one has no
            // Type guard.
            if (timeStamp == null) timeStamp = new BACnetDateTime(TimeStampPtr);
            else timeStamp.DataPtr = TimeStampPtr;
            return timeStamp;
         }
      }

      private IntPtr LogStatusPtr
      {
         get
         {
            // Runs on every LogStatus read, because the getter fetches this address each time, so
            // a record of another kind throws InvalidCastException instead of having its datum
            // read as a bit string.
            if (Type != BACnetEventLogRecordType.LogStatus) throw new InvalidCastException();
            return BACnetGetEventLogRecordLogStatusPtr(DataPtr);
         }
      }
      public BACnetBitString LogStatus
      {
         get
         {
            if (logStatus == null) logStatus = new BACnetBitString(LogStatusPtr);
            else logStatus.DataPtr = LogStatusPtr;
            return logStatus;
         }
      }

      public IntPtr NotificationPtr
      {
         get
         {
            // Same guard as LogStatusPtr: a record whose kind is not Notification throws
            // InvalidCastException before its native address is fetched.
            if (Type != BACnetEventLogRecordType.Notification) throw new InvalidCastException();
            return BACnetGetEventLogRecordNotificationPtr(DataPtr);
         }
      }
      public BACnetEventNotifInfo Notification
      {
         get
         {
            if (notification == null) notification = new BACnetEventNotifInfo(NotificationPtr);
            else notification.DataPtr = NotificationPtr;
            return notification;
         }
      }

      public Double TimeChange
      {
         get
         {
            // Reading a time change from a record of another kind throws InvalidCastException.
            if (Type != BACnetEventLogRecordType.TimeChange) throw new InvalidCastException();
            return BACnetGetEventLogRecordTimeChange(DataPtr);
         }
         set
         {
            // The value is narrowed to float as in InitTimeChange, and a false native result
            // becomes BACnetAccessException.
            if (!BACnetSetEventLogRecordTimeChange(DataPtr, (float)value)) throw new BACnetAccessException();
         }
      }
   }
}
