/*
 * Modal settings dialog for one trend: it loads the trend's current definition into a ten-row
 * curve grid and into background, dual-state, status-flag and print controls, lets the user edit a
 * single curve through a separate curve dialog, and turns the grid back into a new trend
 * definition. The first constructor reads everything from the parent trend through
 * setDialogStartByDefinition, while the second builds a default one-curve gradient configuration
 * with no parent trend. Each filled grid row's Tag carries that curve's full definition object,
 * and setDefinitionByDialog rebuilds object properties, curve colors, curve configs and the area
 * layout from those Tags in row order. The Apply button sends the rebuilt definition to the trend
 * at once, whereas OK only sets a flag that the FormClosing handler checks before writing status
 * flags, the new definition, the dual-state mode and the print settings back and refreshing the
 * chart. One static color dialog serves every color label of every instance.
 */
#pragma warning disable 649

namespace ALROREN.Trend
{
    using ALROREN.Collections.Generic;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// enthält alle memberfunktionen der dialoge eines trends
    /// </summary>
    internal class TrendConfigForm : Form
    {
        /// <summary>
        /// Container for designer components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only by the second constructor.
        /// </summary>
        private string msgBoxTitle = "";

        /// <summary>
        ///  gibt zurück, ob der Dialog mit "OK" beendet wurde
        /// </summary>
        private bool okpressed = false;
        /// <summary>
        /// Set by both apply paths to whether the rebuilt definition differs from the previous one,
        /// as judged by TrendDefinitionInfos.Equals with its second argument true.
        /// </summary>
        private bool valueChanged = false;
        /// <summary>
        /// Position of the analog area within the area configuration; -1 means the definition has
        /// no analog area. setDialogStartByDefinition fills it from the loaded definition and
        /// setDefinitionByDialog recomputes it from the grid.
        /// </summary>
        private int analogAreaIndex = -1;
        /// <summary>
        /// Position of the binary area, with the same meaning of -1 and the same two writers as the
        /// analog index.
        /// </summary>
        private int binaryAreaIndex = -1;
        /// <summary>
        /// Copied from the trend in the first constructor and handed to CurveConfigDialog when a
        /// curve is edited.
        /// </summary>
        private bool singleObjTrend = false;
        /// <summary>
        /// Title handed to CurveConfigDialog; only the first constructor sets it from the trend.
        /// </summary>
        private string messageBoxTitle = "";
        /// <summary>
        /// True only when the status flag tab stays visible; the FormClosing handler writes the
        /// four flag settings back only then, so flags are never saved from a tab the user could
        /// not see.
        /// </summary>
        private bool saveStatusFlagsSettings = false;
        /// <summary>
        /// Starts as an empty definition and is replaced when the dialog is loaded and after every
        /// successful Apply or OK, so it always holds the last definition the dialog produced or
        /// received.
        /// </summary>
        private TrendDefinitionInfos trendDefinition = new TrendDefinitionInfos();

        /// <summary>
        ///  Initialisierung, Aufbau des Trenddialogs,
        ///  wird nur aufgerufen, wenn der Trend geöffnet wird
        /// </summary>
        /// <param name="currentUser">aktueller Benutzer</param>
        /// <param name="tr">entsprechender Trend</param>
        /// <param name="objecttagliste">Liste aller verfügbaren ObjectNameGroups</param>
        internal TrendConfigForm(string currentUser, Trend tr, SortedArrayList<ObjectTagDataBaseInformation> objecttagliste)
        {
            // Controls must exist before anything below touches the grid, combo box or tabs.
            InitializeComponent();
            // Apply is only offered when the parent form already holds a trend configuration.
            this.buttonApplyDefault.Enabled = tr.ParentForm.TrendConfiguration != null ? true : false;
            // Overrides the DisplayMember set in InitializeComponent so the combo box shows each
            // FillStyleMapping's Text rather than its enum value.
            this.comboBoxFillType.DisplayMember = "Text";
            messageBoxTitle = tr.MessageBoxTitle;
            // The three entries are added in this order, and setFillStyle later searches them by
            // fill style, so their order only affects the list shown, not which entry gets
            // selected.
            this.comboBoxFillType.Items.Add(new FillStyleMapping(ResourceStrings.IDS_SIMPLE, TrendControl.BackgroundFillStyle.Simple));
            this.comboBoxFillType.Items.Add(new FillStyleMapping(ResourceStrings.IDS_PATTERN, TrendControl.BackgroundFillStyle.Pattern));
            this.comboBoxFillType.Items.Add(new FillStyleMapping(ResourceStrings.IDS_GRADIENT, TrendControl.BackgroundFillStyle.Gradient));
            this.currentUser = currentUser;
            // Must be set before the loop below and before setDialogStartByDefinition, both of
            // which read the parent trend.
            this.parentTrend = tr;
            // normalerweise bietet sich an, gleich DualStateVariante Linien voreinzustellen
            bool isBinary = false; 
            // Status flag areas are binary areas too, so they are excluded; the dual-state choice
            // only matters when at least one ordinary binary area exists, and otherwise its group
            // box is disabled.
            foreach (TrendControl.ChartArea area in this.parentTrend.TrendControl.Areas)
            {
                if (area is TrendControl.BinaryArea && !(area is TrendControl.StatusFlagsArea))
                    isBinary = true;
            }
            if (!isBinary)
                this.groupBoxDualStates.Enabled = false;
            // Lines is the default choice; it is overridden just below when the trend already
            // draws dual states as facets.
            this.radioButtonLines.Checked = true;
            // wenn steht, dass die Variante Facetten gezeigt werden sollen, dann wird radioButtonPlane gecheckt
            if (this.parentTrend.TrendControl.DualStateDrawMode == TrendControl.DualStateDrawMode.Facet)
                this.radioButtonPlane.Checked = true;
            singleObjTrend = tr.SingleObjTrend;
            // When the container does not report showing status flags, the tab is removed entirely
            // and saveStatusFlagsSettings stays false, so closing the dialog leaves the flag
            // settings untouched.
            if (!this.parentTrend.DataConsumptionContainer.ReadShowStatusFlags)
            { 
                // Trend hat noch keine Änderungen am Statusflag-Tab durchgeführt --> Bereich wird nicht gezeichnet
                this.tabTrendDialog.TabPages.Remove(this.tabPageStatusFlags);
            }
            else
            {
                // Set before the tab is filled, so the FormClosing handler will write all four
                // flags back on OK.
                saveStatusFlagsSettings = true;
                this.initStatusFlagsTab();
            }
            // Runs last because it replaces trendDefinition, selects the curve tab and fills the
            // grid, all of which need the controls and the parent trend set above.
            this.setDialogStartByDefinition(objecttagliste);
        }


        /// <summary>
        ///  zweiter Trenddialog Konstruktur, bei Aufbau vom Null-Trend erzeugt, beim Schließen null-Trend wird er weggeworfen
        /// </summary>
        /// <param name="msgBoxTitle">für Dialoge, in Nulltrend nicht genutzt</param>
        public TrendConfigForm(string msgBoxTitle)
        {
            // No parent trend is stored here, so parentTrend stays null and every write-back
            // guarded by a null check on it is skipped.
            InitializeComponent();
            this.comboBoxFillType.DisplayMember = "Text";
            // The status flag tab is always removed in this mode and saveStatusFlagsSettings stays
            // false.
            this.tabTrendDialog.TabPages.Remove(this.tabPageStatusFlags);
            this.comboBoxFillType.Items.Add(new FillStyleMapping(ResourceStrings.IDS_SIMPLE, TrendControl.BackgroundFillStyle.Simple));
            this.comboBoxFillType.Items.Add(new FillStyleMapping(ResourceStrings.IDS_PATTERN, TrendControl.BackgroundFillStyle.Pattern));
            this.comboBoxFillType.Items.Add(new FillStyleMapping(ResourceStrings.IDS_GRADIENT, TrendControl.BackgroundFillStyle.Gradient));
            // The default configuration built below has a gradient from a blue tone to white, a
            // grey grid, one analog area at position 0 with one auto-scaled analog curve, and
            // exactly one red curve color.
            this.msgBoxTitle = msgBoxTitle;
            TrendConfigurationInfo trendConfig = new TrendConfigurationInfo();
            trendConfig.BackColor1 = Colors.FromRgb("173,178,231");
            trendConfig.BackColor2 = Colors.FromRgb("255,255,255");
            trendConfig.BackgroundMode = TrendControl.BackgroundFillStyle.Gradient;
            trendConfig.GridColor = Colors.FromRgb("192,192,192");
            trendConfig.AddArea(TrendControl.AreaType.AnalogArea, 0);
            trendConfig.AddCurveConfig(0, TrendControl.YScaleType.Auto, TrendControl.AreaType.AnalogArea);
            // Cleared first so the default has exactly one curve color, whatever a new
            // TrendConfigurationInfo starts with.
            trendConfig.CurveColors.Clear();
            trendConfig.CurveColors.Add(Colors.FromRgb("255,0,0"));
            this.trendDefinition.TrendConfigurationDetails = trendConfig;
            // Selects the Gradient entry in the combo box and paints both background color labels
            // from the default just stored.
            this.setFillStyle();
        }
        /// <summary>
        /// PrintBackground, PrintTracking, DisplayWidgets
        /// </summary>
        internal bool[] GlobalSettings
        {
            // Returns a new three-element array on every read, in the order print background,
            // print tracking, display widgets; changing the returned array does not change the
            // check boxes.
            get
            {
                 return new bool[]  { this.checkBoxPrintBackground.Checked,
                                      this.checkBoxPrintTracking.Checked,
                                      this.checkBoxDisplayWidgets.Checked};
            }
            // Expects an array of at least three elements in the same order as the getter; a
            // shorter one throws on the missing index.
            set
            {
                this.checkBoxPrintBackground.Checked = value[0];
                this.checkBoxPrintTracking.Checked = value[1];
                this.checkBoxDisplayWidgets.Checked = value[2];
            }
        }

        /// <summary>
        /// wird in Trend zum Speichern, bzw in außerhalb des Dialogs zum Kopieren, Initialisieren benutzt
        /// </summary>
        internal TrendDefinitionInfos TrendDefinition
        {
            // Read by the trend to store the result; the setter is also used by
            // setDialogStartByDefinition.
            get { return this.trendDefinition; }
            set { this.trendDefinition = value; }
        }

        /// <summary>
        /// Auflistung aller Curves im ListView
        /// </summary>
        /// <returns></returns>
        private List<ListViewCurveItemInfo> getCurveListViewItemInfos()
        {
            // Collects only filled rows, in grid order, for the row-count checks before applying;
            // empty rows are told apart by a null Tag.
            List<ListViewCurveItemInfo> listViewItemInfos = new List<ListViewCurveItemInfo>();
            for (int i = 0; i < this.extGridCurves.Rows.Count; i++)
            {
                if (this.extGridCurves.Rows[i].Tag != null)          // Zeile von leerer unterscheiden
                {
                    ListViewCurveItemInfo curveItemInfo = new ListViewCurveItemInfo();
                    curveItemInfo.Tag = this.extGridCurves.Rows[i].Tag;
                    int offset = 0;
                    // The curve color lives in cell 3's background color, not in its text, so it
                    // is copied separately.
                    curveItemInfo.CurveColor = this.extGridCurves.Rows[i].Cells[3].BackColor;
                    offset = 1;
                    // Column 0 holds the row number and is skipped; with the six grid columns this
                    // gives five strings: object name, description, the color cell's text, Y
                    // minimum and Y maximum.
                    curveItemInfo.DataWithoutRowNumber = new string[this.extGridCurves.Rows[i].Cells.Count - offset];
                    for (int j = offset; j < this.extGridCurves.Rows[i].Cells.Count; j++)
                    {
                        curveItemInfo.DataWithoutRowNumber[j - offset] = this.extGridCurves.Rows[i].Cells[j].Text;
                    }
                    listViewItemInfos.Add(curveItemInfo);
                }
            }
            return listViewItemInfos;
        }

        /// <summary>
        /// Aufbau des ListViews bei Aufruf des Configdialogs
        /// </summary>
        private void buildCurveListView(List<ListViewCurveItemInfo> items)
        {
            // The grid always ends up with exactly ten rows; items past the tenth are not shown,
            // and rows without an item get a null Tag so the other methods treat them as empty.
            this.extGridCurves.Rows.Clear();
            // Each row is numbered 1 to 10 in column 0 whether it is filled or not.
            this.extGridCurves.Rows.Count = 10;
            for (int i = 0; i < this.extGridCurves.Rows.Count; i++)
            {
                if (i < items.Count)
                {
                    // The Tag holds the curve's definition object, which setDefinitionByDialog and
                    // the curve editor read back; the cells only display it.
                    this.extGridCurves.Rows[i].Tag = items[i].Tag;
                    this.extGridCurves.Rows[i].Cells[0].Value = string.Format("{0}", i + 1);
                    // Each item must carry at least five strings in DataWithoutRowNumber, mapped
                    // to cells 1 to 5 in order, with cell 3 also colored by CurveColor.
                    this.extGridCurves.Rows[i].Cells[1].Value = items[i].DataWithoutRowNumber[0];
                    this.extGridCurves.Rows[i].Cells[2].Value = items[i].DataWithoutRowNumber[1];
                    this.extGridCurves.Rows[i].Cells[3].Value = items[i].DataWithoutRowNumber[2];
                    this.extGridCurves.Rows[i].Cells[3].BackColor = items[i].CurveColor;
                    this.extGridCurves.Rows[i].Cells[4].Value = items[i].DataWithoutRowNumber[3];
                    this.extGridCurves.Rows[i].Cells[5].Value = items[i].DataWithoutRowNumber[4];
                }
                else
                {
                    this.extGridCurves.Rows[i].Tag = null;
                    this.extGridCurves.Rows[i].Cells[0].Value = string.Format("{0}", i + 1);
                }
            }
        }

        /// <summary>
        /// initialisiert den StatusFlag Tab.
        /// </summary>
        private void initStatusFlagsTab()
        {
            // The table is keyed by the integer value of each BACnet status flag; all four entries
            // read here must be present, since a missing one ends in a null object whose Enabled
            // is read below.
            Hashtable statusFlagInfos = this.parentTrend.DataConsumptionContainer.BACnetStatusFlagsInfo;
            TrendControl.HdbStatusFlagsVisualisationInfo inAlarmFlagInfo = (TrendControl.HdbStatusFlagsVisualisationInfo)statusFlagInfos[(int)BACnet.Types.BACnetStatusFlags.inAlarm];
            TrendControl.HdbStatusFlagsVisualisationInfo faultFlagInfo = (TrendControl.HdbStatusFlagsVisualisationInfo)statusFlagInfos[(int)BACnet.Types.BACnetStatusFlags.fault];
            TrendControl.HdbStatusFlagsVisualisationInfo overriddenFlagInfo = (TrendControl.HdbStatusFlagsVisualisationInfo)statusFlagInfos[(int)BACnet.Types.BACnetStatusFlags.overridden];
            TrendControl.HdbStatusFlagsVisualisationInfo outOfServiceFlagInfo = (TrendControl.HdbStatusFlagsVisualisationInfo)statusFlagInfos[(int)BACnet.Types.BACnetStatusFlags.outOfService];

            // Each check box takes the flag's Enabled value and the label next to it takes the
            // flag's curve color; the FormClosing handler writes the same pairs back.
            this.checkBoxInAlarm.Checked = inAlarmFlagInfo.Enabled;
            this.checkBoxFault.Checked = faultFlagInfo.Enabled;
            this.checkBoxOverridden.Checked = overriddenFlagInfo.Enabled;
            this.checkBoxOutOfService.Checked = outOfServiceFlagInfo.Enabled;
            this.labelInAlarm.BackColor = inAlarmFlagInfo.StatusFlagCurveColor;
            this.labelFault.BackColor = faultFlagInfo.StatusFlagCurveColor;
            this.labelOverridden.BackColor = overriddenFlagInfo.StatusFlagCurveColor;
            this.labelOutOfService.BackColor = outOfServiceFlagInfo.StatusFlagCurveColor;
        }

        /// <summary>
        /// setzt die Farben des Backgrounds nach der Configuration
        /// </summary>
        private void setFillStyle()
        {
            // Both color labels are painted from the current definition even when the fill style
            // is Simple, in which case the second label is hidden by the combo box handler.
            Color registerColor1 = this.trendDefinition.TrendConfigurationDetails.BackColor1;
            this.labelFirstColorSettings.BackColor = registerColor1;
            Color registerColor2 = this.trendDefinition.TrendConfigurationDetails.BackColor2;
            this.labelSecondColorSettings.BackColor = registerColor2;
            TrendControl.BackgroundFillStyle fintStyle = this.trendDefinition.TrendConfigurationDetails.BackgroundMode;
            // Picks the combo entry whose FillStyle matches the stored background mode; if none
            // matches, the previous selection stays. Setting SelectedIndex raises the
            // selection-changed handler, which shows or hides the second color.
            for (int i = 0; i < this.comboBoxFillType.Items.Count; i++)
            {
                if (((FillStyleMapping)this.comboBoxFillType.Items[i]).FillStyle == fintStyle)
                {
                    this.comboBoxFillType.SelectedIndex = i;
                }
            }
        }


        /// <summary>
        /// Dialog-Start:
        /// baut aus der Definition alles so, wies im Trend aktuell eingestellt wurde.
        /// </summary>
        /// <param name="objecttagliste">Liste von ObjektenMitProps</param>
        private void setDialogStartByDefinition(SortedArrayList<ObjectTagDataBaseInformation> objecttagliste)
        {
            // The dialog works on the trend's current area visualisation configuration; every
            // control below is filled from it.
            this.TrendDefinition = parentTrend.AreasVisualisationConfigurations;
            
            this.checkBoxPrintBackground.Checked = TrendDefinition.TrendConfigurationDetails.PrintBackground;
            this.checkBoxPrintTracking.Checked = TrendDefinition.TrendConfigurationDetails.PrintTrackingData;
            this.checkBoxDisplayWidgets.Checked =  TrendDefinition.TrendConfigurationDetails.ShowWidgets;

            // Reset so that an earlier OK on this dialog does not make the next close apply
            // changes.
            okpressed = false; // wieder auf false, wenn Dialog neu geöffnet wird
            this.tabTrendDialog.SelectedTab = this.tabPageCurveSettings;

            // A sorted copy of the object tag list, ordered by ObjTagIdComparer and allowing
            // duplicates, so BinarySearch below can find an entry with the database description
            // for each trended property.
            SortedArrayList<ObjectTagDataBaseInformation> objTagListForAutoScaling = new SortedArrayList<ObjectTagDataBaseInformation>();
            objTagListForAutoScaling.Comparer = new ObjTagIdComparer();
            objTagListForAutoScaling.AutoSort = true;
            objTagListForAutoScaling.DuplicatesAllowed = true;
            objTagListForAutoScaling.AddRange(objecttagliste);
            
            TrendConfigurationInfo trendConfig = this.TrendDefinition.TrendConfigurationDetails;
            // Reset before scanning so a definition without a given area type leaves its index at
            // -1; if several areas share a type, the last one listed wins.
            this.analogAreaIndex = -1;
            this.binaryAreaIndex = -1;
            foreach (ControlAreaInfo areaInfo in trendConfig.AreaConfig)
            {
                if (areaInfo.AreaType == TrendControl.AreaType.AnalogArea)
                {
                    this.analogAreaIndex = areaInfo.AreaPosition;
                }
                else if (areaInfo.AreaType == TrendControl.AreaType.BinaryArea)
                {
                    this.binaryAreaIndex = areaInfo.AreaPosition;
                }
            }
            // Hintergrund
            this.setFillStyle();
            // die Tabelle mit allen CurveInfos laden
            List<ListViewCurveItemInfo> itemsDefinition = new List<ListViewCurveItemInfo>();
            // Curve configs are split by area type while keeping their order, because the
            // properties below come in pool order with analog and binary mixed, and each kind
            // takes the next config of its own type.
            List<CurveConfig> analogCurveConfigList = new List<CurveConfig>();
            List<CurveConfig> binaryCurveConfigList = new List<CurveConfig>();
            for (int i = 0; i < trendConfig.CurveConfig.Count; i++)
            {
                if (trendConfig.CurveConfig[i].AreaType == TrendControl.AreaType.AnalogArea)
                    analogCurveConfigList.Add(trendConfig.CurveConfig[i]);
                if (trendConfig.CurveConfig[i].AreaType == TrendControl.AreaType.BinaryArea)
                    binaryCurveConfigList.Add(trendConfig.CurveConfig[i]);
            }
            // Separate running counters into the analog and binary config lists. Example:
            // properties A1, B1, A2 take analog config 0, binary config 0 and analog config 1.
            int curveIndexFromAreaConfigurationsAnalog = 0;
            int curveIndexFromAreaConfigurationsBinary = 0;
            // Curve colors are indexed by the property's position in the pool, not by its position
            // within its area type.
            Color[] curveColorTmp = new Color[this.trendDefinition.TrendConfigurationDetails.CurveColors.Count];
            this.trendDefinition.TrendConfigurationDetails.CurveColors.CopyTo(curveColorTmp, 0);

            // problem: binary und analog getrennt, dann reihenfolge im pool falsch!
            // wenn binäre und analoge Objekte gemischt kommen, dann muss auf die Reihenfolge im Pool zurückgegriffen werden!
            // analog und binär wird aber getrennt für CurveConfiguration und Curve Colors gespeichert
            // also sollen wir hier eine gemeinsame Configuration erstellen
            for (int curveIndexFromProperties = 0; curveIndexFromProperties < trendConfig.CurveConfig.Count && curveIndexFromProperties < this.trendDefinition.TrendObjectProperties.Count; curveIndexFromProperties++)
            {
                // Analog curves take the analog area position, their stored Y range and the scale
                // type of the matching curve in the trend's live analog area.
                if (this.trendDefinition.TrendObjectProperties[curveIndexFromProperties].IsAnalog())
                {
                    // The config for this analog curve is the next one of the analog configs,
                    // chosen by the analog counter rather than by the pool position.
                    CurveConfig scarsConfig = analogCurveConfigList[curveIndexFromAreaConfigurationsAnalog];
                    CurveObjectDesignInfo curveDesignInfo = new CurveObjectDesignInfo();
                    curveDesignInfo.CorrespondingAreaPosition = this.analogAreaIndex;
                    // WidgetTypeInt records the pool position; setDefinitionByDialog passes it
                    // back to AddCurveConfig.
                    curveDesignInfo.CurveDesign.WidgetTypeInt = curveIndexFromProperties;
                    // Color choice falls through three sources: the color list at the pool
                    // position, then the curve config at the same position, then black.
                    if (curveColorTmp.Length > curveIndexFromProperties)
                        curveDesignInfo.CurveDesign.CurveColor = curveColorTmp[curveIndexFromProperties];
                    else if(this.trendDefinition.TrendConfigurationDetails.CurveConfig.Count > curveIndexFromProperties)
                    {
                        curveDesignInfo.CurveDesign.CurveColor = this.trendDefinition.TrendConfigurationDetails.CurveConfig[curveIndexFromProperties].Color;
                    }
                    else // für die Fälle, wenn vom Dialog OK gedrückt wurde
                        curveDesignInfo.CurveDesign.CurveColor = System.Drawing.Color.Black;
                    // A missing YBegin or YEnd in the stored config shows as 0.
                    curveDesignInfo.CurveDesign.YAxisStartValue = 0;
                    if (scarsConfig.YBegin != null)
                        curveDesignInfo.CurveDesign.YAxisStartValue = scarsConfig.YBegin.Value;
                    curveDesignInfo.CurveDesign.YAxisEndValue = 0;
                    if (scarsConfig.YEnd != null)
                        curveDesignInfo.CurveDesign.YAxisEndValue = scarsConfig.YEnd.Value;
                    ObjectCurveDefinitionAndDesignInfo curveDefinitionAndDesignInfos = new ObjectCurveDefinitionAndDesignInfo(curveDesignInfo);
                    ObjectTagDataBaseInformation objTag = new ObjectTagDataBaseInformation();
                    objTag.ObjectName = this.trendDefinition.TrendObjectProperties[curveIndexFromProperties].ObjPropRef.ObjName;
                    objTag.PropertyId = this.trendDefinition.TrendObjectProperties[curveIndexFromProperties].ObjPropRef.PropertyID;
                    objTag.ObjectMaxValue = this.trendDefinition.TrendObjectProperties[curveIndexFromProperties].ObjDataBaseInfo.ObjectMaxValue;
                    objTag.ObjectMinValue = this.trendDefinition.TrendObjectProperties[curveIndexFromProperties].ObjDataBaseInfo.ObjectMinValue;
                    // A hit in the sorted list replaces the locally built tag with the list entry,
                    // bringing its description and analog flag; on a miss the local tag is used as
                    // built here.
                    int objTagIndexForAutoScaling = objTagListForAutoScaling.BinarySearch(objTag);
                    if(objTagIndexForAutoScaling >= 0)
                        objTag = objTagListForAutoScaling[objTagIndexForAutoScaling];
                    curveDefinitionAndDesignInfos.Description = objTag.Description;
                    curveDefinitionAndDesignInfos.ObjectName = objTag.ObjectName;
                    curveDefinitionAndDesignInfos.PropertyId = objTag.PropertyId;
                    curveDefinitionAndDesignInfos.IsAnalog = objTag.IsAnalog;
                    curveDefinitionAndDesignInfos.ObjCurveDesignInfo.CurveDesign.MaximumObjectValue = objTag.ObjectMaxValue;
                    curveDefinitionAndDesignInfos.ObjCurveDesignInfo.CurveDesign.MinimumObjectValue = objTag.ObjectMinValue;
                    // Reads the scale type from the trend's live analog area, so analogAreaIndex
                    // must name an existing area and that area must hold a curve at the analog
                    // counter.
                    curveDefinitionAndDesignInfos.ObjCurveDesignInfo.CurveDesign.YScaleTypeInfo = this.parentTrend.TrendInfosContainer.Areas[this.analogAreaIndex].Curves[curveIndexFromAreaConfigurationsAnalog].CurveDesign.YScaleTypeInfo;
                    // Properties without an object name get no grid row, but the counter below
                    // still advances so later curves stay paired with their own configs.
                    if (objTag.ObjectName != null)
                    {
                        ListViewCurveItemInfo itemDef = new ListViewCurveItemInfo();
                        itemDef.Tag = curveDefinitionAndDesignInfos;
                        string yMin = curveDefinitionAndDesignInfos.ObjCurveDesignInfo.CurveDesign.YAxisStartValue.ToString();
                        string yMax = curveDefinitionAndDesignInfos.ObjCurveDesignInfo.CurveDesign.YAxisEndValue.ToString();
                        // For Auto and ObjMinMax scaling the fixed range does not apply, so the
                        // grid shows a dash in both Y columns instead of numbers.
                        if (curveDesignInfo.CurveDesign.YScaleTypeInfo == TrendControl.YScaleType.Auto)
                        {
                            yMin = "-";
                            yMax = "-";
                        }
                        else if (curveDesignInfo.CurveDesign.YScaleTypeInfo == TrendControl.YScaleType.ObjMinMax)
                        {
                            yMin = "-";
                            yMax = "-";
                        }
                        // The five strings match grid cells 1 to 5; the color cell gets empty text
                        // because the color is shown as its background.
                        string[] wo_rn = { curveDefinitionAndDesignInfos.ObjectName, curveDefinitionAndDesignInfos.Description, "", yMin, yMax };
                        itemDef.DataWithoutRowNumber = wo_rn;
                        itemDef.CurveColor = curveDefinitionAndDesignInfos.ObjCurveDesignInfo.CurveDesign.CurveColor;
                        itemsDefinition.Add(itemDef);
                    }
                    // Advances only for analog properties, keeping the analog configs aligned with
                    // the analog properties in pool order.
                    curveIndexFromAreaConfigurationsAnalog++;
                }
                else // binary
                {
                    // Binary curves take the next binary config, the binary area position and the
                    // same three-step color fallback as analog curves.
                    CurveConfig scarsConfig = binaryCurveConfigList[curveIndexFromAreaConfigurationsBinary];
                    CurveObjectDesignInfo curveDesignInfo = new CurveObjectDesignInfo();
                    curveDesignInfo.CorrespondingAreaPosition = this.binaryAreaIndex;
                    if (curveColorTmp.Length > curveIndexFromProperties)
                        curveDesignInfo.CurveDesign.CurveColor = curveColorTmp[curveIndexFromProperties];
                    else if (this.trendDefinition.TrendConfigurationDetails.CurveConfig.Count > curveIndexFromProperties)
                        curveDesignInfo.CurveDesign.CurveColor =
                            this.trendDefinition.TrendConfigurationDetails.CurveConfig[curveIndexFromProperties].Color;
                    else // für die Fälle, wenn vom Dialog OK gedrückt wurde
                        curveDesignInfo.CurveDesign.CurveColor = System.Drawing.Color.Black;
                    // Binary curves have no Y range: both ends are 0 and the scale type is always
                    // Auto, so the grid always shows dashes.
                    curveDesignInfo.CurveDesign.WidgetTypeInt = curveIndexFromProperties;
                    curveDesignInfo.CurveDesign.YAxisStartValue = 0;
                    curveDesignInfo.CurveDesign.YAxisEndValue = 0;
                    ObjectCurveDefinitionAndDesignInfo curveDefinitionAndDesignInfos = new ObjectCurveDefinitionAndDesignInfo(curveDesignInfo);
                    ObjectTagDataBaseInformation objTag = new ObjectTagDataBaseInformation();
                    objTag.ObjectName = this.trendDefinition.TrendObjectProperties[curveIndexFromProperties].ObjPropRef.ObjName;
                    objTag.PropertyId = this.trendDefinition.TrendObjectProperties[curveIndexFromProperties].ObjPropRef.PropertyID;
                    objTag.ObjectMaxValue = this.trendDefinition.TrendObjectProperties[curveIndexFromProperties].ObjDataBaseInfo.ObjectMaxValue;
                    objTag.ObjectMinValue = this.trendDefinition.TrendObjectProperties[curveIndexFromProperties].ObjDataBaseInfo.ObjectMinValue;
                    int objTagIndexForAutoScaling = objTagListForAutoScaling.BinarySearch(objTag);
                    if (objTagIndexForAutoScaling >= 0)
                        objTag = objTagListForAutoScaling[objTagIndexForAutoScaling];
                    curveDefinitionAndDesignInfos.Description = objTag.Description;
                    curveDefinitionAndDesignInfos.ObjectName = objTag.ObjectName;
                    curveDefinitionAndDesignInfos.PropertyId = objTag.PropertyId;
                    curveDefinitionAndDesignInfos.IsAnalog = objTag.IsAnalog;
                    curveDefinitionAndDesignInfos.ObjCurveDesignInfo.CurveDesign.YScaleTypeInfo = TrendControl.YScaleType.Auto;
                    if (objTag.ObjectName != null)
                    {
                        ListViewCurveItemInfo itemDef = new ListViewCurveItemInfo();
                        itemDef.Tag = curveDefinitionAndDesignInfos;
                        string yMin = "-";
                        string yMax = "-";
                        string[] wo_rn = { curveDefinitionAndDesignInfos.ObjectName, curveDefinitionAndDesignInfos.Description, "", yMin, yMax };
                        itemDef.DataWithoutRowNumber = wo_rn;
                        itemDef.CurveColor = curveDefinitionAndDesignInfos.ObjCurveDesignInfo.CurveDesign.CurveColor;
                        itemsDefinition.Add(itemDef);
                    }
                    curveIndexFromAreaConfigurationsBinary++;
                }
            }
            // The grid shows at most ten rows, so any curves past the tenth are left out of it.
            this.buildCurveListView(itemsDefinition);
        }

        /// <summary>
        /// Builds a new definition from a clone of the current one, overwriting background, print
        /// options, object properties, curve colors, curve configs and areas with what the dialog
        /// now shows. It also updates analogAreaIndex and binaryAreaIndex as a side effect.
        /// </summary>
        private TrendDefinitionInfos setDefinitionByDialog()
        {
            TrendDefinitionInfos trendDefinition = this.trendDefinition.Clone();
            trendDefinition.TrendConfigurationDetails.BackColor1 = this.labelFirstColorSettings.BackColor;
            trendDefinition.TrendConfigurationDetails.BackColor2 = this.labelSecondColorSettings.BackColor;
            trendDefinition.TrendConfigurationDetails.BackgroundMode = ((FillStyleMapping)this.comboBoxFillType.SelectedItem).FillStyle;
            trendDefinition.TrendConfigurationDetails.GridColor = this.trendDefinition.TrendConfigurationDetails.GridColor;

            trendDefinition.TrendConfigurationDetails.ShowWidgets = this.checkBoxDisplayWidgets.Checked;    
            trendDefinition.TrendConfigurationDetails.PrintTrackingData = this.checkBoxPrintTracking.Checked;  
            trendDefinition.TrendConfigurationDetails.PrintBackground = this.checkBoxPrintBackground.Checked;    

            this.binaryAreaIndex = -1;
            this.analogAreaIndex = -1;
            // Properties, colors, curve configs and areas are emptied and refilled from the grid,
            // so row order becomes the new pool order.
            trendDefinition.TrendObjectProperties = new List<TrendProperty>();
            if(trendDefinition.TrendConfigurationDetails.CurveColors != null)
                trendDefinition.TrendConfigurationDetails.CurveColors.Clear();
            if (trendDefinition.TrendConfigurationDetails.AreaConfig != null)
                trendDefinition.TrendConfigurationDetails.AreaConfig.Clear();
            trendDefinition.TrendConfigurationDetails.CurveConfig.Clear();
            bool analogs = false;
            bool binaries = false;
            // Only rows with a Tag contribute; empty rows among them are skipped without leaving
            // gaps.
            foreach (TenTec.Windows.iGridLib.iGRow row in this.extGridCurves.Rows)
            {
                if (row.Tag != null)
                {
                    ObjectCurveDefinitionAndDesignInfo curveInfos = (ObjectCurveDefinitionAndDesignInfo)row.Tag;
                    BACnetPropRef bproprref= new BACnetPropRef(curveInfos.ObjectName, curveInfos.PropertyId);
                    ObjectTagDataBaseInformation objTag = new ObjectTagDataBaseInformation();
                    // Scans the objects the trend visualises for the curve's object name; the last
                    // match wins, and with no match the property gets a new, empty tag.
                    for (int i = 0; i < this.parentTrend.DataConsumptionContainer.VisualizedObjectNames.Count; i++)
                    {
                        if (this.parentTrend.DataConsumptionContainer.VisualizedObjectNames[i].ObjectName == curveInfos.ObjectName)
                            objTag = this.parentTrend.DataConsumptionContainer.VisualizedObjectNames[i];
                    }
                    TrendProperty prop = new TrendProperty(bproprref, objTag);
                    trendDefinition.TrendObjectProperties.Add(prop);
                    // One color is appended per filled row, so color index equals pool position,
                    // which setDialogStartByDefinition relies on when the dialog is opened again.
                    if (trendDefinition.TrendConfigurationDetails.CurveColors != null)
                         trendDefinition.TrendConfigurationDetails.CurveColors.Add(curveInfos.ObjCurveDesignInfo.CurveDesign.CurveColor);
                    // Curveconfig
                    if (curveInfos.IsAnalog)
                    {
                        analogs = true;
                        trendDefinition.TrendConfigurationDetails.AddCurveConfig(curveInfos.ObjCurveDesignInfo.CurveDesign.WidgetTypeInt, 
                                                                                 curveInfos.ObjCurveDesignInfo.CurveDesign.YScaleTypeInfo,
                                                                                 TrendControl.AreaType.AnalogArea);
                        // AddCurveConfig appends, so the new config is the last entry; it is read,
                        // given the Y range and color, and written back into the same slot so the
                        // list holds the changed values.
                        int index = trendDefinition.TrendConfigurationDetails.CurveConfig.Count;
                        CurveConfig scarsConfig = trendDefinition.TrendConfigurationDetails.CurveConfig[index - 1];
                        scarsConfig.YBegin = curveInfos.ObjCurveDesignInfo.CurveDesign.YAxisStartValue;
                        scarsConfig.YEnd = curveInfos.ObjCurveDesignInfo.CurveDesign.YAxisEndValue;
                        scarsConfig.Color = curveInfos.ObjCurveDesignInfo.CurveDesign.CurveColor;
                        trendDefinition.TrendConfigurationDetails.CurveConfig[index - 1] = scarsConfig;
                    }
                    else
                    {
                        binaries = true;
                        trendDefinition.TrendConfigurationDetails.AddCurveConfig(curveInfos.ObjCurveDesignInfo.CurveDesign.WidgetTypeInt, 
                                                                                curveInfos.ObjCurveDesignInfo.CurveDesign.YScaleTypeInfo,
                                                                                TrendControl.AreaType.BinaryArea);
                        int index = trendDefinition.TrendConfigurationDetails.CurveConfig.Count;
                        CurveConfig scarsConfig = trendDefinition.TrendConfigurationDetails.CurveConfig[index - 1];
                        scarsConfig.YBegin = curveInfos.ObjCurveDesignInfo.CurveDesign.YAxisStartValue;
                        scarsConfig.YEnd = curveInfos.ObjCurveDesignInfo.CurveDesign.YAxisEndValue;
                        scarsConfig.Color = curveInfos.ObjCurveDesignInfo.CurveDesign.CurveColor;
                        trendDefinition.TrendConfigurationDetails.CurveConfig[index - 1] = scarsConfig;
                    }
                }
            }
            // areaconfiguration
            int analogIndexInAreaConfigurations = -1;
            int binaryIndexInAreaConfigurations = -1;
            if (analogs)
            {
                analogIndexInAreaConfigurations = 0;
            }
            if (binaries)
            {
                binaryIndexInAreaConfigurations = 1;
            }
            if (binaryIndexInAreaConfigurations == -1)
                analogIndexInAreaConfigurations = 0;
            else if (analogIndexInAreaConfigurations == -1)
                binaryIndexInAreaConfigurations = 0;
            // Stored in the fields so later reads of the indices match the areas just added.
            this.analogAreaIndex = analogIndexInAreaConfigurations;
            this.binaryAreaIndex = binaryIndexInAreaConfigurations;
            if (this.analogAreaIndex >= 0)
                trendDefinition.TrendConfigurationDetails.AddArea(TrendControl.AreaType.AnalogArea, this.analogAreaIndex);
            if (this.binaryAreaIndex >= 0)
                trendDefinition.TrendConfigurationDetails.AddArea(TrendControl.AreaType.BinaryArea, this.binaryAreaIndex);
            return trendDefinition;
        }

        /// <summary>
        /// Shows the given color among the shared dialog's custom colors before the dialog opens.
        /// ColorDialog custom colors hold red in the lowest byte, so red and blue are swapped with
        /// alpha 0. Example: R=10, G=20, B=30 becomes FromArgb(0, 30, 20, 10), stored as 1971210.
        /// </summary>
        internal static void SelectColorDialogColor(Color color)
        {
            int[] colors = globalColorDialog.CustomColors;
            Color transColor = Color.FromArgb(0, color.B, color.G, color.R);
            int iColor = transColor.ToArgb();
            // iIndex records the first slot still equal to 16777215 (0x00FFFFFF, white in this
            // byte order); col records whether the color is already present.
            int iIndex = -1;
            bool col = false;
            for (int i = 0; i < colors.Length; i++)
            {
                if (colors[i] == iColor)
                    col = true;
                if ((colors[i] == 16777215) && (iIndex == -1))
                {
                    iIndex = i;
                }
            }
            // An existing entry is left alone; otherwise the color goes into the first white slot,
            // or into slot 0 when none is left, overwriting that slot.
            if (!col)
            {
                if (iIndex >= 0)
                    colors[iIndex] = iColor;
                else
                    colors[0] = iColor;
            }
            globalColorDialog.CustomColors = colors;
            // The custom colors array is assigned back as a whole, then the color itself is
            // preselected.
            globalColorDialog.Color = color;
        }
        #region Eventhandler

        /// <summary>
        /// Applies the dialog's state to the trend without closing it. At least one filled row is
        /// required; otherwise a message is shown and nothing changes. Status flags, the dual-state
        /// mode and print settings are not applied here, only on OK.
        /// </summary>
        private void buttonApplyDefault_Click(object sender, EventArgs e)
        {
            if (this.getCurveListViewItemInfos().Count > 0)
            {
                TrendDefinitionInfos newTrendDefinition = this.setDefinitionByDialog();
                if (newTrendDefinition.Equals(this.trendDefinition, true))         // wenn änderungen vorgenommen werden, dann dieses Flag setzen und in
                    this.valueChanged = false;                                       // setDefinitionByDialog behandeln!
                else                                                                // überprüft Curve-Visual, BGC-Visual, Area-Visual Zweierweise, trotz "true" wird
                    this.valueChanged = true;                                        // bei BgC-Visu nochmal auf Wertegleichheit getestet
                // The new definition becomes the baseline for the next Apply or OK comparison.
                this.trendDefinition = newTrendDefinition;
                if (this.parentTrend != null)
                {
                    // Without a parent trend, as with the second constructor, the definition is
                    // only kept in the dialog.
                    this.parentTrend.SendApplyConfigurationParameters(this.trendDefinition);
                }
            }
            else
            {
                MessageBox.Show(this, ResourceStrings.IDS_ERR_NOCURVE, ResourceStrings.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The button's DialogResult closes the form; this flag tells the FormClosing handler that
        /// the close came from OK so it applies the changes.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            okpressed = true;
        }
        
        /// <summary>
        /// Öffnen des ContextMenus, nur wenn eine belegte Zeile ausgewählt ist, um "eigenschaften" zu öffnen.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Counts the selected rows that carry a Tag; when none do, the only menu item is
            // disabled and the menu is not opened. Example: three selected rows of which two are
            // empty leave a count of one, so the menu opens.
            this.contextMenuStrip1.Items[0].Enabled = true;
            int sRows = this.extGridCurves.SelectedRows.Count;
            for (int i = 0; i < this.extGridCurves.SelectedRows.Count; i++)
            {
                if (this.extGridCurves.SelectedRows[i].Tag == null)
                {
                    sRows--;
                }
            }
            if (sRows == 0)
                this.contextMenuStrip1.Items[0].Enabled = false;
            //wenn Einträge deaktiviert sind, kein Aufruf des Kontextmenüs
            if (!this.contextMenuStrip1.Items[0].Enabled)
                e.Cancel = true;
        }

        /// <summary>
        /// öffnet den CurveConfigDlg, wenn der Benutzer den entsprechenden Eintrag im ContextMenu angeklickt hat
        /// </summary>
        private void eigenschaftenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only the first selected row is edited, and only if it holds a curve.
            if (this.extGridCurves.SelectedRows.Count == 0 || this.extGridCurves.SelectedRows[0].Tag == null)
                return;
            ObjectCurveDefinitionAndDesignInfo curveInfos = (ObjectCurveDefinitionAndDesignInfo)this.extGridCurves.SelectedRows[0].Tag;
            CurveConfigDialog curveConfigDialog = new CurveConfigDialog(null, singleObjTrend, this.messageBoxTitle);
            curveConfigDialog.InitializeControlSettingsByPropertiesButtonClick(curveInfos);
            // Cancel leaves the row and its Tag unchanged.
            DialogResult result = curveConfigDialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // A fresh design object is built from the dialog's values, keeping the original
                // WidgetTypeInt; the area position is -1 because setDefinitionByDialog recomputes
                // areas from IsAnalog.
                CurveObjectDesignInfo curveDef = new CurveObjectDesignInfo();
                curveDef.CurveDesign.WidgetTypeInt = curveInfos.ObjCurveDesignInfo.CurveDesign.WidgetTypeInt;
                curveDef.CorrespondingAreaPosition = -1;
                curveDef.CurveDesign.CurveColor = curveConfigDialog.CurveColor;
                curveDef.CurveDesign.YAxisStartValue = curveConfigDialog.YMinimum;
                curveDef.CurveDesign.YAxisEndValue = curveConfigDialog.YMaximum;
                curveDef.CurveDesign.YScaleTypeInfo = curveConfigDialog.YScaleType;
                // The curve infos returned by the dialog replace the old Tag, and their design
                // part is overwritten with the object built above.
                curveInfos = curveConfigDialog.GetCurveInfos();
                curveInfos.ObjCurveDesignInfo = curveDef;
                this.extGridCurves.SelectedRows[0].Tag = curveInfos;
                this.extGridCurves.SelectedRows[0].Cells[1].Value = curveInfos.ObjectName;
                this.extGridCurves.SelectedRows[0].Cells[2].Value = curveInfos.Description;
                this.extGridCurves.SelectedRows[0].Cells[3].BackColor = curveInfos.ObjCurveDesignInfo.CurveDesign.CurveColor;
                this.extGridCurves.SelectedRows[0].Cells[4].Value = curveInfos.ObjCurveDesignInfo.CurveDesign.YAxisStartValue.ToString();
                this.extGridCurves.SelectedRows[0].Cells[5].Value = curveInfos.ObjCurveDesignInfo.CurveDesign.YAxisEndValue.ToString();
                // As when loading, Auto and ObjMinMax scaling show a dash in both Y columns in
                // place of the numbers written just above.
                if (curveDef.CurveDesign.YScaleTypeInfo == TrendControl.YScaleType.Auto)
                {
                    this.extGridCurves.SelectedRows[0].Cells[4].Value = "-";
                    this.extGridCurves.SelectedRows[0].Cells[5].Value = "-";
                }
                else if (curveDef.CurveDesign.YScaleTypeInfo == TrendControl.YScaleType.ObjMinMax)
                {
                    this.extGridCurves.SelectedRows[0].Cells[4].Value = "-";
                    this.extGridCurves.SelectedRows[0].Cells[5].Value = "-";
                }
            }
        }

        /// <summary>
        /// Behandlung, wenn während der Benutzer eingeloggt ist, ein anderer dazwischen funkt
        /// </summary>
        private void currentUser_UserChanged(object sender, EventArgs e)
        {
            // Closing runs the FormClosing handler, which applies nothing unless OK was clicked
            // first.
            this.Close();
        }

        /// <summary>
        /// Update der Trenddaten nach Anwendung vom OK-Button
        /// </summary>
        private void trendConfigDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by OK applies anything; Cancel and other closes skip the whole
            // block.
            if (this.okpressed)
            {
                // Cleared at once so that a close cancelled below, followed by another close
                // attempt, does not apply the changes again without a new OK.
                this.okpressed = false;
                // StatusFlags immer eintragen
                if (this.saveStatusFlagsSettings && this.parentTrend != null)
                {
                    // The four flags are written back before the curve check, so they are stored
                    // even when the close is cancelled for lacking curves.
                    // SetStatusFlagVisualisationInfos is called after all four are set.
                    Hashtable statusFlagInfos = this.parentTrend.DataConsumptionContainer.BACnetStatusFlagsInfo;
                    TrendControl.HdbStatusFlagsVisualisationInfo inAlarmFlagInfo = (TrendControl.HdbStatusFlagsVisualisationInfo)statusFlagInfos[(int)BACnet.Types.BACnetStatusFlags.inAlarm];
                    TrendControl.HdbStatusFlagsVisualisationInfo faultFlagInfo = (TrendControl.HdbStatusFlagsVisualisationInfo)statusFlagInfos[(int)BACnet.Types.BACnetStatusFlags.fault];
                    TrendControl.HdbStatusFlagsVisualisationInfo overriddenFlagInfo = (TrendControl.HdbStatusFlagsVisualisationInfo)statusFlagInfos[(int)BACnet.Types.BACnetStatusFlags.overridden];
                    TrendControl.HdbStatusFlagsVisualisationInfo outOfServiceFlagInfo = (TrendControl.HdbStatusFlagsVisualisationInfo)statusFlagInfos[(int)BACnet.Types.BACnetStatusFlags.outOfService];

                    inAlarmFlagInfo.Enabled = this.checkBoxInAlarm.Checked;
                    inAlarmFlagInfo.StatusFlagCurveColor = this.labelInAlarm.BackColor;
                    faultFlagInfo.Enabled = this.checkBoxFault.Checked;
                    faultFlagInfo.StatusFlagCurveColor = this.labelFault.BackColor;
                    overriddenFlagInfo.Enabled = this.checkBoxOverridden.Checked;
                    overriddenFlagInfo.StatusFlagCurveColor = this.labelOverridden.BackColor;
                    outOfServiceFlagInfo.Enabled = this.checkBoxOutOfService.Checked;
                    outOfServiceFlagInfo.StatusFlagCurveColor = this.labelOutOfService.BackColor;

                    this.parentTrend.DataConsumptionContainer.SetStatusFlagVisualisationInfos();
                }
                // At least one filled row is required; with none, a message is shown and the close
                // is cancelled so the user can add a curve.
                if (this.getCurveListViewItemInfos().Count > 0)
                {
                    TrendDefinitionInfos newTrendDefinition = this.setDefinitionByDialog();
                    if (newTrendDefinition.Equals(this.trendDefinition, true))         // wenn änderungen vorgenommen werden, dann dieses Flag setzen und in
                        this.valueChanged = false;                                       // setDefinitionByDialog behandeln!
                    else                                                                // überprüft Curve-Visual, BGC-Visual, Area-Visual Zweierweise, trotz "true" wird
                        this.valueChanged = true;                                        // bei BgC-Visu nochmal auf Wertegleichheit getestet
                    this.trendDefinition = newTrendDefinition;
                    if (this.parentTrend != null)
                    {
                         // The time range type and picker times are read before
                         // SendNewConfiguration and written back after it, so the time settings
                         // dialog keeps the selection it had before the call; entries 1 and 3 of
                         // the read array are passed back as from and to.
                         DateTime[] datetimes= this.parentTrend.TrendControl.timeSettingsDialog.GetTimePickerTimes();
                         TrendControl.TimeRangeType typeOfLastTimeRange = 
                             this.parentTrend.TrendControl.timeSettingsDialog.ComboBoxTimeRangeTypeSelectedIndex;
                        this.parentTrend.SendNewConfiguration(this.trendDefinition);
                        
                        // hier: Abspeichern
                        this.parentTrend.TrendControl.DualStateDrawMode = TrendControl.DualStateDrawMode.Facet;
                        if (radioButtonLines.Checked)
                            this.parentTrend.TrendControl.DualStateDrawMode = TrendControl.DualStateDrawMode.Line;
                        foreach (TrendControl.ChartArea area in this.parentTrend.TrendControl.Areas)
                        {
                            if (area is TrendControl.BinaryArea && !(area is TrendControl.StatusFlagsArea))
                                ((TrendControl.BinaryArea)area).DualStateDrawMode = this.parentTrend.TrendControl.DualStateDrawMode;
                        }
                        this.parentTrend.TrendControl.timeSettingsDialog.ComboBoxTimeRangeTypeSelectedIndex = typeOfLastTimeRange;
                        this.parentTrend.TrendControl.timeSettingsDialog.SetTimePickerTimesDirectlyFromTo(
                            datetimes[1], datetimes[3]);
                    }

                }
                else
                {
                    MessageBox.Show(this, ResourceStrings.IDS_ERR_NOCURVE, ResourceStrings.IDS_APP_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }
                // Print background, print tracking and widget display are applied from
                // GlobalSettings whenever OK was clicked, even when the close was cancelled above,
                // and the chart is repainted.
                if (this.parentTrend != null)
                {
                    this.parentTrend.TrendControl.PrintBackground = this.GlobalSettings[0];
                    this.parentTrend.TrendControl.PrintTracking = this.GlobalSettings[1];
                    this.parentTrend.TrendControl.AllWidgetsEnable = this.GlobalSettings[2];
                    this.parentTrend.TrendControl.Refresh();
                }
            }
        }

        /// <summary>
        /// Each color label uses the shared dialog the same way: preselect the label's color, show
        /// the dialog, and take the new color only on OK.
        /// </summary>
        private void labelFirstColorSettings_Click(object sender, EventArgs e)
        {
            SelectColorDialogColor(this.labelFirstColorSettings.BackColor);
            DialogResult result = globalColorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.labelFirstColorSettings.BackColor = globalColorDialog.Color;
            }
        }

        private void labelSecondColorSettings_Click(object sender, EventArgs e)
        {
            SelectColorDialogColor(this.labelSecondColorSettings.BackColor);
            DialogResult result = globalColorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.labelSecondColorSettings.BackColor= globalColorDialog.Color;
            }
        }

        /// <summary>
        /// The second background color is shown for Pattern and Gradient and hidden and disabled
        /// for Simple, which uses one color only.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.labelSecondColorSettings.Enabled = true;
            this.labelSecondColorSettings.Visible = true;
            this.labelSecondColor.Visible = true;

            if(((FillStyleMapping)this.comboBoxFillType.SelectedItem).FillStyle == TrendControl.BackgroundFillStyle.Simple)
            {
                this.labelSecondColorSettings.Enabled = false;
                this.labelSecondColorSettings.Visible = false;
                this.labelSecondColor.Visible = false;
            }
        }

        /// <summary>
        /// Colors for the status flag curves are picked the same way and written back on OK by the
        /// FormClosing handler.
        /// </summary>
        private void labelInAlarm_Click(object sender, EventArgs e)
        {
            SelectColorDialogColor(this.labelInAlarm.BackColor);
            DialogResult result = globalColorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.labelInAlarm.BackColor = globalColorDialog.Color;
            }
        }

        private void labelFault_Click(object sender, EventArgs e)
        {
            SelectColorDialogColor(this.labelFault.BackColor);
            DialogResult result = globalColorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.labelFault.BackColor = globalColorDialog.Color;
            }
        }

        private void labelOverridden_Click(object sender, EventArgs e)
        {
            SelectColorDialogColor(this.labelOverridden.BackColor);
            DialogResult result = globalColorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.labelOverridden.BackColor = globalColorDialog.Color;
            }
        }

        private void labelOutOfService_Click(object sender, EventArgs e)
        {
            SelectColorDialogColor(this.labelOutOfService.BackColor);
            DialogResult result = globalColorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.labelOutOfService.BackColor = globalColorDialog.Color;
            }
        }
        #endregion

        /// <summary>
        /// Static, so one dialog and its custom colors are shared by every instance of this form
        /// for the life of the process.
        /// </summary>
        public static ColorDialog globalColorDialog = new ColorDialog();

        #region Shared Dll
        /// <summary>
        /// Double-clicking a cell runs the same handler as the Properties menu item, which itself
        /// checks that the first selected row holds a curve.
        /// </summary>
        private void extGridCurves_CellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
        {
            this.eigenschaftenToolStripMenuItem.PerformClick();
        }
        #endregion

        #region designer
        /// <summary>
        /// Releases the designer components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrendConfigForm));
            TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern2 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern3 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern4 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern5 = new TenTec.Windows.iGridLib.iGColPattern();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern6 = new TenTec.Windows.iGridLib.iGColPattern();
            this.extGrid1Col0CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col0ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col1CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col1ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col2CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col2ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col3CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col3ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col4CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col4ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1Col5CellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1Col5ColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabTrendDialog = new System.Windows.Forms.TabControl();
            this.tabPageCurveSettings = new System.Windows.Forms.TabPage();
            this.extGridCurves = new TenTec.Windows.iGridLib.iGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eigenschaftenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.extGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.extGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.labelCurves = new System.Windows.Forms.Label();
            this.tabPageLayoutSettings = new System.Windows.Forms.TabPage();
            this.groupBoxDualStates = new System.Windows.Forms.GroupBox();
            this.radioButtonLines = new System.Windows.Forms.RadioButton();
            this.radioButtonPlane = new System.Windows.Forms.RadioButton();
            this.groupBoxBackground = new System.Windows.Forms.GroupBox();
            this.labelFirstColorSettings = new System.Windows.Forms.Label();
            this.labelSecondColorSettings = new System.Windows.Forms.Label();
            this.labelFillType = new System.Windows.Forms.Label();
            this.labelSecondColor = new System.Windows.Forms.Label();
            this.labelFirstColor = new System.Windows.Forms.Label();
            this.comboBoxFillType = new System.Windows.Forms.ComboBox();
            this.tabPageStatusFlags = new System.Windows.Forms.TabPage();
            this.labelOutOfService = new System.Windows.Forms.Label();
            this.labelOverridden = new System.Windows.Forms.Label();
            this.labelFault = new System.Windows.Forms.Label();
            this.labelInAlarm = new System.Windows.Forms.Label();
            this.checkBoxOutOfService = new System.Windows.Forms.CheckBox();
            this.checkBoxOverridden = new System.Windows.Forms.CheckBox();
            this.checkBoxFault = new System.Windows.Forms.CheckBox();
            this.checkBoxInAlarm = new System.Windows.Forms.CheckBox();
            this.tabPageGlobalSettings = new System.Windows.Forms.TabPage();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxPrintTracking = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayWidgets = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintBackground = new System.Windows.Forms.CheckBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.buttonApplyDefault = new System.Windows.Forms.Button();
            this.tabTrendDialog.SuspendLayout();
            this.tabPageCurveSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridCurves)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPageLayoutSettings.SuspendLayout();
            this.groupBoxDualStates.SuspendLayout();
            this.groupBoxBackground.SuspendLayout();
            this.tabPageStatusFlags.SuspendLayout();
            this.tabPageGlobalSettings.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tabTrendDialog
            // 
            this.tabTrendDialog.Controls.Add(this.tabPageCurveSettings);
            this.tabTrendDialog.Controls.Add(this.tabPageLayoutSettings);
            this.tabTrendDialog.Controls.Add(this.tabPageStatusFlags);
            this.tabTrendDialog.Controls.Add(this.tabPageGlobalSettings);
            resources.ApplyResources(this.tabTrendDialog, "tabTrendDialog");
            this.tabTrendDialog.Name = "tabTrendDialog";
            this.tabTrendDialog.SelectedIndex = 0;
            // 
            // tabPageCurveSettings
            // 
            this.tabPageCurveSettings.Controls.Add(this.extGridCurves);
            this.tabPageCurveSettings.Controls.Add(this.labelCurves);
            resources.ApplyResources(this.tabPageCurveSettings, "tabPageCurveSettings");
            this.tabPageCurveSettings.Name = "tabPageCurveSettings";
            this.tabPageCurveSettings.UseVisualStyleBackColor = true;
            // 
            // extGridCurves
            // 
            this.extGridCurves.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StandardCustom;
            iGColPattern1.CellStyle = this.extGrid1Col0CellStyle;
            iGColPattern1.ColHdrStyle = this.extGrid1Col0ColHdrStyle;
            resources.ApplyResources(iGColPattern1, "iGColPattern1");
            iGColPattern2.CellStyle = this.extGrid1Col1CellStyle;
            iGColPattern2.ColHdrStyle = this.extGrid1Col1ColHdrStyle;
            resources.ApplyResources(iGColPattern2, "iGColPattern2");
            iGColPattern3.CellStyle = this.extGrid1Col2CellStyle;
            iGColPattern3.ColHdrStyle = this.extGrid1Col2ColHdrStyle;
            resources.ApplyResources(iGColPattern3, "iGColPattern3");
            iGColPattern4.CellStyle = this.extGrid1Col3CellStyle;
            iGColPattern4.ColHdrStyle = this.extGrid1Col3ColHdrStyle;
            resources.ApplyResources(iGColPattern4, "iGColPattern4");
            iGColPattern5.CellStyle = this.extGrid1Col4CellStyle;
            iGColPattern5.ColHdrStyle = this.extGrid1Col4ColHdrStyle;
            resources.ApplyResources(iGColPattern5, "iGColPattern5");
            iGColPattern6.CellStyle = this.extGrid1Col5CellStyle;
            iGColPattern6.ColHdrStyle = this.extGrid1Col5ColHdrStyle;
            resources.ApplyResources(iGColPattern6, "iGColPattern6");
            this.extGridCurves.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6});
            this.extGridCurves.ContextMenuStrip = this.contextMenuStrip1;
            this.extGridCurves.DefaultCol.CellStyle = this.extGrid1DefaultCellStyle;
            this.extGridCurves.DefaultCol.ColHdrStyle = this.extGrid1DefaultColHdrStyle;
            this.extGridCurves.ForeColor = System.Drawing.SystemColors.WindowText;
            this.extGridCurves.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;
            this.extGridCurves.Header.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.StandardCustom;
            this.extGridCurves.Header.AutoHeightEvents = TenTec.Windows.iGridLib.iGAutoHeightEvents.SizingCol;
            this.extGridCurves.Header.Height = ((int)(resources.GetObject("extGridCurves.Header.Height")));
            resources.ApplyResources(this.extGridCurves, "extGridCurves");
            this.extGridCurves.Name = "extGridCurves";
            this.extGridCurves.ReadOnly = true;
            this.extGridCurves.RowMode = true;
            this.extGridCurves.RowTextCol.CellStyle = this.extGrid1RowTextColCellStyle;
            this.extGridCurves.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.extGridCurves.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.extGridCurves.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.extGridCurves_CellDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eigenschaftenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // eigenschaftenToolStripMenuItem
            // 
            this.eigenschaftenToolStripMenuItem.Name = "eigenschaftenToolStripMenuItem";
            resources.ApplyResources(this.eigenschaftenToolStripMenuItem, "eigenschaftenToolStripMenuItem");
            this.eigenschaftenToolStripMenuItem.Click += new System.EventHandler(this.eigenschaftenToolStripMenuItem_Click);
            // 
            // extGrid1DefaultCellStyle
            // 
            this.extGrid1DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // extGrid1DefaultColHdrStyle
            // 
            this.extGrid1DefaultColHdrStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // extGrid1RowTextColCellStyle
            // 
            this.extGrid1RowTextColCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // labelCurves
            // 
            resources.ApplyResources(this.labelCurves, "labelCurves");
            this.labelCurves.Name = "labelCurves";
            // 
            // tabPageLayoutSettings
            // 
            this.tabPageLayoutSettings.Controls.Add(this.groupBoxDualStates);
            this.tabPageLayoutSettings.Controls.Add(this.groupBoxBackground);
            resources.ApplyResources(this.tabPageLayoutSettings, "tabPageLayoutSettings");
            this.tabPageLayoutSettings.Name = "tabPageLayoutSettings";
            this.tabPageLayoutSettings.UseVisualStyleBackColor = true;
            // 
            // groupBoxDualStates
            // 
            this.groupBoxDualStates.Controls.Add(this.radioButtonLines);
            this.groupBoxDualStates.Controls.Add(this.radioButtonPlane);
            resources.ApplyResources(this.groupBoxDualStates, "groupBoxDualStates");
            this.groupBoxDualStates.Name = "groupBoxDualStates";
            this.groupBoxDualStates.TabStop = false;
            // 
            // radioButtonLines
            // 
            resources.ApplyResources(this.radioButtonLines, "radioButtonLines");
            this.radioButtonLines.Name = "radioButtonLines";
            this.radioButtonLines.TabStop = true;
            this.radioButtonLines.UseVisualStyleBackColor = true;
            // 
            // radioButtonPlane
            // 
            resources.ApplyResources(this.radioButtonPlane, "radioButtonPlane");
            this.radioButtonPlane.Name = "radioButtonPlane";
            this.radioButtonPlane.TabStop = true;
            this.radioButtonPlane.UseVisualStyleBackColor = true;
            // 
            // groupBoxBackground
            // 
            this.groupBoxBackground.Controls.Add(this.labelFirstColorSettings);
            this.groupBoxBackground.Controls.Add(this.labelSecondColorSettings);
            this.groupBoxBackground.Controls.Add(this.labelFillType);
            this.groupBoxBackground.Controls.Add(this.labelSecondColor);
            this.groupBoxBackground.Controls.Add(this.labelFirstColor);
            this.groupBoxBackground.Controls.Add(this.comboBoxFillType);
            resources.ApplyResources(this.groupBoxBackground, "groupBoxBackground");
            this.groupBoxBackground.Name = "groupBoxBackground";
            this.groupBoxBackground.TabStop = false;
            // 
            // labelFirstColorSettings
            // 
            this.labelFirstColorSettings.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelFirstColorSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelFirstColorSettings, "labelFirstColorSettings");
            this.labelFirstColorSettings.Name = "labelFirstColorSettings";
            this.labelFirstColorSettings.Click += new System.EventHandler(this.labelFirstColorSettings_Click);
            // 
            // labelSecondColorSettings
            // 
            this.labelSecondColorSettings.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelSecondColorSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelSecondColorSettings, "labelSecondColorSettings");
            this.labelSecondColorSettings.Name = "labelSecondColorSettings";
            this.labelSecondColorSettings.Click += new System.EventHandler(this.labelSecondColorSettings_Click);
            // 
            // labelFillType
            // 
            resources.ApplyResources(this.labelFillType, "labelFillType");
            this.labelFillType.Name = "labelFillType";
            // 
            // labelSecondColor
            // 
            resources.ApplyResources(this.labelSecondColor, "labelSecondColor");
            this.labelSecondColor.Name = "labelSecondColor";
            // 
            // labelFirstColor
            // 
            resources.ApplyResources(this.labelFirstColor, "labelFirstColor");
            this.labelFirstColor.Name = "labelFirstColor";
            // 
            // comboBoxFillType
            // 
            this.comboBoxFillType.DisplayMember = "FillStyle";
            this.comboBoxFillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFillType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxFillType, "comboBoxFillType");
            this.comboBoxFillType.Name = "comboBoxFillType";
            this.comboBoxFillType.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // tabPageStatusFlags
            // 
            this.tabPageStatusFlags.Controls.Add(this.labelOutOfService);
            this.tabPageStatusFlags.Controls.Add(this.labelOverridden);
            this.tabPageStatusFlags.Controls.Add(this.labelFault);
            this.tabPageStatusFlags.Controls.Add(this.labelInAlarm);
            this.tabPageStatusFlags.Controls.Add(this.checkBoxOutOfService);
            this.tabPageStatusFlags.Controls.Add(this.checkBoxOverridden);
            this.tabPageStatusFlags.Controls.Add(this.checkBoxFault);
            this.tabPageStatusFlags.Controls.Add(this.checkBoxInAlarm);
            resources.ApplyResources(this.tabPageStatusFlags, "tabPageStatusFlags");
            this.tabPageStatusFlags.Name = "tabPageStatusFlags";
            this.tabPageStatusFlags.UseVisualStyleBackColor = true;
            // 
            // labelOutOfService
            // 
            this.labelOutOfService.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelOutOfService.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelOutOfService, "labelOutOfService");
            this.labelOutOfService.Name = "labelOutOfService";
            this.labelOutOfService.Click += new System.EventHandler(this.labelOutOfService_Click);
            // 
            // labelOverridden
            // 
            this.labelOverridden.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelOverridden.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelOverridden, "labelOverridden");
            this.labelOverridden.Name = "labelOverridden";
            this.labelOverridden.Click += new System.EventHandler(this.labelOverridden_Click);
            // 
            // labelFault
            // 
            this.labelFault.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelFault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelFault, "labelFault");
            this.labelFault.Name = "labelFault";
            this.labelFault.Click += new System.EventHandler(this.labelFault_Click);
            // 
            // labelInAlarm
            // 
            this.labelInAlarm.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelInAlarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelInAlarm, "labelInAlarm");
            this.labelInAlarm.Name = "labelInAlarm";
            this.labelInAlarm.Click += new System.EventHandler(this.labelInAlarm_Click);
            // 
            // checkBoxOutOfService
            // 
            resources.ApplyResources(this.checkBoxOutOfService, "checkBoxOutOfService");
            this.checkBoxOutOfService.Name = "checkBoxOutOfService";
            this.checkBoxOutOfService.UseVisualStyleBackColor = true;
            // 
            // checkBoxOverridden
            // 
            resources.ApplyResources(this.checkBoxOverridden, "checkBoxOverridden");
            this.checkBoxOverridden.Name = "checkBoxOverridden";
            this.checkBoxOverridden.UseVisualStyleBackColor = true;
            // 
            // checkBoxFault
            // 
            resources.ApplyResources(this.checkBoxFault, "checkBoxFault");
            this.checkBoxFault.Name = "checkBoxFault";
            this.checkBoxFault.UseVisualStyleBackColor = true;
            // 
            // checkBoxInAlarm
            // 
            resources.ApplyResources(this.checkBoxInAlarm, "checkBoxInAlarm");
            this.checkBoxInAlarm.Name = "checkBoxInAlarm";
            this.checkBoxInAlarm.UseVisualStyleBackColor = true;
            // 
            // tabPageGlobalSettings
            // 
            this.tabPageGlobalSettings.Controls.Add(this.groupBoxSettings);
            resources.ApplyResources(this.tabPageGlobalSettings, "tabPageGlobalSettings");
            this.tabPageGlobalSettings.Name = "tabPageGlobalSettings";
            this.tabPageGlobalSettings.UseVisualStyleBackColor = true;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.checkBoxPrintTracking);
            this.groupBoxSettings.Controls.Add(this.checkBoxDisplayWidgets);
            this.groupBoxSettings.Controls.Add(this.checkBoxPrintBackground);
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.TabStop = false;
            // 
            // checkBoxPrintTracking
            // 
            resources.ApplyResources(this.checkBoxPrintTracking, "checkBoxPrintTracking");
            this.checkBoxPrintTracking.Name = "checkBoxPrintTracking";
            this.checkBoxPrintTracking.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayWidgets
            // 
            resources.ApplyResources(this.checkBoxDisplayWidgets, "checkBoxDisplayWidgets");
            this.checkBoxDisplayWidgets.Name = "checkBoxDisplayWidgets";
            this.checkBoxDisplayWidgets.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrintBackground
            // 
            resources.ApplyResources(this.checkBoxPrintBackground, "checkBoxPrintBackground");
            this.checkBoxPrintBackground.Name = "checkBoxPrintBackground";
            this.checkBoxPrintBackground.UseVisualStyleBackColor = true;
            // 
            // buttonApplyDefault
            // 
            resources.ApplyResources(this.buttonApplyDefault, "buttonApplyDefault");
            this.buttonApplyDefault.Name = "buttonApplyDefault";
            this.buttonApplyDefault.UseVisualStyleBackColor = true;
            this.buttonApplyDefault.Click += new System.EventHandler(this.buttonApplyDefault_Click);
            // 
            // TrendConfigForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonApplyDefault);
            this.Controls.Add(this.tabTrendDialog);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrendConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.trendConfigDialog_FormClosing);
            this.tabTrendDialog.ResumeLayout(false);
            this.tabPageCurveSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridCurves)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPageLayoutSettings.ResumeLayout(false);
            this.groupBoxDualStates.ResumeLayout(false);
            this.groupBoxDualStates.PerformLayout();
            this.groupBoxBackground.ResumeLayout(false);
            this.groupBoxBackground.PerformLayout();
            this.tabPageStatusFlags.ResumeLayout(false);
            this.tabPageStatusFlags.PerformLayout();
            this.tabPageGlobalSettings.ResumeLayout(false);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Its DialogResult closes the form, and its Click handler sets okpressed first.
        /// </summary>
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TabControl tabTrendDialog;
        private System.Windows.Forms.TabPage tabPageCurveSettings;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem eigenschaftenToolStripMenuItem;
        private System.Windows.Forms.Label labelCurves;
        private System.Windows.Forms.TabPage tabPageLayoutSettings;
        private System.Windows.Forms.Label labelFillType;
        /// <summary>
        /// Holds FillStyleMapping entries, one per background fill style.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxFillType;
        private System.Windows.Forms.Label labelFirstColor;
        private System.Windows.Forms.Label labelSecondColor;
        private System.Windows.Forms.GroupBox groupBoxBackground;
        /// <summary>
        /// Removed from the tab control unless the trend shows status flags.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageStatusFlags;
        private System.Windows.Forms.CheckBox checkBoxOutOfService;
        private System.Windows.Forms.CheckBox checkBoxOverridden;
        private System.Windows.Forms.CheckBox checkBoxFault;
        private System.Windows.Forms.CheckBox checkBoxInAlarm;
        private System.Windows.Forms.Label labelFirstColorSettings;
        private System.Windows.Forms.Label labelSecondColorSettings;
        private System.Windows.Forms.Label labelOutOfService;
        private System.Windows.Forms.Label labelOverridden;
        private System.Windows.Forms.Label labelFault;
        private System.Windows.Forms.Label labelInAlarm;
        private System.Windows.Forms.TabPage tabPageGlobalSettings;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.CheckBox checkBoxPrintTracking;
        private System.Windows.Forms.CheckBox checkBoxDisplayWidgets;
        private System.Windows.Forms.CheckBox checkBoxPrintBackground;
        /// <summary>
        /// Six columns: row number, object name, description, color (as cell background), Y minimum
        /// and Y maximum; each filled row's Tag holds the curve's definition object.
        /// </summary>
        private TenTec.Windows.iGridLib.iGrid extGridCurves;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1RowTextColCellStyle;
        private System.IO.Ports.SerialPort serialPort1;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col0CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col0ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col1CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col1ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col2CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col2ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col3CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col3ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col4CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col4ColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle extGrid1Col5CellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle extGrid1Col5ColHdrStyle;
        /// <summary>
        /// Enabled only when the parent form already holds a trend configuration.
        /// </summary>
        private System.Windows.Forms.Button buttonApplyDefault;
        /// <summary>
        /// Disabled when the trend has no binary area other than status flag areas.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxDualStates;
        private System.Windows.Forms.RadioButton radioButtonLines;
        private System.Windows.Forms.RadioButton radioButtonPlane;

        #endregion
        /// <summary>
        /// The trend being configured; null when the dialog was built with the second constructor,
        /// and every write-back checks it for null.
        /// </summary>
        private Trend parentTrend;
        /// <summary>
        /// Stored by the first constructor only.
        /// </summary>
        private string currentUser;
    }
}
