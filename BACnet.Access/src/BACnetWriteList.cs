/*
 * Wraps a 16-byte native list that ties one object id to a count of write items held behind a
 * separate items pointer. Items are reached by index through native calls, not through a managed
 * collection. The object id is exposed through a cached wrapper that is re-pointed on each read.
 * When the list owns its buffer, Dispose frees the block starting at item 0 as one allocation.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access
{
  namespace ServiceInfo
  {
    public sealed class BACnetWriteList : BACnetData
    {
      public const int StructSize = 16;

      private BACnetObjectID objectID;

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetInitWriteList(IntPtr listPtr, IntPtr objectIDPtr, IntPtr itemsPtr, int itemCount);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetSetWriteListObject(IntPtr listPtr, IntPtr objectIDPtr);

	    [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.SysInt)]
      public static extern IntPtr BACnetGetWriteListObjectIDPtr(IntPtr listPtr);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetSetWriteListItems(IntPtr listPtr, IntPtr itemsPtr, int itemCount);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.SysInt)]
      public static extern IntPtr BACnetGetWriteListItemPtr(IntPtr listPtr, int index);
	  
      [DllImport("bacaccess.dll")]
      public static extern int BACnetGetWriteListItemCount(IntPtr listPtr);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetCloneWriteList(IntPtr destListPtr, IntPtr srcListPtr);

	    public BACnetWriteList() : base(StructSize)
	    {
			}

	    /// <summary>
	    /// Wraps an existing native list; the overload further down also re-initialises it.
	    /// </summary>
	    public BACnetWriteList(IntPtr writeListPtr) : base(writeListPtr)
      {
      }

      public BACnetWriteList(BACnetObjectID objectID, IntPtr itemsPtr, int itemCount) : base(StructSize)
      {
			  Init(objectID, itemsPtr, itemCount);
      }

      public BACnetWriteList(IntPtr writeListPtr, BACnetObjectID objectID, IntPtr itemsPtr, int itemCount) : base(writeListPtr)
      {
			  Init(objectID, itemsPtr, itemCount);
      }

	   	protected override void Dispose(bool disposing)
      {
        if (!Disposed)
				{
					// Frees only item 0's pointer, which treats all items as one HGlobal block
					// starting there. That pointer is read through DataPtr, so this runs before
					// base.Dispose.
					if (OwnsBuffer)
						Marshal.FreeHGlobal(GetItemPtr(0));
					base.Dispose(disposing);
				}
      }

      public void Init(BACnetObjectID objectID, IntPtr itemsPtr, int itemCount)
      {
			  // itemsPtr and itemCount go straight to native code; nothing here checks that the
			  // block really holds itemCount items.
			  if (0 == BACnetInitWriteList(DataPtr, objectID.DataPtr, itemsPtr, itemCount))
				  throw new BACnetAccessException();
			}

      public void SetListItems(IntPtr itemsPtr, int itemCount)
      {
			  // Swaps in a new items pointer and count; a zero status throws.
			  if (0 == BACnetSetWriteListItems(DataPtr, itemsPtr, itemCount))
				  throw new BACnetAccessException();
			}

      public IntPtr GetItemPtr(int index)
      {
        // There is no range check here; the index reaches the native call unchanged.
        return BACnetGetWriteListItemPtr(DataPtr, index);
      }

			/// <summary>
			/// Must NOT be overwritten by descendants; all instances must have the same size!
			/// </summary>
      public override int DataSize
      {
        get { return StructSize; }
      }

      public int ItemCount
      {
        // Read from the native record on every access, so it reflects the latest Init or
        // SetListItems.
        get { return BACnetGetWriteListItemCount(DataPtr); }
		  }

	    public IntPtr ObjectIDPtr
	    {
		    get { return BACnetGetWriteListObjectIDPtr(DataPtr); }
	    }

		  /// <summary>
		  /// One wrapper is created, then re-pointed at ObjectIDPtr on each read.
		  /// </summary>
		  public BACnetObjectID ObjectID { 
			  get { 
				  if (null == objectID) 
					  objectID = new BACnetObjectID(ObjectIDPtr);
				  else 
					  objectID.DataPtr = ObjectIDPtr;
				  return objectID;
			  } 
		  }
    }
  }
}
