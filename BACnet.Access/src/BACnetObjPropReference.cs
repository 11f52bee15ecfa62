/*
 * Wraps a native object-property reference, a struct of object ID, property ID and array index, so
 * managed code can build, copy and read it. Each accessor calls the exported function of the same
 * name on DataPtr. A false result from the native side becomes a BACnetAccessException. It
 * converts to and from LannonexObjPropReference, where an Index of -1 on the native side matches
 * an ArrayIndex that is left unset.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;

using BACnet.Types;

namespace BACnet.Access
{
	public sealed class BACnetObjPropReference : BACnetData
	{
		/// <summary>
		/// Size in bytes of the native struct; it is given to the base for owned instances and
		/// reported by DataSize.
		/// </summary>
		public const int StructSize = 16;
		/// <summary>
		/// Cached wrapper over the object ID embedded in the native struct; ObjectID creates it
		/// once and re-points it on later reads.
		/// </summary>
		private BACnet.Access.BACnetObjectID objectID;

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetInitObjPropReference")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetInitObjPropReference(IntPtr pReference, IntPtr pObjID, BACnetPropertyID propID);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetCopyObjPropReferenceObjID")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetCopyObjPropReferenceObjID(IntPtr pReference, IntPtr pObjID);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetCopyObjPropReference")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetCopyObjPropReference(IntPtr pDestReference, IntPtr pSrcReference);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetObjPropReferenceObjIDPtr")]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetObjPropReferenceObjIDPtr(IntPtr pReference);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetSetObjPropReferencePropID")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetSetObjPropReferencePropID(IntPtr pReference, BACnetPropertyID propID);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetObjPropReferencePropID")]
		private static extern BACnetPropertyID BACnetGetObjPropReferencePropID(IntPtr pReference);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetSetObjPropReferenceIndex")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetSetObjPropReferenceIndex(IntPtr pReference, int index);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetObjPropReferenceIndex")]
		private static extern int BACnetGetObjPropReferenceIndex(IntPtr pReference);

		/// <summary>
		/// Starts from a fixed reference: analog input instance 0, PresentValue. The temporary ID
		/// is disposed as soon as Init returns.
		/// </summary>
		public BACnetObjPropReference()
			: base(BACnetObjPropReference.StructSize, BACnetData.Flags.Nothing)
		{
			using(BACnetObjectID objID = new BACnetObjectID(BACnetObjectType.OBJECT_ANALOG_INPUT, 0))
			{
				this.Init(objID, BACnetPropertyID.PresentValue);
			}
		}

		/// <summary>
		/// Wraps a struct that already exists at the given address instead of sizing a new one by
		/// StructSize.
		/// </summary>
		public BACnetObjPropReference(IntPtr objPropReferencePtr)
			: base(objPropReferencePtr, BACnetData.Flags.Nothing)
		{
		}

		public BACnetObjPropReference(BACnetObjectID objID, BACnetPropertyID propID)
			: base(BACnetObjPropReference.StructSize, BACnetData.Flags.Nothing)
		{
			this.Init(objID, propID);
		}

		public BACnetObjPropReference(LannonexObjPropReference objPropRef)
			: base(BACnetObjPropReference.StructSize, BACnetData.Flags.Nothing)
		{
			this.Init(objPropRef);
		}

		/// <summary>
		/// Wraps the pointer only for the conversion, and disposes the wrapper before the result is
		/// returned.
		/// </summary>
		public static LannonexObjPropReference ToLannonexObjPropReference(IntPtr objPropRefPtr)
		{
			using(BACnetObjPropReference objPropRef = new BACnetObjPropReference(objPropRefPtr))
			{
				return objPropRef.ToLannonexObjPropReference();
			}
		}

		public LannonexObjPropReference ToLannonexObjPropReference()
		{
			LannonexObjPropReference objPropRef = new LannonexObjPropReference(this.ObjectID.ToLannonexObjectIdentifier(), this.PropertyID);

			// -1 is the no-index value: with Index 3 the result gets ArrayIndex 3, and with -1
			// ArrayIndex stays unset.
			if(this.Index != -1)
				objPropRef.ArrayIndex = this.Index;

			return objPropRef;
		}

		public void Init(BACnetObjectID objID, BACnetPropertyID propID)
		{
			// Writes both IDs into this struct through the native init; the index is not passed
			// here.
			if(!BACnetObjPropReference.BACnetInitObjPropReference(this.DataPtr, objID.DataPtr, propID))
				throw new BACnetAccessException();
		}

		public void Init(LannonexObjPropReference objPropRef)
		{
			using(BACnetObjectID objID = new BACnetObjectID(objPropRef.ObjectID))
			{
				this.Init(objID, objPropRef.PropertyID);
			}

			// Index is written only for a set, non -1 ArrayIndex. Otherwise it stays at whatever
			// the native init left.
			if(objPropRef.ArrayIndex != null)
			{
				if(objPropRef.ArrayIndex.Value != -1)
					this.Index = objPropRef.ArrayIndex.Value;
			}
		}

		public void CopyObjID(BACnetObjectID objID)
		{
			if(!BACnetObjPropReference.BACnetCopyObjPropReferenceObjID(this.DataPtr, objID.DataPtr))
				throw new BACnetAccessException();
		}

		/// <summary>
		/// Copies the whole native struct at pSrcReference into this instance's memory.
		/// </summary>
		public void Copy(IntPtr pSrcReference)
		{
			if(!BACnetObjPropReference.BACnetCopyObjPropReference(this.DataPtr, pSrcReference))
				throw new BACnetAccessException();
		}

		public void Copy(BACnetObjPropReference srcReference)
		{
			this.Copy(srcReference.DataPtr);
		}

		public override BACnetDataType DataType
		{
			get
			{
				return BACnetDataType.BACnetObjPropReference;
			}
		}

		public override int DataSize
		{
			get
			{
				return BACnetObjPropReference.StructSize;
			}
		}

		/// <summary>
		/// Address of the object ID inside this struct, as the native accessor gives it; it is read
		/// anew on each call.
		/// </summary>
		public IntPtr ObjectIDPtr
		{
			get
			{
				return BACnetObjPropReference.BACnetGetObjPropReferenceObjIDPtr(this.DataPtr);
			}
		}

		public BACnetObjectID ObjectID
		{
			get
			{
				// Returns the same cached instance each time and refreshes its DataPtr first, so
				// it follows the struct's current address.
				if(this.objectID == null)
					this.objectID = new BACnetObjectID(this.ObjectIDPtr);
				else
					this.objectID.DataPtr = this.ObjectIDPtr;

				return this.objectID;
			}
		}

		public BACnetPropertyID PropertyID
		{
			get
			{
				return BACnetObjPropReference.BACnetGetObjPropReferencePropID(this.DataPtr);
			}

			set
			{
				if(!BACnetObjPropReference.BACnetSetObjPropReferencePropID(this.DataPtr, value))
					throw new BACnetAccessException();
			}
		}

		/// <summary>
		/// Gets and sets the raw native index, where -1 means no array index (see the conversions
		/// above).
		/// </summary>
		public int Index
		{
			get
			{
				return BACnetObjPropReference.BACnetGetObjPropReferenceIndex(this.DataPtr);
			}

			set
			{
				if(!BACnetObjPropReference.BACnetSetObjPropReferenceIndex(this.DataPtr, value))
					throw new BACnetAccessException();
			}
		}
	}
}
