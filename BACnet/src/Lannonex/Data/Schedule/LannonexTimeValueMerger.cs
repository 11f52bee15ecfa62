using System.Collections.Generic;

namespace Lannonex.Data.Schedule {
	/// <summary>
	/// Gathers the time values of the special events that apply to one day, each with its event's
	/// priority, for LannonexTimeValueBuilder to resolve into the day's effective values.
	/// </summary>
	public sealed class LannonexTimeValueMerger {
		private readonly List<LannonexTimeValue> timeValueList = new List<LannonexTimeValue>();
		private readonly List<LannonexSpecialEvent> specialEvents = new List<LannonexSpecialEvent>();

		/// <summary>
		/// Every time value inserted so far, in insertion order.
		/// </summary>
		public List<LannonexTimeValue> TimeValueList {
			get { return timeValueList; }
		}

		/// <summary>
		/// The events whose time values were inserted, in insertion order.
		/// </summary>
		public List<LannonexSpecialEvent> SpecialEvents {
			get { return specialEvents; }
		}

		public void InsertSpecEventTimeValues(LannonexSpecialEvent specialEvent) {
			specialEvents.Add(specialEvent);
			timeValueList.AddRange(specialEvent.TimeValues.Items);
		}
	}
}
