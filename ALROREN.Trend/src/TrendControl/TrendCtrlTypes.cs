using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ALROREN.Trend.TrendControl
{
    /// <summary>
    /// The mapping between pixels and value/time points, plus drawing, for one chart area.
    /// </summary>
    public interface IChartArea
    {
        /// <summary>
        /// The inverse of PointToGraph for the given curve index.
        /// </summary>
        YValueTimePoint GraphPositionToYT(Point pt,int subset);
        /// <summary>
        /// firstLastLabelDistance defaults to 0, so callers can leave it out.
        /// </summary>
        Point PointToGraph(YValueTimePoint punkt,int sub,int firstLastLabelDistance = 0);
        void DrawSubsetYAxis(Graphics g,int subset,int tickcount);
        void DrawSpecial(Graphics g);
        void DrawCurve(Graphics g,int subset);
        /// <summary>
        /// Returns the created axis through the out parameter; neuanordnung asks the axes to be
        /// arranged again.
        /// </summary>
        void AddYAxis(bool neuanordnung,CurveSubset ownedSubset,out YAxis newYAxis);
    }

    internal interface IWidget
    {
        /// <summary>
        /// Builds the marker shape.
        /// </summary>
        void SetShape();
    }

    /// <summary>
    /// Rechteckstruct
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct RECT
    {
        /// <summary>
        /// Sequential layout keeps the field order Left, Top, Right, Bottom in memory for unmanaged
        /// calls.
        /// </summary>
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    } // end struct RECT

    /// <summary>
    /// Die möglichen Zeiteinheiten für comboref. 
    /// </summary>
    public enum TimeRangeType
    {
        /// <summary>
        /// Die Zeiteinheit ist nicht etwa bestimmt.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// 24 Stunden
        /// </summary>
        Day,
        /// <summary>
        /// 7 Tage
        /// </summary>
        Week,
        /// <summary>
        /// 30 Tage
        /// </summary>
        Month,
        /// <summary>
        /// 365 Tage
        /// </summary>
        Year,
        /// <summary>
        /// Die Beginn und Endzeit für den Zeitbereich befinden sich im Timepicker.
        /// </summary>
        FromTo
    }

    /// <summary>
    /// Speichert die Extremwerte und Zeitbereiche des Trends.
    /// </summary>
    public struct ExtremesStorage
    {
        /// <summary>
        /// Der ausgewählte Zeitbereich.
        /// </summary>
        public TimeRangeType RangeComboIndex;
        /// <summary>
        /// The shown time range of the X axis.
        /// </summary>
        public DateTime MinX;
        public DateTime MaxX;
        /// <summary>
        /// The shown value range across the curves.
        /// </summary>
        public double MinY;
        public double MaxY;
        /// <summary>
        /// The outer limits of the available data times.
        /// </summary>
        public DateTime MaxTime;
        public DateTime MinTime;
        /// <summary>
        /// The time range of the compare area.
        /// </summary>
        public DateTime CompareTimeBegin;
        public DateTime CompareTimeEnd;
    }

    /// <summary>
    /// Determines the mode of the dual state draw area.
    /// </summary>
    public enum DualStateDrawMode
    {
        /// <summary>
        /// Gibt den Line Modus des dual state an.
        /// </summary>
        Line = 1,
        /// <summary>
        /// Gibt den Facet Modus des dual state an.
        /// </summary>
        Facet = 2,
        /// <summary>
        /// Gibt den Anaylzier Modus des dual state an.
        /// </summary>
        Analyzer = 3,
    }

    /// <summary>
    /// Gibt Auskunft über das Label welches den Zeitpunkt angibt.
    /// </summary>
    public enum TimeRangeLabelType
    {
        /// <summary>
        /// Unknown trend range.
        /// </summary>
        Unknown,
        /// <summary>
        /// Less than or Equal to 2 days for trend range.
        /// </summary>
        LessEqualTwoDays,
        /// <summary>
        /// Less than or Equal to 60 days for trend range
        /// </summary>
        LessEqualSixtyDays,
        /// <summary>
        /// Greater than 60 days for trend range.
        /// </summary>
        MoreThanSixtyDays
    }

    /// <summary>
    /// Gibt an, über welche objekteigenschaft der button-Type wieder umgewandelt werden soll.
    /// </summary>
    public enum WidgetTypes
    {
        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Quadrat ist
        /// </summary>
        Quadrat = 0,

        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Kreis ist
        /// </summary>
        Circle = 1,

        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Dreieck nach oben ist
        /// </summary>
        TriangleUp = 2,

        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Dreieck nach unten ist
        /// </summary>
        TriangleDown = 3,

        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Keuz in gerader Lage ist
        /// </summary>
        CrossHV = 4,

        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Kreuz in Diagonaler Lage ist
        /// </summary>
        CrossDiagonal = 5,

        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Raute ist
        /// </summary>
        Diamond = 6,

        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Stern ist
        /// </summary>
        Star = 7,

        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Sternzeichen ist
        /// </summary>
        Asterisk = 8,

        /// <summary>
        /// Gibt Auskunft darüber, daß der Knopftype Karo ist
        /// </summary>
        Rhomb = 9,
    }

    /// <summary>
    /// How the chart background is filled; the values start at 1, so 0 is not a member.
    /// </summary>
    public enum BackgroundFillStyle
    {
        Gradient = 1,

        Pattern = 2,

        Simple = 3
    }

    /// <summary>
    /// Bundles a number of information observed in the trendcontrol into a tooltip object 
    /// and makes them available through this trendcontrol event.
    /// </summary>
    public struct BargraphMouseRectangleValues
    {
        /// <summary>
        /// Holds the catchpoints-rectangle that is the base of the entire bargraph-catchpoints-rectangle
        /// </summary>
        public Rectangle MouseCatchRectangle;

        /// <summary>
        /// Holds the bargraph-values that are being shown when hovering with mouse over the bargraph
        /// </summary>
        public YValueTimePoint[] BargraphValues;
    }

    /// <summary>
    /// TrackLine begin and end in pixels
    /// </summary>
    public struct TrackLineSegment
    {
        /// <summary>
        /// Both values are pixel positions.
        /// </summary>
        public int Start;
        public int End;
    }

    /// <summary>
    /// Values at the two tracking cursors for one curve, shown in the tracking window.
    /// </summary>
    public struct TrackingInfo
    {
        /// <summary>
        /// Zum Socken der einen Kurve
        /// </summary>
        public int Area;
        /// <summary>
        /// Zum Socken der einen Kurve
        /// </summary>
        public int Subset;
        /// <summary>
        /// Die Description für das Trackig der Jeweiligen Kurve
        /// </summary>
        public string Description;
        /// <summary>
        /// ObjectName
        /// </summary>
        public string ObjectName;
        /// <summary>
        /// TagName
        /// </summary>
        public string ObjectTag;
        /// <summary>
        /// The curve colour shown in the tracking list.
        /// </summary>
        public Color ColorInfo;
        /// <summary>
        /// The formatted value text.
        /// </summary>
        public string YString;
        public string Unit;
        /// <summary>
        /// Step used when formatting the Y values.
        /// </summary>
        public double Resolution;
        public int ImageId;
        /// <summary>
        /// Der Typ der Area dieser Kurve
        /// </summary>
        public AreaType AreaType;
        /// <summary>
        /// Die Uhrzeit der ersten Position die das tracken zulässt 
        /// auf der UTC basierten Trendachse als localer Enduser Zeitangabe.
        /// </summary>
        public DateTime X1LocalTime;
        /// <summary>
        /// Die Uhrzeit der ersten Position die das tracken zulässt 
        /// auf der UTC basierten Trendachse als UTC Zeitangabe.
        /// </summary>
        public DateTime X1UTC;
        /// <summary>
        /// The value at the first cursor.
        /// </summary>
        public double Y1;
        /// <summary>
        /// Status flags of the value at the first cursor.
        /// </summary>
        public StatusFlags StatusFlags1;
        /// <summary>
        /// Ob der First Zählwert eine Beschädigung aufweist.
        /// </summary>
        public bool NoFault1;
        /// <summary>
        /// Die Uhrzeit der zweiten Position die das tracken zulässt 
        /// auf der UTC basierten Trendachse als localer Enduser Zeitangabe.
        /// </summary>
        public DateTime X2LocalTime;
        /// <summary>
        /// Die Uhrzeit der zweiten Position die das tracken zulässt 
        /// auf der UTC basierten Trendachse als UTC Zeitangabe. 
        /// </summary>
        public DateTime X2UTC;
        /// <summary>
        /// The value at the second cursor.
        /// </summary>
        public double Y2;
        /// <summary>
        /// Bezeichnung dieser Flagfolge mit vier Boolean Flags
        /// </summary>
        public StatusFlags StatusFlags2;
        /// <summary>
        /// Ob der 2ten Zählwert Beschädigt ist.
        /// </summary>
        public bool NoFault2;
    }

    /// <summary>
    /// Time range, zoom and tracking controls that the trend drives.
    /// </summary>
    public interface ITrendNavigation
    {
        /// <summary>
        /// Takes keyboard focus away from the navigation controls.
        /// </summary>
        void RemoveFocus();
        void SetZoomOutEnabled(bool enabledState);
        void SetZoomOriginalEnabled(bool enabledState);
        void SetTimePickerTimesUTCLocalFromTo(System.DateTime fromTime,System.DateTime toTime);
        void SetTimePickerCompareAreaTimesUTCLocalFromTo(System.DateTime fromTime,System.DateTime toTime);
        void SetTimeIntervalArrowsDisableState(bool leftArrDisable,bool rightArrDisable);
        void SetTimePickerTimesDirectlyFromTo(System.DateTime fromTime,System.DateTime toTime);
        void SetTrackingButtonState(bool state);
        void SetTrackingButtonEnabled(bool enable);
        /// <summary>
        /// Lets the chart reserve space below the toolbar.
        /// </summary>
        int GetTimeDialogToolStripHeight();
        System.DateTime[] GetTimePickerTimes();
        bool GetButtonNextTimeStateEnabled();
        void BringToFront();

        TimeRangeType ComboBoxTimeRangeTypeSelectedIndex { get; set; }
        /// <summary>
        /// Upper limit on the time span, in years.
        /// </summary>
        double MaxYears { get; set; }
        bool Visible { get; set; }
        int Height { get; set; }
        System.Drawing.Point Location { get; set; }
        int Width { get; set; }
    }

    /// <summary>
    /// Interface für Aufrufe zum Tracking Window.
    /// </summary>
    public interface ITracking
    {
        void InitTrackingItems(List<TrackingInfo> trackinginfos,bool anz);
        void ClearTrackingValues();
        int GetListViewItemsCount();
        string[] GetListViewItemInfo(int rowNumber);
        void SetTrackingItemValues(List<TrackingInfo> Trackinginfos,bool Anz);
        void Show();
        void BringToFront();

        TrendCtrl ParentTrendControl { set; }
        bool DisplayStatusFlags { set; }
        bool GenerateListView { get; }

        bool Visible { get; set; }
        int Height { get; set; }
    }

    /// <summary>
    /// Identifiziert einen bestimmten TrendControl-Fehler
    /// </summary>
    public enum TrendControlErrorEventType
    {
        /// <summary>
        /// Some undefined error
        /// </summary>
        NothingSpecial,

        /// <summary>
        /// The parameters passed to the control were invalid.
        /// </summary>
        InvalidParameters,

        /// <summary>
        /// The trend definition itself contains an error.
        /// </summary>
        DefinitionError
    } // end enum TrendControlErrorEventType

    /// <summary>
    /// Identifiziert die ChartAreaObjekte des Trend Controls
    /// </summary>
    public enum AreaType
    {
        /// <summary>
        /// Digital Area
        /// </summary>
        BinaryArea = 0,
        /// <summary>
        /// Analog Area
        /// </summary>
        AnalogArea = 1,
        /// <summary>
        /// ChartArea for showing the statusFlags
        /// </summary>
        StatusFlagsArea = 2,
    }
}//END NAMESPACE
