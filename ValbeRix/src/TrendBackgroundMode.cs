/*
 * Pairs a trend control background fill style with its localized display text, which ToString
 * returns.
 */
using System;


namespace ValbeRix
{
    public class TrendBackgroundMode
    {
        #region Fields

        /// <summary>
        /// The style is fixed at construction; nothing here changes it afterwards.
        /// </summary>
        ALROREN.Trend.TrendControl.BackgroundFillStyle backgroundMode;
        private string text;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TrendBackgroundMode class.
        /// </summary>
        public TrendBackgroundMode(ALROREN.Trend.TrendControl.BackgroundFillStyle backgroundMode)
        {
            this.backgroundMode = backgroundMode;

            // Only the Simple, Pattern and Gradient styles are mapped to resource strings; any
            // other value throws NotImplementedException, so no instance exists for an unmapped
            // style.
            switch (this.backgroundMode)
            {
                case ALROREN.Trend.TrendControl.BackgroundFillStyle.Simple:
                    text = Properties.Resources.IDS_TREND_BG_FILLSTYLE_SIMPLE;
                    break;
                case ALROREN.Trend.TrendControl.BackgroundFillStyle.Pattern:
                    text = Properties.Resources.IDS_TREND_BG_FILLSTYLE_PATTERN;
                    break;
                case ALROREN.Trend.TrendControl.BackgroundFillStyle.Gradient:
                    text = Properties.Resources.IDS_TREND_BG_FILLSTYLE_GRADIENT;
                    break;
                default:
                    throw new NotImplementedException("unknown TrendCtrl.BackgroundFillStyle");
            }
        }

        #endregion

        #region Public Properties

        public ALROREN.Trend.TrendControl.BackgroundFillStyle BackgroundMode
        {
            get { return this.backgroundMode; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returning the resource text means the instance shows that text wherever it is turned
        /// into a string.
        /// </summary>
        public override string ToString()
        {
            return text;
        }

        #endregion

    }
}
