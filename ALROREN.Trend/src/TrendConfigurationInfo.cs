using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Collections;
using System.Xml.Serialization;
using ALROREN.Trend.TrendControl;

namespace ALROREN.Trend
{
    // own class for storing a configuration of a trend (colors, axis..)
    class TrendConfigurationInfo : ITrendConfig
    {
        #region Variables

        private List<ControlAreaInfo> areaConfig = new List<ControlAreaInfo>();
        private List<CurveConfig> curveConfig = new List<CurveConfig>();

        #endregion

        #region contructors
        
        public TrendConfigurationInfo()
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a color for background
        /// </summary>
        public Color BackColor1 { get; set; }

        /// <summary>
        /// Gets or sets a second color for background
        /// </summary>
        public Color BackColor2 { get; set; }


        /// <summary>
        /// Gets or sets color of grid lines
        /// </summary>
        public Color GridColor { get; set; }

        /// <summary>
        /// Gets or sets a background mode
        /// </summary>
        public BackgroundFillStyle BackgroundMode { get; set; }

        /// <summary>
        /// Gets a collection of curve colors.
        /// </summary>
        public ICollection<Color> CurveColors { get; set; }

        /// <summary>
        /// Gets or sets whether the design widgets are visible or not
        /// </summary>
        public bool ShowWidgets { get; set; }

        /// <summary>
        /// Gets or sets whether the background graphic will be printed, too
        /// </summary>
        public bool PrintBackground { get; set; }

        /// <summary>
        /// Gets or sets whether the Tracking Data is printed on the trend
        /// </summary>
        public bool PrintTrackingData { get; set; }
        ///////////////////////////////Info About Added Curves If Configuration is used To customize a specific trend///////////////////////
        /// <summary>
        /// Gets Area configurations in a list
        /// </summary>
        internal List<ControlAreaInfo> AreaConfig
        {
            get { return this.areaConfig; }
        }

        /// <summary>
        /// Gets Curve configurations in a list
        /// </summary>
        internal List<CurveConfig> CurveConfig
        {
            get { return this.curveConfig; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Writes the configuration. 
        /// </summary>
        /// <param name="trendConfigBase"></param>
        internal void SetITrendConfigInfos(ITrendConfig trendConfigBase)
        {
            //setting Design of CURVES
            //Curve Colors
            Color[] col = new Color[trendConfigBase.CurveColors.Count];
            // Copies the colours into a new list so later changes to the source collection do not
            // affect this configuration; a null source collection throws.
            trendConfigBase.CurveColors.CopyTo(col, 0);
            this.CurveColors = new List<Color>();
            for (int i = 0; i < trendConfigBase.CurveColors.Count; i++)
                this.CurveColors.Add(col[i]);

            //setting Design of the BACKGROUND
            this.BackColor1 = trendConfigBase.BackColor1;
            this.BackColor2 = trendConfigBase.BackColor2;
            this.GridColor = trendConfigBase.GridColor;
            this.BackgroundMode = trendConfigBase.BackgroundMode;

            //add further options
            this.ShowWidgets = trendConfigBase.ShowWidgets;
            this.PrintBackground = trendConfigBase.PrintBackground;
            this.PrintTrackingData = trendConfigBase.PrintTrackingData;
        }

        /// <summary>
        /// Positions are stored as given; no check against duplicate positions or types.
        /// </summary>
        internal void AddArea(AreaType areaType, int positionZero)
        {
            ControlAreaInfo ai = new ControlAreaInfo();
            ai.AreaPosition = positionZero;
            ai.AreaType = areaType;
            this.areaConfig.Add(ai);
        }

        /// <summary>
        /// The colour is chosen by the number of curves already present; e.g. with 5 colours,
        /// curves 0 to 3 get colours 0 to 3, but the fourth index and beyond fall back to black
        /// because index plus one must be below the count.
        /// </summary>
        internal void AddCurveConfig(int widgetIntZero, YScaleType yScaleType, AreaType areaType)
        {
            int CurveConfigCounterZero = this.curveConfig.Count;
            // Copied into an array because the collection type has no indexer.
            Color[] curveColors = this.CurveColors != null ? System.Linq.Enumerable.ToArray(this.CurveColors) : null;

            CurveConfig config = new CurveConfig();
            config.AreaType = areaType;
            config.WidgetInt = widgetIntZero; //EanZ of our analyzed object
            config.YScaleType = yScaleType;
            config.Color = Color.Black;
            // A null colour list also leaves the curve black.
            if (this.CurveColors != null && ((CurveConfigCounterZero) + 1) < this.CurveColors.Count)
            {
                //change color of FB Object
                config.Color = curveColors[CurveConfigCounterZero];
            }
            this.curveConfig.Add(config);
        }

        /// <summary>
        /// Removes by reference; a copy with equal values is not removed, and colours of the
        /// remaining curves are not reassigned.
        /// </summary>
        internal void RemoveCurveConfig(CurveConfig config)
        {
            this.curveConfig.Remove(config);
        }

        internal void RemoveAreaConfig(ControlAreaInfo config)
        {
            this.areaConfig.Remove(config);
        }
        #endregion
    }
}
