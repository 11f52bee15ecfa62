/*
 * Wraps a native SC failed-connection-request record that is reached only through bacaccess.dll
 * calls. An instance either allocates its own StructSize block or views an existing pointer. It is
 * filled by Init from wrapper objects or a Lannonex record, or by native cloning, and is converted
 * back with ToLannonexSCFailedConnectionRequest. Each sub-field is exposed through a cached
 * wrapper that is re-pointed on every read at the pointer the library reports for that sub-field.
 * Error and ErrorDetails are written together by one native call, so each setter supplies the
 * other half from the cache or from the native record.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Access.DateTime;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
	public sealed class BACnetSCFailedConnectionRequest : BACnetData
	{
		public const int PeerVMACSize = 6;
		public const int PeerUUIDSize = 16;
		/// <summary>
		/// Byte count handed to the base constructor for owned instances and reported by DataSize.
		/// </summary>
		public const int StructSize = 88;

		/// <summary>
		/// The Init, Set and Clone entry points return a one-byte success flag (marshaled as U1),
		/// and every caller here throws BACnetAccessException when it is false.
		/// </summary>
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetInitSCFailedConnectionRequest(IntPtr scFailedConnectionRequestPtr,
			IntPtr timeStampPtr, IntPtr peerAddressPtr, IntPtr errorPtr, IntPtr errorDetailsPtr);

		/// <summary>
		/// The Get...Ptr entry points return a pointer obtained from the record pointer; the public
		/// properties wrap it rather than exposing it.
		/// </summary>
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetSCFailedConnectionRequestTimeStampPtr(IntPtr scFailedConnectionRequestPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetSCFailedConnectionRequestPeerAddressPtr(
			IntPtr scFailedConnectionRequestPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetSCFailedConnectionRequestPeerVMACPresent(
			IntPtr scFailedConnectionRequestPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetSCFailedConnectionRequestPeerVMACPtr(
			IntPtr scFailedConnectionRequestPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetSetSCFailedConnectionRequestPeerVMAC(IntPtr scFailedConnectionRequestPtr,
			IntPtr peerVMACPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetSCFailedConnectionRequestPeerUUIDPresent(
			IntPtr scFailedConnectionRequestPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetSCFailedConnectionRequestPeerUUIDPtr(
			IntPtr scFailedConnectionRequestPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetSetSCFailedConnectionRequestPeerUUID(IntPtr scFailedConnectionRequestPtr,
			IntPtr peerUUIDPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetSCFailedConnectionRequestErrorPtr(IntPtr scFailedConnectionRequestPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr
			BACnetGetSCFailedConnectionRequestErrorDetailsPtr(IntPtr scFailedConnectionRequestPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetSetSCFailedConnectionRequestError(IntPtr scFailedConnectionRequestPtr,
			IntPtr errorPtr, IntPtr errorDetailsPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetCloneSCFailedConnectionRequest(IntPtr destSCFailedConnectionRequestPtr,
			IntPtr srcSCFailedConnectionRequestPtr);

		/// <summary>
		/// Cached child wrappers, created on the first property read or assigned by a setter, and
		/// disposed together with this object.
		/// </summary>
		private BACnetDateTime timeStamp;
		private BACnetHostNPort peerAddress;
		private BACnetOctetString peerVMAC;
		private BACnetOctetString peerUUID;
		private BACnetErrorType error;
		private BACnetString errorDetails;


		/// <summary>
		/// Allocates StructSize bytes through the base without calling Init, so the fields are not
		/// filled until Init or CloneFrom runs.
		/// </summary>
		public BACnetSCFailedConnectionRequest()
			: base(StructSize)
		{
		}

		/// <summary>
		/// Views an existing native record at the given pointer; no Init or clone is performed.
		/// </summary>
		public BACnetSCFailedConnectionRequest(IntPtr scFailedConnectionRequestPtr)
			: base(scFailedConnectionRequestPtr)
		{
		}

		/// <summary>
		/// Allocates a block and fills the four required fields; the optional peer VMAC and UUID
		/// are left to their setters.
		/// </summary>
		public BACnetSCFailedConnectionRequest(BACnetDateTime timeStamp, BACnetHostNPort peerAddress,
			BACnetErrorType error, BACnetString errorDetails)
			: base(StructSize)
		{
			Init(timeStamp, peerAddress, error, errorDetails);
		}

		public BACnetSCFailedConnectionRequest(LannonexSCFailedConnectionRequest lannonexSCFailedConnectionRequest)
			: base(StructSize)
		{
			Init(lannonexSCFailedConnectionRequest);
		}

		/// <summary>
		/// Allocates a fresh block and copies the other record into it through the native clone
		/// call.
		/// </summary>
		public BACnetSCFailedConnectionRequest(BACnetSCFailedConnectionRequest cloneSCFailedConnectionRequest)
			: base(StructSize)
		{
			CloneFrom(cloneSCFailedConnectionRequest);
		}

		public void Init(BACnetDateTime timeStamp, BACnetHostNPort peerAddress, BACnetErrorType error,
			BACnetString errorDetails)
		{
			// All four arguments must be non-null, because their DataPtr is read before the call.
			if (!BACnetInitSCFailedConnectionRequest(DataPtr, timeStamp.DataPtr, peerAddress.DataPtr, error.DataPtr,
				errorDetails.DataPtr))
			{
				throw new BACnetAccessException();
			}
		}

		public void Init(LannonexSCFailedConnectionRequest lannonexSCFailedConnectionRequest)
		{
			// Required fields are converted into wrappers whose pointers are passed to the native
			// init.
			BACnetDateTime timeStamp = new BACnetDateTime(lannonexSCFailedConnectionRequest.TimeStamp);
			BACnetHostNPort peerAddress = new BACnetHostNPort(lannonexSCFailedConnectionRequest.PeerAddress);
			BACnetErrorType error = new BACnetErrorType();
			error.Init(lannonexSCFailedConnectionRequest.Error.ErrorClass, lannonexSCFailedConnectionRequest.Error.ErrorCode);
			BACnetString errorDetails = new BACnetString(lannonexSCFailedConnectionRequest.ErrorDetails.Value);

			if (!BACnetInitSCFailedConnectionRequest(DataPtr, timeStamp.DataPtr, peerAddress.DataPtr, error.DataPtr,
				errorDetails.DataPtr))
			{
				throw new BACnetAccessException();
			}

			// Optional parts are set only after the init succeeds. They go through the setters, so
			// the new wrappers become the cached peerVMAC and peerUUID and are disposed with this
			// object.
			if (lannonexSCFailedConnectionRequest.HasPeerVMAC)
			{
				PeerVMAC = new BACnetOctetString(lannonexSCFailedConnectionRequest.PeerVMAC);
			}

			if (lannonexSCFailedConnectionRequest.HasPeerUUID)
			{
				PeerUUID = new BACnetOctetString(lannonexSCFailedConnectionRequest.PeerUUID);
			}
		}

		/// <summary>
		/// The pointer is wrapped only for the length of the conversion, and the returned Lannonex
		/// object is fully built before the using block disposes the wrapper.
		/// </summary>
		public static LannonexSCFailedConnectionRequest ToLannonexSCFailedConnectionRequest(IntPtr destinationPtr)
		{
			using (BACnetSCFailedConnectionRequest scFailedConnectionRequest =
					new BACnetSCFailedConnectionRequest(destinationPtr))
			{
				return scFailedConnectionRequest.ToLannonexSCFailedConnectionRequest();
			}
		}

		public LannonexSCFailedConnectionRequest ToLannonexSCFailedConnectionRequest()
		{
			LannonexSCFailedConnectionRequest lannonexSCFailedConnectionRequest =
				new LannonexSCFailedConnectionRequest(TimeStamp.ToLannonexDateTime(), PeerAddress.ToLannonexHostNPort(),
					Error.ToLannonexErrorType(), ErrorDetails.ToLannonexCharString());

			// Optional fields are copied only when the native presence flag is set; otherwise they
			// stay unset on the result.
			if (HasPeerVMAC)
			{
				lannonexSCFailedConnectionRequest.PeerVMAC = PeerVMAC.ToLannonexOctetString();
			}

			if (HasPeerUUID)
			{
				lannonexSCFailedConnectionRequest.PeerUUID = PeerUUID.ToLannonexOctetString();
			}

			return lannonexSCFailedConnectionRequest;
		}

		public void CloneFrom(IntPtr scFailedConnectionRequestPtr)
		{
			// Copies into this object's existing block, so this instance must already be allocated
			// or wrapping a pointer.
			if (!BACnetCloneSCFailedConnectionRequest(DataPtr, scFailedConnectionRequestPtr))
			{
				throw new BACnetAccessException();
			}
		}

		public void CloneFrom(BACnetSCFailedConnectionRequest scFailedConnectionRequest)
		{
			CloneFrom(scFailedConnectionRequest.DataPtr);
		}

		public override BACnetDataType DataType
		{
			get => BACnetDataType.SCFailedConnectionRequest;
		}

		public override int DataSize
		{
			get => StructSize;
		}

		protected override void Dispose(bool disposing)
		{
			// The Disposed check turns a second call into a no-op. Child wrappers are disposed
			// only on an explicit Dispose (disposing true), not from a finalizer.
			if (!Disposed)
			{
				if (disposing)
				{
					timeStamp?.Dispose();
					peerAddress?.Dispose();
					peerVMAC?.Dispose();
					peerUUID?.Dispose();
					error?.Dispose();
					errorDetails?.Dispose();
				}

				base.Dispose(disposing);
			}
		}

		private IntPtr TimeStampPtr
		{
			get => BACnetGetSCFailedConnectionRequestTimeStampPtr(DataPtr);
		}

		public BACnetDateTime TimeStamp
		{
			get
			{
				// The first read creates the wrapper, and later reads re-point the same object at
				// the current pointer, so a caller holding an earlier result sees the same object
				// updated.
				if (timeStamp == null)
				{
					timeStamp = new BACnetDateTime(TimeStampPtr);
				}
				else
				{
					timeStamp.DataPtr = TimeStampPtr;
				}

				return timeStamp;
			}
		}

		private IntPtr PeerAddressPtr
		{
			get => BACnetGetSCFailedConnectionRequestPeerAddressPtr(DataPtr);
		}

		public BACnetHostNPort PeerAddress
		{
			get
			{
				if (peerAddress == null)
				{
					peerAddress = new BACnetHostNPort(PeerAddressPtr);
				}
				else
				{
					peerAddress.DataPtr = PeerAddressPtr;
				}
				return peerAddress;
			}
		}

		/// <summary>
		/// Read from the native record on each call, independent of whether the peerVMAC cache
		/// exists.
		/// </summary>
		public bool HasPeerVMAC
		{
			get => BACnetSCFailedConnectionRequestPeerVMACPresent(DataPtr);
		}

		private IntPtr PeerVMACPtr
		{
			get => BACnetGetSCFailedConnectionRequestPeerVMACPtr(DataPtr);
		}

		public BACnetOctetString PeerVMAC
		{
			get
			{
				if (peerVMAC == null)
				{
					peerVMAC = new BACnetOctetString(PeerVMACPtr);
				}
				else
				{
					peerVMAC.DataPtr = PeerVMACPtr;
				}

				return peerVMAC;
			}

			set
			{
				// The cache is replaced before the native call, so on failure the new value stays
				// cached even though the exception is thrown. The value must be non-null, because
				// its DataPtr is read.
				peerVMAC = value;

				if (!BACnetSetSCFailedConnectionRequestPeerVMAC(DataPtr, peerVMAC.DataPtr))
				{
					throw new BACnetAccessException();
				}
			}
		}

		public bool HasPeerUUID
		{
			get => BACnetSCFailedConnectionRequestPeerUUIDPresent(DataPtr);
		}

		private IntPtr PeerUUIDPtr
		{
			get => BACnetGetSCFailedConnectionRequestPeerUUIDPtr(DataPtr);
		}

		public BACnetOctetString PeerUUID
		{
			get
			{
				if (peerUUID == null)
				{
					peerUUID = new BACnetOctetString(PeerUUIDPtr);
				}
				else
				{
					peerUUID.DataPtr = PeerUUIDPtr;
				}

				return peerUUID;
			}

			set
			{
				// Same order as the PeerVMAC setter: the value is cached first and is disposed
				// with this object.
				peerUUID = value;

				if (!BACnetSetSCFailedConnectionRequestPeerUUID(DataPtr, peerUUID.DataPtr))
				{
					throw new BACnetAccessException();
				}
			}
		}

		private IntPtr ErrorPtr
		{
			get => BACnetGetSCFailedConnectionRequestErrorPtr(DataPtr);
		}

		public BACnetErrorType Error
		{
			get
			{
				if (error == null)
				{
					error = new BACnetErrorType(ErrorPtr);
				}
				else
				{
					error.DataPtr = ErrorPtr;
				}

				return error;
			}

			set
			{
				error = value;

				// The native setter writes the error and its details together. The details half
				// comes from the cached wrapper if there is one, else from the record's current
				// details pointer. For example, assigning Error on a record whose ErrorDetails was
				// never read passes ErrorDetailsPtr and keeps the existing text.
				if (!BACnetSetSCFailedConnectionRequestError(DataPtr, error.DataPtr,
					errorDetails?.DataPtr ?? ErrorDetailsPtr))
				{
					throw new BACnetAccessException();
				}
			}
		}

		private IntPtr ErrorDetailsPtr
		{
			get => BACnetGetSCFailedConnectionRequestErrorDetailsPtr(DataPtr);
		}

		public BACnetString ErrorDetails
		{
			get
			{
				if (errorDetails == null)
				{
					errorDetails = new BACnetString(ErrorDetailsPtr);
				}
				else
				{
					errorDetails.DataPtr = ErrorDetailsPtr;
				}

				return errorDetails;
			}

			set
			{
				errorDetails = value;

				// Mirrors the Error setter: the error half is the cached wrapper when present,
				// else the record's current error pointer, so only the details change.
				if (!BACnetSetSCFailedConnectionRequestError(DataPtr, error?.DataPtr ?? ErrorPtr,
					errorDetails.DataPtr))
				{
					throw new BACnetAccessException();
				}
			}
		}
	}
}
