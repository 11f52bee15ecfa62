using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BACnet;
using Lannonex.Data;

namespace ValbeRix {
    public partial class ObjAttrNetworkPortUC : ObjAttrUserControl {

        /// <summary>
        /// Last network type whose tabs were applied. It starts at NON_BACNET, so a port of that
        /// type needs no tab change.
        /// </summary>
        private BACnet.Types.BACnetNetworkType networkType = BACnet.Types.BACnetNetworkType.NonBACnet;

        public ObjAttrNetworkPortUC() {
            InitializeComponent();
        }

        protected override void initControls() {
            ActiveControl = tabControl;
            //
            // Auf Standardeinstellung zurücksetzen 
            // damit dies nicht vom Designer gemacht wird.
            //
            tabControl.TabPages.Remove(tabPageIPV4);
            tabControl.TabPages.Remove(tabPageIPV6);
            tabControl.TabPages.Remove(tabPageMSTP);
            tabControl.TabPages.Remove(tabPageSecureConnectBase);
            tabControl.TabPages.Remove(tabPageSecureConnectHub);
            updateTabPages();
        }

        protected override void updateControls() {
            updateTabPages();
        }

        /// <summary>
        /// updateTabPages
        /// Dient dazu die Reiter der IP V4 und IP V6 und MSTP-Reiter sind nur 
        /// sichtbar wenn der Objekttyp eine dementsprechende Eigenschaft besitzt.        
        /// </summary>
        private void updateTabPages() {
            //
            // Objekt auf Referenz auf die Eigenschaft "Network Type" filtern
            //
            BACnetProperty property = new BACnetProperty(BACnet.Types.BACnetPropertyID.NETWORK_TYPE);
            // BinarySearch assumes PropertyList is sorted in the order BACnetProperty compares. If
            // it isn't, a present property may be reported as missing.
            int index = objAttrInfo.PropertyList.BinarySearch(property);
            if (index < 0) {
                //
                // Enstprechende Property ist nicht vorhanden, keine Auswertung möglich.
                //
                return;
            }
            property = objAttrInfo.PropertyList[index];
            LannonexType value = property.Value;
            // Missing, unset or non-enumerated values return early, so the tabs from the last
            // valid type stay visible.
            if (value == null) {
                //
                // der Wert ist nicht gesetzt, keine Auswertung möglich. 
                //
                return;
            }
            if (value.AppDataType != LannonexType.BACnetAppDataType.Enumerated) {
                //
                // falscher Typ 
                //
                return;
            }
            //
            // Wert der Eigenschaft ermitteln
            //
            BACnet.Types.BACnetNetworkType propNetworkType =
                (BACnet.Types.BACnetNetworkType)((LannonexEnumerated)value).EnumValue;
            // If the type is unchanged, the pages are not removed and re-added, so the selected
            // tab is kept.
            if (propNetworkType == networkType) {
                //
                // keine Änderung
                // 
                return;
            }
            //
            // Tab-Pages der Netzwerktypen entfernen
            //
            tabControl.TabPages.Remove(tabPageIPV4);
            tabControl.TabPages.Remove(tabPageIPV6);
            tabControl.TabPages.Remove(tabPageMSTP);
            tabControl.TabPages.Remove(tabPageSecureConnectBase);
            tabControl.TabPages.Remove(tabPageSecureConnectHub);
            // All network pages are removed first, so at most one network type's pages are shown.
            switch (propNetworkType)
            {
                case BACnet.Types.BACnetNetworkType.BACnetIPV4:
                    //
                    // IPv4-Registerkarte aktivieren
                    //
                    tabControl.TabPages.Add(tabPageIPV4);
                    break;
                case BACnet.Types.BACnetNetworkType.BACnetIPV6:
                    //
                    // IPv6-Registerkarte aktivieren
                    //
                    tabControl.TabPages.Add(tabPageIPV6);
                    break;
                case BACnet.Types.BACnetNetworkType.MSTP:
                    //
                    // MSTP-Registerkarte aktivieren
                    //
                    tabControl.TabPages.Add(tabPageMSTP);
                    break;
                case BACnet.Types.BACnetNetworkType.SecureConnect:
                    //
                    // Secure Connect-Registerkarte aktivieren
                    //
                    tabControl.TabPages.Add(tabPageSecureConnectBase);
                    // Secure Connect uses two pages, and their order here sets the tab order.
                    tabControl.TabPages.Add(tabPageSecureConnectHub);
                    break;
                // Other types, including NonBACnet, keep only the general tabs.
                default:
                    break;
            }
            // Set only after the pages match, so the next call compares against what is shown.
            networkType = propNetworkType;
        }
    }
}
