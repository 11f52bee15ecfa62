/*
 * Wraps a 32-byte native address binding that pairs an object identifier with a BACnet address. A
 * binding is filled through BACnetInitAddressBinding from object-ID and address wrappers, either
 * passed in directly or built from a LannonexAddressBinding. The ObjectID and Address properties
 * return cached wrappers that are re-pointed at the native sub-structures on every read.
 * ToLannonexAddressBinding reads both parts through those properties.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;

using BACnet.Types;

namespace BACnet.Access
{
	/// <summary>
	/// BACnetAddressBinding structure
	/// </summary>
	public sealed class BACnetAddressBinding : BACnetData
	{
		#region Constants

		public const int StructSize = 32;

		#endregion // Constants

		#region Fields

		/// <summary>
		/// Cached sub-structure wrappers, created lazily by the ObjectID and Address getters.
		/// </summary>
		private BACnetObjectID objectID;
		private BACnetAddress address;

		#endregion // Fields

		#region Constructor

		public BACnetAddressBinding()
            : base(StructSize, Flags.Nothing)
        { }

		public BACnetAddressBinding(IntPtr addrBindingPtr)
			: base (addrBindingPtr, Flags.Nothing)
		{ }

        public BACnetAddressBinding(BACnetObjectID objID, BACnetAddress address)
            : base(StructSize, Flags.Nothing)
        {
			Init(objID, address);
		}

		public BACnetAddressBinding(IntPtr addrBindingPtr, LannonexAddressBinding addrBinding)
			:base(addrBindingPtr, Flags.Nothing)
		{
            // Both Lannonex parts are turned into native wrappers first, because Init works from
            // their data pointers.
            var objectID = new BACnetObjectID(addrBinding.ObjectID);
            var address = new BACnetAddress(addrBinding.Address);
            Init(objectID, address);
		}

		#endregion // Constructor 

		#region Converter

        public static LannonexAddressBinding ToLannonexAddressBinding(IntPtr addrBindingPtr)
        {
            using (var ab = new BACnetAddressBinding(addrBindingPtr))
            {
                return ab.ToLannonexAddressBinding();
            }
        }

        public LannonexAddressBinding ToLannonexAddressBinding()
        {
            // The Lannonex constructor takes the address first and the object identifier second.
            return new LannonexAddressBinding(this.Address.ToLannonexAddress(), this.ObjectID.ToLannonexObjectIdentifier());
        }

		#endregion // Converter

		#region Init

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetInitAddressBinding(IntPtr addrBindingPtr, IntPtr objectIDPtr, IntPtr addrPtr);

		public void Init(BACnetObjectID objID, BACnetAddress addr)
		{
			// A zero return from the native call means failure and is raised as
			// BACnetAccessException.
			if (BACnetInitAddressBinding(DataPtr, objID.DataPtr, addr.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

		#endregion // Init 

		#region BACnetObjectID

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetSetAdrBindingObjectID(IntPtr addrBindingPtr, IntPtr objectIDPtr);

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetAdrBindingObjectIDPtr(IntPtr addrBindingPtr);

		public IntPtr ObjectIDPtr
		{
			get
			{
				return BACnetGetAdrBindingObjectIDPtr(DataPtr);
			}
		}

		public BACnetObjectID ObjectID
		{
			get
			{
				// The cached wrapper is re-pointed on every read, so it follows whatever
				// sub-structure pointer the native binding currently reports.
				if(objectID == null)
				{
					objectID = new BACnetObjectID(ObjectIDPtr);
				}
				else
				{
					objectID.DataPtr = ObjectIDPtr;
				}
				return objectID;
			}
		}

		#endregion BACnetObjectID

		#region BACnetAddress

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetSetAdrBindingAddress(IntPtr addrBindingPtr, IntPtr addrPtr);

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetAdrBindingAddressPtr(IntPtr addrBindingPtr);

		public IntPtr AddressPtr
		{
			get
			{
				return BACnetGetAdrBindingAddressPtr(DataPtr);
			}
		}

		public BACnetAddress Address
		{
			get
			{
				// Follows the same lazy create-then-re-point pattern as ObjectID, using the native
				// address pointer.
				if(address == null)
				{ 
					address = new BACnetAddress(AddressPtr);
				}
				else
				{
					address.DataPtr = AddressPtr;
				}
				return address;
			}
		}
		#endregion // BACnetAddress

		#region Clone

		[DllImport("bacaccess.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern Byte BACnetCopyAddressBinding(IntPtr destAddrBindingPtr, IntPtr srcAddrBindingPtr);

		#endregion // Clone 

		#region Properties

		public override BACnetDataType DataType
		{
			get
			{
				return BACnetDataType.BACNET_ADDRESS_BINDING;
			}
		}

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

		#endregion Properties
	}
}
