/*
 * Plain data types for the trend control: status bits wrapped in an int, event argument carriers,
 * time-stamped values with a comparer, and per-curve display settings.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
    /// <summary>
    /// FlagValueInt holds bits combined with OR; InAlarm together with Offline gives 0x0011, and a
    /// single flag is tested with a bitwise AND.
    /// </summary>
    public class StatusFlags
    {
        public StatusFlags(int flagValueInt)
        {
            FlagValueInt = flagValueInt;
        }

        public int FlagValueInt { get; set; }

        public const int None = 0x0000;

        public const int InAlarm = 0x0001;
        public const int Fault = 0x0002;
        public const int Overridden = 0x0004;
        public const int OutOfService = 0x0008;
        public const int Offline = 0x0010;

        /// <summary>
        /// These bits start at 0x0100, leaving a gap above the five bits from 0x0001 to 0x0010.
        /// </summary>
        public const int Upload = 0x0100;
        public const int InitialValue = 0x0200;
        public const int ManualEntry = 0x0400;
    }

    public class TrendControlErrorEventArgs : System.EventArgs
    {
        public TrendControlErrorEventType ErrorType { get; set; }
        public string ErrorText { get; set; }
    }

    public class AreaSizeChangeEventArgs : System.EventArgs
    {
        public int NewSize;
    }

    public class YValueTimePoint
    {
        public double YValue;
        public System.DateTime TimeX;
        /// <summary>
        /// Points with IsEmpty or IsPseudo set get no legend row and sort below usable points of
        /// equal value.
        /// </summary>
        public bool IsEmpty;
        public bool IsPseudo;
    }
    /// <summary>
    /// Orders points either by TimeX or by YValue, as chosen in the constructor.
    /// </summary>
    public class YValueTimePointComparer : IComparer<YValueTimePoint>
    {
        private bool compareTime = true;

        public YValueTimePointComparer(bool timeCompareMode)
        {
            compareTime = timeCompareMode;
        }
        #region IComparer<YValueTimePoint> Member
        /// <summary>
        /// Both points must be non-null, because fields are read directly.
        /// </summary>
        public int Compare(YValueTimePoint pt1, YValueTimePoint pt2)
        {
            int res = 0;
            if (compareTime)
                res = pt1.TimeX.CompareTo(pt2.TimeX);
            else
            {
                res = pt1.YValue.CompareTo(pt2.YValue);
                if (res == 0)
                {
                    bool pt1Fit = !pt1.IsEmpty && !pt1.IsPseudo;
                    bool pt2Fit = !pt2.IsEmpty && !pt2.IsPseudo;
                    // Since false sorts before true, an unusable point comes first on a value tie;
                    // a pseudo point and a real point both at 5.0 give -1.
                    res = pt1Fit.CompareTo(pt2Fit);
                }
            }
            return res;
        }
        #endregion
    }

    public class CurveDesignInfo
    {
        public Color CurveColor;
        public Color LimitFirstColor;
        public string DescriptionLimitFirst;
        public double ValueLimitFirst;
        public bool ActiveLimitFirst;
        public Color LimitSecondColor;
        public string DescriptionLimitSecond;
        public double ValueLimitSecond;
        public bool ActiveLimitSecond;
        public int WidgetTypeInt;
        public double YAxisStartValue;
        public double YAxisEndValue;
        /// <summary>
        /// Nullable, so an absent bound is kept apart from a bound of zero.
        /// </summary>
        public double? MaximumObjectValue;
        public double? MinimumObjectValue;
        public string Unit;

        public bool ShowInTrendConfigurationAndLegend = true;

        public bool DisplayBars = false;
        public bool DisplayStairLines = false;

        private YScaleType yScaleTypeInfo;
        public YScaleType YScaleTypeInfo
        {
            get { return yScaleTypeInfo; }
            set { yScaleTypeInfo = value; }
        }
    }
    /// <summary>
    /// Attaches status bits to a single time-stamped value.
    /// </summary>
    class ExtYt : YValueTimePoint
    {
        public StatusFlags StatusFlags;
    }    
}
