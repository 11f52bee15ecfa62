/*
 * Keeps the BACnet Device-object properties of one device and tracks when they change. The values
 * come from one of two places. The wizard-based constructor copies them once from a wizard object
 * and registers this instance on its BACnetDevice. Update takes a list of read properties and, for
 * each property, looks up the value, checks its application data type and converts it to the
 * stored form. Enumerated, date, time, timestamp and boolean values become display strings, and
 * octet strings become Guid text. Each value is compared with the stored field, and if any field
 * or the base class reported a change, SetUpdateEvent is raised and true is returned.
 */
using Lannonex.Data;
using BACnet.Types;
using System.Collections.Generic;
using System.Linq;

namespace ValbeRix
{
    /// <summary>
    /// Nullable fields stay null until the wizard constructor or a matching property in Update
    /// gives them a value, so callers must treat null as "not known yet". Only Location and
    /// ProfileName can be set from outside.
    /// </summary>
    public class BACnetDeviceObject : BACnetObject
    {
        private string vendorName;
        /// <summary>
        /// Because the field is nullable and Update compares it with a plain uint, the comparison
        /// is lifted: a first read value such as 5 against null gives 5 != null, which is true, so
        /// the first value always counts as a change.
        /// </summary>
        private uint? vendorIdentifier;
        private string modelName;
        private uint? protocolRevision;
        private uint? protocolVersion;
        private string firmwareRevision;
        private string appSoftwareVersion;
        private string location;
        private string profileName;
        /// <summary>
        /// Holds the enumerated value's display text rather than its number, so change detection in
        /// Update compares text.
        /// </summary>
        private string systemStatus;
        private uint? maxApduLengthAccepted;
        private string segmentationSupported;
        private uint? maxSegmentsAccepted;
        private uint? apduSegmentTimeout;
        private uint? apduTimeout;
        private uint? numberOfApduRetries;
        /// <summary>
        /// Holds the timestamp's display text, so a change in formatting alone would also count as
        /// a change.
        /// </summary>
        private string lastRestoreTime;
        private uint? backupFailureTimeout;
        private string localDate;
        private string localTime;
        /// <summary>
        /// Signed, unlike the other numeric fields, because Update reads it from an Integer value
        /// rather than an Unsigned one.
        /// </summary>
        private int? utcOffset;
        private string daylightSavingsStatus;
        /// <summary>
        /// Replaced as a whole in Update, never edited in place; the stored object is the array
        /// instance that came from the read property list.
        /// </summary>
        private LannonexArray<LannonexAddressBinding> deviceAddressBinding;
        private string serialNumber;
        /// <summary>
        /// Holds the Guid text form of the read octet string, or an empty string when those bytes
        /// could not form a Guid.
        /// </summary>
        private string uuid; // Universal Unique IDentifier

        /// <summary>
        /// Copies every Device property the wizard object holds; any getter may return null, and
        /// that null is stored as is.
        /// </summary>
        public BACnetDeviceObject(BACnet.UI.BACnetObjectWizardForm.BACnetDeviceObject bacnetDeviceObject, BACnetDevice bacnetDevice) : base(bacnetDeviceObject, bacnetDevice)
        {
            // Points the device's Device-object reference at this new instance, replacing whatever
            // that reference held before.
            bacnetDevice.BACnetDeviceObject = this;

            // The vendor name is taken first from MainForm.Current's lookup by identifier. The
            // wizard's own name is used only when there is no identifier or the lookup gives null,
            // empty or whitespace. For example, identifier 5 with a lookup result of "" falls back
            // to the wizard's name.
            vendorIdentifier = bacnetDeviceObject.GetVendorIdentifier();
            if (vendorIdentifier.HasValue)
                vendorName = MainForm.Current.GetVendorName(vendorIdentifier.Value);
            if (string.IsNullOrWhiteSpace(vendorName))
                vendorName = bacnetDeviceObject.GetVendorName();

            modelName = bacnetDeviceObject.GetModelName();
            protocolRevision = bacnetDeviceObject.GetProtocolRevision();
            protocolVersion = bacnetDeviceObject.GetProtocolVersion();
            firmwareRevision = bacnetDeviceObject.GetFirmwareRevision();
            appSoftwareVersion = bacnetDeviceObject.GetAppSoftwareVersion();
            location = bacnetDeviceObject.GetLocation();
            profileName = bacnetDeviceObject.GetProfileName();
            systemStatus = bacnetDeviceObject.GetSystemStatus();
            maxApduLengthAccepted = bacnetDeviceObject.GetMaxApduLengthAccepted();
            segmentationSupported = bacnetDeviceObject.GetSegmentationSupported();
            maxSegmentsAccepted = bacnetDeviceObject.GetMaxSegmentsAccepted();
            apduSegmentTimeout = bacnetDeviceObject.GetApduSegmentTimeout();
            apduTimeout = bacnetDeviceObject.GetApduTimeout();
            numberOfApduRetries = bacnetDeviceObject.GetNumberOfApduRetries();
            lastRestoreTime = bacnetDeviceObject.GetLastRestoreTime();
            backupFailureTimeout = bacnetDeviceObject.GetBackupFailureTimeout();
            localDate = bacnetDeviceObject.GetLocalDate();
            localTime = bacnetDeviceObject.GetLocalTime();
            utcOffset = bacnetDeviceObject.GetUtcOffset();
            daylightSavingsStatus = bacnetDeviceObject.GetDaylightSavingsStatus();
            deviceAddressBinding = bacnetDeviceObject.GetDeviceAddressBinding();
            serialNumber = bacnetDeviceObject.GetSerialNumber();
            uuid = bacnetDeviceObject.GetDeviceUuid();
        }

        /// <summary>
        /// Leaves every Device property at its default, so all getters return null until Update
        /// finds the matching properties.
        /// </summary>
        public BACnetDeviceObject(LannonexObjectIdentifier objId) : base(objId) { }

        /// <summary>
        /// Same as the identifier-only constructor, but also passes the owning device to the base
        /// class. Unlike the wizard constructor, it does not set the device's Device-object
        /// reference.
        /// </summary>
        public BACnetDeviceObject(LannonexObjectIdentifier objId, BACnetDevice bacnetDevice) : base(objId, bacnetDevice) { }

        public string VendorName { get { return vendorName; } }

        public uint? VendorIdentifier { get { return vendorIdentifier; } }

        public string ModelName { get { return modelName; } }

        public uint? ProtocolRevision { get { return protocolRevision; } }

        public uint? ProtocolVersion { get { return protocolVersion; } }

        public string FirmwareRevision { get { return firmwareRevision; } }

        public string AppSoftwareVersion { get { return appSoftwareVersion; } }

        /// <summary>
        /// The setter changes only the local field. A later Update whose read value differs will
        /// overwrite it and report a change.
        /// </summary>
        public string Location { get { return location; } set { location = value; } }

        /// <summary>
        /// Same rule as Location: a local edit lasts only until Update reads a different profile
        /// name.
        /// </summary>
        public string ProfileName { get { return profileName; } set { profileName = value; } }

        public string SystemStatus { get { return systemStatus; } }

        public uint? MaxApduLengthAccepted { get { return maxApduLengthAccepted; } }

        public string SegmentationSupported { get { return segmentationSupported; } }

        public uint? MaxSegmentsAccepted { get { return maxSegmentsAccepted; } }

        public uint? ApduSegmentTimeout { get { return apduSegmentTimeout; } }

        public uint? ApduTimeout { get { return apduTimeout; } }

        public uint? NumberOfApduRetries { get { return numberOfApduRetries; } }

        public string LastRestoreTime { get { return lastRestoreTime; } }

        public uint? BackupFailureTimeout { get { return backupFailureTimeout; } }

        public string LocalDate { get { return localDate; } }

        public string LocalTime { get { return localTime; } }

        public int? UtcOffset { get { return utcOffset; } }

        public string DaylightSavingsStatus { get { return daylightSavingsStatus; } }

        public LannonexArray<LannonexAddressBinding> DeviceAddressBinding { get { return deviceAddressBinding; } }

        public string SerialNumber {get { return serialNumber; } }

        public string Uuid { get { return uuid; } }

        /// <summary>
        /// Returns true when the base class or any Device property changed. A null list returns
        /// false at once, without calling base.Update or raising the update event.
        /// </summary>
        public override bool Update(List<BACnetProperty> propertyList)
        {
            if (propertyList == null)
                return false;

            // The base result seeds the flag, so a change in the base properties alone still leads
            // to SetUpdateEvent and a true return.
            bool result = base.Update(propertyList);

            // The locals are non-nullable because each one is filled only after a value of the
            // expected type has been found.
            LannonexType propertyValue;
            string vendorName_;
            uint vendorIdentifier_;
            string modelName_;
            uint protocolRevision_;
            uint protocolVersion_;
            string firmwareRevision_;
            string appSoftwareVersion_;
            string location_;
            string profileName_;
            string systemStatus_;
            uint maxApduLengthAccepted_;
            string segmentationSupported_;
            uint maxSegmentsAccepted_;
            uint apduSegmentTimeout_;
            uint apduTimeout_;
            uint numberOfApduRetries_;
            string lastRestoreTime_;
            uint backupFailureTimeout_;
            string localDate_;
            string localTime_;
            int utcOffset_;
            string daylightSavingsStatus_;
            LannonexArray<LannonexAddressBinding> deviceAddressBinding_;
            string serialNumber_;
            string uuid_;

            // Each block below follows the same rule: a missing property or one of an unexpected
            // data type leaves the field as it was. Update therefore never clears a value, and it
            // sets the flag only when the new value differs from the stored one.
            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.vendor_name);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
            {
                vendorName_ = ((LannonexCharString)propertyValue).Value;
                if (vendorName_ != vendorName)
                {
                    vendorName = vendorName_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.vendor_identifier);
            // Only Unsigned values are taken; any other data type is ignored rather than
            // converted.
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
                vendorIdentifier_ = ((LannonexUnsigned)propertyValue).Value;
                // This is a lifted comparison with the nullable field. Equal numbers leave the
                // flag alone, and a null stored value always differs.
                if (vendorIdentifier_ != vendorIdentifier)
                {
                    vendorIdentifier = vendorIdentifier_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.model_name);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
            {
                modelName_ = ((LannonexCharString)propertyValue).Value;
                if (modelName_ != modelName)
                {
                    modelName = modelName_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.protocol_revision);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
                protocolRevision_ = ((LannonexUnsigned)propertyValue).Value;
                if (protocolRevision_ != protocolRevision)
                {
                    protocolRevision = protocolRevision_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.protocol_version);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
                protocolVersion_ = ((LannonexUnsigned)propertyValue).Value;
                if (protocolVersion_ != protocolVersion)
                {
                    protocolVersion = protocolVersion_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.firmware_revision);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
            {
                firmwareRevision_ = ((LannonexCharString)propertyValue).Value;
                if (firmwareRevision_ != firmwareRevision)
                {
                    firmwareRevision = firmwareRevision_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.application_software_version);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
            {
                appSoftwareVersion_ = ((LannonexCharString)propertyValue).Value;
                if (appSoftwareVersion_ != appSoftwareVersion)
                {
                    appSoftwareVersion = appSoftwareVersion_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.location);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
            {
                location_ = ((LannonexCharString)propertyValue).Value;
                if (location_ != location)
                {
                    location = location_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.profile_name);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
            {
                profileName_ = ((LannonexCharString)propertyValue).Value;
                if (profileName_ != profileName)
                {
                    profileName = profileName_;
                    result = true;
                }
            }

            // System status is Enumerated and is kept as display text, so two reads that format to
            // the same text count as no change.
            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.system_status);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Enumerated)
            {
                systemStatus_ = ((LannonexEnumerated)propertyValue).FormatDisplayString();
                if (systemStatus_ != systemStatus)
                {
                    systemStatus = systemStatus_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.max_apdu_length_accepted);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
                maxApduLengthAccepted_ = ((LannonexUnsigned)propertyValue).Value;
                if (maxApduLengthAccepted_ != maxApduLengthAccepted)
                {
                    maxApduLengthAccepted = maxApduLengthAccepted_;
                    result = true;
                }
            }

            // Segmentation support is also stored as enumerated display text, so comparisons use
            // that text.
            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.segmentation_supported);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Enumerated)
            {
                segmentationSupported_ = ((LannonexEnumerated)propertyValue).FormatDisplayString();
                if (segmentationSupported_ != segmentationSupported)
                {
                    segmentationSupported = segmentationSupported_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.max_segments_accepted);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
                maxSegmentsAccepted_ = ((LannonexUnsigned)propertyValue).Value;
                if (maxSegmentsAccepted_ != maxSegmentsAccepted)
                {
                    maxSegmentsAccepted = maxSegmentsAccepted_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.apdu_segment_timeout);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
                apduSegmentTimeout_ = ((LannonexUnsigned)propertyValue).Value;
                if (apduSegmentTimeout_ != apduSegmentTimeout)
                {
                    apduSegmentTimeout = apduSegmentTimeout_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.apdu_timeout);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
                apduTimeout_ = ((LannonexUnsigned)propertyValue).Value;
                if (apduTimeout_ != apduTimeout)
                {
                    apduTimeout = apduTimeout_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.number_of_apdu_retries);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
                numberOfApduRetries_ = ((LannonexUnsigned)propertyValue).Value;
                if (numberOfApduRetries_ != numberOfApduRetries)
                {
                    numberOfApduRetries = numberOfApduRetries_;
                    result = true;
                }
            }

            // The timestamp is accepted only with the TimeStamp data type and is stored as its
            // display string.
            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.last_restore_time);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.TimeStamp)
            {
                lastRestoreTime_ = ((LannonexTimestamp)propertyValue).FormatDisplayString();
                if (lastRestoreTime_ != lastRestoreTime)
                {
                    lastRestoreTime = lastRestoreTime_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.backup_failure_timeout);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
            {
                backupFailureTimeout_ = ((LannonexUnsigned)propertyValue).Value;
                if (backupFailureTimeout_ != backupFailureTimeout)
                {
                    backupFailureTimeout = backupFailureTimeout_;
                    result = true;
                }
            }

            // Local date and local time come from separate properties with their own data types.
            // Either one may update without the other.
            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.local_date);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Date)
            {
                localDate_ = ((LannonexDate)propertyValue).FormatDisplayString();
                if (localDate_ != localDate)
                {
                    localDate = localDate_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.local_time);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Time)
            {
                localTime_ = ((LannonexTime)propertyValue).FormatDisplayString();
                if (localTime_ != localTime)
                {
                    localTime = localTime_;
                    result = true;
                }
            }

            // UTC offset needs the signed Integer data type and is compared with the nullable int
            // field.
            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.utc_offset);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Integer)
            {
                utcOffset_ = ((LannonexInteger)propertyValue).Value;
                if (utcOffset_ != utcOffset)
                {
                    utcOffset = utcOffset_;
                    result = true;
                }
            }

            // Daylight savings status is a Boolean that is stored as display text rather than as
            // bool.
            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.daylight_savings_status);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.Boolean)
            {
                daylightSavingsStatus_ = ((LannonexBoolean)propertyValue).FormatDisplayString();
                if (daylightSavingsStatus_ != daylightSavingsStatus)
                {
                    daylightSavingsStatus = daylightSavingsStatus_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.device_address_binding);
            // Both checks must pass: the basic type has to be Array and the application data type
            // has to be All. The value is then cast to an array of address bindings.
            if (propertyValue != null && propertyValue.BasicType == LannonexType.BasicTypes.Array && propertyValue.AppDataType == LannonexType.BACnetAppDataType.All)
            {
                // Compare LannonexArray<LannonexAddressBinding> with List<LannonexAddressBinding>

                deviceAddressBinding_ = (LannonexArray<LannonexAddressBinding>)propertyValue;
                // The items are copied into a list so SequenceEqual can compare them in order with
                // the stored items. Element equality is whatever LannonexAddressBinding defines. The
                // same bindings in a different order count as a change.
                int count = deviceAddressBinding_.Count;
                var addressBindings = new List<LannonexAddressBinding>();
                // Copies exactly Count items, starting from index 0.
                for (int ix = 0; ix < count; ix++)
                    addressBindings.Add(deviceAddressBinding_.Items[ix]);

                // With no stored array, any read array counts as a change, even an empty one.
                // Otherwise the items are compared one by one in order.
                if (deviceAddressBinding == null || !addressBindings.SequenceEqual(deviceAddressBinding.Items))
                {
                    // Stores the read array object itself, not the temporary list built for the
                    // comparison.
                    deviceAddressBinding = deviceAddressBinding_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.serial_number);
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
            {
                serialNumber_ = ((LannonexCharString)propertyValue).Value;
                if (serialNumber_ != serialNumber)
                {
                    serialNumber = serialNumber_;
                    result = true;
                }
            }

            propertyValue = findPropertyValue(propertyList, BACnetPropertyID.uuid);
            // Only OctetString values are turned into a UUID; other data types leave the stored
            // text unchanged.
            if (propertyValue != null && propertyValue.AppDataType == LannonexType.BACnetAppDataType.OctetString)
            {
                // Starts empty so that bytes the Guid constructor rejects still give a defined
                // result. Such bytes store "" and count as a change if the stored text was
                // anything else.
                uuid_ = "";
                try
                {
                    // System.Guid(byte[]) needs exactly 16 bytes and throws otherwise. It reads
                    // the first three groups little-endian, so the text does not match a straight
                    // hex dump of the octets.
                    var tmpUuid = new System.Guid(((LannonexOctetString)propertyValue).OctetString);
                    uuid_ = tmpUuid.ToString();
                }
                catch (System.Exception) { }
                if (uuid_ != uuid)
                {
                    uuid = uuid_;
                    result = true;
                }
            }

            // The update event is raised once per call at most, after every property has been
            // processed, so listeners see a fully updated object.
            if (result)
                SetUpdateEvent();

            return result;
        }
    }
}
