/*
 * Wraps a character string that may be absent, holding null in Value, under the optional character
 * string application data type.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// A character string that may be absent (null).
	/// </summary>
	[Serializable]
	public sealed class LannonexOptionalCharString : LannonexType {

		public LannonexOptionalCharString() {
		}

		public LannonexOptionalCharString(string value) {
			Value = value;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_OPTIONAL_CHAR_STRING; }
		}

		public string Value { get; set; }

		public override string ToString() {
			// An absent string displays as empty text, the same as an empty one.
			return Value ?? string.Empty;
		}
	}
}
