/*
 * Wraps a double as a scalar BACnet value compared by exact value.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// A double precision real value.
	/// </summary>
	[Serializable]
	public sealed class LannonexDouble : LannonexType {

		public LannonexDouble() {
		}

		public LannonexDouble(double value) {
			Value = value;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_DOUBLE; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Scalar; }
		}

		public double Value { get; set; }

		public override bool Equals(object obj) {
			LannonexDouble other = obj as LannonexDouble;
			// Uses ==, so two instances both holding NaN are not equal.
			return other != null && other.Value == Value;
		}

		public override int GetHashCode() {
			return Value.GetHashCode();
		}

		public override string ToString() {
			return Value.ToString();
		}
	}
}
