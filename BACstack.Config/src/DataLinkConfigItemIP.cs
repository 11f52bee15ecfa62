/*
 * Holds the settings of one BACnet/IP data link and moves them between this object and a section
 * of a Profile, and also builds the list view row that shows the link. GetConfiguration first lets
 * the base class read the shared port fields, then reads the address, UDP port, mode,
 * foreign-device registration and BBMD table. SetConfiguration writes the same keys in the same
 * shape, so a saved link reloads to the same values. The operating mode is kept as two flags in
 * memory but as one mode string in the profile. The BBMD table is stored as a count followed by
 * entries indexed from zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ALROREN.Common;

namespace BACstack.Config
{
    /// <summary>
    /// BACnet/IP data link: local address and port, the operating mode (plain, foreign device, or
    /// BBMD), foreign-device registration and the BBMD table.
    /// </summary>
    class DataLinkConfigItemIP : DataLinkConfigItem
    {
        /// <summary>
        /// Gives all-zero local and foreign addresses, standard port defaults, foreign-device and
        /// BBMD modes off, two-hop on and an empty BBMD table.
        /// </summary>
        public DataLinkConfigItemIP() : this(new IPAddress(0), 
                                             DefaultUdpPort, 
                                             DefaultPortId, 
                                             DefaultNetNumber, 
                                             DefaultMaxMessageRequests, 
                                             DefaultDataLinkActive, 
                                             false, 
                                             new IPAddress(0), 
                                             DefaultForeignDevUdpPort, 
                                             DefaultForeignDevRegTimeout,
                                             false,
                                             true, 
                                             DefaultMaxMsgReq) {}

        /// <summary>
        /// The base constructor stores the port id, network number, max message requests and active
        /// flag, and the rest is kept here. The BBMD table always starts empty whatever the
        /// arguments are.
        /// </summary>
        public DataLinkConfigItemIP(IPAddress ipAddress, 
            int udpPort, 
            int portId, 
            int netNumber, 
            int maxMessageRequests, 
            bool dataLinkActive, 
            bool foreignDevActive, 
            IPAddress foreignDevIpAddress, 
            int foreignDevUdpPort, 
            int foreignDevReRegTimeout,
            bool bbmdActive,
            bool twoHop,
            int maxMsgReq)
            : base(portId, netNumber, maxMessageRequests, dataLinkActive)
        {
            this.ipAddress              = ipAddress;
            this.UdpPort                = udpPort;
            this.MaxMsgReq              = maxMsgReq;
            
            this.foreignDevActive       = foreignDevActive;
            this.foreignDevIpAddress    = foreignDevIpAddress;
            this.foreignDevUdpPort      = foreignDevUdpPort;
            this.foreignDevReRegTimeout = foreignDevReRegTimeout;

            this.BBMDItems  = new List<BBMDConfigItem>();
            this.bbmdActive = bbmdActive;
            this.TwoHop     = twoHop;

        }

        public IPAddress IPAddress { get { return ipAddress; } set { ipAddress = value; } }
        public int       UdpPort { get; set; }
        public int       MaxMsgReq { get; set; }

        public bool ForeignDevActive { get { return foreignDevActive; } set { foreignDevActive = value; } }
        public IPAddress ForeignDevIpAddress { get { return foreignDevIpAddress; } set { foreignDevIpAddress = value; } }
        public int ForeignDevUdpPort { get { return foreignDevUdpPort; } set { foreignDevUdpPort = value; } }
        public int ForeignDevReRegTimeout { get { return foreignDevReRegTimeout; } set { foreignDevReRegTimeout = value; } }

        public bool BBMDActive { get { return bbmdActive; } set { bbmdActive = value; } }
        /// <summary>
        /// The private setter keeps the list instance fixed, so callers change the table by editing
        /// its contents.
        /// </summary>
        public List<BBMDConfigItem> BBMDItems { get; private set; }
        public bool TwoHop { get; set; }

        public override string DataLinkType
        {
            // Returns the shared type constant from BACnetConfigData that marks this item as an IP
            // link.
            get { return BACnetConfigData.DataLinkTypeIP; }
        }

        private IPAddress ipAddress;
        private const string lanNameKey = "lan_name";
        private const string udpPortKey = "udp_port";
        /// <summary>
        /// Same key as the base class's max-message-requests, so both properties are read from and
        /// written to one entry. The later write wins on save.
        /// </summary>
        private const string maxMsgReqKey = "max_msg_req";
        private const string modeKey = "mode";

        public const string DefaultLanName  = "0.0.0.0";
        public const int    DefaultUdpPort  = 47808;
        /// <summary>
        /// Equals the base class default, so both readings of the shared key agree when that key is
        /// absent.
        /// </summary>
        public const int DefaultMaxMsgReq   = DefaultMaxMessageRequests;

        /// <summary>
        /// These strings are written to the mode key as they are, but on reading they are compared
        /// ignoring case.
        /// </summary>
        public const string ModeIp     = "ip";
        public const string ModeFd     = "fd";
        public const string ModeBbmd   = "bbmd";
        public const string DefaultMode= ModeIp;

        private IPAddress foreignDevIpAddress;
        private int    foreignDevUdpPort;
        private int    foreignDevReRegTimeout;
        private bool   foreignDevActive;

        private const string foreignDevAddrKey  = "foreign_dev_addr";
        private const string foreignDevRegTimeoutKey = "foreign_dev_reg_timeout";

        public const string DefaultForeignDevIdAddr = "0.0.0.0";
        public const int    DefaultForeignDevUdpPort = 47808;
        public const int    DefaultForeignDevRegTimeout = 60;

        private const string countBBMDKey = "cnt_bbmd";
        private const string twoHopKey = "twohop";
        private bool bbmdActive;

        private const int DefaultCountBBMD = 0;
        /// <summary>
        /// Serves as the default when the twohop key is missing, as the prefix tested on reading,
        /// and as the value written when two-hop is on.
        /// </summary>
        private const string DefaultTwoHop = "YES";

        /// <summary>
        /// The caller must select this link's section first. Flags are only ever set to true here,
        /// never cleared, so a fresh instance is expected.
        /// </summary>
        public void GetConfiguration(Profile profile)
        {
            // The base class reads its port id, network number, max message requests and active
            // flag from the same section before the IP keys are read.
            this.getConfiguration(profile);

            if (IPAddress.TryParse(profile.GetString(lanNameKey, DefaultLanName), out this.ipAddress) == false)
            {
                this.ipAddress = new IPAddress(0);
            }

            this.UdpPort = profile.GetInt(udpPortKey, DefaultUdpPort);
            this.MaxMsgReq = profile.GetInt(maxMsgReqKey, DefaultMaxMsgReq);

            var mode = profile.GetString(modeKey, DefaultMode);
            // Because case is ignored, "FD" or "Bbmd" are accepted too. Any other value, including
            // "ip", leaves both flags untouched.
            if (string.Compare(mode, DataLinkConfigItemIP.ModeFd, true) == 0)
            {
                this.ForeignDevActive = true;
            }
            else if (string.Compare(mode, DataLinkConfigItemIP.ModeBbmd, true) == 0)
            {
                this.BBMDActive = true;
            }

            // Stored as "address:port"; an empty value keeps the constructor's defaults.
            var ipAndPortNum = profile.GetString(foreignDevAddrKey, "");
            if (string.IsNullOrEmpty(ipAndPortNum) == false)
            {
                var parts = ipAndPortNum.Split(':');
                if (parts.Length >= 1)
                {
                    // Parse throws on malformed text, aborting the load; the port part below is
                    // parsed leniently.
                    this.ForeignDevIpAddress = IPAddress.Parse(parts[0]);
                }
                if (parts.Length >= 2)
                {
                    try
                    {
                        // Text such as "abc" makes Convert.ToInt32 throw, and the empty catch
                        // swallows it, so the port keeps its earlier value.
                        this.ForeignDevUdpPort = Convert.ToInt32(parts[1]);
                    }
                    catch(Exception)
                    {
                    }
                }
            }

            var reRegTiemout = profile.GetInt(foreignDevRegTimeoutKey, DefaultForeignDevRegTimeout);
            // Values outside 1..9999999 seconds fall back to 60.
            if (reRegTiemout <= 0)
            {
                reRegTiemout = DefaultForeignDevRegTimeout;
            }
            else if (reRegTiemout > 9999999)
            {
                reRegTiemout = DefaultForeignDevRegTimeout;
            }
            this.foreignDevReRegTimeout = reRegTiemout;

            // Only values starting with "YES" (case-sensitive) enable two-hop.
            this.TwoHop = profile.GetString(twoHopKey, DefaultTwoHop).StartsWith(DefaultTwoHop);

            // Entry n reads its own keys for n from 0 to count minus 1, and a zero or negative
            // count loads no entries. Entries are appended to whatever the list already holds.
            var bbmdCount = profile.GetInt(countBBMDKey, DefaultCountBBMD);
            for (var n = 0; n < bbmdCount; ++n)
            {
                var bbmdItem = new BBMDConfigItem();
                bbmdItem.GetConfiguration(profile, n);
                this.BBMDItems.Add(bbmdItem);
            }
        }

        public void SetConfiguration(Profile profile)
        {
            // The base class writes first, so its max_msg_req value is replaced by MaxMsgReq two
            // lines below.
            this.setConfiguration(profile);

            profile.WriteString(lanNameKey, this.ipAddress.ToString());

            profile.WriteInt(udpPortKey, this.UdpPort);
            profile.WriteInt(maxMsgReqKey, this.MaxMsgReq);

            // BBMD takes precedence over foreign-device mode when both flags are set.
            string mode = ModeIp;
            if (this.foreignDevActive == true) mode = ModeFd;
            if (this.bbmdActive == true)       mode = ModeBbmd;
            profile.WriteString(modeKey, mode);

            profile.WriteString(foreignDevAddrKey, string.Format("{0}:{1}", this.foreignDevIpAddress, this.foreignDevUdpPort));
            profile.WriteInt(foreignDevRegTimeoutKey, this.foreignDevReRegTimeout);

            var bbmdCount = this.BBMDItems.Count;
            // The count is always written, so an emptied table reloads empty; two-hop is written
            // only with entries.
            profile.WriteInt(countBBMDKey, bbmdCount);
            if (bbmdCount > 0)
            {
                // With an empty table no twohop key is written, so a reload reads whatever value
                // the profile already holds, or "YES" if there is none.
                profile.WriteString(twoHopKey, this.TwoHop ? DefaultTwoHop : "NO");

                for (var n = 0; n < bbmdCount; ++n)
                {
                    // Each entry writes under its own index, which matches the order
                    // GetConfiguration reads them back in.
                    this.BBMDItems[n].SetConfiguration(profile, n);
                }
            }
        }

        public override ListViewItem CreateListViewItem()
        {
            var builder = new StringBuilder();

            // An all-zero address of any length is shown as "Default" instead of the numeric form.
            if (this.IPAddress.GetAddressBytes().All(b => b == 0))
                builder.Append("Default");
            else
                builder.Append(this.IPAddress.ToString());

            builder.Append(':');
            builder.Append(this.UdpPort.ToString());

            // The first column is empty because it only carries the active checkbox.
            return new ListViewItem("")
            {
                Checked = this.DataLinkActive,
                SubItems = {
                    this.PortId.ToString(),
                    this.NetNumber.ToString(),
                    "BACnet/IP",
                    builder.ToString()
                }
            };
        }
    }
}
