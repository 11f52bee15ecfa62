/*
 * Holds an accumulator scale as a choice whose tag says whether a real or an integer is held. Each
 * setter sets both Value and tag, so whichever setter ran last decides. The matching getter
 * returns the value and the other getter throws.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// The scale of an accumulator: a real or an integer factor. Tag says which.
	/// </summary>
	[Serializable]
	public sealed class LannonexScale : LannonexChoice {

		/// <summary>
		/// A new scale is the real 1.0, so IntegerScale throws InvalidCastException until an
		/// integer is set.
		/// </summary>
		public LannonexScale()
			: this(1.0) {
		}

		public LannonexScale(double floatScale) {
			FloatScale = floatScale;
		}

		public LannonexScale(int integerScale) {
			IntegerScale = integerScale;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_OPAQUE_SCALE; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Opaque; }
		}

		public BACnetDataType Tag {
			get { return (BACnetDataType)tag; }
		}

		public double FloatScale {
			get {
				if (Tag != BACnetDataType.BACNET_REAL)
					throw new InvalidCastException();
				return ((LannonexReal)Value).Value;
			}
			set {
				Value = new LannonexReal(value);
				tag = (int)BACnetDataType.BACNET_REAL;
			}
		}

		public int IntegerScale {
			get {
				if (Tag != BACnetDataType.BACNET_INTEGER)
					throw new InvalidCastException();
				return ((LannonexInteger)Value).Value;
			}
			set {
				Value = new LannonexInteger(value);
				tag = (int)BACnetDataType.BACNET_INTEGER;
			}
		}
	}
}
