namespace Lannonex.ScheduleUI
{
	/// <summary>
	/// Drop-down entry for a multistate state; equality is by reference, since Equals is not
	/// overridden.
	/// </summary>
	internal class DropDownStateItem
	{
		private int? stateIndex;
		private string stateText;
		
		public DropDownStateItem(int? stateIndex, string stateText)
		{
			this.stateIndex = stateIndex;
			this.stateText = stateText;
		}
		
		/// <summary>
		/// Gets the state value.
		/// </summary>
		/// <value>
		/// The state value.
		/// </value>
		public int? StateIndex {
			get { return this.stateIndex; }
		}
		
		/// <summary>
		/// Gets the state text.
		/// </summary>
		/// <value>
		/// The state text.
		/// </value>
		public string StateText {
			get { return this.stateText; }
		}
		
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="Lannonex.ScheduleUI.DropDownStateItem"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the current <see cref="Lannonex.ScheduleUI.DropDownStateItem"/>.
		/// </returns>
		public override string ToString()
		{
			// This text is what the drop-down shows; a null state text shows as empty.
			return this.stateText;
		}
	}
}
