/*
 * Wraps a native SC hub-connection record from bacaccess.dll: a connection state, connect and
 * disconnect times, and an optional error with details. It is built either by allocating
 * StructSize bytes or by viewing an existing pointer. It is filled through Init or native cloning
 * and converted to and from LannonexSCHubConnection. The time and error accessors cache a wrapper
 * and re-point it at the native sub-field on each read. Error and ErrorDetails share one native
 * setter, so each supplies the other's pointer from the cache or from the record.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Access.DateTime;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
	public sealed class BACnetSCHubConnection : BACnetData
	{
		/// <summary>
		/// Byte count used when allocating owned instances and returned as DataSize.
		/// </summary>
		public const int StructSize = 57;

		/// <summary>
		/// The Init, Set and Clone entry points return a one-byte success flag; the callers here
		/// turn false into BACnetAccessException.
		/// </summary>
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetInitSCHubConnection(IntPtr scHubConnectionPtr,
			BACnetSCHubConnectorState connectionState, IntPtr connectTimePtr, IntPtr disconnectTimePtr);

		/// <summary>
		/// The state enum is marshaled as a four-byte unsigned value.
		/// </summary>
		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
		private static extern BACnetSCHubConnectorState BACnetGetSCHubConnectionConnectionState(
			IntPtr scHubConnectionPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetSCHubConnectionConnectTimePtr(IntPtr scHubConnectionPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetSCHubConnectionDisconnectTimePtr(IntPtr scHubConnectionPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetSCHubConnectionErrorPresent(IntPtr scHubConnectionPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetSCHubConnectionErrorPtr(IntPtr scHubConnectionPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		private static extern IntPtr BACnetGetSCHubConnectionErrorDetailsPtr(IntPtr scHubConnectionPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetSetSCHubConnectionError(IntPtr portHealthPtr, IntPtr errorPtr,
			IntPtr errorDetailsPtr);

		[DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool BACnetCloneSCHubConnection(IntPtr destSCHubConnectionPtr,
			IntPtr srcSCHubConnectionPtr);

		/// <summary>
		/// Child wrapper caches, filled lazily by the getters or directly by the setters, and
		/// disposed with this object.
		/// </summary>
		private BACnetDateTime connectTime;
		private BACnetDateTime disconnectTime;
		private BACnetErrorType error;
		private BACnetString errorDetails;


		public BACnetSCHubConnection()
			: base(StructSize)
		{
		}

		public BACnetSCHubConnection(IntPtr scHubConnectionPtr)
			: base(scHubConnectionPtr)
		{
		}

		/// <summary>
		/// Fills the required state and times; the error part is left to the Error and ErrorDetails
		/// setters.
		/// </summary>
		public BACnetSCHubConnection(BACnetSCHubConnectorState connectionState, BACnetDateTime connectTime,
			BACnetDateTime disconnectTime)
			: base(StructSize)
		{
			Init(connectionState, connectTime, disconnectTime);
		}

		public BACnetSCHubConnection(LannonexSCHubConnection lannonexSCHubConnection)
			: base(StructSize)
		{
			Init(lannonexSCHubConnection);
		}

		public BACnetSCHubConnection(BACnetSCHubConnection cloneSCHubConnection)
			: base(StructSize)
		{
			CloneFrom(cloneSCHubConnection);
		}

		public void Init(BACnetSCHubConnectorState connectionState, BACnetDateTime connectTime,
			BACnetDateTime disconnectTime)
		{
			// Both time wrappers must be non-null, because their DataPtr is read before the call.
			if (!BACnetInitSCHubConnection(DataPtr, connectionState, connectTime.DataPtr, disconnectTime.DataPtr))
			{
				throw new BACnetAccessException();
			}
		}

		public void Init(LannonexSCHubConnection lannonexSCHubConnection)
		{
			BACnetDateTime connectTime = new BACnetDateTime(lannonexSCHubConnection.ConnectTime);
			BACnetDateTime disconnectTime = new BACnetDateTime(lannonexSCHubConnection.DisconnectTime);

			if (!BACnetInitSCHubConnection(DataPtr, lannonexSCHubConnection.ConnectionState, connectTime.DataPtr,
				disconnectTime.DataPtr))
			{
				throw new BACnetAccessException();
			}

			// Error parts are copied only when the source reports an error, and each only if it is
			// non-null. Error is set first, and its setter has no cached details yet, so it passes
			// the record's current details pointer. The ErrorDetails setter then pairs the new
			// text with the error it has just cached.
			if (lannonexSCHubConnection.HasError)
			{
				if (lannonexSCHubConnection.Error != null)
				{
					BACnetErrorType errorType = new BACnetErrorType();
					errorType.Init(lannonexSCHubConnection.Error.ErrorClass, lannonexSCHubConnection.Error.ErrorCode);
					Error = errorType;
				}

				if (lannonexSCHubConnection.ErrorDetails != null)
				{
					ErrorDetails = new BACnetString(lannonexSCHubConnection.ErrorDetails.Value);
				}
			}
		}

		/// <summary>
		/// The pointer is viewed only for the conversion, and the result is complete before the
		/// wrapper is disposed.
		/// </summary>
		public static LannonexSCHubConnection ToLannonexSCHubConnection(IntPtr destinationPtr)
		{
			using (BACnetSCHubConnection scHubConnection = new BACnetSCHubConnection(destinationPtr))
			{
				return scHubConnection.ToLannonexSCHubConnection();
			}
		}

		public LannonexSCHubConnection ToLannonexSCHubConnection()
		{
			LannonexSCHubConnection lannonexSCHubConnection = new LannonexSCHubConnection(ConnectionState, ConnectTime.ToLannonexDateTime(),
				DisconnectTime.ToLannonexDateTime());

			// Both error halves are copied together when the record's presence flag is set, and
			// neither is copied otherwise.
			if (HasError)
			{
				lannonexSCHubConnection.Error = Error.ToLannonexErrorType();
				lannonexSCHubConnection.ErrorDetails = ErrorDetails.ToLannonexCharString();
			}

			return lannonexSCHubConnection;
		}

		public void CloneFrom(IntPtr scHubConnectionPtr)
		{
			// Copies into this object's existing block, so it must already be allocated or
			// wrapping a pointer.
			if (!BACnetCloneSCHubConnection(DataPtr, scHubConnectionPtr))
			{
				throw new BACnetAccessException();
			}
		}

		public void CloneFrom(BACnetSCHubConnection scHubConnection)
		{
			CloneFrom(scHubConnection.DataPtr);
		}

		public override BACnetDataType DataType
		{
			get => BACnetDataType.SCHubConnection;
		}

		public override int DataSize
		{
			get => StructSize;
		}

		protected override void Dispose(bool disposing)
		{
			// A second call is a no-op, and children are disposed only on an explicit Dispose.
			if (!Disposed)
			{
				if (disposing)
				{
					connectTime?.Dispose();
					disconnectTime?.Dispose();
					error?.Dispose();
					errorDetails?.Dispose();
				}

				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Private and read only by ToLannonexSCHubConnection; after Init there is no setter for
		/// it.
		/// </summary>
		private BACnetSCHubConnectorState ConnectionState
		{
			get => BACnetGetSCHubConnectionConnectionState(DataPtr);
		}

		private IntPtr ConnectTimePtr
		{
			get => BACnetGetSCHubConnectionConnectTimePtr(DataPtr);
		}

		public BACnetDateTime ConnectTime
		{
			get
			{
				// The first read creates the wrapper, and later reads re-point the cached one, so
				// earlier references follow the record.
				if (connectTime == null)
				{
					connectTime = new BACnetDateTime(ConnectTimePtr);
				}
				else
				{
					connectTime.DataPtr = ConnectTimePtr;
				}

				return connectTime;
			}
		}

		private IntPtr DisconnectTimePtr
		{
			get => BACnetGetSCHubConnectionDisconnectTimePtr(DataPtr);
		}

		public BACnetDateTime DisconnectTime
		{
			get
			{
				if (disconnectTime == null)
				{
					disconnectTime = new BACnetDateTime(DisconnectTimePtr);
				}
				else
				{
					disconnectTime.DataPtr = DisconnectTimePtr;
				}

				return disconnectTime;
			}
		}

		public bool HasError
		{
			// Queried from the native record on each read, independent of the error cache.
			get => BACnetSCHubConnectionErrorPresent(DataPtr);
		}

		private IntPtr ErrorPtr
		{
			get => BACnetGetSCHubConnectionErrorPtr(DataPtr);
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
				// The value is cached before the call, so disposing this object also disposes the
				// assigned value; it must be non-null.
				error = value;

				// The details come from the cached wrapper when present, else from the record's
				// current details pointer, so existing text is kept.
				if (!BACnetSetSCHubConnectionError(DataPtr, error.DataPtr, errorDetails?.DataPtr ?? ErrorDetailsPtr))
				{
					throw new BACnetAccessException();
				}
			}
		}

		private IntPtr ErrorDetailsPtr
		{
			get => BACnetGetSCHubConnectionErrorDetailsPtr(DataPtr);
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

				// The error half is the cached wrapper when present, else the record's current
				// error pointer, so only the details change.
				if (!BACnetSetSCHubConnectionError(DataPtr, error?.DataPtr ?? ErrorPtr, errorDetails.DataPtr))
				{
					throw new BACnetAccessException();
				}
			}
		}
	}
}
