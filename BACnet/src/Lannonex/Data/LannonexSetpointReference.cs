using System;

namespace Lannonex.Data {
	/// <summary>
	/// The setpoint reference of a loop: an optional object property reference.
	/// </summary>
	[Serializable]
	public sealed class LannonexSetpointReference : LannonexSequence {

		public LannonexSetpointReference()
			: base(_Size) {
		}

		public LannonexSetpointReference(LannonexObjPropReference setpointReference)
			: base(_Size) {
			SetpointReference = setpointReference;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_SETPOINT_REFERENCE; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		/// <summary>
		/// Null when the reference is empty.
		/// </summary>
		public LannonexObjPropReference SetpointReference {
			get { return Values[_SetpointReference] as LannonexObjPropReference; }
			set { Values[_SetpointReference] = value; }
		}

		public bool HasSetpointReference { get { return SetpointReference != null; } }

		private const int _Size = 1;
		private const int _SetpointReference = 0;
	}
}
