/*
 * Abstract base for one data link entry, holding port id, network number, request limit and active
 * flag. Derived classes supply the type string and the list view row. The protected helpers read
 * and write whatever section the profile currently points to, so callers must set Section first.
 */
using System;
using System.Windows.Forms;
using ALROREN.Common;

namespace BACstack.Config
{
    abstract class DataLinkConfigItem
    {
        public DataLinkConfigItem() : this(DefaultPortId, DefaultNetNumber, DefaultMaxMessageRequests, DefaultDataLinkActive) {}

        public DataLinkConfigItem(int portId, int netNumber, int maxMessageRequests, bool dataLinkActive)
        {
            this.PortId             = portId;
            this.NetNumber          = netNumber;
            this.MaxMessageRequests = maxMessageRequests;
            this.DataLinkActive     = dataLinkActive;
        }

        public int  PortId { get; set; }
        public int  NetNumber { get; set; }
        public int  MaxMessageRequests { get; set; }
        public bool DataLinkActive { get; set; }

        public abstract string DataLinkType { get; }

        private const string portIdKey = "port_id";
        private const string netNumberKey = "net_number";
        private const string dataLinkActiveKey = "data_link_active";

        public const int DefaultPortId = 1;
        public const int DefaultNetNumber = 1;
        /// <summary>
        /// This default of 50 applies per link and reuses the general max_msg_req key name. The
        /// general section defaults to 100 instead.
        /// </summary>
        public const int DefaultMaxMessageRequests = 50;
        public const bool DefaultDataLinkActive = true;

        protected void getConfiguration(Profile profile)
        {
            this.PortId             = profile.GetInt(portIdKey, DefaultPortId);
            this.NetNumber          = profile.GetInt(netNumberKey, DefaultNetNumber);
            this.MaxMessageRequests = profile.GetInt(BACnetConfigData.KeyMaxMessageRequests, DefaultMaxMessageRequests);
            // The flag is stored as an int: 0 reads as false and any other value as true. The
            // default true becomes 1.
            this.DataLinkActive     = profile.GetInt(dataLinkActiveKey, Convert.ToInt32(DefaultDataLinkActive)) == 0 ? false : true;
        }

        protected void setConfiguration(Profile profile)
        {
            profile.WriteInt(portIdKey, this.PortId);
            profile.WriteInt(netNumberKey, this.NetNumber);
            profile.WriteInt(BACnetConfigData.KeyMaxMessageRequests, this.MaxMessageRequests);
            // Convert.ToInt32 writes true as 1 and false as 0, so the flag reads back unchanged.
            profile.WriteInt(dataLinkActiveKey, Convert.ToInt32(this.DataLinkActive));
        }

        public abstract ListViewItem CreateListViewItem();
    }
}
