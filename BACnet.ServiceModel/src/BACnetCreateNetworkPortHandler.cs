using System;
using System.IO;

using ALROREN.Common;

namespace BACnet.ServiceModel
{
    /// <summary>
    /// Reads the stack configuration (bacstackd.ini, written by the BACstack configuration dialog)
    /// to find how many Network Port objects the local device gets: one per configured data link,
    /// the "cnt_data_link" count of the "general" section. The active BACnet/SC data links among
    /// them ("data_link N" sections of type "sc" with data_link_active not 0) decide whether the
    /// device needs a UUID and is reached by VMAC.
    /// </summary>
    public static class BACnetCreateNetworkPortHandler
    {
        private const string GeneralSectionName = "general";
        private const string DataLinkSectionNameFormat = "data_link {0}";
        private const string KeyDataLinkCount = "cnt_data_link";
        private const string KeyDataLinkType = "type";
        private const string KeyDataLinkActive = "data_link_active";
        private const string DataLinkTypeSC = "sc";

        /// <summary>
        /// Returns the number of Network Port objects; a missing file gives no data links.
        /// </summary>
        public static int GetNetworkPortObjectCount(string iniFileName, out int activeScDataLinkCount)
        {
            activeScDataLinkCount = 0;
            if (!File.Exists(iniFileName))
                return 0;

            var profile = new Profile(GeneralSectionName, iniFileName);
            int dataLinkCount = Math.Max(0, profile.GetInt(KeyDataLinkCount, 0));
            for (int n = 1; n <= dataLinkCount; n++)
            {
                profile.Section = string.Format(DataLinkSectionNameFormat, n);
                if (string.Compare(profile.GetString(KeyDataLinkType, string.Empty), DataLinkTypeSC, true) == 0
                    && profile.GetInt(KeyDataLinkActive, 1) != 0)
                {
                    activeScDataLinkCount++;
                }
            }
            return dataLinkCount;
        }
    }
}
