/*
 * Wraps a native property-instance structure, 40 bytes, that holds a property identifier, its
 * access mode, a value, read and write callback flags, proprietary array and list flags, and a
 * user pointer. Each of these is read or written through a bacaccess.dll call on every access.
 * Init fills the identifier, access and value in one native call and then turns the write-callback
 * flag on, so an instance built with values starts with that flag set. The parameterless and
 * pointer-only constructors skip Init. Value hands out one cached BACnetPropContents wrapper that
 * is re-aimed at the native value on each read.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access
{
   /// <summary>
   /// The debugger shows the property identifier and access mode, and fetches each one with a
   /// native call on DataPtr.
   /// </summary>
   [DebuggerDisplay("{PropertyID}, {Access}")]
   public sealed class BACnetPropertyInstance : BACnetData
   {
      /// <summary>
      /// Does not call Init, so the identifier, access and value hold whatever the base leaves in
      /// the buffer until Init is called.
      /// </summary>
      public BACnetPropertyInstance()
      : base(BACnetPropertyInstance.StructSize, BACnetData.Flags.Nothing)
      {
      }

      /// <summary>
      /// Creates a buffer sized by StructSize and fills it through Init, which can throw
      /// BACnetAccessException.
      /// </summary>
      public BACnetPropertyInstance(BACnetPropertyID propertyID,
         BACnetAccess propertyAccess,
         BACnetPropContents value)
      : base(BACnetPropertyInstance.StructSize, BACnetData.Flags.Nothing)
      {
         Init(propertyID, propertyAccess, value);
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetInitPropInstance", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetInitPropInstance(IntPtr propInstPtr,
         BACnetPropertyID propertyID,
         BACnetAccess propertyAccess,
         IntPtr valuePtr);

      /// <summary>
      /// Stores propertyID, propertyAccess and the native pointer of value, then turns the
      /// write-callback flag on. Each step throws BACnetAccessException on a false native result,
      /// and a failure in the second step leaves the first one already applied. A null value throws
      /// NullReferenceException before any native call is made.
      /// </summary>
      public void Init(BACnetPropertyID propertyID,
         BACnetAccess propertyAccess,
         BACnetPropContents value)
      {
         if (!BACnetInitPropInstance(DataPtr, propertyID, propertyAccess, value.DataPtr))
         {
            throw new BACnetAccessException();
         }

         // The write callback is attached here by default. The read-callback flag keeps whatever
         // state the native initialiser gave it.
         if (!BACnetSetPropInstanceWriteCB(DataPtr, true))
            {
               throw new BACnetAccessException();
            }
      }

      /// <summary>
      /// Wraps an existing native instance without changing it.
      /// </summary>
      public BACnetPropertyInstance(IntPtr propInstPtr)
      : base(propInstPtr, BACnetData.Flags.Nothing)
      {
      }

      /// <summary>
      /// Wraps existing memory and overwrites it through Init, with the same failure behaviour as
      /// the new-buffer constructor.
      /// </summary>
      public BACnetPropertyInstance(IntPtr propInstPtr,
         BACnetPropertyID propertyID,
         BACnetAccess propertyAccess,
         BACnetPropContents value)
      : base(propInstPtr, BACnetData.Flags.Nothing)
      {
         Init(propertyID, propertyAccess, value);
      }

      public override int DataSize
      {
         get
         {
            return BACnetPropertyInstance.StructSize;
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPropInstancePropID", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern BACnetPropertyID BACnetGetPropInstancePropID(IntPtr propInstPtr);

      public BACnetPropertyID PropertyID
      {
         get
         {
            return BACnetGetPropInstancePropID(DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPropInstanceAccess", CharSet = CharSet.Ansi,
          SetLastError=false)]
      private static extern BACnetAccess BACnetGetPropInstanceAccess(IntPtr propInstPtr);

      public BACnetAccess Access
      {
         get
         {
            return BACnetGetPropInstanceAccess(DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPropInstanceValuePtr", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.SysInt)]
      private static extern IntPtr BACnetGetPropInstanceValuePtr( IntPtr propInstPtr);

      /// <summary>
      /// Address of the value part inside the native instance. Value reads it again on every
      /// access.
      /// </summary>
      private IntPtr ValuePtr
      {
         get
         {
            return BACnetGetPropInstanceValuePtr(DataPtr);
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPropInstanceReadCB", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPropInstanceReadCB(IntPtr propInstPtr,
         [MarshalAs(UnmanagedType.U1)] bool isReadVallbackAttached);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetIsPropInstanceReadCB", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetIsPropInstanceReadCB(IntPtr propInstPtr);

      /// <summary>
      /// The getter reports the native flag. The setter turns a false native result into
      /// BACnetAccessException.
      /// </summary>
      public bool IsReadCallbackAttached
      {
         get
         {
            return BACnetIsPropInstanceReadCB(DataPtr);
         }

         set
         {
            if (!BACnetSetPropInstanceReadCB(DataPtr, value))
            {
               throw new BACnetAccessException();
            }
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPropInstanceWriteCB", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPropInstanceWriteCB(IntPtr propInstPtr,
         [MarshalAs(UnmanagedType.U1)] bool isWriteCallbackAttached);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetIsPropInstanceWriteCB", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetIsPropInstanceWriteCB(IntPtr propInstPtr);

      /// <summary>
      /// Same pattern as IsReadCallbackAttached. Init sets this flag to true, so it reads true
      /// after Init unless it is cleared here.
      /// </summary>
      public bool IsWriteCallbackAttached
      {
         get
         {
            return BACnetIsPropInstanceWriteCB(DataPtr);
         }
         set
         {
            if (!BACnetSetPropInstanceWriteCB(DataPtr, value))
            {
               throw new BACnetAccessException();
            }
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPropInstanceProprArray", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPropInstanceProprArray(IntPtr propInstPtr,
         [MarshalAs(UnmanagedType.U1)] bool isProprietaryArray);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetIsPropInstanceProprArray", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetIsPropInstanceProprArray(IntPtr propInstPtr);

      /// <summary>
      /// Native proprietary-array flag. Setting it throws BACnetAccessException when the native
      /// call returns false.
      /// </summary>
      public bool IsProprietaryArray
      {
         get
         {
            return BACnetIsPropInstanceProprArray(DataPtr);
         }
         set
         {
            if (!BACnetSetPropInstanceProprArray(DataPtr, value))
            {
               throw new BACnetAccessException();
            }
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPropInstanceProprList", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPropInstanceProprList(IntPtr propInstPtr,
         [MarshalAs(UnmanagedType.U1)] bool isProprietaryList);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetIsPropInstanceProprList", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetIsPropInstanceProprList(IntPtr propInstPtr);

      /// <summary>
      /// Proprietary-list counterpart of IsProprietaryArray, with the same failure behaviour.
      /// </summary>
      public bool IsProprietaryList
      {
         get
         {
           return BACnetIsPropInstanceProprList(DataPtr);
         }
         set
         {
            if (!BACnetSetPropInstanceProprList(DataPtr, value))
            {
               throw new BACnetAccessException();
            }
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetSetPropInstanceUserPointer", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetSetPropInstanceUserPointer(IntPtr propInstPtr,
         IntPtr userPointer);

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetGetPropInstanceUserPointer", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.SysInt)]
      private static extern IntPtr BACnetGetPropInstanceUserPointer(IntPtr propInstPtr);

      /// <summary>
      /// Pointer kept in the native instance for the caller's own use and read back from it. A
      /// false native result on set becomes BACnetAccessException.
      /// </summary>
      public IntPtr UserPointer
      {
         get
         {
            return BACnetGetPropInstanceUserPointer(DataPtr);
         }
         set
         {
            if (!BACnetSetPropInstanceUserPointer(DataPtr, value))
            {
               throw new BACnetAccessException();
            }
         }
      }

      [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall,
         EntryPoint = "BACnetClonePropInstance", CharSet = CharSet.Ansi,
          SetLastError=false)]
      [return: MarshalAs(UnmanagedType.U1)]
      private static extern bool BACnetClonePropInstance(IntPtr destPropInstPtr,
         IntPtr srcPropInstPtr);

      /// <summary>
      /// Byte size that the size-taking constructors pass to the base and that DataSize returns.
      /// </summary>
      public const int StructSize = 40;

      /// <summary>
      /// Cached wrapper for the native value, created on the first read of Value and reused
      /// afterwards.
      /// </summary>
      private BACnetPropContents propValue;

      /// <summary>
      /// Returns the same BACnetPropContents object on every call and re-points its DataPtr to the
      /// current native value address. A caller holding an earlier result therefore sees it follow
      /// this instance instead of keeping a separate copy.
      /// </summary>
      public BACnetPropContents Value
      {
         get
         {
            if (propValue == null)
            {
               propValue = new BACnetPropContents(ValuePtr);
            }
            else
            {
               propValue.DataPtr = ValuePtr;
            }

            return propValue;
         }
      }
   }
}
