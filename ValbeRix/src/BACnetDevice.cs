/*
 * Holds one BACnet device's identity, network address and capabilities, together with a sorted
 * list of its objects that is created on first access and an optional device object. The full
 * constructor copies every value it is given. The shorter constructors derive the display name
 * from an object identifier or from the address, and they copy the maximum APDU length from the
 * current project settings once, when the device is created. The tree label, the tooltip and the
 * vendor identifier all read through the device object and fall back when none is attached.
 */
using Lannonex.Data;
using BACnet.Types;

namespace ValbeRix
{
    /// <summary>
    /// Bevat de netwerkgegevens van het BACnet-object.
    /// </summary>
    public class BACnetDevice 
    {
        #region Fields

        private string deviceName;
        private string descr;
        private int deviceNumber;
        private LannonexAddress address;
        private ILannonexServicesBits servicesBits;
        private ILannonexObjectTypesSupported objTypesSupported;

        /// <summary>
        /// Stays null until BACnetObjectList is first read, so a subclass that uses this field
        /// directly must allow for null.
        /// </summary>
        protected ALROREN.Collections.Generic.SortedArrayList<BACnetObject> bacnetObjectList;

        /// <summary>
        /// Null until it is assigned through the property, and TreeText, TreeToolTipText and
        /// GetVendorIdentifier each test for that.
        /// </summary>
        private BACnetDeviceObject bacnetDeviceObject;

        private BACnetStringType stringType;

        private int maxAPDULengthAccepted;

        #endregion // Fields


        #region Constructors

        /// <summary>
        /// Maakt een <see cref="BACnetDevice"/> met opgegeven gegevens.
        /// </summary>
        public BACnetDevice(string deviceName, string descr, int deviceNumber, LannonexAddress address, ILannonexServicesBits servicesBits, ILannonexObjectTypesSupported objTypesSupported, BACnetStringType stringType, int maxAPDULengthAccepted)
        {
            this.deviceName = deviceName;
            this.descr = descr;
            this.deviceNumber = deviceNumber;
            this.address = address;
            this.servicesBits = servicesBits;
            this.objTypesSupported = objTypesSupported;
            this.stringType = stringType;
            this.maxAPDULengthAccepted = maxAPDULengthAccepted;
        }

        /// <summary>
        /// Leaves descr, address, servicesBits, objTypesSupported and stringType at their defaults.
        /// The last two are private and have no setter, so they keep those defaults for the life of
        /// this instance.
        /// </summary>
        public BACnetDevice(int deviceNumber)
        {
            // For a device number the name is the display string of a device-type object
            // identifier built from that number.
            this.deviceName = (new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, deviceNumber)).FormatDisplayString();
            this.deviceNumber = deviceNumber;
            // The project setting is copied here, so a later change to the setting does not reach
            // devices that already exist; the value can still be changed through
            // MaxAPDULengthAccepted.
            this.maxAPDULengthAccepted = MainForm.Current.PrjSettings.APDUProperties.MaxLength;
        }

        public BACnetDevice(int deviceNumber, LannonexAddress address)
        {
            // The name is the address's display string, not the device number.
            this.deviceName = address.FormatDisplayString();
            this.deviceNumber = deviceNumber;
            this.address = address;
            this.maxAPDULengthAccepted = MainForm.Current.PrjSettings.APDUProperties.MaxLength;
        }

        public BACnetDevice(LannonexAddress address)
        {
            this.deviceName = address.FormatDisplayString();
            // -1 stands for an unknown device number, and it cannot be replaced because
            // DeviceNumber has no setter, so TreeText for such a device starts with "[-1]".
            this.deviceNumber = -1;
            this.address = address;
            this.maxAPDULengthAccepted = MainForm.Current.PrjSettings.APDUProperties.MaxLength;
        }

        #endregion // Constructors

        #region Properties

        public string DeviceName
        {
            get { return this.deviceName; }
            set { this.deviceName = value; }
        }

        public string Descr
        {
            get { return this.descr; }
            set { this.descr = value; }
        }

        public int DeviceNumber
        {
            get { return this.deviceNumber; }
        }

        public LannonexAddress Address
        {
            get { return this.address; }
            set { this.address = value; }
        }

        public ILannonexServicesBits ServicesBits
        {
            get { return this.servicesBits; }
            set { this.servicesBits = value; }
        }

        public ILannonexObjectTypesSupported ObjTypesSupported
        {
            get { return this.objTypesSupported; }
        }

        public BACnetDeviceObject BACnetDeviceObject
        {
            get { return this.bacnetDeviceObject; }
            set { this.bacnetDeviceObject = value; }
        }

        public ALROREN.Collections.Generic.SortedArrayList<BACnetObject> BACnetObjectList
        {
            get 
            {
                // The list is built on first read, and every later read returns that same
                // instance.
                if (bacnetObjectList == null)
                    this.bacnetObjectList = new ALROREN.Collections.Generic.SortedArrayList<BACnetObject>(true, null, true);
                return this.bacnetObjectList; 
            }
        }

        public BACnetStringType StringType
        {
            get { return this.stringType; }
        }

        public int MaxAPDULengthAccepted
        {
            get { return this.maxAPDULengthAccepted; }
            set { this.maxAPDULengthAccepted = value; }
        }

        /// <summary>
        /// Geeft de naam van het BACnet object zoals in de boomstructuur wordt weergegeven.
        /// </summary>
        public string TreeText
        {
            get
            {
                // The description is added in parentheses only when it is non-blank, e.g. number
                // 12, name "AHU" and description "Roof" give "[12]  AHU  (Roof)", while a
                // whitespace-only description gives "[12]  AHU".
                if (this.BACnetDeviceObject != null && !string.IsNullOrWhiteSpace(this.BACnetDeviceObject.Descr))
                    return string.Format("[{0}]  {1}  ({2})", this.DeviceNumber, this.DeviceName, this.BACnetDeviceObject.Descr);
                else
                    return string.Format("[{0}]  {1}", this.DeviceNumber, this.DeviceName);
            }
        }

        /// <summary>
        /// Geeft de tooltip van het BACnet object zoals in de boomstructuur wordt weergegeven.
        /// </summary>
        public string TreeToolTipText
        {
            get
            {
                // The lines are split by CRLF: the number with the display string of the device
                // object type, then the name, then the description when it is non-blank.
                if (this.BACnetDeviceObject != null && !string.IsNullOrWhiteSpace(this.BACnetDeviceObject.Descr))
                    return string.Format("[{0}]  {1}\r\n{2}\r\n{3}", 
                        this.DeviceNumber,
                        LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE), 
                        this.DeviceName,
                        this.BACnetDeviceObject.Descr);

                else
                    return string.Format("[{0}]  {1}\r\n{2}",
                        this.DeviceNumber,
                        LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_DEVICE),
                        this.DeviceName);
            }
        }

        /// <summary>
        /// Geeft de VendorIdentifier van het BACnetDevice-object.
        /// </summary>
        public uint? GetVendorIdentifier()
        {
            // A null result means that no device object is attached.
            if (this.bacnetDeviceObject != null)
                return this.bacnetDeviceObject.VendorIdentifier;
            else
                return null;
        }

        #endregion // Properties

    }
}
