using System.Collections.Generic;

namespace Lannonex.Data.Schedule {
	/// <summary>
	/// Resolves the merged special events of a day into the effective time values: at each time,
	/// the value of the event with the highest priority (lowest number; the first inserted among
	/// equals) whose latest time value up to then is not NULL. A time at which no event has a value
	/// any more gets a NULL entry.
	/// </summary>
	public sealed class LannonexTimeValueBuilder {
		private readonly List<LannonexTimeValue> timeValues = new List<LannonexTimeValue>();

		public List<LannonexTimeValue> TimeValues {
			get { return timeValues; }
		}

		public void BuildTimeValues(LannonexTimeValueMerger merger) {
			timeValues.Clear();

			List<LannonexTime> times = new List<LannonexTime>();
			foreach (LannonexTimeValue timeValue in merger.TimeValueList) {
				if (!times.Exists(t => t.CompareTo(timeValue.Time) == 0)) {
					times.Add(timeValue.Time);
				}
			}
			times.Sort((a, b) => a.CompareTo(b));

			LannonexTimeValue current = null;
			foreach (LannonexTime time in times) {
				LannonexTimeValue winner = null;
				int winnerPriority = int.MaxValue;
				foreach (LannonexSpecialEvent specialEvent in merger.SpecialEvents) {
					LannonexTimeValue active = activeAt(specialEvent, time);
					if (active != null && active.Value != null && active.Value.AppDataType != LannonexType.BACnetAppDataType.NULL && specialEvent.EventPriority < winnerPriority) {
						winner = active;
						winnerPriority = specialEvent.EventPriority;
					}
				}
				if (winner != null && winner != current) {
					timeValues.Add(new LannonexTimeValue(time, winner.Value));
				} else if (winner == null && current != null) {
					timeValues.Add(new LannonexTimeValue(time, new LannonexNull()));
				}
				current = winner;
			}
		}

		/// <summary>
		/// The event's latest time value at or before the time, or null before its first one.
		/// </summary>
		private static LannonexTimeValue activeAt(LannonexSpecialEvent specialEvent, LannonexTime time) {
			LannonexTimeValue active = null;
			foreach (LannonexTimeValue timeValue in specialEvent.TimeValues.Items) {
				if (timeValue.Time.CompareTo(time) <= 0 && (active == null || timeValue.Time.CompareTo(active.Time) >= 0)) {
					active = timeValue;
				}
			}
			return active;
		}
	}
}
