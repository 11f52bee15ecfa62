/*
 * Works as a tagged union over fault-parameter payloads: the inherited int tag says which payload
 * Value holds, and each typed setter writes Value and tag together so the two stay in step. Each
 * typed getter checks the tag first and throws InvalidCastException if it does not match.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// The fault parameters of an event enrollment: none, or the parameters of the character
	/// string, life-safety or state fault algorithm. Tag records which one is set.
	/// </summary>
	[Serializable]
	public sealed class LannonexFaultParameter : LannonexChoice {

		/// <summary>
		/// Starts as the no-parameter case, a LannonexNull value tagged FAULT_NONE.
		/// </summary>
		public LannonexFaultParameter() {
			Value = new LannonexNull();
			tag = (int)BACnetFaultParamType.FAULT_NONE;
		}

		/// <summary>
		/// The caller pairs parameter and tag. The typed getters check only the tag and then use
		/// as, so a parameter of another class reads back as null.
		/// </summary>
		public LannonexFaultParameter(LannonexType parameter, BACnetFaultParamType tag) {
			Value = parameter;
			this.tag = (int)tag;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_OPAQUE_FAULT_PARAMETER; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Opaque; }
		}

		public BACnetFaultParamType Tag {
			get { return (BACnetFaultParamType)tag; }
		}

		public LannonexFPCharacterString FPCharacterString {
			get {
				if (Tag != BACnetFaultParamType.FAULT_CHARACTERSTRING)
					throw new InvalidCastException();
				return Value as LannonexFPCharacterString;
			}
			set {
				Value = value;
				tag = (int)BACnetFaultParamType.FAULT_CHARACTERSTRING;
			}
		}

		public LannonexFPLifeSafety FPLifeSafety {
			get {
				if (Tag != BACnetFaultParamType.FAULT_LIFE_SAFETY)
					throw new InvalidCastException();
				return Value as LannonexFPLifeSafety;
			}
			set {
				Value = value;
				tag = (int)BACnetFaultParamType.FAULT_LIFE_SAFETY;
			}
		}

		public LannonexFPState FPState {
			get {
				if (Tag != BACnetFaultParamType.FAULT_STATE)
					throw new InvalidCastException();
				return Value as LannonexFPState;
			}
			set {
				Value = value;
				tag = (int)BACnetFaultParamType.FAULT_STATE;
			}
		}
	}
}
