using System;
using System.Xml.Serialization;

namespace Lannonex.Data {
	
	/// <summary>
	/// A two-slot sequence: slot 0 holds the start date and slot 1 the end date.
	/// </summary>
	[Serializable()]
	[XmlInclude(typeof(Lannonex.Data.LannonexDate))]
	public sealed class LannonexDateRange : Lannonex.Data.LannonexSequence
		, ILannonexCloneable, ILannonexCloneable<LannonexDateRange> {
	
		private const int _Size = 2;

		private const int _StartDate = 0;
		private const int _EndDate = 1;
		


		public LannonexDateRange()
			: base(_Size) {
		}
		public LannonexDateRange(LannonexDate startDate, LannonexDate endDate)
			: base(_Size) {
			this.StartDate = startDate;
			this.EndDate = endDate;
		}

		/// <summary>
		/// Returns the BACnet standard data type.
		/// </summary>
		public override BACnetAppDataType AppDataType {
			get { return (BACnetAppDataType.DateRange); }
		}


		/// <summary>
		/// Gets/sets the value of the date range - start of the date.
		/// </summary>
		[XmlIgnore()]	// This is serialized as 'StartDate'
		public Lannonex.Data.LannonexDate StartDate {
			get {
				// A missing slot is filled with a fully unspecified date on first read, so reading
				// never returns null.
				if (Values[_StartDate] == null)
					Values[_StartDate] = new LannonexDate();
				return (Values[_StartDate] as LannonexDate);
			}
			set {
				// Null is rejected; a stored null can only come from the base sequence and gets
				// replaced by the getter.
				if (value == null)
					throw new ArgumentNullException();
				Values[_StartDate] = value;
			}
		}
		/// <summary>
		/// Value of the date range - end date.
		/// </summary>
		[XmlIgnore()]	// This is serialized as 'EndDate'
		public Lannonex.Data.LannonexDate EndDate {
			get {
				if (Values[_EndDate] == null)
					Values[_EndDate] = new Lannonex.Data.LannonexDate();
				return (Values[_EndDate] as LannonexDate);
			}
			set {
				if (value == null)
					throw new System.ArgumentNullException();
				Values[_EndDate] = value;
			}
		}

		/// <summary>
		/// Returns true if date is within range: StartDate >= date <= EndDate.
		/// This can be used to determine whether some holiday date is within a 
		/// DateRange.
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public bool IsDateInRange(LannonexDate date) {
			// Bounds are inclusive, and unspecified fields are skipped as in CompareTo, so a fully
			// unspecified start or end bounds nothing.
			if (date.CompareTo(this.StartDate) < 0)
				return (false);
			if (date.CompareTo(this.EndDate) > 0)
				return (false);
			return (true);
		}
		public bool IsValidDateRange() {
			// Wildcards are accepted; the check does not require StartDate to be before EndDate.
			if (StartDate.IsValidDate(true) == false)
				return (false);
			if (EndDate.IsValidDate(true) == false)
				return (false);
			return (true);
		}
		#region ICloneableType member

		LannonexType ILannonexCloneable.CloneType() {
			return (Clone());
		}
		public LannonexDateRange Clone() {
			// Deep copy: both dates are cloned, so changing the copy does not change this range.
			return (new LannonexDateRange(this.StartDate.Clone(), this.EndDate.Clone()));
		}
		#endregion

	}	// class Lannonex.Data.LannonexDateRange
}	// namespace Lannonex.Data
