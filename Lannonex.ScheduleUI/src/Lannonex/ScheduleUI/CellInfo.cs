namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// Describes one day cell of the month grid; the fields are public and unvalidated, so Day
    /// carries no range check.
    /// </summary>
    public class CellInfo
    {
        /// <summary>
        /// Default covers every day that is neither Saturday nor Sunday.
        /// </summary>
        public enum CellType { Default, Saturday, Sunday, Day = Default };

        /// <summary>
        /// Text of the cell
        /// </summary>
        public string Text;

        /// <summary>
        /// DayType of the cell
        /// </summary>
        public CellType DayType;

        /// <summary>
        /// Day of the cell
        /// </summary>
        public int Day;

        /// <summary>
        /// ActiveDay of the cell
        /// </summary>
        public bool ActiveDay;
    }
}
