/*
 * Draws a stack of chart areas (analog, binary and status-flag) above a legend strip and turns
 * mouse input into zooming, tracking and info popups. Painting runs through OnPaint into
 * DrawGraph, which measures the legend, sets AreaRangeAndToolBar as the boundary between the area
 * stack and the legend, shares the remaining height among areas with displayable curves and then
 * calls drawLegend. NewOrderYAxis places Y axes and sets MarginLeft and MarginRight from axis
 * label widths. ResumeAnalogYAxis and AddSubsetsAndYAxisToAreaBySubsetVisualisations link axes
 * that share a scale and unit. Mouse-down, mouse-move and mouse-up share pt1, pt2,
 * oldZoomRectangle and the saved tracking flag, so a zoom drag must run press, moves, release in
 * that order. Two WinForms timers delay redraws: timerResize turns drawing back on after a resize,
 * and timerRefreshControl merges bursts of refresh requests into one repaint.
 */
namespace ALROREN.Trend.TrendControl
{
    #region .Net F/W

    using System;
    using System.Drawing;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Drawing.Drawing2D;
    using ALROREN.Database;

    #endregion .Net F/W


    /// <summary>
    /// TrendCtrl summary description.
    /// </summary>
    public class TrendCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The maximum count of all subsets in all TrendCtrl areas.
        /// </summary>
        public const int MaxCurvesInTrend = 10;
        /// <summary>
        /// Left start position for the legend, stored as a constant.
        /// </summary>
        const int legendLeftStartPosition = 10;
        /// <summary>
        /// Pixel gap in front of every legend column after the first. It is also part of the
        /// per-entry column width from getLegendEntryMaxWidth, and the constructor uses it (30) as
        /// the default for MainMarginDistance and MarginRight.
        /// </summary>
        const int legendDistanceNextCol = 30;
        /// <summary>
        /// Pixel length of the coloured sample line, or the width of the bar outline, drawn in
        /// front of each legend text.
        /// </summary>
        const int legendWidgetLineWidth = 40;
        /// <summary>
        /// Pixel gap between the end of a legend sample and the start of its text.
        /// </summary>
        const int legendDistanceWidgetToText = 10;
        /// <summary>
        /// Win32 message identifiers for key-down and key-up.
        /// </summary>
        const int WM_KEYDOWN = 0x0100;
        const int WM_KEYUP = 0x0101;
        /// <summary>
        /// Popup for Y-axis details, created in the constructor and added to Controls (hidden) the
        /// first time the mouse is over an area.
        /// </summary>
        private YAxisInfoControl yAxisInfoControl;
        /// <summary>
        /// Popup for bar values under the cursor. It is added to Controls on the first mouse
        /// evaluation, with CanDisplay false.
        /// </summary>
        private BargraphInfoControl bargraphInfoCtrl;
        /// <summary>
        /// Popup for limit lines near the cursor. It is added hidden on first use and shown only
        /// while displayLimitToolTips returns rows.
        /// </summary>
        private LimitInfoControl limitInfoControl;
        /// <summary>
        /// Key of the last tooltip target: either the curve tooltip text or a key built from the
        /// legend column and row. It starts as null, which is unequal to the empty string, so the
        /// curve tooltip is active on the first mouse move.
        /// </summary>
        private string oldLegendPlace;


        /// <summary>
        /// The used font for TrendCtrl legend texts.
        /// </summary>
        public readonly Font DrawFontLegend = new Font("Arial", 8);
        /// <summary>
        /// When true, ResumeAnalogYAxis and new-axis linking skip pairs of auto-scaled bar curves,
        /// and an analog area with bargraphs suppresses the limit popup.
        /// </summary>
        private bool stackedBargraphs = false;
        /// <summary>
        /// Local time of the tracking position, updated on mouse move. GetTrackingInInterval reads
        /// it, and the print marker in DrawGraph converts it back to UTC.
        /// </summary>
        private DateTime newDtTrack = DateTime.Now;
        /// <summary>
        /// Screen position of the cursor at the last press over the legend. GetLegendObjectTag
        /// converts it to client coordinates to find the entry.
        /// </summary>
        private System.Drawing.Point legendPosition = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Added to LegendHeight when drawLegend limits the corner radius and decides whether to
        /// draw the frame.
        /// </summary>
        private int legendPrintOffset = 0;
        /// <summary>
        /// Area height from the previous DrawGraph pass. AreaSizeChanged is raised only when the
        /// new value differs from it.
        /// </summary>
        private int oldareaRangeWidth = 0;
        /// <summary>
        /// pt1 is the client point where the zoom drag began; pt2 is the current drag point,
        /// clamped during mouse move.
        /// </summary>
        private System.Drawing.Point pt1, pt2;
        /// <summary>
        /// Screen-coordinate rectangle last drawn as a reversible frame. Drawing the same rectangle
        /// again removes it, so it must hold exactly what is on screen. It is reset to empty at
        /// every mouse-up.
        /// </summary>
        private Rectangle oldZoomRectangle = new Rectangle();
        /// <summary>
        /// True until the first call to setTrackingState(false), which is the constructor's
        /// Tracking = false. That first call keeps the current LegendHeight instead of restoring
        /// legendHeightStorage.
        /// </summary>
        private bool legendFirstStarts = true;
        /// <summary>
        /// Copy of the legend height. It is set by the LegendHeight setter and at load, and
        /// restored when tracking is switched off, because switching tracking on writes 0 to the
        /// legendHeight field directly.
        /// </summary>
        private int legendHeightStorage;
        /// <summary>
        /// True from a left press inside the plot's x-range until the release. While it is set,
        /// mouse move draws the zoom frame and tracking updates pause.
        /// </summary>
        internal bool DrawZoomRectangle;
        /// <summary>
        /// Value of drawTracking saved at mouse-down and restored at mouse-up, because tracking is
        /// turned off for the length of a zoom drag.
        /// </summary>
        private bool drawZoomRectangleStateStorage;
        /// <summary>
        /// Index of the area under the press point, or -1 if the press was below every area. The
        /// value -1 stops the zoom frame from being drawn.
        /// </summary>
        private int areaMouseClickZoomingStorage;
        /// <summary>
        /// Last mouse location passed to the bargraph evaluation, used to skip the work when the
        /// mouse has not moved.
        /// </summary>
        private System.Drawing.Point lastBargraphEvaluationPoint = System.Drawing.Point.Empty;
        private Color mainXAxisCommonTextsColor = Color.Black;
        /// <summary>
        /// Last cursor that was not the hand cursor. The mouse-move handler returns to it when the
        /// legend no longer needs the hand.
        /// </summary>
        private Cursor actualCursorWithoutHand = Cursors.Arrow;

        /// <summary>
        /// The actual trend cursor without hand cursor.
        /// </summary>
        internal Cursor ActualCursorWithoutHand
        {
            get
            {
                return this.actualCursorWithoutHand;
            }

            // The cursor is applied in every case, but only a non-hand value is remembered. The
            // control can therefore show the hand over the legend and later return to the previous
            // cursor.
            set
            {
                this.Cursor = value;

                if (value != Cursors.Hand)
                {
                    this.actualCursorWithoutHand = value;
                }
            }
        }

        /// <summary>
        /// False between a resize and the next timerResize tick. While false, DrawGraph skips the
        /// areas and the legend, and mouse-down and mouse-up do nothing.
        /// </summary>
        private bool drawTrendControlGraphic = true;
        /// <summary>
        /// Distances from the control to the parent form's edges, captured in trendCtrl_Load.
        /// CreateSize subtracts them from the form size.
        /// </summary>
        private int oldLeft, oldRight, oldTop, oldBottom;
        /// <summary>
        /// Created anew each time tracking is switched on and removed from Controls when it is
        /// switched off. It may be null before the first switch-on.
        /// </summary>
        private TrackLine trackingLine;
        /// <summary>
        /// Ticks are 100 ns, so 6,000,000,000 ticks are 600 seconds, that is 10 minutes.
        /// </summary>
        private long zoomTickMin = 6000000000;
        private bool resumeAnalogYAxis = false;
        private DualStateDrawMode dualStateDrawMode = DualStateDrawMode.Line;
        /// <summary>
        /// Area and legend background settings, passed unchanged to every ChartArea.Draw and to
        /// drawLegend.
        /// </summary>
        private Color fillColor1, fillColor2;
        private HatchStyle fillPatternStyle;
        private BackgroundFillStyle fillStyle;
        private Color gridColor;
        private bool displayGridEnable;
        private bool allWidgetsEnable;
        private bool pointsVisible;
        /// <summary>
        /// Read by drawLegend and DrawGraph only while IsPrinting is set.
        /// </summary>
        private bool printBackground = true;
        private bool printTracking = true;
        private int widgetDistanceMin = 80;
        /// <summary>
        /// Requested legend column count. DrawGraph copies it into actualColumnsCount and may lower
        /// that copy when legend wrapping is on.
        /// </summary>
        private int legendColumnsCount = 1;
        /// <summary>
        /// Legend strip height in pixels. setTrackingState sets it to 0 while the tracking dialog
        /// is visible.
        /// </summary>
        private int legendHeight = 45;
        private PageSettings pageSet = new PageSettings();
        private PrinterSettings printSet = new PrinterSettings();
        /// <summary>
        /// The end and begin of the displayed range. GetTrackingInInterval compares them after
        /// ToLocalTime, which treats values of unspecified kind as UTC.
        /// </summary>
        private DateTime maxTime;
        private DateTime minTime;
        private bool autoScaleX = true;
        /// <summary>
        /// Holds, in the same order, the type of each entry in Areas. It is kept in step by
        /// AreasSequenceEnum and RemoveArea.
        /// </summary>
        private AreaType[] areaTypesSequence;
        /// <summary>
        /// Vertical gap in pixels between stacked areas, and between the last area and the legend.
        /// </summary>
        private int areaDistance = 5;
        private bool drawTracking = false;
        /// <summary>
        /// Inner margin used for axis placement, zoom clamping, the minimum area height (4 times
        /// this value) and the starting corner radius.
        /// </summary>
        private int mainMarginDistance = 30;
        /// <summary>
        /// Both margins are reset and recomputed by NewOrderYAxis from the Y-axis label widths of
        /// the displayed curves.
        /// </summary>
        private int marginLeft = 5;
        private int marginRight = 30;
        private bool curveToolTipsEnable = false;
        private bool showHandCursor = false;
        /// <summary>
        /// Number of legend columns used in the last DrawGraph pass. drawLegend, the legend hit
        /// test and GetLegendObjectTag all use it to turn an entry index into a column and a row.
        /// </summary>
        private int actualColumnsCount = 1;
        /// <summary>
        /// When true, OnPaint draws nothing.
        /// </summary>
        private bool stopRefresh = false;

        /// <summary>
        /// The nullable ITrendNavigation interface ptr.
        /// </summary>
        internal ITrendNavigation timeSettingsDialog = null;

        /// <summary>
        /// The time dialog vertical offset to know where the curves drawing begins.
        /// </summary>
        internal int TimeDialogOffsetPosition = 0;

        /// <summary>
        /// The informations about the tracked points. Used to initialize the tracking dialog.
        /// </summary>
        internal List<TrackingInfo> TrackInfos;

        /// <summary>
        /// All TrendCtrl areas.
        /// </summary>
        internal IChartArea[] Areas;

        /// <summary>
        /// The count of all areas.
        /// </summary>
        internal int AreaCount;

        /// <summary>
        /// The factor by which the control was scaled.
        /// </summary>
        internal SizeF FactorScale;

        /// <summary>
        /// Set elsewhere when an object-info view opens. The next mouse move clears it, drops the
        /// hand cursor and cancels any zoom drag.
        /// </summary>
        internal bool OdbInfoOpened = false;

        /// <summary>
        /// One checkbox per legend curve, each with its CurveSubset in Tag. drawLegend finds a box
        /// by comparing Tag with the subset being drawn.
        /// </summary>
        internal List<CheckBox> CurveCheckBoxes = new List<CheckBox>();

        /// <summary>
        /// Event delegate for tracking new error messages from TrendView to Parent window
        /// </summary>
        /// <param name="o">null or sender</param>
        /// <param name="e">DAArgument with message data</param>
        /// <returns>Nothing</returns>
        public delegate void TrendControlErrorEventDelegate(object o, TrendControlErrorEventArgs e);

        /// <summary>
        /// An error message event for the TrendView control.
        /// </summary>
        public event TrendControlErrorEventDelegate TrendControlErrorEvent;

        /// <summary>
        /// An Event handler if an area size changes.
        /// </summary>
        /// <param name="source">Source of the event.</param>
        /// <param name="e">EventArgs argument with user and project inforamtions.</param>
        /// <returns>Nothing.</returns>
        internal delegate void AreaSizeChangedEventHandler(object source, AreaSizeChangeEventArgs e);

        /// <summary>
        /// An Event handler if the global settings changes.
        /// </summary>
        /// <param name="source">Source of the event.</param>
        /// <param name="e">EventArgs argument with user and project inforamtions.</param>
        /// <returns>Nothing.</returns>
        internal delegate void GlobalSettingsChangeEventHandler(object source, EventArgs e);

        /// <summary>
        /// An Event if the global settings changes.
        /// </summary>
        internal event AreaSizeChangedEventHandler AreaSizeChanged;

        /// <summary>
        /// Event if the global settings changes.
        /// </summary>
        internal event GlobalSettingsChangeEventHandler OnGlobalSettingsChange;

        /// <summary>
        /// An Event handler if the time dialog value mode changes.
        /// </summary>
        /// <param name="source">Source of the event.</param>
        /// <param name="e">EventArgs argument with user and project inforamtions.</param>
        /// <returns>Nothing.</returns>
        internal delegate void TimeChangeEventHandler(object source, EventArgs e);

        /// <summary>
        /// Event if the time dialog value mode changes.
        /// </summary>
        internal event TimeChangeEventHandler OnTimeChange;

        /// <summary>
        /// An Event handler if the zoom changes.
        /// </summary>
        /// <param name="source">Source of the event.</param>
        /// <param name="e">EventArgs argument with user and project inforamtions.</param>
        /// <returns>Nothing.</returns>
        internal delegate void ZoomChangeEventHandler(object source, EventArgs e);

        /// <summary>
        /// Event if the zoom changes.
        /// </summary>
        internal event ZoomChangeEventHandler OnZoomChange;

        /// <summary>
        /// An Event handler if the repaint is ready.
        /// </summary>
        /// <param name="source">Source of the event.</param>
        /// <param name="e">EventArgs argument with user and project inforamtions.</param>
        /// <returns>Nothing.</returns>
        internal delegate void PaintReadyEventHandler(object source, EventArgs e);

        /// <summary>
        /// Event if the control repaint is ready.
        /// </summary>
        internal event PaintReadyEventHandler OnPaintReady;

        /// <summary>
        /// Gets or sets values whether the control is currently consuming data from outside or not.
        /// </summary>
        public bool ConsumingData { get; set; }

        /// <summary>
        /// Is Bargraph display with a stacked view set?
        /// </summary>
        public bool StackedBargraphs { get => this.stackedBargraphs; set => this.stackedBargraphs = value; }

        /// <summary>
        /// The color of labels, axes and dots which are common to all items.
        /// </summary>
        internal Color MainXAxisCommonTextsColor
        {
            get => this.mainXAxisCommonTextsColor;
            set => this.mainXAxisCommonTextsColor = value;
        }


        /// <summary>
        /// Gets values whether the control has any AnalogArea or not.
        /// </summary>
        public bool HasAnalogArea
        {
            get
            {
                bool hasAnalog = false;
                // Checks every area and does not stop early. The foreach casts each IChartArea to
                // ChartArea.
                foreach (ChartArea area in this.Areas)
                {
                    if ( (area as AnalogArea) != null)
                        hasAnalog = true;
                }
                return hasAnalog;
            }
        }

        /// <summary>
        /// Gets values whether the control has any compare area or not.
        /// </summary>
        public bool HasCompareArea
        {
            get
            {
                // Returns at the first compare area. An empty Areas array gives false.
                foreach (ChartArea area in this.Areas)
                {
                    if (area.IsCompareArea)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets or sets values whether area titles should displayed or not. (Area titles can be initialized at the ChartArea instance.)
        /// </summary>
        public bool EnableAreaTitles { get; set; }

        /// <summary>
        /// Gets or sets values about the count of values which can be displayed maximal additionally to the standard 10 in trend for analog areas.
        /// </summary>
        public int MaxCurvesInTrendAddon { get; set; }

        /// <summary>
        /// Gets or sets values whether the tracking button disabled or enabled.
        /// </summary>
        public bool EnableSetTrackingButtonState { get; set; }

        /// <summary>
        /// Gets or sets a value whether special YAxis drawing style are on or off.
        /// </summary>
        public bool UseSpecialYAxisStyle { get; set; }

        /// <summary>
        /// Gets or sets a value whether horizontal grid lines shall be painted or not.
        /// </summary>
        public bool DrawHorizontalGrid { get; set; }

        /// <summary>
        /// Gets or sets values whether the checkboxes for displaying curves are visible or not.
        /// </summary>
        public bool EnableCheckBoxesDisplayCurve { get; set; }

        /// <summary>
        /// Gets or sets the value whether analog YAxises are resummed if possible or not.
        /// </summary>
        public bool ResumeAnalogYAxis
        {
            get
            {
                return this.resumeAnalogYAxis;
            }
            set
            {
                // Links are rebuilt from scratch on each assignment, even when the value is
                // unchanged.
                this.resumeAnalogYAxis = value;

                // Only analog areas take part. In each one, every axis first loses its link list
                // and its main-axis reference, so setting false leaves all axes unlinked.
                foreach (ChartArea area in this.Areas)
                {
                    if (area as AnalogArea != null)
                    {
                        foreach (YAxis axis in area.YAxisCollection)
                        {
                            axis.LinkedYAxisList.Clear();
                            if (axis.LinkedMainYAxis != null)
                            {
                                axis.LinkedMainYAxis = null;
                            }
                        }

                        if (value)
                        {
                            // Each ordered pair of distinct axes is tested, and axis2 is linked to
                            // axis1 only while axis1 has no main axis itself. Example: A and B are
                            // both manual 0..100 in °C and C is manual 0..50 in °C. The pair (A,B)
                            // links B to A. C matches neither A nor B on Max and Min, so it stays
                            // unlinked. Once B is linked it cannot become a main axis.
                            foreach (YAxis axis1 in area.YAxisCollection)
                            {
                                foreach (YAxis axis2 in area.YAxisCollection)
                                {
                                    if (axis2 != axis1)
                                    {
                                        // Two non-auto axes need equal Max, Min and unit. If
                                        // either axis is auto, the else branch runs, and there a
                                        // mixed manual/auto pair never links.
                                        if (axis1.ScaleType != YScaleType.Auto && axis2.ScaleType != YScaleType.Auto)
                                        {
                                            if (axis1.LinkedMainYAxis == null)
                                            {
                                                bool linked = axis1.Max == axis2.Max;
                                                linked &= axis1.Min == axis2.Min;
                                                linked &= axis1.OwnedSubset.Unit == axis2.OwnedSubset.Unit;
                                                if (linked)
                                                    axis2.LinkedMainYAxis = axis1;
                                            }
                                        }
                                        else
                                        {
                                            if (!this.StackedBargraphs)
                                            {
                                                // Two auto-scaled axes link only when both subsets
                                                // draw bars and their units match, and only when
                                                // bargraphs are not stacked.
                                                if (axis1.OwnedSubset.CurveDesign.DisplayBars && axis2.OwnedSubset.CurveDesign.DisplayBars && axis1.ScaleType == YScaleType.Auto && axis2.ScaleType == YScaleType.Auto)
                                                {
                                                    if (axis1.LinkedMainYAxis == null)
                                                    {
                                                        bool linked = axis1.OwnedSubset.Unit == axis2.OwnedSubset.Unit;
                                                        if (linked)
                                                            axis2.LinkedMainYAxis = axis1;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the draw mode for dual state displaying.
        /// Predifined draw modes are: 
        ///     - (DualStateDrawMode.Analyzer)
        ///     - (DualStateDrawMode.Facet)
        ///     - (DualStateDrawMode.Line)
        /// </summary>
        public DualStateDrawMode DualStateDrawMode 
        { 
            get
            {
                return this.dualStateDrawMode;
            }
            
            set
            {
                // The value is stored and then pushed to every area that is a BinaryArea.
                this.dualStateDrawMode = value;
                foreach (ChartArea area in this.Areas)
                {
                    if (area as BinaryArea != null)
                        ((BinaryArea)area).DualStateDrawMode = value;
                }
            }
        }

        /// <summary>
        /// Gets the tracking line to set its parameters
        /// </summary>
        [Browsable(false)]
        [Description("Gets the tracking line to set its parameters")]
        public TrackLine TrackingLine => this.trackingLine;

        /// <summary>
        /// This property sets whether the trend Background should be printed or not.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [Description("This property sets whether the trend Background should be printed or not.")]
        public bool PrintBackground
        {
            get
            {
                return this.printBackground;
            }
            set
            {
                // The new value is stored first, and then OnGlobalSettingsChange is raised for any
                // subscribers.
                this.printBackground = value;

                EventArgs e = new EventArgs();
                if (OnGlobalSettingsChange != null)
                    OnGlobalSettingsChange(this, e);
            }
        }

        /// <summary>
        /// This property sets whether the tracking infos should be printed or not.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [Description("This property sets whether the tracking infos should be printed or not.")]
        public bool PrintTracking
        {
            get
            {
                return this.printTracking;
            }
            set
            {
                // Like PrintBackground, the new value is stored and then OnGlobalSettingsChange is
                // raised.
                this.printTracking = value;

                EventArgs e = new EventArgs();
                if (OnGlobalSettingsChange != null)
                    OnGlobalSettingsChange(this, e);
            }
        }

        /// <summary>
        /// Gets the actual dsplay columns count of the legend area.
        /// </summary>
        public int ActualColumnsCount => this.actualColumnsCount;

        /// <summary>
        /// Gets or sets the legend print offset. The offset value is subtracted from the legend height value.
        /// </summary>
        public int LegendPrintOffset { get => this.legendPrintOffset; set => this.legendPrintOffset = value; }

        /// <summary>
        /// Gets or sets values wether the control is drawn on the screen or not.
        /// </summary>
        public bool DrawTrendControlGraphic { get => this.drawTrendControlGraphic; set => this.drawTrendControlGraphic = value; }

        /// <summary>
        /// Gets or sets values whether the legend and the tracking infos wrap with window width change or not.
        /// </summary>
        public bool EnableLegendWrapping { get; set; }

        /// <summary>
        /// Gets or sets values whether the legend MouseOverHand cursor disables or enables.
        /// </summary>
        public bool EnableLegendCursor { get; set; }

        /// <summary>
        /// Gets or sets the time settings dialog as a ITrendNavigation interface instance.
        /// </summary>
        public ITrendNavigation TimeSettingsDialog
        {
            get
            {
                return this.timeSettingsDialog;
            }
            set
            {
                // The assigned navigation object is also cast to UserControl and added as a child,
                // so it must derive from UserControl. DisplayTimeDialog then positions it and
                // shows it at once.
                this.timeSettingsDialog = value;
                this.Controls.Add((UserControl)value);
                DisplayTimeDialog();
            }
        }

        /// <summary>
        /// Gets or sets the tracking information dialog as a ITracking interface instance.
        /// </summary>
        public ITracking TrackingInformationsDialog { get; set; }


        /// <summary>
        /// Displays an area frame around each area or not.
        /// </summary>
        [DefaultValue(true)]
        [Description("Displays an area frame around each area or not")]
        public bool ShowAreaFrame { get; set; }


        /// <summary>
        /// Area edge radius.
        /// </summary>
        [DefaultValue(20)]
        [Description("Area edge radius")]
        public int EdgeRadius { get; set; }


        /// <summary>
        /// Stops drawing at refresh.
        /// </summary>
        [DefaultValue(false)]
        [Description("Stops drawing at refresh")]
        public bool StopRefresh { get => this.stopRefresh; set => this.stopRefresh = value; }


        /// <summary>
        /// The filling style of an area's background (gradient style, pattern style, single color style). For the single color style the BackColor2 is used.
        /// </summary>
        [DefaultValue(typeof(BackgroundFillStyle), "Gradient")]
        [Description("The filling style of an area's background (gradient style, pattern style, single color style). For the single color style the BackColor2 is used.")]
        public BackgroundFillStyle PatternType
        {
            get
            {
                return this.fillStyle;
            }
            set
            {
                this.fillStyle = value;
            }
        }


        /// <summary>
        /// The pattern style, if PatternType pattern is used.
        /// </summary>
        [DefaultValue(typeof(HatchStyle), "Wave")]
        [Description("The pattern style, if PatternType pattern is used.")]
        public HatchStyle PatternStyle
        {
            get
            {
                return this.fillPatternStyle;
            }
            set
            {
                this.fillPatternStyle = value;
            }
        }

        /// <summary>
        /// The first color ( used by gradient or pattern style).
        /// </summary>
        [DefaultValue(typeof(Color), "DarkSlateBlue")]
        [Description("The first color ( used by gradient or pattern style).")]
        public Color BackColor1
        {
            get
            {
                return this.fillColor1;
            }
            set
            {
                this.fillColor1 = value;
            }
        }

        /// <summary>
        /// The second color ( used by all styles).
        /// </summary>
        [DefaultValue(typeof(Color), "DimGray")]
        [Description("The second color ( used by all styles).")]
        public Color BackColor2
        {
            get
            {
                return this.fillColor2;
            }
            set
            {
                this.fillColor2 = value;
            }
        }

        /// <summary>
        /// Minimum time interval ticks for zooming.
        /// </summary>
        [DefaultValue(6000000000)]
        [Browsable(false)]
        [Description("Minimum time interval ticks for zooming")]
        public long ZoomTickMin { get => this.zoomTickMin; set => this.zoomTickMin = value; }


        /// <summary>
        /// This property sets the grid color.
        /// </summary>
        [Description("This property sets the grid color.")]
        public Color GridLineColor
        {
            get
            {
                return this.gridColor;
            }
            set
            {
                this.gridColor = value;
            }
        }

        /// <summary>
        /// This property sets whether grid lines should be displayed or not.
        /// </summary>
        [DefaultValue(false)]
        [Description("This property sets whether grid lines should be displayed or not.")]
        public bool DisplayGrids
        {
            get
            {
                return this.displayGridEnable;
            }
            set
            {
                // Starting the one-second refresh timer delays the repaint to its tick. Start on a
                // timer that is already running does not restart its interval.
                this.displayGridEnable = value;
                this.timerRefreshControl.Start();
            }
        }

        /// <summary>
        /// If this value is true, all widgets are displayable
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        [Description("If this value is true, all widgets are displayable")]
        public bool AllWidgetsEnable
        {
            get
            {
                return this.allWidgetsEnable;
            }
            set
            {
                // After the value is stored, OnGlobalSettingsChange is raised for any subscribers.
                this.allWidgetsEnable = value;
                
                EventArgs e = new EventArgs();
                if (OnGlobalSettingsChange != null)
                    OnGlobalSettingsChange(this, e);
                
            }
        }

        /// <summary>
        /// If this value is true, all points are displayed with a special point widget
        /// </summary>
        [DefaultValue(false)]
        [Description("If this value is true, all points are displayed with a special point widget")]
        public bool PointsVisible
        {
            get
            {
                return this.pointsVisible;
            }
            set
            {
                this.pointsVisible = value;
            }
        }

        /// <summary>
        /// The minimum distance (in pixels) of widgets which mark a curve
        /// </summary>
        [DefaultValue(80)]
        [Browsable(false)]
        [Description("The minimum distance (in pixels) of widgets which mark a curve")]
        public int WidgetDistanceMin
        {
            get
            {
                return this.widgetDistanceMin;
            }
            set
            {
                this.widgetDistanceMin = value;
            }
        }

        /// <summary>
        /// The number of columns in which the legend items are adjustet
        /// </summary>
        [DefaultValue(1)]
        [Browsable(false)]
        [Description("The number of columns in which the legend items are adjustet")]
        public int LegendColumnsCount
        {
            get
            {
                return this.legendColumnsCount;
            }
            set
            {
                this.legendColumnsCount = value;
            }
        }

        /// <summary>
        /// This property sets or retrieves the height of the legend.
        /// </summary>
        [Description("This property sets or retrieves the height of the legend.")]
        public int LegendHeightStorage => this.legendHeightStorage;

        /// <summary>
        /// This property sets or retrieves the height of the legend. The rest of the control's height is used for the chart areas (By using the value '0' the Legend is disabled)
        /// </summary>
        [DefaultValue(45)]
        [Description("This property sets or retrieves the height of the legend. The rest of the control's height is used for the chart areas (By using the value '0' the Legend is disabled)")]
        public int LegendHeight
        {
            get
            {
                return this.legendHeight;
            }
            set
            {
                // Both the live height and the storage are updated, so this value is what
                // switching tracking off restores.
                this.legendHeight = value;
                this.legendHeightStorage = value;
            }
        }


        /// <summary>
        /// End time which is manually set or retrieved by this value.
        /// </summary>
        [DefaultValue(typeof(DateTime), "02.01.2012")]
        [Description("End time which is manually set or retrieved by this value.")]
        public DateTime MaxTime
        {
            get
            {
                return this.maxTime;
            }
            set
            {
                this.maxTime = value;
            }
        }


        /// <summary>
        /// Begin time which is manually set or retrieved by this value.
        /// </summary>
        [DefaultValue(typeof(DateTime), "01.01.2012")]
        [Description("Begin time which is manually set or retrieved by this value.")]
        public DateTime MinTime
        {
            get
            {
                return this.minTime;
            }
            set
            {
                this.minTime = value;
            }
        }

        /// <summary>
        /// This property enables or disables the Autoscaling function of the X axis. If it is set to true, the maximum Time and the minimum Time over all curves are computed and used for the begin- and end time of the X axis. Otherwise the manually set values MaxTime and MinTime are used.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [Description("This property enables or disables the Autoscaling function of the X axis. If it is set to true, the maximum Time and the minimum Time over all curves are computed and used for the begin- and end time of the X axis. Otherwise the manually set values MaxTime and MinTime are used.")]
        public bool AutoScaleX
        {
            get
            {
                return this.autoScaleX;
            }
            set
            {
                this.autoScaleX = value;
            }
        }

        /// <summary>
        /// This property defines wether binary areas shall use th maximum binary value over all subsets for scaling or not.
        /// </summary>
        [DefaultValue(false)]
        [Description("This property defines wether binary areas shall use th maximum binary value over all subsets for scaling or not.")]
        public bool UseMaxBinaryForScaling { get; set; }

        /// <summary>
        /// This property defines the used areas, their visualisation sequence and their types (binary or analog).
        /// </summary>
        [Description("This property defines the used areas, their visualisation sequence and their types (binary or analog).")]
        public AreaType[] AreasSequenceEnum
        {
            get
            {
                return this.areaTypesSequence;
            }
            set
            {
                // Replaces every area with a new instance. Subsets and axes of the previous areas
                // no longer belong to the control. A null value throws at value.Length.
                this.Areas = new IChartArea[value.Length];
                this.AreaCount = value.Length;
                this.areaTypesSequence = new AreaType[this.AreaCount];
                for (int i = 0; i < this.AreaCount; i++)
                {
                    // AnalogArea and BinaryArea map to those types, and any other enum value gives
                    // a StatusFlagsArea. Example: {AnalogArea, BinaryArea} gives Areas =
                    // [AnalogArea, BinaryArea] and AreaCount = 2.
                    if (value[i] == AreaType.AnalogArea)
                    {
                        this.areaTypesSequence[i] = AreaType.AnalogArea;
                        this.Areas[i] = new AnalogArea(this);
                    }
                    else if (value[i] == AreaType.BinaryArea)
                    {
                        this.areaTypesSequence[i] = AreaType.BinaryArea;
                        this.Areas[i] = new BinaryArea(this);
                    }
                    else
                    {
                        this.areaTypesSequence[i] = AreaType.StatusFlagsArea;
                        this.Areas[i] = new StatusFlagsArea(this);
                    }
                }
            }
        }

        /// <summary>
        /// Distance in pixel between two areas.
        /// </summary>
        [DefaultValue(5)]
        [Description("Distance in pixel between two areas.")]
        public int AreaDistance { get => this.areaDistance; set => this.areaDistance = value; }

        /// <summary>
        /// Enables or disables the tracking function.
        /// </summary>
        [DefaultValue(false)]
        [Description("Enables or disables the tracking function.")]
        public bool Tracking
        {
            get
            {
                return this.drawTracking;
            }
            set
            {
                // setTrackingState updates the menu check, the dialog, the tracking line and the
                // legend height before it sets drawTracking.
                this.setTrackingState(value);
            }
        }

        /// <summary>
        /// The main margin distance
        /// </summary>
        [DefaultValue(30)]
        [Browsable(false)]
        [Description("The main margin distance")]
        public int MainMarginDistance
        {
            get
            {
                return this.mainMarginDistance;
            }
            set
            {
                // Values of zero or below are stored as 1. Example: -5 becomes 1.
                if (value <= 0)
                    value = 1;

                this.mainMarginDistance = value;
            }
        }

        /// <summary>
        /// Distance of X- axis start from border
        /// </summary>
        [DefaultValue(5)]
        [Description("Distance of X- axis start from border")]
        public int MarginLeft { get => this.marginLeft; set => this.marginLeft = value; }

        /// <summary>
        /// Distance of X- axis end from border
        /// </summary>
        [DefaultValue(30)]
        [Description("Distance of X- axis end from border")]
        public int MarginRight
        {
            get
            {
                return this.marginRight;
            }
            set
            {
                // Unlike MarginLeft, this setter passes the value on as DistanceRight to every
                // non-null area at once. DrawGraph sets DistanceLeft separately on each pass.
                this.marginRight = value;
                for (int i = 0; i < this.Areas.Length; i++)
                {
                    if (this.Areas[i] != null)
                    {
                        ((ChartArea)this.Areas[i]).DistanceRight = value;
                    }
                }
            }
        }

        /// <summary>
        /// Enables tooltips on curves
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        [Description("Enables tooltips on curves")]
        public bool CurveTip { get => this.curveToolTipsEnable; set => this.curveToolTipsEnable = value; }

        #region ButtonMethods

        /// <summary>
        /// Method for displaying the time dialog.
        /// </summary>
        internal void DisplayTimeDialog()
        {
            ((ToolStripMenuItem)this.ContextMenuTrendCtrlMethods.Items[0]).Checked = true;

            // Menu item 0 is the symbol-bar entry, given that order by InitializeComponent. It is
            // checked before this test. Without a navigation dialog, nothing else happens.
            if (this.timeSettingsDialog != null)
            {
                // Pins the dialog to the top-left corner at the full control width, as
                // trendCtrl_Resize also does.
                this.timeSettingsDialog.Location = new Point(0, 0);
                this.timeSettingsDialog.Width = this.Width;

                // Any exception thrown while showing the dialog or starting the resize timer is
                // reported through TrendControlErrorEvent as a definition error, and the method
                // carries on.
                try
                {
                    this.timeSettingsDialog.Visible = true;
                    // The resize timer's tick turns drawing back on and repaints, so the areas
                    // move below the dialog.
                    this.timerResize.Start();
                }
                catch
                {
                    this.ReleaseErrorEvent(ResourceStringsTrendCtrl.IDS_NO_TIMEEXTREMA, TrendControlErrorEventType.DefinitionError);
                }

                // The dialog's tool-strip height becomes the top of the first area in DrawGraph,
                // so curves start below the dialog.
                this.TimeDialogOffsetPosition = this.timeSettingsDialog.GetTimeDialogToolStripHeight();
                
                // Puts the dialog above other child controls, such as the checkboxes and popups.
                this.timeSettingsDialog.BringToFront();
            }
        }

        #endregion ButtonMethods


        #region Sprecherfunktionen

        /// <summary>
        /// Release an error messages for errors.
        /// </summary>
        /// <param name="errorText">The error text.</param>
        /// <param name="errorType">The error type.</param>
        internal void ReleaseErrorEvent(string errorText, TrendControlErrorEventType errorType)
        {
            // The arguments are built even when nobody listens. Without subscribers the error is
            // dropped.
            TrendControlErrorEventArgs e = new TrendControlErrorEventArgs();
            e.ErrorType = errorType;
            e.ErrorText = errorText;

            if (this.TrendControlErrorEvent != null)
                this.TrendControlErrorEvent(this, e);
        }



        #endregion

        private bool legendObjectIsStatusFlag;

        #region Control-Handler


        private void TrendCtrl_Disposed(object sender, EventArgs e)
        {
            // Read by CreateSize, which stops resizing once disposal has started.
            this.DisposedState = true;
        }

        #region WindowsForm Designer Variablen und Konstruktoren

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Started by resizes, tracking changes and dialog toggles. InitializeComponent enables it
        /// with the default 100 ms interval. Its tick turns drawing on, repaints and stops the
        /// timer.
        /// </summary>
        public System.Windows.Forms.Timer timerResize;
        /// <summary>
        /// One-shot refresh after 1000 ms. Callers use Stop then Start so that several requests
        /// within a second lead to one repaint.
        /// </summary>
        public System.Windows.Forms.Timer timerRefreshControl;
        public System.Windows.Forms.ToolStripMenuItem menuItemSymbolBar;
        public System.Windows.Forms.ToolStripMenuItem menuItemTrackingDialog;
        public System.Windows.Forms.ToolStripMenuItem menuItemDisplayCurves;
        public System.Windows.Forms.ToolStripMenuItem menuItemZoomOut;
        public System.Windows.Forms.ToolStripMenuItem menuItemOriginalZoom;
        /// <summary>
        /// Main context menu. Item order comes from InitializeComponent, and DisplayTimeDialog
        /// relies on index 0 being the symbol-bar item.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip ContextMenuTrendCtrlMethods;
        private System.Windows.Forms.ToolTip toolTipCurves;
        public System.Windows.Forms.ContextMenuStrip ContextMenuStripLegend;
        private System.Windows.Forms.ToolStripMenuItem menuItemDisplayCurvesLegend;
        /// <summary>
        /// Set by the Disposed handler and checked by CreateSize.
        /// </summary>
        internal bool DisposedState = false;
        internal bool RefreshTrackLine = true;
        /// <summary>
        /// While set, the legend hides checkboxes and greys hidden curves, the background obeys
        /// PrintBackground, and DrawGraph may draw the tracking marker.
        /// </summary>
        internal bool IsPrinting = false;


        internal string ApplicationText = "TrendControl";
        /// <summary>
        /// Y coordinate where the area stack ends and the legend begins. DrawGraph recomputes it
        /// from the control height minus the legend height, or minus the tracking dialog height.
        /// </summary>
        internal int AreaRangeAndToolBar = 0;


        /// <summary>
        /// Ruft dasStandardkonstruktordes TrendCtrl auf. On initialisation the trend control, the tracking and time span dialog and the left and bottom distance values are initialized. 
        /// </summary>
        public TrendCtrl()
        {
            // Nothing is consumed until a caller sets this.
            this.ConsumingData = false;
            this.Disposed += new System.EventHandler(this.TrendCtrl_Disposed);
            // The list must exist before the first mouse move, because GetMouseTrackInfo clears
            // and refills it.
            this.TrackInfos = new List<TrackingInfo>();

            // Drawing starts enabled. Resizes turn it off until the next timerResize tick.
            this.drawTrendControlGraphic = true;

            //This method is required for Windows Form Designer support
            this.InitializeComponent();

            // Must run before the property assignments below, because MarginRight,
            // ResumeAnalogYAxis and DualStateDrawMode loop over Areas. The new one-element array
            // holds default(AreaType), and the setter turns that into the matching area.
            this.AreasSequenceEnum = new AreaType[1];
            ((ChartArea)this.Areas[0]).Top = 0;
            ((ChartArea)this.Areas[0]).Bottom = this.AreaRangeAndToolBar;

            // The popups receive this control as their owner. Each is added to Controls only when
            // the mouse first needs it.
            this.bargraphInfoCtrl = new BargraphInfoControl(this);
            this.yAxisInfoControl = new YAxisInfoControl(this);
            this.limitInfoControl = new LimitInfoControl(this);

            this.ShowAreaFrame = true;
            this.PatternType = BackgroundFillStyle.Gradient;
            this.PatternStyle = HatchStyle.Wave;
            // radius of be edges
            this.EdgeRadius = 20;
            // Sets both the live legend height and its stored copy to 45.
            this.LegendHeight = 45;
            // Raises OnGlobalSettingsChange, which has no subscribers at this point, as do the two
            // print settings below.
            this.AllWidgetsEnable = false;
            this.AreaDistance = 5;
            this.AutoScaleX = true;
            this.BackColor1 = Color.DarkSlateBlue;
            this.BackColor2 = Color.DimGray;
            this.CurveTip = false;
            // Starts the refresh timer, so the first timed repaint comes about one second after
            // construction.
            this.DisplayGrids = false;
            this.LegendColumnsCount = 1;
            // legendDistanceNextCol is 30, so both margins get the same values as their field
            // defaults.
            this.MainMarginDistance = legendDistanceNextCol;
            this.MarginLeft = 5;
            this.MarginRight = legendDistanceNextCol;
            this.PointsVisible = false;
            this.PrintBackground = true;
            this.PrintTracking = true;
            this.StopRefresh = false;
            // Runs setTrackingState(false). ParentForm is still null, so the location and size are
            // not touched. legendFirstStarts is used up here, which means the first real
            // switch-off restores the stored legend height.
            this.Tracking = false;
            this.WidgetDistanceMin = 80;
            this.ZoomTickMin = 6000000000;
            // Writes the field directly, so no BinaryArea is updated here.
            this.dualStateDrawMode = DualStateDrawMode.Line;

            this.BackColor1 = Color.DarkSlateBlue;
            this.BackColor2 = Color.DimGray;
            // Clears every axis link in the analog areas and creates none.
            this.ResumeAnalogYAxis = false;
            this.EnableCheckBoxesDisplayCurve = true;
            this.DrawHorizontalGrid = false;
            this.UseSpecialYAxisStyle = false;
            this.MaxCurvesInTrendAddon = 0;
            this.EnableAreaTitles = false;

            // With the designer size of 540 × 384 and a legend height of 45 this gives 339.
            // DrawGraph recomputes it on each pass.
            this.AreaRangeAndToolBar = this.Height - this.LegendHeight;

            this.menuItemZoomOut.Enabled = false;
            this.menuItemOriginalZoom.Enabled = false;

            // Enables owner-drawn, double-buffered painting that repaints on resize and supports a
            // transparent back colour.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            this.BackColor = Color.Transparent;
            this.legendFirstStarts = true;

            // Both curve-visibility menu items open the same dialog. This one is wired here and
            // the legend item in InitializeComponent.
            this.menuItemDisplayCurves.Click += new System.EventHandler(this.menuItemDisplayCurves_Click);
            this.Click += new EventHandler(this.TrendCtrl_Click);
            // Opening the legend menu, or leaving it, clears the legend hand cursor. Leaving it
            // also closes the menu.
            this.ContextMenuStripLegend.Opening += new CancelEventHandler(this.ContextMenuStripLegend_Opening);
            this.ContextMenuStripLegend.MouseLeave += new EventHandler(this.ContextMenuStripLegend_MouseLeave);
        }

        /// <summary>
        /// Left and Right arrow keys move the screen pointer by one pixel horizontally. The key is
        /// still passed to the base implementation afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int mousePosX = Cursor.Position.X;

            if (keyData == Keys.Left)
            {
                Cursor.Position = new System.Drawing.Point(mousePosX - 1, Cursor.Position.Y);
            }
            else if (keyData == Keys.Right)
            {
                Cursor.Position = new System.Drawing.Point(mousePosX + 1, Cursor.Position.Y);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region CLR-Import

        [DllImport("user32.dll")]
        static extern IntPtr GetActiveWindow();

        #endregion CLR-Import


        /// <summary>
        /// Releases the unmanaged resources used by the UserControl and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns both timers, both context menus and the tooltip, so
            // disposing it releases them.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Designer-generierter Code

        /// <summary>
        /// Designer-generated setup. It creates the timers, the menus in a fixed item order and the
        /// tooltip, and wires the mouse, resize and load handlers. The resize timer starts enabled,
        /// and the zoom menu items start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerResize = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshControl = new System.Windows.Forms.Timer(this.components);
            this.ContextMenuTrendCtrlMethods = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemSymbolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTrackingDialog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDisplayCurves = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOriginalZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipCurves = new System.Windows.Forms.ToolTip(this.components);
            this.ContextMenuStripLegend = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDisplayCurvesLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuTrendCtrlMethods.SuspendLayout();
            this.ContextMenuStripLegend.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerResize
            // 
            this.timerResize.Enabled = true;
            this.timerResize.Tick += new System.EventHandler(this.timerResize_Tick);
            // 
            // timerRefreshControl
            // 
            this.timerRefreshControl.Interval = 1000;
            this.timerRefreshControl.Tick += new System.EventHandler(this.timerRefreshControl_Tick);
            // 
            // ContextMenuTrendCtrlMethods
            // 
            this.ContextMenuTrendCtrlMethods.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSymbolBar,
            this.menuItemTrackingDialog,
            this.menuItemDisplayCurves,
            this.menuItemZoomOut,
            this.menuItemOriginalZoom});
            this.ContextMenuTrendCtrlMethods.Name = "contextMenu1";
            this.ContextMenuTrendCtrlMethods.Size = new System.Drawing.Size(211, 114);
            this.ContextMenuTrendCtrlMethods.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuTrendCtrlMethods_Opening);
            // 
            // menuItemSymbolBar
            // 
            this.menuItemSymbolBar.Name = "menuItemSymbolBar";
            this.menuItemSymbolBar.Size = new System.Drawing.Size(210, 22);
            this.menuItemSymbolBar.Text = "Symbolleiste";
            this.menuItemSymbolBar.Click += new System.EventHandler(this.MenuItemSymbolBar_Click);
            // 
            // menuItemTrackingDialog
            // 
            this.menuItemTrackingDialog.Name = "menuItemTrackingDialog";
            this.menuItemTrackingDialog.Size = new System.Drawing.Size(210, 22);
            this.menuItemTrackingDialog.Text = "Tracking";
            this.menuItemTrackingDialog.Click += new System.EventHandler(this.MenuItemTrackingDialog_Click);
            // 
            // menuItemDisplayCurves
            // 
            this.menuItemDisplayCurves.Name = "menuItemDisplayCurves";
            this.menuItemDisplayCurves.Size = new System.Drawing.Size(210, 22);
            this.menuItemDisplayCurves.Text = "Kurven ein-/ausblenden...";
            // 
            // menuItemZoomOut
            // 
            this.menuItemZoomOut.Enabled = false;
            this.menuItemZoomOut.Name = "menuItemZoomOut";
            this.menuItemZoomOut.Size = new System.Drawing.Size(210, 22);
            this.menuItemZoomOut.Text = "Auszoomen";
            this.menuItemZoomOut.Click += new System.EventHandler(this.MenuItemZoomOut_Click);
            // 
            // menuItemOriginalZoom
            // 
            this.menuItemOriginalZoom.Enabled = false;
            this.menuItemOriginalZoom.Name = "menuItemOriginalZoom";
            this.menuItemOriginalZoom.Size = new System.Drawing.Size(210, 22);
            this.menuItemOriginalZoom.Text = "Originalansicht";
            this.menuItemOriginalZoom.Click += new System.EventHandler(this.MenuItemOriginalZoom_Click);
            // 
            // ContextMenuStripLegend
            // 
            this.ContextMenuStripLegend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDisplayCurvesLegend});
            this.ContextMenuStripLegend.Name = "contextMenuStripLegend";
            this.ContextMenuStripLegend.Size = new System.Drawing.Size(211, 26);
            // 
            // menuItemDisplayCurvesLegend
            // 
            this.menuItemDisplayCurvesLegend.Name = "menuItemDisplayCurvesLegend";
            this.menuItemDisplayCurvesLegend.Size = new System.Drawing.Size(210, 22);
            this.menuItemDisplayCurvesLegend.Text = "Kurven ein-/ausblenden...";
            this.menuItemDisplayCurvesLegend.Click += new System.EventHandler(this.menuItemDisplayCurves_Click);
            // 
            // TrendCtrl
            // 
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ContextMenuStrip = this.ContextMenuTrendCtrlMethods;
            this.Name = "TrendCtrl";
            this.Size = new System.Drawing.Size(540, 384);
            this.Load += new System.EventHandler(this.trendCtrl_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trendCtrl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trendCtrl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trendCtrl_MouseUp);
            this.Resize += new System.EventHandler(this.trendCtrl_Resize);
            this.ContextMenuTrendCtrlMethods.ResumeLayout(false);
            this.ContextMenuStripLegend.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion WindowsForm Designer Variablen und Konstruktoren

        #region Protected overrides

        /// <summary>
        /// The scale method.
        /// </summary>
        /// <param name="factor">The scale factor.</param>
        /// <param name="specified">The specified bound.</param>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // The base call scales size and location. Only the factor is kept.
            base.ScaleControl(factor, specified);

            // Stays (0,0) until the framework first scales the control.
            this.FactorScale = factor;
        }

        /// <summary>
        /// Initiates a repaint of the control.
        /// </summary>
        public override void Refresh()
        {
            // Control.Refresh invalidates and paints synchronously, so OnPaint and DrawGraph have
            // finished before OnPaintReady is raised.
            base.Refresh();

            // Step counter. When a step throws, its value appears in the error message box and
            // shows which step failed.
            int pos = 0;

            try
            {
                if (this.OnPaintReady != null)
                {
                    EventArgs e = new EventArgs();
                    this.OnPaintReady(this, e);
                }
                pos++;

                pos++;

                // Keeps the navigation dialog's tracking button in step with the tracking menu
                // item.
                if (this.timeSettingsDialog != null)
                    this.timeSettingsDialog.SetTrackingButtonEnabled(this.menuItemTrackingDialog.Enabled);
                pos++;

                // A disabled tracking menu item switches tracking off through the Tracking setter.
                if (!this.menuItemTrackingDialog.Enabled && this.Tracking)
                    this.Tracking = false;

            }
            catch (Exception ex)
            {
                string mes = $"{ex.Message}\n\nPosition: {pos}";
                // Exceptions are shown in a modal message box with the full exception text, and
                // are not rethrown.
                MessageBox.Show(this, $"{ex.ToString()}\n\nPosition = {pos}",
                    ResourceStringsTrendCtrl.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Paint event method for repaint of the control.
        /// </summary>
        /// <param name="e">A PaintEventArgs argument.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Debug trace output for each paint.
            Debug.WriteLine("Control Paint");

            // Nothing is drawn when no areas are defined or when StopRefresh is set. Because
            // base.OnPaint is not called, Paint event subscribers are not invoked.
            if (this.areaTypesSequence.Length != 0 && !this.StopRefresh)
            {
                // DrawGraph may change LegendHeight when legend wrapping is on. Example: three
                // curves in one column give (3 + 0) × 20 + 24 = 84 instead of 45, and the surface
                // is then cleared and drawn a second time.
                int oldHeight = this.LegendHeight;
                this.DrawGraph(e.Graphics);

                if (oldHeight != this.LegendHeight)
                {
                      e.Graphics.Clear(SystemColors.Control);
                    this.DrawGraph(e.Graphics);
                }
            }
        }

        /// <summary>
        /// The control is loaded.
        /// </summary>
        /// <param name="e">The arguments of the event.</param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, which InitializeComponent wired to trendCtrl_Load. The line
            // below queues the same handler for the next idle moment, where it removes itself, so
            // the parent distances are captured a second time.
            base.OnLoad(e);
            Application.Idle += new EventHandler(this.trendCtrl_Load);
        }

        /// <summary>
        /// Get the maximum left width distance for curve subsets in the legend area
        /// </summary>
        int getLegendEntryMaxWidth(float maxLegendTextWidth) { return (int)maxLegendTextWidth + legendDistanceNextCol + legendWidgetLineWidth + legendDistanceWidgetToText; }

        /// <summary>
        /// Configures the order of the curves with turning on the visibility of the curves.
        /// </summary>
        void adjustDisplayCurveStateOrder()
        {
            // Used when no curve is displayed. Otherwise the font of the last displayed subset's
            // axis is passed to NewOrderYAxis.
            Font actualYAxisFont = new Font("Arial", 10);

            foreach (ChartArea area in this.Areas)
            {
                // Per area, displayed curves alternate their axis side: the first goes left, the
                // next right, and so on. NewOrderYAxis later recomputes the side for analog areas.
                bool anchorRight = false;
                bool firstOfPos = true;

                for (int subset = 0; subset < area.PtSubsets.Count; subset++)
                {
                    // Only the first displayed subset of each area shows the X axis. Example:
                    // subsets [shown, hidden, shown, shown] get XAxisVisible [true, false, false,
                    // false] and AnchorRight [left, unchanged, right, left].
                    area.PtSubsets[subset].XAxisVisible = false;

                    if (area.PtSubsets[subset].DisplayCurve)
                    {
                        if (firstOfPos)
                        {
                            area.PtSubsets[subset].XAxisVisible = true;
                            firstOfPos = false;
                        }

                        area.PtSubsets[subset].AssignedYAxis.AnchorRight = anchorRight;
                        actualYAxisFont = area.PtSubsets[subset].AssignedYAxis.YAxisFont;
                        anchorRight = !anchorRight;
                    }

                }
            }

            // Repositions the axes and repaints. The Refresh below repaints once more.
            this.NewOrderYAxis(actualYAxisFont);

            this.Refresh();
        }

        /// <summary>
        /// If the tracking is enabled then a double line is drawn, representing the tracking asis.
        /// </summary>
        /// <param name="value">The tracking state (true = enable tracking)</param>
        private void setTrackingState(bool value)
        {
            // The menu check follows the requested state even if the code below throws.
            this.menuItemTrackingDialog.Checked = value;

            if (value)
            {
                // Switching on needs a tracking dialog. Without one an InvalidOperationException
                // is thrown, and drawTracking keeps its old value.
                if (this.TrackingInformationsDialog != null)
                {

                    // The dialog is added to the parent form, not to this control, and only once.
                    // ParentForm must be set here.
                    if (!ParentForm.Controls.Contains((UserControl)this.TrackingInformationsDialog))
                    {
                        this.ParentForm.Controls.Add((UserControl)this.TrackingInformationsDialog);
                        this.TrackingInformationsDialog.Show();
                    }
                    this.TrackingInformationsDialog.Visible = true;
                    this.TrackingInformationsDialog.BringToFront();
                    // Writes the field and not the property, so legendHeightStorage keeps the
                    // height to restore later.
                    this.legendHeight = 0;
                }
                else
                {
                    throw new InvalidOperationException("No tracking dialog defined");
                }

                // A fresh tracking line is created on each switch-on and hosted as a child
                // control.
                this.trackingLine = new TrackLine(this);

                this.Controls.Add(this.trackingLine);
            }
            else
            {
                // The dialog is hidden but stays in the parent form's controls.
                if (this.TrackingInformationsDialog != null)
                {
                    if (this.ParentForm.Controls.Contains((UserControl)this.TrackingInformationsDialog))
                        this.TrackingInformationsDialog.Visible = false;
                }

                // Restores the load-time position and resizes the control to the parent form minus
                // the captured distances.
                if (this.ParentForm != null)
                {
                    this.Location = new Point(this.oldLeft, this.oldTop);
                    this.CreateSize();
                }

                // The first switch-off, run from the constructor, keeps the current height. Later
                // switch-offs restore the stored legend height.
                if (this.legendFirstStarts)
                {
                    this.legendFirstStarts = false;
                }
                else
                    this.LegendHeight = this.legendHeightStorage;

                // The tracking line is removed from Controls; the field still refers to it.
                this.Controls.Remove(this.trackingLine);
            }

            // The resize timer's tick repaints with the new legend and dialog layout.
            this.timerResize.Start();
            // Set last, so an exception above leaves the previous tracking state.
            this.drawTracking = value;
        }

        /// <summary>
        /// Draws the legend area at the bottom of the trend.
        /// </summary>
        /// <param name="g">The graphics to draw the legend area.</param>
        /// <param name="p">The pen for lines in the legend.</param>
        /// <param name="fill">The fill caracteristic(fill value for rect: 1-gradient,2-hatch,3-background colour)</param>
        /// <param name="c1">The first color ( used by gradient or pattern style).</param>
        /// <param name="c2">The second color ( used by all styles).</param>
        /// <param name="hs">The pattern style.</param>
        /// <param name="X">X param for legend line</param>
        /// <param name="Y">Y param for legend line</param>
        /// <param name="width">the with of the legend area</param>
        /// <param name="height">the height of the legend area</param>
        /// <param name="radius">the radius of rounded legend area</param>
        /// <param name="maxLegendTextWidth">the max width of the legend texts</param>
        private void drawLegend(Graphics g, Pen p, int fill, Color c1, Color c2, HatchStyle hs, float X, float Y, float width, float height, float radius, float maxLegendTextWidth)
        {
            // Pixel width of one legend column: the widest text plus the column gap, the sample
            // line and the text gap. Example: text 100 gives 100 + 30 + 40 + 10 = 180.
            int getEntryMaxWidth = getLegendEntryMaxWidth(maxLegendTextWidth);

            // area path
            GraphicsPath gp = new GraphicsPath();

            // Shrinks by one pixel, so the right and bottom frame lines fall inside the drawing
            // surface.
            if (width > 0) width--;
            if (height > 0) height--;

            // The radius is doubled and used as the arc box size, then reduced until two arcs fit
            // the legend height plus the print offset. Example: EdgeRadius 20 gives 40, and with
            // height 45 the loop stops at 22, because 2 × 22 = 44 ≤ 45.
            radius *= 2f;
            while (radius * 2 > this.LegendHeight + this.legendPrintOffset) radius--;
            // Only an exact zero is raised to 1. A negative legend height can leave a negative
            // radius.
            if (radius == 0) radius = 1;

            // The rounded frame and background are drawn only when the legend is taller than 2
            // pixels. With tracking on, the height is 0, so only the entry loop below runs.
            if (this.LegendHeight + this.legendPrintOffset > 2)
            {
                // Traces the outline clockwise: top edge, top-right arc, right edge, bottom-right
                // arc, bottom edge (2 px above the bottom), bottom-left arc, left edge, top-left
                // arc.
                gp.AddLine(X + radius, Y, X + width - radius, Y);
                gp.AddArc(new Rectangle(new Point((int)(X + width - radius), (int)Y), new Size((int)radius, (int)radius)), 270, 90);
                gp.AddLine(X + width, Y + radius, X + width, Y + height - radius);
                gp.AddArc(new Rectangle(new Point((int)(X + width - radius), (int)(Y + height - radius - 2)), new Size((int)radius, (int)radius)), 360, 90);
                gp.AddLine(X + width - radius, Y + height - 2, X + radius, Y + height - 2);
                gp.AddArc(new Rectangle(new Point((int)X, (int)(Y + height - radius - 2)), new Size((int)radius, (int)radius)), 90, 90);
                gp.AddLine(X, Y + height - radius - 2, X, Y + radius);
                gp.AddArc(new Rectangle(new Point((int)X, (int)Y), new Size((int)radius, (int)radius)), 180, 90);
                gp.CloseFigure();

                // The gradient runs at 90 degrees, from c1 at the top to c2 at the bottom of the
                // path bounds.
                LinearGradientBrush aBrush = new LinearGradientBrush(gp.GetBounds(), c1, c2, 90, false);

                HatchBrush hb = new HatchBrush(hs, c1, c2);

                // The background is left out only when printing with PrintBackground switched off.
                bool backColorEnable = !(this.IsPrinting && !this.PrintBackground);
                if (backColorEnable)
                {
                    // The fill codes are 1 for gradient, 2 for hatch and 3 for a single colour, as
                    // in the parameter description.
                    if (fill == 1)
                        g.FillPath(aBrush, gp);

                    if (fill == 2)
                        g.FillPath(hb, gp);

                    if (fill == 3)
                    {
                        // A hatch whose two colours are equal fills solidly, which gives the
                        // single-colour style.
                        c2 = c1;
                        hb = new HatchBrush(HatchStyle.Wave, c1, c2);
                        g.FillPath(hb, gp);
                    }
                }

                // The frame is drawn with the pen from DrawGraph (Pens.Blue) when area frames are
                // enabled.
                if (this.ShowAreaFrame)
                    g.DrawPath(p, gp);
            }

            // Running index over drawn entries across all areas. It fixes each entry's column and
            // row, so it must advance exactly as in the legend hit tests.
            int count = 0;
            int columnCount = 0;
            int y_count = 0;

            string objNameString = "";

            for (int i = 0; i < this.Areas.Length; i++)
            {
                // Status-flag and compare areas add no legend entries.
                if (!(this.Areas[i] is StatusFlagsArea) && !((ChartArea)this.Areas[i]).IsCompareArea)
                {
                    for (int j = 0; j < ((ChartArea)this.Areas[i]).PtSubsets.Count; j++)
                    {
                        CurveSubset subsetItem = ((ChartArea)this.Areas[i]).PtSubsets[j];

                        int xLineBegin = 10;
                        bool inactive = false;
                        int lineHigh = 20;

                       // The entry text is the first legend string, two spaces, then the second
                       // legend string.
                       objNameString = $"{this.GetSubsetLegendString1(i, j)}  {this.GetSubsetLegendString2(i, j)}";

                        // Column = count mod columns; row = (count - column) / columns, which
                        // divides exactly. Example: with 3 columns, entry 7 lies in column 1, row
                        // 2.
                        columnCount = count % this.actualColumnsCount;
                        y_count = (count - (count % this.actualColumnsCount)) / this.actualColumnsCount;

                        Pen aPen = new Pen(subsetItem.CurveColor);
                        Brush aBrush1 = Brushes.Black;
                        // A hidden curve is drawn in grey only when no checkbox shows its state,
                        // that is when checkboxes are off or the control is printing. In every
                        // case the widget is drawn as inactive.
                        if (!subsetItem.DisplayCurve)
                        {
                            if (!(this.EnableCheckBoxesDisplayCurve && !this.IsPrinting))
                            {
                                aPen = new Pen(Color.FromKnownColor(KnownColor.ControlDark));
                                aBrush1 = new SolidBrush(Color.FromKnownColor(KnownColor.ControlDark));
                            }
                            inactive = true;
                        }

                        WidgetTypes definedWidget = subsetItem.Widget;
                        // Columns after the first start 30 px into their slot instead of 10.
                        if (columnCount > 0)
                            xLineBegin = legendDistanceNextCol;

                        // Example: column width 180, column 1 and start 30 give a sample from x =
                        // 210 to 250. With row 2, AreaRangeAndToolBar 339 and AreaDistance 5, the
                        // line lies at y = 20 + 339 + 5 + 40 = 404.
                        int drawXBeginLeftMarker = columnCount * getEntryMaxWidth + xLineBegin;
                        int drawXEndRightMarker = columnCount * getEntryMaxWidth + xLineBegin + legendWidgetLineWidth;
                        int markerY = 20 + AreaRangeAndToolBar + AreaDistance + y_count * lineHigh;

                        // Bar curves get a 16-px-high outlined box centred on the line height.
                        // Other curves get a plain line.
                        if (subsetItem.CurveDesign != null && subsetItem.CurveDesign.DisplayBars)
                        {
                            Rectangle rect = new Rectangle(drawXBeginLeftMarker, markerY - 8, drawXEndRightMarker - drawXBeginLeftMarker, 16);
                            g.DrawRectangle(aPen, rect);
                        }
                        else
                        {
                            g.DrawLine(
                                aPen,
                                new Point(drawXBeginLeftMarker, markerY),
                                new Point(drawXEndRightMarker, markerY));
                        }

                        // Centre of the sample line. In column 0 that is (10 + 10 + 40) / 2 = 30,
                        // at the same y as the line.
                        Point widgetMiddle = new Point(columnCount * getEntryMaxWidth
                                + (xLineBegin + xLineBegin + legendWidgetLineWidth) / 2,
                            20 + AreaRangeAndToolBar + AreaDistance + y_count * lineHigh);

                        int triangleSize = 4;
                        // An active first limit adds a small upward triangle 7 px right of the
                        // widget centre and 3 px above it, in the limit colour.
                        if (subsetItem.ActiveLimitFirst)
                        {
                            GraphicsPath p1 = new GraphicsPath();
                            Point p11 = new Point(widgetMiddle.X + 7, widgetMiddle.Y - 3);
                            Point p12 = new Point(p11.X + triangleSize, p11.Y - triangleSize);
                            Point p13 = new Point(p12.X + triangleSize, widgetMiddle.Y - 3);
                            p1.AddLine(p11, p12);
                            p1.AddLine(p12, p13);
                            p1.CloseFigure();
                            g.FillPath(new SolidBrush(subsetItem.LimitFirstColor), p1);
                            g.DrawPolygon(new Pen(new SolidBrush(subsetItem.LimitFirstColor)), new Point[] { p11, p12, p13 });
                        }
                        // An active second limit adds the mirrored, downward triangle 3 px below
                        // the widget centre.
                        if (subsetItem.ActiveLimitSecond)
                        {
                            GraphicsPath p2 = new GraphicsPath();
                            Point p21 = new Point(widgetMiddle.X + 7, widgetMiddle.Y + 3);
                            Point p22 = new Point(p21.X + triangleSize, p21.Y + triangleSize);
                            Point p23 = new Point(p22.X + triangleSize, widgetMiddle.Y + 3);
                            p2.AddLine(p21, p22);
                            p2.AddLine(p22, p23);
                            p2.CloseFigure();
                            g.FillPath(new SolidBrush(subsetItem.LimitSecondColor), p2);
                            g.DrawPolygon(new Pen(new SolidBrush(subsetItem.LimitSecondColor)), new Point[] { p21, p22, p23 });
                        }

                        ((ChartArea)this.Areas[i]).DrawWidget(g, j, widgetMiddle.X, widgetMiddle.Y, inactive);


                        // The character count is compared against the pixel width
                        // maxLegendTextWidth. While it is larger, each pass keeps one fewer
                        // leading character of the current string and appends "...".
                        int objNameLength = objNameString.Length;
                        while (objNameLength > maxLegendTextWidth)
                        {
                            objNameLength--;
                            objNameString = $"{objNameString.Substring(0, objNameLength)}...";
                        }

                        // Trim the text top the end of the end of the control size
                        int widgetMeasureStringLength = 0;
                        string widgetMeasureStringString = "";
                        // Grows a prefix one character at a time while the prefix plus "..." still
                        // ends before Width - 25 at the text's start x. If the prefix is shorter
                        // than the text, "..." is appended.
                        while (columnCount * getEntryMaxWidth + xLineBegin + legendWidgetLineWidth + legendDistanceWidgetToText + g.MeasureString(widgetMeasureStringString + "...", new Font("Arial", 8)).Width < this.Width - 25
                            && widgetMeasureStringLength < objNameString.Length)
                        {
                            widgetMeasureStringLength++;
                            widgetMeasureStringString = objNameString.Substring(0, widgetMeasureStringLength);
                        }
                        if (widgetMeasureStringString != objNameString)
                            widgetMeasureStringString = string.Concat(widgetMeasureStringString, "...");

                        objNameString = widgetMeasureStringString;

                        // The text box starts after the sample and the text gap, 8 px above the
                        // sample line, is 15 px high and is one column wide.
                        Rectangle rectCurveName = new Rectangle(
                           columnCount * getEntryMaxWidth + xLineBegin + legendWidgetLineWidth + legendDistanceWidgetToText,
                           12 + AreaRangeAndToolBar + AreaDistance + y_count * lineHigh,
                           getEntryMaxWidth,
                           15);

                        // When checkboxes are shown and the control is not printing, the checkbox
                        // whose Tag is this subset is moved to the text start, lineHigh/4 = 5 px
                        // higher, and synced to DisplayCurve. The text then moves 15 px right to
                        // make room for it.
                        if (this.EnableCheckBoxesDisplayCurve && !this.IsPrinting)
                        {
                            CheckBox cbFound = null;
                            int yChb = rectCurveName.Top - (lineHigh / 4);
                            int XChb = rectCurveName.Left;

                            foreach (CheckBox cb in this.CurveCheckBoxes)
                            {
                                CurveSubset subsetRef = (CurveSubset)cb.Tag;
                                if (subsetRef == subsetItem)
                                {
                                    cbFound = cb;
                                    cbFound.Checked = subsetItem.DisplayCurve;
                                    cbFound.Location = new Point(XChb, yChb);
                                    break;
                                }
                            }

                            rectCurveName = new Rectangle(
                               rectCurveName.Left + 15,
                               rectCurveName.Top,
                               rectCurveName.Width,
                               rectCurveName.Height);
                        }

                        // Legend texts use the common text colour, not the curve colour.
                        Brush brush = new SolidBrush(this.MainXAxisCommonTextsColor);
                        g.DrawString(objNameString,
                            new Font("Arial", 8),
                            brush,
                            rectCurveName);

                        // Advances only for drawn entries, so hidden areas do not leave gaps.
                        count++;
                    }
                }
            }

            // Only the frame path is disposed here.
            gp.Dispose();
        }

        /// <summary>
        /// Display limit tooltip information
        /// </summary>
        private List<string> displayLimitToolTips(System.Drawing.Point p)
        {
            // Returns rows in pairs: a text such as "description = value unit", followed by the
            // limit colour as decimal "R,G,B", for example "255,0,0" for red.
            List<string> rowStrings = new List<string>();

            // A point below all areas gives -1 and therefore a null area, which is not an
            // AnalogArea, so the list stays empty.
            int area = this.GetAreaByPoint(p);
            ChartArea activeArea = area < 0 ? null : (ChartArea)this.Areas[area];
            if (activeArea is AnalogArea)
            {
                for (int iSubset = 0; iSubset < activeArea.PtSubsets.Count; iSubset++)
                {
                    CurveSubset subsetItem = activeArea.PtSubsets[iSubset];
                    var ytAnalogPoint = ((AnalogArea)activeArea).GraphPositionToYT(p, iSubset);

                    if (subsetItem.ActiveLimitFirst)
                    {
                        // Only YValue is set, so the pixel result is used only for its Y position
                        // on this subset's axis.
                        YValueTimePoint valuePointOne = new YValueTimePoint();     //calculate coordinates for limit
                        valuePointOne.YValue = subsetItem.ValueLimitFirst;
                        System.Drawing.Point p11 = ((AnalogArea)activeArea).PointToGraph(valuePointOne, iSubset);

                        // The cursor counts as on the limit line within ±5 pixels vertically.
                        if (p.Y >= p11.Y - 5 && p.Y <= p11.Y + 5)
                        {
                            rowStrings.Add(string.Format("{0} = {1} {2}", subsetItem.DescriptionLimitFirst, subsetItem.ValueLimitFirst, subsetItem.Unit));
                            rowStrings.Add(string.Format("{0},{1},{2}", subsetItem.LimitFirstColor.R, subsetItem.LimitFirstColor.G, subsetItem.LimitFirstColor.B));
                        }
                    }
                    if (subsetItem.ActiveLimitSecond)
                    {
                        YValueTimePoint valuePointTwo = new YValueTimePoint(); //calculate coordinates for limit
                        valuePointTwo.YValue = subsetItem.ValueLimitSecond;

                        System.Drawing.Point p21 = ((AnalogArea)activeArea).PointToGraph(valuePointTwo, iSubset);

                        if (p.Y >= p21.Y - 5 && p.Y <= p21.Y + 5)
                        {
                            rowStrings.Add(string.Format("{0} = {1} {2}", subsetItem.DescriptionLimitSecond, subsetItem.ValueLimitSecond, subsetItem.Unit));
                            rowStrings.Add(string.Format("{0},{1},{2}", subsetItem.LimitSecondColor.R, subsetItem.LimitSecondColor.G, subsetItem.LimitSecondColor.B));
                        }
                    }

                }
            }
            return rowStrings;
        }

        /// <summary>
        /// Evaluate bar graph information to display as tool tip
        /// </summary>
        /// <param name="mouseMoveLocation">Actual mouse position</param>
        private void evaluateMousePositionBarGraphInfos(System.Drawing.Point mouseMoveLocation)
        {
            // Added once and kept invisible until a bar is hit.
            if (!this.Controls.Contains(this.bargraphInfoCtrl))
            {
                this.Controls.Add(this.bargraphInfoCtrl);
                this.bargraphInfoCtrl.BackColor = this.BackColor2;
                this.bargraphInfoCtrl.CanDisplay = false;
            }

            int area = this.GetAreaByPoint(mouseMoveLocation);
            ChartArea activeArea = area < 0 ? null : (ChartArea)this.Areas[area];
            // Only analog areas with bargraphs enabled show the popup. Anywhere else CanDisplay is
            // cleared.
            if (activeArea is AnalogArea && ((AnalogArea)activeArea).DrawBargraphEnabled)
            {
                this.bargraphInfoCtrl.UsedAnalogArea = (AnalogArea)activeArea;
                List<BargraphMouseRectangleValues> catchRectInfos = activeArea.BargraphCatchRectangleInfos;
                bool bargraphDisplayActualized = false;
                // Cleared to an empty array of subset length on each evaluation, so no stale
                // values remain when nothing is hit.
                this.bargraphInfoCtrl.DisplayedSubsetValues = new YValueTimePoint[activeArea.PtSubsets.Count];
                // The loop does not break. If several catch rectangles contain the cursor, the
                // last one wins, and CaptureRectangle ends as the last rectangle tested.
                for (int catchRectCount = 0; catchRectCount < catchRectInfos.Count; catchRectCount++)
                {
                    System.Drawing.Rectangle catchRect = catchRectInfos[catchRectCount].MouseCatchRectangle;
                    this.bargraphInfoCtrl.CaptureRectangle = catchRect;
                    // The bounds test includes the rectangle edges.
                    if (mouseMoveLocation.X >= catchRect.Left && mouseMoveLocation.X <= catchRect.Right && mouseMoveLocation.Y <= catchRect.Bottom && mouseMoveLocation.Y >= catchRect.Top)
                    {
                        this.bargraphInfoCtrl.MaxLocationRight = catchRectInfos[catchRectCount].MouseCatchRectangle.Right;
                        this.bargraphInfoCtrl.MinLocationLeft = catchRectInfos[catchRectCount].MouseCatchRectangle.Left;
                        this.bargraphInfoCtrl.MaxLocationBottom = catchRectInfos[catchRectCount].MouseCatchRectangle.Bottom;
                        this.bargraphInfoCtrl.DisplayedSubsetValues = catchRectInfos[catchRectCount].BargraphValues;

                        // If the cursor x minus the popup width is greater than the control's
                        // Left, the popup goes above and to the left of the cursor (RightClapped
                        // true). Otherwise it goes above and to the right.
                        if (mouseMoveLocation.X - this.bargraphInfoCtrl.Width > this.Left)
                        {
                            this.bargraphInfoCtrl.Location = new System.Drawing.Point(mouseMoveLocation.X - this.bargraphInfoCtrl.Width, mouseMoveLocation.Y - this.bargraphInfoCtrl.Height);
                            this.bargraphInfoCtrl.RightClapped = true;
                        }
                        else
                        {
                            this.bargraphInfoCtrl.Location = new System.Drawing.Point(mouseMoveLocation.X, mouseMoveLocation.Y - this.bargraphInfoCtrl.Height);
                            this.bargraphInfoCtrl.RightClapped = false;
                        }
                        // CanDisplay is raised only while the popup is hidden.
                        if (!this.bargraphInfoCtrl.Visible)
                            this.bargraphInfoCtrl.CanDisplay = true;
                        bargraphDisplayActualized = true;
                    }
                }
                if (!bargraphDisplayActualized)
                {
                    this.bargraphInfoCtrl.CanDisplay = false;
                }
            }

            else
                this.bargraphInfoCtrl.CanDisplay = false;
        }

        /// <summary>
        /// After processing all curve points to curve formulas a calculation to display actual mouse position to curve is made.
        /// </summary>
        /// <param name="p">Actual mouse position.</param>
        /// <returns>Tooltip string with additional information displayed where actual curve position is.</returns>
        private string checkRectOnCurve(System.Drawing.Point p)
        {
            // Builds a tooltip from the TrackInfos filled by the latest GetMouseTrackInfo, adding
            // an entry for each curve segment that passes the cursor.
            string str = "";

            int area = this.GetAreaByPoint(p);
            ChartArea activeArea = area < 0 ? null : (ChartArea)this.Areas[area];

            // Only analog areas produce curve tooltips. Any other point returns an empty string.
            if (activeArea is AnalogArea)
            {
                foreach (TrackingInfo ti in this.TrackInfos)
                {
                    string s = ti.ObjectName + "\n" + ti.Description + "\n" + ti.Y1.ToString();
                    // The cursor converted to time and value on this subset's axis.
                    YValueTimePoint ytc = this.Areas[ti.Area].GraphPositionToYT(p, ti.Subset);
                    YValueTimePoint ytk = new YValueTimePoint();
                    ytk.IsPseudo = false;
                    ytk.TimeX = ti.X1UTC;
                    ytk.YValue = ti.Y1;

                    System.Drawing.Point pk = this.Areas[ti.Area].PointToGraph(ytk, ti.Subset);
                    bool cutting = false;

                    // A slope needs two neighbour points at different times. Equal times leave
                    // cutting false.
                    if (ti.X2UTC != ti.X1UTC)
                    {
                        long xc = ytc.TimeX.Ticks;
                        // Whole seconds from the first neighbour point to the cursor time
                        // (10,000,000 ticks per second).
                        long xk = (xc - ti.X1UTC.Ticks) / 10000000;

                        long xr = (ti.X1UTC.Ticks - ti.X2UTC.Ticks) / 10000000;
                        double dy = ti.Y1 - ti.Y2;
                        // Slope in value per second, (Y1 - Y2) / (X1 - X2). Example: Y1 = 10 at t
                        // and Y2 = 20 at t + 60 s give 0.1667/s, so 30 s after t the line value is
                        // 10 + 5 = 15. Neighbours less than a second apart give a zero divisor and
                        // an infinite or NaN slope.
                        double dydt = dy / xr;
                        double dydx = (dydt * xk);
                        double yo = ti.Y1;

                        ytk.YValue = dydx + yo;
                        ytk.TimeX = ytc.TimeX;

                        cutting = this.isCutting(dydt, yo, ytc, ti.X1UTC.Ticks, ti.Area, ti.Subset);

                        pk = this.Areas[ti.Area].PointToGraph(ytk, ti.Subset);

                        if (pk.X > 0 && pk.X <= this.Width && pk.Y > 0 && pk.Y <= this.Height)
                        {
                        }
                    }

                    // A hit appends name, description and Y1, then a fixed tooltip line with the
                    // interpolated value. The format ".00" prints 15 as "15.00" and 0.5 as ".50".
                    if (cutting)
                    {
                        str += s + "\n" + string.Format("<< Machbar wäre auch: {0:.00} >>\n\n", ytk.YValue);
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Evaluating the point as cutting point.
        /// </summary>
        /// <param name="dydt">The actual delta value of the ge function.</param>
        /// <param name="c">The actual c value for the liear function of the curve point.</param>
        /// <param name="rcentrum">The coordinates of the actual mouse position.</param>
        /// <param name="xursprung">The actual X coordinate.</param>
        /// <param name="area">The actual area index.</param>
        /// <param name="subset">The actual subset index.</param>
        /// <returns>True: the mouse position is at a cross point to the curve.
        /// False: the mouse position is not at a cross point to the curve.</returns>
        private bool isCutting(double dydt, double c, YValueTimePoint rcentrum, long xursprung, int area, int subset)
        {
            // Tests the segment's line against a window around the cursor: ±5 minutes in time and
            // ±1.5 % of the axis span in value.
            bool isCutting = false;

            double minuten = 5;
            ChartArea act = (ChartArea)this.Areas[area];

            if (act is AnalogArea)
            {
                YAxis aXAxis = act.PtSubsets[subset].AssignedYAxis;
                double aXAxisMaximum = aXAxis.Max;
                double aXAxisMinimum = aXAxis.Min;
                // Example: an axis from 0 to 200 gives a tolerance of 3.
                double toleranz = 0.015 * (aXAxisMaximum - aXAxisMinimum);

                YValueTimePoint YT_oben = new YValueTimePoint();
                YT_oben.IsPseudo = false;
                YValueTimePoint YT_unten = new YValueTimePoint();
                YT_unten.IsPseudo = false;

                // The upper corner lies 5 minutes before the cursor at value + tolerance, and the
                // lower corner 5 minutes after it at value - tolerance.
                YT_oben.TimeX = rcentrum.TimeX.AddMinutes(-minuten);
                YT_oben.YValue = rcentrum.YValue + toleranz;
                YT_unten.TimeX = rcentrum.TimeX.AddMinutes(minuten);
                YT_unten.YValue = rcentrum.YValue - toleranz;

                // Whole seconds from the line's origin time to each window edge.
                long xk_oben = (YT_oben.TimeX.Ticks - xursprung) / 10000000;
                long xk_unten = (YT_unten.TimeX.Ticks - xursprung) / 10000000;

                double y_koord_oben = dydt * xk_oben + c;
                double y_koord_unten = dydt * xk_unten + c;

                // True when the line values at the two window edges satisfy one of four
                // combinations against the upper and lower values. Example: cursor value 15 and
                // tolerance 3 give 18 and 12. Line values 14 and 16 satisfy the third combination
                // (14 < 18 and 16 > 12).
                if (y_koord_oben < YT_oben.YValue && y_koord_unten > YT_oben.YValue ||
                    y_koord_oben > YT_oben.YValue && y_koord_unten < YT_oben.YValue ||
                    y_koord_oben < YT_oben.YValue && y_koord_unten > YT_unten.YValue ||
                    y_koord_oben > YT_unten.YValue && y_koord_unten < YT_oben.YValue)
                {
                    isCutting = true;
                }
            }

            return isCutting;
        }

        /// <summary>
        /// Used to evaluate different informations by mouse position on controal. Determines the areas and display informations via tooltips e.g. curve legend position.
        /// </summary>
        /// <param name="x">X coordinate of the mouse.</param>
        /// <param name="y">y coordinate of the mouse.</param>
        private void checkMouseOnSpecialLocation(int x, int y)
        {
            System.Drawing.Point location;
            Size groesse;
            SizeF sizeOfObjName;
            string objNameString = "";
            // One Graphics object per call. It is disposed on each early return and before the
            // popup handling.
            Graphics g = this.CreateGraphics();
            int count = 0;

            // The tooltip stays active only while a target key from an earlier move is remembered.
            if (this.oldLegendPlace != "")
                this.toolTipCurves.Active = true;
            else
                this.toolTipCurves.Active = false;

            string s = "";
            // Curve tooltips apply only without tracking, above the legend, and right of the first
            // axis of area 0.
            if (this.CurveTip && !this.Tracking)
            {
                if (y < this.AreaRangeAndToolBar)
                {
                    if (x > ((ChartArea)this.Areas[0]).YAxisCollection[0].PositionX)
                    {
                        // A curve tooltip ends the method, so the legend, limit and axis popups
                        // are not evaluated on that move.
                        s = this.checkRectOnCurve(new System.Drawing.Point(x, y));
                        if (s != "")
                        {
                            this.toolTipCurves.SetToolTip(this, s);
                            this.oldLegendPlace = s;
                            g.Dispose();
                            return;
                        }
                    }
                }
            }

            // The longest first + second legend string, counted in characters plus one. It is
            // computed only when the cursor is outside every area, and all areas count here,
            // including status-flag and compare areas.
            int maxObjNameWithEqualsSigns = 0;

            int area = this.GetAreaByPoint(new System.Drawing.Point(x, y));

            if (area < 0)
            {
                for (int i = 0; i < this.Areas.Length; i++)
                {
                    count = 0;
                    ChartArea chartArea = (ChartArea)this.Areas[i];

                    for (; count < chartArea.PtSubsets.Count; count++)
                    {
                        if (chartArea.PtSubsets[count].FirstLegendString != null && chartArea.PtSubsets[count].SecondLegendString != null)
                        {
                            if (chartArea.PtSubsets[count].FirstLegendString.Length +
                                chartArea.PtSubsets[count].SecondLegendString.Length + 1 > maxObjNameWithEqualsSigns)
                                maxObjNameWithEqualsSigns =
                                    chartArea.PtSubsets[count].FirstLegendString.Length +
                                    chartArea.PtSubsets[count].SecondLegendString.Length + 1;
                        }
                    }
                }
            }

            // A character-based column width estimate, separate from the measured width drawLegend
            // uses. Example: 20 characters give (20 + 6) × 6 + 60 = 216 px.
            int xPoint = 0, yPoint = 0, column = 0, maxWidth = (maxObjNameWithEqualsSigns + 6) * 6 + 60;

            string str = "";
            if (area < 0)
            {
                for (int i = 0; i < this.Areas.Length; i++)
                {
                    count = 0;
                    ChartArea chartArea = (ChartArea)this.Areas[i];
                    // These areas are skipped just as in drawLegend, so xPoint counts entries in
                    // the same order.
                    if (chartArea is StatusFlagsArea || chartArea.IsCompareArea)
                        continue;
                    for (; count < chartArea.PtSubsets.Count; count++)
                    {
                        column = xPoint % this.actualColumnsCount;
                        yPoint = (xPoint - (xPoint % this.actualColumnsCount)) / this.actualColumnsCount;
                       objNameString = $"{chartArea.PtSubsets[count].FirstLegendString} {chartArea.PtSubsets[count].SecondLegendString}";
                       // The unit is appended only to measure the hit box width.
                       objNameString = $"{objNameString} [ {chartArea.PtSubsets[count].Unit} ]";

                        sizeOfObjName = g.MeasureString(objNameString, new Font("Arial", 8));
                        // The hit box starts 6 px into the column and 12 px below the legend top
                        // plus the row offset. It is as wide as the text plus 60 and as tall as
                        // the text.
                        location = new System.Drawing.Point(column * maxWidth + 6, 12 + this.AreaRangeAndToolBar + this.AreaDistance + yPoint * 20);
                        groesse = new Size((int)sizeOfObjName.Width + 60, (int)sizeOfObjName.Height);

                        if (x >= location.X && x <= location.X + groesse.Width && y >= location.Y && y <= location.Y + groesse.Height)
                        {
                            // A key built from column and row lets the tooltip text change only
                            // when the cursor enters a different entry.
                            str = $"Spalte: {column}  Zeile: {yPoint}";

                            // The hand cursor appears only if the legend menu has items, is not
                            // open, and the legend cursor is enabled.
                            if (this.ContextMenuStripLegend.Items.Count > 0 && !this.ContextMenuStripLegend.Visible && this.EnableLegendCursor)
                                this.showHandCursor = true;

                            if (this.oldLegendPlace != str)
                            {
                                // The tooltip shows the three legend strings on separate lines.
                                s = chartArea.PtSubsets[count].FirstLegendString + "\n" + chartArea.PtSubsets[count].SecondLegendString + "\n" + chartArea.PtSubsets[count].ThirdLegendString;
                                this.toolTipCurves.SetToolTip(this, s);
                            }

                            this.oldLegendPlace = str;
                            g.Dispose();
                            return;
                        }
                        else
                            this.showHandCursor = false;

                        xPoint++;
                    }
                }

                // No entry was hit, so the key is cleared and the tooltip becomes inactive on the
                // next move.
                this.oldLegendPlace = "";
            }


            g.Dispose();
            bool limitInfoControlCanDisplay = false;
            bool analogWithStackedBargraphsArea = false;
            // A stacked-bargraph analog area under the cursor suppresses the limit popup.
            if (area >= 0 && area < this.Areas.Length && this.Areas[area] is AnalogArea && ((AnalogArea)this.Areas[area]).DrawBargraphEnabled && this.stackedBargraphs)
            {
                analogWithStackedBargraphsArea = true;
            }

            // The limit popup is evaluated only while the bargraph popup is hidden.
            if (!this.bargraphInfoCtrl.Visible && !analogWithStackedBargraphsArea)
            {

                if (!this.Controls.Contains(this.limitInfoControl))
                {
                    this.Controls.Add(this.limitInfoControl);
                    this.limitInfoControl.BackColor = this.BackColor2;
                    this.limitInfoControl.Hide();
                }
                // The same left-or-right placement rule as the bargraph popup.
                if (x - this.limitInfoControl.Width > this.Left)
                {
                    this.limitInfoControl.Location = new System.Drawing.Point(x - this.limitInfoControl.Width, y - this.limitInfoControl.Height);
                    this.limitInfoControl.RightClapped = true;
                }
                else
                {
                    this.limitInfoControl.Location = new System.Drawing.Point(x, y - this.limitInfoControl.Height);
                    this.limitInfoControl.RightClapped = false;
                }


                limitInfoControlCanDisplay = false;
                // Rows are recomputed on each move, and the popup shows only when at least one
                // limit line is within 5 px.
                List<string> rowStrings = this.displayLimitToolTips(new System.Drawing.Point(x, y));
                this.limitInfoControl.InfoTextRows = rowStrings;
                if (this.limitInfoControl.InfoTextRows.Count > 0)
                {
                    if (!this.limitInfoControl.Visible)
                        this.limitInfoControl.Show();

                    limitInfoControlCanDisplay = true;
                    this.limitInfoControl.Refresh();
                }
            }

            // Hidden whenever no limit rows were produced, including when the cursor is outside
            // every area.
            if (!limitInfoControlCanDisplay)
            {
                this.limitInfoControl.Hide();
            }


            // The Y-axis popup is handled only inside an area.
            if (area >= 0)
            {
                ChartArea actArea = (ChartArea)this.Areas[area];

                if (!this.Controls.Contains(this.yAxisInfoControl))
                {
                    this.Controls.Add(this.yAxisInfoControl);
                    this.yAxisInfoControl.BackColor = this.BackColor2;
                    this.yAxisInfoControl.Hide();
                }

                if (x - this.yAxisInfoControl.Width > this.Left)
                {
                    this.yAxisInfoControl.Location = new System.Drawing.Point(x - this.yAxisInfoControl.Width, y - this.yAxisInfoControl.Height);
                    this.yAxisInfoControl.RightClapped = true;
                }
                else
                {
                    this.yAxisInfoControl.Location = new System.Drawing.Point(x, y - this.yAxisInfoControl.Height);
                    this.yAxisInfoControl.RightClapped = false;
                }

                bool specialAreaDisplayed = false;
                for (int subset = 0; subset < actArea.PtSubsets.Count; subset++)
                {
                    YAxis yAxis = actArea.PtSubsets[subset].AssignedYAxis;
                    // The capture rectangle is the tooltip region the axis recorded for itself.
                    Rectangle yAxisInfoCaptureRect = new Rectangle(yAxis.ToolTipLeft, yAxis.ToolTipTop, yAxis.ToolTipRight - yAxis.ToolTipLeft, yAxis.ToolTipBottom - yAxis.ToolTipTop);

                    if (x >= yAxisInfoCaptureRect.Left && x <= yAxisInfoCaptureRect.Right && y >= yAxisInfoCaptureRect.Top && y <= yAxisInfoCaptureRect.Bottom)
                    {
                        this.yAxisInfoControl.CaptureRectangle = yAxisInfoCaptureRect;

                        List<YAxis> curves = new List<YAxis>();
                        // Curves is rebuilt only for an axis without a main axis. For a linked
                        // axis it keeps its previous content, but the popup is still shown.
                        if (yAxis.LinkedMainYAxis == null)
                        {
                            // Binary areas in a mode other than Line list all their subsets.
                            // Otherwise the linked axes' subsets are listed first, then the axis's
                            // own.
                            if (yAxis.OwnerArea is BinaryArea && ((BinaryArea)yAxis.OwnerArea).DualStateDrawMode != DualStateDrawMode.Line)
                            {
                                this.yAxisInfoControl.Curves = new List<CurveSubset>();
                                this.yAxisInfoControl.Curves.AddRange(yAxis.OwnerArea.PtSubsets);
                            }
                            else
                            {
                                curves.AddRange(yAxis.LinkedYAxisList);
                                curves.Add(yAxis);
                                this.yAxisInfoControl.Curves = new List<CurveSubset>();
                                for (int axes = 0; axes < curves.Count; axes++)
                                    this.yAxisInfoControl.Curves.Add(curves[axes].OwnedSubset);
                            }
                        }

                        if (!this.yAxisInfoControl.Visible)
                            this.yAxisInfoControl.Show();

                        specialAreaDisplayed = true;
                        this.yAxisInfoControl.Refresh();
                        // The first axis region containing the cursor wins.
                        break;
                    }
                    else
                        this.yAxisInfoControl.CaptureRectangle = new Rectangle();
                }
                if (!specialAreaDisplayed)
                {
                    this.yAxisInfoControl.Hide();
                }
            }
        }

        #endregion Internal overrides



        /// <summary>
        /// Erzeugung des MaximumGroesse des TrendCtrlFenster
        /// </summary>
        internal void CreateSize()
        {
            // The guard covers only the next statement. The new size is the parent form size minus
            // the load-time distances. Example: an 800 × 600 form with left 10, right 20, top 5
            // and bottom 40 gives 770 × 555. ParentForm must be set.
            if(!this.IsDisposed && !this.DisposedState)

            this.Size = new Size(this.ParentForm.Width - this.oldRight - this.oldLeft, this.ParentForm.Height - this.oldTop - this.oldBottom);
        }

        /// <summary>
        /// Method for initialising trackinginformations with some parameters.
        /// </summary>
        internal void InitTrackingDialogWithNewInfos()
        {
            // Builds one entry per named subset with identity and display data but no values, so
            // the tracking dialog can build its rows.
            List<TrackingInfo> ti = new List<TrackingInfo>();

            for (int i = 0; i < this.AreaCount; i++)
            {
                ChartArea chartArea = (ChartArea)this.Areas[i];
                for (int j = 0; j < chartArea.PtSubsets.Count; j++)
                {
                    // TrackingInfo is a value type: the uninitialised local in GetMouseTrackInfo
                    // is filled field by field. Each Add therefore stores a copy.
                    TrackingInfo tiSub = default(TrackingInfo);

                    tiSub.Area = i;
                    tiSub.Subset = j;

                    tiSub.ObjectName = chartArea.PtSubsets[j].FirstLegendString;
                    tiSub.ObjectTag = chartArea.PtSubsets[j].ObjTag;
                    tiSub.Description = chartArea.PtSubsets[j].SecondLegendString;

                    tiSub.ColorInfo = chartArea.PtSubsets[j].CurveColor;

                    tiSub.Unit = chartArea.PtSubsets[j].Unit;

                    tiSub.Resolution = chartArea.PtSubsets[j].Resolution;

                    tiSub.ImageId = (int)chartArea.PtSubsets[j].Widget;

                    // A BinaryArea entry is typed BinaryArea, or StatusFlagsArea when the area is
                    // also that type. Every other area is analog.
                    if (this.Areas[i] as BinaryArea != null)
                    {
                        tiSub.AreaType = AreaType.BinaryArea;
                        if (this.Areas[i] as StatusFlagsArea != null)
                            tiSub.AreaType = AreaType.StatusFlagsArea;
                    }
                    else
                        tiSub.AreaType = AreaType.AnalogArea;


                    tiSub.YString = "";

                    // Only an empty name excludes a subset; a null name is kept.
                    if(tiSub.ObjectName != "")
                        ti.Add(tiSub);
                }
            }

            // The list replaces the dialog's items. Without a dialog the list is discarded.
            if (this.TrackingInformationsDialog != null)
                this.TrackingInformationsDialog.InitTrackingItems(ti, true);
        }

        /// <summary>
        /// Method for calculating the nearest values(TraclInfo) of the subsets related to the mouse X location.
        /// </summary>
        /// <param name="X">The X coordinate of the mouse.</param>
        /// <returns></returns>
        internal bool GetMouseTrackInfo(int X)
        {
            // True means the point exists; false marks an empty point (a gap). The flags feed
            // NoFault1 and NoFault2.
            bool gap1 = true;
            bool gap2 = true;

            double y1 = -1;
            DateTime x1 = DateTime.MinValue;

            double y2 = 0;
            DateTime x2 = DateTime.MinValue;

            StatusFlags flags1 = new StatusFlags(StatusFlags.None);
            StatusFlags flags2 = new StatusFlags(StatusFlags.None);
            
            // Rebuilt on each call, which happens on every mouse move.
            this.TrackInfos.Clear();

            TrackingInfo ti;
            bool repaint = true;

            // Seeded from the first subset of area 0, so that area must hold at least one subset.
            DateTime maxDate = ((ChartArea)this.Areas[0]).PtSubsets[0].MaxTimeX;
            DateTime minDate = ((ChartArea)this.Areas[0]).PtSubsets[0].MinTimeX;

            for (int i = 0; i < this.AreaCount; i++)
            {
                ChartArea chartArea = (ChartArea)this.Areas[i];
                for (int j = 0; j < chartArea.PtSubsets.Count; j++)
                {
                    if (maxDate < chartArea.PtSubsets[j].MaxTimeX) maxDate = chartArea.PtSubsets[j].MaxTimeX;
                    // minDate is the earliest start over all subsets and is the lower bound for
                    // the neighbour search below.
                    if (minDate > chartArea.PtSubsets[j].MinTimeX) minDate = chartArea.PtSubsets[j].MinTimeX;
                }
            }

            for (int i = 0; i < this.AreaCount; i++)
            {
                ChartArea chartArea = (ChartArea)this.Areas[i];
                for (int j = 0; j < chartArea.PtSubsets.Count; j++)
                {
                    gap1 = true;
                    gap2 = true;
                    x1 = DateTime.MinValue;
                    x2 = DateTime.MinValue;
                    flags1 = new StatusFlags(StatusFlags.None);
                    flags2 = new StatusFlags(StatusFlags.None);

                    // The cursor x converted to a time on this subset's scale. The y coordinate is
                    // irrelevant here.
                    YValueTimePoint ytpo = this.Areas[i].GraphPositionToYT(new System.Drawing.Point(X, 0), j);

                    // Used when no neighbour is found: both values default to the subset's
                    // minimum.
                    y1 = chartArea.PtSubsets[j].Miny;
                    y2 = y1;

                    // Past the subset's last time, both neighbours are the last point. If that
                    // point is empty, both gap flags become false.
                    if (ytpo.TimeX > chartArea.PtSubsets[j].MaxTimeX)
                    {
                        if(chartArea.PtSubsets[j].GetPointByTime(chartArea.PtSubsets[j].MaxTimeX).IsEmpty)
                        {
                            gap1 = false;
                            gap2 = false; 
                        }

                        YValueTimePoint ytp = chartArea.PtSubsets[j].GetPointByTime(chartArea.PtSubsets[j].MaxTimeX);
                        y1 = ytp.YValue;
                        y2 = y1;
                        if (ytp as ExtYt != null)
                        {
                            flags1 = ((ExtYt)ytp).StatusFlags;
                            flags2 = flags1;
                        }

                        x1 = ytp.TimeX;
                        x2 = x1;
                    }
                    else if (ytpo.TimeX >= minDate.AddSeconds(-1) && ytpo.TimeX <= chartArea.PtSubsets[j].MaxTimeX)
                    {
                        int pointCount = chartArea.PtSubsets[j].PointArray.Count;
                        // Default times when no point at or after the cursor is found.
                        if (pointCount > 0)
                        {
                            x1 = chartArea.PtSubsets[j].PointArray[pointCount - 1].TimeX;
                            x2 = x1;
                        }

                        // Linear scan for the first point at or after the cursor. Its predecessor
                        // becomes neighbour 1 and the point itself neighbour 2. Example: points at
                        // 10:00, 10:05 and 10:10 with the cursor at 10:07 give 10:05 and 10:10.
                        // With the cursor before 10:00, they are 10:00 and 10:05.
                        for (int k = 0; k < pointCount; k++)
                        {
                            YValueTimePoint ytp1 = chartArea.PtSubsets[j].PointArray[k];
                            YValueTimePoint ytp2;

                            if (k < chartArea.PtSubsets[j].PointArray.Count - 1)
                                ytp2 = chartArea.PtSubsets[j].PointArray[k + 1];
                            else
                                ytp2 = ytp1;

                            if (ytp1.TimeX >= ytpo.TimeX)
                            {
                                if (k > 0)
                                {
                                    ytp1 = chartArea.PtSubsets[j].PointArray[k - 1];
                                    if (k < chartArea.PtSubsets[j].PointArray.Count)
                                        ytp2 = chartArea.PtSubsets[j].PointArray[k];
                                    else
                                        ytp2 = ytp1;
                                }

                                y1 = ytp1.YValue;
                                if (ytp1 as ExtYt != null)
                                {
                                    flags1 = ((ExtYt)ytp1).StatusFlags;
                                }

                                x1 = ytp1.TimeX;

                                y2 = ytp2.YValue;
                                if (ytp2 as ExtYt != null)
                                {
                                    flags2 = ((ExtYt)ytp2).StatusFlags;
                                }

                                x2 = ytp2.TimeX;
                                if (ytp1.IsEmpty) gap1 = false;
                                if (ytp2.IsEmpty) gap2 = false;

                                break;
                            }
                        }
                    }
                    else
                    {
                        // Before the window start, the entry keeps its default values and the
                        // method reports false to its caller.
                        repaint = false;
                    }

                    // Filled field by field into the uninitialised struct, then copied into the
                    // list.
                    ti.Area = i;
                    ti.Subset = j;

                    ti.ObjectName = chartArea.PtSubsets[j].FirstLegendString;
                    ti.ObjectTag = chartArea.PtSubsets[j].ObjTag;
                    ti.Description = chartArea.PtSubsets[j].SecondLegendString;
                    ti.ColorInfo = chartArea.PtSubsets[j].CurveColor;

                    ti.Unit = chartArea.PtSubsets[j].Unit;

                    ti.Resolution = chartArea.PtSubsets[j].Resolution;
                    
                    ti.ImageId = (int)chartArea.PtSubsets[j].Widget;

                    if (this.Areas[i] as BinaryArea != null)
                    {
                        ti.AreaType = AreaType.BinaryArea;
                        if (this.Areas[i] as StatusFlagsArea != null)
                            ti.AreaType = AreaType.StatusFlagsArea;
                    }
                    else
                        ti.AreaType = AreaType.AnalogArea;

                    ti.X1LocalTime = x1.ToLocalTime();
                    ti.X1UTC = x1;
                    ti.Y1 = y1;
                    ti.StatusFlags1 = flags1;
                    ti.NoFault1 = gap1;

                    ti.X2LocalTime = x2.ToLocalTime();
                    ti.X2UTC = x2;
                    ti.Y2 = y2;
                    ti.StatusFlags2 = flags2;
                    ti.NoFault2 = gap2;

                    // Binary texts are looked up with the value truncated to an index. Example:
                    // 1.7 selects BinaryValues[1]. Out-of-range values give an empty text, and
                    // BinaryValues must not be null.
                    if (y1 >= 0 && y1 < chartArea.PtSubsets[j].BinaryValues.Length)
                    {
                        ti.YString = chartArea.PtSubsets[j].BinaryValues[(int)y1];
                    }
                    else
                        ti.YString = "";

                    // A subset without points gets the "<<nopoint>>" marker, whatever was set
                    // above.
                    if (chartArea.PtSubsets[j].PointArray.Count == 0)
                    {
                        ti.YString = "<<nopoint>>";
                    }

                    if(ti.ObjectName != "")
                        this.TrackInfos.Add(ti);
                }
            }

            // False when at least one subset had the cursor before the search window.
            return repaint;
        }

        /// <summary>
        /// Method for saving the axes extremes for ischart2d.
        /// </summary>
        internal void StoreExtremesToStack()
        {
            // Each area keeps its own stack. This call and RemoveExtremesFromStack must be
            // balanced per area.
            for (int i = 0; i < this.AreaCount; i++)
            {
                ((ChartArea)this.Areas[i]).StoreExtremesToStack();
            }
        }

        /// <summary>
        /// Method for removing the stored axes extremes for ischart2d.
        /// </summary>
        internal void RemoveExtremesFromStack()
        {
            for (int i = 0; i < this.AreaCount; i++)
            {
                ((ChartArea)this.Areas[i]).RemoveExtremesFromStack();
            }
        }


        /// <summary>
        /// Returns the cut value to resolution.
        /// </summary>
        /// <param name="wert">The actual double value.</param>
        /// <param name="resol">The resolution value.</param>
        /// <returns></returns>
        internal string ResolutionFormat(double wert, double? resol)
        {
            // Formatting is delegated to the database object helper.
            return OdbObject.GetDisplayValueTextAnalog(wert, resol);
        }


        /// <summary>
        /// Initializes a new yaxis and subset by given subset visualisation information.
        /// </summary>
        /// <param name="subsetVisualisations">The subset visualisation information as a List of CurveDesignInfo.</param>
        /// <param name="newAdjustPositionY">on if the position tp the yaxis must be adjusted.</param>
        internal void AddSubsetsAndYAxisToAreaBySubsetVisualisations(int area, List<CurveDesignInfo> subsetVisualisations, bool newAdjustPositionY, int visibleXIndex)
        {
            // Entry i configures subset i of the area. Subset 0 is used as it is, and for each
            // later entry a new subset is appended first.
            ChartArea trendCtrlArea = this.GetAreaByAreaIndex(area);

            for (int i = 0; i < subsetVisualisations.Count; i++)
            {
                // Axes that existed before this entry, kept for the linking step at the end of the
                // iteration.
                List<YAxis> actualYAxisList = new List<YAxis>();
                actualYAxisList.AddRange(trendCtrlArea.YAxisCollection);

                CurveDesignInfo subsetVisualisation = subsetVisualisations[i];

                YAxis newYAxis;
                if (i > 0)
                {
                    // The limit counts subsets over all areas. Example: with no addon and 10
                    // subsets already present, the next entry throws OverflowException, and
                    // earlier entries stay configured.
                    int subsetCount = 0;
                    foreach (ChartArea chartArea in this.Areas)
                    {
                        subsetCount += chartArea.PtSubsets.Count;
                    }
                    if (subsetCount < MaxCurvesInTrend + this.MaxCurvesInTrendAddon)
                        trendCtrlArea.AddNewSubset(subsetVisualisation.ShowInTrendConfigurationAndLegend);
                    else
                        throw new OverflowException(ResourceStringsTrendCtrl.IDS_OUTOFMAXCURVES);
                }

                // Only the entry at visibleXIndex shows its X axis. Each call repaints.
                if (visibleXIndex != i)
                    this.SetAreaSubsetXAxisVisibilityState(false, area, i);
                else
                    this.SetAreaSubsetXAxisVisibilityState(true, area, i);


                trendCtrlArea.PtSubsets[i].CurveDesign = subsetVisualisation;
                trendCtrlArea.PtSubsets[i].Unit = subsetVisualisation.Unit;

                trendCtrlArea.PtSubsets[i].CurveColor = subsetVisualisation.CurveColor;

                trendCtrlArea.PtSubsets[i].LimitFirstColor = subsetVisualisation.LimitFirstColor;
                trendCtrlArea.PtSubsets[i].DescriptionLimitFirst = subsetVisualisation.DescriptionLimitFirst;
                trendCtrlArea.PtSubsets[i].ValueLimitFirst = subsetVisualisation.ValueLimitFirst;
                trendCtrlArea.PtSubsets[i].ActiveLimitFirst = subsetVisualisation.ActiveLimitFirst;
                trendCtrlArea.PtSubsets[i].LimitSecondColor = subsetVisualisation.LimitSecondColor;
                trendCtrlArea.PtSubsets[i].DescriptionLimitSecond = subsetVisualisation.DescriptionLimitSecond;
                trendCtrlArea.PtSubsets[i].ValueLimitSecond = subsetVisualisation.ValueLimitSecond;
                trendCtrlArea.PtSubsets[i].ActiveLimitSecond = subsetVisualisation.ActiveLimitSecond;

                trendCtrlArea.PtSubsets[i].Widget = (WidgetTypes)subsetVisualisation.WidgetTypeInt;

                newYAxis = trendCtrlArea.PtSubsets[i].AssignedYAxis;
                newYAxis.MaxObjVal = subsetVisualisation.MaximumObjectValue;
                newYAxis.MinObjVal = subsetVisualisation.MinimumObjectValue;

                // When both object limits are known, the area gets 4 Y grid ticks.
                if (newYAxis.MaxObjVal.HasValue && newYAxis.MinObjVal.HasValue)
                    this.SetGridTickCountToYAxis(area, 4);

                // Later entries get their own Y axis, which replaces newYAxis through the out
                // argument. The first argument is true only for the last entry when
                // newAdjustPositionY is set; the non-short-circuit & gives the same result as &&
                // here.
                if (trendCtrlArea as AnalogArea != null)
                {
                    if (i > 0)
                    {
                        if (i == subsetVisualisations.Count - 1 & newAdjustPositionY)
                            ((AnalogArea)trendCtrlArea).AddYAxis(true, trendCtrlArea.PtSubsets[i], out newYAxis);
                        else
                        {
                            ((AnalogArea)trendCtrlArea).AddYAxis(false, trendCtrlArea.PtSubsets[i], out newYAxis);
                        }
                    }
                }
                else if (trendCtrlArea as BinaryArea != null)
                {
                    if (trendCtrlArea as StatusFlagsArea != null)
                    {
                        if (i > 0)
                        {
                            if (i == subsetVisualisations.Count - 1 & newAdjustPositionY)
                                ((StatusFlagsArea)trendCtrlArea).AddYAxis(true, trendCtrlArea.PtSubsets[i], out newYAxis);
                            else
                                ((StatusFlagsArea)trendCtrlArea).AddYAxis(false, trendCtrlArea.PtSubsets[i], out newYAxis);
                        }
                    }
                    else
                    {
                        if (i > 0)
                        {
                            if (i == subsetVisualisations.Count - 1 & newAdjustPositionY)
                                ((BinaryArea)trendCtrlArea).AddYAxis(true, trendCtrlArea.PtSubsets[i], out newYAxis);
                            else
                                ((BinaryArea)trendCtrlArea).AddYAxis(false, trendCtrlArea.PtSubsets[i], out newYAxis);
                        }
                    }
                }

                newYAxis.AxisColor = subsetVisualisation.CurveColor;

                newYAxis.ScaleType = subsetVisualisation.YScaleTypeInfo;
                // Manual scaling uses the configured start and end values and 4 grid ticks.
                if (subsetVisualisation.YScaleTypeInfo == YScaleType.Manual)
                {
                    this.SetGridTickCountToYAxis(area, 4);
                    newYAxis.Max = subsetVisualisation.YAxisEndValue;
                    newYAxis.Min = subsetVisualisation.YAxisStartValue;
                }
                else if (subsetVisualisation.YScaleTypeInfo == YScaleType.ObjMinMax)
                {
                    this.SetGridTickCountToYAxis(area, 4);
                    double? maxObjLim = subsetVisualisation.MaximumObjectValue;
                    double? minObjLim = subsetVisualisation.MinimumObjectValue;

                    if (maxObjLim.HasValue)
                    {
                        newYAxis.Max = maxObjLim.Value;
                        newYAxis.MaxObjVal = maxObjLim.Value;
                    }
                    else
                        subsetVisualisation.YScaleTypeInfo = YScaleType.Auto;

                    if (minObjLim.HasValue)
                    {
                        newYAxis.Min = minObjLim.Value;
                        newYAxis.MinObjVal = minObjLim.Value;
                    }
                    else
                        subsetVisualisation.YScaleTypeInfo = YScaleType.Auto;

                    newYAxis.ScaleType = subsetVisualisation.YScaleTypeInfo;

                }

                // The new axis is linked against the axes that existed before it, by the same
                // rules as ResumeAnalogYAxis, and only while that option is on. Several matches
                // overwrite each other, so the last matching axis wins.
                if (i > 0 && trendCtrlArea as AnalogArea != null)
                {
                    foreach (var thisAxis in actualYAxisList)
                    {
                        if (thisAxis.ScaleType != YScaleType.Auto && newYAxis.ScaleType != YScaleType.Auto && this.ResumeAnalogYAxis)
                        {
                            if (thisAxis.LinkedMainYAxis == null)
                            {
                                bool linked = thisAxis.Max == newYAxis.Max;
                                linked &= thisAxis.Min == newYAxis.Min;
                                linked &= thisAxis.OwnedSubset.Unit == newYAxis.OwnedSubset.Unit;
                                if (linked)
                                    newYAxis.LinkedMainYAxis = thisAxis;
                            }
                        }
                        else
                        {
                            if (!this.StackedBargraphs && this.ResumeAnalogYAxis)
                            {
                                if (thisAxis.OwnedSubset.CurveDesign.DisplayBars && newYAxis.OwnedSubset.CurveDesign.DisplayBars && thisAxis.ScaleType == YScaleType.Auto && newYAxis.ScaleType == YScaleType.Auto)
                                {
                                    if (thisAxis.LinkedMainYAxis == null)
                                    {
                                        bool linked = thisAxis.OwnedSubset.Unit == newYAxis.OwnedSubset.Unit;
                                        if (linked)
                                            newYAxis.LinkedMainYAxis = thisAxis;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Old checkboxes are detached from the handler and removed before the set is rebuilt.
            foreach (CheckBox cb in this.CurveCheckBoxes)
            {
                cb.CheckStateChanged -= new System.EventHandler(this.cb_CheckedChanged);
                this.Controls.Remove(cb);
            }
            if (this.EnableCheckBoxesDisplayCurve)
            {
                this.CurveCheckBoxes = new List<CheckBox>();
                int compareAreaCount = 0;

                foreach (ChartArea thisArea in this.Areas)
                {
                    if (thisArea.IsCompareArea)
                        compareAreaCount++;
                }

                int countPos = 0;
                // Enumerated once by the foreach below, so countPos numbers the areas in order.
                // The last compare area found wins.
                var compareArea = from trendCtrlArea1 in this.Areas
                                  let position1 = countPos++
                                  where ((ChartArea)trendCtrlArea1).IsCompareArea
                                  select new
                                  {
                                      Position = position1,
                                      Area = (ChartArea)trendCtrlArea1
                                  };
                ChartArea compareCtrlArea = null;
                int? actualCompareAreaIndex = null;

                foreach (var c in compareArea)
                {
                    actualCompareAreaIndex = (int?)c.Position;
                    compareCtrlArea = c.Area;
                }

                // Without a compare area, each subset outside status-flag areas gets a checked
                // box. A single box is disabled so the only curve cannot be hidden.
                if (actualCompareAreaIndex == null)
                {
                    int anzCheckBoxes = 0;
                    foreach (ChartArea thisArea in this.Areas)
                    {
                        if (thisArea as StatusFlagsArea == null)
                        {
                            for (int subset = 0; subset < thisArea.PtSubsets.Count; subset++)
                            {
                                CurveSubset thisSubset = thisArea.PtSubsets[subset];
                                CheckBox cb = new CheckBox();
                                cb.BackColor = Color.FromKnownColor(KnownColor.Transparent);
                                cb.Width = 15;
                                // Checked is set before the handler is attached, so building a box
                                // raises no change event.
                                cb.Checked = true;
                                cb.Tag = thisSubset;
                                cb.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
                                this.Controls.Add(cb);
                                this.CurveCheckBoxes.Add(cb);
                                anzCheckBoxes++;
                            }
                        }
                    }
                    if (anzCheckBoxes == 1)
                    {
                        this.CurveCheckBoxes[0].Enabled = false;
                    }
                }
                else
                {
                    // With a compare area, checkboxes are built for the area just above it. A
                    // compare area at index 0 makes the index -1, and the array access throws.
                    ChartArea thisArea1 = (ChartArea)this.Areas[(int)actualCompareAreaIndex - 1];
                    for (int subset = 0; subset < thisArea1.PtSubsets.Count; subset++)
                    {
                        CurveSubset thisSubset = thisArea1.PtSubsets[subset];
                        CheckBox cb = new CheckBox();
                        cb.BackColor = Color.FromKnownColor(KnownColor.Transparent);
                        cb.Width = 15;
                        cb.Checked = true;
                        cb.Tag = thisSubset;
                        cb.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
                        this.Controls.Add(cb);
                        this.CurveCheckBoxes.Add(cb);
                    }
                }
            }
        }


        /// <summary>
        /// Trigger the time change event.
        /// </summary>
        internal void LaunchOnTimeChange()
        {
            // The event is raised first. Then, if tracking is on and the tracked time lies outside
            // MinTime..MaxTime, the dialog's values are cleared, which requires the dialog.
            EventArgs e = new EventArgs();
            if (this.OnTimeChange != null)
                this.OnTimeChange(this, e);

            if (!this.GetTrackingInInterval() && this.Tracking)
            {
                this.TrackingInformationsDialog.ClearTrackingValues();
            }
        }

        /// <summary>
        /// Trigger the zoom change event.
        /// </summary>
        internal void LaunchOnZoomChange()
        {
            // Raised only when subscribers exist.
            EventArgs e = new EventArgs();
            if (this.OnZoomChange != null)
                this.OnZoomChange(this, e);
        }

        /// <summary>
        /// Method for ordering the y axes depending on their visibility mode. Only displayable axis are ordered. On the right side of the changed value (anchored right) are always the first of the value pair.
        /// </summary>
        internal void NewOrderYAxis(Font fo)
        {
            int maxYAxes = 0;

            // count of all areas used Y axis, only one for binary areas
            for (int i = 0; i < this.Areas.Length; i++)
            {
                if (this.Areas[i] != null)
                {
                    int yAxes = ((ChartArea)this.Areas[i]).YAxisCollection.Count;
                    if (yAxes > maxYAxes)
                        maxYAxes = yAxes;

                    // In analog areas, unlinked axes whose curve or a linked curve is displayed
                    // alternate sides. Example: visible axes A, B and C go left, right, left.
                    if (this.Areas[i] is AnalogArea)
                    {
                        int okToShowCount = 0;
                        for (int yCount = 0; yCount < ((ChartArea)this.Areas[i]).YAxisCollection.Count; yCount++)
                        {
                            YAxis thisAxis = ((ChartArea)this.Areas[i]).YAxisCollection[yCount];
                            if (thisAxis.LinkedMainYAxis == null && (thisAxis.OwnedSubset.DisplayCurve || thisAxis.AnyLinkedDisplayed))
                            {
                                thisAxis.AnchorRight = okToShowCount % 2 == 1;
                                okToShowCount++;
                            }
                        }
                    }
                }
            }

            int maxLeftWidthOfBinaryAreas = 0;
            List<AreaYAxisdistanceInfos> areaYAxisDistanceInfos = new List<AreaYAxisdistanceInfos>();


            // Collects the label width of each axis per area. Binary areas in Facet or Analyzer
            // mode use the widest left label seen so far for their first axis and 0 for the
            // others.
            for (int i = 0; i < this.Areas.Length; i++)
            {
                bool dualFctLineBinaryArea = this.Areas[i] is BinaryArea && (((BinaryArea)this.Areas[i]).DualStateDrawMode == DualStateDrawMode.Facet || ((BinaryArea)this.Areas[i]).DualStateDrawMode == DualStateDrawMode.Analyzer);
                if (this.Areas[i] != null && !dualFctLineBinaryArea)
                {
                    AreaYAxisdistanceInfos areaDistanceInfo = new AreaYAxisdistanceInfos();
                    areaDistanceInfo.AreaNumber = i;
                    List<YAxis> axisList = ((ChartArea)this.Areas[i]).YAxisCollection;
                    for (int axisCount = 0; axisCount < axisList.Count; axisCount++)
                    {
                        YAxisdistanceInfo singleYAxisDistanceInfo = new YAxisdistanceInfo();
                        singleYAxisDistanceInfo.YAxisOfDistanceInfo = axisList[axisCount];
                        singleYAxisDistanceInfo.YAxisDistance = axisList[axisCount].GetMaxLabWidth();
                        areaDistanceInfo.YAxisDistances.Add(singleYAxisDistanceInfo);
                    }
                    areaYAxisDistanceInfos.Add(areaDistanceInfo);
                }
                else if (this.Areas[i] != null & dualFctLineBinaryArea)
                {
                    AreaYAxisdistanceInfos areaDistanceInfo = new AreaYAxisdistanceInfos();
                    areaDistanceInfo.AreaNumber = i;
                    if (((BinaryArea)this.Areas[i]).FarestLabelLeftDualStateWidth > maxLeftWidthOfBinaryAreas)
                        maxLeftWidthOfBinaryAreas = ((BinaryArea)this.Areas[i]).FarestLabelLeftDualStateWidth;

                    List<YAxis> axisList = ((ChartArea)this.Areas[i]).YAxisCollection;
                    for (int axisCount = 0; axisCount < axisList.Count; axisCount++)
                    {
                        YAxisdistanceInfo singleYAxisDistanceInfo = new YAxisdistanceInfo();
                        singleYAxisDistanceInfo.YAxisOfDistanceInfo = axisList[axisCount];
                        if (axisCount == 0)
                            singleYAxisDistanceInfo.YAxisDistance = maxLeftWidthOfBinaryAreas;
                        else
                            singleYAxisDistanceInfo.YAxisDistance = 0;
                        areaDistanceInfo.YAxisDistances.Add(singleYAxisDistanceInfo);
                    }
                    areaYAxisDistanceInfos.Add(areaDistanceInfo);
                }
            }

            // The MarginRight setter also pushes 0 to every area before the margins are rebuilt.
            this.MarginRight = 0;
            this.MarginLeft = 0;

            // Per area, displayed curves alternately add their axis widths to the left (even) and
            // right (odd) sides. The right side starts at MainMarginDistance. The largest values
            // over all areas win. Example: widths 40, 35 and 50 give left 90 and right 30 + 35 =
            // 65.
            for (int t = 0; t < areaYAxisDistanceInfos.Count; t++)
            {
                int actualMarginRight = this.MainMarginDistance;
                int actualMarginLeft = 0;
                int tempOkToShowCount = 0;

                for (int u = 0; u < areaYAxisDistanceInfos[t].YAxisDistances.Count; u++)
                {
                    if (areaYAxisDistanceInfos[t].YAxisDistances[u].YAxisOfDistanceInfo.OwnedSubset.DisplayCurve)
                    {
                        if (tempOkToShowCount % 2 == 1)
                        {
                            actualMarginRight += areaYAxisDistanceInfos[t].YAxisDistances[u].YAxisDistance;
                        }
                        else
                        {
                            actualMarginLeft += areaYAxisDistanceInfos[t].YAxisDistances[u].YAxisDistance;
                        }

                        tempOkToShowCount++;
                    }
                }

                // The left margin is never narrower than the widest left label of the facet and
                // analyzer areas.
                if (actualMarginLeft < maxLeftWidthOfBinaryAreas)
                    actualMarginLeft = maxLeftWidthOfBinaryAreas;

                if (this.MarginRight < actualMarginRight)
                    this.MarginRight = actualMarginRight;

                if (this.MarginLeft < actualMarginLeft)
                    this.MarginLeft = actualMarginLeft;
            }

            // A single facet or analyzer binary area sets the left margin to exactly its label
            // width.
            bool isDualLineBinaryArea = this.Areas[0] is BinaryArea && (((BinaryArea)this.Areas[0]).DualStateDrawMode == DualStateDrawMode.Facet || ((BinaryArea)this.Areas[0]).DualStateDrawMode == DualStateDrawMode.Analyzer);
            if (this.Areas.Length == 1 & isDualLineBinaryArea)
            {
                this.MarginLeft = ((BinaryArea)this.Areas[0]).FarestLabelLeftDualStateWidth;
            }

            for (int i = 0; i < this.Areas.Length; i++)
            {
                if (this.Areas[i] != null)
                {
                    // Status-flag areas marked Adjusted keep their axis positions.
                    if ((this.Areas[i] as StatusFlagsArea == null) || ((this.Areas[i] as StatusFlagsArea) != null && !((StatusFlagsArea)this.Areas[i]).Adjusted))
                    {
                        List<YAxis> yAxisList = ((ChartArea)this.Areas[i]).YAxisCollection;

                        int countLeftAxes = 0, countRightAxes = 0;
                        for (int yAxisCount = 0; yAxisCount < yAxisList.Count; yAxisCount++)
                        {
                            int yAxisDistance = 0;


                            // Entry i belongs to area i when no area is null.
                            yAxisDistance = areaYAxisDistanceInfos[i].YAxisDistances[yAxisCount].YAxisDistance;

                            YAxis actualAxis = yAxisList[yAxisCount];
                            actualAxis.Resolution = actualAxis.OwnedSubset.Resolution;

                            if (actualAxis.OwnedSubset.DisplayCurve || actualAxis.AnyLinkedDisplayed)
                            {
                                if (actualAxis.LinkedMainYAxis == null)
                                {
                                    if (actualAxis.AnchorRight)
                                    {
                                        // Axes on each side move inward by the width of those
                                        // already placed, plus 15 px after an axis that has linked
                                        // axes. Example: MarginRight 65 and MainMarginDistance 30
                                        // put the first right axis at 95. A first axis 35 wide
                                        // puts the next one at 60.
                                        actualAxis.PositionX = this.MarginRight - countRightAxes + this.MainMarginDistance;
                                        countRightAxes += yAxisDistance;
                                        if (actualAxis.LinkedYAxisList.Count > 0)
                                            countRightAxes += 15;
                                    }
                                    else
                                    {
                                        actualAxis.PositionX = this.MarginLeft - countLeftAxes + this.MainMarginDistance;
                                        countLeftAxes += yAxisDistance;
                                        if (actualAxis.LinkedYAxisList.Count > 0)
                                            countLeftAxes += 15;
                                    }
                                }
                                else
                                {
                                    // A linked axis takes its main axis's position and side. With
                                    // ResumeAnalogYAxis on, both turn black and share the finer
                                    // resolution. Example: main 0.1 and linked 0.01 both end at
                                    // 0.01.
                                    actualAxis.PositionX = actualAxis.LinkedMainYAxis.PositionX;
                                    actualAxis.AnchorRight = actualAxis.LinkedMainYAxis.AnchorRight;
                                    if (this.ResumeAnalogYAxis)
                                    {
                                        actualAxis.AxisColor = Color.Black;
                                        actualAxis.LinkedMainYAxis.AxisColor = Color.Black;
                                        if (actualAxis.OwnedSubset.Resolution < actualAxis.LinkedMainYAxis.OwnedSubset.Resolution)
                                            actualAxis.LinkedMainYAxis.Resolution = actualAxis.Resolution;
                                        if (actualAxis.OwnedSubset.Resolution < actualAxis.LinkedMainYAxis.Resolution)
                                            actualAxis.LinkedMainYAxis.Resolution = actualAxis.Resolution;
                                        actualAxis.Resolution = actualAxis.LinkedMainYAxis.Resolution;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Repaints with the new positions.
            this.Refresh();
        }

        /// <summary>
        /// Draws the areas, the bargraph infos and the legend.
        /// </summary>
        /// <param name="g">The graphics for drawing.</param>
        public void DrawGraph(Graphics g)
        {
            int areaRangeWidth = 0;
            float maxLegendTextWidth = 0;
            int containedCurvesCount = 0;
            // Counts legend curves and measures the widest legend text in Arial 8. Status-flag and
            // compare areas are left out, and curves with null legend strings are counted but not
            // measured.
            for (int i = 0; i < this.Areas.Length; i++)
            {
                ChartArea thisArea = (ChartArea)this.Areas[i];
                if (!(thisArea as StatusFlagsArea != null || thisArea.IsCompareArea))
                {

                    for (int j = 0; j < thisArea.PtSubsets.Count; j++)
                    {
                        containedCurvesCount++;
                        if ((thisArea.PtSubsets[j].FirstLegendString != null) && (thisArea.PtSubsets[j].SecondLegendString != null))
                        {
                            string objNameString = $"{this.GetSubsetLegendString1(i, j)} {this.GetSubsetLegendString2(i, j)}";

                            if (g.MeasureString(objNameString, this.DrawFontLegend).Width > maxLegendTextWidth)
                                maxLegendTextWidth = g.MeasureString(objNameString, this.DrawFontLegend).Width;
                        }
                    }
                }
            }
            
            int getEntryMaxWidth = getLegendEntryMaxWidth(maxLegendTextWidth);

            // With wrapping on, columns are removed until they fit the control width, but never
            // below 1. Example: 180-px entries in 3 columns need 540 > 500, which leaves 2
            // columns.
            this.actualColumnsCount = this.LegendColumnsCount;
            if (this.EnableLegendWrapping)
            {
                while (getEntryMaxWidth * this.actualColumnsCount > this.Width && this.actualColumnsCount > 1)
                {
                    this.actualColumnsCount--;
                }
                // Legend height = (curves / columns + curves mod columns) × 20 + 24. Example: 5
                // curves in 2 columns give (2 + 1) × 20 + 24 = 84.
                this.LegendHeight = (containedCurvesCount / this.actualColumnsCount + containedCurvesCount % this.actualColumnsCount) * 20 + 24;
            }
            // A visible tracking dialog takes the place of the legend, less 5 px. When printing,
            // the stored legend height is used instead.
            if (this.TrackingInformationsDialog != null && this.TrackingInformationsDialog.Visible)
            {
                this.AreaRangeAndToolBar = this.Height - this.TrackingInformationsDialog.Height - 5;

                if (this.IsPrinting)
                    this.AreaRangeAndToolBar = this.Height - this.legendHeightStorage;
            }
            else
            {
                this.AreaRangeAndToolBar = this.Height - this.LegendHeight;
            }

            // Height actually left for areas, excluding a visible navigation dialog. A change
            // raises AreaSizeChanged, which carries AreaRangeAndToolBar.
            areaRangeWidth = this.AreaRangeAndToolBar;
            if (this.timeSettingsDialog != null && this.timeSettingsDialog.Visible)
                areaRangeWidth -= this.timeSettingsDialog.Height;

            if (areaRangeWidth != this.oldareaRangeWidth && this.AreaSizeChanged != null)
            {
                AreaSizeChangeEventArgs e = new AreaSizeChangeEventArgs();
                e.NewSize = this.AreaRangeAndToolBar;
                this.AreaSizeChanged(this, e);
            }

            this.oldareaRangeWidth = areaRangeWidth;

            // The corner radius starts at MainMarginDistance and shrinks until the width holds 3
            // radii and the height holds 3 radii per area plus the gaps. It is never below 1.
            // Example: 540 × 339 with 2 areas keeps 30, because 2 × 90 + 5 = 185 ≤ 339.
            int areaEdgeRadius = this.mainMarginDistance;
            while (this.Width < areaEdgeRadius * 3 || this.AreaRangeAndToolBar < this.AreaCount * areaEdgeRadius * 3 + (this.AreaCount - 1) * this.areaDistance)
                areaEdgeRadius--;
            if (areaEdgeRadius < 1)
                areaEdgeRadius = 1;

            // Layout and drawing of the areas and the legend are skipped between a resize and the
            // timer tick.
            if (this.drawTrendControlGraphic)
            {
                // A status-flag area counts when it is Visible. Other areas need at least one
                // displayed curve. Areas that do not count are neither repositioned nor drawn.
                List<ChartArea> validAreas = new List<ChartArea>();
                for (int area = 0; area < this.AreaCount; area++)
                {
                    bool areaIsValid = true;
                    if (this.Areas[area] is StatusFlagsArea)
                    {
                        areaIsValid = ((StatusFlagsArea)this.Areas[area]).Visible;
                    }
                    else
                    {
                        bool foundDisplayableCurve = false;
                        List<CurveSubset> subsets = ((ChartArea)this.Areas[area]).PtSubsets;
                        for (int subset = 0; subset < subsets.Count; subset++)
                        {
                            if (subsets[subset].DisplayCurve)
                            {
                                foundDisplayableCurve = true;
                                break;
                            }
                        }
                        if (!foundDisplayableCurve)
                            areaIsValid = false;
                    }
                    if (areaIsValid)
                        validAreas.Add((ChartArea)this.Areas[area]);
                }

                int timeSettingDialogHeight = this.TimeDialogOffsetPosition;
                // Valid areas share the height equally. Example: AreaRangeAndToolBar 339, dialog
                // offset 25, 2 areas and a gap of 5 give (339 - 25 - 5) / 2 = 154.
                int areaTop = timeSettingDialogHeight, areaBottom = areaTop, areaHeight = (this.AreaRangeAndToolBar - timeSettingDialogHeight - ((validAreas.Count - 1) * this.areaDistance)) / validAreas.Count;

                // Height given to each curve of a facet or analyzer binary area.
                int minYAxisWidth = ChartArea.XAxisScaleFont.Height * 3;
                int restAreaHeightSize = 0;
                int[][] actualAreaTopAndBottom = new int[validAreas.Count][];

                for (int area1 = 0; area1 < validAreas.Count; area1++)
                {
                    bool dualStateFacetLineArea = validAreas[area1] is BinaryArea && (((BinaryArea)validAreas[area1]).DualStateDrawMode == DualStateDrawMode.Facet || ((BinaryArea)validAreas[area1]).DualStateDrawMode == DualStateDrawMode.Analyzer);

                    if (dualStateFacetLineArea)
                    {
                        // Facet or analyzer height = curves × that height, capped at the available
                        // height, with a floor of 4 × MainMarginDistance. Example: 3 curves at
                        // font height 13 give 117, raised to 120.
                        int dualStateHeight = (validAreas[area1].PtSubsets.Count * minYAxisWidth);

                        if (dualStateHeight >= areaRangeWidth)
                            dualStateHeight = areaRangeWidth;
                        if (dualStateHeight < 4 * this.MainMarginDistance)
                            dualStateHeight = 4 * this.MainMarginDistance;

                        if (area1 == 0)
                            actualAreaTopAndBottom[area1] = new int[] { areaBottom, areaBottom + dualStateHeight };
                        else
                        {
                            // The area above takes up the difference between the equal share and
                            // the facet height. If it drops below the minimum, it collapses to
                            // zero height and its height moves to the facet area.
                            actualAreaTopAndBottom[area1 - 1][1] += (areaHeight - dualStateHeight);

                            int actualRestSize = 0;
                            if (actualAreaTopAndBottom[area1 - 1][1] - actualAreaTopAndBottom[area1 - 1][0] < 4 * this.MainMarginDistance)
                            {
                                actualRestSize = actualAreaTopAndBottom[area1 - 1][1] - actualAreaTopAndBottom[area1 - 1][0];
                                actualAreaTopAndBottom[area1 - 1][1] = actualAreaTopAndBottom[area1 - 1][0];
                            }

                            actualAreaTopAndBottom[area1] = new int[] { actualAreaTopAndBottom[area1 - 1][1] + this.areaDistance, actualAreaTopAndBottom[area1 - 1][1] + this.areaDistance + dualStateHeight + actualRestSize };
                        }
                    }
                    else if (validAreas[area1] is StatusFlagsArea)
                    {
                        if (area1 == 0)
                        {
                            actualAreaTopAndBottom[area1] = new int[] { areaTop, areaTop + areaHeight };
                        }
                        else
                        {
                            // The equal share shrinks to the height still available below the
                            // previous area, and the reduced share applies to all later areas.
                            int restHeightAreas = areaRangeWidth - actualAreaTopAndBottom[area1 - 1][1] - this.areaDistance + actualAreaTopAndBottom[0][0];
                            if (restHeightAreas < areaHeight)
                                areaHeight = restHeightAreas;

                            actualAreaTopAndBottom[area1] = new int[] { actualAreaTopAndBottom[area1 - 1][1] + this.areaDistance, actualAreaTopAndBottom[area1 - 1][1] + this.areaDistance + areaHeight };
                        }
                    }
                    else
                    {
                        if (area1 == 0)
                        {
                            actualAreaTopAndBottom[area1] = new int[] { areaTop, areaTop + areaHeight };
                        }
                        else
                        {
                            int restHeightAreas = areaRangeWidth - actualAreaTopAndBottom[area1 - 1][1] - this.areaDistance + actualAreaTopAndBottom[0][0];
                            if (restHeightAreas < areaHeight)
                                areaHeight = restHeightAreas;

                            actualAreaTopAndBottom[area1] = new int[] { actualAreaTopAndBottom[area1 - 1][1] + this.areaDistance, actualAreaTopAndBottom[area1 - 1][1] + this.areaDistance + areaHeight };
                        }
                    }

                    // A first area that collapsed passes its height on: the next area starts at
                    // its top and grows by that amount.
                    if (restAreaHeightSize > 0)
                    {
                        actualAreaTopAndBottom[area1][0] = actualAreaTopAndBottom[area1 - 1][0];
                        actualAreaTopAndBottom[area1][1] += restAreaHeightSize;
                        restAreaHeightSize = 0;
                    }

                    // An area below the minimum height collapses. The first passes its height
                    // forward; a later non-facet area merges into the one above it, which grows by
                    // its height plus the gap.
                    if (actualAreaTopAndBottom[area1][1] - actualAreaTopAndBottom[area1][0] < 4 * this.MainMarginDistance)
                    {
                        if (area1 == 0)
                        {
                            if (validAreas.Count > 0)
                            {
                                restAreaHeightSize = actualAreaTopAndBottom[area1][1] - actualAreaTopAndBottom[area1][0];
                                actualAreaTopAndBottom[area1][1] = actualAreaTopAndBottom[area1][0];
                            }
                        }
                        else
                        {
                            if (!dualStateFacetLineArea)
                            {
                                actualAreaTopAndBottom[area1 - 1][1] += actualAreaTopAndBottom[area1][1] - actualAreaTopAndBottom[area1][0] + this.areaDistance;
                                actualAreaTopAndBottom[area1] = new int[] { actualAreaTopAndBottom[area1 - 1][1] + this.areaDistance, actualAreaTopAndBottom[area1 - 1][1] + this.areaDistance };
                            }
                        }
                    }

                    // Areas are clipped to the remaining height, and the last valid area is
                    // stretched to fill it.
                    int restHeightAreas1 = areaRangeWidth - actualAreaTopAndBottom[area1][0] + actualAreaTopAndBottom[0][0];
                    if (restHeightAreas1 < areaHeight)
                    {
                        actualAreaTopAndBottom[area1] = new int[] { actualAreaTopAndBottom[area1][0], actualAreaTopAndBottom[area1][0] + restHeightAreas1 };
                    }
                    else if (area1 == validAreas.Count - 1 && !(restHeightAreas1 < areaHeight))
                    {
                        actualAreaTopAndBottom[area1] = new int[] { actualAreaTopAndBottom[area1][0], actualAreaTopAndBottom[area1][0] + restHeightAreas1 };
                    }
                }

                for (int area2 = 0; area2 < validAreas.Count; area2++)
                {
                    validAreas[area2].EdgeRadius = areaEdgeRadius;
                    validAreas[area2].DistanceLeft = this.MarginLeft;
                    validAreas[area2].Top = actualAreaTopAndBottom[area2][0];
                    validAreas[area2].Bottom = actualAreaTopAndBottom[area2][1];

                    // Areas collapsed to zero height are positioned but not drawn.
                    if (validAreas[area2].Bottom > validAreas[area2].Top)
                    {
                        validAreas[area2].Draw(g, this.fillColor1, this.fillColor2, this.fillPatternStyle, (int)this.fillStyle);
                    }
                }

                Rectangle clientRectangle = this.ClientRectangle;
                Region clippingArea = new Region(clientRectangle);

                // Replaces any active clip with the whole client rectangle, so the legend below
                // the areas can be drawn.
                g.SetClip(clippingArea, CombineMode.Replace);

                // The legend fills everything below the areas and the gap.
                this.drawLegend(g, Pens.Blue, (int)this.fillStyle, this.fillColor1, this.fillColor2, this.fillPatternStyle,
                    0, this.AreaRangeAndToolBar + this.AreaDistance,
                     this.Width, this.Height - this.AreaRangeAndToolBar - this.AreaDistance,
                      this.EdgeRadius, maxLegendTextWidth);
            }

            // Draw bargraph infos
            bool bargraphTrackingInformations = this.IsPrinting && this.printTracking && this.Tracking;

            // Only when printing with tracking on and PrintTracking set is the tracked time
            // marked, because the live tracking line is a child control.
            if (bargraphTrackingInformations)
            {
                // The marker x comes from area 0, using the tracked local time converted to UTC.
                int trackingXpos = ((ChartArea)this.Areas[0]).GetXValueByTime(this.newDtTrack.ToUniversalTime(), 0, 0);

                Point[] tri1 = new Point[this.Areas.Length];
                Point[] tri2 = new Point[this.Areas.Length];

                // A downward triangle 10 px wide, with its tip at area 0's top plus the margin.
                Point p1 = new Point(trackingXpos, ((ChartArea)this.Areas[0]).Top + this.MainMarginDistance);
                Point p2 = new Point(trackingXpos - 5, ((ChartArea)this.Areas[0]).Top + this.MainMarginDistance - 5);
                Point p3 = new Point(trackingXpos + 5, ((ChartArea)this.Areas[0]).Top + this.MainMarginDistance - 5);
                Point[] tri3 = new Point[] { p1, p2, p3 };

                Pen blackp = Pens.Black;
                Brush aBrush = Brushes.Black;
                // Uses the tracking line's colour when one exists. Otherwise it uses black.
                if (this.trackingLine != null)
                {
                    blackp = new Pen(this.trackingLine.ColorTrackLine);
                    aBrush = new SolidBrush(this.trackingLine.ColorTrackLine);
                }

                g.DrawPolygon(blackp, tri3);
                g.FillPolygon(aBrush, tri3);

                for (int areaCount = 0; areaCount < this.Areas.Length; areaCount++)
                {
                    // A vertical line through every area in Areas, including areas not drawn in
                    // this pass.
                    g.DrawLine(blackp, new Point(trackingXpos, ((ChartArea)this.Areas[areaCount]).Top + this.MainMarginDistance), new Point(trackingXpos, ((ChartArea)this.Areas[areaCount]).Bottom - this.MainMarginDistance));
                }
            }
        }

        /// <summary>
        /// Returns true if the actual tracking value is in the defines area.
        /// </summary>
        /// <returns>true if actual tracking in area.</returns>
        public bool GetTrackingInInterval()
        {
            bool d = false;
            // Both bounds are inclusive and are compared as local times.
            if (this.newDtTrack <= this.maxTime.ToLocalTime() && this.newDtTrack >= this.minTime.ToLocalTime())
            {
                d = true;
            }
            return d;
        }

        /// <summary>
        /// Method for getting the actual subsets Tag.
        /// </summary>
        /// <returns>The actual subsets Tag.</returns>
        public string GetLegendObjectTag()
        {
            // The position saved at the mouse press is converted to client coordinates.
            int buttonX = this.PointToClient(this.legendPosition).X;
            int buttonY = this.PointToClient(this.legendPosition).Y;

            System.Drawing.Point location;
            Size groesse;
            SizeF sizeOfObjName;
            string objNameString = "";
            Graphics g = this.CreateGraphics();
            int count = 0;

            int maxObjNameWithEqualsSigns = 0;
            int column = 0, xPoint = 0, yPoint = 0, maxWidth = (maxObjNameWithEqualsSigns + 6) * 6 + 60;

            for (int i = 0; i < this.Areas.Length; i++)
            {
                ChartArea chartArea = (ChartArea)this.Areas[i];
                for (int j = 0; j < chartArea.PtSubsets.Count; j++)
                {
                    if (chartArea.PtSubsets[j].FirstLegendString != null && chartArea.PtSubsets[j].SecondLegendString != null)
                    {
                        if (chartArea.PtSubsets[j].FirstLegendString.Length + chartArea.PtSubsets[j].SecondLegendString.Length + 1 > maxObjNameWithEqualsSigns)
                            maxObjNameWithEqualsSigns = chartArea.PtSubsets[j].FirstLegendString.Length + chartArea.PtSubsets[j].SecondLegendString.Length + 1;
                    }
                }
            }

            // Same character-based column width as the legend hit test. Names from all areas
            // count, including status-flag and compare areas.
            maxWidth = (maxObjNameWithEqualsSigns + 6) * 6 + 60;

            string tagString = "";

            for (int i = 0; i < this.Areas.Length; i++)
            {
                ChartArea chartArea = (ChartArea)this.Areas[i];
                // Entries are skipped as in drawLegend, so xPoint matches the legend order.
                if (chartArea is StatusFlagsArea || chartArea.IsCompareArea)
                    continue;
                for (int j = 0; j < chartArea.PtSubsets.Count; j++)
                {
                    column = xPoint % this.actualColumnsCount;
                    yPoint = (xPoint - (xPoint % this.actualColumnsCount)) / this.actualColumnsCount;
                    objNameString = chartArea.PtSubsets[j].FirstLegendString + " " + chartArea.PtSubsets[j].SecondLegendString;
                    objNameString = objNameString + " [ " + chartArea.PtSubsets[j].Unit + " ]";

                    sizeOfObjName = g.MeasureString(objNameString, new Font("Arial", 8));
                    location = new System.Drawing.Point(column * maxWidth + 6, 12 + this.AreaRangeAndToolBar + this.AreaDistance + yPoint * 20);
                    groesse = new Size((int)sizeOfObjName.Width + 60, (int)sizeOfObjName.Height);

                    // The tag of the entry under the saved position. The last match wins, and no
                    // match gives an empty string.
                    if (buttonX >= location.X && buttonX <= location.X + groesse.Width && buttonY >= location.Y && buttonY <= location.Y + groesse.Height)
                    {
                        tagString = chartArea.PtSubsets[j].ObjTag;
                    }
                    xPoint++;
                }
            }

            return tagString;
        }

        /// <summary>
        /// Method for hiding the dialog for changing the curve visibilities.
        /// </summary>
        public void DisableCurveEnableDialog()
        {
            // Removes the curve-visibility items from both menus. The Contains tests make repeated
            // calls harmless.
            if (this.ContextMenuStripLegend.Items.Contains(this.menuItemDisplayCurvesLegend))
                this.ContextMenuStripLegend.Items.Remove(this.menuItemDisplayCurvesLegend);

            if (this.ContextMenuTrendCtrlMethods.Items.Contains(this.menuItemDisplayCurves))
                this.ContextMenuTrendCtrlMethods.Items.Remove(this.menuItemDisplayCurves);
        }

        /// <summary>
        /// Method for toggling the tracking option.
        /// </summary>
        public void SwitchTracking()
        {
            // Goes through MenuItemTrackingDialog_Click, which toggles tracking and syncs the
            // dialog's button.
            this.menuItemTrackingDialog.PerformClick();
        }

        /// <summary>
        /// Sets the control visible.
        /// </summary>
        public void SetVisible()
        {
            this.Visible = true;
        }

        /// <summary>
        /// Method for setting the maximum time span
        /// </summary>
        /// <param name="years">The maximum time span in years.</param>
        public void SetMaxTimeSpanYears(double years)
        {
            // Without a navigation dialog the value is not kept.
            if (this.timeSettingsDialog != null)
                this.timeSettingsDialog.MaxYears = years;
        }

        /// <summary>
        /// Method for setting the start and end dates for the entire display area.
        /// </summary>
        /// <param name="start">The begin time.</param>
        /// <param name="end">The end time.</param>
        /// <param name="setDayTimeRangeType">True: the .DayTimeRangeType is set to day</param>
        public void InitStartEndTime(DateTime start, DateTime end, bool setDayTimeRangeType)
        {
            // The fields are set directly and nothing is repainted. The dialog's pickers follow
            // when a dialog exists.
            minTime = start;
            maxTime = end;

            if (this.timeSettingsDialog != null)
            {
                this.timeSettingsDialog.SetTimePickerTimesDirectlyFromTo(this.minTime, this.maxTime);
                if (setDayTimeRangeType)
                    this.timeSettingsDialog.ComboBoxTimeRangeTypeSelectedIndex = TimeRangeType.Day;
            }
        }

        /// <summary>
        /// Method for retrieving the subsets object name
        /// </summary>
        /// <param name="area">The area index.</param>
        /// <param name="subset">The subset index.</param>
        /// <returns></returns>
        public string GetSubsetLegendString1(int area, int subset)
        {
            return ((ChartArea)this.Areas[area]).PtSubsets[subset].FirstLegendString;
        }

        /// <summary>
        /// Method for retrieving the subsets curve description legend text
        /// </summary>
        /// <param name="area">The area index.</param>
        /// <param name="subset">The subset index.</param>
        /// <returns></returns>
        public string GetSubsetLegendString2(int area, int subset)
        {
            return ((ChartArea)this.Areas[area]).PtSubsets[subset].SecondLegendString;
        }

        /// <summary>
        /// Method for getting the area by its area index. 
        /// If you see the area index from the top this method returns their position.
        /// </summary>
        /// <param name="area">The area index.</param>
        /// <returns>The calculated area(use argument g)</returns>
        public ChartArea GetAreaByAreaIndex(int area)
        {
            // The cast and the index are not checked; an invalid index throws.
            return (ChartArea)this.Areas[area];
        }

        /// <summary>
        /// Method for setting scales to curve area axis.
        /// </summary>
        /// <param name="area">The area index.</param>
        /// <param name="count">The actual grid count </param>
        public void SetGridTickCountToYAxis(int area, int count)
        {
            ((ChartArea)this.Areas[area]).CountScalesY = count;
            // Repaints at once. Because AddSubsetsAndYAxisToAreaBySubsetVisualisations calls this
            // per entry, it repaints once for each call.
            this.Refresh();
        }

        /// <summary>
        /// Method for determining a bool value of the yaxis visibility comparison.
        /// </summary>
        /// <param name="pt1">The actual Point value of the mouse position.</param>
        /// <returns>Returns the calculated bool value of yaxis visibility comparison.
        /// True: Y axis is displayed
        /// False: Y axis is not displayed</returns>
        public int GetAreaByPoint(System.Drawing.Point pt1)
        {
            // Returns the first area whose Bottom is below the point. The areas are expected in
            // top-to-bottom order, and points in gaps or above an area's top also count. Example:
            // bottoms 150 and 310 give y = 200 → 1 and y = 320 → -1.
            for (int i = 0; i < this.AreaCount; i++)
            {
                if (pt1.Y < ((ChartArea)this.Areas[i]).Bottom)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Method for clearing the stored points of the area subset. With this the subset is not displayble for a time.
        /// </summary>
        /// <param name="area">The actual area index.</param>
        /// <param name="subset">The actual subset index.</param>
        public void ClearAreaSubset(int area, int subset)
        {
            // An out-of-range subset index is ignored. Both point lists are emptied, and the time
            // range becomes now to now + 1 s in local time.
            if (subset < ((ChartArea)this.Areas[area]).PtSubsets.Count)
            {
                ((ChartArea)this.Areas[area]).PtSubsets[subset].PointArray.Clear();
                ((List<YValueTimePoint>)((ChartArea)this.Areas[area]).PtSubsets[subset].PunkteArraySortedY).Clear();
                ((ChartArea)this.Areas[area]).PtSubsets[subset].MaxTimeX = DateTime.Now.AddSeconds(1);
                ((ChartArea)this.Areas[area]).PtSubsets[subset].MinTimeX = DateTime.Now;
            }
        }

        /// <summary>
        /// Sets a subsets XAxisVisible.
        /// </summary>
        /// <param name="wert">The subsets XAxisVisible to set.</param>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        public void SetAreaSubsetXAxisVisibilityState
            (bool wert, int area, int subset)
        {
            ((ChartArea)this.Areas[area]).PtSubsets[subset].XAxisVisible = wert;
            // Repaints at once after the change.
            this.Refresh();
        }

        /// <summary>
        /// Gets a subsets XAxisVisible.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <returns></returns>
        public bool GetAreaSubsetXAxisVisibilityState
            (int area, int subset)
        {
            // Reads the subset's stored flag.
            return ((ChartArea)this.Areas[area]).PtSubsets[subset].XAxisVisible;
        }

        /// <summary>
        /// Sets a subsets YAxisVisible.
        /// </summary>
        /// <param name="wert">The subsets YAxisVisible to set.</param>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        public void SetAreaSubsetYAxisVisibilityState
            (bool wert, int area, int subset)
        {
            ((ChartArea)this.Areas[area]).PtSubsets[subset].YAxisVisible = wert;
            // Repaints at once after the change.
            this.Refresh();
        }

        /// <summary>
        /// Gets a subsets YAxisVisible.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <returns></returns>
        public bool GetAreaSubsetYAxisVisibilityState
            (int area, int subset)
        {
            return ((ChartArea)this.Areas[area]).PtSubsets[subset].YAxisVisible;
        }

        /// <summary>
        /// Sets the position of the Y axis.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="yaxis">The subsets yaxis index.</param>
        /// <param name="wert">The new position.</param>
        public void SetAreaYAxisPosition(int area, int yaxis, int wert)
        {
            ((ChartArea)this.Areas[area]).YAxisCollection[yaxis].PositionX = wert;
        }

        /// <summary>
        /// Sets the AnchorRight of the Y axis.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="yaxis">The subsets yaxis index.</param>
        /// <param name="wert">The new value.</param>
        public void SetAreaYAxisAnchorRight(int area, int yaxis, bool wert)
        {
            ((ChartArea)this.Areas[area]).YAxisCollection[yaxis].AnchorRight = wert;
        }

        /// <summary>
        /// Gets the count of Y axes in a area.
        /// </summary>
        /// <param name="area"></param>
        /// <returns></returns>
        public int GetAreaYAxisCount(int area)
        {
            // Returns the number of Y axes in the area.
            return ((ChartArea)this.Areas[area]).YAxisCollection.Count;
        }

        /// <summary>
        /// Sets the Y axis colour of an area subset.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <param name="col">The color to set.</param>
        public void SetAreaYAxisColor(int area, int axis, Color col)
        {
            // Too-large indexes are ignored; negative indexes still throw.
            if (area < this.AreaCount && axis < ((ChartArea)this.Areas[area]).YAxisCollection.Count)
                ((ChartArea)this.Areas[area]).YAxisCollection[axis].AxisColor = col;
        }

        /// <summary>
        /// Method for setting the bool value for the minimum display.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="wert">The bool value to set.</param>
        public void SetAreaXDownToMinimumState(int area, bool wert)
        {
            ((ChartArea)this.Areas[area]).XAxisDownState = wert;
            // Repaints at once after the change.
            this.Refresh();
        }

        /// <summary>
        /// Method for getting the actual bool value of the minimum display bool.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <returns></returns>
        public bool GetAreaXDownToMinimumState(int area)
        {
            return ((ChartArea)this.Areas[area]).XAxisDownState;
        }

        /// <summary>
        /// Unzooms a certain area by index.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        public void UnzoomAreaByIndex(int area)
        {
            ((ChartArea)this.Areas[area]).Unzoom();
        }

        /// <summary>
        /// Sets whether the fixed widgets are to be displayed or not.
        /// </summary>
        /// <param name="value">The bool to set.</param>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        public void OverwriteWidgetDisplayEnableToAreaSubset(bool value, int area, int subset)
        {
            ((ChartArea)this.Areas[area]).PtSubsets[subset].WidgetsOn = value;
            // Repaints at once after the change.
            this.Refresh();
        }

        /// <summary>
        /// Method for setting the widgetnumber of an area subset.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <param name="wt">The widget type to set.</param>
        public void SetWidgetTypeToAreaSubset(int area, int subset, WidgetTypes wt)
        {
            ((ChartArea)this.Areas[area]).SetSubsetWidgetType(subset, wt);
        }

        /// <summary>
        /// Method for setting scales to curve area axis.
        /// </summary>
        /// <param name="area">The area index.</param>
        /// <param name="count">The actual grid count.</param>
        public void SetGridTickCountToXAxis(int area, int count)
        {
            ((ChartArea)this.Areas[area]).CountScalesX = count;
            // Repaints at once after the change.
            this.Refresh();
        }

        /// <summary>
        /// Method for adding a new curve subset  to the specific area.   May throw an overflow exception when the subsetCount (+1) is out of range.
        /// </summary>
        /// <param name="area">The area index.</param>
        public void AddNewSubsetToArea(int area, bool showInTrendConfigurationAndLegend = true)
        {
            // Counts subsets in all areas against 10 plus MaxCurvesInTrendAddon. Example: with an
            // addon of 2 and 12 subsets present, OverflowException is thrown.
            int subsetCount = 0;
            foreach (ChartArea chartArea in this.Areas)
            {
                subsetCount += chartArea.PtSubsets.Count;
            }

            if (subsetCount < MaxCurvesInTrend + this.MaxCurvesInTrendAddon)
                ((ChartArea)this.Areas[area]).AddNewSubset(showInTrendConfigurationAndLegend);
            else
                throw new OverflowException(ResourceStringsTrendCtrl.IDS_OUTOFMAXCURVES);
        }

        /// <summary>
        /// Adding a new point to the area subset.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <param name="X">The X coordinate for the new point.</param>
        /// <param name="Y">The Y coordinate for the new point.</param>
        public void AddNewPointToAreaSubset(int area, int subset, DateTime X, double Y, bool empty)
        {
            // The point is added, and the axis extremes are recalculated. Nothing is repainted
            // here.
            YValueTimePoint tempYT = new YValueTimePoint();
            tempYT.TimeX = X;
            tempYT.YValue = Y;
            tempYT.IsEmpty = empty;

            ((ChartArea)this.Areas[area]).PtSubsets[subset].AddPoint(tempYT);
            ((ChartArea)this.Areas[area]).PtSubsets[subset].AssignedYAxis.SetExtremes();
        }

        /// <summary>
        /// Getting the actual subset by the area and subsetindex.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <returns></returns>
        public CurveSubset GetSubsetByAreaAndSubsetIndex(int area, int subset)
        {
            // Indexes are not checked.
            return ((ChartArea)this.Areas[area]).PtSubsets[subset];
        }

        /// <summary>
        /// Setting the names of the binary array values to an area subset.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <param name="werte">The string array to set.</param>
        public void SetBinaryValues(int area, int subset, string[] werte)
        {
            ((ChartArea)this.Areas[area]).PtSubsets[subset].BinaryValues = werte;
        }

        /// <summary>
        /// Setting the names of the binary array values to an area subset for a specified array.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <param name="stelle">The array position index.</param>
        /// <param name="wert">The string value to set.</param>
        public void SetBinaryValues(int area, int subset, int stelle, string wert)
        {
            ((ChartArea)this.Areas[area]).PtSubsets[subset].BinaryValues[stelle] = wert;
        }

        /// <summary>
        /// Sets the first legend string to an area subset.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <param name="str">The string to use.</param>
        public void SetSubsetLegendString1(int area, int subset, string str)
        {
            ((ChartArea)this.Areas[area]).PtSubsets[subset].FirstLegendString = str;
        }

        /// <summary>
        /// Sets the second legend string to an area subset.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <param name="str">The string to use.</param>
        public void SetSubsetLegendString2(int area, int subset, string str)
        {
            ((ChartArea)this.Areas[area]).PtSubsets[subset].SecondLegendString = str;
        }

        /// <summary>
        /// Sets the third legend string to an area subset.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <param name="str">The string to use.</param>
        public void SetSubsetLegendString3(int area, int subset, string str)
        {
            ((ChartArea)this.Areas[area]).PtSubsets[subset].ThirdLegendString = str;
        }


        /// <summary>
        /// Get the Max-Min Y axis ordinate values for an area
        /// </summary>
        /// <param name="area">Area to set</param>
        /// <param name="yAxis">Specific yaxis . Use this for multiple YAxises in one area.  If area is binary, use 0. Once an area is defined, the vertical axis stays defined for that area. Once defined, the vertical axis may be updated. For all other areas, the vertical axis that is initialized in method AddCurve is used.</param>
        public double[] GetMinMaxYAxis(int area, int axis)
        {
            // Returns {min, max}, or {0, 0} when the axis index is beyond the area's axes.
            double[] returnValue = new double[2];
            returnValue[0] = 0;
            returnValue[1] = 0;

            if (((ChartArea)this.Areas[area]).YAxisCollection.Count > axis)
            {
                returnValue[0] = ((ChartArea)this.Areas[area]).YAxisCollection[axis].Min;
                returnValue[1] = ((ChartArea)this.Areas[area]).YAxisCollection[axis].Max;
            }

            return returnValue;
        }

        /// <summary>
        /// Method for setting the manually minimum and maximum values for an Y axis.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="yAxis">The yaxis to set.</param>
        /// <param name="min">the minimum value to set.</param>
        /// <param name="max">The maximum value to set.</param>
        public void SetMinMaxYAxis(int area, int axis, double min, double max)
        {
            // Equal min and max are accepted. Invalid input raises an invalid-parameters error
            // event. Both paths restart the refresh timer.
            if (max >= min && ((ChartArea)this.Areas[area]).YAxisCollection.Count > axis)
            {
                this.GetAreaByAreaIndex(area).YAxisCollection[axis].Max = max;
                this.GetAreaByAreaIndex(area).YAxisCollection[axis].Min = min;
            }
            else
            {
                this.ReleaseErrorEvent(ResourceStringsTrendCtrl.IDS_ERROR_INPUTPARAMS, TrendControlErrorEventType.InvalidParameters);
            }

            // Stop then Start restarts the one-second interval, so repeated calls within a second
            // lead to one repaint.
            this.timerRefreshControl.Stop();
            this.timerRefreshControl.Start();
        }

        /// <summary>
        /// Removes the area.
        /// </summary>
        /// <param name="area"></param>
        public void RemoveArea(int area)
        {
            // Areas are removed from the array and sequence, and later areas move up by the
            // removed height. AreaCount follows the new length.
            IChartArea[] newAreas = new IChartArea[this.areaTypesSequence.Length - 1];
            // The area at index area is left out of both new arrays.
            AreaType[] ats = new AreaType[this.areaTypesSequence.Length - 1];

            int count = 0;
            // Height of the removed area, subtracted from Top and Bottom of each later area.
            // Example: areas 0..150, 155..310 and 315..460, with the middle one removed, leave the
            // third at 160..305.
            int restAreaDistance = 0;
            for (int i = 0; i < this.areaTypesSequence.Length; i++)
            {
                if (i != area)
                {
                    newAreas[count] = this.Areas[i];
                    ((ChartArea)newAreas[count]).Top -= restAreaDistance;
                    ((ChartArea)newAreas[count]).Bottom -= restAreaDistance;
                    ats[count] = this.areaTypesSequence[i];
                    count++;
                }
                else
                {
                    restAreaDistance = ((ChartArea)this.Areas[i]).Bottom - ((ChartArea)this.Areas[i]).Top;
                }
            }

            // Areas, the type sequence and AreaCount are replaced together, so they stay the same
            // length.
            this.Areas = newAreas;
            this.areaTypesSequence = ats;
            this.AreaCount = newAreas.Length;
        }

        /// <summary>
        /// Sets the colour of an area subset.
        /// </summary>
        /// <param name="area">The subsets area index.</param>
        /// <param name="subset">The subsets index.</param>
        /// <param name="col">the color to set.</param>
        public void SetSubsetColor(int area, int subset, Color col)
        {
            ((ChartArea)this.Areas[area]).PtSubsets[subset].SetColor(col);
        }

        #endregion

        /// <summary>
        /// Remove the textbox focus in the time settings dialog.
        /// </summary>
        /// <param name="sender">The sender of the control event.</param>
        /// <param name="e">The event arguments as Eventargs instance.</param>
        private void TrendCtrl_Click(object sender, EventArgs e)
        {
            // Clicking the chart takes focus away from the navigation dialog's text fields and
            // gives it to the parent form.
            if (this.timeSettingsDialog != null)
                this.TimeSettingsDialog.RemoveFocus();
            if (this.ParentForm != null)
                this.ParentForm.Focus();
        }

        /// <summary>
        /// Chnageevent handler for legend change events.
        /// </summary>
        /// <param name="sender">The sender of the control event.</param>
        /// <param name="e">The event arguments as Eventargs instance.</param>
        internal void cb_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox's Tag is the subset whose visibility it controls.
            CheckBox theCheckbox = (CheckBox)sender;
            CurveSubset subsetItem = (CurveSubset)theCheckbox.Tag;
            subsetItem.DisplayCurve = theCheckbox.Checked;

            ChartArea compareArea = null;
            // The last compare area found is used.
            for (int area = 0; area < this.Areas.Length; area++)
            {
                if (((ChartArea)this.Areas[area]).IsCompareArea)
                    compareArea = (ChartArea)this.Areas[area];
            }

            if (compareArea != null)
            {
                // The subset's position in its own area selects the matching subset in the compare
                // area, which takes the same visibility.
                int subsetIndex = -1;
                for (int subset = 0; subset < subsetItem.Area.PtSubsets.Count; subset++)
                {
                    if (subsetItem.Area.PtSubsets[subset] == subsetItem)
                    {
                        subsetIndex = subset;
                        break;
                    }
                }
                if (subsetIndex >= 0)
                {
                    CurveSubset compareSubset = compareArea.PtSubsets[subsetIndex];
                    compareSubset.DisplayCurve = subsetItem.DisplayCurve;
                }
            }

            // Recomputes axis sides, X-axis visibility and positions, then repaints.
            this.adjustDisplayCurveStateOrder();

            // All boxes are enabled again before the last-remaining check.
            for (int n = 0; n < this.CurveCheckBoxes.Count; n++)
                this.CurveCheckBoxes[n].Enabled = true;

            int retainderCount = 0;
            CheckBox retCb = null;
            // Counts visible, checked boxes. If exactly one remains, it is forced checked and
            // disabled, so the last displayed curve cannot be unchecked.
            for (int n2 = 0; n2 < this.CurveCheckBoxes.Count; n2++)
            {
                CheckBox cb = this.CurveCheckBoxes[n2];
                CurveSubset subset2 = (CurveSubset)theCheckbox.Tag;
                if (cb.Visible && cb.Checked && !subset2.Area.IsCompareArea)
                {
                    retCb = cb;
                    retainderCount++;
                }
            }

            if (retainderCount == 1)
            {
                retCb.Checked = true;
                retCb.Enabled = false;
            }
        }

        /// <summary>
        /// Mouse leave event for legend area.
        /// </summary>
        /// <param name="sender">The sender of the control event.</param>
        /// <param name="e">The event arguments as Eventargs instance.</param>
        private void ContextMenuStripLegend_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the legend menu clears the hand cursor and closes the menu.
            this.showHandCursor = false;
            this.ContextMenuStripLegend.Close();
        }

        /// <summary>
        /// Open context menu for legend method.
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The arguments of the cancel event.</param>
        private void ContextMenuStripLegend_Opening(object sender, CancelEventArgs e)
        {
            // The hand cursor is cleared while the legend menu opens.
            this.showHandCursor = false;
        }


        /// <summary>
        /// Mouse down event.
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The mouse event arguments.</param>
        internal void trendCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses are ignored while drawing is suspended after a resize.
            if (this.drawTrendControlGraphic)
            {
                // Every main menu item is made visible again on each press.
                for (int i = 0; i < this.ContextMenuTrendCtrlMethods.Items.Count; i++)
                {
                    ((ToolStripMenuItem)this.ContextMenuTrendCtrlMethods.Items[i]).Visible = true;
                }

                // A left press between the left axis margin and the right margin starts a zoom
                // drag, and, if it lands in the legend, triggers the object-info item.
                if (e.Button == MouseButtons.Left &&
                    e.X >= this.MarginLeft + this.MainMarginDistance &&
                    e.X <= this.Width - this.MarginRight)
                {
                    // Below the last area plus the gap lies the legend. There, a menu item whose
                    // text equals the object-info resource text is clicked after the cursor
                    // position is saved.
                    int areaMaxBottom1 = ((ChartArea)this.Areas[this.Areas.Length - 1]).Bottom + this.areaDistance;
                    if (e.Y > areaMaxBottom1)
                    {
                        foreach (ToolStripMenuItem tsmi in this.ContextMenuStripLegend.Items)
                        {
                            if (tsmi.Text == ResourceStringsTrendCtrl.IDS_OBJINFO)
                            {
                                this.legendPosition = Cursor.Position;
                                tsmi.PerformClick();
                                this.toolTipCurves.RemoveAll();
                            }
                        }
                    }

                    // Tracking is paused for the drag and restored at mouse-up.
                    this.DrawZoomRectangle = true;
                    this.drawZoomRectangleStateStorage = this.drawTracking;
                    this.drawTracking = false;
                    this.pt1 = new System.Drawing.Point(e.X, e.Y);
                    // -1 when the press is below every area, which stops the frame from being
                    // drawn during the drag.
                    this.areaMouseClickZoomingStorage = this.GetAreaByPoint(this.pt1);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    int areaMaxBottom2 = ((ChartArea)this.Areas[this.Areas.Length - 1]).Bottom + this.areaDistance;
                    if (e.Y > areaMaxBottom2)
                    {
                        this.legendPosition = Cursor.Position;
                        if (this.GetLegendObjectTag() != "")
                        {
                            this.ContextMenuStrip = this.ContextMenuStripLegend;
                        }
                        else
                            this.ContextMenuStrip = null;
                    }
                    else
                        this.ContextMenuStrip = this.ContextMenuTrendCtrlMethods;
                }
                else
                {
                    // Other presses start no drag. The current tracking state is saved as if a
                    // drag had begun.
                    DrawZoomRectangle = false;
                    this.drawZoomRectangleStateStorage = this.drawTracking;
                }
            }
        }

        /// <summary>
        /// Mouse move event.
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The mouse event arguments.</param>
        internal void trendCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            // After an object-info view opened, the hand cursor and any drag are cancelled.
            if (this.OdbInfoOpened)
            {
                this.OdbInfoOpened = false;
                this.showHandCursor = false;
                this.DrawZoomRectangle = false;
            }

            // The hand cursor goes through the property, which does not remember it. Otherwise the
            // last non-hand cursor comes back.
            if (this.showHandCursor)
            {
                this.ActualCursorWithoutHand = Cursors.Hand;
            }
            else
            {
                this.Cursor = ActualCursorWithoutHand;
            }

            System.Drawing.Point a;

            // Tracking data is recomputed on every move, even with tracking off, because the curve
            // tooltips read it.
            bool changed = this.GetMouseTrackInfo(e.X);

            // The tracking dialog is updated when it wants a list view, or when tracking is on
            // with no drag, both timers idle and the cursor inside the plot x-range. The dialog
            // must exist in both cases.
            if (((this.TrackingInformationsDialog != null && this.TrackingInformationsDialog.GenerateListView) || (this.drawTracking && !this.DrawZoomRectangle && !this.timerResize.Enabled && !this.timerRefreshControl.Enabled && e.X >= this.MarginLeft + this.MainMarginDistance && e.X < this.Width - this.MarginRight + 2)))
            {
                // The tracked time comes from area 0 at the cursor x.
                this.newDtTrack = ((ChartArea)this.Areas[0]).GetTimeByPointXValue(e.Location.X, 0).ToLocalTime();
                if (this.trackingLine != null)
                {
                    this.trackingLine.SetXLocation(e.X);
                }
                // A list-view dialog is rebuilt from TrackInfos; other dialogs only receive new
                // values.
                if (this.TrackingInformationsDialog.GenerateListView)
                {
                    this.TrackingInformationsDialog.InitTrackingItems(this.TrackInfos, changed);
                }
                else
                {
                    this.TrackingInformationsDialog.SetTrackingItemValues(this.TrackInfos, changed);
                }
            }

            // The frame is drawn only when the press landed in an area.
            if (this.DrawZoomRectangle && this.areaMouseClickZoomingStorage != -1)
            {
                ChartArea zoomArea = (ChartArea)this.Areas[this.areaMouseClickZoomingStorage];

                // Redrawing the previous frame removes it, because reversible frames invert the
                // screen.
                ControlPaint.DrawReversibleFrame(oldZoomRectangle, Color.Black, FrameStyle.Dashed);
                // Frames are drawn in screen coordinates, so client points are offset by the
                // control's screen origin.
                a = PointToScreen(new System.Drawing.Point(0, 0));

                this.pt2 = new System.Drawing.Point(e.X, e.Y);

                Rectangle rec = new Rectangle(0, 0, 0, 0);

                int width, hight;
                width = Math.Abs(this.pt1.X - this.pt2.X);
                hight = Math.Abs(this.pt1.Y - this.pt2.Y);

                // Four cases by drag direction. Each clamps the frame to the plot's right or left
                // edge and to the pressed area's top or bottom minus the margin. Example: press
                // (100,50) and drag to (300,400) in an area with bottom 300 and margin 30 limits
                // the height to 300 - 50 - 30 = 220. A drag exactly level or plumb with pt1
                // matches no case, and the frame stays empty.
                if (this.pt1.X < this.pt2.X && this.pt1.Y < this.pt2.Y)
                {
                    if (width > this.Width - this.pt1.X)
                        width = this.Width - this.pt1.X;
                    if (hight > zoomArea.Bottom - this.pt1.Y - this.mainMarginDistance)
                        hight = zoomArea.Bottom - this.pt1.Y - this.mainMarginDistance;

                    if (this.pt2.X > this.Width - this.MarginRight)
                    {
                        width = this.Width - this.MarginRight - this.pt1.X;
                    }

                    rec = new Rectangle(this.pt1.X + a.X, this.pt1.Y + a.Y, width, hight);
                }
                else if (this.pt1.X > this.pt2.X && this.pt1.Y < this.pt2.Y)
                {
                    // Dragging left past x = 0 pins the frame to the control's left edge before
                    // the plot's left limit is applied.
                    if (width > this.pt1.X)
                    {
                        this.pt2.X = 0;
                        width = this.pt1.X;
                    }
                    if (hight > zoomArea.Bottom - this.pt1.Y - this.mainMarginDistance)
                    {
                        this.pt2.Y = zoomArea.Bottom - this.mainMarginDistance;
                        hight = zoomArea.Bottom - this.pt1.Y - this.mainMarginDistance;
                    }
                    if (this.pt2.X < zoomArea.DistanceLeft + this.mainMarginDistance)
                    {
                        this.pt2.X = zoomArea.DistanceLeft + this.mainMarginDistance;
                        width = this.pt1.X - zoomArea.DistanceLeft - this.mainMarginDistance;
                    }

                    rec = new Rectangle(this.pt2.X + a.X, this.pt1.Y + a.Y, width, hight);
                }
                else if (this.pt1.X < this.pt2.X && this.pt1.Y > this.pt2.Y)
                {
                    if (width > this.Width - this.pt1.X)
                    {
                        width = this.Width - this.pt1.X;
                    }
                    if (hight > this.pt1.Y - zoomArea.Top - this.mainMarginDistance)
                    {
                        this.pt2.Y = zoomArea.Top + this.mainMarginDistance;
                        hight = this.pt1.Y - zoomArea.Top - this.mainMarginDistance;
                    }
                    if (this.pt2.X > this.Width - this.MarginRight)
                    {
                        width = this.Width - this.MarginRight - this.pt1.X;
                    }

                    rec = new Rectangle(this.pt1.X + a.X, this.pt2.Y + a.Y, width, hight);
                }
                else if (this.pt1.X > this.pt2.X && this.pt1.Y > this.pt2.Y)
                {
                    if (width > this.pt1.X)
                    {
                        this.pt2.X = 0;
                        width = this.pt1.X;
                    }
                    if (hight > this.pt1.Y - zoomArea.Top - this.mainMarginDistance)
                    {
                        this.pt2.Y = zoomArea.Top + this.mainMarginDistance;
                        hight = this.pt1.Y - zoomArea.Top - this.mainMarginDistance;
                    }
                    if (this.pt2.X < zoomArea.DistanceLeft + this.mainMarginDistance)
                    {
                        this.pt2.X = zoomArea.DistanceLeft + this.mainMarginDistance;
                        width = this.pt1.X - zoomArea.DistanceLeft - this.mainMarginDistance;
                    }

                    rec = new Rectangle(this.pt2.X + a.X, this.pt2.Y + a.Y, width, hight);
                }

                ControlPaint.DrawReversibleFrame(rec, Color.Black, FrameStyle.Dashed);
                // Kept so the next move or the release can erase exactly this frame.
                this.oldZoomRectangle = rec;
            }

            // Bargraph popups are re-evaluated only when the location changed.
            if (e.Location != this.lastBargraphEvaluationPoint)
            {
                this.evaluateMousePositionBarGraphInfos(e.Location);
                this.lastBargraphEvaluationPoint = e.Location;
            }
            // Legend, limit and axis popups are evaluated only without tracking.
            if (!this.drawTracking)
            {
                this.checkMouseOnSpecialLocation(e.X, e.Y);
            }
        }

        /// <summary>
        /// Mouse up event.
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The mouse event arguments.</param>
        internal void trendCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            // Releases are ignored while drawing is suspended after a resize.
            if (e.Button == MouseButtons.Left && this.drawTrendControlGraphic)
            {
                // Erases the last frame before zooming.
                ControlPaint.DrawReversibleFrame(this.oldZoomRectangle, Color.Black, FrameStyle.Dashed);

                // Converts the frame's top-left back to client coordinates for the area's Zoom.
                System.Drawing.Point POL = this.PointToClient(new System.Drawing.Point(this.oldZoomRectangle.Left, this.oldZoomRectangle.Top));

                // A frame with zero width or height (a click, or a press outside every area)
                // causes no zoom.
                if (this.oldZoomRectangle.Width != 0 && this.oldZoomRectangle.Height != 0)
                {
                    ((ChartArea)this.Areas[this.areaMouseClickZoomingStorage]).Zoom(
                        POL.X, POL.Y, POL.X + this.oldZoomRectangle.Width, POL.Y + this.oldZoomRectangle.Height);
                }
                // Ends the drag and restores the tracking state saved at mouse-down.
                this.DrawZoomRectangle = false;
                this.drawTracking = this.drawZoomRectangleStateStorage;

                // Restarting the timer repaints one second after the release.
                this.timerRefreshControl.Stop();
                this.timerRefreshControl.Start();
            }

            // Reset after every release, whatever the button, so no stale frame is erased later.
            this.oldZoomRectangle = new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// Timer resize tick event
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The timer eventarguments.</param>
        private void timerResize_Tick(object sender, EventArgs e)
        {
            // Turns drawing back on, repaints and stops, so the timer acts as a one-shot delay.
            this.drawTrendControlGraphic = true;
            this.Refresh();
            this.timerResize.Stop();
        }

        /// <summary>
        /// Timer refresh control method
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The timer eventarguments.</param>
        private void timerRefreshControl_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick one-shot, so each Start leads to at most one repaint.
            this.timerRefreshControl.Stop();
            this.Refresh();
        }

        /// <summary>
        /// Resize event of tre trendview.
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The eventarguments.</param>
        private void trendCtrl_Resize(object sender, EventArgs e)
        {
            // Start does not restart a timer that is already running. The tick then turns drawing
            // back on and repaints.
            this.timerResize.Start();

            if (this.timeSettingsDialog != null)
            {
                // Keeps the navigation dialog at full width in the top-left corner.
                this.timeSettingsDialog.Width = this.Width;
                this.timeSettingsDialog.Location = new Point(0, 0);
            }

            // Drawing stays off until the resize timer ticks.
            this.drawTrendControlGraphic = false;
            this.SuspendLayout();
        }


        /// <summary>
        /// SizeChanged event
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The eventarguments.</param>
        private void trendCtrl_SizeChanged(object sender, EventArgs e)
        {
            // Stop then Start restarts the countdown, so the repaint comes one interval after the
            // last size change.
            this.timerResize.Stop();
            this.timerResize.Start();
        }

        /// <summary>
        /// Load event of the trend control.
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The eventarguments.</param>
        private void trendCtrl_Load(object sender, EventArgs e)
        {
            // Removing a handler that is not subscribed does nothing, so this line serves both the
            // Load call and the idle call.
            Application.Idle -= new EventHandler(this.trendCtrl_Load);
            // If parent available:
            //     Get right, left, top and bottom distance to ensure control is always shown in the form
            if (this.ParentForm != null)
            {
                // Distances to the parent form's edges, used later by CreateSize and by switching
                // tracking off.
                this.oldRight = this.ParentForm.Width - this.Right;
                this.oldLeft = this.Left;
                this.oldTop = this.Top;
                this.oldBottom = this.ParentForm.Height - this.Bottom;
                this.legendHeightStorage = this.legendHeight;
            }
        }

        /// <summary>
        /// Menu item symbolbar click method.
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The eventarguments.</param>
        public void MenuItemSymbolBar_Click(object sender, EventArgs e)
        {
            // Toggles the symbol-bar check and shows or hides the navigation dialog to match.
            this.menuItemSymbolBar.Checked = !this.menuItemSymbolBar.Checked;

            if (this.menuItemSymbolBar.Checked)
            {
                // Shows the dialog and moves the areas below it.
                this.DisplayTimeDialog();
            }
            else
            {
                // With the dialog hidden, areas start at the top again after the resize timer's
                // repaint.
                this.TimeDialogOffsetPosition = 0;
                if (this.timeSettingsDialog != null)
                    this.timeSettingsDialog.Visible = false;
                this.timerResize.Start();
            }
        }

        /// <summary>
        /// Click event of menu item tracker
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The eventarguments.</param>
        public void MenuItemTrackingDialog_Click(object sender, EventArgs e)
        {
            // Toggles tracking from the menu check, which setTrackingState keeps in step.
            this.Tracking = !this.menuItemTrackingDialog.Checked;
            // Hiding the dialog requires it to be set.
            if (!this.Tracking)
                this.TrackingInformationsDialog.Visible = false;

            // When enabled, the navigation dialog's tracking button mirrors the new state.
            if (this.EnableSetTrackingButtonState && this.timeSettingsDialog != null)
                this.timeSettingsDialog.SetTrackingButtonState(this.Tracking);
        }

        /// <summary>
        /// Click event of menu zoom out
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The eventarguments.</param>
        public void MenuItemZoomOut_Click(object sender, EventArgs e)
        {
            // Every area undoes one zoom step from its own stack.
            for (int i = 0; i < this.AreaCount; i++)
            {
                this.GetAreaByAreaIndex(i).Unzoom();
            }
        }

        /// <summary>
        /// Click event of menu original zoom
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The eventarguments.</param>
        public void MenuItemOriginalZoom_Click(object sender, EventArgs e)
        {
            // Every area returns to its unzoomed range.
            for (int i = 0; i < this.AreaCount; i++)
            {
                this.GetAreaByAreaIndex(i).UnzoomAll();
            }
        }

        /// <summary>
        /// Extension display groups
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The eventarguments.</param>
        private void menuItemDisplayCurves_Click(object sender, EventArgs e)
        {
            // Opens a modal dialog over the live area array. Only OK reorders the axes and
            // repaints.
            CurveDisplayStatesDialog showCurves = new CurveDisplayStatesDialog(this.Areas);
            DialogResult result = showCurves.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this.adjustDisplayCurveStateOrder();
            }
        }

        /// <summary>
        /// Display control context menu opens
        /// </summary>
        /// <param name="sender">The sender of the arguments.</param>
        /// <param name="e">The eventarguments.</param>
        private void ContextMenuTrendCtrlMethods_Opening(object sender, CancelEventArgs e)
        {
            // Opening the main menu takes focus from the navigation dialog and gives it to the
            // parent form.
            if (this.timeSettingsDialog != null)
                this.TimeSettingsDialog.RemoveFocus();
            if (this.ParentForm != null)
                this.ParentForm.Focus();
        }

        /// <summary>
        /// Label widths of one area's Y axes, built by NewOrderYAxis to compute the margins and the
        /// axis positions.
        /// </summary>
        internal class AreaYAxisdistanceInfos
        {
            /// <summary>
            /// Index of the area in Areas.
            /// </summary>
            public int AreaNumber;
            /// <summary>
            /// One entry per axis of the area, in YAxisCollection order.
            /// </summary>
            public List<YAxisdistanceInfo> YAxisDistances = new List<YAxisdistanceInfo>();
        }

        /// <summary>
        /// Pairs one Y axis with the horizontal space it needs.
        /// </summary>
        internal class YAxisdistanceInfo
        {
            /// <summary>
            /// The axis the width belongs to. Its subset's DisplayCurve decides whether the width
            /// counts toward a margin.
            /// </summary>
            public YAxis YAxisOfDistanceInfo;
            /// <summary>
            /// Pixel width taken from the axis's widest label, or the shared left label width for
            /// facet and analyzer binary areas.
            /// </summary>
            public int YAxisDistance;
        }
    }
}
