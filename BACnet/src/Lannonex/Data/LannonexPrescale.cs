/*
 * Keeps a multiplier and a modulo divide in two slots of the base sequence, addressed by the
 * constants at the end.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// The prescale of a pulse converter or accumulator: multiplier and modulo divide.
	/// </summary>
	[Serializable]
	public sealed class LannonexPrescale : LannonexSequence {

		/// <summary>
		/// Chains to the two-argument constructor, so both slots hold 1 rather than staying null.
		/// </summary>
		public LannonexPrescale()
			: this(1, 1) {
		}

		public LannonexPrescale(uint multiplier, uint moduloDivide)
			: base(_Size) {
			Multiplier = new LannonexUnsigned(multiplier);
			ModuloDivide = new LannonexUnsigned(moduloDivide);
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_PRESCALE; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		/// <summary>
		/// The getter returns null if the slot was set to null or holds another type.
		/// </summary>
		public LannonexUnsigned Multiplier {
			get { return Values[_Multiplier] as LannonexUnsigned; }
			set { Values[_Multiplier] = value; }
		}

		public LannonexUnsigned ModuloDivide {
			get { return Values[_ModuloDivide] as LannonexUnsigned; }
			set { Values[_ModuloDivide] = value; }
		}

		private const int _Size = 2;
		private const int _Multiplier = 0;
		private const int _ModuloDivide = 1;
	}
}
