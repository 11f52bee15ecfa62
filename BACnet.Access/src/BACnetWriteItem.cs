/*
 * Wraps a 36-byte native item that pairs a property id with a value buffer, an index and a
 * priority. Init hands the caller's buffer to the native record, then copies the caller's contents
 * into the wrapper returned by Value. That wrapper is cached and re-pointed at the native value
 * address on each access. When the instance owns its buffer, Dispose frees the value buffer before
 * calling the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access
{
  namespace ServiceInfo
  {    
    public sealed class BACnetWriteItem : BACnetData
    {
      public const int StructSize = 36;

      private BACnetPropContents value;

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetInitWriteItem(IntPtr itemPtr, BACnetPropertyID propID, IntPtr buffePtr, int bufferSize);

      [DllImport("bacaccess.dll")]
      public static extern BACnetPropertyID BACnetGetWriteItemPropID(IntPtr itemPtr);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetSetWriteItemIndex(IntPtr itemPtr, int index);

      [DllImport("bacaccess.dll")]
      public static extern int BACnetGetWriteItemIndex(IntPtr itemPtr);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.SysInt)]
      public static extern IntPtr BACnetGetWriteItemValuePtr(IntPtr itemPtr);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetSetWriteItemPriority(IntPtr itemPtr, int priority);

      [DllImport("bacaccess.dll")]
      public static extern int BACnetGetWriteItemPriority(IntPtr itemPtr);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetCopyWriteItem(IntPtr destItemPtr, IntPtr srcItemPtr);

      public BACnetWriteItem() : base(StructSize)
      {
			}

      public BACnetWriteItem(BACnetPropertyID propID, BACnetPropContents value) : base(StructSize)
      {
			  Init(propID, value);
      }

      /// <summary>
      /// Wraps an existing native item; the overload below also re-initialises it through Init.
      /// </summary>
      public BACnetWriteItem(IntPtr itemPtr) : base(itemPtr)
      {
      }

      public BACnetWriteItem(IntPtr itemPtr, BACnetPropertyID propID, BACnetPropContents value) : base(itemPtr)
      {
			  Init(propID, value);
      }

      protected override void Dispose(bool disposing)
      {
        // The Disposed check stops a repeated Dispose from freeing the value buffer twice.
        if (!Disposed)
				{
					if (OwnsBuffer)
						Marshal.FreeHGlobal(Value.BufferPtr);
					base.Dispose(disposing);
				}
      }
      
      public void Init(BACnetPropertyID propID, BACnetPropContents value)
      {
			  // Passes the caller's buffer address and size rather than a copy; a zero status
			  // throws before Value is touched.
			  if (0 == BACnetInitWriteItem(DataPtr, propID, value.BufferPtr, value.BufferSize))
				  throw new BACnetAccessException();

        /* take in the new value */
				Value.CloneFrom(value);
			}
      
			/// <summary>
			/// Must NOT be overwritten by descendants; all instances must have the same size!
			/// </summary>
      public override int DataSize
      {
        // Fixed at 36 for every instance.
        get { return StructSize; }
      }
      
      public IntPtr ValuePtr
      {
        get { return BACnetGetWriteItemValuePtr(DataPtr); }
      }
      
      public BACnetPropContents Value
      {
        get 
        {
					if (null == value) 
						value = new BACnetPropContents(ValuePtr);
					else 
						value.DataPtr = ValuePtr;
				  return this.value;
        }
      }

      public BACnetPropertyID PropertyID
      {
        // There is no setter, so the property id changes only through Init.
        get { return BACnetGetWriteItemPropID(DataPtr); }
      }

      public int Priority
      {
        get { return BACnetGetWriteItemPriority(DataPtr); }
        set { BACnetSetWriteItemPriority(DataPtr, value); }
      }

      public int Index
      {
        get { return BACnetGetWriteItemIndex(DataPtr); }
        set { BACnetSetWriteItemIndex(DataPtr, value); }
      }
    }
  }
}
