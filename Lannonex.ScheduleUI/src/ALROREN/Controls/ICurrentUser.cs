using System;

namespace ALROREN.Controls {
	/// <summary>
	/// Interface des Current user Accessors.
	/// Motivation: Die GUI-Controls sollen nur noch auf diesen Interface verweisen, damit sie auch ohne CurrentUser arbeiten können.
	/// </summary>
	public interface ICurrentUser {
		/// <summary>
		/// Typed as object, so the login data carries no format the controls can rely on.
		/// </summary>
		object LoginData { get; }
		
		string MachineIdent { get; }
		
		/// <summary>
		/// Raised when the user changes, so controls that show user-dependent data can refresh.
		/// </summary>
		event EventHandler UserChanged;
	}
}
