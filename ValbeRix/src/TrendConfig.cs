/*
 * Holds the appearance settings for a trend display, with defaults set in the constructor and
 * every field exposed as a read-write property.
 */
using System.Collections.Generic;

using System.Drawing;

namespace ValbeRix
{
    public class TrendConfig
    {
        #region Fields

        Color backColor1;
        Color backColor2;
        ALROREN.Trend.TrendControl.BackgroundFillStyle backgroundMode;
        bool showWidgets;
        bool printBackground;
        bool printTrackingData;
        Color gridColor;

        /// <summary>
        /// Curve colors are kept in a list that callers can extend or replace through CurveColors.
        /// </summary>
        List<Color> curveColors;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TrendConfig class.
        /// </summary>
        public TrendConfig()
        {
            // The default background is a gradient between backColor1 and backColor2, the Gradient
            // mode being set two lines below.
            backColor1 = Color.FromArgb((int)0xAD, (int)0xB2, (int)0xE7);
            backColor2 = Color.FromArgb((int)(int)0xFF, (int)0xFF, (int)0xFF);
            backgroundMode = ALROREN.Trend.TrendControl.BackgroundFillStyle.Gradient;
            // Widgets and both printing options start switched off.
            showWidgets = false;
            printBackground = false;
            printTrackingData = false;
            gridColor = Color.FromArgb(0xC0, 0xC0, 0xC0);

            // Ten curve colors are preset, in this order.
            curveColors = new List<Color>();
            curveColors.Add(Color.Red);
            curveColors.Add(Color.Green);
            curveColors.Add(Color.Blue);
            curveColors.Add(Color.Yellow);
            curveColors.Add(Color.Orange);
            curveColors.Add(Color.Violet);
            curveColors.Add(Color.White);
            curveColors.Add(Color.Turquoise);
            curveColors.Add(Color.Brown);
            curveColors.Add(Color.Tomato);
        }

        #endregion

        #region Public Properties

        public Color BackColor1 { get { return this.backColor1; } set { this.backColor1 = value; } }
        public Color BackColor2 { get { return this.backColor2; } set { this.backColor2 = value; } }
        public ALROREN.Trend.TrendControl.BackgroundFillStyle BackgroundMode { get { return this.backgroundMode; } set { this.backgroundMode = value; } }
        public bool ShowWidgets { get { return this.showWidgets; } set { this.showWidgets = value; } }
        public bool PrintBackground { get { return this.printBackground; } set { this.printBackground = value; } }
        public bool PrintTrackingData { get { return this.printTrackingData; } set { this.printTrackingData = value; } }
        public Color GridColor { get { return this.gridColor; } set { this.gridColor = value; } }
        public List<Color> CurveColors
        {
            get
            {
                // A null list, for example one assigned through the setter, is replaced by a new
                // empty list on the next get, so the getter never returns null; the colors it held
                // before are not restored.
                if (this.curveColors == null) { this.curveColors = new List<Color>(); }
                return this.curveColors;
            }
            // The setter stores the caller's list reference, so later changes to that list also
            // change this configuration.
            set { this.curveColors = value; }
        }

        #endregion


    }
}
