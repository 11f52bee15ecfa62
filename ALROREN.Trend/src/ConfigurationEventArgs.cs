using System;
using ALROREN.Trend.TrendControl;

namespace ALROREN.Trend
{
    /// <summary>
    /// Event Args for event notifications in case of a configuration is available
    /// </summary>
    class ConfigurationEventArgs : EventArgs
    {
        #region Fields

        public TrendDefinitionInfos TrendVisualisationConfiguration;

        #endregion

        #region CTOR

        /// <summary>
        /// Holds the reference passed in, so handlers see the same instance the sender keeps and
        /// can change it.
        /// </summary>
        public ConfigurationEventArgs(TrendDefinitionInfos xmlconfiguration)
        {
            this.TrendVisualisationConfiguration = xmlconfiguration;
        }

        #endregion
    }
}
