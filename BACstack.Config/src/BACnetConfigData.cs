/*
 * Loads and saves the stack's configuration from a profile file in the 32-bit system folder. The
 * general section holds the message request limit and the data link count, and each link gets its
 * own numbered section whose type key picks the item class to build. After the links are loaded,
 * entries from a separate bbmd section are copied into the first link. Saving writes the links
 * back and then clears that bbmd section.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ALROREN.Common;

namespace BACstack.Config
{
    class BACnetConfigData
    {
        public const string GeneralSectionName = "general";
        public const string DataLinkSectionNameFormat = "data_link {0}";

        public const string KeyDataLinkCount     = "cnt_data_link";
        public const string KeyMaxMessageRequests= "max_msg_req";
        public const string KeyDataLinkType      = "type";

        public const string DefaultDataLinkType  = DataLinkTypeIP;

        public const string DataLinkTypeIP       = "ip";

        public const int    DefaultDataLinkCount = 0;
        public const int    DefaultMaxMessageRequests = 100;

        public BACnetConfigData()
        {
            dataLinkItems = new List<DataLinkConfigItem>();
            // The constructor sets the limit here, and LoadConfiguration overwrites it only when a
            // file is read.
            this.MaxMessageRequest  = DefaultMaxMessageRequests;
        }

        public int MaxMessageRequest { get; set; }

        public List<DataLinkConfigItem> DataLinkItems
        {
            get { return dataLinkItems; }
        }

        internal List<DataLinkConfigItem> dataLinkItems;
        /// <summary>
        /// Holds the link count read by the last LoadConfiguration, so SaveConfiguration can reach
        /// sections left over when links were removed. It stays 0 if no load has happened.
        /// </summary>
        private int oldDataLinkCount;

        /// <summary>
        /// The path is the SystemX86 special folder, a backslash, then the given name.
        /// </summary>
        private string getConfigFilePath(string configFileName)
        {
            return System.Environment.GetFolderPath(Environment.SpecialFolder.SystemX86) + "\\" + configFileName;
        }

        public void LoadConfiguration(string configFileName)
        {
            var filePath = getConfigFilePath(configFileName);
            var profile = new Profile(BACnetConfigData.GeneralSectionName, filePath);

            this.MaxMessageRequest  = profile.GetInt(KeyMaxMessageRequests, DefaultMaxMessageRequests);

            var dataLinkCount       = profile.GetInt(KeyDataLinkCount, DefaultDataLinkCount);
            this.oldDataLinkCount   = dataLinkCount;
            // Section numbers start at 1, so a count of 2 reads "data_link 1" and "data_link 2".
            // Only sections typed "ip" (compared without case) add an item, so the list can end up
            // shorter than the count.
            for (var n = 1; n <= dataLinkCount; ++n)
            {
                profile.Section     = string.Format(BACnetConfigData.DataLinkSectionNameFormat, n);
                var str             = profile.GetString(KeyDataLinkType, DefaultDataLinkType);

                if (string.Compare(str, DataLinkTypeIP, true) == 0)
                {
                    var dataLinkItem = new DataLinkConfigItemIP();
                    dataLinkItem.GetConfiguration(profile);
                    this.dataLinkItems.Add(dataLinkItem);
                }
            }

            var oldBBMDConfig = new BBMDConfigOld();
            // GetConfiguration moves the profile to the bbmd section when it finds one. The cast
            // below is valid because loading adds only IP items.
            if (oldBBMDConfig.GetConfiguration(profile) == true && dataLinkItems.Count > 0)
            {
                var dataLink = (DataLinkConfigItemIP)dataLinkItems[0];
                dataLink.BBMDActive = true;
                dataLink.TwoHop     = oldBBMDConfig.TwoHop;

                dataLink.BBMDItems.Clear();
                foreach (var item in oldBBMDConfig.Items)
                {
                    dataLink.BBMDItems.Add(item);
                }
            }
        }

        public void SaveConfiguration(string configFileName)
        {
            var filePath = getConfigFilePath(configFileName);

            var profile = new Profile(GeneralSectionName, filePath);
            profile.WriteInt(KeyMaxMessageRequests, this.MaxMessageRequest);

            var dataLinkCount = this.dataLinkItems.Count;
            profile.WriteInt(KeyDataLinkCount, dataLinkCount);

            // Items are written to 1-based sections again, so item 0 goes to "data_link 1".
            for (var n = 0; n < dataLinkCount; ++n)
            {
                var item = this.dataLinkItems[n];

                profile.Section = string.Format(BACnetConfigData.DataLinkSectionNameFormat, n + 1);

                profile.WriteString(KeyDataLinkType, item.DataLinkType);

                if (string.Compare(item.DataLinkType, DataLinkTypeIP, true) == 0)
                {
                    ((DataLinkConfigItemIP)item).SetConfiguration(profile);
                }
            }

            // If 3 links were loaded and 2 remain, this writes null to the section "data_link 3"
            // only.
            for (var n = dataLinkCount; n < this.oldDataLinkCount; ++n)
            {
                profile.Section = string.Format(BACnetConfigData.DataLinkSectionNameFormat, n + 1);
                profile.WriteString(null, null);
            }

            BBMDConfigOld.DeleteConfiguration(profile);
        }

        /// <summary>
        /// Splits a stored "address:port" value into its two parts.
        /// </summary>
        public static char[] IPAddressPortSeparator = new char[] { ':' };
    }
}
