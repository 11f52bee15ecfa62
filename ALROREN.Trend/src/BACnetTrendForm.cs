/*
 * A Windows Forms dialog that shows one trend chart for BACnet log records. The constructor fixes
 * a default chart look, builds a Trend object around the chart control and this form, copies
 * landscape page and printer settings from the caller, and attaches a BACnetCurveDataInfos as the
 * curve store. Callers add curves with AddObjData, and on Load the form uses the curve count to
 * decide whether to offer the curve-enable dialog, then applies the status-flag setting and
 * creates the trend. If creation fails, the form closes itself. Errors reported by the Trend
 * object are shown in message boxes, and fatal ones also close the form.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALROREN.Trend.TrendControl;
using TenTec.Windows.iGridLib;
using ALROREN.Database;
using Lannonex.Data;
using System.Drawing.Printing;

namespace ALROREN.Trend
{
    public class BACnetTrendForm : Form
    {
        #region Ctor


        /// <summary>
        /// Only the printer name, margins, paper size and paper source are taken from pageSettings;
        /// orientation is always forced to landscape.
        /// </summary>
        public BACnetTrendForm(ITextProvider textProvider, string currentUser, string project, string messageBoxTitle, PageSettings pageSettings, bool showStatusFlags = false)
        {
            InitializeComponent();

            // These defaults stay in effect unless TrendConfiguration is set later, which replaces
            // them wholesale.
            var trendConfigurationInfo = new TrendConfigurationInfo();
            trendConfigurationInfo.BackColor1 = Colors.FromRgb("173,178,231");
            trendConfigurationInfo.BackColor2 = Colors.FromRgb("255,255,255");
            trendConfigurationInfo.BackgroundMode = ALROREN.Trend.TrendControl.BackgroundFillStyle.Gradient;
            trendConfigurationInfo.ShowWidgets = false;
            trendConfigurationInfo.PrintBackground = false;
            trendConfigurationInfo.PrintTrackingData = false;
            trendConfigurationInfo.GridColor = Colors.FromRgb("192,192,192");
            trendConfigurationInfo.CurveColors = new List<Color>();
            trendConfigurationInfo.CurveColors.Add(Color.Red);
            trendConfigurationInfo.CurveColors.Add(Color.Green);
            trendConfigurationInfo.CurveColors.Add(Color.Blue);
            trendConfigurationInfo.CurveColors.Add(Color.Yellow);
            trendConfigurationInfo.CurveColors.Add(Color.Orange);
            trendConfigurationInfo.CurveColors.Add(Color.Violet);
            trendConfigurationInfo.CurveColors.Add(Color.White);
            trendConfigurationInfo.CurveColors.Add(Color.Turquoise);
            trendConfigurationInfo.CurveColors.Add(Color.Brown);
            trendConfigurationInfo.CurveColors.Add(Color.Tomato);
            TrendConfigurationInformations = trendConfigurationInfo;

            this.showStatusFlags = showStatusFlags;

            this.messageBoxTitle = messageBoxTitle;

            // Runs after InitializeComponent, so it switches off the OptimizedDoubleBuffer flag
            // that DoubleBuffered = true turned on there.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);

            Text = messageBoxTitle;

            // The Trend object receives the chart control and this form, so chart creation and
            // error reporting both go through it.
            trend = new Trend(trendControl, this, messageBoxTitle, currentUser, project, textProvider);

            // Exceptions from the trend are reported through this event rather than thrown, so the
            // handler must be attached before Create runs in Load.
            trend.TrendException += new TrendExceptionEventHandler(trend_TrendException);
            trend.Text = messageBoxTitle;
            trend.AppName = messageBoxTitle;

            // This printer object gets only the caller's printer name and landscape orientation.
            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.DefaultPageSettings.Landscape = true;
            printerSettings.PrinterName = pageSettings.PrinterSettings.PrinterName;

            PageSettings pgSettings = new PageSettings();
            pgSettings.Landscape = true;
            pgSettings.Margins = pageSettings.Margins;

            // If copying the caller's printer settings, paper size or source throws, empty
            // PaperSize and PaperSource objects are used instead; margins and landscape are kept.
            try
            {
                pgSettings.PrinterSettings = pageSettings.PrinterSettings;
                pgSettings.PaperSize = pageSettings.PaperSize;
                pgSettings.PaperSource = pageSettings.PaperSource;
            }
            catch
            {
                pgSettings.PaperSize = new PaperSize();
                pgSettings.PaperSource = new PaperSource();
            }
            trend.PageSettings = pgSettings;
            trend.PrinterSettings = printerSettings;

            trend.SingleObjTrend = true;
            trend.BACnetTrendLog = true;

            // The same BACnetCurveDataInfos instance is handed to the trend and kept here, so
            // curves added through AddObjData are the ones the trend draws.
            curveInfo = new BACnetCurveDataInfos(trend);
            trend.CurveInfos = curveInfo;
        }


        #endregion



        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion




        private TrendCtrl trendControl;

        private Trend trend;
        private string messageBoxTitle;
        private bool showStatusFlags;
        private BACnetCurveDataInfos curveInfo;
        /// <summary>
        /// Backing field for TrendConfiguration.
        /// </summary>
        private ITrendConfig trendConfiguration;

        /// <summary>
        /// Designer variable
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BACnetTrendForm));
            this.trendControl = new ALROREN.Trend.TrendControl.TrendCtrl();
            this.SuspendLayout();
            // 
            // trendControl
            // 
            this.trendControl.AllWidgetsEnable = false;
            this.trendControl.AreaDistance = 5;
            this.trendControl.AreasSequenceEnum = new ALROREN.Trend.TrendControl.AreaType[1];
            this.trendControl.AutoScaleX = false;
            this.trendControl.BackColor = System.Drawing.Color.Transparent;
            this.trendControl.BackColor1 = System.Drawing.Color.DarkSlateBlue;
            this.trendControl.BackColor2 = System.Drawing.Color.DimGray;
            this.trendControl.CurveTip = false;
            this.trendControl.DisplayGrids = false;
            resources.ApplyResources(this.trendControl, "trendControl");
            this.trendControl.EdgeRadius = 0;
            this.trendControl.GridLineColor = System.Drawing.Color.Empty;
            this.trendControl.LegendColumnsCount = 1;
            this.trendControl.LegendHeight = 45;
            this.trendControl.MainMarginDistance = 10;
            this.trendControl.MarginLeft = 0;
            this.trendControl.MarginRight = 15;
            this.trendControl.MaxTime = new System.DateTime(2009, 9, 15, 0, 0, 0, 0);
            this.trendControl.MinTime = new System.DateTime(2009, 9, 14, 0, 0, 0, 0);
            this.trendControl.Name = "trendControl";
            this.trendControl.PatternStyle = System.Drawing.Drawing2D.HatchStyle.Wave;
            this.trendControl.PatternType = ALROREN.Trend.TrendControl.BackgroundFillStyle.Gradient;
            this.trendControl.PointsVisible = false;
            this.trendControl.PrintBackground = true;
            this.trendControl.PrintTracking = true;
            this.trendControl.StopRefresh = false;
            this.trendControl.Tracking = false;
            this.trendControl.WidgetDistanceMin = 80;
            this.trendControl.ZoomTickMin = 6000000000L;
            // 
            // BACnetTrendForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this.trendControl);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjTrendForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.objTrendForm_Load);
            this.ResumeLayout(false);

        }

        public string LogoLeftPath { get; set; }
        public string LogoRightPath { get; set; }

        private bool showEnableCurvesDialog = false;
        public bool ShowEnableCurvesDialog
        {
            get
            {
                return showEnableCurvesDialog;
            }
            set
            {
                showEnableCurvesDialog = value;
            }
        }

        /// <summary>
        /// Setting this discards the constructor's look and builds a fresh TrendConfigurationInfo
        /// from the given config.
        /// </summary>
        public ITrendConfig TrendConfiguration
        {
            get
            {
                return trendConfiguration;
            }
            set
            {
                trendConfiguration = value;
                TrendConfigurationInformations = new TrendConfigurationInfo();
                TrendConfigurationInformations.SetITrendConfigInfos(value);
            }
        }

        internal TrendConfigurationInfo TrendConfigurationInformations { get; set; }


        /// <summary>
        /// Returns false when the data is rejected and a message has been shown, and true once the
        /// curve is added.
        /// </summary>
        public bool AddObjData(IObjData objData, LannonexLogRecord[] bACnetData)
        {
            this.trend.DataConsumptionContainer.ReadSettings();

            // An empty record array skips the time-span check and is still passed on to AddCurve.
            if (bACnetData.Length != 0)
            {
                // Both file times and TimeSpan use 100-nanosecond ticks, so the difference
                // converts directly. The span runs from the first record to the last. For example,
                // with MaxYears = 2 the limit is 730 days, so records spanning 800 days are
                // refused.
                TimeSpan dateDiff = new TimeSpan(bACnetData[bACnetData.Length - 1].TimeStamp.ToFileTimeUtc() - bACnetData[0].TimeStamp.ToFileTimeUtc());
                if (dateDiff.Days > trendControl.timeSettingsDialog.MaxYears * 365.0)
                {
                    MessageBox.Show(this, string.Format(ResourceStrings.IDS_TIMESPAN_EXCEEDED, trendControl.timeSettingsDialog.MaxYears), ResourceStrings.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
                    

            try
            {
                // A NotImplementedException is not an ArgumentException, so this case escapes the
                // catch below and reaches the caller.
                if (curveInfo.BACnetObjData.Count == 1 && showStatusFlags)
                {
                    throw new NotImplementedException("Status Flags können bis jetzt nur bei einer Kurve angezeigt werden.");
                }
                else
                {
                    // State-type properties need their state texts to label the curve, so a
                    // missing StateText is turned into an ArgumentException.
                    if (OdbObject.IsPropertyState(objData.ObjType, objData.PropertyId))
                    {
                        if (objData.StateText != null)
                            curveInfo.AddCurve(objData, bACnetData);
                        else
                        {
                            ArgumentException argException = new ArgumentException("NULL Referenz", "objData.StateText");
                            throw argException;
                        }
                    }
                    else
                        curveInfo.AddCurve(objData, bACnetData);
                }

            }
            catch (ArgumentException argException)
            {
                // Any ArgumentException, including one raised inside AddCurve, ends up here.
                PvMessageBox.Show(this, MsgBoxType.NotFatalOk, argException.Message, messageBoxTitle);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Inactive events are ignored. The category only chooses which format string is used, and
        /// the message names trend.dll together with the event's text.
        /// </summary>
        void trend_TrendException(object source, ErrorEventArgs e)
        {
            if (e.Active)
            {
                string format;
                switch (e.Category)
                {
                    case ExceptionCategory.Error: format = ResourceStrings.IDS_CORERES_ERR_EXTERNAL; break;
                    case ExceptionCategory.FatalError: format = ResourceStrings.IDS_CORERES_ERR_EXCEPTION; break;
                    default: format = ResourceStrings.IDS_CORERES_ERR_WARNING; break;
                }
                string message = string.Format(format, "trend.dll", e.Message);

                // The event can arrive on a worker thread, so the message box is marshalled to the
                // UI thread with Invoke.
                if (this.InvokeRequired)
                {
                    ShowMessageBoxDelegate msgBoxShow = new ShowMessageBoxDelegate(PvMessageBox.Show);
                    Invoke(msgBoxShow, this, MsgBoxType.NotFatalOk, message);
                }
                else
                {
                    PvMessageBox.Show(this, MsgBoxType.NotFatalOk, message, messageBoxTitle);
                }

                // A fatal error shows a second, fatal-type box after the ordinary one and then
                // closes the form.
                if (e.Category == ExceptionCategory.FatalError)
                {
                    if (this.InvokeRequired)
                    {
                        Invoke(new ShowMessageBoxDelegate(PvMessageBox.Show), this, MsgBoxType.FatalOK, message);
                    }
                    else
                    {
                        PvMessageBox.Show(this, MsgBoxType.FatalOK, message, messageBoxTitle);
                    }

                    // BeginInvoke queues Close on the UI thread, so the form closes only after
                    // this handler has returned, whichever thread raised the event.
                    BeginInvoke(new closeDelegate(this.Close));
                }
            }
        }

        private delegate void closeDelegate();

        /// <summary>
        /// The curve count is read here, so curves must be added through AddObjData before the form
        /// loads for the dialog decision to see them.
        /// </summary>
        private void objTrendForm_Load(object sender, EventArgs e)
        {
            // The curve-enable dialog is offered only when there are at least two curves and
            // ShowEnableCurvesDialog is true.
            if (curveInfo.BACnetObjData.Count <= 1 || !ShowEnableCurvesDialog)
                trend.DisableCurveEnableDialog();

            trend.SetTrendProperties(showStatusFlags);

            // A failed Create closes the form during Load.
            bool createOK = trend.Create();

            if (!createOK)
            {
                Close();
            }                
        }
    }
}
