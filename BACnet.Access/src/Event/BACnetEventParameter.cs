/*
 * Wraps the native event-parameter structure and dispatches on its event-type tag to one of nine
 * per-type wrappers, all built over this object's own DataPtr. From a model, the constructors size
 * a buffer with StructSize and Init routes the model to the matching per-type wrapper, whose
 * constructor writes the native fields. Back from native data, ToLannonexEventParameter reads the
 * tag, creates the matching wrapper over the same pointer if none exists yet, and asks that
 * wrapper for its model. The tag and each per-type wrapper are created once per instance and then
 * reused.
 */
namespace BACnet.Access.Event
{
	/// <summary>
	/// BACnetEventParameter
	/// </summary>
	public sealed class BACnetEventParameter : BACnetData
	{
		#region Constants

		/// <summary>
		/// Size in bytes of the native structure, used for every constructor that does not take a
		/// pointer and returned by DataSize.
		/// </summary>
		public const int StructSize = 49;

		#endregion // Constants

		#region members

		/// <summary>
		/// Cached event type; it is read from native memory on first access to Tag and is not
		/// refreshed afterwards.
		/// </summary>
		private BACnet.Types.BACnetEventType? tag;

		/// <summary>
		/// Per-type wrappers share this object's DataPtr; each is created on first use by Init or
		/// the converter and reused after that.
		/// </summary>
		private BACnetEPChangeOfBitstring epChangeOfBitstring;
		private BACnetEPChangeOfState epChangeOfState;
		private BACnetEPChangeOfValue epChangeOfValue;
		private BACnetEPCommandFailure epCommandFailure;
		private BACnetEPFloatingLimit epFloatingLimit;
		private BACnetEPOutOfRange epOutOfRange;
		private BACnetEPBufferReady2 epBufferReady2;
		private BACnetEPChangeOfLifeSafety epChangeOfLifeSafety;
		private BACnetEPUnsignedRange epUnsignedRange;

		#endregion // Members

		#region External Functions

		/// <summary>
		/// Gets BACnet EventParameter type.
		/// </summary>
		/// <returns>
		/// uint = BACnetEventType Value.
		/// </returns>
		[System.Runtime.InteropServices.DllImport("bacaccess.dll",
		CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
		private static extern uint BACnetGetEP2Tag(System.IntPtr pParameter);

		#endregion // External Functions

		#region Constructor

		public BACnetEventParameter()
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{ }

		/// <summary>
		/// Wraps an existing structure; nothing is read until Tag or the converter is used.
		/// </summary>
		public BACnetEventParameter(System.IntPtr eventParameterPtr)
			: base(eventParameterPtr, Flags.Nothing)
		{ }

		/// <summary>
		/// Dispatches on the model's own Tag through Init, so a model tagged None leaves the buffer
		/// without any per-type initialization.
		/// </summary>
		public BACnetEventParameter(Lannonex.Data.LannonexEventParameter eventParameter)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(eventParameter);
		}
		/// <summary>
		/// Each typed constructor skips tag dispatch and calls the matching Init overload directly.
		/// </summary>
		public BACnetEventParameter(Lannonex.Data.LannonexEPChangeOfBitstring cobs)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(cobs);
		}
		public BACnetEventParameter(Lannonex.Data.LannonexEPChangeOfState cos)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(cos);
		}
		public BACnetEventParameter(Lannonex.Data.LannonexEPChangeOfValue cov)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(cov);
		}
		public BACnetEventParameter(Lannonex.Data.LannonexEPCommandFailure cf)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(cf);
		}
		public BACnetEventParameter(Lannonex.Data.LannonexEPFloatingLimit fl)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(fl);
		}
		public BACnetEventParameter(Lannonex.Data.LannonexEPOutOfRange oor)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(oor);
		}
		public BACnetEventParameter(Lannonex.Data.LannonexEPBufferReady2 br)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(br);
		}
		public BACnetEventParameter(Lannonex.Data.LannonexEPChangeOfLifeSafety cols)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(cols);
		}
		public BACnetEventParameter(Lannonex.Data.LannonexEPUnsignedRange ur)
			: base(BACnetEventParameter.StructSize, Flags.Nothing)
		{
			this.Init(ur);
		}
		#endregion // Constructor

		#region Converters

		/// <summary>
		/// Wraps the pointer in a temporary instance and disposes it once the model has been built.
		/// </summary>
		public static Lannonex.Data.LannonexEventParameter ToLannonexEventParameter(System.IntPtr eventParameterPtr)
		{
			using (var e = new BACnetEventParameter(eventParameterPtr))
			{
				return e.ToLannonexEventParameter();
			}
		}
		public Lannonex.Data.LannonexEventParameter ToLannonexEventParameter()
		{
			var e = new Lannonex.Data.LannonexEventParameter();

			// The first access reads the native tag; later calls use the cached value.
			switch (this.Tag)
			{
				case BACnet.Types.BACnetEventType.ChangeOfBitstring:
					// The wrapper is reused on later conversions, and each conversion reads the
					// current native values through it.
					if (this.epChangeOfBitstring == null)
					{
						this.epChangeOfBitstring = new BACnetEPChangeOfBitstring(this.DataPtr);
					}
					e.EPChangeOfBitstring = this.epChangeOfBitstring.ToLannonexEPChangeOfBitstring();
					break;

				case BACnet.Types.BACnetEventType.ChangeOfState:
					if (this.epChangeOfState == null)
					{
						this.epChangeOfState = new BACnetEPChangeOfState(this.DataPtr);
					}
					e.EPChangeOfState = this.epChangeOfState.ToLannonexEPChangeOfState();
					break;
				case BACnet.Types.BACnetEventType.ChangeOfValue:
					if (this.epChangeOfValue == null)
					{
						this.epChangeOfValue = new BACnetEPChangeOfValue(this.DataPtr);
					}
					e.EPChangeOfValue = this.epChangeOfValue.ToLannonexEPChangeOfValue();
					break;
				case BACnet.Types.BACnetEventType.CommandFailure:
					if (this.epCommandFailure == null)
					{
						this.epCommandFailure = new BACnetEPCommandFailure(this.DataPtr);
					}
					e.EPCommandFailure = this.epCommandFailure.ToLannonexEPCommandFailure();
					break;
				case BACnet.Types.BACnetEventType.FloatingLimit:
					if (this.epFloatingLimit == null)
					{
						this.epFloatingLimit = new BACnetEPFloatingLimit(this.DataPtr);
					}
					e.EPFloatingLimit = this.epFloatingLimit.ToLannonexEPFloatingLimit();
					break;
				case BACnet.Types.BACnetEventType.OutOfRange:
					if (this.epOutOfRange == null)
					{
						this.epOutOfRange = new BACnetEPOutOfRange(this.DataPtr);
					}
					e.EPOutOfRange = this.epOutOfRange.ToLannonexEPOutOfRange();
					break;
				// The BufferReady event type maps to the BufferReady2 wrapper and model field.
				case BACnet.Types.BACnetEventType.BufferReady:
					if (this.epBufferReady2 == null)
					{
						this.epBufferReady2 = new BACnetEPBufferReady2(this.DataPtr);
					}
					e.EPBufferReady2 = this.epBufferReady2.ToLannonexEPBufferReady2();
					break;
				case BACnet.Types.BACnetEventType.ChangeOfLifeSafety:
					if (this.epChangeOfLifeSafety == null)
					{
						this.epChangeOfLifeSafety = new BACnetEPChangeOfLifeSafety(this.DataPtr);
					}
					e.EPChangeOfLifeSafety = this.epChangeOfLifeSafety.ToLannonexEPChangeOfLifeSafety();
					break;
				case BACnet.Types.BACnetEventType.UnsignedRange:
					if (this.epUnsignedRange == null)
					{
						this.epUnsignedRange = new BACnetEPUnsignedRange(this.DataPtr);
					}
					e.EPUnsignedRange = this.epUnsignedRange.ToLannonexEPUnsignedRange();
					break;

				// Unhandled event types yield a model whose Value is LannonexNull instead of throwing.
				default:
					e.Value = new Lannonex.Data.LannonexNull();
					break;
			}

			return e;
		}
		/// <summary>
		/// Routes the model to the overload for its Tag; None writes nothing, and any tag outside
		/// the listed cases throws NotImplementedException naming it.
		/// </summary>
		public void Init(Lannonex.Data.LannonexEventParameter ep)
		{
			switch (ep.Tag)
			{
				case BACnet.Types.BACnetEventType.ChangeOfBitstring:
					this.Init(ep.EPChangeOfBitstring);
					break;
				case BACnet.Types.BACnetEventType.ChangeOfState:
					this.Init(ep.EPChangeOfState);
					break;
				case BACnet.Types.BACnetEventType.ChangeOfValue:
					this.Init(ep.EPChangeOfValue);
					break;
				case BACnet.Types.BACnetEventType.CommandFailure:
					this.Init(ep.EPCommandFailure);
					break;
				case BACnet.Types.BACnetEventType.FloatingLimit:
					this.Init(ep.EPFloatingLimit);
					break;
				case BACnet.Types.BACnetEventType.OutOfRange:
					this.Init(ep.EPOutOfRange);
					break;
				case BACnet.Types.BACnetEventType.BufferReady:
					this.Init(ep.EPBufferReady2);
					break;
				case BACnet.Types.BACnetEventType.ChangeOfLifeSafety:
					this.Init(ep.EPChangeOfLifeSafety);
					break;
				case BACnet.Types.BACnetEventType.UnsignedRange:
					this.Init(ep.EPUnsignedRange);
					break;
				
				// None is accepted and leaves the native structure as it is.
				case BACnet.Types.BACnetEventType.None:
					break;
				default:
					throw new System.NotImplementedException($"EventParameter: {ep.Tag.ToString()}");
			}
		}
		/// <summary>
		/// If a wrapper of this kind already exists the call does nothing, so a second Init of the
		/// same kind leaves the first model's values in native memory.
		/// </summary>
		public void Init(Lannonex.Data.LannonexEPChangeOfBitstring cobs)
		{
			if (this.epChangeOfBitstring == null)
			{
				this.epChangeOfBitstring = new BACnetEPChangeOfBitstring(this.DataPtr, cobs);
			}
		}
		public void Init(Lannonex.Data.LannonexEPChangeOfState cos)
		{
			if (this.epChangeOfState == null)
			{
				this.epChangeOfState = new BACnetEPChangeOfState(this.DataPtr, cos);
			}
		}
		public void Init(Lannonex.Data.LannonexEPChangeOfValue cov)
		{
			if (this.epChangeOfValue == null)
			{
				this.epChangeOfValue = new BACnetEPChangeOfValue(this.DataPtr, cov);
			}
		}
		public void Init(Lannonex.Data.LannonexEPCommandFailure cf)
		{
			if (this.epCommandFailure == null)
			{
				this.epCommandFailure = new BACnetEPCommandFailure(this.DataPtr, cf);
			}
		}
		public void Init(Lannonex.Data.LannonexEPFloatingLimit fl)
		{
			if (this.epFloatingLimit == null)
			{
				this.epFloatingLimit = new BACnetEPFloatingLimit(this.DataPtr, fl);
			}
		}
		public void Init(Lannonex.Data.LannonexEPOutOfRange oor)
		{
			if (this.epOutOfRange == null)
			{
				this.epOutOfRange = new BACnetEPOutOfRange(this.DataPtr, oor);
			}
		}
		public void Init(Lannonex.Data.LannonexEPBufferReady2 br)
		{
			if (this.epBufferReady2 == null)
			{
				this.epBufferReady2 = new BACnetEPBufferReady2(this.DataPtr, br);
			}
		}
		public void Init(Lannonex.Data.LannonexEPChangeOfLifeSafety cols)
		{
			if (this.epChangeOfLifeSafety == null)
			{
				this.epChangeOfLifeSafety = new BACnetEPChangeOfLifeSafety(this.DataPtr, cols);
			}
		}
		public void Init(Lannonex.Data.LannonexEPUnsignedRange ur)
		{
			if (this.epUnsignedRange == null)
			{
				this.epUnsignedRange = new BACnetEPUnsignedRange(this.DataPtr, ur);
			}
		}
		#endregion // Converters

		#region Properties

		/// <summary>
		/// Reports StructSize, matching the buffer size the constructors request.
		/// </summary>
		public override int DataSize
		{
			get { return BACnetEventParameter.StructSize; }
		}

		/// <summary>
		/// Gets EventParameter Tag.
		/// </summary>
		/// <returns>E_BACNET_EVENT_TYPE</returns>
		public BACnet.Types.BACnetEventType Tag
		{
			get
			{
				if (this.tag == null)
				{
					// The unsigned native tag is cast to the event-type enum and cached, so Tag
					// makes the native call only once.
					this.tag = (BACnet.Types.BACnetEventType)BACnetEventParameter.BACnetGetEP2Tag(this.DataPtr);
				}
				return (BACnet.Types.BACnetEventType)this.tag;
			}
		}
		#endregion // Properties
	}
}
