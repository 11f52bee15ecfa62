/*
 * Holds three print and display flags, loads them from the configuration data service when
 * constructed and writes them back through SaveSettings.
 */
using System;
using System.Collections.Generic;
namespace ALROREN.Trend
{
    internal class TrendSetting
    {
        internal bool printBackground;
        internal bool printTracking;
        internal bool widgetsEnable;

        public TrendSetting()
        {
            loadSettings();
        }

        private void loadSettings()
        {
            // Each key is matched on its text before the first underscore; only the value "1" sets
            // a flag, any other value clears it, and a key that is absent leaves the flag at its
            // default of false.
            List<ConfigData> list = MsgClientHelper.GetConfigDataService();
            if (list.Count != 0)
            {
                foreach (ConfigData item in list)
                {
                    string[] split = item.Key.Split('_');
                    switch (split[0])
                    {
                        case "PrintBackground":
                            printBackground = (item.Value == "1");
                            break;
                        case "PrintTracking":
                            printTracking = (item.Value == "1");
                            break;
                        case "WidgetsEnable":
                            widgetsEnable = (item.Value == "1");
                            break;
                    }
                }
            }

        }

        //Einstellungen sichern
        internal bool SaveSettings()
        {
            // SettingsKeyValuePair is a struct, since its fields are assigned on an unassigned
            // local; each Add stores a copy, so reusing the variable for the next key keeps
            // earlier entries intact.
            List<SettingsKeyValuePair> settings = new List<SettingsKeyValuePair>();
            SettingsKeyValuePair setting;

            setting.Key = "PrintBackground";
            setting.SettingsValue = "0";
            if (printBackground)
                setting.SettingsValue = "1";
            settings.Add(setting);

            setting.Key = "PrintTracking";
            setting.SettingsValue = "0";
            if (printTracking)
                setting.SettingsValue = "1";
            settings.Add(setting);

            setting.Key = "WidgetsEnable";
            setting.SettingsValue = "0";
            if (widgetsEnable)
                setting.SettingsValue = "1";
            settings.Add(setting);

            List<ConfigData> clist = new List<ConfigData>();
            // Each pair becomes a ConfigData with the same key and a "0" or "1" value.
            foreach (SettingsKeyValuePair kvp in settings)
            {
                ConfigData c = new ConfigData();
                c.Key = kvp.Key;
                c.Value = kvp.SettingsValue;
                clist.Add(c);
            }
            // Any exception from the service turns into a false result; true means the call
            // returned normally.
            try
            {
                MsgClientHelper.SetConfigDataService(clist);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
