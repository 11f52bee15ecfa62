using System;
using Lannonex.Data.Schedule;

namespace Lannonex.Data {
	/// <summary>
	/// A time value taken from a schedule's list for display: it carries its own (resolved) time
	/// and the value, and keeps the entry of the list it was taken from in Reference, so a change
	/// made through it reaches the schedule.
	/// </summary>
	[Serializable]
	public class LannonexTimeValueDerived : LannonexTimeValue {

		public LannonexTimeValueDerived(LannonexTimeValue reference)
			: base(reference.Time.Clone(), reference.Value) {
			Reference = reference;
		}

		/// <summary>
		/// The entry of the schedule's list this one was taken from.
		/// </summary>
		public LannonexTimeValue Reference { get; private set; }

		/// <summary>
		/// Sets the time of this entry and of the entry it was taken from.
		/// </summary>
		public void UpdateTime(byte hour, byte minute, byte second, byte hundredths) {
			Time = new LannonexTime(hour, minute, second, hundredths);
			Reference.Time = new LannonexTime(hour, minute, second, hundredths);
		}
	}
}
