/*
 * Wraps a fixed 45-byte native write-request record handled by bacaccess.dll. Properties read and
 * write its fields through native calls on DataPtr instead of keeping managed copies. Each native
 * setter reports success as a nonzero byte, which most members turn into a BACnetAccessException.
 * ObjectID and Value hand out cached wrapper objects that are re-pointed at the field's current
 * native address on every read.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access
{
  namespace ServiceInfo
  {
    public sealed class BACnetWriteInfo : BACnetData
    {
      public const int StructSize = 45;

      private BACnetObjectID objectID;
      private BACnetPropContents value;

      /// <summary>
      /// Fills the whole record from the object id, property id and value pointers in one call;
      /// zero signals failure.
      /// </summary>
      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetInitWriteInfo(IntPtr pWriteInfo, IntPtr pObjectID, BACnetPropertyID ePropertyID,
	  																			  IntPtr pValue);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetCopyWriteInfoObjectID(IntPtr pWriteInfo, IntPtr pObjectID);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetCopyWriteInfo(IntPtr pDestInfo, IntPtr pSrcInfo);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.SysInt)]
      public static extern IntPtr BACnetGetWriteInfoObjectIDPtr(IntPtr pWriteInfo);
      
      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetSetWriteInfoValuePtr(IntPtr pWriteInfo, IntPtr pValue);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.SysInt)]
      public static extern IntPtr BACnetGetWriteInfoValuePtr(IntPtr pWriteInfo);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetSetWriteInfoPropID(IntPtr pWriteInfo, BACnetPropertyID ePropertyID);

      [DllImport("bacaccess.dll")]
      public static extern BACnetPropertyID BACnetGetWriteInfoPropID(IntPtr pWriteInfo);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetSetWriteInfoIndex(IntPtr pWriteInfo, int nIndex);

      [DllImport("bacaccess.dll")]
      public static extern int BACnetGetWriteInfoIndex(IntPtr pWriteInfo);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetSetWriteInfoPriority(IntPtr pWriteInfo, int nPriority);

      [DllImport("bacaccess.dll")]
      public static extern int BACnetGetWriteInfoPriority(IntPtr pWriteInfo);

      /// <summary>
      /// No native init is called here, so Init or the setters must run before the fields hold
      /// meaningful data.
      /// </summary>
      public BACnetWriteInfo() : base(StructSize)
      {
			}
      
      /// <summary>
      /// Wraps a record that already exists at writeInfoPtr instead of passing StructSize to the
      /// base.
      /// </summary>
      public BACnetWriteInfo(IntPtr writeInfoPtr) 
        		: base(writeInfoPtr, Flags.Nothing)
      {
      }

      public BACnetWriteInfo(BACnetObjectID objectID, BACnetPropertyID ePropertyID, BACnetPropContents value)
        		: base(StructSize)
      {
			  Init(objectID, ePropertyID, value);
      }
      
      public void Init(BACnetObjectID objectID, BACnetPropertyID ePropertyID, BACnetPropContents value)
      {
			  // A zero status from the native side becomes an exception; any nonzero byte counts
			  // as success.
			  if (0 == BACnetInitWriteInfo(DataPtr, objectID.DataPtr, ePropertyID, value.DataPtr))
				  throw new BACnetAccessException();
		
				this.value = value;
			}

      public void CopyFrom(BACnetWriteInfo srcInfo)
      {
			  // The copy happens entirely in native code from srcInfo's record into this one, so
			  // both must still be live.
			  if (0 == BACnetCopyWriteInfo(DataPtr, srcInfo.DataPtr))
				  throw new BACnetAccessException();
			}

			public bool CopyObjectID(BACnetObjectID objectID)
			{
				// Unlike CopyFrom, a failed native call is reported as false instead of an
				// exception.
				return 0 != BACnetCopyWriteInfoObjectID(DataPtr, objectID.DataPtr);
			}

			/// <summary>
			/// Must NOT be overwritten by descendants; all instances must have the same size!
			/// </summary>
      public override int DataSize
      {
        // Returns the constant rather than a stored size, so every instance reports 45 bytes.
        get { return StructSize; }
      }

      public IntPtr ObjectIDPtr
      {
        get { return BACnetGetWriteInfoObjectIDPtr(DataPtr); }
      }

      /// <summary>
      /// The wrapper is created once and afterwards only its DataPtr is refreshed, so a caller
      /// holding the returned object sees it follow later changes of the native object-id address.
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

		  public BACnetPropContents Value { 
			  get { 
				  // Same pattern as ObjectID: one wrapper, re-pointed at ValuePtr on each read.
				  if (null == value) 
					  value = new BACnetPropContents(ValuePtr);
				  else 
					  value.DataPtr = ValuePtr;
				  return this.value;  
			  }
		  }

		  public IntPtr ValuePtr { 
			  get { return BACnetGetWriteInfoValuePtr(DataPtr); }
			  // Replaces the native value pointer; a zero status throws.
			  set { if (0 == BACnetSetWriteInfoValuePtr(DataPtr, value)) throw new BACnetAccessException(); }
		  }

		  public BACnetPropertyID PropertyID {
			  get { return BACnetGetWriteInfoPropID(DataPtr); }
			  set { if (0 == BACnetSetWriteInfoPropID(DataPtr, value)) throw new BACnetAccessException(); }
		  }

		  public int Index {
			  get { return BACnetGetWriteInfoIndex(DataPtr); }
			  set { if (0 == BACnetSetWriteInfoIndex(DataPtr, value)) throw new BACnetAccessException(); }
		  }

      /// <summary>
      /// Priority and Index live only in the native record; each setter throws on a zero status,
      /// and each getter returns whatever the record currently holds.
      /// </summary>
      public int Priority {
			  get { return BACnetGetWriteInfoPriority(DataPtr); }
			  set { if (0 == BACnetSetWriteInfoPriority(DataPtr, value)) throw new BACnetAccessException(); }
		  }
    }
  }
}
