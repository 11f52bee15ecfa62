/*
 * Builds the configuration as a list of string key/value pairs. For each of four suffixes it adds
 * a Color_ entry and an Enabled_ entry set to "1", then adds print, widget and trend-period
 * settings.
 */
using System.Collections.Generic;
using Lannonex;

namespace ALROREN.Trend
{
    internal class MsgClientHelper
    {
        public static void SetConfigDataService(List<ConfigData> data)
        {
        }

        public static List<ConfigData> GetConfigDataService()
        {
            // A new list is built on every call, so callers may change it without affecting later
            // calls; colour values use the "r,g,b" form Colors.FromRgb reads.
            List<ConfigData> configData = new List<ConfigData>();
            ConfigData item = new ConfigData("Color_InAl", "200,200,0");
            configData.Add(item);
             item = new ConfigData("Enabled_InAl", "1");
            configData.Add(item);

            item = new ConfigData("Color_Flt", "200,0,0");
            configData.Add(item);
            item = new ConfigData("Enabled_Flt", "1");
            configData.Add(item);

            item = new ConfigData("Color_Ovr", "0,200,0");
            configData.Add(item);
            item = new ConfigData("Enabled_Ovr", "1");
            configData.Add(item);

            item = new ConfigData("Color_OoS", "0,200,200");
            configData.Add(item);
            item = new ConfigData("Enabled_OoS", "1");
            configData.Add(item);

            item = new ConfigData("PrintBackground", "1");
            configData.Add(item);
            item = new ConfigData("PrintTracking", "1");
            configData.Add(item);

            item = new ConfigData("WidgetsEnable", "1");
            configData.Add(item);

            // Stored as text like every other value, so readers must convert it themselves.
            item = new ConfigData("MaxPeriodTrend", "10");
            configData.Add(item);

            return configData;
        }
    }
}
