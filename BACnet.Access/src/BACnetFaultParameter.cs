/*
 * Wraps a native fault-parameter struct that holds one of several variants selected by a tag, and
 * converts it to and from LannonexFaultParameter. The tag is read natively once and then cached.
 * ToLannonexFaultParameter uses the tag to pick a variant wrapper, which is created over this
 * struct's own data pointer and kept for later calls. The Init overloads write a variant into the
 * struct by creating that wrapper with the managed value, which runs the variant's native init.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
	public sealed class BACnetFaultParameter : BACnetData
	{

		#region Imports

		[DllImport(ImportORD.DLLPath, CallingConvention = ImportORD.CallingConvention)]
		private static extern uint BACnetGetFPTag(IntPtr pParameter);

		#endregion

		#region Constructors

		public BACnetFaultParameter()
			: base(BACnetFaultParameter.StructSize, Flags.Nothing)
		{
		}

		public BACnetFaultParameter(IntPtr faultParameterPtr)
			: base(faultParameterPtr, Flags.Nothing)
		{
		}
	
		public BACnetFaultParameter(LannonexFaultParameter faultParameter)
			: base(BACnetFaultParameter.StructSize, Flags.Nothing)
		{
			Init(faultParameter);
		}

		/// <summary>
		/// The variant constructors skip the tag switch and write that variant directly into the
		/// struct set up by the base constructor.
		/// </summary>
		public BACnetFaultParameter(LannonexFPCharacterString fpCharaterString)
			: base(BACnetFaultParameter.StructSize, Flags.Nothing)
		{
			Init(fpCharaterString);
		}	

		public BACnetFaultParameter(LannonexFPLifeSafety fpLifeSafety)
			: base(BACnetFaultParameter.StructSize, Flags.Nothing)
		{
			Init(fpLifeSafety);
		}

		public BACnetFaultParameter(LannonexFPState fpState)
			: base(BACnetFaultParameter.StructSize, Flags.Nothing)
		{
			Init(fpState);
		}
	
		#endregion
	
		#region Properties

		public const int StructSize = 37;

		public override int DataSize
		{
			get
			{
				return BACnetFaultParameter.StructSize;
			}
		}
	
		public BACnetFaultParamType Tag
		{
			get
			{
				if (tag == null)
					tag = (BACnetFaultParamType)BACnetGetFPTag(DataPtr);
				return (BACnetFaultParamType)tag;
			}
		}

		#endregion
	
		#region Private members

		private BACnetFaultParamType? tag;
		private BACnetFPCharacterString fpCharacterString;
		private BACnetFPLifeSafety fpLifeSafety;
		private BACnetFPState fpState;
	
		#endregion


		#region public methods

		public static LannonexFaultParameter ToLannonexFaultParameter(IntPtr faultParameterPtr)
		{
			using (BACnetFaultParameter item = new BACnetFaultParameter(faultParameterPtr))
			{
				return item.ToLannonexFaultParameter();
			}
		}

		public LannonexFaultParameter ToLannonexFaultParameter()
		{
			LannonexFaultParameter result = new LannonexFaultParameter();
			switch (Tag)
			{
				// FAULT_NONE and any unknown tag only set Value to a LannonexNull.
				case BACnetFaultParamType.FAULT_NONE:
					result.Value = new LannonexNull();
					break;
				case BACnetFaultParamType.FAULT_CHARACTERSTRING:
					// The variant wrapper shares this struct's pointer, so its native getters read
					// the variant fields inside it.
					if (fpCharacterString == null)
						fpCharacterString = new BACnetFPCharacterString(DataPtr);
					result.FPCharacterString = fpCharacterString.ToLannonexFPCharacterString();
					break;
				case BACnetFaultParamType.FAULT_LIFE_SAFETY:
					if (fpLifeSafety == null)
						fpLifeSafety = new BACnetFPLifeSafety(DataPtr);
					result.FPLifeSafety = fpLifeSafety.ToLannonexFPLifeSafety();
					break;
				case BACnetFaultParamType.FAULT_STATE:
					if (fpState == null)
						fpState = new BACnetFPState(DataPtr);
					result.FPState = fpState.ToLannonexFPState();
					break;
				default:
					result.Value = new LannonexNull();
					break;
			}
			return result;
		}

		public void Init(LannonexFaultParameter fp)
		{
			// FAULT_NONE writes nothing; any tag other than the four listed throws
			// NotImplementedException.
			switch (fp.Tag)
			{
				case BACnetFaultParamType.FAULT_CHARACTERSTRING:
					Init(fp.FPCharacterString);
					break;
				case BACnetFaultParamType.FAULT_LIFE_SAFETY:
					Init(fp.FPLifeSafety);
					break;
				case BACnetFaultParamType.FAULT_STATE:
					Init(fp.FPState);
					break;
				case BACnetFaultParamType.FAULT_NONE:
					break;
				default:
					throw new NotImplementedException("FaultParameter: " + fp.Tag.ToString());
			}
		}

		public void Init(LannonexFPCharacterString fpCharaterString)
		{
			// Only the first call writes: once the wrapper exists, a later call with different
			// values does nothing.
			if (fpCharacterString == null)
				fpCharacterString = new BACnetFPCharacterString(DataPtr, fpCharaterString);
		}

		public void Init(LannonexFPLifeSafety fpLifeSafety)
		{
			if (this.fpLifeSafety == null)
				this.fpLifeSafety = new BACnetFPLifeSafety(DataPtr, fpLifeSafety);		
		}

		public void Init(LannonexFPState fpState)
		{
			if (this.fpState == null)
				this.fpState = new BACnetFPState(DataPtr, fpState);
		}

		#endregion
	}
}
