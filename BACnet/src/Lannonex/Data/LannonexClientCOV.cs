/*
 * Holds a client's COV increment as a choice whose tag marks either a real increment or the
 * default increment. In the default case the value is a LannonexNull.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// The COV increment a client uses: a real increment, or the default increment (null).
	/// </summary>
	[Serializable]
	public sealed class LannonexClientCOV : LannonexChoice {

		public LannonexClientCOV() {
			Value = new LannonexNull();
			// Tag 1 marks the default increment; the constants at the end give 0 to the real
			// alternative.
			tag = _DefaultIncrement;
		}

		/// <summary>
		/// The IncrementValue setter sets the real value and tag 0 together.
		/// </summary>
		public LannonexClientCOV(double incrementValue) {
			IncrementValue = incrementValue;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_OPAQUE_CLIENT_COV; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Opaque; }
		}

		public bool IsDefaultIncrement {
			get { return tag == _DefaultIncrement; }
		}

		public double IncrementValue {
			get {
				// In the default case reading throws InvalidCastException, so check
				// IsDefaultIncrement first.
				if (IsDefaultIncrement)
					throw new InvalidCastException();
				return ((LannonexReal)Value).Value;
			}
			set {
				Value = new LannonexReal(value);
				tag = _RealIncrement;
			}
		}

		private const byte _RealIncrement = 0;
		private const byte _DefaultIncrement = 1;
	}
}
