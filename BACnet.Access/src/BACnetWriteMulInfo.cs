/*
 * Wraps an 8-byte native header that records a pointer to a run of write lists and their count.
 * Each list is reached by index through the native library. Unlike the other wrappers, this class
 * is not sealed and has no constructor that wraps an existing pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access
{
  namespace ServiceInfo
  {
    public class BACnetWriteMulInfo : BACnetData
    {
      public const int StructSize = 8;

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetInitWriteMulInfo(IntPtr infoPtr, IntPtr writeSpecPtr, int listCount);

      [DllImport("bacaccess.dll")]
      public static extern int BACnetGetWriteMulInfoCount(IntPtr infoPtr);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.SysInt)]
      public static extern IntPtr BACnetGetWriteMulInfoListPtr(IntPtr infoPtr, int index);

      [DllImport("bacaccess.dll")]
      [return: MarshalAs(UnmanagedType.U1)]
      public static extern byte BACnetCloneWriteMulInfo(IntPtr destInfoPtr, IntPtr srcInfoPtr);
    
      public BACnetWriteMulInfo() : base(StructSize)
	    {
			}

      public BACnetWriteMulInfo(IntPtr writeListPtr, int listCount) : base(StructSize)
      {
			  // writeListPtr is handed on as the write-spec pointer, together with listCount.
			  Init(writeListPtr, listCount);
      }

      public void Init(IntPtr writeSpecPtr, int listCount)
      {
			  // A zero status from the native init throws; the list memory itself stays with the
			  // caller.
			  if (0 == BACnetInitWriteMulInfo(DataPtr, writeSpecPtr, listCount))
				  throw new BACnetAccessException();
			}

      public IntPtr GetListPtr(int index)
      {
        // The index goes unchecked to the native call.
        return BACnetGetWriteMulInfoListPtr(DataPtr, index);
      }

			/// <summary>
			/// Must NOT be overwritten by descendands; all instances must have the same size!
			/// </summary>
      public override int DataSize
      {
        // Returns the literal 8, which equals StructSize.
        get { return 8;  }
      }

      public int Count
      {
         // Read from the native header each time, not cached.
         get { return BACnetGetWriteMulInfoCount(DataPtr);  }
		  }
    }
  }
}
