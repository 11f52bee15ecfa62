/*
 * Connects a trend chart control to a web-service data container and adds export, configuration
 * and print functions to it. The constructor sets control options and calls startInit, which
 * builds the time dialog, the data container and the context menu items. A new configuration flows
 * through SendNewConfiguration and its event handler into setNewConfiguration, which merges
 * duplicate curves, rebuilds the areas in convertAreaConfigurationToDesign and forces a data
 * request. datacont_Filled then lets the control refresh again. Time and zoom changes clear every
 * curve subset and request the new range. Errors from the control and from the container are
 * passed on through TrendException, and the container's IsRunning and ConsumeRequestFlag are state
 * that many of these methods set in turn.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using ALROREN.Trend.TrendControl;
using ALROREN.Common;
using ALROREN.Database;
using ALROREN.Collections.Generic;
using BACnet.Types;

namespace ALROREN.Trend
{
    /// <summary>
    /// Works on the TrendCtrl passed to the constructor and on the WSDataContainer that startInit
    /// creates; every handler below uses DataConsumptionContainer without a null check, so
    /// startInit must have completed.
    /// </summary>
    internal class Trend
    {
        #region const

        public const int TrendDefLayoutVersion=2;

        #endregion const


        #region Enums

        #endregion Enums

        #region Structs
        /// <summary>
        /// One name and value row of the CSV export header; GetHeaderData adds them in a fixed
        /// order (project, user, date, then name and description per curve object), and the export
        /// reads them back by index.
        /// </summary>
        public struct ExportHeaderValuePair
        {
            public string HeaderPartName;
            public string HeaderPartValue;
        }
        #endregion Structs

        #region Delegates

        public delegate void InitWSDelegate(int trendId);
        public delegate void ReadTrendDefDelegate();

        #endregion Delegates

        #region Event Definitions

        internal delegate void TrendVisualisationConfigurationHandler(Object source, ConfigurationEventArgs e);
        
        /// <summary>
        /// Raised by SendNewConfiguration; startInit subscribes
        /// trendControl_OnVisualisationConfigurationEvent to it, so raising it applies the new
        /// configuration synchronously.
        /// </summary>
        internal event TrendVisualisationConfigurationHandler OnVisualisationConfigurationEvent;
        /// <summary>
        /// Raised by SendApplyConfigurationParameters; its handler only copies colors and display
        /// flags into the parent form's TrendConfiguration and does not rebuild any curve.
        /// </summary>
        internal event TrendVisualisationConfigurationHandler OnApplyVisualisationConfigurationEvent;

        #endregion Event Definitions

        #region Private Variables
        /// <summary>
        /// Print reads Landscape from this object before anything else, so it must be assigned
        /// through PageSettings before the print menu item is used.
        /// </summary>
        private PageSettings                pageSettings;
        private PrinterSettings             printerSettings;
        private string                      applicationName;
        private string                      text;
        private int                         trendFormIndex;

        //info indication is the trend just a datagenerator for a single object or is a complete BACnetTrend
        bool                                isSingleObjectTrend = false;
        bool isBACnetTrendLog = false;

        /// <summary>
        /// Writing the field directly skips the duplicate merge in the property setter; only
        /// trendControl_OnVisualisationConfigurationEvent does that, and it then calls
        /// setNewConfiguration, which runs the setter anyway.
        /// </summary>
        private TrendDefinitionInfos areasVisualisationConfigurations = new TrendDefinitionInfos();


        //---data export/import
        private CSVHEADERCOLUMNSTRINGS  csvHeaderColStrs;

        /// <summary>
        /// GetHeaderData replaces this list with a new one each time it runs; the export reads its
        /// entries by position, not by name.
        /// </summary>
        private List<ExportHeaderValuePair> exportHeaderValuePairs = new List<ExportHeaderValuePair>();

        #endregion Private Variables

        #region Internal Fields

        /// <summary>
        /// Created in startInit and handed to the control as well, so both share one instance;
        /// PrintPage reads the chosen time range from it for the page header.
        /// </summary>
        internal TimeAndSettingsControl TimeSettingsDialog;

        internal string                     currentUser;
        internal string                     project;
        internal BACnetTrendForm            ParentForm;
        internal TrendInfoContainer          TrendInfosContainer;
        internal ALROREN.Trend.TrendControl.TrendCtrl TrendControl;
        internal ITextProvider              TextProviderInfo;
        internal WSDataContainer            DataConsumptionContainer;

        internal bool InitTrackDia = false;
        /// <summary>
        /// True while Create should reload object infos from the template; the
        /// AreasVisualisationConfigurations setter clears it and SetTrendProperties sets it again.
        /// </summary>
        internal bool StillIsTemplateBased = true;
        internal string MessageBoxTitle = "";
        internal bool EnableAbort = false;
        
        internal TrackingDialog TrackingInformationsDialog;

        /// <summary>
        /// The three menu items exist from construction on, but they get their text, handlers and
        /// place in the context menu only in initVariableContextMenuItems.
        /// </summary>
        internal ToolStripMenuItem menuItemExportData = new ToolStripMenuItem();
        internal ToolStripMenuItem menuItemConfiguration = new ToolStripMenuItem();
        internal ToolStripMenuItem menuItemPrint = new ToolStripMenuItem();
        #endregion Internal Fields

        #region Printing Variables
        /// <summary>
        /// Keeps its value between PrintPage calls of one print job: 0 draws the chart page, any
        /// other value draws the tracking value page.
        /// </summary>
        private int pageToPrint = 0;
        #endregion Printing Variables

        #region Event Declaration
        /// <summary>
        /// Raised from SendTrendException, tr_TrendControlErrorEvent, datacont_OnException and
        /// datacont_Filled, always with this Trend as the sender.
        /// </summary>
        public event TrendExceptionEventHandler TrendException;

        #endregion Event Declaration

        #region Constructors

        /// <summary>
        /// Default constructor for Trend Class in Display Mode
        /// </summary>
        public Trend(ALROREN.Trend.TrendControl.TrendCtrl tr, BACnetTrendForm fo, string messageBoxTitle, string currentUser, string project, ITextProvider textProvider)
        {
            DisplayStatusFlags = false;
            this.project = project;

            this.currentUser = currentUser;
            this.MessageBoxTitle = messageBoxTitle;
            this.ParentForm = fo;
            this.TrendControl = tr;
            TextProviderInfo = textProvider;

            // These control options are set before startInit, which adds further display settings
            // such as CurveTip and EdgeRadius.
            tr.EnableLegendWrapping = true;

            // Errors reported by the control are translated into TrendException events by
            // tr_TrendControlErrorEvent.
            tr.TrendControlErrorEvent += new TrendControl.TrendCtrl.TrendControlErrorEventDelegate(tr_TrendControlErrorEvent);
            tr.DrawHorizontalGrid = true;
            tr.UseSpecialYAxisStyle = true;
            tr.EnableSetTrackingButtonState = true;
            // startInit runs last because it reads ParentForm for the logo paths and currentUser
            // and project for the print footer and the data container, all assigned above.
            startInit(tr);
        }
        #endregion Constructors

        #region Public Properties
        public bool DisplayStatusFlags
        {
            get;
            set;
        }

        /// <summary>
        /// A file path; printPageDrawBorder draws the logo only when the path is not null and the
        /// file exists, so a missing file leaves the logo area empty without an error.
        /// </summary>
        public string LeftPrintLogo
        {
            get;
            set;
        }

        public string RightPrintLogo
        {
            get;
            set;
        }

        /// <summary>
        /// Printed in the page footer; startInit fills it from currentUser, but a caller may
        /// overwrite it afterwards.
        /// </summary>
        public string PrintUserName
        {
            get;
            set;
        }

        public string PrintProject
        {
            get;
            set;
        }

        public List<ExportHeaderValuePair> ExportHeaderValuePairs
        {
            get
            {
                return exportHeaderValuePairs;
            }
            set
            {
                exportHeaderValuePairs = value;
            }
        }

        /// <summary>
        /// Stays null until GetHeaderData runs; the export uses that null check to build the header
        /// data only on its first run.
        /// </summary>
        public CSVHEADERCOLUMNSTRINGS CsvHeaderColStrs
        {
            get
            {
                return csvHeaderColStrs;
            }
        }


        public PageSettings PageSettings
        {
            get
            {
                return pageSettings;
            }
            set
            {
                pageSettings = value;
            }
        }

        public PrinterSettings PrinterSettings
        {
            get
            {
                return printerSettings;
            }
            set
            {
                printerSettings = value;
            }
        }

        public string AppName
        {
            get
            {
                return applicationName;
            }
            set
            {
                applicationName = value;

            }
        }

        /// <summary>
        /// Besides storing the value, the setter hands it to TrendControl.ApplicationText, so
        /// TrendControl must already be set; printPageDrawBorder prints this text as the second
        /// title line.
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                TrendControl.ApplicationText = value;
                text = value;                

            }
        }

        public int TrendFormIndex
        {
            get
            {
                return trendFormIndex;
            }
            set
            {
                trendFormIndex = value;
            }
        }


        //---info indication is the trend just a datagenerator for a single object or is a complete BACnetTrend
        public bool SingleObjTrend
        {
            get
            {
                return isSingleObjectTrend;
            }
            set
            {
                isSingleObjectTrend = value;
            }
        }

        public bool BACnetTrendLog
        {
            get
            {
                return isBACnetTrendLog;
            }
            set
            {
                isBACnetTrendLog = value;
            }
        }

        /// <summary>
        /// Reading returns the stored object as is; assigning runs the merge below, which removes
        /// repeated object and property pairs from TrendObjectProperties.
        /// </summary>
        public TrendDefinitionInfos AreasVisualisationConfigurations
        {
            get
            {
                return areasVisualisationConfigurations;
            }
            set
            {
                areasVisualisationConfigurations = value;
                // Doppelte nach einfachem mergen
                TrendProperty[] trendObjectProperties = new TrendProperty[areasVisualisationConfigurations.TrendObjectProperties.Count];
                areasVisualisationConfigurations.TrendObjectProperties.CopyTo(trendObjectProperties); // Temporäre Kopie der Originalobjekte
                areasVisualisationConfigurations.TrendObjectProperties.Clear();
                // An entry is kept only if no earlier kept entry has the same object name and
                // property ID, so the first occurrence wins; for example A/85, B/85, A/85 leaves
                // A/85 and B/85 in that order.
                for (int iO = 0; iO < trendObjectProperties.Length; iO++)
                {
                    bool found = false;
                    string objName = trendObjectProperties[iO].ObjPropRef.ObjName;
                    int propID = trendObjectProperties[iO].ObjPropRef.PropertyID;
                    for (int iM = 0; iM < areasVisualisationConfigurations.TrendObjectProperties.Count; iM++)
                    {
                        if (areasVisualisationConfigurations.TrendObjectProperties[iM].ObjPropRef.ObjName == objName &&
                            areasVisualisationConfigurations.TrendObjectProperties[iM].ObjPropRef.PropertyID == propID)
                        {
                            found = true;
                            break;
                        }
                    }
                    // For a duplicate nothing happens here, so CurveConfig keeps its entry for
                    // that position while TrendObjectProperties gets shorter; after a merge the
                    // two lists can differ in length.
                    if (!found)
                    {
                        areasVisualisationConfigurations.TrendObjectProperties.Add(trendObjectProperties[iO]);
                        CurveConfig curveConfig = new CurveConfig();
                        // CurveConfig is indexed by the position in the original copy, not in the
                        // deduplicated list, so it must hold at least as many entries as the
                        // original TrendObjectProperties did.
                        curveConfig.YScaleType = areasVisualisationConfigurations.TrendConfigurationDetails.CurveConfig[iO].YScaleType;
                        // ObjMinMax takes the axis range from the object's database limits, while
                        // Manual keeps the begin and end values from the assigned configuration;
                        // for any other scale type YBegin and YEnd keep their defaults.
                        if (curveConfig.YScaleType == YScaleType.ObjMinMax)
                        {
                            curveConfig.YBegin = trendObjectProperties[iO].ObjDataBaseInfo.ObjectMinValue;
                            curveConfig.YEnd = trendObjectProperties[iO].ObjDataBaseInfo.ObjectMaxValue;
                        }
                        else if (curveConfig.YScaleType == YScaleType.Manual)
                        {
                            curveConfig.YBegin = value.TrendConfigurationDetails.CurveConfig[iO].YBegin;
                            curveConfig.YEnd = value.TrendConfigurationDetails.CurveConfig[iO].YEnd;
                        }
                        // Widget, color and area type are copied whatever the scale type is; only
                        // YBegin and YEnd depend on the branch above.
                        curveConfig.WidgetInt = areasVisualisationConfigurations.TrendConfigurationDetails.CurveConfig[iO].WidgetInt;
                        curveConfig.Color = areasVisualisationConfigurations.TrendConfigurationDetails.CurveConfig[iO].Color;
                        curveConfig.AreaType = areasVisualisationConfigurations.TrendConfigurationDetails.CurveConfig[iO].AreaType;

                        // The rebuilt entry replaces the one at the same index, so a kept curve
                        // keeps its slot in CurveConfig even after earlier duplicates were
                        // removed.
                        areasVisualisationConfigurations.TrendConfigurationDetails.CurveConfig[iO] = curveConfig;
                    }
                }
                // Any configuration set through this property counts as user-defined, so Create no
                // longer reloads object infos from the template.
                StillIsTemplateBased = false;
            }
        }


        #endregion Public Properties

        #region Internal Properties

        /// <summary>
        /// Must be assigned before convertAreaConfigurationToDesign or GetHeaderData runs, since
        /// both read BACnetObjData from it by index.
        /// </summary>
        internal BACnetCurveDataInfos CurveInfos
        {
            get;
            set;
        }
        #endregion Internal Properties

        #region Private Methods
        /// <summary>
        /// Shared convert time method
        /// </summary>
        private string convertTimeToCultureString(CultureInfo inf, DateTime dt)
        {
            // The output joins the culture's short date and long time patterns, for example
            // 31.12.2011 23:59:59 under de-DE.
            string cuTime = "";
            DateTimeFormatInfo dateformatinfo = inf.DateTimeFormat;
            // The two patterns are placed inside a composite format item, so the culture's
            // patterns decide the order of day, month and year and whether a 12 or 24 hour clock
            // is used.
            string format = dateformatinfo.ShortDatePattern + " " + dateformatinfo.LongTimePattern;
            cuTime = String.Format("{0:" + format + "}", dt);

            return cuTime;
        }

        /// <summary>
        /// Method to initialise tool menu options 
        /// </summary>
        private void initVariableContextMenuItems(TrendControl.TrendCtrl tr)
        {
            #region MenuItemExportData

            // The menu texts are fixed strings here, while the export and print code take their
            // texts from ResourceStrings.
            menuItemExportData.Name = "menuItemExportData";
            menuItemExportData.Size = new System.Drawing.Size(210, 22);
            menuItemExportData.Text = "Daten exportieren ...";
            
            //Handlers
            this.menuItemExportData.Click += new EventHandler(this.MenuItemExportData_Click);

            // Export is inserted at position 3 of the existing context menu, which must already
            // hold at least three items or Insert throws; configuration and print are appended at
            // the end.
            tr.ContextMenuTrendCtrlMethods.Items.Insert(3, this.menuItemExportData);

            #endregion

            #region MenuItemConfiguration

            menuItemConfiguration.Name = "menuItemConfiguration";
            menuItemConfiguration.Size = new System.Drawing.Size(210, 22);
            menuItemConfiguration.Text = "Konfiguration ...";
            this.menuItemConfiguration.Click += new System.EventHandler(this.menuItemConfiguration_Click);

            // Because export is inserted at index 3 and these two are appended, their final
            // positions depend on how many items the control's menu already holds.
            tr.ContextMenuTrendCtrlMethods.Items.Add(this.menuItemConfiguration);

            #endregion

            #region MenuItemPrint

            menuItemPrint.Name = "menuItemPrint";
            menuItemPrint.Size = new System.Drawing.Size(210, 22);
            menuItemPrint.Text = "Drucken ...";
            this.menuItemPrint.Click += new System.EventHandler(this.MenuItemPrint_Click);

            tr.ContextMenuTrendCtrlMethods.Items.Add(this.menuItemPrint);

            #endregion


        }

        /// <summary>
        /// Initialisation of Trend
        /// </summary>
        private void startInit(ALROREN.Trend.TrendControl.TrendCtrl trendCtrl)
        {
            this.TrendControl           = trendCtrl;
            
            // The initial range is parsed with en-US rules, so "02.01.2012" is read month first;
            // both values are converted to UTC for the time dialog and back to local time for the
            // control.
            DateTime max = Convert.ToDateTime("02.01.2012", CultureInfo.GetCultureInfo("en-us")).ToUniversalTime();
            DateTime min = Convert.ToDateTime("01.01.2012", CultureInfo.GetCultureInfo("en-us")).ToUniversalTime();

            // wg. SetTimePickerTimesUTC aufgerufen von TimeAndSettings  -> Local Anfangszeiten ->
            TimeSettingsDialog = new TimeAndSettingsControl(this);
            TimeSettingsDialog.SetTimePickerTimesUTCLocalFromTo(min, max);

            // The control gets local times while the dialog was given the UTC values, so both show
            // the same moment.
            trendCtrl.MaxTime = max.ToLocalTime();
            trendCtrl.MinTime = min.ToLocalTime();

            trendCtrl.TimeSettingsDialog = TimeSettingsDialog;
            trendCtrl.ShowAreaFrame = false;

            // These logo paths come from the form at start; Create reads them again so later
            // changes to the form's paths reach the printout.
            LeftPrintLogo = ParentForm.LogoLeftPath;
            RightPrintLogo = ParentForm.LogoRightPath;
            PrintUserName = currentUser;
            PrintProject = project;

            //------------------------------------------
            this.OnVisualisationConfigurationEvent += new TrendVisualisationConfigurationHandler(this.trendControl_OnVisualisationConfigurationEvent);
            this.OnApplyVisualisationConfigurationEvent += new TrendVisualisationConfigurationHandler(this.trendControl_OnApplyVisualisationConfigurationEvent);

            trendCtrl.CurveTip = false;
            trendCtrl.EdgeRadius = 5;
            trendCtrl.MainMarginDistance = 30;


            //-----
            //Register Eventhandler//
            this.ParentForm.FormClosing += new FormClosingEventHandler(parentForm_FormClosing);
            
            // Time and zoom changes both clear the curve subsets and request the new range from
            // the container.
            this.TrendControl.OnTimeChange += new TrendControl.TrendCtrl.TimeChangeEventHandler(trendControl_OnTimeChange);
            this.TrendControl.OnZoomChange += new TrendControl.TrendCtrl.ZoomChangeEventHandler(trendControl_OnZoomChange);

            #region Try
            try
            {
                //---data consumption mit WebService
                DataConsumptionContainer = new WSDataContainer(currentUser, trendCtrl, this);
                DataConsumptionContainer.OnPaintReady += new WSDataContainer.PaintReadyEventHandler(datacont_Filled);
                DataConsumptionContainer.OnException += new WSDataContainer.ExceptionEventHandler(datacont_OnException);

                // One curve point is requested per pixel of the widest window the system allows,
                // so no width can show more points than were loaded.
                DataConsumptionContainer.CurvePointCount = SystemInformation.MaxWindowTrackSize.Width;

                // Object infos are requested on the first consume, before any curve data.
                DataConsumptionContainer.GetObjInfosRequestFlag = true;
                
                // The menu items are added only after the container exists, since the
                // configuration item passes DataConsumptionContainer.VisualizedObjectNames to its
                // dialog; if anything above throws, no item is added and the exception reaches the
                // constructor's caller.
                initVariableContextMenuItems(trendCtrl);
            }
            catch (Exception exf)
            {
                throw exf;
            }
            #endregion Try
        
        }

        /// <summary>
        /// Called from parentForm_FormClosing; the container is left stopped with
        /// ConsumeRequestFlag false and IsRunning true.
        /// </summary>
        private void closeTrendAndMsgClient()
        {
            Debug.WriteLine("Ende");
            // Stopping consumption and marking the container as running keeps new requests from
            // starting while the web service is disconnected.
            DataConsumptionContainer.ConsumeRequestFlag = false;
            DataConsumptionContainer.IsRunning = true;

            string IDMess = this.DataConsumptionContainer.DisconnectWebService();
        }

        /// <summary>
        /// Applies a configuration in a fixed order: pause refreshing, mark the definition as
        /// changed, merge duplicates, rebuild the areas, then force a consume that also fetches
        /// object infos.
        /// </summary>
        private void setNewConfiguration(TrendDefinitionInfos definitionInfos)
        {
            // Refresh is paused until datacont_Filled sets StopRefresh back to false after the new
            // data arrives.
            this.TrendControl.StopRefresh = true;

            // The change flag is raised before any list is rebuilt, and it stays set for the
            // container to read during the consume started below.
            DataConsumptionContainer.TrendDefinitionChangedFlag = true;
            try
            {
                // Assigning through the property rather than the field runs the duplicate merge
                // and clears StillIsTemplateBased.
                AreasVisualisationConfigurations = definitionInfos;
                // The rebuild must follow the property assignment because it reads the merged
                // TrendObjectProperties and the rebuilt CurveConfig entries.
                convertAreaConfigurationToDesign();

                //---initWebServer
                DataConsumptionContainer.GetObjInfosRequestFlag = true;
                //--- forced consume
                DataConsumptionContainer.IsRunning = false;
                DataConsumptionContainer.ConsumeRequestFlag = true;
                DataConsumptionContainer.RequestDataConsumption();
            }
            catch (Exception exf)
            {
                // An exception reaches trendControl_OnVisualisationConfigurationEvent, which shows
                // it with error position 1, and the Refresh below is then skipped.
                throw exf;
            }
            // Refresh runs while StopRefresh may still be true; it is set back to false only in
            // datacont_Filled.
            this.TrendControl.Refresh();
        }

        /// <summary>
        /// Rebuilds TrendInfosContainer.Areas and the container's curve list from the current
        /// configuration; it needs TrendInfosContainer, which Create builds, and CurveInfos.
        /// </summary>
        private void convertAreaConfigurationToDesign()
        {
            try
            {
                TrendConfigurationInfo ci = this.AreasVisualisationConfigurations.TrendConfigurationDetails;
                List<TrendProperty> co = this.AreasVisualisationConfigurations.TrendObjectProperties;
                // The colors are copied into an array so they can be read by the CurveConfig
                // position below.
                Color[] curveColors = new Color[ci.CurveColors.Count];
                ci.CurveColors.CopyTo(curveColors, 0);

                // These display settings are copied one by one; areas and curves are rebuilt
                // further down.
                TrendInfosContainer.TrendConfiguration.BackColor1 = ci.BackColor1;
                TrendInfosContainer.TrendConfiguration.BackColor2 = ci.BackColor2;
                TrendInfosContainer.TrendConfiguration.BackgroundMode = ci.BackgroundMode;
                TrendInfosContainer.TrendConfiguration.ShowWidgets = ci.ShowWidgets;
                TrendInfosContainer.TrendConfiguration.PrintBackground = ci.PrintBackground;
                TrendInfosContainer.TrendConfiguration.PrintTrackingData = ci.PrintTrackingData;
                TrendInfosContainer.TrendConfiguration.GridColor = ci.GridColor;

                // Status flag areas survive a reconfiguration; all other areas are removed and
                // rebuilt below from AreaConfig.
                if (TrendInfosContainer.Areas == null)
                    TrendInfosContainer.Areas = new SortedArrayList<AreaInfoCont>();
                else
                {
                    // The index only advances when nothing was removed, because Remove shifts the
                    // next element into the current slot.
                    for (int o = 0; o < TrendInfosContainer.Areas.Count; )
                    {
                        if (TrendInfosContainer.Areas[o].AreaType != AreaType.StatusFlagsArea)
                            TrendInfosContainer.Areas.Remove(TrendInfosContainer.Areas[o]);
                        else
                            o++;
                    }
                }
                // A new empty list replaces the previously visualised object names before any
                // curve is added again.
                DataConsumptionContainer.VisualizedObjectNames = new SortedArrayList<ObjectTagDataBaseInformation>();
                // indexObject runs across all areas, while indexColor starts at 0 again for each
                // area, so objects are handed out one after the other over the whole loop.
                int indexObject = 0;
                // Curves are assigned to areas in AreaConfig order, and each area takes the next
                // unassigned object whose CurveConfig has a matching AreaType, so the order of
                // TrendObjectProperties must follow the curve order.
                foreach (ControlAreaInfo cai in ci.AreaConfig)
                {
                    AreaInfoCont ac = new AreaInfoCont(cai.AreaType);
                    List<CurveObjectDesignInfo> cod = new List<CurveObjectDesignInfo>();
                    int indexCurveObj = 0;
                    // indexColor is the position in CurveConfig, counted for every entry whether
                    // or not it matches, so the color and the BACnetObjData entry follow that
                    // position rather than the object.
                    int indexColor = 0;
                    // Example: AreaConfig A then B, CurveConfig areas A, B, A and three objects;
                    // area A gets CurveConfig 0 with object 0 and CurveConfig 2 with object 1,
                    // then area B gets CurveConfig 1 with object 2.
                    foreach (CurveConfig cc in ci.CurveConfig)
                    {
                        // Once all objects are used, the remaining CurveConfig entries add no
                        // curve, and an area whose type no entry matches gets an empty curve list.
                        if (indexObject < co.Count && cc.AreaType == cai.AreaType)
                        {
                            CurveObjectDesignInfo c = new CurveObjectDesignInfo();
                            c.CurveDesign.YScaleTypeInfo = cc.YScaleType;
                            // Only Manual copies the stored limits, and a null YBegin or YEnd
                            // keeps the design's default; for ObjMinMax the database limits reach
                            // the design through MaximumObjectValue and MinimumObjectValue below.
                            if (c.CurveDesign.YScaleTypeInfo == YScaleType.Manual)
                            {
                                if (cc.YBegin.HasValue)
                                    c.CurveDesign.YAxisStartValue = cc.YBegin.Value;
                                if (cc.YEnd.HasValue)
                                    c.CurveDesign.YAxisEndValue = cc.YEnd.Value;
                            }

                            c.CorrespondingAreaPosition = cai.AreaPosition;
                            c.CurveDesign.WidgetTypeInt = cc.WidgetInt;
                            
                            
                            // The color is taken from CurveColors first, then from the curve's own
                            // configured color, and black only when neither list reaches this
                            // index.
                            if (curveColors.Length > indexColor)
                                c.CurveDesign.CurveColor = curveColors[indexColor];
                            else
                                if (this.AreasVisualisationConfigurations.TrendConfigurationDetails.CurveConfig.Count > indexColor)
                                {
                                    c.CurveDesign.CurveColor = this.AreasVisualisationConfigurations.TrendConfigurationDetails.CurveConfig[indexColor].Color;
                                }
                                else
                                    c.CurveDesign.CurveColor = System.Drawing.Color.Black;
                            
                            
                            // The object is chosen by indexObject, not by indexColor, so the
                            // object and the CurveConfig entry line up only when the objects are
                            // in the order the loops visit the entries.
                            TrendProperty ob = co[indexObject];
                            BACnetPropRef objPropRef = ob.ObjPropRef;

                            // CurveInfos.BACnetObjData is indexed by the curve configuration
                            // index, so it must hold an entry for every CurveConfig position that
                            // is used.
                            DataConsumptionContainer.AddKurve(objPropRef.ObjName, (BACnetPropertyID)objPropRef.PropertyID, CurveInfos.BACnetObjData[indexColor].ObjType, false);

                            c.ObjectName = ob.ObjPropRef.ObjName;
                            c.CurveDesign.MaximumObjectValue = ob.ObjDataBaseInfo.ObjectMaxValue;
                            c.CurveDesign.MinimumObjectValue = ob.ObjDataBaseInfo.ObjectMinValue;

                            indexCurveObj++;
                            indexObject++;


                            cod.Add(c);
                        }
                        // This increment is outside the match test, so skipped entries still move
                        // the color and BACnetObjData position on.
                        indexColor++;
                    }
                    ac.Curves = cod;
                    // Insert at AreaPosition requires positions to be added in an order that never
                    // goes past the current count; a position beyond it throws.
                    TrendInfosContainer.Areas.Insert(cai.AreaPosition, ac);
                }
            
            }
            catch (Exception exf)
            {
                throw exf;
            }
        }
        #endregion Private Methods

        #region Internal Methods
        /// <summary>
        /// Shows a print dialog for a new PrintDocument whose pages are drawn by PrintPage;
        /// pageSettings must not be null.
        /// </summary>
        internal void Print(ALROREN.Trend.TrendControl.TrendCtrl tr)
        {
            // Landscape is forced while the dialog is shown, and the caller's orientation is
            // restored at the end even when printing fails.
            bool tmp = pageSettings.Landscape;

            pageSettings.Landscape = true;
            DialogResult result = DialogResult.None;
            try
            {
                PrintDialog printDialog = new PrintDialog();
                // These dialog options are offered, but PrintPage always decides the page count
                // itself from the tracking state.
                printDialog.AllowSomePages = true;
                printDialog.AllowSelection = true;
                PrintDocument printDocument = new PrintDocument();
                printDocument.DefaultPageSettings = pageSettings;
                printDocument.PrinterSettings = pageSettings.PrinterSettings;

                // PrintPage is attached only for the time of this dialog and print, and detached
                // again below.
                printDocument.PrintPage += new PrintPageEventHandler(PrintPage);

                printDialog.Document = printDocument;
                result = printDialog.ShowDialog();

                // The margins are only set after the dialog closes, so they follow the orientation
                // the user finally chose.
                if (result.ToString() == "OK")
                {
                    if (printDocument.DefaultPageSettings.Landscape)
                    {
                        // Margins are in hundredths of an inch, so landscape gets 0.5 inch at the
                        // top, 0.33 on the left and 0.66 on the right and bottom.
                        printDocument.DefaultPageSettings.Margins.Top = 50;
                        printDocument.DefaultPageSettings.Margins.Left = 33;
                        printDocument.DefaultPageSettings.Margins.Right = 66;
                        printDocument.DefaultPageSettings.Margins.Bottom = 66;
                    }
                    else
                    {
                        printDocument.DefaultPageSettings.Margins.Top = 11;
                        printDocument.DefaultPageSettings.Margins.Left = 100;
                        printDocument.DefaultPageSettings.Margins.Right = 66;
                        printDocument.DefaultPageSettings.Margins.Bottom = 66;
                    }

                    // Printing calls PrintPage once per page until it sets HasMorePages to false.
                    printDialog.Document.Print();
                }
                // A new delegate for the same method compares equal to the one added above, so
                // this removes it.
                printDocument.PrintPage -= new PrintPageEventHandler(PrintPage);

            }
            catch (System.Exception exp)
            {
                // Any exception in the dialog or the printing only shows a message, and the
                // orientation is still restored below.
                MessageBox.Show(null, exp.Message, "Trend");
            }
            pageSettings.Landscape = tmp;
            
        }

        /// <summary>
        /// Does nothing when nobody has subscribed; startInit subscribes one handler, which applies
        /// the configuration and starts a new data request.
        /// </summary>
        internal void SendNewConfiguration(TrendDefinitionInfos trendVisualisationConfig)
        {
            if (OnVisualisationConfigurationEvent != null)
                OnVisualisationConfigurationEvent(this, new ConfigurationEventArgs(trendVisualisationConfig));
            
        }

        /// <summary>
        /// Passes the configuration to trendControl_OnApplyVisualisationConfigurationEvent, which
        /// copies its display settings to the parent form's TrendConfiguration.
        /// </summary>
        internal void SendApplyConfigurationParameters(TrendDefinitionInfos trendVisualisationConfig)
        {
            if (OnApplyVisualisationConfigurationEvent != null)
                OnApplyVisualisationConfigurationEvent(this, new ConfigurationEventArgs(trendVisualisationConfig));
        }

        /// <summary>
        /// Setting StillIsTemplateBased again makes the next Create reload object infos from the
        /// template.
        /// </summary>
        internal void SetTrendProperties(bool showStatusFlags)
        {
            this.DataConsumptionContainer.ReadShowStatusFlags = showStatusFlags;
            StillIsTemplateBased = true;
        }

        /// <summary>
        /// Always creates a fatal error; the manual flag only decides whether consumption is
        /// released again at the end.
        /// </summary>
        internal void SendTrendException(string message, bool manual)
        {
            ErrorEventArgs errEv = new ErrorEventArgs(true, message, ExceptionCategory.FatalError, manual);
            
            // The event is only raised once the form has a handle, which means an error that comes
            // in earlier is never reported.
            if (ParentForm.IsHandleCreated && TrendException != null)
            {
                bool InvokeRequired = ParentForm.InvokeRequired;

                Debug.WriteLine(String.Format("Send Trend Exception (Message = {0}; manual = {1})", message, manual));
                
                // Consumption is held while the handlers run; for errors that are not manual it is
                // released again right after.
                this.DataConsumptionContainer.IsRunning = true;

                TrendException(this, errEv);
            }
            
            // With manual true and handlers present, IsRunning stays true after this method;
            // without a handle or handlers a manual error leaves IsRunning unchanged, and a
            // non-manual one still sets it to false.
            if (!manual)
            {
                Debug.WriteLine("Send Trend Exception -> Enable Timer2 and isrunning");
                this.DataConsumptionContainer.IsRunning = false;
            }
        }

        /// <summary>
        /// Forwards the error through datacont_OnException, which raises TrendException again with
        /// manual set to false; it does not change IsRunning.
        /// </summary>
        internal void ReleaseTrendException(Object sender, ErrorEventArgs e)
        {
            datacont_OnException(sender, e);
        }

        #endregion Internal Methods

        #region Public Methods

        public void DisableCurveEnableDialog()
        {
            this.TrendControl.DisableCurveEnableDialog();
        }

        /// <summary>
        ///  Method to create Trend
        /// </summary>
        public bool Create()
        {
            // The logo paths are read again here so changes to the form's paths after construction
            // reach the printout.
            LeftPrintLogo = ParentForm.LogoLeftPath;
            RightPrintLogo = ParentForm.LogoRightPath;

            // Create leaves the container stopped; the shown paths that start a consume again are
            // setNewConfiguration and the time and zoom handlers.
            DataConsumptionContainer.ConsumeRequestFlag = false;
            DataConsumptionContainer.IsRunning = true;

            // The control is hidden here, and nothing in Create makes it visible again.
            this.TrendControl.Visible = false;

            DataConsumptionContainer.ReadSettings();

            // Each Create builds a new tracking dialog and hands it to the control, replacing the
            // previous one.
            TrackingInformationsDialog = new TrackingDialog(this);
            this.TrendControl.TrackingInformationsDialog = TrackingInformationsDialog;

            // The info container is built only once, so a later Create reuses it with its existing
            // areas.
            if (this.TrendInfosContainer == null)
            {
                TrendInfosContainer = new TrendInfoContainer(this, this.TrendControl);
            }

            if (StillIsTemplateBased)
            {
                TrendInfosContainer.GetObjectInfos();
            }

            // The time dialog is set to a from and to range after each Create.
            this.TrendControl.TimeSettingsDialog.ComboBoxTimeRangeTypeSelectedIndex = TimeRangeType.FromTo;

            return true;
        }

        /// <summary>
        /// Method to create header data
        /// (used by ExportData)
        /// </summary>
        public void GetHeaderData()
        {
            // Creating this object also marks the header as built, since the export checks
            // CsvHeaderColStrs for null.
            csvHeaderColStrs = new CSVHEADERCOLUMNSTRINGS();

            this.ExportHeaderValuePairs = new System.Collections.Generic.List<ExportHeaderValuePair>();

            ExportHeaderValuePair projectPair = new ExportHeaderValuePair();
            projectPair.HeaderPartName = csvHeaderColStrs.IdSaveHeadProject;
            projectPair.HeaderPartValue = project;
            ExportHeaderValuePairs.Add(projectPair);

            ExportHeaderValuePair userPair = new ExportHeaderValuePair();
            userPair.HeaderPartName = csvHeaderColStrs.IdSaveHeadUser;
            userPair.HeaderPartValue = currentUser;
            ExportHeaderValuePairs.Add(userPair);

            ExportHeaderValuePair datePair = new ExportHeaderValuePair();
            datePair.HeaderPartName = csvHeaderColStrs.IdSaveHeadGenerateDate;
            // The date value stays empty here; the export writes the current time into its row
            // instead.
            datePair.HeaderPartValue = "";
            ExportHeaderValuePairs.Add(datePair);

            // Each curve object adds two pairs, so two objects give 3 + 4 = 7 pairs, with the
            // first object's name and description at index 3 and 4; the export reads only indices
            // 0 to 4, so only the first object reaches the file header.
            for (int i = 0; i < CurveInfos.BACnetObjData.Count; i++)
            {
                ExportHeaderValuePair objNamePair = new ExportHeaderValuePair();
                // The object name label comes from ResourceStrings, while the other labels come
                // from csvHeaderColStrs.
                objNamePair.HeaderPartName = ResourceStrings.ID_SAVEHEAD_OBJNAME;
                objNamePair.HeaderPartValue = "";
                if(!string.IsNullOrEmpty(CurveInfos.BACnetObjData[i].ObjName))
                    objNamePair.HeaderPartValue = CurveInfos.BACnetObjData[i].ObjName;
                ExportHeaderValuePairs.Add(objNamePair);

                ExportHeaderValuePair descriptionPair = new ExportHeaderValuePair();
                descriptionPair.HeaderPartName = csvHeaderColStrs.IdSaveHeadDescription;
                descriptionPair.HeaderPartValue = "";
                if(!string.IsNullOrEmpty(CurveInfos.BACnetObjData[i].Description))
                    descriptionPair.HeaderPartValue = CurveInfos.BACnetObjData[i].Description;
                ExportHeaderValuePairs.Add(descriptionPair);
            }
        }

        #endregion Public Methods

        #region Eventhandler
        #region Contextmenu Events
        /// <summary>
        /// Tracking line refreshing is off while the print dialog and printing run, and on again
        /// afterwards.
        /// </summary>
        public void MenuItemPrint_Click(Object sender, EventArgs e)
        {
            this.TrendControl.RefreshTrackLine = false;
            Print(TrendControl);
            this.TrendControl.RefreshTrackLine = true;
        }

        /// <summary>
        /// Method to export current data as csv-File
        /// </summary>
        public void MenuItemExportData_Click(Object sender, EventArgs e)
        {
            // Header data is built once and reused for later exports, so changes to project or
            // objects after the first export are not shown in the header.
            if(this.CsvHeaderColStrs == null)
                GetHeaderData();

            string listSep,
                   curSep;
            curSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The list separator follows the current culture, for example a semicolon under de-DE
            // and a comma under en-US; the legend line further down always uses a semicolon.
            listSep = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            SaveFileDialog saveDiag = new SaveFileDialog();
            // The dialog opens in the user's documents folder.
            saveDiag.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveDiag.Filter =  ResourceStrings.IDS_SAVE_CSV;

            DialogResult result = saveDiag.ShowDialog();

            string line = "";

            if (result == DialogResult.OK)
            {
                if (saveDiag.FileName != "")
                {
                    StreamWriter tw = null;
                    bool success = true;
                    try
                    {
                        // The second argument false means an existing file is overwritten, not
                        // appended to.
                        tw = new StreamWriter(saveDiag.FileName, false, Encoding.Default);
                    }
                    catch (System.Exception exc)
                    {
                        success = false;
                        // If the file cannot be opened, the message is shown and nothing is
                        // written.
                        MessageBox.Show(this.TrendControl.FindForm(), exc.Message, "Trend", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }


                    if (success)
                    {
                        // The header rows use fixed list indices 0 to 4, so at least one curve
                        // object is required; with none, the access at index 3 throws.
                        CSVFileHeader header = new CSVFileHeader(ResourceStrings.IDS_TYPEOFFILE, 1, CSVFileHeader.Encoding.UTF8, 14);

                        // The rows are written as project, date, first object name, first object
                        // description and user, which is not the order of the stored pairs.
                        header.AddRow(new string[] { ExportHeaderValuePairs[0].HeaderPartName, ExportHeaderValuePairs[0].HeaderPartValue});
                        // The generation date is stamped at export time, not taken from the stored
                        // pair value.
                        header.AddRow(new string[] { ExportHeaderValuePairs[2].HeaderPartName, convertTimeToCultureString(CultureInfo.CurrentCulture, DateTime.Now) });
                        header.AddRow(new string[] { ExportHeaderValuePairs[3].HeaderPartName, ExportHeaderValuePairs[3].HeaderPartValue });
                        header.AddRow(new string[] { ExportHeaderValuePairs[4].HeaderPartName, ExportHeaderValuePairs[4].HeaderPartValue });
                        header.AddRow(new string[] { ExportHeaderValuePairs[1].HeaderPartName, ExportHeaderValuePairs[1].HeaderPartValue });
                        header.GetObjectData(tw);
                        tw.WriteLine();
                        int count = 0;
                        int counter = 0;
                        // Status flag areas are skipped; every other area is treated as a
                        // ChartArea with its own curve subsets.
                        for (int i = 0; i < TrendControl.Areas.Length; i++)
                        {

                            if (!(TrendControl.Areas[i] is ALROREN.Trend.TrendControl.StatusFlagsArea))
                            {

                                count = ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets.Count;
                                for (int j = 0; j < count; j++)
                                {

                                    double res = ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j].Resolution;
                                    counter = ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j].PointArray.Count;
                                    ALROREN.Trend.TrendControl.CurveSubset cursub = ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j];
                                    // Each curve block starts with a legend line of first and
                                    // second legend string and unit, with -/- when the unit is
                                    // null.
                                    if (cursub.Unit != null)
                                        line = cursub.FirstLegendString + ";" + cursub.SecondLegendString + ";" + cursub.Unit;
                                    else
                                        line = cursub.FirstLegendString + ";" + cursub.SecondLegendString + ";" + "-/-";

                                    tw.WriteLine(line);
                                    // Binary areas get an extra state column, and its header line
                                    // matches that.
                                    bool isBinaryArea = (TrendControl.Areas[i] is ALROREN.Trend.TrendControl.BinaryArea);
                                    if (isBinaryArea)
                                    {
                                        tw.WriteLine(String.Format("Datum"+listSep+"Uhrzeit" + listSep + "Wert" + listSep + "Zustand" + listSep + "Statusflags"));
                                    }
                                    else
                                    {
                                        tw.WriteLine(String.Format("Datum" + listSep + "Uhrzeit" + listSep + "Wert" + listSep + "Statusflags"));
                                    }

                                    for (int m = 0; m < counter; m++)
                                    {
                                        YValueTimePoint yt = cursub.PointArray[m];
                                        DateTime pointTime = yt.TimeX.ToLocalTime();

                                        // Only points inside the visible time range are written;
                                        // pseudo points are filtered out further down but still
                                        // shape the row.
                                        if ((pointTime >= this.TrendControl.MinTime.ToLocalTime()) && (pointTime <= this.TrendControl.MaxTime.ToLocalTime()))
                                        {
                                            // The date uses the culture's short date and the time
                                            // a 24 hour clock, for example 31.12.2011 and 23:59:59
                                            // joined by the list separator.
                                            line = String.Format(pointTime.ToShortDateString() + listSep + String.Format("{0:HH:mm:ss}", pointTime));
                                            if (yt.IsEmpty)
                                            {
                                                // Gaps are written as *** so that rows with no
                                                // measured value stay aligned with the header.
                                                line += listSep + "***";
                                            }
                                            else
                                            {
                                                line += listSep + this.TrendControl.ResolutionFormat(yt.YValue, res);
                                            }
                                            if (isBinaryArea)
                                            {
                                                // A binary value outside the range of its state
                                                // texts is written with the unknown multistate text
                                                // instead of throwing an index error.
                                                if ((yt.YValue >= 0) && ((int)yt.YValue < cursub.BinaryValues.Length))
                                                    line += listSep + cursub.BinaryValues[(int)yt.YValue];
                                                else
                                                    line += listSep + String.Format(ResourceStrings.IDS_UNKNOWN_MULTISTATE, (int)yt.YValue);

                                            }
                                            // Only points of type ExtYt get a status flags column;
                                            // other rows end after the value or state column.
                                            if (yt is ALROREN.Trend.TrendControl.ExtYt)
                                            {
                                                ALROREN.Trend.TrendControl.ExtYt ex = (ALROREN.Trend.TrendControl.ExtYt)yt;
                                                ALROREN.Trend.TrendControl.StatusFlags st = ex.StatusFlags;
                                                line += listSep + OdbObject.GetStatusFlagsText((BACnetStatusFlags) st.FlagValueInt);
                                            }

                                            if (!yt.IsPseudo)
                                                tw.WriteLine(line);
                                        }

                                    }
                                    // An empty line separates one curve's block from the next.
                                    tw.WriteLine("");


                                }
                            }
                        }

                        tw.Flush();
                        tw.Close();
                    }
                }
                else
                {
                  // Shown when the dialog returns OK with an empty file name.
                  MessageBox.Show(TrendControl, ResourceStrings.IDS_ERROR_EMPTYFILENAME, "Trend");
                }
             }
        }

        private void menuItemConfiguration_Click(object sender, EventArgs e)
        {
            // Tracking info is saved before the dialog opens because a new configuration rebuilds
            // the tracking dialog; it is reapplied afterwards.
            List<TrackingInfo> backUpTrackinInfos = this.TrendControl.TrackInfos;

            // The dialog is modal and gets this Trend, which its results can reach through
            // SendNewConfiguration or SendApplyConfigurationParameters.
            TrendConfigForm tr = new TrendConfigForm(currentUser, this, DataConsumptionContainer.VisualizedObjectNames);
            tr.ShowDialog();//ok dann neuinitialisiserung und schliessen

            // The tracking dialog is rebuilt and refilled after the dialog closes whatever its
            // result was.
            this.TrendControl.InitTrackingDialogWithNewInfos();
            TrackingInformationsDialog.SetTrackingItemValues(backUpTrackinInfos, true);
        }
        #endregion Contextmenu Events

        /// <summary>
        /// Draws everything around the chart on a printed page: the two logos, three title lines, a
        /// line under the logo band, and footer lines with project, date, user, print type and page
        /// count.
        /// </summary>
        private void printPageDrawBorder(PrintPageEventArgs ev, Rectangle mb, int top, int left, int height, int width, int page, int pages, string generationDate, DateTime[] times)
        {
            float imageHeightFactor = 0.115f;



            int logo_width = 199, logo_height = 52;

            // The logo is scaled to 20 percent of the page width while keeping its 199 by 52
            // aspect ratio; for example, a width of 1000 gives a logo of about 199 by 52.
            float poximageResize = ((0.2f * width) / logo_width);
            Size newLogoSize = new Size((int)(logo_width * poximageResize), (int)(logo_height * poximageResize));
            // The logo band takes the top 11.5 percent of the page height, and the logo is
            // centered vertically in it.
            int maxY = top + (int)(height * imageHeightFactor);
            int posYLogo = top + ((maxY - top - newLogoSize.Height) / 2);
            // Example: top 50, height 1000 and a logo about 52 high give maxY = 50 + 115 = 165 and
            // a logo top of 50 + (115 - 52) / 2 = 81.
            Rectangle rect = new Rectangle(left, posYLogo, newLogoSize.Width, newLogoSize.Height);

            if (LeftPrintLogo != null)
            {
                FileInfo file = new FileInfo(LeftPrintLogo);
                if (file.Exists)
                {
                    // The image is read from the file again for each printed page.
                    Image image = Image.FromFile(LeftPrintLogo);
                    
                    ev.Graphics.DrawImage(image, rect);
                }
            }

            // The right logo has the same size and height as the left one and ends at the right
            // margin.
            Rectangle rightrect = new Rectangle(left + width - newLogoSize.Width, posYLogo, newLogoSize.Width, newLogoSize.Height);

            if (RightPrintLogo != null)
            {
                FileInfo file = new FileInfo(RightPrintLogo);
                if (file.Exists)
                {
                    Image image = Image.FromFile(RightPrintLogo);
                    
                    ev.Graphics.DrawImage(image, rightrect);
                }
            }

            StringFormat stringFormat = new StringFormat();
            FontFamily fontFamily = new FontFamily("Calibri");
            Font font = new Font(fontFamily, 14, FontStyle.Bold);
            Font textFont = new Font(fontFamily, 11, FontStyle.Regular);
            SolidBrush brush = new SolidBrush(Color.Black);
            // The first title row covers the top 6 percent of the page; the following rows start
            // at 3.5 and 6 percent, so they overlap slightly.
            Rectangle textRect = new Rectangle(left, top, width, (int)(height * 0.06));
            String text = "Trend";
            
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            ev.Graphics.DrawString(text, font, brush, textRect, stringFormat);
            
            textRect = new Rectangle(left, top + (int)(height * 0.035), width, (int)(height * 0.035));
            text = Text;
            
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            ev.Graphics.DrawString(text, textFont, brush, textRect, stringFormat);
            
            textRect = new Rectangle(left, top + (int)(height * 0.06), width, (int)(height * 0.035));
            // The time range text uses the first and third entries of the array returned by the
            // time dialog.
            text = string.Format(ResourceStrings.IDS_TIMERANGE, times[0], times[2]);
            
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            ev.Graphics.DrawString(text, textFont, brush, textRect, stringFormat);

            int offset = maxY;

            // This line marks the bottom of the logo band at maxY.
            ev.Graphics.DrawLine(System.Drawing.Pens.Black, new Point(left, offset), new Point(left + width, offset));
            // The footer starts at 95 percent of the page height, and each following footer line
            // moves down another 1.7 percent.
            offset = top + (int)(height * 0.95);

            ev.Graphics.DrawLine(System.Drawing.Pens.Black, new Point(left, offset), new Point(left + width, offset));
            
            textRect = new Rectangle(left, offset, width, (int)(height * 0.035));
            // Project is drawn at the left and the generation date at the right of the same row.
            text = String.Format(ResourceStrings.IDS_PROJECT + " {0}", PrintProject);
            
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;
            ev.Graphics.DrawString(text, textFont, brush, textRect, stringFormat);

            text = String.Format(ResourceStrings.IDS_GENERATIONDATE, generationDate);
            
            stringFormat.Alignment = StringAlignment.Far;
            stringFormat.LineAlignment = StringAlignment.Center;
            ev.Graphics.DrawString(text, textFont, brush, textRect, stringFormat);
            
            offset += (int)(height * 0.017);
            textRect = new Rectangle(left, offset, width, (int)(height * 0.035));
            // Example: with top 50 and height 1000 the footer rows start at 1000, 1017 and 1034.
            text = String.Format(ResourceStrings.IDS_USER + " {0}", PrintUserName);
            
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;
            ev.Graphics.DrawString(text, textFont, brush, textRect, stringFormat);

            offset += (int)(height * 0.017);
            textRect = new Rectangle(left, offset, width, (int)(height * 0.035));
            // The last row holds the print type text at the left and the page numbering at the
            // right.
            text = ResourceStrings.IDS_PRINTTYPE_MANUALLY;
            
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;
            ev.Graphics.DrawString(text, textFont, brush, textRect, stringFormat);
            
            
            text = String.Format(ResourceStrings.IDS_PAGEOFPAGES, page, pages);
            
            stringFormat.Alignment = StringAlignment.Far;
            stringFormat.LineAlignment = StringAlignment.Center;
            ev.Graphics.DrawString(text, textFont, brush, textRect, stringFormat);

        }

        /// <summary>
        /// Called by the PrintDocument once per page; pageToPrint decides whether the chart page or
        /// the tracking value page is drawn.
        /// </summary>
        public void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {

            DateTime[] times = TrendControl.TimeSettingsDialog.GetTimePickerTimes();
            // The general short pattern gives the current date and time without seconds for the
            // footer.
            string timeNow = DateTime.Now.ToString("g");

            Size trendCtrlSize = TrendControl.Size;
            // The control is resized to the printable area for drawing, and its size is restored
            // at the end of the method.
            TrendControl.Size = ev.MarginBounds.Size;

            Rectangle MarginBounds = ev.MarginBounds;
            int top = MarginBounds.Top;
            int left = MarginBounds.Left;
            int height = MarginBounds.Height;
            int width = MarginBounds.Width;
            int pages = 1;

            // A second page is printed only when tracking printing is on, tracking is active and
            // the tracking line lies in the shown interval.
            if (TrendControl.PrintTracking)
            {
                if (TrendControl.Tracking && TrendControl.GetTrackingInInterval())
                    pages = 2;

            }


            // pageToPrint selects between the chart page and the tracking value page; it is reset
            // to 0 after the second page so the next print job starts with the chart.
            if (pageToPrint == 0)
            {
                // IsPrinting stays true from the chart page until the last page of the job is
                // done.
                TrendControl.IsPrinting = true;
                float imageHeightFactor = 0.115f;
                // 1.115 is 1 plus the header band factor used in printPageDrawBorder.
                float TrendHeightFactor = 1.0f + imageHeightFactor;
                // The chart is drawn below the header band, starting at 12 percent of the page
                // height and filling 92 percent of it.
                MarginBounds = new Rectangle(MarginBounds.Left, top + (int)(height * 0.12), width, (int)(height * 0.92));

                // Three points fix a transform from the source rectangle onto the page rectangle,
                // for its upper left, upper right and lower left corners.
                System.Drawing.Point[] destinationPoints ={ // destination for upper-left point of original
												   new System.Drawing.Point(MarginBounds.Left, MarginBounds.Top),
												   // destination for upper-right point of original
												   new System.Drawing.Point(MarginBounds.Right, MarginBounds.Top),
												   // destination for lower-left point of original
												   new System.Drawing.Point(MarginBounds.Left, MarginBounds.Bottom)};

                //needed to avoid printing blank areas if not used
                int AreaWithCurves = -1;
                // Finds the first area that is not a status flags area and has at least one
                // displayed curve.
                for (int i = 0; i < TrendControl.AreaCount; i++)
                {

                    if (!(TrendControl.Areas[i] is TrendControl.StatusFlagsArea))
                    {
                        List<ALROREN.Trend.TrendControl.CurveSubset> curveList = ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets;
                        for (int k = 0; k < curveList.Count; k++)
                        {
                            if (curveList[k].DisplayCurve)
                            {
                                AreaWithCurves = i;
                                break;
                            }
                        }
                    }
                    // Leaves the outer loop as soon as the inner loop found an area.
                    if (AreaWithCurves >= 0)
                        break;

                }

                // If no area shows a visible curve, AreaWithCurves stays at -1 and is passed on as
                // it is.
                int topScale = TrendControl.GetAreaByAreaIndex(AreaWithCurves).Top;

                // The transform maps the control from the top of the first area with curves down
                // to the page rectangle, with the height stretched by 1.115 to make up for the
                // header band.
                ev.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(new Rectangle(new Point(0, topScale), new Size(TrendControl.Size.Width, (int)(TrendHeightFactor * (TrendControl.Size.Height - topScale)))), destinationPoints);

                TrendControl.DrawTrendControlGraphic = true;
                // With tracking on, the legend is shifted by the stored legend height while
                // drawing, and the offset is reset right after.
                if (TrendControl.Tracking)
                    TrendControl.LegendPrintOffset = TrendControl.LegendHeightStorage;
                TrendControl.DrawGraph(ev.Graphics);
                TrendControl.LegendPrintOffset = 0;
                // The transform and clip are reset so the border is drawn in plain page
                // coordinates.
                ev.Graphics.ResetTransform();
                ev.Graphics.ResetClip();
                printPageDrawBorder(ev, MarginBounds, top, left, height, width, 1, pages, timeNow, times);

                // For two pages the counter moves on so the next call draws the value page.
                if (pages == 2)
                {
                    pageToPrint++;
                    ev.HasMorePages = true;
                }
                else
                {
                    TrendControl.IsPrinting = false;
                    ev.HasMorePages = false;
                }
                
            }
            else
            {
                // The value page is only reached when tracking printing is on and the tracking
                // line lies inside the interval.
                int maxLegendLenght = 0;
                // The longest legend, first plus second string plus one, sets the column width
                // used for every text.
                for (int i = 0; i < TrendControl.Areas.Length; i++)
                {
                    for (int j = 0; j < ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets.Count; j++)
                    {
                        if (((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j].FirstLegendString != null && ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j].SecondLegendString != null)
                        {
                            if (((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j].FirstLegendString.Length + ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j].SecondLegendString.Length + 1 > maxLegendLenght)
                                maxLegendLenght = ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j].FirstLegendString.Length + ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j].SecondLegendString.Length + 1;
                        }
                    }

                }
                int count = 0;
                int line = 0;
                int linestep = 25;
                // The column width is estimated at about 6 units per legend character plus
                // padding; for example, 20 characters give (6+20)*6+60 = 216.
                int XWidth = (6 + maxLegendLenght) * 6 + 60;

                int xOffset = MarginBounds.Left;
                // The table starts 15 percent down the printable height.
                int yOffset = top + (int)(MarginBounds.Height * 0.15);


                String objTag = ResourceStrings.IDS_OBJNAME;
                // The columns start at 10, 30, 50, 70 and 80 percent of the width; the value is
                // right-aligned to end 10 units before the unit column.
                int xObjTag = (int)(0.1 * MarginBounds.Width);

                String description = ResourceStrings.IDS_DESCRIPTION;
                int xDescription = (int)(0.3 * MarginBounds.Width);
                
                String timeStamp = ResourceStrings.IDS_TIMESTAMP;
                int xTimeStamp = (int)(0.5 * MarginBounds.Width);
                
                String value = ResourceStrings.IDS_VALUE;
                int xValue = (int)(0.7 * MarginBounds.Width);

                String unit = ResourceStrings.IDS_UNIT;
                int xUnit = (int)(0.8 * MarginBounds.Width);
                
                Font fontHeadLine = new Font("Arial", 8, FontStyle.Bold);
                Font fontText = new Font("Arial", 8);

                ev.Graphics.DrawString(ResourceStrings.IDS_WIDGET, fontHeadLine, Brushes.Black, new System.Drawing.Rectangle(xOffset, yOffset - 7 + (line * linestep), XWidth, 15));
                ev.Graphics.DrawString(objTag + "/", fontHeadLine, Brushes.Black, new System.Drawing.Rectangle(xOffset + xObjTag, yOffset - 7 + (line * linestep), XWidth, 15));
                ev.Graphics.DrawString(timeStamp, fontHeadLine, Brushes.Black, new System.Drawing.Rectangle(xOffset + xTimeStamp, yOffset - 7 + (line * linestep), XWidth, 15));
                // The header value width is measured to place the text flush with the value
                // column's right edge.
                int headerValueWidth = (int)ev.Graphics.MeasureString(value, fontText).Width;
                ev.Graphics.DrawString(value, fontHeadLine, Brushes.Black, new System.Drawing.Rectangle(xOffset + xUnit - 10 - headerValueWidth, yOffset - 7 + (line * linestep), headerValueWidth + 10, 15));
                ev.Graphics.DrawString(unit, fontHeadLine, Brushes.Black, new System.Drawing.Rectangle(xOffset + xUnit, yOffset - 7 + (line * linestep), XWidth, 15));
                line++;
                // The second heading row is drawn 25 - 15 = 10 units below the first.
                ev.Graphics.DrawString(description, fontHeadLine, Brushes.Black, new System.Drawing.Rectangle(xOffset + xObjTag, yOffset - 7 + (line * linestep) - 15, XWidth, 15));
                
                // Curve rows start 40 units below the headings.
                yOffset += 40;

                for (int i = 0; i < TrendControl.Areas.Length; i++)
                {
                    for (int j = 0; j < ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets.Count; j++)
                    {
                        ALROREN.Trend.TrendControl.CurveSubset curSub = ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).PtSubsets[j];
                        // Each curve takes one row of 25 units, and its description is drawn 10
                        // units below its first line.
                        line = count;

                        Pen pen = new Pen(curSub.CurveColor);
                        ALROREN.Trend.TrendControl.WidgetTypes wid = curSub.Widget;
                        // A 50 unit line in the curve's color is drawn, with the curve's widget
                        // placed on it 30 units from the left.
                        ev.Graphics.DrawLine(pen, new System.Drawing.Point(xOffset, yOffset + (line * linestep)), new System.Drawing.Point(xOffset + 50, yOffset + (line * linestep)));
                        ((ALROREN.Trend.TrendControl.ChartArea)TrendControl.Areas[i]).DrawWidget(ev.Graphics, j, xOffset + 30, yOffset + (line * linestep), false);

                        // Tracking values are matched by their first legend string; if no row
                        // matches, the values of the previous curve or the header texts stay in
                        // place.
                        for (int k = 0; k < this.TrackingInformationsDialog.GetListViewItemsCount(); k++)
                        {
                            string[] infos = this.TrackingInformationsDialog.GetListViewItemInfo(k);
                            // A tracking row belongs to the curve when its first column equals the
                            // curve's first legend string.
                            if(infos[0] == curSub.FirstLegendString)
                            {
                                objTag = infos[0];
                                description = infos[1];
                                timeStamp = infos[2];
                                value = infos[3];
                                unit = infos[4];

                                break;
                            }
                        }

                        ev.Graphics.DrawString(objTag + "/", fontText, Brushes.Black, new System.Drawing.Rectangle(xOffset + xObjTag, yOffset - 7 + (line * linestep), XWidth, 15));
                        ev.Graphics.DrawString(timeStamp, fontText, Brushes.Black, new System.Drawing.Rectangle(xOffset + xTimeStamp, yOffset - 7 + (line * linestep), XWidth, 15));
                        int valueWidth = (int)ev.Graphics.MeasureString(value, fontText).Width;
                        ev.Graphics.DrawString(value, fontText, Brushes.Black, new System.Drawing.Rectangle(xOffset + xUnit - 10 - valueWidth, yOffset - 7 + (line * linestep), valueWidth + 10, 15));
                        ev.Graphics.DrawString(unit, fontText, Brushes.Black, new System.Drawing.Rectangle(xOffset + xUnit, yOffset - 7 + (line * linestep), XWidth, 15));
                        line++;
                        ev.Graphics.DrawString(description, fontText, Brushes.Black, new System.Drawing.Rectangle(xOffset + xObjTag, yOffset - 7 + (line * linestep) - 15, XWidth, 15));

                        count++;
                    }
                }

                printPageDrawBorder(ev, MarginBounds, top, left, height, width, 1, pages, timeNow, times);
                ev.HasMorePages = false;
                // Resetting the counter lets the next print job start with the chart page.
                pageToPrint = 0;
                TrendControl.IsPrinting = false;
            }
            // The control gets back the size it had before this page was drawn.
            TrendControl.Size = trendCtrlSize;
        }
        #endregion Eventhandler

        #region ParentForm Events
        
        /// <summary>
        /// Stops data consumption and disconnects the web service when the form closes.
        /// </summary>
        private void parentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Debug.WriteLine("Trend parent form closing");
            closeTrendAndMsgClient();
        }
        #endregion ParentForm Events

        #region TrendControl Events
        #region New Template messages
        /// <summary>
        /// Applies a configuration received through SendNewConfiguration; any failure is shown in a
        /// message with errorpos telling whether it happened before or during setNewConfiguration.
        /// </summary>
        private void trendControl_OnVisualisationConfigurationEvent(Object source, ConfigurationEventArgs e)
        {
            int errorpos = 0;
            try
            {
                // The container is set to a first consume and held as running while the
                // configuration is replaced.
                DataConsumptionContainer.FirstConsume = true;
                DataConsumptionContainer.IsRunning = true;

                // The field is written directly here, and setNewConfiguration then runs the
                // property setter again with the same object.
                areasVisualisationConfigurations = e.TrendVisualisationConfiguration;
                errorpos = 1;
                setNewConfiguration(e.TrendVisualisationConfiguration);
                // InitTrackDia is set only when the configuration was applied without an
                // exception.
                InitTrackDia = true;
            }
            catch (Exception exf)
            {
                MessageBox.Show(this.TrendControl.FindForm(), string.Format(ResourceStrings.IDS_ERR_SAVE_TREND, "error position = " + errorpos + "\n" + exf.Message), ResourceStrings.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //setzte Berechnungsparameter
        private void trendControl_OnApplyVisualisationConfigurationEvent(Object source, ConfigurationEventArgs e)
        {
            // Without a TrendConfiguration on the parent form nothing is copied.
            ITrendConfig trendNW= ParentForm.TrendConfiguration;
            if (trendNW == null) return;
            TrendDefinitionInfos newConfig = e.TrendVisualisationConfiguration;
            trendNW.BackColor1 = newConfig.TrendConfigurationDetails.BackColor1;
            trendNW.BackColor2 = newConfig.TrendConfigurationDetails.BackColor2;
            trendNW.BackgroundMode = newConfig.TrendConfigurationDetails.BackgroundMode;
            // The form's color list is cleared and refilled in the same order, so it ends up equal
            // to the new configuration's colors.
            Color[] curveColors = new Color[newConfig.TrendConfigurationDetails.CurveColors.Count];
            newConfig.TrendConfigurationDetails.CurveColors.CopyTo(curveColors,0);
            trendNW.CurveColors.Clear();
            for(int i = 0; i< curveColors.Length;i++)
                trendNW.CurveColors.Add(curveColors[i]);
            trendNW.GridColor = newConfig.TrendConfigurationDetails.GridColor;
            trendNW.PrintBackground = newConfig.TrendConfigurationDetails.PrintBackground;
            trendNW.PrintTrackingData = newConfig.TrendConfigurationDetails.PrintTrackingData;
            trendNW.ShowWidgets = newConfig.TrendConfigurationDetails.ShowWidgets;
        }
        #endregion New Template messages

        //sets Trend Exception;here is the problem of garbage collecting and disabling the timer
        private void tr_TrendControlErrorEvent(Object o, TrendControl.TrendControlErrorEventArgs e)
        {
            // All three listed error types become the same fatal, not manual error; for any other
            // type the handlers receive null arguments.
            ErrorEventArgs errorArgs = null;
            switch (e.ErrorType)
            {
                case ALROREN.Trend.TrendControl.TrendControlErrorEventType.DefinitionError:
                    errorArgs = new ErrorEventArgs(true, e.ErrorText, ExceptionCategory.FatalError, false);
                    break;
                case ALROREN.Trend.TrendControl.TrendControlErrorEventType.InvalidParameters:
                    errorArgs = new ErrorEventArgs(true, e.ErrorText, ExceptionCategory.FatalError, false);
                    break;
                case ALROREN.Trend.TrendControl.TrendControlErrorEventType.NothingSpecial:
                    errorArgs = new ErrorEventArgs(true, e.ErrorText, ExceptionCategory.FatalError, false);
                    break;
            }
            // Unlike SendTrendException, this raises the event without checking the form's handle
            // and without changing IsRunning.
            if (TrendException != null)
            {                
                TrendException(this, errorArgs);
            }
        }
        #region DataConsumption Events
        private void datacont_OnException(Object sender, ErrorEventArgs e)
        {
            // The container's error is passed on with its active state, message and category, but
            // with manual always false.
            ErrorEventArgs errorArgs = new ErrorEventArgs(e.Active, e.Message, e.Category, false);
            if (TrendException != null)
            {
                TrendException(this, errorArgs);
            }
        }

        private void datacont_Filled(Object sender, EventArgs e)
        {
            // An inactive event tells listeners that a previous error is over once data has
            // arrived.
            ErrorEventArgs errorArgs = new ErrorEventArgs(false, "", ExceptionCategory.Nothing, true); //just to clean the exception
            if (TrendException!= null)
                TrendException(this, errorArgs);

            // The y-axis is reordered using the font of the first axis in area 0, so at least one
            // area and one axis must exist.
            ChartArea activeArea = this.TrendControl.GetAreaByAreaIndex(0);
                            
            this.TrendControl.NewOrderYAxis(activeArea.YAxisCollection[0].YAxisFont);

            Debug.WriteLine("Datacont Fill");
            
            // Refreshing resumes only after the new data has been filled in, which ends the pause
            // set in setNewConfiguration.
            this.TrendControl.StopRefresh = false;
        }
        #endregion DataConsumption Events

        /// <summary>
        /// Requests data for the control's new time range after clearing every curve subset.
        /// </summary>
        private void trendControl_OnTimeChange(Object sender, EventArgs e)
        {
            DataConsumptionContainer.FirstConsume = true;

            // The wait cursor is shown while the subsets are cleared and the request is made, and
            // the arrow cursor is set back afterwards.
            this.TrendControl.Cursor = Cursors.WaitCursor;

            for (int i = 0; i < this.TrendControl.AreaCount; i++)
            {
                for (int j = 0; j < this.TrendControl.GetAreaByAreaIndex(i).PtSubsets.Count; j++)
                {
                    // All curve subsets are cleared before the new range is requested, so old
                    // points are never mixed with the new ones.
                    this.TrendControl.ClearAreaSubset(i, j);
                }
            }

            DataConsumptionContainer.Begin = this.TrendControl.MinTime;
            DataConsumptionContainer.End = this.TrendControl.MaxTime;

            // Only ConsumeRequestFlag is set here; IsRunning keeps the value it had.
            DataConsumptionContainer.ConsumeRequestFlag = true;
            DataConsumptionContainer.RequestDataConsumption();
            
            this.TrendControl.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Unlike the time change handler it leaves FirstConsume unchanged, keeps exceptions from
        /// the request inside this method and refreshes the control afterwards.
        /// </summary>
        private void trendControl_OnZoomChange(Object sender, EventArgs e)
        {
            this.TrendControl.Cursor = Cursors.WaitCursor;

            for (int i = 0; i < this.TrendControl.AreaCount; i++)
            {
                for (int j = 0; j < this.TrendControl.GetAreaByAreaIndex(i).PtSubsets.Count; j++)
                {
                    this.TrendControl.ClearAreaSubset(i, j);
                }
            }

            DataConsumptionContainer.Begin = this.TrendControl.MinTime;
            DataConsumptionContainer.End = this.TrendControl.MaxTime;

            try
            {
                DataConsumptionContainer.ConsumeRequestFlag = true;
                DataConsumptionContainer.RequestDataConsumption();
            }
            catch (Exception exp)
            {
                string tmp = exp.ToString();

            }

            this.TrendControl.Refresh();
            this.TrendControl.Cursor = Cursors.Arrow;
        }

        #endregion TrendControl Events

    }

}
