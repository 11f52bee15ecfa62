/*
 * Builds the trend display from the trend's BACnet curve data. GetObjectInfos sorts each
 * visualized object into analog or binary and then runs InitContainer through the trend control.
 * For a template-based trend, InitContainer fills a default configuration, generates one area per
 * configured area type with a curve for each matching object, hands tags to those curves in order
 * and stores the result as the trend's area visualisation configuration. setVisualisationDesign
 * reads that configuration back to place subsets and set the legend layout on the control.
 * initTrendControl then sets the time range, units and legend texts before data consumption is
 * requested. Areas, the tag lists and ObjektInfos are shared state, built in this order and read
 * by the later steps.
 */
using BACnet.Types;
using ALROREN.Collections.Generic;
using ALROREN.Database;
using ALROREN.Trend.TrendControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace ALROREN.Trend
{
    /// <summary>
    /// Containerklasse fuer die Trenddefinition.
    /// </summary>
    class TrendInfoContainer
    {
        #region

        /// <summary>
        /// Trend whose curve data, configuration and data consumption container this class reads
        /// and updates.
        /// </summary>
        private Trend trend;
        /// <summary>
        /// Control that receives the area sequence, subsets and display settings; InitContainer is
        /// also invoked through it.
        /// </summary>
        private TrendCtrl trendControl;
        /// <summary>
        /// Analog tags in the order GetObjectInfos found them; InitContainer hands them to analog
        /// curves in that same order.
        /// </summary>
        private SortedArrayList<ObjectTagDataBaseInformation> analogTags = new SortedArrayList<ObjectTagDataBaseInformation>();
        /// <summary>
        /// Binary tags in the order GetObjectInfos found them; InitContainer hands them to binary
        /// curves in that same order.
        /// </summary>
        private SortedArrayList<ObjectTagDataBaseInformation> binaryTags = new SortedArrayList<ObjectTagDataBaseInformation>();
        /// <summary>
        /// Source of tags for status-flags areas in InitContainer, handed out in list order like
        /// the other two lists.
        /// </summary>
        private SortedArrayList<ObjectTagDataBaseInformation> legendBinaryTags = new SortedArrayList<ObjectTagDataBaseInformation>();

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor 
        /// </summary>
        /// <param name="tr">
        /// Eigenschaften des Trend an den das Datenpaket weitergereicht wird.</param>
        public TrendInfoContainer(Trend tr, TrendCtrl trc)
        {
            // Only stores the references; areas and object lists are built later by GetObjectInfos
            // and InitContainer.
            trendControl = trc;
            this.trend = tr;
        }
        private CultureInfo cultureValue = CultureInfo.CurrentCulture;

        #endregion

        /// <summary>
        /// Beinhaltet alle im Trend angezeigten Areas, die durch die Bereiche, die von der Trendsteuerung genutzt werden, charakterisiert
        /// sind. Daneben existieren noch Subsettrackpanels, Segmenttrackpanels.
        /// </summary>
        private SortedArrayList<AreaInfoCont> areas = new SortedArrayList<AreaInfoCont>();
        /// <summary>
        /// InitContainer replaces this list for template-based trends, and generateTrendInfoImage
        /// clears and refills it.
        /// </summary>
        public SortedArrayList<AreaInfoCont> Areas
        {
            get { return this.areas; }
            set { this.areas = value; }
        }

        /// <summary>
        /// TrendConfig, Organisation des Trends
        /// </summary>
        internal TrendConfigurationInfo TrendConfiguration;

        /// <summary>
        /// Beinhaltet alle BACnetObjekte die im Trend angezeigt werden
        /// </summary>
        internal List<ObjectDataInformation> ObjektInfos = new List<ObjectDataInformation>();


        /// <summary>
        /// Pushes the time range and per-object unit, resolution and legend data onto the control,
        /// whose area sequence must already be set. Failures are returned rather than thrown, so
        /// InitContainer can skip the data request.
        /// </summary>
        private Exception initTrendControl()
        {
            Exception ex = null;

            try
            {
                //Werteverlaufslinien werden nicht versch. gesch.

                trendControl.AutoScaleX = false;

                // Starting from the extreme values lets the first curve replace them; with no
                // curves they stay at MaxValue and MinValue and are passed on as they are.
                System.DateTime minStart = DateTime.MaxValue;
                System.DateTime maxEnd = DateTime.MinValue;
                for (int i = 0; i < trend.CurveInfos.BACnetData.Count; i++)
                {
                    // Each curve's sample array is read at its first and last element, so every
                    // array must hold at least one sample; those timestamps count as that curve's
                    // start and end.
                    System.DateTime obStart = trend.CurveInfos.BACnetData[i][0].TimeStamp.ToDateTime(DateTimeKind.Local);
                    System.DateTime obEnd = trend.CurveInfos.BACnetData[i][trend.CurveInfos.BACnetData[i].Length - 1].TimeStamp.ToDateTime(DateTimeKind.Local);
                    if (obStart < minStart) minStart = obStart;
                    if (obEnd > maxEnd) maxEnd = obEnd;
                }
                // The range is set without automatic X scaling, which was switched off just above.
                trendControl.InitStartEndTime(minStart, maxEnd, false);

                //die auf diese Art erhaltenen Endwerte für die Zeitdomain
                //auch dem Trend melden
                trend.DataConsumptionContainer.Begin = minStart;
                trend.DataConsumptionContainer.End = maxEnd;


                //Hier muss die Flexibilität sein, um Trends ohne und mit binaeren Datenpunkten anzeigen zu koennen
                if (trendControl.AreasSequenceEnum.Length == 0)
                {
                    ex = new Exception("Create: Keine Area definiert");
                    return ex;
                }

                // Fallback indices used when the control's sequence has no area of that type; the
                // code checks them against AreaCount before use.
                Int32 binaryArea = 0;
                Int32 analogArea = 1;
                Int32 legendArea = 2;

                // tmpCounter counts filled analog subsets and tagIndexInTypeList counts filled
                // binary subsets; tagIndexInCumulatedList advances once per object, so it stays
                // equal to vert.
                int tagIndexInTypeList = 0;
                int tagIndexInCumulatedList = 0;
                int tmpCounter = 0;

                // If a type occurs more than once, the last area of that type wins. Example: the
                // sequence Analog, Binary, StatusFlags gives analogArea 0, binaryArea 1 and
                // legendArea 2.
                for (int i = 0; i < trendControl.AreaCount; i++)
                {
                    if (trendControl.AreasSequenceEnum[i] == AreaType.AnalogArea)
                    {
                        analogArea = i;
                    }
                    else if (trendControl.AreasSequenceEnum[i] == AreaType.BinaryArea)
                    {
                        binaryArea = i;
                    }
                    else if (trendControl.AreasSequenceEnum[i] == AreaType.StatusFlagsArea)
                    {
                        legendArea = i;
                    }
                }

                tagIndexInTypeList = 0;

                int tagNamesCount = trend.DataConsumptionContainer.VisualizedObjectNames.Count;
                for (int vert = 0; vert < this.ObjektInfos.Count; vert++)
                {
                    // VisualizedObjectNames is read in step with ObjektInfos, because
                    // GetObjectInfos built both from the same index.
                    ObjectTagDataBaseInformation tinfo = trend.DataConsumptionContainer.VisualizedObjectNames[tagIndexInCumulatedList];

                    // Object metadata is copied into the tag entry whenever it exists, but the
                    // entry is written back to the list only when a subset gets filled below.
                    if (this.ObjektInfos[vert].ObjectData != null)
                    {
                        tinfo.ObjectName = ObjektInfos[vert].ObjectData.ObjName;
                        tinfo.ObjectType = ObjektInfos[vert].ObjectData.ObjType;
                        tinfo.Description = ObjektInfos[vert].ObjectData.Description;
                        tinfo.ObjectMaxValue = ObjektInfos[vert].ObjectData.MaxPresValue;
                        tinfo.ObjectMinValue = ObjektInfos[vert].ObjectData.MinPresValue;
                        tinfo.IsAnalog = ObjektInfos[vert].IsAnalog;
                    }

                    if (ObjektInfos[vert].IsAnalog)
                    {
                        // A subset is filled only while the analog area lies inside the sequence
                        // and still has unfilled subsets; objects beyond the subset count are
                        // passed over without advancing tmpCounter.
                        if (this.ObjektInfos[vert].ObjectData != null && analogArea < trendControl.AreaCount && tmpCounter < trendControl.GetAreaByAreaIndex(analogArea).PtSubsets.Count)
                        {
                            //Da die Tags in der Indextabelle auftauchen, bevor sie in den relevanten
                            //Messwerten auftauchen kann man die erhaltenen Informationen gar nicht
                            //anders zuweisen

                            string unit = "";
                            // Only the first text of the unit lookup is used; without a unit id or
                            // a text the unit stays empty.
                            if (this.ObjektInfos[vert].ObjectData.UnitId != null)
                            {
                                string[] arr = this.trend.TextProviderInfo.GetUnitText((BACnetEngineeringUnits)this.ObjektInfos[vert].ObjectData.UnitId);
                                if (arr != null && arr.Length > 0 && arr[0] != null) { unit = arr[0]; }
                            }
                            trendControl.GetAreaByAreaIndex(analogArea).PtSubsets[tmpCounter].Unit = unit;

                            // Resolution falls back to 0.1 when the object gives none.
                            if (this.ObjektInfos[vert].ObjectData.Resolution != null)
                                trendControl.GetAreaByAreaIndex(analogArea).PtSubsets[tmpCounter].Resolution = (double)this.ObjektInfos[vert].ObjectData.Resolution;
                            else
                                trendControl.GetAreaByAreaIndex(analogArea).PtSubsets[tmpCounter].Resolution = 0.1;

                            string nameS = "";
                            if (!string.IsNullOrEmpty(this.ObjektInfos[vert].ObjectData.ObjName))
                                nameS = this.ObjektInfos[vert].ObjectData.ObjName;

                            string descS = "";
                            if (!string.IsNullOrEmpty(this.ObjektInfos[vert].ObjectData.Description))
                                descS = this.ObjektInfos[vert].ObjectData.Description;

                            // The placeholder is used only when both name and description are
                            // missing; if one is present, the other stays empty.
                            if (nameS == "" && descS == "") nameS = "...";

                            trendControl.GetAreaByAreaIndex(analogArea).PtSubsets[tmpCounter].FirstLegendString = nameS;
                            trendControl.GetAreaByAreaIndex(analogArea).PtSubsets[tmpCounter].SecondLegendString = descS;

                            // Advances only after a successful fill, so the next analog object
                            // goes to the next subset.
                            tmpCounter++;


                            trend.DataConsumptionContainer.VisualizedObjectNames[tagIndexInCumulatedList] = tinfo;
                        }
                    }

                    else
                    {
                        // Same rules as the analog branch, with binary subsets counted by
                        // tagIndexInTypeList; here the name and description go to the legend
                        // unchanged.
                        if (this.ObjektInfos[vert].ObjectData != null && binaryArea < trendControl.AreaCount && tagIndexInTypeList < trendControl.GetAreaByAreaIndex(binaryArea).PtSubsets.Count)
                        {
                            //Da die Tags in der Indextabelle auftauchen, bevor sie in den relevanten
                            //Messwerten auftauchen kann man die erhaltenen Informationen gar nicht
                            //anders zuweisen
                            string[] iO = this.ObjektInfos[vert].ObjectData.StateText;
                            // The state texts label the discrete values of this binary subset.
                            trendControl.GetAreaByAreaIndex(binaryArea).PtSubsets[tagIndexInTypeList].BinaryValues = iO;

                            string unit = "";
                            if (this.ObjektInfos[vert].ObjectData.UnitId != null)
                                unit = this.trend.TextProviderInfo.GetUnitText((BACnetEngineeringUnits)this.ObjektInfos[vert].ObjectData.UnitId)[0];
                            trendControl.GetAreaByAreaIndex(binaryArea).PtSubsets[tagIndexInTypeList].Unit = unit;
                            if (this.ObjektInfos[vert].ObjectData.Resolution != null)
                                trendControl.GetAreaByAreaIndex(binaryArea).PtSubsets[tagIndexInTypeList].Resolution = (double)this.ObjektInfos[vert].ObjectData.Resolution;
                            else
                                trendControl.GetAreaByAreaIndex(binaryArea).PtSubsets[tagIndexInTypeList].Resolution = 0.1;
                            trendControl.GetAreaByAreaIndex(binaryArea).PtSubsets[tagIndexInTypeList].FirstLegendString = this.ObjektInfos[vert].ObjectData.ObjName;
                            trendControl.GetAreaByAreaIndex(binaryArea).PtSubsets[tagIndexInTypeList].SecondLegendString = this.ObjektInfos[vert].ObjectData.Description;
                            tagIndexInTypeList++;

                            trend.DataConsumptionContainer.VisualizedObjectNames[tagIndexInCumulatedList] = tinfo;
                        }

                    } //wichtig wegen not Analog

                    // Advances for every object, filled or not, to stay aligned with ObjektInfos.
                    tagIndexInCumulatedList++;

                }//for


                if (ex != null)
                    trend.SendNewConfiguration(trend.AreasVisualisationConfigurations);

                // The control is shown and abort is enabled only after all subsets are filled;
                // InitContainer reverses the running flags set here before it requests data.
                trendControl.SetVisible();
                trend.EnableAbort = true;

                trend.DataConsumptionContainer.ConsumeRequestFlag = false;
                trend.DataConsumptionContainer.IsRunning = true;
            }
            catch (Exception e)
            {
                // Any failure, such as an index outside a list, is returned to the caller instead
                // of being thrown.
                ex = e;
            }

            return ex;

        }
        /// <summary>
        /// Konvertieren der Area-Informationen in die Trenddefinition
        /// </summary>
        /// <param name="areas"></param>
        /// <returns></returns>
        private TrendDefinition convertAreasToTrendVisualisationConfig(SortedArrayList<AreaInfoCont> areas, SortedArrayList<ObjectTagDataBaseInformation> objecttagliste)
        {
            // Builds one TrendProperty per curve of each area that is not a status-flags area,
            // pairing curve i with ObjectBaseInformations[i]. InitContainer trims Curves so that
            // both lists have the same length. Status-flags areas add no properties.
            TrendDefinition tc = new TrendDefinition();
            List<TrendProperty> propertiesList = new List<TrendProperty>();
            int areaIndex = -1;
            foreach (AreaInfoCont aic in areas)
            {
                areaIndex++;
                int curveCounter;

                if (aic.AreaType != AreaType.StatusFlagsArea)
                {
                    curveCounter = 0;
                    foreach (CurveObjectDesignInfo codi in aic.Curves)
                    {
                        // The property reference combines the tag's object name with its property
                        // id.
                        BACnetPropRef prop = new BACnetPropRef(aic.ObjectBaseInformations[curveCounter].ObjectName, aic.ObjectBaseInformations[curveCounter].PropertyId);
                        TrendProperty tp = new TrendProperty(prop, aic.ObjectBaseInformations[curveCounter]);
                        propertiesList.Add(tp);

                        curveCounter++;
                    }
                }
                else //StatusFlags-Bereich
                {
                }
            }

            tc.Properties = propertiesList;
            // Carries along the configuration that initTrendConfigurationTemplate set up.
            tc.TrendConfiguration = TrendConfiguration;
            return tc;
        }
        /// <summary>
        /// Initialiserung der Trendconfiguration-Informationen
        /// </summary>
        private void initTrendConfigurationTemplate()
        {
            // Takes the parent form's configuration and adds to it an analog area at position 0, a
            // binary area at position 1 and ten auto-scaled curve configs: indices 0 to 4 analog,
            // 5 to 9 binary.
            TrendConfiguration = this.trend.ParentForm.TrendConfigurationInformations;
            TrendConfiguration.AddArea(AreaType.AnalogArea, 0);
            TrendConfiguration.AddArea(AreaType.BinaryArea, 1);
            for (int i = 0; i < 10; i++)
            {
                if (i < 5)
                {
                    TrendConfiguration.AddCurveConfig(i, YScaleType.Auto, AreaType.AnalogArea);
                }
                else
                    TrendConfiguration.AddCurveConfig(i, YScaleType.Auto, AreaType.BinaryArea);
            }
        }
        /// <summary>
        /// Builds one AreaInfoCont per configured area and gives it a curve for every BACnet object
        /// whose property kind matches the area type. Status-flags areas from the control's current
        /// sequence are appended empty at the end.
        /// </summary>
        private void generateTrendInfoImage()
        {
            this.Areas.Clear();
            Color[] arrC = new Color[this.TrendConfiguration.CurveColors.Count];
            this.TrendConfiguration.CurveColors.CopyTo(arrC, 0);

            // curveIndex runs across all areas, so colors and widget types are numbered over the
            // whole trend, not per area.
            int curveIndex = 0;
            for (int areaIndex = 0; areaIndex < this.TrendConfiguration.AreaConfig.Count; areaIndex++)
            {
                AreaInfoCont aih = new AreaInfoCont(this.TrendConfiguration.AreaConfig[areaIndex].AreaType);

                for (int objindex = 0; objindex < this.trend.CurveInfos.BACnetObjData.Count; objindex++)
                {
                    AreaType type = AreaType.BinaryArea;
                    if (OdbObject.IsPropertyAnalog(this.trend.CurveInfos.BACnetObjData[objindex].ObjType, this.trend.CurveInfos.BACnetObjData[objindex].PropertyId)) 
                        type = AreaType.AnalogArea;
                    
                    if (type == aih.AreaType)
                    {
                        CurveObjectDesignInfo coi = new CurveObjectDesignInfo();
                        coi.CorrespondingAreaPosition = this.TrendConfiguration.AreaConfig[areaIndex].AreaPosition;
                        coi.CurveDesign.WidgetTypeInt = curveIndex;
                        // The color comes from the color list, else from the curve config at the
                        // same index, else black. Example: with 3 colors, the fourth curve
                        // (curveIndex 3) takes CurveConfig[3].Color if at least 4 configs exist.
                        if (arrC.Length > curveIndex)
                            coi.CurveDesign.CurveColor = arrC[curveIndex];
                        else
                        {
                            if (this.TrendConfiguration.CurveConfig.Count > curveIndex)
                            {
                                coi.CurveDesign.CurveColor = this.TrendConfiguration.CurveConfig[curveIndex].Color;
                            }
                            else
                                coi.CurveDesign.CurveColor = Color.Black;
                        }
                        curveIndex++;
                        coi.ObjectName = this.trend.CurveInfos.BACnetObjData[objindex].ObjName;
                        coi.CurveDesign.MinimumObjectValue = this.trend.CurveInfos.BACnetObjData[objindex].MinPresValue;
                        coi.CurveDesign.MaximumObjectValue = this.trend.CurveInfos.BACnetObjData[objindex].MaxPresValue;
                        coi.CurveDesign.YAxisEndValue = 0;
                        coi.CurveDesign.YAxisStartValue = 0;
                        // The Y axis bounds and scale type come from the curve config at the
                        // object's index, with 0 where a bound is unset.
                        if (this.TrendConfiguration.CurveConfig[objindex].YBegin != null)
                            coi.CurveDesign.YAxisStartValue = (double)this.TrendConfiguration.CurveConfig[objindex].YBegin;
                        if (this.TrendConfiguration.CurveConfig[objindex].YEnd != null)
                            coi.CurveDesign.YAxisEndValue = (double)this.TrendConfiguration.CurveConfig[objindex].YEnd;
                        coi.CurveDesign.YScaleTypeInfo = this.TrendConfiguration.CurveConfig[objindex].YScaleType;
                        // When the object reports both a minimum and a maximum, its own range
                        // replaces the configured scale type.
                        if (coi.CurveDesign.MaximumObjectValue != null && coi.CurveDesign.MinimumObjectValue != null)
                            coi.CurveDesign.YScaleTypeInfo = YScaleType.ObjMinMax;

                        aih.Curves.Add(coi);
                    }
                }
                this.Areas.Add(aih);
            }
            //Hier also nach StatusFlagsAreas durchsuchen und entsprechend initialiserungen vornehmen
            for (int i = 0; i < trendControl.AreasSequenceEnum.Length; i++)
            {
                // One empty area is appended per status-flags entry in the control's current
                // sequence, so setVisualisationDesign keeps these entries in the new sequence.
                if (trendControl.AreasSequenceEnum[i] == AreaType.StatusFlagsArea)
                {
                    AreaInfoCont aic = new AreaInfoCont(AreaType.StatusFlagsArea);
                    this.Areas.Add(aic);
                }
            }

        }
        /// <summary>
        /// Rebuilds the control's area sequence from Areas in list order. It then uses the trend's
        /// stored area configuration to pick which area index gets the analog curves and which the
        /// binary ones, and finally sets the legend size and display options.
        /// </summary>
        private void setVisualisationDesign()
        {          
            trendControl.AutoScaleX = false;

            //die Reihenfolge sollte schon bestimmt und bekannt sein.
            List<AreaType> areaSequence = new List<AreaType>();
            for (int i = 0; i < Areas.Count; i++)
            {
                AreaInfoCont aic = Areas[i];
                if (aic.AreaType == AreaType.AnalogArea)
                {
                    areaSequence.Add(AreaType.AnalogArea);
                }
                else if (aic.AreaType == AreaType.BinaryArea)
                {
                    areaSequence.Add(AreaType.BinaryArea);
                }
                else if (aic.AreaType == AreaType.StatusFlagsArea)
                {
                    areaSequence.Add(AreaType.StatusFlagsArea);
                }
            }
            // The control's sequence now mirrors Areas one to one; initTrendControl reads it later
            // to find area indices.
            trendControl.AreasSequenceEnum = areaSequence.ToArray();
            // For template-based trends this is the configuration InitContainer has just stored.
            TrendDefinitionInfos prevconfig = this.trend.AreasVisualisationConfigurations;


            List<ControlAreaInfo> analogAreaList = new List<ControlAreaInfo>();
            List<ControlAreaInfo> binaryAreaList = new List<ControlAreaInfo>();

            // Areas that are not analog, status-flags ones included, go to the binary list.
            for (int i = 0; i < prevconfig.TrendConfigurationDetails.AreaConfig.Count; i++)
            {
                ControlAreaInfo ca = prevconfig.TrendConfigurationDetails.AreaConfig[i];
                if (ca.AreaType == AreaType.AnalogArea)
                    analogAreaList.Add(ca);
                else
                    binaryAreaList.Add(ca);
            }
            bool containsAnalogProperties = false;
            bool containsBinaryProperties = false;
            // Records which kinds of property the configuration contains.
            for (int i = 0; i < prevconfig.TrendObjectProperties.Count; i++)
            {

                if (prevconfig.TrendObjectProperties[i].IsAnalog())
                    containsAnalogProperties = true;
                else
                    containsBinaryProperties = true;
            }


            int analogGCont = -1;
            int binaryGCont = -1;

            // A kind takes the position of its first configured area only if properties of that
            // kind exist; otherwise it stays -1.
            if (analogAreaList.Count > 0 & containsAnalogProperties == true)
            {
                analogGCont = analogAreaList[0].AreaPosition;
            }
            if (binaryAreaList.Count > 0 & containsBinaryProperties == true)
            {
                binaryGCont = binaryAreaList[0].AreaPosition;
            }


            // Example: analog at position 0 and binary at position 1, with both kinds present,
            // keep 0 and 1. With only analog properties binaryGCont is -1, so analogGCont becomes
            // 0 and no binary subsets are added. With only binary properties binaryGCont becomes
            // 0.
            if (binaryGCont == -1)
            {
                analogGCont = 0;
            }
            else if (analogGCont == -1)
            {
                binaryGCont = 0;
            }
            else
            {
                //Beide unverändert lassen
            }

            // The chosen position is stored back into the first area entry of each list.
            if (analogAreaList.Count > 0)
            {
                ControlAreaInfo cai = analogAreaList[0];
                cai.AreaPosition = analogGCont;
                analogAreaList[0] = cai;
            }
            if (binaryAreaList.Count > 0)
            {
                ControlAreaInfo cai = binaryAreaList[0];
                cai.AreaPosition = binaryGCont;
                binaryAreaList[0] = cai;
            }





            // area numbers the areas that are neither analog nor binary, which get their subsets
            // at indices 0, 1 and so on in list order.
            int area = 0;
            AreaInfoCont analogInfo = null;
            AreaInfoCont binaryInfo = null;

            List<CurveDesignInfo> analogCurveInfo = new List<CurveDesignInfo>();
            List<CurveDesignInfo> binaryCurveInfo = new List<CurveDesignInfo>();

            foreach (AreaInfoCont aih in this.Areas)
            {
                List<CurveDesignInfo> curveList = new List<CurveDesignInfo>();
                for (int i = 0; i < aih.Curves.Count; i++)
                {
                    curveList.Add(aih.Curves[i].CurveDesign);
                }

                // Only the last analog area and the last binary area are kept; their curves are
                // handled after the loop.
                if (aih.AreaType == AreaType.AnalogArea)
                {
                    analogInfo = aih;
                }
                else if (aih.AreaType == AreaType.BinaryArea)
                {
                    binaryInfo = aih;
                }
                else
                {
                    trendControl.AddSubsetsAndYAxisToAreaBySubsetVisualisations(area, curveList, true, -1); area++;
                }
            }

            if (analogInfo != null)
            {
                // Each analog curve's design is collected, and the analog object with the same
                // name refreshes the curve's minimum and maximum from its metadata.
                for (int i = 0; i < analogInfo.Curves.Count; i++)
                {
                    analogCurveInfo.Add(analogInfo.Curves[i].CurveDesign);
                    for (int o = 0; o < this.ObjektInfos.Count; o++)
                    {
                        if (this.ObjektInfos[o].ObjectName == analogInfo.Curves[i].ObjectName &&
                            this.ObjektInfos[o].IsAnalog == true)
                        {
                            analogInfo.Curves[i].ObjectName = this.ObjektInfos[o].ObjectName;
                            if (this.ObjektInfos[o].ObjectData != null)
                            {
                                analogInfo.Curves[i].CurveDesign.MaximumObjectValue = ObjektInfos[o].ObjectData.MaxPresValue;
                                analogInfo.Curves[i].CurveDesign.MinimumObjectValue = ObjektInfos[o].ObjectData.MinPresValue;
                            }
                        }
                    }
                }
            }

            // The same matching for binary curves, which requires a non-analog object of the same
            // name.
            if (binaryInfo != null)
            {
                for (int i = 0; i < binaryInfo.Curves.Count; i++)
                {
                    binaryCurveInfo.Add(binaryInfo.Curves[i].CurveDesign);
                    for (int o = 0; o < this.ObjektInfos.Count; o++)
                    {

                        if (this.ObjektInfos[o].ObjectName == binaryInfo.Curves[i].ObjectName &&
                            this.ObjektInfos[o].IsAnalog == false)
                        {
                            binaryInfo.Curves[i].ObjectName = this.ObjektInfos[o].ObjectName;
                            if (this.ObjektInfos[o].ObjectData != null)
                            {
                                binaryInfo.Curves[i].CurveDesign.MaximumObjectValue = ObjektInfos[o].ObjectData.MaxPresValue;
                                binaryInfo.Curves[i].CurveDesign.MinimumObjectValue = ObjektInfos[o].ObjectData.MinPresValue;
                            }
                        }
                    }
                }
            }

            // Subsets are added only for a kind with a chosen position; -1 means none.
            if (analogGCont >= 0)
                trendControl.AddSubsetsAndYAxisToAreaBySubsetVisualisations(analogGCont, analogCurveInfo, true, -1);
            if (binaryGCont >= 0)
                trendControl.AddSubsetsAndYAxisToAreaBySubsetVisualisations(binaryGCont, binaryCurveInfo, true, -1);





            // Counts the curves of analog and binary areas to size the legend.
            int curveCount2 = 0;
            foreach (AreaInfoCont aih in this.Areas)
            {
                if (aih.AreaType != AreaType.StatusFlagsArea)
                    curveCount2 += aih.Curves.Count;
            }

            // The two legend columns give ceil(n/2) rows of 20 plus 25. Example: 5 curves give 5/2
            // + 5%2 = 3 rows, and 3*20 + 25 = 85.
            trendControl.LegendHeight = ((curveCount2 / 2 + curveCount2 % 2) * 20) + 25;
            trendControl.DisplayGrids = true;
            // Colors, background pattern, widgets and print options come from TrendConfiguration.
            trendControl.BackColor1 = this.TrendConfiguration.BackColor1;
            trendControl.BackColor2 = this.TrendConfiguration.BackColor2;
            trendControl.GridLineColor = this.TrendConfiguration.GridColor;
            trendControl.PatternType = this.TrendConfiguration.BackgroundMode;
            trendControl.PatternStyle = System.Drawing.Drawing2D.HatchStyle.Trellis;
            trendControl.AllWidgetsEnable = this.TrendConfiguration.ShowWidgets;

            trendControl.PrintBackground = this.TrendConfiguration.PrintBackground;
            trendControl.PrintTracking = this.TrendConfiguration.PrintTrackingData;

            for (int i = 0; i < trendControl.AreasSequenceEnum.Length; i++)
            {
                // The X axis of subset 0 is made visible in every area of the sequence.
                trendControl.SetAreaSubsetXAxisVisibilityState(true, i, 0);
            }
            trendControl.LegendColumnsCount = 2;

        }


        /// <summary>
        /// Matches InitContainer's signature so that it can be passed to the control's Invoke.
        /// </summary>
        private delegate Exception InitTICInvoker();

        /// <summary>
        /// Rebuilds ObjektInfos and the analog and binary tag lists from the trend's BACnet object
        /// data, pairing object i with VisualizedObjectNames[i], which must therefore have at least
        /// as many entries. It then runs InitContainer through the control and reports any returned
        /// exception to the trend.
        /// </summary>
        internal void GetObjectInfos()
        {
            ObjektInfos = new List<ObjectDataInformation>();
            analogTags.Clear();
            binaryTags.Clear();
            for (int i = 0; i < this.trend.CurveInfos.BACnetObjData.Count; i++)
            {
                IObjData objD = this.trend.CurveInfos.BACnetObjData[i];
                ObjectDataInformation oi = default(ObjectDataInformation);
                oi.ObjectData = objD;
                oi.ObjectName = objD.ObjName;
                oi.PropertyId = this.trend.DataConsumptionContainer.VisualizedObjectNames[i].PropertyId;
                // Whether an object is analog or binary depends on its object type together with
                // the visualized property id.
                oi.IsAnalog = OdbObject.IsPropertyAnalog(objD.ObjType, (BACnetPropertyID)oi.PropertyId);

                ObjektInfos.Add(oi);

                ObjectTagDataBaseInformation info = this.trend.DataConsumptionContainer.VisualizedObjectNames[i];
                // The analog flag is also written back into the visualized tag entry, so later
                // readers of VisualizedObjectNames see the same sorting.
                info.IsAnalog = ObjektInfos[i].IsAnalog;
                this.trend.DataConsumptionContainer.VisualizedObjectNames[i] = info;

                if (ObjektInfos[i].IsAnalog)
                {
                    analogTags.Add(info);
                }
                else
                {
                    binaryTags.Add(info);
                }
            }

            
            InitTICInvoker tici = new InitTICInvoker(this.InitContainer);
            // Invoke returns InitContainer's result as an object; a non-null exception is reported
            // through SendTrendException with its message.
            Exception e = this.trendControl.Invoke(tici) as Exception;
            if (e != null)
            {
                trend.SendTrendException(e.Message, true);
            }
        }
        /// <summary>
        /// Builds areas and the trend definition for template-based trends, then configures the
        /// control and requests data if that succeeds. Returns the exception from initTrendControl,
        /// or null.
        /// </summary>
        internal Exception InitContainer()
        {
            Exception ex = null;

            TrendDefinitionInfos tdi = new TrendDefinitionInfos();


            // Areas are generated here only for template-based trends; otherwise the existing
            // Areas and stored configuration are used as they are.
            if (this.trend.StillIsTemplateBased)
            {
                this.Areas = new SortedArrayList<AreaInfoCont>();
                // Order matters: the template must exist before generateTrendInfoImage reads its
                // area and curve configs.
                this.initTrendConfigurationTemplate();
                this.generateTrendInfoImage();


                int analogTI = 0;
                int binaryTI = 0;
                int statusFlagsTI = 0;

                List<AreaInfoCont> allToDeleteAreas = new List<AreaInfoCont>();

                //jede erzeugte Area einzeln durchgehen und schauen ob bestimmte Liste leer werden.
                //zudem wird die Visualisierung der einzelnen Objekte vorgenommen
                for (int i = 0; i < this.Areas.Count; i++)
                {
                    // Tags are handed out in list order across areas: each curve slot takes the
                    // next unused tag of the area's kind, and a slot stays empty once that kind
                    // runs out. Example: 3 analog tags and two analog areas with 3 curves each
                    // give the first area all 3 tags and the second none.
                    AreaInfoCont aic = this.Areas[i];
                    aic.ObjectBaseInformations = new SortedArrayList<ObjectTagDataBaseInformation>();
                    int curveIndex = 0;

                    while (curveIndex < aic.Curves.Count)
                    {
                        if (aic.AreaType == AreaType.AnalogArea && analogTI < analogTags.Count)
                        {
                            aic.ObjectBaseInformations.Add(analogTags[analogTI]);
                            analogTI++;
                        }
                        else if (aic.AreaType == AreaType.BinaryArea && binaryTI < binaryTags.Count)
                        {
                            aic.ObjectBaseInformations.Add(binaryTags[binaryTI]);
                            binaryTI++;
                        }
                        else if (aic.AreaType == AreaType.StatusFlagsArea && statusFlagsTI < legendBinaryTags.Count)
                        {
                            aic.ObjectBaseInformations.Add(legendBinaryTags[statusFlagsTI]);
                            statusFlagsTI++;
                        }
                        curveIndex++;
                    }

                    // An analog or binary area that got no tag is marked for removal; a kept area
                    // loses its surplus curves from the end, so Curves and ObjectBaseInformations
                    // end up the same length.
                    if (aic.ObjectBaseInformations.Count == 0 && aic.AreaType != AreaType.StatusFlagsArea)
                    {
                        allToDeleteAreas.Add(aic);
                    }
                    else
                    {
                        while (aic.ObjectBaseInformations.Count < aic.Curves.Count)
                        {
                            aic.Curves.RemoveAt(aic.Curves.Count - 1);
                        }
                    }
                }
                // Removal happens after the loop so that the index-based loop above is not
                // disturbed.
                foreach (AreaInfoCont aic in allToDeleteAreas)
                {
                    this.Areas.Remove(aic);
                }
                // The resulting definition becomes the trend's area configuration, which
                // setVisualisationDesign reads next.
                TrendDefinition tc = this.convertAreasToTrendVisualisationConfig(Areas, trend.DataConsumptionContainer.VisualizedObjectNames);

                tdi.TrendConfigurationDetails = tc.TrendConfiguration;
                tdi.TrendObjectProperties = tc.Properties;

                this.trend.AreasVisualisationConfigurations = tdi;
            }

            if (ex == null)
            {
                // The design must be set before initTrendControl, which looks up area indices in
                // the sequence created here.
                setVisualisationDesign();
                ex = initTrendControl();
                if (ex == null)
                {
                    // The running flags set by initTrendControl are reversed before the data
                    // request starts.
                    trend.DataConsumptionContainer.IsRunning = false;
                    trend.DataConsumptionContainer.ConsumeRequestFlag = true;
                    trend.DataConsumptionContainer.RequestDataConsumption();
                }
                // The change flag is cleared whether or not initTrendControl succeeded.
                trend.DataConsumptionContainer.TrendDefinitionChangedFlag = false;
            }

            return ex;

        }
    }
}
