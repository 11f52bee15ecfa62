using System;


namespace Lannonex.ScheduleUI
{
	/// <summary>
	/// Month and day packed into one int as month*100+day, so 3 March is 303 and comparison orders
	/// by month, then day.
	/// </summary>
	internal class Date : IEquatable<Date>, IComparable<Date>
	{
		private int date = 0;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Lannonex.ScheduleUI.Date"/> class.
		/// </summary>
		/// <param name='month'>
		/// Month.
		/// </param>
		/// <param name='day'>
		/// Day.
		/// </param>
		public Date(int month, int day)
		{
			this.date = month * 100 + day;
		}
		
		/// <summary>
		/// Gets or sets the day.
		/// </summary>
		/// <value>
		/// The day.
		/// </value>
		public int Day
		{
			get {
				return this.date % 100;
			}
			set {
				// A day of 100 or more spills into the month; month 2 with day 105 reads back as
				// month 3, day 5.
				this.date = this.Month * 100 + value;
			}
		}
		
		/// <summary>
		/// Gets or sets the month.
		/// </summary>
		/// <value>
		/// The month.
		/// </value>
		public int Month
		{
			get {
				return this.date / 100;
			}
			set {
				this.date = value * 100 + this.Day;
			}
		}
		
		/// <summary>
		/// The year is needed for month and year rollover: 28 February gives 29 February in 2024
		/// and 1 March in 2023; 31 December gives 1 January.
		/// </summary>
		public Date GetNextDay(int year)
		{
			// Throws if the month or day is not valid for that year.
			var time = new DateTime(year, this.Month, this.Day).AddDays(1d);
			return new Date(time.Month, time.Day);
		}
		
		public DateTime GetDateTime(int year)
		{
			return new DateTime(year, this.Month, this.Day);
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="Lannonex.ScheduleUI.Date"/> is equal to the current <see cref="Lannonex.ScheduleUI.Date"/>.
		/// </summary>
		/// <param name='other'>
		/// The <see cref="Lannonex.ScheduleUI.Date"/> to compare with the current <see cref="Lannonex.ScheduleUI.Date"/>.
		/// </param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="Lannonex.ScheduleUI.Date"/> is equal to the current <see cref="Lannonex.ScheduleUI.Date"/>; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(Date other)
		{
			// Throws NullReferenceException when other is null.
			return this.date.Equals(other.date);
		}
		
		/// <summary>
		/// Compares to.
		/// </summary>
		/// <returns>
		/// The to.
		/// </returns>
		/// <param name='other'>
		/// Other.
		/// </param>
		public int CompareTo(Date other)
		{
			return this.date.CompareTo(other.date);
		}
	}
}
