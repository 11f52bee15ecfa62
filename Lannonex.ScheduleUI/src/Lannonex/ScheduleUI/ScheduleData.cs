using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using ALROREN.Database;

namespace Lannonex.ScheduleUI
{
    /// <summary>
    /// Raised when the time values of schedules changed (edited, moved, removed).
    /// </summary>
    public class DataChangedArgs : EventArgs
    {
        public DataChangedArgs(int[] scheduleIndexes)
        {
            ScheduleIndexes = scheduleIndexes ?? new int[0];
        }

        /// <summary>
        /// The schedules whose time values changed.
        /// </summary>
        public int[] ScheduleIndexes { get; private set; }
    }

    /// <summary>
    /// Raised when the list of schedules was filled anew, or schedules were added or removed.
    /// </summary>
    public class ContentChangedArgs : EventArgs
    {
    }

    /// <summary>
    /// One schedule of the editor: a day of the weekly schedule (LannonexDailySchedule) or an entry of
    /// the exception schedule (LannonexSpecialEvent), with the text it is shown under.
    /// </summary>
    public class NamedSchedule
    {
        public NamedSchedule(string description, LannonexSequence lannonexSchedule)
        {
            Description = description;
            LannonexSchedule = lannonexSchedule;
        }

        public string Description { get; set; }

        public LannonexSequence LannonexSchedule { get; private set; }

        /// <summary>
        /// The time values of the schedule: the day schedule of a day, the list of a special event.
        /// </summary>
        public LannonexArray<LannonexTimeValue> ScheduleArray
        {
            get
            {
                var day = LannonexSchedule as LannonexDailySchedule;
                if (day != null)
                {
                    return day.DaySchedule;
                }
                return ((LannonexSpecialEvent)LannonexSchedule).TimeValues;
            }
            set
            {
                var day = LannonexSchedule as LannonexDailySchedule;
                if (day != null)
                {
                    day.DaySchedule = value;
                }
                else
                {
                    ((LannonexSpecialEvent)LannonexSchedule).TimeValues = value;
                }
            }
        }
    }

    /// <summary>
    /// The schedules the editor shows, the selection among them, and the rules for the values of the
    /// scheduled object (analog: REAL, binary: ENUMERATED states, multistate: UNSIGNED states; NULL
    /// always).
    /// </summary>
    public abstract class ScheduleData
    {
        protected List<NamedSchedule> namedSchedules = new List<NamedSchedule>();
        private List<int> selectedIndexes = new List<int>();
        private string[] stateTexts = new string[0];

        public event EventHandler SelectionChanged;
        public event EventHandler<ContentChangedArgs> ContentChanged;
        public event EventHandler<DataChangedArgs> DataChanged2;

        public BACnetObjectType? ObjType { get; private set; }
        public string Unit { get; private set; }
        public double? Resolution { get; private set; }

        /// <summary>
        /// Sets the scheduled object's type, unit, resolution and state texts; these decide which
        /// values the schedule accepts and how they are shown.
        /// </summary>
        public void InitObjData(BACnetObjectType? objType, string unit, double? resolution, string[] stateTexts)
        {
            ObjType = objType;
            Unit = unit;
            Resolution = resolution;
            this.stateTexts = stateTexts ?? new string[0];
        }

        #region Schedules and selection
        public NamedSchedule[] GetAllNamedSchedules()
        {
            return namedSchedules.ToArray();
        }

        public int Count
        {
            get { return namedSchedules.Count; }
        }

        public string GetDescription(int index)
        {
            if (index < 0 || index >= namedSchedules.Count)
            {
                return "";
            }
            return namedSchedules[index].Description;
        }

        public int SelectedCount
        {
            get { return selectedIndexes.Count; }
        }

        public int[] SelectedIndexes
        {
            get { return selectedIndexes.ToArray(); }
        }

        public void ChangeSelectedSchedules(int[] indexes)
        {
            selectedIndexes = indexes.Where(i => i >= 0 && i < namedSchedules.Count).Distinct().OrderBy(i => i).ToList();
            OnSelectionChanged();
        }

        /// <summary>
        /// Replaces the time values of a schedule.
        /// </summary>
        public void SetTimeValues(int index, IEnumerable<LannonexTimeValue> timeValues)
        {
            namedSchedules[index].ScheduleArray = new LannonexArray<LannonexTimeValue>(timeValues);
        }

        protected void clearSchedules()
        {
            namedSchedules.Clear();
            selectedIndexes.Clear();
        }

        public virtual void OnSelectionChanged()
        {
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        public virtual void OnContentChanged(ContentChangedArgs e)
        {
            if (ContentChanged != null) ContentChanged(this, e ?? new ContentChangedArgs());
        }

        public virtual void OnDataChanged(DataChangedArgs e)
        {
            if (DataChanged2 != null) DataChanged2(this, e ?? new DataChangedArgs(SelectedIndexes));
        }
        #endregion

        #region Values
        public bool IsAppDataTypeBinary()
        {
            return ObjType.HasValue && OdbObject.IsBinaryObjType(ObjType.Value);
        }

        public bool IsAppDataTypeMultistate()
        {
            return ObjType.HasValue && OdbObject.IsMultistateObjType(ObjType.Value);
        }

        /// <summary>
        /// Every object that is neither binary nor multistate takes numbers.
        /// </summary>
        public bool IsAppDataTypeAnalog()
        {
            return !IsAppDataTypeBinary() && !IsAppDataTypeMultistate();
        }

        public bool IsValidAppDataType(LannonexType.BACnetAppDataType appDataType)
        {
            switch (appDataType)
            {
                case LannonexType.BACnetAppDataType.Null:
                    return true;
                case LannonexType.BACnetAppDataType.Enumerated:
                case LannonexType.BACnetAppDataType.Boolean:
                    return !IsAppDataTypeMultistate();
                case LannonexType.BACnetAppDataType.Unsigned:
                    return true;
                case LannonexType.BACnetAppDataType.Real:
                case LannonexType.BACnetAppDataType.Double:
                case LannonexType.BACnetAppDataType.Integer:
                    return IsAppDataTypeAnalog();
                default:
                    return false;
            }
        }

        /// <summary>
        /// The value as a number: double for analog objects, the state number as int for binary and
        /// multistate objects; NaN (analog) or -1 for NULL and other values.
        /// </summary>
        public object GetDisplayValueNative(LannonexType value)
        {
            double d;
            bool isNumber = getNumber(value, out d);
            if (IsAppDataTypeAnalog())
            {
                return isNumber ? d : double.NaN;
            }
            return isNumber ? (int)d : -1;
        }

        public string GetDisplayValueText(LannonexType value)
        {
            if (value == null || value.AppDataType == LannonexType.BACnetAppDataType.Null)
            {
                return Strings.IDS_NULL ?? "NULL";
            }
            double d;
            if (!getNumber(value, out d))
            {
                return value.FormatDisplayString();
            }
            if (!IsAppDataTypeAnalog())
            {
                int state = (int)d;
                int index = IsAppDataTypeBinary() ? state : state - 1;
                string text = GetStateText(index);
                return string.IsNullOrEmpty(text) ? state.ToString(CultureInfo.CurrentCulture) : text;
            }
            string number = d.ToString(getNumberFormat(), CultureInfo.CurrentCulture);
            return string.IsNullOrEmpty(Unit) ? number : number + " " + Unit;
        }

        public bool AreValuesEqual(LannonexType value1, LannonexType value2)
        {
            bool null1 = value1 == null || value1.AppDataType == LannonexType.BACnetAppDataType.Null;
            bool null2 = value2 == null || value2.AppDataType == LannonexType.BACnetAppDataType.Null;
            if (null1 || null2)
            {
                return null1 && null2;
            }
            double d1, d2;
            if (!getNumber(value1, out d1) || !getNumber(value2, out d2))
            {
                return false;
            }
            return GetDisplayValueNative(value1).Equals(GetDisplayValueNative(value2));
        }

        public int GetCountOfStates()
        {
            if (IsAppDataTypeBinary())
            {
                return Math.Max(stateTexts.Length, 2);
            }
            return IsAppDataTypeMultistate() ? stateTexts.Length : 0;
        }

        /// <summary>
        /// Text of state index i (binary: 0 inactive, 1 active; multistate: state i + 1).
        /// </summary>
        public string GetStateText(int index)
        {
            if (index < 0 || index >= stateTexts.Length)
            {
                return null;
            }
            return stateTexts[index];
        }

        /// <summary>
        /// The native value of state index i, as GetDisplayValueNative gives it.
        /// </summary>
        public object GetStateValueProcess(int index)
        {
            return IsAppDataTypeBinary() ? index : index + 1;
        }

        /// <summary>
        /// The BACnet value the scheduled object takes for a native value (REAL for analog,
        /// ENUMERATED for binary, UNSIGNED for multistate objects).
        /// </summary>
        public LannonexType CreateValue(object nativeValue)
        {
            if (nativeValue == null)
            {
                return new LannonexNull();
            }
            if (IsAppDataTypeBinary())
            {
                return new LannonexEnumerated(Convert.ToInt32(nativeValue), typeof(BACnetBinaryPV));
            }
            if (IsAppDataTypeMultistate())
            {
                return new LannonexUnsigned(Convert.ToUInt32(nativeValue));
            }
            return new LannonexReal(Convert.ToDouble(nativeValue));
        }

        private string getNumberFormat()
        {
            if (!Resolution.HasValue || Resolution.Value <= 0 || Resolution.Value >= 1)
            {
                return Resolution.HasValue && Resolution.Value >= 1 ? "0" : "0.0##";
            }
            int decimals = (int)Math.Ceiling(-Math.Log10(Resolution.Value) - 1e-9);
            return "0." + new string('0', Math.Max(decimals, 1));
        }

        private static bool getNumber(LannonexType value, out double number)
        {
            number = 0;
            if (value == null) return false;
            if (value is LannonexReal) number = ((LannonexReal)value).Value;
            else if (value is LannonexDouble) number = ((LannonexDouble)value).Value;
            else if (value is LannonexUnsigned) number = ((LannonexUnsigned)value).Value;
            else if (value is LannonexInteger) number = ((LannonexInteger)value).Value;
            else if (value is LannonexEnumerated) number = ((LannonexEnumerated)value).EnumValue;
            else if (value is LannonexBoolean) number = ((LannonexBoolean)value).Value ? 1 : 0;
            else return false;
            return true;
        }
        #endregion
    }
}
