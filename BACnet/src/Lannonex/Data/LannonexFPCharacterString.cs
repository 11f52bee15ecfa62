/*
 * Holds the character-string fault algorithm's fault values in slot 0 of a one-slot sequence, and
 * starts with an empty array rather than null.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// Fault parameter of the character-string fault algorithm: the fault values.
	/// </summary>
	[Serializable]
	public sealed class LannonexFPCharacterString : LannonexSequence {

		public LannonexFPCharacterString()
			: base(_Size) {
			FaultValueArray = new LannonexArray<LannonexCharString>();
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.FAULT_PARAMETER; }
		}

		public LannonexArray<LannonexCharString> FaultValueArray {
			// Returns null if the slot holds anything other than a LannonexArray of
			// LannonexCharString.
			get { return Values[_FaultValueArray] as LannonexArray<LannonexCharString>; }
			set { Values[_FaultValueArray] = value; }
		}

		private const int _Size = 1;
		private const int _FaultValueArray = 0;
	}
}
