/*
 * Turns logged BACnet records into curve points and loads them into the trend control's analog,
 * binary and status-flag areas. RequestDataConsumption is the entry point: it uses IsRunning so
 * only one step runs at a time, and it either asks the parent trend's info container for object
 * infos or runs consumeBACnetData. consumeBACnetData builds curves with buildObjectCurves, runs
 * fillTrendControl on the control's thread through Invoke, raises OnPaintReady, sets the
 * time-arrow states and then clears IsRunning. AddKurve fills VisualizedObjectNames, and
 * buildObjectCurves pairs entry i of that list with record array i. The status-flag table is built
 * in the constructor, filled from config by ReadSettings, saved by SetStatusFlagVisualisationInfos
 * and handed to the status-flags area by fillTrendControl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Lannonex.Data;
using BACnet.Types;
using ALROREN.Database;
using ALROREN.Collections.Generic;
using ALROREN.Trend.TrendControl;

namespace ALROREN.Trend
{
    /// <summary>
    /// Web-Service Data Container - holds all data and cares about consume the service and update the control
    /// </summary>
    internal class WSDataContainer
    {
        #region private\internal members

        /// <summary>
        /// defines the minimum refreshtime which will be used
        /// </summary>
        public const int minimumRefreshTime = 10;

        public string MainPdmProject = "";

        /// <summary>
        /// run flag
        /// </summary>
        internal bool IsRunning;

        /// <summary>
        /// time interval flag
        /// </summary>
        internal bool ConsumeRequestFlag;

        /// <summary>
        /// pdm obj infos request
        /// </summary>
        internal bool GetObjInfosRequestFlag;

        /// <summary>
        /// temporary holds all visualized objectnames for trendcreation
        /// </summary>
        internal SortedArrayList<ObjectTagDataBaseInformation> VisualizedObjectNames;

        /// <summary>
        /// analog kurveindex counter
        /// </summary>
        private int analogCurveIndexCounter = 0;

        /// <summary>
        /// binary kurveindex counter
        /// </summary>
        private int binaryCurveIndexCounter = 0;

        /// <summary>
        /// first curve consumation flag
        /// </summary>
        internal bool FirstConsume = true;

        /// <summary>
        /// used to steer changed trenddefinitions 
        /// </summary>
        internal bool TrendDefinitionChangedFlag;

        /// <summary>
        /// flag regarding read of status flags in ini-file
        /// </summary>
        internal bool ReadShowStatusFlags = false;

        /// <summary>
        /// contains StatusFlags info
        /// </summary>
        internal Hashtable BACnetStatusFlagsInfo = new Hashtable();

        /// <summary>
        /// Next subset index in the status-flags area for curves marked as legend binary. It is
        /// reset to 0 at the start of each consume and advanced once per such curve in
        /// fillTrendControl.
        /// </summary>
        private int legendBinaryCurveIndexCounter = 0;

        #endregion // private\internal members

        #region events

        /// <summary>
        /// Raised by consumeBACnetData with empty EventArgs after the fill has been dispatched, and
        /// also when the fill was skipped because the trend definition changed.
        /// </summary>
        internal delegate void PaintReadyEventHandler(object source, EventArgs e);

        /// <summary>
        /// event for paint ready
        /// </summary>
        internal event PaintReadyEventHandler OnPaintReady;

        /// <summary>
        /// fillTrendControl raises OnException with ErrorEventArgs. A failure inside one curve is
        /// reported with Error category; a failure outside the per-curve loop is reported as
        /// FatalError.
        /// </summary>
        internal delegate void ExceptionEventHandler(object source, ErrorEventArgs e);

        /// <summary>
        /// event for exception
        /// </summary>
        internal event ExceptionEventHandler OnException;

        #endregion // events

        #region private data fields

        /// <summary>
        /// Backing field for CurvePointCount; the constructor sets it to 100.
        /// </summary>
        private int curvePointCount;

        /// <summary>
        /// Start of the displayed span. consumeBACnetData compares it with the earliest record to
        /// decide whether the left arrow is enabled.
        /// </summary>
        private DateTime begin;

        /// <summary>
        /// End of the displayed span. consumeBACnetData compares it with the latest record to
        /// decide whether the right arrow is enabled.
        /// </summary>
        private DateTime end;

        #endregion // private data fields

        #region trend operation - constructor

        /// <summary>
        /// c\cTor
        /// </summary>
        public WSDataContainer(string currentUser, TrendControl.TrendCtrl tr, Trend t)
        {
            this.currentUser = currentUser;
            this.controlledTrendControl = tr;
            this.parentTrend = t;

            // Fill StatusFlags for HDB-Trend
            // Get the translated Text to display in StatusFlags ToolTip
            ITextProvider governor = parentTrend.TextProviderInfo;
            // Localized names for status-flag bits 0 to 3. Every visualisation info below receives
            // the same five-entry array, whose fifth entry is the fallback text.
            string txt1 = OdbObject.GetPropertySymbolName(BACnetPropertyID.statusFlags, 0, true);
            string txt2 = OdbObject.GetPropertySymbolName(BACnetPropertyID.statusFlags, 1, true);
            string txt3 = OdbObject.GetPropertySymbolName(BACnetPropertyID.statusFlags, 2, true);
            string txt4 = OdbObject.GetPropertySymbolName(BACnetPropertyID.statusFlags, 3, true);
            string txtDefault = "<<unknown>>";

            string[] txts = new string[] { txt1, txt2, txt3, txt4, txtDefault };
            // No value-text object is supplied, so each info receives null here.
            IOdbValueText txt = null;
            // One entry per flag, keyed by the flag's integer value. ReadSettings,
            // SetStatusFlagVisualisationInfos and fillTrendControl all look entries up by these
            // keys. Hashtable.Add throws if a key repeats, so the four flag values must differ.
            BACnetStatusFlagsInfo.Add((int)BACnetStatusFlags.inAlarm, new HdbStatusFlagsVisualisationInfo(new StatusFlags((int)BACnetStatusFlags.inAlarm), txt, txts));
            BACnetStatusFlagsInfo.Add((int)BACnetStatusFlags.fault, new HdbStatusFlagsVisualisationInfo(new StatusFlags((int)BACnetStatusFlags.fault), txt, txts));
            BACnetStatusFlagsInfo.Add((int)BACnetStatusFlags.overridden, new HdbStatusFlagsVisualisationInfo(new StatusFlags((int)BACnetStatusFlags.overridden), txt, txts));
            BACnetStatusFlagsInfo.Add((int)BACnetStatusFlags.outOfService, new HdbStatusFlagsVisualisationInfo(new StatusFlags((int)BACnetStatusFlags.outOfService), txt, txts));

            CurvePointCount = 100;
            this.cultureValue = CultureInfo.CurrentCulture;

            // Starts empty. AddKurve fills it; buildObjectCurves reads it by index and
            // fillTrendControl reads it by object name and property.
            this.VisualizedObjectNames = new SortedArrayList<ObjectTagDataBaseInformation>();
        }

        #endregion // trend operation - constructor

        #region trend operation - fields

        /// <summary>
        /// gets/sets curve point count
        /// </summary>
        public int CurvePointCount
        {
            get { return this.curvePointCount; }
            set { this.curvePointCount = value; }
        }

        /// <summary>
        /// gets\sets the trend actual time span
        /// begin time
        /// </summary>
        public DateTime Begin
        {
            get { return this.begin; }
            set { this.begin = value; }
        }

        /// <summary>
        /// gets\sets the trend actual time span
        /// end time
        /// </summary>
        public DateTime End
        {
            get { return this.end; }
            set { this.end = value; }
        }

        /// <summary>
        /// Copies the persisted print and widget settings to the parent trend's control, then scans
        /// the config service entries. MaxPeriodTrend sets the maximum span in years. When
        /// ReadShowStatusFlags is already set before the call, Color_ and Enable_ keys fill the
        /// status-flag entries and the status-flags area is appended to the area sequence.
        /// </summary>
        internal void ReadSettings()
        {
            // A fresh TrendSetting supplies the values here. DisconnectWebService writes the
            // control's values back through another instance.
            this.trendSettingInfos = new TrendSetting();

            this.parentTrend.TrendControl.PrintBackground = this.trendSettingInfos.printBackground;
            this.parentTrend.TrendControl.PrintTracking = this.trendSettingInfos.printTracking;
            this.parentTrend.TrendControl.AllWidgetsEnable = this.trendSettingInfos.widgetsEnable;

            // The config list is fetched once and walked twice: first for the period, then for the
            // status flags.
            List<ConfigData> config = MsgClientHelper.GetConfigDataService();
            foreach (ConfigData cd in config)
            {
                // The key match ignores case. If several MaxPeriodTrend entries parse, each is
                // applied in turn, so the last valid one wins.
                if (string.Compare(cd.Key, "MaxPeriodTrend", true) == 0)
                {
                    double maxTrendPeriod;
                    // Only a decimal point is allowed, read in the current culture. With a
                    // point-decimal culture "1.5" parses to 1.5, while "-1", " 2" or "1,000" fail
                    // and leave the maximum unchanged.
                    bool success = double.TryParse(cd.Value, NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out maxTrendPeriod);
                    if (success)
                    {
                        double myMaxTrendPeriod = maxTrendPeriod;
                        this.parentTrend.TrendControl.SetMaxTimeSpanYears(myMaxTrendPeriod);
                    }
                }
            }

            // StatusFlagsArea
            if (this.ReadShowStatusFlags)
            {
                this.parentTrend.DisplayStatusFlags = true;

                // StatusFlags
                foreach (ConfigData cd in config)
                {
                    // Keys are split on the underscore. For example, "Color_X" gives two parts;
                    // keys with no underscore or with several, such as MaxPeriodTrend, fail the
                    // length check and are skipped.
                    string[] keySplit = cd.Key.Split(new[] { '_' });
                    if (keySplit.Length == 2)     // only Color_Inalarm\Enable_Inalarm...
                    {
                        HdbStatusFlagsVisualisationInfo hd = null;
                        // The suffix is compared case-sensitively with the four suffix constants
                        // to pick the entry built in the constructor.
                        if (keySplit[1] == HdbStatusFlagsVisualisationInfo.InAl)
                            hd = (HdbStatusFlagsVisualisationInfo)this.BACnetStatusFlagsInfo[(int)BACnetStatusFlags.inAlarm];
                        else if (keySplit[1] == HdbStatusFlagsVisualisationInfo.Flt)
                            hd = (HdbStatusFlagsVisualisationInfo)this.BACnetStatusFlagsInfo[(int)BACnetStatusFlags.fault];
                        else if (keySplit[1] == HdbStatusFlagsVisualisationInfo.Ovr)
                            hd = (HdbStatusFlagsVisualisationInfo)this.BACnetStatusFlagsInfo[(int)BACnetStatusFlags.overridden];
                        else if (keySplit[1] == HdbStatusFlagsVisualisationInfo.OoS)
                            hd = (HdbStatusFlagsVisualisationInfo)this.BACnetStatusFlagsInfo[(int)BACnetStatusFlags.outOfService];

                        // The prefix chooses which setting to change. Any prefix other than Color
                        // or Enable is ignored.
                        switch (keySplit[0])
                        {
                            case "Color":
                                // SetStatusFlagVisualisationInfos writes colors in the form R,G,B,
                                // and that stored text is what is passed here.
                                hd.StatusFlagCurveColor = Colors.FromRgb(cd.Value);
                                break;

                            case "Enable":
                                int tmp = 0;
                                // A value that does not parse counts as 1, which means enabled.
                                // Any parsed number other than 1, such as 0 or 2, disables the
                                // flag.
                                bool suc = int.TryParse(cd.Value, out tmp);
                                if (!suc)
                                    tmp = 1;
                                hd.Enabled = (tmp == 1);
                                break;
                        }
                    }
                }

                // Alle Areas zurücksetzen und das StatusFlagsArea nach hinten setzen, dadurch wird es oben angezeigt
                List<AreaType> asl = new List<AreaType>();
                // The current sequence is copied and a new array is assigned to replace it.
                // fillTrendControl later finds the status-flags area by scanning this sequence.
                asl.AddRange(this.parentTrend.TrendControl.AreasSequenceEnum);
                asl.Add(AreaType.StatusFlagsArea);
                this.parentTrend.TrendControl.AreasSequenceEnum = asl.ToArray();
            }
        }

        #endregion // trend operation - fields

        #region trend operation - consume and set methods

        /// <summary>
        /// consumes the power demand kurven data
        /// </summary>
        private void consumeBACnetData()
        {
            // All three counters restart at 0. This makes the n-th analog curve of this pass land
            // in analog subset n in fillTrendControl, and the same holds for binary and
            // legend-binary curves.
            this.analogCurveIndexCounter = 0;     // im fall, dass werte binary v. analog
            this.binaryCurveIndexCounter = 0;    // umstellen muss neu gezählt werden.
            this.legendBinaryCurveIndexCounter = 0;

            SortedArrayList<ObjectTagDataBaseInformation> vizObjNames = this.VisualizedObjectNames;

            // Record arrays from the parent trend. Array i is paired with VisualizedObjectNames[i]
            // by buildObjectCurves.
            List<LannonexLogRecord[]> kurvendaten = this.parentTrend.CurveInfos.BACnetData;

            // lineToActualTime is false here, so no pseudo point reaching the current time is
            // appended.
            List<CurveData> curves = this.buildObjectCurves(kurvendaten, vizObjNames, false);

            // While the definition-changed flag is set, the built curves are dropped.
            // RequestDataConsumption also refuses to start a consume while this flag is set.
            if (!this.TrendDefinitionChangedFlag)
            {
                filltrendctrlinvoker invoker = new filltrendctrlinvoker(fillTrendControl);
                // fillTrendControl runs on the control's thread through a synchronous Invoke.
                // Without a created handle the fill is skipped, but OnPaintReady is still raised
                // and IsRunning is still cleared below.
                if (this.controlledTrendControl.IsHandleCreated)
                    this.controlledTrendControl.Invoke(invoker, new object[] { curves });
            }
            else
            {
                Debug.WriteLine("Trend Definition geändert neue Daten werden nicht dargestellt");
            }

            // Raised on the calling thread whether or not the control was filled.
            EventArgs paintArgs = new EventArgs();
            if (this.OnPaintReady != null)
                this.OnPaintReady(this, paintArgs);

            // state of the time interval arrows
            bool leftArrDisable = true;
            bool rightArrDisable = true;
            // These start values are replaced by any real timestamp. If every array is empty they
            // stay at MaxValue and MinValue.
            DateTime firstRecordTime = DateTime.MaxValue;
            DateTime lastRecordTime = DateTime.MinValue;
            for (int i = 0; i < kurvendaten.Count; i++)
            {
                if (kurvendaten[i].Length == 0)
                    continue;

                // Only the first and last record of each array are read, so this relies on each
                // array being in time order.
                DateTime curveFirst = kurvendaten[i][0].TimeStamp.ToDateTime(DateTimeKind.Local);
                DateTime curveLast = kurvendaten[i][kurvendaten[i].Length - 1].TimeStamp.ToDateTime(DateTimeKind.Local);
                if (curveFirst < firstRecordTime)
                    firstRecordTime = curveFirst;
                if (curveLast > lastRecordTime)
                    lastRecordTime = curveLast;
            }

            // Arrows can be enabled only when the span is at least one minute long. For example,
            // Begin 10:00 with End 10:00:30 keeps both arrows disabled.
            DateTime minimumEnd = this.Begin.AddMinutes(1);
            if (this.End >= minimumEnd)
            {
                leftArrDisable = true;
                rightArrDisable = true;
                // The left arrow is enabled when data exists before Begin, and the right arrow
                // when data exists after End. With all arrays empty, the start values fail both
                // tests, so both arrows stay disabled.
                if (firstRecordTime.ToLocalTime() < this.Begin.ToLocalTime())
                    leftArrDisable = false;
                if (lastRecordTime.ToLocalTime() > this.End.ToLocalTime())
                    rightArrDisable = false;
            }
            // Passes both states to the time settings dialog; true means disabled.
            this.parentTrend.TimeSettingsDialog.SetTimeIntervalArrowsDisableState(leftArrDisable, rightArrDisable);

            // Clearing the guard lets the next RequestDataConsumption start work. The outer catch
            // of fillTrendControl also clears it.
            this.IsRunning = false;
        }

        /// <summary>
        /// build area X an areaY curves
        /// </summary>
        /// <param name="kurvendaten"></param>
        /// <param name="otid"></param>
        /// <param name="lineToActualTime"></param>
        /// <returns></returns>
        private List<CurveData> buildObjectCurves(List<LannonexLogRecord[]> kurvendaten, List<ObjectTagDataBaseInformation> otid, bool lineToActualTime)
        {
            // One CurveData is made per record array, in the same order, even when an array is
            // empty.
            List<CurveData> curves = new List<CurveData>();
            for (int i = 0; i < kurvendaten.Count; i++)
            {
                CurveData cd = new CurveData();
                // otid is indexed by i, so it needs at least as many entries as kurvendaten, and
                // entry i must describe array i.
                cd.PropertyId = otid[i].PropertyId;
                cd.ObjectName = otid[i].ObjectName;
                cd.CurveDefinition = new CurveSubset(null);

                for (int j = 0; j < kurvendaten[i].Length; j++)
                {
                    ExtYt yt = new ExtYt();
                    yt.IsPseudo = false;

                    // The timestamp is read as local time and stored as UTC. For example, a 12:00
                    // record in UTC+1 becomes 11:00 UTC.
                    yt.TimeX = kurvendaten[i][j].TimeStamp.ToDateTime(DateTimeKind.Local).ToUniversalTime();
                    LannonexLogDatum yValue = kurvendaten[i][j].LogDatum;

                    string strYValue;
                    IFormatProvider provider = CultureInfo.CurrentCulture;
                    // Only the four numeric record kinds produce a point. Any other tag skips the
                    // record through continue, so it adds nothing to the curve.
                    switch (yValue.Tag)
                    {
                        case BACnetLogRecordType.EnumValue:
                            strYValue = yValue.EnumValue.ToString();
                            break;
                        case BACnetLogRecordType.RealValue:
                            strYValue = yValue.RealValue.ToString(provider);
                            break;
                        case BACnetLogRecordType.SignedValue:
                            strYValue = yValue.SignedValue.ToString();
                            break;
                        case BACnetLogRecordType.UnsignedValue:
                            strYValue = yValue.UnsignedValue.ToString();
                            break;
                        default:
                            continue;
                    }
                    yt.YValue = Convert.ToDouble(strYValue, provider);

                    // Non-analog curves map the raw value to a state index. The cast to int
                    // truncates, so 2.0 becomes 2.
                    if (!otid[i].IsAnalog)
                    {
                        // get the mapped value for special object types like mi, mo, av, muv, bi, bo, bav, muiv
                        yt.YValue = this.getMultistateAdjustment((int)yt.YValue, MultistateAdjustment.ProcessToStateIndex, otid[i].ObjectType);
                        if (yt.YValue < 0)
                            yt.IsEmpty = true;  // e.g. for bi,bo,bav,muiv: physicalToLogical result is -1 - do not paint this value
                    }

                    // StatusFlags
                    BACnetStatusFlags bSf = BACnetStatusFlags.None;
                    // A record without status flags counts as having no flags set.
                    if (kurvendaten[i][j].HasStatusFlags)
                        bSf = (BACnetStatusFlags)kurvendaten[i][j].StatusFlags.Flags;

                    // The flags are narrowed to a byte before the bit tests, so only the low eight
                    // bits take part.
                    byte b = (byte)bSf;
                    byte bAlarm = (byte)BACnetStatusFlags.inAlarm;
                    byte bFault = (byte)BACnetStatusFlags.fault;
                    byte bOOverride = (byte)BACnetStatusFlags.overridden;
                    byte bOutOfService = (byte)BACnetStatusFlags.outOfService;


                    // Each test is true when that flag's bits are set in the record.
                    bool inAlarm = (b & bAlarm) != 0;
                    bool fault = (b & bFault) != 0;
                    bool outOfOverride = (b & bOOverride) != 0;
                    bool outOfService = (b & bOutOfService) != 0;


                    // The full flag set travels with the point so the status-flags area can use
                    // it.
                    yt.StatusFlags = new StatusFlags((int)bSf);
                    // A point is drawn only when it is not in fault and, for non-analog curves,
                    // its mapped value is not negative. A point with the fault flag set stays in
                    // the curve but is marked empty.
                    if (!fault && !(!otid[i].IsAnalog && yt.YValue < 0))
                        yt.IsEmpty = false;
                    else
                    {
                        yt.IsEmpty = true;
                    }

                    cd.CurveDefinition.AddPoint(yt);
                }

                // Used only with lineToActualTime. If the last point is not empty and not later
                // than now, a pseudo point with the same value and flags is appended at the
                // current time.
                if (lineToActualTime && cd.CurveDefinition.PointArray.Count > 0)
                {
                    ExtYt ytanalog = (ExtYt)cd.CurveDefinition.PointArray[cd.CurveDefinition.PointArray.Count - 1];
                    if (!ytanalog.IsEmpty)
                    {
                        DateTime tmpnow = DateTime.Now;
                        if (ytanalog.TimeX <= tmpnow)
                        {
                            ExtYt pseudoPoint = new ExtYt();
                            pseudoPoint.StatusFlags = ytanalog.StatusFlags;
                            pseudoPoint.TimeX = tmpnow;
                            pseudoPoint.YValue = ytanalog.YValue;
                            pseudoPoint.IsEmpty = false;
                            pseudoPoint.IsPseudo = true;

                            cd.CurveDefinition.AddPoint(pseudoPoint);
                        }
                    }
                }
                curves.Add(cd);
            }
            return curves;
        }

        private delegate void trendctrlsetarrowinvoker(bool leftArrDisable, bool rightArrDisable);

        

        /// <summary>
        /// Signature consumeBACnetData uses to marshal fillTrendControl onto the control's thread.
        /// </summary>
        private delegate void filltrendctrlinvoker(List<CurveData> k);
        /// <summary>
        /// fills the curve data containers
        /// </summary>
        /// <param name="curves"></param>
        private void fillTrendControl(List<CurveData> curves)
        {
            // The outer try covers the area lookup and the status-flag setup; a failure there is
            // reported as fatal. Failures for a single curve are caught inside the loop, and the
            // loop continues with the next curve.
            try
            {
                int areaNrAnalog = -1;     // must be -1, otherwise area 0 assumed as analog
                int areaNrBinary = -1;     // must be -1, otherwise area 0 assumed as binary (=> exeption)
                int areaSF = -1;

                // Area indexes come from scanning the control's area sequence. If an area type
                // appears more than once, its last position wins.
                for (int i = 0; i < this.controlledTrendControl.AreaCount; i++)
                {
                    if ((AreaType)(this.controlledTrendControl.AreasSequenceEnum[i]) == AreaType.AnalogArea)
                        areaNrAnalog = i;
                    else if ((AreaType)(this.controlledTrendControl.AreasSequenceEnum[i]) == AreaType.BinaryArea)
                        areaNrBinary = i;
                    else if ((AreaType)(this.controlledTrendControl.AreasSequenceEnum[i]) == AreaType.StatusFlagsArea)
                        areaSF = i;
                }

                // sfa stays null when no status-flags area is in the sequence.
                StatusFlagsArea sfa = null;
                if (areaSF != -1)
                    sfa = (StatusFlagsArea)this.controlledTrendControl.GetAreaByAreaIndex(areaSF);

                // The status-flag entries are handed to the area only while FirstConsume is set.
                // This method does not change that flag.
                if (sfa != null)
                    if (FirstConsume)
                        sfa.SetCurves(this.BACnetStatusFlagsInfo);


                // Curves are routed in list order, each to the next free subset for its kind of
                // area.
                for (int i = 0; i < curves.Count; i++)
                {
                    try
                    {
                        // separate passing of curve to build binary or analog areas
                        bool myAnalog = true;
                        bool myIsInLegendBinary = false;
                        // The kind is looked up by object name and property id. If no entry
                        // matches, the curve is treated as analog and not legend binary; if
                        // several match, the last one decides.
                        foreach (ObjectTagDataBaseInformation o in this.VisualizedObjectNames)
                        {
                            if (o.ObjectName == curves[i].ObjectName && o.PropertyId == curves[i].PropertyId)
                            {
                                myAnalog = o.IsAnalog;
                                myIsInLegendBinary = o.IsInLegendBinary;
                            }
                        }

                        if (myAnalog)
                        {
                            // The subset at the running counter is cleared before it is refilled,
                            // so each consume replaces the previous points. That subset must exist
                            // in PtSubsets, or the indexing throws and the error is reported for
                            // this curve.
                            this.controlledTrendControl.ClearAreaSubset(areaNrAnalog, this.analogCurveIndexCounter);
                            // With two or more points, all points are added in order.
                            if (curves[i].CurveDefinition.PointArray.Count > 1)
                            {
                                foreach (ExtYt p in curves[i].CurveDefinition.PointArray)
                                {
                                    this.controlledTrendControl.GetAreaByAreaIndex(areaNrAnalog).PtSubsets[this.analogCurveIndexCounter].AddPoint(p);
                                }
                            }
                            else if (curves[i].CurveDefinition.PointArray.Count == 1) //Jetzt sind die vorhanden Punkte die einzigen vorhanden, würden den Rest zumalen, hinten dran hängen (von Anfang bis zum vorhanden Punkt)
                            {
                                //Pixels erzeugen, wenn der vorhandene Punkte innerhalb der Darstellungsgrenzen liegt.
                                //es wird dann zuerst gezeichnet wenn man diesen punkt zuweisst. wird wohl in einer untersten Schicht gezeichnet
                                ExtYt tmpCBX = (ExtYt)curves[i].CurveDefinition.PointArray[0];
                                // A single point is added only if its time lies within MinTime and
                                // MaxTime. A curve with no points leaves the subset cleared.
                                if (tmpCBX.TimeX >= this.controlledTrendControl.MinTime && tmpCBX.TimeX <= this.controlledTrendControl.MaxTime)
                                    this.controlledTrendControl.GetAreaByAreaIndex(areaNrAnalog).PtSubsets[this.analogCurveIndexCounter].AddPoint(tmpCBX);
                            }

                            // Every subset of the status-flags area gets this curve's point array.
                            // Each later analog or binary curve overwrites that assignment, so the
                            // last such curve in the list decides which points the status-flags
                            // area shows.
                            if (areaSF != -1)
                            {
                                // statusflagsarea == always 3 curves
                                for (int k = 0; k < sfa.PtSubsets.Count; k++)
                                    sfa.PtSubsets[k].PointArray = this.controlledTrendControl.GetAreaByAreaIndex(areaNrAnalog).PtSubsets[this.analogCurveIndexCounter].PointArray;
                            }

                            // The counter advances only for analog curves. For example, curves
                            // analog, binary, analog fill analog subsets 0 and 1 and binary subset
                            // 0.
                            this.analogCurveIndexCounter++;
                        }
                        else
                        {
                            // Legend-binary curves go into the status-flags area's own subsets
                            // with a separate counter. They leave the status-flag point arrays
                            // untouched.
                            if (myIsInLegendBinary)
                            {
                                //separatening binary stautflagsarea
                                this.controlledTrendControl.ClearAreaSubset(areaSF, this.legendBinaryCurveIndexCounter);
                                if (curves[i].CurveDefinition.PointArray.Count > 1)
                                {
                                    foreach (ExtYt p in curves[i].CurveDefinition.PointArray)
                                        this.controlledTrendControl.GetAreaByAreaIndex(areaSF).PtSubsets[this.legendBinaryCurveIndexCounter].AddPoint(p);
                                }
                                else if (curves[i].CurveDefinition.PointArray.Count == 1)
                                {
                                    ExtYt tmpCBX = (ExtYt)curves[i].CurveDefinition.PointArray[0];
                                    if (tmpCBX.TimeX >= this.controlledTrendControl.MinTime && tmpCBX.TimeX <= this.controlledTrendControl.MaxTime)
                                        this.controlledTrendControl.GetAreaByAreaIndex(areaSF).PtSubsets[this.legendBinaryCurveIndexCounter].AddPoint(tmpCBX);
                                }

                                this.legendBinaryCurveIndexCounter++;
                            }
                            else
                            {
                                // Non-legend binary curves use the binary area, with the same
                                // clear-then-fill and single-point rules as analog curves.
                                this.controlledTrendControl.ClearAreaSubset(areaNrBinary, this.binaryCurveIndexCounter);
                                if (curves[i].CurveDefinition.PointArray.Count > 1)
                                {
                                    foreach (ExtYt p in curves[i].CurveDefinition.PointArray)
                                    {
                                        this.controlledTrendControl.GetAreaByAreaIndex(areaNrBinary).PtSubsets[this.binaryCurveIndexCounter].AddPoint(p);
                                    }
                                }
                                else if (curves[i].CurveDefinition.PointArray.Count == 1)
                                {
                                    ExtYt tmpCBX = (ExtYt)curves[i].CurveDefinition.PointArray[0];
                                    if (tmpCBX.TimeX >= this.controlledTrendControl.MinTime && tmpCBX.TimeX <= this.controlledTrendControl.MaxTime)
                                        this.controlledTrendControl.GetAreaByAreaIndex(areaNrBinary).PtSubsets[this.binaryCurveIndexCounter].AddPoint(tmpCBX);
                                }

                                if (areaSF != -1)
                                {
                                    // statusflagsarea == always 3 curves
                                    for (int k = 0; k < sfa.PtSubsets.Count; k++)
                                        sfa.PtSubsets[k].PointArray = this.controlledTrendControl.GetAreaByAreaIndex(areaNrBinary).PtSubsets[this.binaryCurveIndexCounter].PointArray;
                                }

                                this.binaryCurveIndexCounter++;
                            }
                        }

                    }
                    catch(Exception ex)
                    {
                        // Counters advance only at the end of a branch. A curve that throws
                        // therefore leaves its counter unchanged, and the next curve of the same
                        // kind reuses that subset.
                        ErrorEventArgs errorArgs = new ErrorEventArgs(true, "Trendbefüllung : " + ex.ToString(), ExceptionCategory.Error, false);
                        OnException(this, errorArgs);
                    }
                }
            }
            catch
            {
                // Reached when an exception escapes the per-curve try, for example from the area
                // scan or from SetCurves. After Invoke returns, consumeBACnetData clears IsRunning
                // as well.
                ErrorEventArgs errorArgs = new ErrorEventArgs(true, "Inkonsistenz XML Konfiguration und Objektdaten ", ExceptionCategory.FatalError, false);
                OnException(this, errorArgs);
                IsRunning = false;
            }
        }
        #endregion // trend operation - consume and set methods

        #region Helper

        /// <summary>
        /// Convert value map from physical (>=0) to logical (index >0), or from logical to physical
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="adjust">If physicalToLogical then map to logical</param>
        /// <returns>converted value, or a negative value to indicate 'do not paint it!'</returns>
        private int getMultistateAdjustment(Int32 value, MultistateAdjustment adjust, BACnetObjectType objType)
        {
            // Only multistate object types are remapped by OdbObject; any other type is returned
            // unchanged. In buildObjectCurves a negative result marks the point empty.
            if (OdbObject.IsMultistateObjType(objType))
                value = OdbObject.GetMultistateAdjustedValue(adjust, value);
            return value;
        }

        #endregion // Helper

        /// <summary>
        /// Builds a FatalError argument with the given text and manual flag, then passes it to the
        /// parent trend through ExceptionGenerator on the control's thread. Nothing happens while
        /// the control handle is not created.
        /// </summary>
        private void throwExceptionContext(String text, Boolean manual)
        {
            ErrorEventArgs errorArgs = new ErrorEventArgs(true, text,
                                                          ExceptionCategory.FatalError, manual);
            trendctrlexceptioninvoker e = new trendctrlexceptioninvoker(ExceptionGenerator);


            if (controlledTrendControl.IsHandleCreated)
                controlledTrendControl.Invoke(e, new object[] { parentTrend, errorArgs });

        }


        #region trendctrlexceptioninvoker

        /// <summary>
        /// Runs on the control's thread when invoked from throwExceptionContext. It forwards the
        /// error to the sender's ReleaseTrendException with this container as the source.
        /// </summary>
        private void ExceptionGenerator(Trend sender, ErrorEventArgs e)
        {
            bool iR = this.controlledTrendControl.InvokeRequired;
            sender.ReleaseTrendException(this, e);
        }

        private delegate void trendctrlexceptioninvoker(Trend sender, ErrorEventArgs e);

        #endregion


        private string currentUser;

        /// <summary>
        /// Saves the control's print-background, print-tracking and widget-enable values through a
        /// fresh TrendSetting. It returns the exception message on failure and an empty string
        /// otherwise. The boolean returned by SaveSettings does not change the returned text.
        /// </summary>
        internal string DisconnectWebService()
        {
            string errorBuffer = "";
            try
            {
                this.trendSettingInfos = new TrendSetting();
                this.trendSettingInfos.printBackground = this.parentTrend.TrendControl.PrintBackground;
                this.trendSettingInfos.printTracking = this.parentTrend.TrendControl.PrintTracking;
                this.trendSettingInfos.widgetsEnable = this.parentTrend.TrendControl.AllWidgetsEnable;
                bool success = this.trendSettingInfos.SaveSettings();
            }
            catch (Exception ex)
            {
                errorBuffer = ex.Message;
            }

            return errorBuffer;
        }


        /// <summary>
        /// Replaced by a new instance in both ReadSettings and DisconnectWebService.
        /// </summary>
        private TrendSetting trendSettingInfos;

        /// <summary>
        /// Control passed to the constructor; the fill, Invoke and area lookups use it.
        /// ReadSettings and DisconnectWebService go through parentTrend.TrendControl instead.
        /// </summary>
        private TrendControl.TrendCtrl controlledTrendControl;
        private CultureInfo cultureValue;

        /// <summary>
        /// Supplies the record arrays, text provider, time settings dialog and info container.
        /// </summary>
        private Trend parentTrend;


        /// <summary>
        /// Writes the current status-flag settings to the config service as ShowStatusFlags plus
        /// one Color_ and one Enable_ entry per flag. These are the same key shapes ReadSettings
        /// parses, so a later read with ReadShowStatusFlags set restores them.
        /// </summary>
        internal void SetStatusFlagVisualisationInfos()
        {
            HdbStatusFlagsVisualisationInfo infoAl = (HdbStatusFlagsVisualisationInfo)BACnetStatusFlagsInfo[(int)BACnetStatusFlags.inAlarm];
            HdbStatusFlagsVisualisationInfo infoFlt = (HdbStatusFlagsVisualisationInfo)BACnetStatusFlagsInfo[(int)BACnetStatusFlags.fault];
            HdbStatusFlagsVisualisationInfo infoOvr = (HdbStatusFlagsVisualisationInfo)BACnetStatusFlagsInfo[(int)BACnetStatusFlags.overridden];
            HdbStatusFlagsVisualisationInfo infoOos = (HdbStatusFlagsVisualisationInfo)BACnetStatusFlagsInfo[(int)BACnetStatusFlags.outOfService];

            List<ConfigData> configData = new List<ConfigData>();

            string showStatusFlagsKey = "ShowStatusFlags";
            // Always stored as enabled.
            configData.Add(new ConfigData(showStatusFlagsKey, "1")); // true

            // Alarm
            string colorKey = String.Format("Color_{0}", HdbStatusFlagsVisualisationInfo.InAl);
            // The color is written as decimal components separated by commas, for example 255,0,0.
            configData.Add(new ConfigData(colorKey, String.Format("{0},{1},{2}", infoAl.StatusFlagCurveColor.R, infoAl.StatusFlagCurveColor.G, infoAl.StatusFlagCurveColor.B)));
            string enableKey = String.Format("Enable_{0}", HdbStatusFlagsVisualisationInfo.InAl);
            // Written as the info provides it. ReadSettings treats a value that parses to 1, or
            // one that does not parse, as enabled.
            configData.Add(new ConfigData(enableKey, infoAl.EnabledAsString));

            // Fault
            colorKey = String.Format("Color_{0}", HdbStatusFlagsVisualisationInfo.Flt);
            configData.Add(new ConfigData(colorKey, String.Format("{0},{1},{2}", infoFlt.StatusFlagCurveColor.R, infoFlt.StatusFlagCurveColor.G, infoFlt.StatusFlagCurveColor.B)));
            enableKey = String.Format("Enable_{0}", HdbStatusFlagsVisualisationInfo.Flt);
            configData.Add(new ConfigData(enableKey, infoFlt.EnabledAsString));

            // overridden
            colorKey = String.Format("Color_{0}", HdbStatusFlagsVisualisationInfo.Ovr);
            configData.Add(new ConfigData(colorKey, String.Format("{0},{1},{2}", infoOvr.StatusFlagCurveColor.R, infoOvr.StatusFlagCurveColor.G, infoOvr.StatusFlagCurveColor.B)));
            enableKey = String.Format("Enable_{0}", HdbStatusFlagsVisualisationInfo.Ovr);
            configData.Add(new ConfigData(enableKey, infoOvr.EnabledAsString));

            // OoS
            colorKey = String.Format("Color_{0}", HdbStatusFlagsVisualisationInfo.OoS);
            configData.Add(new ConfigData(colorKey, String.Format("{0},{1},{2}", infoOos.StatusFlagCurveColor.R, infoOos.StatusFlagCurveColor.G, infoOos.StatusFlagCurveColor.B)));
            enableKey = String.Format("Enable_{0}", HdbStatusFlagsVisualisationInfo.OoS);
            configData.Add(new ConfigData(enableKey, infoOos.EnabledAsString));

            // All nine entries are sent in one call.
            MsgClientHelper.SetConfigDataService(configData);
        }

        /// <summary>
        /// Add curves. Only OBJECT_ANALOG_VALUE and OBJECT_ANALOG_INPUT if stated (amount of curves allowed and
        /// lined) or OBJECT_BINARY_VALUE und OBJECT_BINARY_INPUT (the areas are picked up like sequences in standard).
        /// </summary>
        /// <param name="objName"></param>
        /// <param name="objType"></param>
        internal void AddKurve(string objName, BACnetPropertyID propertyID, BACnetObjectType objType, bool isLegendBinary)
        {
            //Beruht auf Annahme, dass alle Analogen Kurven im Analogen Area sind
            //und alle Binären im BinaryArea. Dementsprechend wird binaryCurveIndexCounter auf 0 gestezt,
            //sobald der erste Eintrag im AnalogArea ist.

            ObjectTagDataBaseInformation otd = default(ObjectTagDataBaseInformation);

            // Every field that later drives pairing and routing is set here: name and property for
            // the lookup in fillTrendControl, and type and analog flag for mapping and area
            // choice.
            otd.PropertyId = (int)propertyID;
            otd.ObjectName = objName;
            otd.IsInLegendBinary = isLegendBinary;
            otd.ObjectType = objType;
            // Whether a curve is analog depends on the object type and property together. It
            // decides analog or binary routing and whether state mapping applies.
            otd.IsAnalog = OdbObject.IsPropertyAnalog(objType, propertyID);

            // Entries the list's Contains already reports are ignored, so adding the same object
            // and property again has no effect.
            if (!this.VisualizedObjectNames.Contains(otd))
                this.VisualizedObjectNames.Add(otd);
        }


        #region consumtion refresh

        /// <summary>
        /// request method which is responsible for setting request-flags and data consumption
        /// </summary>
        internal void RequestDataConsumption()
        {
            // Each call runs at most one step. The object-info request goes first, because it sets
            // IsRunning and the consume test then fails.
            if (!this.IsRunning) // wird auf null zurueckgesetzt wenn data consuming fertig ist
            {
                if (GetObjInfosRequestFlag && !this.IsRunning)
                {
                    // The flag is cleared before the call and set again when the info container is
                    // missing, so a later call retries the request.
                    GetObjInfosRequestFlag = false;
                    this.IsRunning = true;
                    if (this.parentTrend.TrendInfosContainer != null)
                        this.parentTrend.TrendInfosContainer.GetObjectInfos();
                    else
                        GetObjInfosRequestFlag = true; // versuche es erneut bis verbindung mit bridge steht
                }

                // Consumes only when requested, when no definition change is pending and when the
                // guard is free. The flag is cleared before the work starts, so a request set
                // during the consume is kept for a later call.
                if (ConsumeRequestFlag && !TrendDefinitionChangedFlag && !this.IsRunning)
                {
                    ConsumeRequestFlag = false;
                    this.IsRunning = true;
                    // Runs synchronously; consumeBACnetData clears IsRunning at its end.
                    this.consumeBACnetData();
                }
            }
        }
        #endregion // consumtion refresh

    }
}
