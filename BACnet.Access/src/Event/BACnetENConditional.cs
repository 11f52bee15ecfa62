using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.Event
{
	/// <summary>
	/// Summary description for BACnetENConditional.
	/// </summary>
	public sealed class BACnetENConditional : BACnetData
	{
		#region Public Constants

		/// <summary>
		///  Structure size (in bytes).
		/// </summary>
		public const int StructSize = 102;

		#endregion Public Constants

		#region Public Class Members

		/// <summary>
		/// BACnetInitENCond
		/// </summary>
		/// <param name="pConditional"></param>
		/// <param name="ackRequired"></param>
		/// <param name="fromState"></param>
		/// <param name="toState"></param>
		/// <param name="pEventValues"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetInitENCond(
			IntPtr pConditional,
			byte ackRequired,
			BACnetEventState fromState,
			BACnetEventState toState,
			IntPtr pEventValues);

		/// <summary>
		/// BACnetCloneENCondValues
		/// </summary>
		/// <param name="pConditional"></param>
		/// <param name="eventValues"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetCloneENCondValues(
			IntPtr pConditional,
			IntPtr eventValues);

		/// <summary>
		/// BACnetCloneENCond
		/// </summary>
		/// <param name="pDestConditional"></param>
		/// <param name="pSrcConditional"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetCloneENCond(
			IntPtr pDestConditional,
			IntPtr pSrcConditional);

		/// <summary>
		/// BACnetGetENCondValuesPtr
		/// </summary>
		/// <param name="pConditional"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.SysInt)]
		public static extern IntPtr BACnetGetENCondValuesPtr(
			IntPtr pConditional);

		/// <summary>
		/// BACnetSetENCondAckRequired
		/// </summary>
		/// <param name="pConditional"></param>
		/// <param name="ackRequired"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetSetENCondAckRequired(
			IntPtr pConditional,
			byte ackRequired);

		/// <summary>
		/// BACnetGetENCondAckRequired
		/// </summary>
		/// <param name="pConditional"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetGetENCondAckRequired(
			IntPtr pConditional);

		/// <summary>
		/// BACnetSetENCondFromState
		/// </summary>
		/// <param name="pConditional"></param>
		/// <param name="fromState"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetSetENCondFromState(
			IntPtr pConditional,
			BACnetEventState fromState);

		/// <summary>
		/// BACnetGetENCondFromState
		/// </summary>
		/// <param name="pConditional"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern BACnetEventState BACnetGetENCondFromState(
			IntPtr pConditional);

		/// <summary>
		/// BACnetSetENCondToState
		/// </summary>
		/// <param name="pConditional"></param>
		/// <param name="toState"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public static extern byte BACnetSetENCondToState(
			IntPtr pConditional,
			BACnetEventState toState);

		/// <summary>
		/// BACnetGetENCondToState
		/// </summary>
		/// <param name="pConditional"></param>
		/// <returns></returns>
		[DllImport("bacaccess.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern BACnetEventState BACnetGetENCondToState(
			IntPtr pConditional);

		#endregion Public Class Members

		#region Public Class Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
		public BACnetENConditional()
			: base(BACnetENConditional.StructSize, Flags.Nothing)
		{}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="enConditionalPtr"></param>
		public BACnetENConditional(IntPtr enConditionalPtr)
			: base(enConditionalPtr, Flags.Nothing)
		{}

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="enConditional"></param>
		public BACnetENConditional(BACnetENConditional enConditional)
			: base(BACnetENConditional.StructSize, Flags.Nothing)
		{
			// The copy goes through a native clone into a freshly allocated struct, so the new
			// object does not share the source's buffer.
			this.CloneFrom(enConditional);
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ackRequired"></param>
        /// <param name="fromState"></param>
        /// <param name="toState"></param>
        /// <param name="eventValues"></param>
		public BACnetENConditional(
			bool ackRequired,
			BACnetEventState fromState,
			BACnetEventState toState,
			BACnetNotifParams eventValues)
			: base(BACnetENConditional.StructSize, Flags.Nothing)
		{
			this.Init(ackRequired, fromState, toState, eventValues);
		}

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="ackRequired"></param>
        /// <param name="fromState"></param>
        /// <param name="toState"></param>
        /// <param name="eventValues"></param>
		public void Init(
			bool ackRequired,
			BACnetEventState fromState,
			BACnetEventState toState,
			BACnetNotifParams eventValues)
		{
			if (BACnetInitENCond(
					this.DataPtr,
					ackRequired? (byte)1:(byte)0,
					fromState,
					toState,
					eventValues.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        /// <summary>
        /// CloneValuesFrom
        /// </summary>
        /// <param name="eventValues"></param>
		public void CloneValuesFrom(BACnetNotifParams eventValues)
		{
			if (BACnetCloneENCondValues(
					this.DataPtr, eventValues.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

        /// <summary>
        /// CloneFrom
        /// </summary>
        /// <param name="srcConditional"></param>
		public void CloneFrom(BACnetENConditional srcConditional)
		{
			if (BACnetCloneENCond(this.DataPtr, srcConditional.DataPtr) == 0)
			{
				throw new BACnetAccessException();
			}
		}

		#endregion Public Class Methods

		#region Public Class Properties

        /// <summary>
        /// DataSize
        /// </summary>
		public override int DataSize
		{
			get
			{
				return StructSize;
			}
		}

        /// <summary>
        /// ValuesPtr
        /// </summary>
		public IntPtr ValuesPtr
		{
			get
			{
				return BACnetGetENCondValuesPtr(this.DataPtr);
			}
		}

        /// <summary>
        /// Values
        /// </summary>
		public BACnetNotifParams Values
		{
			get
			{
				if (this.eventValues == null)
				{
					this.eventValues = new BACnetNotifParams(this.ValuesPtr);
				}
				else
				{
					// The wrapper is re-pointed on every read, so a reference held from earlier
					// follows the current struct.
					this.eventValues.DataPtr = this.ValuesPtr;
				}
				return this.eventValues;
			}
		}

        /// <summary>
        /// AckRequired
        /// </summary>
		public bool AckRequired
		{
			get
			{
				// Any nonzero byte from the native side counts as true.
				return (BACnetGetENCondAckRequired(this.DataPtr) != 0);
			}
			set 
			{
				if (BACnetSetENCondAckRequired(
					this.DataPtr, 
					value? (byte)1:(byte)0) == 0)
				{
					throw new BACnetAccessException();
				}
			}
		}

        /// <summary>
        /// FromState
        /// </summary>
		public BACnetEventState FromState
		{
			get
			{
				return BACnetGetENCondFromState(
					this.DataPtr);
			}
			set 
			{
				if (BACnetSetENCondFromState(
						this.DataPtr, value) == 0)
				{
					throw new BACnetAccessException();
				}
			}
		}

        /// <summary>
        /// ToState
        /// </summary>
		public BACnetEventState ToState
		{
			get
			{
				return BACnetGetENCondToState(
					this.DataPtr);
			}
			set 
			{
				if (BACnetSetENCondToState(
					this.DataPtr, value) == 0)
				{
					throw new BACnetAccessException();
				}
			}
		}

		#endregion Public Class Properties

		#region Protected Class Members

        /// <summary>
        /// BACnetNotifParams eventValues
        /// </summary>
		private BACnetNotifParams eventValues;

		#endregion Protected Class Members

	}
}
