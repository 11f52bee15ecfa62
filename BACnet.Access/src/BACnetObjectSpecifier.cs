/*
 * Wraps a native object specifier, which holds either an object type or a full object ID. The Type
 * discriminator tells which one. InitType and InitID choose the form, and CopyFrom copies a whole
 * specifier. The typed getters check Type before they read and throw InvalidOperationException
 * when the wrong form is asked for. Instances are either sized by StructSize or wrap memory at a
 * given address.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.Access
{
	public sealed class BACnetObjectSpecifier : BACnetData
	{
		public const int StructSize = 12;
		/// <summary>
		/// Cached wrapper over the embedded object ID; ObjectID creates it once and re-points it on
		/// each read.
		/// </summary>
		private BACnet.Access.BACnetObjectID objectID;

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetInitObjectSpecType")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetInitObjectSpecType(IntPtr objSpec, BACnetObjectType objType);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetInitObjectSpecID")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetInitObjectSpecID(IntPtr objSpec, IntPtr objectID);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetObjectSpecType")]
		private static extern BACnetCreateObjectType BACnetGetObjectSpecType(IntPtr objSpec);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetObjectSpecObjType")]
		private static extern BACnetObjectType BACnetGetObjectSpecObjType(IntPtr objSpec);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetGetObjectSpecObjIDPtr")]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetObjectSpecObjIDPtr(IntPtr objSpec);

		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="BACnetCopyObjectSpec")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool BACnetCopyObjectSpec(IntPtr destObjSpecPtr, IntPtr srcObjSpecPtr);

		/// <summary>
		/// Leaves the struct without any native init, so call InitType or InitID before reading
		/// Type.
		/// </summary>
		public BACnetObjectSpecifier()
			: base(BACnetObjectSpecifier.StructSize, BACnetData.Flags.Nothing)
		{
		}

		public BACnetObjectSpecifier(IntPtr objectSpecPtr)
			: base(objectSpecPtr, BACnetData.Flags.Nothing)
		{
		}

		public BACnetObjectSpecifier(BACnetObjectType objectType)
			: base(BACnetObjectSpecifier.StructSize, BACnetData.Flags.Nothing)
		{
			this.InitType(objectType);
		}

		public BACnetObjectSpecifier(BACnetObjectID objectID)
			: base(BACnetObjectSpecifier.StructSize, BACnetData.Flags.Nothing)
		{
			this.InitID(objectID);
		}

		/// <summary>
		/// Makes a separate specifier of StructSize and fills it with the native copy of
		/// srcObjSpec.
		/// </summary>
		public BACnetObjectSpecifier(BACnetObjectSpecifier srcObjSpec)
			: base(BACnetObjectSpecifier.StructSize, BACnetData.Flags.Nothing)
		{
			this.CopyFrom(srcObjSpec);
		}

		public void InitType(BACnetObjectType objectType)
		{
			if(!BACnetObjectSpecifier.BACnetInitObjectSpecType(this.DataPtr, objectType))
				throw new BACnetAccessException();
		}

		public void InitID(BACnetObjectID objectID)
		{
			if(!BACnetObjectSpecifier.BACnetInitObjectSpecID(this.DataPtr, objectID.DataPtr))
				throw new BACnetAccessException();
		}

		/// <summary>
		/// Copies the argument's native struct into this one, which is the destination, whatever
		/// the parameter name suggests.
		/// </summary>
		public void CopyFrom(BACnetObjectSpecifier destObjSpec)
		{
			if(!BACnetObjectSpecifier.BACnetCopyObjectSpec(this.DataPtr, destObjSpec.DataPtr))
				throw new BACnetAccessException();
		}

		public override int DataSize
		{
			get
			{
				return BACnetObjectSpecifier.StructSize;
			}
		}

		/// <summary>
		/// Discriminator read from native memory; ObjType and ObjectIDPtr compare against it on
		/// every access.
		/// </summary>
		public BACnetCreateObjectType Type
		{
			get
			{
				return BACnetObjectSpecifier.BACnetGetObjectSpecType(this.DataPtr);
			}
		}

		public BACnetObjectType ObjType
		{
			get
			{
				// Valid only for the type form; a specifier built from an object ID throws here.
				if(this.Type != BACnetCreateObjectType.BACnetObjectType)
					throw new InvalidOperationException();

				return BACnetObjectSpecifier.BACnetGetObjectSpecObjType(this.DataPtr);
			}
		}
		
		private IntPtr ObjectIDPtr
		{
			get
			{
				// Guards the ID form in the same way, so ObjectID throws for a specifier that
				// holds only a type.
				if(this.Type != BACnetCreateObjectType.BACnetObjectID)
					throw new InvalidOperationException();

				return BACnetObjectSpecifier.BACnetGetObjectSpecObjIDPtr(this.DataPtr);
			}
		}

		public BACnetObjectID ObjectID
		{
			get
			{
				// The cached wrapper's DataPtr is refreshed from the native accessor on each read,
				// after the Type check has passed.
				if(this.objectID == null)
					this.objectID = new BACnetObjectID(this.ObjectIDPtr);
				else
					this.objectID.DataPtr = this.ObjectIDPtr;

				return this.objectID;
			}
		}
	}
}
