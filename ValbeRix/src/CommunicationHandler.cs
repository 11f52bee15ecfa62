/*
 * Starts, restarts and stops a BACnet client session, which lives in the static BACnetSession and
 * so is shared by every instance of this class. The constructor keeps the APDU properties and the
 * pending-request limit, then opens the session at once and returns where the local device can be
 * reached: an IPv4 address and port when no secure connect data link is active, otherwise a VMAC.
 * Opening counts network ports from an ini file, builds a template holding one device object with
 * fixed properties, and passes it to BACnetSession.StartClient. Reset closes and reopens with the
 * stored settings; Stop only closes.
 */
using System;
using System.Net;
using System.IO;

using Lannonex.Data;
using BACnet.Types;
using BACnet.Access;
using BACnet.ServiceModel;

namespace ValbeRix
{
    /// <summary>
    /// Communication handler
    /// </summary>
    public class CommunicationHandler
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="apduProperties">APDU properties of the local device</param>
        /// <param name="maxNrOfPendingRequests">Maximum number of pending requests</param>
        /// <param name="ipAddr">IP-address output</param>
        /// <param name="port">Port output</param>
        /// <param name="vmac">VMAC output</param>
        public CommunicationHandler(LannonexAPDUProperties apduProperties, int maxNrOfPendingRequests, out IPAddress ipAddr, out int port, out byte[] vmac)
        {
            // Both values are kept because openBACnet and createLocalDevice read them again on
            // every Reset, not only here.
            this.apduProperties = apduProperties;
            this.maxNrOfPendingRequests = maxNrOfPendingRequests;
            // If a session is already initialized, openBACnet starts nothing and the outputs stay
            // null, 0 and null, so callers can't rely on them being set.
            this.openBACnet(out ipAddr, out port, out vmac);
        }

        /// <summary>
        /// Resets the BACnet stack
        /// </summary>
        public void Reset()
        {
            // Closing first matters: openBACnet returns false without starting anything while the
            // stack still reports itself initialized.
            this.closeBACnet();

            IPAddress ipAddr = null;
            int port = 0;
            byte[] vmac = null;
            // The outputs are discarded, so Reset does not report the address, port or VMAC of the
            // reopened session.
            openBACnet(out ipAddr, out port, out vmac);
        }

        /// <summary>
        /// Stops the BACnet stack
        /// </summary>
        public void Stop()
        {
            // Unlike Reset, nothing is reopened afterwards; when no session is initialized this
            // returns without effect.
            this.closeBACnet();
        }

        /// <summary>
        /// Initializes the BACnet library
        /// </summary>
        /// <param name="ipAddr">IP-address output</param>
        /// <param name="port">Port output</param>
        /// <param name="vmac">VMAC output</param>
        /// <returns>True if the BACnet stack was started</returns>
        private bool openBACnet(out IPAddress ipAddr, out int port, out byte[] vmac)
        {
            // Outputs are set first so every return path leaves them defined; on the early return
            // they stay null, 0 and null.
            ipAddr = null;
            port = 0;
            vmac = null;

            // The flag is static on BACnetSession, so a second handler, or a second open without a
            // close, returns false here.
            if (BACnetSession.BACnetStackInitialized)
            {
                return false;
            }

            // The same number serves as the device object instance and, converted to uint, as the
            // process ID given to StartClient.
            int devInstNum = 99998;
            string devName = "ValbeRix_Demo";
            int activeScDataLinkCount = 0;
            // Reads bacstackd.ini from the 32-bit system folder; the return value is the network
            // port object count and activeScDataLinkCount receives the number of active secure
            // connect data links.
            int networkPortCount = BACnetCreateNetworkPortHandler.GetNetworkPortObjectCount(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), "bacstackd.ini"),
                out activeScDataLinkCount);

            // Guid.Empty stands for no UUID; createLocalDevice then leaves out the DeviceUUID
            // property.
            Guid devUuid = Guid.Empty;
            if (activeScDataLinkCount > 0)
            {
                // new Guid(string) throws when the configured text is not in a GUID format, so a
                // bad setting fails the open, but only when secure connect links are active.
                devUuid = new Guid(MainForm.Current.AppSettings.BACnetScConfig.DeviceUuid);
            }

            // Create local device object
            BACnetTemplateDevice localDevice = this.createLocalDevice(devInstNum, networkPortCount, activeScDataLinkCount, devUuid);
            // A null stored APDU configuration is passed on as null, while createLocalDevice falls
            // back to defaults for the device's APDU properties.
            BACnetSession.StartClient(
                appName: devName,
                processID: Convert.ToUInt32(devInstNum),
                localDevice: localDevice,
                traceSource: null,
                apduProperties: this.apduProperties == null ? null : new BACnetAPDUProperties(this.apduProperties),
                maxNrOfPendingRequests: this.maxNrOfPendingRequests);

            // Zero active secure connect links selects the IPv4 outputs and any positive count
            // selects the VMAC, so on success exactly one of ipAddr and port, or vmac, is set;
            // both are read from the template after StartClient has run.
            if (activeScDataLinkCount == 0)
            {
                ipAddr = localDevice.Address.GetIPv4Addr();
                port = localDevice.Address.GetIPv4Port();
            }
            else
            {
                // The VMAC is the octet string of the MAC in the device address converted to a
                // Lannonex address.
                vmac = localDevice.Address.ToLannonexAddress().MacAddress.OctetString;
            }

            return true;
        }

        /// <summary>
        /// Closes the BACnet library
        /// </summary>
        private void closeBACnet()
        {
            // Closes only when BACnetSession reports an initialized stack; otherwise it returns
            // without effect.
            if (BACnetSession.BACnetStackInitialized)
            {
                BACnetSession.Close();
            }
        }

        /// <summary>
        /// Creates a local device object
        /// </summary>
        /// <param name="devInstNum">Instance number of device</param>
        /// <param name="networkPortObjectCount">Number of network port objects</param>
        /// <param name="activeScDataLinkCount">Number of active secure connect data links</param>
        /// <param name="devUuid">UUID of the device, or an empty GUID</param>
        /// <returns>The local device template</returns>
        private BACnetTemplateDevice createLocalDevice(int devInstNum, int networkPortObjectCount, int activeScDataLinkCount, Guid devUuid)
        {
            // Must equal the number of Init calls below: 23 properties always, plus DeviceUUID
            // when a UUID is given, so 24 with secure connect. Adding or removing a property
            // without changing this count puts propCntr out of step with the allocated items.
            int devPropCount = 23;
            if (devUuid != Guid.Empty)
            {
                devPropCount++;
            }

            #region // Object properties for the local device object
            // Items are allocated up front so each Init below fills an existing slot, at index
            // propCntr, in the order written.
            BACnetArray<BACnetPropertyInstance> devPropInstDescrs = new BACnetArray<BACnetPropertyInstance>(40, devPropCount, true);
            int propCntr = 0;

            // Standard properties
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ObjectIdentifier, BACnetAccess.Read, new BACnetPropContents(new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, devInstNum)));
            // When present, DeviceUUID sits directly after ObjectIdentifier, shifting every later
            // slot by one.
            if (devUuid != Guid.Empty)
            {
                devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.DeviceUUID, BACnetAccess.Read, new BACnetPropContents(new BACnetOctetString(devUuid.ToByteArray())));
            }
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ObjectName, BACnetAccess.Read, new BACnetPropContents(new BACnetString("ValbeRix", BACnetStringType.UTF8)));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ObjectType, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Enumerated, BACnetObjectType.OBJECT_DEVICE));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.SystemStatus, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Enumerated, BACnetDeviceStatus.Operational));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.VendorIdentifier, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Unsigned, 547));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.VendorName, BACnetAccess.Read, new BACnetPropContents(new BACnetString("Example Automation Vendor", BACnetStringType.UTF8)));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ModelName, BACnetAccess.Read, new BACnetPropContents(new BACnetString("ValbeRix", BACnetStringType.UTF8)));
            // FirmwareRevision and ApplicationSoftwareVersion carry the same text.
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.FirmwareRevision, BACnetAccess.Read, new BACnetPropContents(new BACnetString("2.3.113.0", BACnetStringType.UTF8)));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ApplicationSoftwareVersion, BACnetAccess.Read, new BACnetPropContents(new BACnetString("2.3.113.0", BACnetStringType.UTF8)));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ProtocolVersion, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Unsigned, 1));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ProtocolRevision, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Unsigned, 22));

            // Supported services
            var serviceSupportedBits = new BACnetBitString(49);
            // The bit string is set through its ILannonexServicesBits view, one named flag per
            // service, instead of by bit index.
            ILannonexServicesBits servicesBits = serviceSupportedBits;
            servicesBits.IsAcknowledgeAlarmSupported = true;
            servicesBits.IsConfCOVNotificationSupported = true;
            servicesBits.IsConfEventNotificationSupported = true;
            servicesBits.IsReadPropertySupported = true;
            servicesBits.IsReadPropertyMultipleSupported = true;
            servicesBits.IsUnconfCOVNotificationSupported = true;
            servicesBits.IsUnconfEventNotificationSupported = true;
            servicesBits.IsWhoHasSupported = true;
            servicesBits.IsWhoIsSupported = true;
            servicesBits.IsIAmSupported = true;
            servicesBits.IsIHaveSupported = true;
            // Eleven service flags are set above before the bit string is stored as
            // ProtocolServicesSupported.
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ProtocolServicesSupported, BACnetAccess.Read, new BACnetPropContents(serviceSupportedBits));

            // Supported and used object types
            var objTypesSupportedBits = new BACnetBitString(63);
            ILannonexObjectTypesSupported objTypesBits = objTypesSupportedBits;
            // Device and network port are the object types set here.
            objTypesBits.IsDevice = true;
            objTypesBits.IsNetworkPort = true;
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ProtocolObjectTypesSupported, BACnetAccess.Read, new BACnetPropContents(objTypesSupportedBits));

            // Object list
            var objectList = new BACnetArray<BACnetObjectID>(BACnetDataType.BACnetObjectIdentifier, new BACnetObjectID[] { new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, devInstNum) });
            // The object list names only the device object itself, matching the single template
            // object created below.
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.ObjectList, BACnetAccess.Read, new BACnetPropContents(objectList));

            // APDU configurations
            var apduProps = this.apduProperties;
            // With no stored APDU properties a default LannonexAPDUProperties supplies the values,
            // so the six APDU properties below are filled in either case.
            if (apduProps == null)
            {
                apduProps = new LannonexAPDUProperties();
            }
            // Each setting is cast to uint for the Unsigned encoding; for example a Timeout of
            // 3000 is stored as 3000u.
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.APDUTimeout, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Unsigned, (uint)apduProps.Timeout));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.SegmentationSupported, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Enumerated, apduProps.Segmentation));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.APDUSegmentTimeout, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Unsigned, (uint)apduProps.SegmentTimeout));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.MaxAPDULengthAccepted, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Unsigned, (uint)apduProps.MaxLength));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.MaxSegmentsAccepted, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Unsigned, (uint)apduProps.MaxSegments));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.NumberOfAPDURetries, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Unsigned, (uint)apduProps.NumRetries));

            // Device address binding
            var adrBindings = new BACnetArray<BACnetAddressBinding>(BACnetDataType.BACnetAddressBinding, new BACnetAddressBinding[0]);
            // DeviceAddressBinding starts as an empty array.
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.DeviceAddressBinding, BACnetAccess.Read, new BACnetPropContents(adrBindings));
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.DatabaseRevision, BACnetAccess.Read, new BACnetPropContents(BACnetDataType.Unsigned, 1));
            var propertyList = new LannonexArray<LannonexEnumerated>();
            // PropertyList is filled from an empty LannonexArray converted to property contents.
            devPropInstDescrs.Items[propCntr++].Init(BACnetPropertyID.PropertyList, BACnetAccess.Read, BACnetConvert.ToContents(propertyList, BACnetStringType.Unknown));
            #endregion
            #region // Create device object
            // A one-item array holds the template objects; item 0 receives the device's property
            // set.
            var objects = new BACnetArray<BACnetTemplateObject>(8, 1, allocItems: true);
            objects.Items[0].Init(devPropInstDescrs);

            // Now create the device object
            var localDevice = new BACnetTemplateDevice(devInstNum, new BACnetAddress(), 1, objects);

            #endregion

            // The template carries the empty BACnetAddress given to its constructor; openBACnet
            // reads the address back only after StartClient.
            return localDevice;
        }

        #region // Fields
        /// <summary>
        /// May be null; StartClient then gets null and the device properties use defaults.
        /// </summary>
        private LannonexAPDUProperties apduProperties;
        /// <summary>
        /// Passed unchanged to StartClient on each open.
        /// </summary>
        private int maxNrOfPendingRequests;
        #endregion
    }
}
