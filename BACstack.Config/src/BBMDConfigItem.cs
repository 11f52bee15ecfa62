/*
 * Reads and writes BBMD peer entries (address, UDP port and subnet mask) in a profile, and turns
 * each one into a list view row. An entry is stored as two keys: "addr_n" holds "ip:port" and
 * "mask_n" holds the mask, where n is the zero-based index. BBMDConfigOld checks that a bbmd
 * section exists, reads the two-hop flag and the entry count, and then builds one item per index.
 * It also offers a static call that writes null into that section.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using ALROREN.Common;

namespace BACstack.Config
{
    class BBMDConfigItem
    {
        public BBMDConfigItem() : this(new IPAddress(0), new IPAddress(0xffffffff)) {}

        public BBMDConfigItem(IPAddress ipAddr, IPAddress subnetMask)
        {
            this.IpAddr     = ipAddr;
            this.SubnetMask = subnetMask;
        }

        public BBMDConfigItem(IPAddress ipAddr, int udpPort, IPAddress subnetMask)
        {
            this.IpAddr     = ipAddr;
            this.UdpPort    = udpPort;
            this.SubnetMask = subnetMask;
        }

        public IPAddress IpAddr { get; private set; }
        public IPAddress SubnetMask { get; private set; }
        public int UdpPort { get; private set; }

        public ListViewItem CreateListViewItem(int entryNumber)
        {
            // The row label is 1-based, so entry 0 shows as "1". It is followed by the address,
            // port and mask columns.
            return new ListViewItem((entryNumber + 1).ToString()) 
            {
                SubItems = { IpAddr.ToString(), UdpPort.ToString(), SubnetMask.ToString() }
            };
        }

        private const string keyIpAddrFormat    = "addr_{0}";
        private const string keySubnetMaskFormat= "mask_{0}";

        public const string DefaultIpAddr = "0.0.0.0";
        public const string DefaultSubnetMask = "255.255.255.255";
        public const int    DefaultUdpPort = 47808;

        public void GetConfiguration(Profile profile, int entryNumber)
        {
            var key = string.Format(keyIpAddrFormat, entryNumber);
            var val = string.Format("{0}:{1}", DefaultIpAddr, DefaultUdpPort);
            var str = profile.GetString(key, val);

            IPAddress ip;
            int port;
            var ipAndPort = str.Split(BACnetConfigData.IPAddressPortSeparator);
            if (ipAndPort.Length == 2 &&
                IPAddress.TryParse(ipAndPort[0], out ip) && 
                Int32.TryParse(ipAndPort[1], out port))
            {
                this.IpAddr  = ip;
                this.UdpPort = port;
            }
            else
            {
                this.IpAddr  = new IPAddress(0);
                this.UdpPort = DefaultUdpPort;
            }

            key = string.Format(keySubnetMaskFormat, entryNumber);
            // A missing or unparsable mask falls back to 255.255.255.255.
            if (IPAddress.TryParse(profile.GetString(key, DefaultSubnetMask), out ip))
            {
                this.SubnetMask = ip;
            }
            else
            {
                this.SubnetMask = new IPAddress(0xffffffff);
            }
        }

        public void SetConfiguration(Profile profile, int entryNumber)
        {
            var key = string.Format(keyIpAddrFormat, entryNumber);
            // Writes the same "ip:port" form that GetConfiguration splits, so IPv4 entries read
            // back unchanged.
            var val = string.Format("{0}:{1}", this.IpAddr.ToString(), this.UdpPort);
            profile.WriteString(key, val);

            key = string.Format(keySubnetMaskFormat, entryNumber);
            profile.WriteString(key, this.SubnetMask.ToString());
        }
    }

    class BBMDConfigOld
    {
        public const string BBMDSectionName = "bbmd";

        private const string keyCount   = "cnt_bbmd";
        private const string keyTwoHop  = "twohop";

        private const int   DefaultCount    = 0;
        private const string DefaultTwoHop = "YES";

        public List<BBMDConfigItem> Items { get; private set; }

        public BBMDConfigOld()
        {
            Items = new List<BBMDConfigItem>();
        }

        public bool TwoHop { get; set; }

        /// <summary>
        /// Clears the two-hop flag and replaces the list. GetConfiguration otherwise appends to the
        /// existing Items.
        /// </summary>
        public void Init()
        {
            TwoHop = false;
            this.Items = new List<BBMDConfigItem>();
        }

        public bool GetConfiguration(Profile profile)
        {
            string[] sectionNames;
            // Returns false, leaving the profile section unchanged, when section names can't be
            // read or no section matches "bbmd" without regard to case.
            if (profile.GetSectionNames(out sectionNames) == false)
            {
                return false;
            }

            var bFound = false;
            foreach (var sectionName in sectionNames)
            {
                if (string.Compare(sectionName, BBMDConfigOld.BBMDSectionName, true) == 0)
                {
                    bFound = true;
                    break;
                }
            }

            if (bFound == false)
            {
                return false;
            }

            profile.Section = BBMDConfigOld.BBMDSectionName;
            // The prefix check is case-sensitive. A missing key yields "YES" and so true, while
            // "yes" yields false.
            this.TwoHop     = profile.GetString(keyTwoHop, DefaultTwoHop).StartsWith(DefaultTwoHop);

            var count = profile.GetInt(keyCount, DefaultCount);
            // Indices run from 0 to count-1, matching the keys "addr_0", "mask_0" and so on.
            for (var n = 0; n < count; ++n)
            {
                var item = new BBMDConfigItem();
                item.GetConfiguration(profile, n);
                this.Items.Add(item);
            }

            return true;
        }

        public static void DeleteConfiguration(Profile profile)
        {
            profile.Section = BBMDSectionName;
            profile.WriteString(null, null);
        }
    }
}
