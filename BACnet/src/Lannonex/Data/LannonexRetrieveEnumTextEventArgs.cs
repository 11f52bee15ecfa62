using System;
using System.ComponentModel;


namespace Lannonex.Data {
	/// <summary>
	/// Used by Global LannonexEnumerated method.
	/// 
	/// This class represents the event arguments that are passed to the event eventRetrieveEnumText
	/// of the global LannonexEnumerated collection class.
	///
	/// The event RetrieveEnumText is handled by the text manager instance which is set by the user.
	/// The text manager returns the textual translations of individual enumeration (integer) values.
	/// Is enumText is empty, then the LannonexEnumerated class will use the standard behavior - conver the 
	/// Enumerated value to text and return the string.
	/// 
	/// The text manager will set the enumText to textual translation, and cancel event. 
	/// The translated string is able to contain newlines,
	/// so that the texts are multiline, but notice that the event might contain presentation layer dependent 
	/// data (e.g. \) so it would not be correct to place it into the LannonexEnumerated class but rather have it
	/// somewhere else in the Presentation Layer.
	/// 
	/// </summary>
	public class LannonexRetrieveEnumTextEventArgs : CancelEventArgs {

		private Type enumType;
		private int enumValue;
		private string enumText;

		public LannonexRetrieveEnumTextEventArgs(System.Type enumType, int enumValue)
			: base(true) {
			this.enumType = enumType;
			this.enumValue = enumValue;
		}

		/// <summary>
		/// Type of enumeration for which the enumTExt is requested.
		/// </summary>
		public System.Type EnumType {
			get {
				return (enumType);
			}
		}
		/// <summary>
		/// Value of the enumeration for which the enumText is requested.
		/// </summary>
		public int EnumValue {
			get {
				return (enumValue);
			}
		}

		/// <summary>
		/// The string which contains description of the value.
		/// The event handler (e.g. text manager instance) sets this string and cancels event.
		/// </summary>
		public string EnumText {
			get {
				return (enumText);
			}
			// A null or empty text makes the caller fall back to converting the value to text
			// itself.
			set {
				enumText = value;
			}
		}
	}	// class LannonexRetrieveEnumTextEventArgs
}	// namespace Lannonex.Data
