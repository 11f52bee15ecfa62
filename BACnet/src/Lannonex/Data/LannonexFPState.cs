using System;

namespace Lannonex.Data {
	/// <summary>
	/// Fault parameter of the state fault algorithm: the fault values, property states of one
	/// data type.
	/// </summary>
	[Serializable]
	public sealed class LannonexFPState : LannonexSequence {

		public LannonexFPState()
			: base(_Size) {
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.FAULT_PARAMETER; }
		}

		public ILannonexArray<LannonexType> PropertyStatesArray { get; set; }

		private const int _Size = 0;
	}
}
