using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// Fault parameter of the life-safety fault algorithm: the fault states and the mode property.
	/// </summary>
	[Serializable]
	public sealed class LannonexFPLifeSafety : LannonexSequence {

		public LannonexFPLifeSafety()
			: base(_Size) {
			FaultValues = new BACnetLifeSafetyState[0];
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.FAULT_PARAMETER; }
		}

		public BACnetLifeSafetyState[] FaultValues { get; set; }

		public LannonexDevObjPropReference ModePropertyReference {
			get { return Values[_ModePropertyReference] as LannonexDevObjPropReference; }
			set { Values[_ModePropertyReference] = value; }
		}

		private const int _Size = 1;
		private const int _ModePropertyReference = 0;
	}
}
