namespace Lannonex.ScheduleUI
{
	/// <summary>
	/// Drop-down entry for a number, or null; equality and hashing use only Value, not the
	/// displayed text.
	/// </summary>
	internal class DropDownItem
	{
		private int? value;
		private string txtValue;
		
		public DropDownItem(int? value)
		{
			this.value = value;
			// A null value gives an empty display text, since ToString on an empty int? returns
			// "".
			this.txtValue = value.ToString();
		}
		
		public DropDownItem(int? value, string txtValue)
		{
			this.value = value;
			this.txtValue = txtValue;
		}
		
		public int? Value {
			get { return this.value; }
		}

		public string TxtValue {
			get { return this.txtValue; }
		}
		
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="Lannonex.ScheduleUI.DropDownItem"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the current <see cref="Lannonex.ScheduleUI.DropDownItem"/>.
		/// </returns>
		public override string ToString()
		{
			return this.txtValue;
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="object"/> is equal to the current <see cref="Lannonex.ScheduleUI.DropDownItem"/>.
		/// </summary>
		/// <param name='obj'>
		/// The <see cref="object"/> to compare with the current <see cref="Lannonex.ScheduleUI.DropDownItem"/>.
		/// </param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="object"/> is equal to the current
		/// <see cref="Lannonex.ScheduleUI.DropDownItem"/>; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			var item = obj as DropDownItem;
			if (item == null) {
				return false;
			}
			// Two null values compare equal whatever their texts are.
			return item.Value == this.Value;
		}
		
		/// <summary>
		/// Serves as a hash function for a <see cref="Lannonex.ScheduleUI.DropDownItem"/> object.
		/// </summary>
		/// <returns>
		/// A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.
		/// </returns>
		public override int GetHashCode()
		{
			// An empty int? hashes to 0, matching the rule that all null items are equal.
			return this.Value.GetHashCode();
		}
	}
}
