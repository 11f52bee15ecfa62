/*
 * Wraps a native object identifier of StructSize bytes, reached through the base class's DataPtr,
 * and reads or writes it only through bacaccess.dll calls. Constructors either size a new buffer
 * or wrap an existing pointer, then fill it from a type and instance pair, a packed uint, a
 * LannonexObjectIdentifier or another instance. Equality and hashing read the raw bytes directly,
 * while ordering goes through the packed Identifier.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;
using BACnet.Types;


namespace BACnet.Access {

public sealed class BACnetObjectID : BACnetData, IComparable {

	public const int StructSize = 8;



	[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
	[return: MarshalAs(UnmanagedType.U1)]
	static extern bool BACnetInitObjectID(IntPtr objIDPtr, BACnetObjectType type, int instNumber);

	[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
	[return: MarshalAs(UnmanagedType.U1)]
	static extern bool BACnetSetObjectIDType(IntPtr objIDPtr, BACnetObjectType type);

	[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
	public extern static BACnetObjectType BACnetGetObjectIDType(IntPtr objIDPtr);

	[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
	[return: MarshalAs(UnmanagedType.U1)]
	static extern bool BACnetSetObjectIDInstNum(IntPtr objIDPtr, int instNumber);

	[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
	public extern static int BACnetGetObjectIDInstNum(IntPtr objIDPtr);

	[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
	[return: MarshalAs(UnmanagedType.U1)]
	static extern bool BACnetCopyObjectID(IntPtr destObjIDPtr, IntPtr srcObjIDPtr);



	public BACnetObjectID() : base(StructSize, BACnetData.Flags.Nothing)
	{
	}

	public BACnetObjectID(uint objectID) : base(StructSize, BACnetData.Flags.Nothing)
	{
		Identifier = objectID;
	}

	public BACnetObjectID(BACnetObjectType objType, int instNum) : base(StructSize, BACnetData.Flags.Nothing)
	{
		Init(objType, instNum);
	}

	/// <summary>
	/// Wraps the given pointer as is and writes nothing, so the identifier is whatever the native
	/// memory already holds.
	/// </summary>
	public BACnetObjectID(IntPtr objectIDPtr) : base(objectIDPtr, BACnetData.Flags.Nothing)
	{
	}

/// <exception cref="BACnetAccessException">error initializing object identifier</exception>
	public BACnetObjectID(IntPtr objectIDPtr, LannonexObjectIdentifier objID) : base(objectIDPtr, BACnetData.Flags.Nothing)
	{
		// Writes the type and instance into the memory at objectIDPtr, overwriting what the
		// caller's buffer held.
		Init(objID.Type, objID.InstNum);
	}

	public BACnetObjectID(BACnetObjectID objID) : base(StructSize, BACnetData.Flags.Nothing)
	{
		// Copies natively from the source's buffer, so later changes to either instance do not
		// affect the other.
		CopyFrom(objID);
	}

/// <exception cref="BACnetAccessException">error initializing object identifier</exception>
	public BACnetObjectID(LannonexObjectIdentifier objID) : base(StructSize, BACnetData.Flags.Nothing)
	{
		Init(objID.Type, objID.InstNum);
	}


	

	public override string ToString()
	{
		return String.Format("{0}, {1}", Type, InstNum);
	}

	public LannonexObjectIdentifier ToLannonexObjectIdentifier()
	{
		return ToLannonexObjectIdentifier(DataPtr);
	}

/// <exception cref="ArgumentException">objectIDPtr points to an unsupported object type</exception>
	public static LannonexObjectIdentifier ToLannonexObjectIdentifier(IntPtr objectIDPtr)
	{
		BACnetObjectType type = BACnetGetObjectIDType(objectIDPtr);
		int instNum = BACnetGetObjectIDInstNum(objectIDPtr);
		return new LannonexObjectIdentifier(type, instNum);
	}



	public override bool Equals(object o)
	{
		BACnetObjectID other = o as BACnetObjectID;
		if(other == null) return false;
		// Compares all eight bytes at once, so two identifiers are equal only if their whole
		// native structs match.
		if(Marshal.ReadInt64(DataPtr) == Marshal.ReadInt64(other.DataPtr)) return true;
		return false;
	}

	public override int GetHashCode()
	{
		// Hashes the first four bytes only, which stays consistent with Equals because equal
		// eight-byte values have equal first halves.
		return Marshal.ReadInt32(DataPtr);
	}



/// <exception cref="ArgumentException">o is not a BACnetObjectID</exception>
	int IComparable.CompareTo(object o)
	{
		BACnetObjectID other = o as BACnetObjectID;
		if(other == null) throw new ArgumentException("invalid object type");
		// Orders by the packed value, so the type in the high bits decides first and the instance
		// number breaks ties.
		uint thisInstNum = Identifier;
		uint otherInstNum = other.Identifier;
		if(thisInstNum > otherInstNum) return 1;
		if(thisInstNum < otherInstNum) return -1;
		return 0;
	}



/// <exception cref="BACnetAccessException">error initializing object identifier</exception>
	public void Init(BACnetObjectType type, int instNumber)
	{
		if(!BACnetInitObjectID(DataPtr, type, instNumber)) throw new BACnetAccessException();
	}

/// <exception cref="BACnetAccessException">error copying object identifier</exception>
	public void CopyFrom(IntPtr srcObjIDPtr)
	{
		if(!BACnetCopyObjectID(DataPtr, srcObjIDPtr)) throw new BACnetAccessException();
	}

	public void CopyFrom(BACnetObjectID srcObjID)
	{
		CopyFrom(srcObjID.DataPtr);
	}



	public override int DataSize
	{
		get {
			return StructSize;
		}
	}

	public override BACnetDataType DataType
	{
		get {
			return BACnetDataType.ObjectIdentifier;
		}
	}

	public BACnetObjectType Type
	{
		get {
			return BACnetGetObjectIDType(DataPtr);
		}
		set {
			BACnetSetObjectIDType(DataPtr, value);
		}
	}

	public int InstNum
	{
		get {
			return BACnetGetObjectIDInstNum(DataPtr);
		}
		set {
			BACnetSetObjectIDInstNum(DataPtr, value);
		}
	}

	public uint Identifier
	{
		get {
			// Packs the type into the upper 10 bits and the instance into the lower 22, so type 8
			// with instance 1234 gives 33554432 | 1234 = 33555666.
			uint id = (uint)Type << 22;
			id |= (uint)InstNum;
			return id;
		}
		set {
			// Splits the value back apart: 33555666 >> 22 gives type 8, and masking with 0x3fffff
			// gives instance 1234.
			Type = (BACnetObjectType)(value >> 22);
			InstNum = (int)value & 0x3fffff;
		}
	}
}

}
