/*
 * Turns property values already read from a BACnet object into display strings, nullable numbers,
 * lists and typed arrays for the object wizard. A static table maps each object type to groups of
 * property ids; the index helpers walk those groups as one flat sequence, so a single row number
 * can name both a property and the group it belongs to. BACnetDeviceObject reads device properties
 * and checks the mode before each read. BACnetProcessObject reads properties of other object types
 * and checks the object type where a property applies to only some of them. Every getter gets its
 * raw value from GetPropertyValue, handles a null result, and checks the data type before casting,
 * except for a few numeric getters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Lannonex.Data;
using Lannonex.Data.Schedule;
using BACnet.Types;
using TenTec.Windows.iGridLib;

namespace BACnet.UI
{
    public partial class BACnetObjectWizardForm : Form
    {
        public abstract partial class BACnetObject
        {
            /// <summary>
            /// Returns the grouped property ids registered for objType. For a registered type the
            /// list stored in the dictionary is returned by reference, so a caller that changes it
            /// changes the shared table for every later call. Any other type gets a newly built
            /// list of two single-item groups, object name then description, so the flat count for
            /// it is 2.
            /// </summary>
            public static List<List<BACnetPropertyID>> GetPropertyIds(BACnetObjectType objType)
            {
                if (objTypePropertyIdDictionary.ContainsKey(objType) == true)
                {
                    List<List<BACnetPropertyID>> propertyIdLists = objTypePropertyIdDictionary[objType];
                    return propertyIdLists;
                }
                else
                {
                    // default case -- get basic object information
                    List<List<BACnetPropertyID>> propertyIdLists = new List<List<BACnetPropertyID>>();
                    propertyIdLists.Add(new List<BACnetPropertyID>() { BACnetPropertyID.BACNET_PROPERTY_ID_OBJECT_NAME });
                    propertyIdLists.Add(new List<BACnetPropertyID>() { BACnetPropertyID.BACNET_PROPERTY_ID_DESCRIPTION });
                    return propertyIdLists;
                }
            }

            /// <summary>
            /// Maps a flat index across all groups to one property id by keeping a running start
            /// offset. Example with groups [A,B],[C],[D,E,F]: for index 3, the first group fails
            /// 0+2&gt;3 and the offset becomes 2; the second fails 2+1&gt;3 and the offset becomes
            /// 3; the third passes 3+3&gt;3 and returns list[3-3], which is D. An empty group never
            /// passes the test, so it is skipped. An index at or past the total count ends the loop
            /// and throws.
            /// </summary>
            public static BACnetPropertyID GetPropertyId(BACnetObjectType objType, int propertyIdIndex)
            {
                List<List<BACnetPropertyID>> propertyIdLists = GetPropertyIds(objType);
                int index = 0;
                foreach (List<BACnetPropertyID> list in propertyIdLists)
                {
                    // The strict greater-than test makes the valid range of a group
                    // offset..offset+Count-1. A negative index passes on the first non-empty
                    // group, and list[negative] then throws from the List indexer.
                    if ((index + list.Count) > propertyIdIndex)
                        return list[propertyIdIndex - index];
                    index += list.Count;
                }
                throw new ArgumentOutOfRangeException("propertyIdIndex", "BACnet.UI -> BACnetObject -> GetPropertyId()");
            }

            /// <summary>
            /// Uses the same offset walk as GetPropertyId but returns the whole group that holds
            /// the flat index, not one id. With groups [A,B],[C], index 1 returns [A,B], so rows 0
            /// and 1 resolve to the same group.
            /// </summary>
            public static List<BACnetPropertyID> GetPropertyIdList(BACnetObjectType objType, int propertyIdIndex)
            {
                List<List<BACnetPropertyID>> propertyIdLists = GetPropertyIds(objType);
                int index = 0;
                foreach (List<BACnetPropertyID> list in propertyIdLists)
                {
                    if ((index + list.Count) > propertyIdIndex)
                        return list;
                    index += list.Count;
                }
                throw new ArgumentOutOfRangeException("propertyIdIndex", "BACnet.UI -> BACnetObject -> GetPropertyIdList()");
            }

            /// <summary>
            /// Adds up the sizes of all groups, which gives the number of flat indexes that
            /// GetPropertyId and GetPropertyIdList accept (0 to count-1). Groups [A,B],[C],[D,E,F]
            /// give 6, and the default case for an unregistered type gives 2.
            /// </summary>
            public static int GetPropertyIdCount(BACnetObjectType objType)
            {
                int count = 0;
                List<List<BACnetPropertyID>> propertyIdLists = GetPropertyIds(objType);
                foreach (List<BACnetPropertyID> list in propertyIdLists)
                {
                    count += list.Count;
                }
                return count;
            }

            /// <summary>
            /// Static table shared by every BACnetObject instance and every wizard form, keyed by
            /// object type. It starts empty here. A type with no entry falls back to the
            /// name-and-description default in GetPropertyIds.
            /// </summary>
            protected static Dictionary<BACnetObjectType, List<List<BACnetPropertyID>>> objTypePropertyIdDictionary
                = new Dictionary<BACnetObjectType, List<List<BACnetPropertyID>>>();
        }

        /// <summary>
        /// Device object getters are gated by mode: only Vendor_Identifier and Protocol_Revision
        /// can be read in Import mode, every other getter needs ImportAll and throws
        /// InvalidOperationException otherwise.
        /// </summary>
        public class BACnetDeviceObject : BACnetObject
        {
            public BACnetDeviceObject(LannonexObjectIdentifier lannonexObjectIdentifier, Mode mode)
                : base(lannonexObjectIdentifier, mode)
            { }

            /// <summary>
            /// Character-string getters in this class return an empty string, never null, when the
            /// property is missing or holds another data type, so callers can show the result
            /// directly.
            /// </summary>
            public string GetVendorName()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexVendorName = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_VENDOR_NAME);
                    if ((lannonexVendorName == null) || (lannonexVendorName.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                        return "";
                    return ((LannonexCharString)lannonexVendorName).Value;
                }
                throw new InvalidOperationException();
            }

            public uint? GetVendorIdentifier()
            {
                // Import mode is accepted here as well as ImportAll, unlike most other device
                // getters.
                if ((mode == Mode.Import) || (mode == Mode.ImportAll))
                {
                    // The value is cast straight to LannonexUnsigned without an AppDataType check,
                    // so a stored value of any other type throws InvalidCastException from the
                    // cast. A missing property returns null.
                    LannonexType lannonexVendorIdentifier = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_VENDOR_IDENTIFIER);
                    if (lannonexVendorIdentifier == null)
                        return null;
                    LannonexUnsigned unsignedVendorIdentifier = (LannonexUnsigned)lannonexVendorIdentifier;
                    return unsignedVendorIdentifier.Value;
                }
                throw new InvalidOperationException();
            }

            public string GetModelName()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexModelName = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_MODEL_NAME);
                    if ((lannonexModelName == null) || (lannonexModelName.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                        return "";
                    return ((LannonexCharString)lannonexModelName).Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Like the vendor identifier, this getter accepts both Import and ImportAll, so a
            /// device read in the narrower mode still reports its protocol revision.
            /// </summary>
            public uint? GetProtocolRevision()
            {
                // Any other mode skips the block and reaches the throw below.
                if ((mode == Mode.Import) || (mode == Mode.ImportAll))
                {
                    LannonexType lannonexProtocolRevision = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_PROTOCOL_REVISION);
                    if (lannonexProtocolRevision == null)
                        return null;
                    LannonexUnsigned unsignedProtocolRevision = (LannonexUnsigned)lannonexProtocolRevision;
                    return unsignedProtocolRevision.Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Needs ImportAll even though the protocol revision next to it is allowed in Import
            /// mode. Calling it in Import mode throws InvalidOperationException.
            /// </summary>
            public uint? GetProtocolVersion()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexProtocolVersion = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_PROTOCOL_VERSION);
                    // The numeric getters return null, not an empty string, for a missing
                    // property, so a caller can tell an absent property apart from a value of 0.
                    if (lannonexProtocolVersion == null)
                        return null;
                    LannonexUnsigned unsignedProtocolVersion = (LannonexUnsigned)lannonexProtocolVersion;
                    return unsignedProtocolVersion.Value;
                }
                throw new InvalidOperationException();
            }

            public string GetFirmwareRevision()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexFirmwareRevision = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_FIRMWARE_REVISION);
                    if ((lannonexFirmwareRevision == null) || (lannonexFirmwareRevision.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                        return "";
                    return ((LannonexCharString)lannonexFirmwareRevision).Value;
                }
                throw new InvalidOperationException();
            }

            public string GetAppSoftwareVersion()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexApplicationSoftwareVersion = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_APPLICATION_SOFTWARE_VERSION);
                    if ((lannonexApplicationSoftwareVersion == null) || (lannonexApplicationSoftwareVersion.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                        return "";
                    return ((LannonexCharString)lannonexApplicationSoftwareVersion).Value;
                }
                throw new InvalidOperationException();
            }

            public string GetLocation()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexLocation = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_LOCATION);
                    if ((lannonexLocation == null) || (lannonexLocation.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                        return "";
                    return ((LannonexCharString)lannonexLocation).Value;
                }
                throw new InvalidOperationException();
            }

            public string GetProfileName()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexProfileName = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_PROFILE_NAME);
                    if ((lannonexProfileName == null) || (lannonexProfileName.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                        return "";
                    return ((LannonexCharString)lannonexProfileName).Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Accepts only an enumerated value and returns its FormatDisplayString text instead of
            /// the raw number.
            /// </summary>
            public string GetSystemStatus()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexSystemStatus = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_SYSTEM_STATUS);
                    if ((lannonexSystemStatus == null) || (lannonexSystemStatus.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_ENUMERATED))
                        return "";
                    return lannonexSystemStatus.FormatDisplayString();
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// The value must be a LannonexUnsigned for the cast to succeed. No AppDataType check
            /// is made before it, unlike the string getters.
            /// </summary>
            public uint? GetMaxApduLengthAccepted()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexMaxApduLengthAccepted = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_MAX_APDU_LENGTH_ACCEPTED);
                    if (lannonexMaxApduLengthAccepted == null)
                        return null;
                    LannonexUnsigned unsignedMaxApduLengthAccepted = (LannonexUnsigned)lannonexMaxApduLengthAccepted;
                    return unsignedMaxApduLengthAccepted.Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Like GetSystemStatus, this accepts only an enumerated value and returns its display
            /// text. Any other type gives an empty string.
            /// </summary>
            public string GetSegmentationSupported()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexSegmentationSupported = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_SEGMENTATION_SUPPORTED);
                    if ((lannonexSegmentationSupported == null) || (lannonexSegmentationSupported.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_ENUMERATED))
                        return "";
                    return lannonexSegmentationSupported.FormatDisplayString();
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Null when the property is missing. A present value must be a LannonexUnsigned for
            /// the cast to succeed.
            /// </summary>
            public uint? GetMaxSegmentsAccepted()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexMaxSegmentsAccepted = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_MAX_SEGMENTS_ACCEPTED);
                    if (lannonexMaxSegmentsAccepted == null)
                        return null;
                    LannonexUnsigned unsignedMaxSegmentsAccepted = (LannonexUnsigned)lannonexMaxSegmentsAccepted;
                    return unsignedMaxSegmentsAccepted.Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Same pattern as the other unsigned getters: the mode check, then null for a missing
            /// property, then a cast to LannonexUnsigned with no type check.
            /// </summary>
            public uint? GetApduSegmentTimeout()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexApduSegmentTimeout = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_APDU_SEGMENT_TIMEOUT);
                    if (lannonexApduSegmentTimeout == null)
                        return null;
                    LannonexUnsigned unsignedApduSegmentTimeout = (LannonexUnsigned)lannonexApduSegmentTimeout;
                    return unsignedApduSegmentTimeout.Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Returns the unsigned value of the APDU timeout, or null when the device did not
            /// report it.
            /// </summary>
            public uint? GetApduTimeout()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexApduTimeout = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_APDU_TIMEOUT);
                    if (lannonexApduTimeout == null)
                        return null;
                    LannonexUnsigned unsignedApduTimeout = (LannonexUnsigned)lannonexApduTimeout;
                    return unsignedApduTimeout.Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Returns the retry count as an unsigned value, or null when it is missing.
            /// </summary>
            public uint? GetNumberOfApduRetries()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexNumberOfApduRetries = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_NUMBER_OF_APDU_RETRIES);
                    if (lannonexNumberOfApduRetries == null)
                        return null;
                    LannonexUnsigned unsignedNumberOfApduRetries = (LannonexUnsigned)lannonexNumberOfApduRetries;
                    return unsignedNumberOfApduRetries.Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Returns the unsigned value, or null when it is missing. Needs ImportAll like the
            /// other timing getters.
            /// </summary>
            public uint? GetBackupFailureTimeout()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexBackupFailureTimeout = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_BACKUP_FAILURE_TIMEOUT);
                    if (lannonexBackupFailureTimeout == null)
                        return null;
                    LannonexUnsigned unsignedBackupFailureTimeout = (LannonexUnsigned)lannonexBackupFailureTimeout;
                    return unsignedBackupFailureTimeout.Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Returns a signed int? through LannonexInteger, so a negative offset keeps its sign.
            /// The cast assumes the stored value is a LannonexInteger.
            /// </summary>
            public int? GetUtcOffset()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexUtcOffset = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_UTC_OFFSET);
                    if (lannonexUtcOffset == null)
                        return null;
                    LannonexInteger unsignedUtcOffset = (LannonexInteger)lannonexUtcOffset;
                    return unsignedUtcOffset.Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Returns an empty array, not null, when the property is missing or is not an array of
            /// address values, so a caller can iterate over the result without a null check.
            /// </summary>
            public LannonexArray<LannonexAddressBinding> GetDeviceAddressBinding()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexDeviceAddressBinding = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_DEVICE_ADDRESS_BINDING);
                    // Both checks must pass: BasicType must be ARRAY and AppDataType must be
                    // LANNONEX_ADDRESS. A single address that is not in an array gets the empty
                    // result.
                    if ((lannonexDeviceAddressBinding == null) || ((lannonexDeviceAddressBinding.BasicType != LannonexType.BasicTypes.ARRAY) ||
                        (lannonexDeviceAddressBinding.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_ADDRESS)))
                        return new LannonexArray<LannonexAddressBinding>();
                    return (LannonexArray<LannonexAddressBinding>)lannonexDeviceAddressBinding;
                }
                throw new InvalidOperationException();
            }

            public string GetSerialNumber()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexSerialNumber = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_SERIAL_NUMBER);
                    if ((lannonexSerialNumber == null) || (lannonexSerialNumber.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                        return "";
                    return ((LannonexCharString)lannonexSerialNumber).Value;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Accepts only an octet string and formats it as a Guid in the standard hyphenated
            /// form.
            /// </summary>
            public string GetDeviceUuid()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexDeviceUuid = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_DEVICE_UUID);
                    if ((lannonexDeviceUuid == null) || (lannonexDeviceUuid.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_OCTET_STRING))
                        return "";
                    string uuid = "";
                    // Any exception from building the Guid, for example from input that the Guid
                    // constructor cannot convert, is caught. uuid then stays empty, so an unusable
                    // value gives "" instead of stopping the import.
                    try
                    {
                        Guid guid = new Guid(((LannonexOctetString)lannonexDeviceUuid).OctetString);
                        uuid = guid.ToString();
                    }
                    catch (Exception) {}
                    return uuid;
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// The three date/time getters and the daylight-savings getter format any data type
            /// with its own FormatDisplayString. Only a missing property gives an empty string,
            /// because no AppDataType is checked.
            /// </summary>
            public string GetLastRestoreTime()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexLastRestoreTime = GetPropertyValue(BACnetPropertyID.LAST_RESTORE_TIME);
                    return (lannonexLastRestoreTime == null) ? "" : lannonexLastRestoreTime.FormatDisplayString();
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Formats the device's local date for display, or returns "" when it is missing.
            /// </summary>
            public string GetLocalDate()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexLocalDate = GetPropertyValue(BACnetPropertyID.LOCAL_DATE);
                    return (lannonexLocalDate == null) ? "" : lannonexLocalDate.FormatDisplayString();
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Formats the device's local time for display, or returns "" when it is missing.
            /// </summary>
            public string GetLocalTime()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexLocalTime = GetPropertyValue(BACnetPropertyID.LOCAL_TIME);
                    return (lannonexLocalTime == null) ? "" : lannonexLocalTime.FormatDisplayString();
                }
                throw new InvalidOperationException();
            }

            /// <summary>
            /// Formats the daylight-savings status whatever its data type, or returns "" when it is
            /// missing.
            /// </summary>
            public string GetDaylightSavingsStatus()
            {
                if (mode == Mode.ImportAll)
                {
                    LannonexType lannonexDaylightSavingsStatus = GetPropertyValue(BACnetPropertyID.DAYLIGHT_SAVINGS_STATUS);
                    return (lannonexDaylightSavingsStatus == null) ? "" : lannonexDaylightSavingsStatus.FormatDisplayString();
                }
                throw new InvalidOperationException();
            }
        }

        public partial class BACnetProcessObject : BACnetObject
        {
            /// <summary>
            /// Unlike the device getters, the getters of this class do not check the mode. They
            /// read whatever GetPropertyValue returns for the property.
            /// </summary>
            public BACnetProcessObject(LannonexObjectIdentifier lannonexObjectIdentifier, Mode mode)
                : base(lannonexObjectIdentifier, mode)
            { }


            /// <summary>
            /// The EDE default of the present value: the Relinquish_Default that was read, or an
            /// empty string when the object has none.
            /// </summary>
            public string GetPresentValueDefault()
            {
                // Uses ToString rather than FormatDisplayString, and accepts any data type for
                // Relinquish_Default.
                LannonexType lannonexRelinquishDefault = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_RELINQUISH_DEFAULT);
                if (lannonexRelinquishDefault == null)
                    return "";
                return lannonexRelinquishDefault.ToString();
            }

            /// <summary>
            /// Accepts only a REAL value. An unsigned or integer minimum gives an empty string, not
            /// its text.
            /// </summary>
            public string GetMinPresentValue()
            {
                LannonexType lannonexMinimumValue = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_MIN_PRES_VALUE);
                if ((lannonexMinimumValue == null) || (lannonexMinimumValue.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_REAL))
                    return "";
                return lannonexMinimumValue.ToString();
            }

            /// <summary>
            /// Same REAL-only rule as GetMinPresentValue. Any other type gives "".
            /// </summary>
            public string GetMaxPresentValue()
            {
                LannonexType lannonexMaximumValue = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_MAX_PRES_VALUE);
                if ((lannonexMaximumValue == null) || (lannonexMaximumValue.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_REAL))
                    return "";
                return lannonexMaximumValue.ToString();
            }

            /// <summary>
            /// Any data type is turned into text with ToString. Only a missing property gives "".
            /// </summary>
            public string GetResolution()
            {
                LannonexType lannonexResolution = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_RESOLUTION);
                if (lannonexResolution == null)
                    return "";
                return lannonexResolution.ToString();
            }

            /// <summary>
            /// Text form of High_Limit for any data type. For a numeric value use
            /// GetHighLimitDouble.
            /// </summary>
            public string GetHighLimit()
            {
                LannonexType lannonexHighLimit = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_HIGH_LIMIT);
                if (lannonexHighLimit == null)
                    return "";
                return lannonexHighLimit.ToString();
            }

            /// <summary>
            /// Converts the four numeric encodings to double so that limits stored as real,
            /// unsigned, signed or double can be compared directly. For example an unsigned 100
            /// gives 100.0. Any other data type falls out of the switch and gives null, the same as
            /// a missing property.
            /// </summary>
            public double? GetHighLimitDouble()
            {
                LannonexType lannonexHighLimit = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_HIGH_LIMIT);
                if (lannonexHighLimit == null)
                    return null;
                switch (lannonexHighLimit.AppDataType)
                {
                case LannonexType.BACnetAppDataType.LANNONEX_REAL:
                    return ((LannonexReal)lannonexHighLimit).Value;
                case LannonexType.BACnetAppDataType.LANNONEX_UNSIGNED:
                    return (double)((LannonexUnsigned)lannonexHighLimit).Value;
                case LannonexType.BACnetAppDataType.LANNONEX_SIGNED:
                    return (double)((LannonexInteger)lannonexHighLimit).Value;
                case LannonexType.BACnetAppDataType.LANNONEX_DOUBLE:
                    return ((LannonexDouble)lannonexHighLimit).Value;
                }
                return null;
            }


            /// <summary>
            /// Text form of Low_Limit for any data type, mirroring GetHighLimit.
            /// </summary>
            public string GetLowLimit()
            {
                LannonexType lannonexLowLimit = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_LOW_LIMIT);
                if (lannonexLowLimit == null)
                    return "";
                return lannonexLowLimit.ToString();
            }

            /// <summary>
            /// Same conversion as GetHighLimitDouble applied to Low_Limit. A signed -5 gives -5.0,
            /// and an unsupported type gives null.
            /// </summary>
            public double? GetLowLimitDouble()
            {
                LannonexType lannonexLowLimit = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_LOW_LIMIT);
                if (lannonexLowLimit == null)
                    return null;
                switch (lannonexLowLimit.AppDataType)
                {
                case LannonexType.BACnetAppDataType.LANNONEX_REAL:
                    return ((LannonexReal)lannonexLowLimit).Value;
                case LannonexType.BACnetAppDataType.LANNONEX_UNSIGNED:
                    return (double)((LannonexUnsigned)lannonexLowLimit).Value;
                case LannonexType.BACnetAppDataType.LANNONEX_SIGNED:
                    return (double)((LannonexInteger)lannonexLowLimit).Value;
                case LannonexType.BACnetAppDataType.LANNONEX_DOUBLE:
                    return ((LannonexDouble)lannonexLowLimit).Value;
                }
                return null;
            }

            /// <summary>
            /// Returns null, not an empty value, when Limit_Enable is missing or is not a bit
            /// string. A bit-string value is cast to the limit-enable interface for its bits.
            /// </summary>
            public ILannonexLimitEnableBits GetLimitEnable()
            {
                LannonexType lannonexLimitEnable = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_LIMIT_ENABLE);
                if ((lannonexLimitEnable == null) || (lannonexLimitEnable.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_BIT_STRING))
                    return null;
                return (ILannonexLimitEnableBits)lannonexLimitEnable;
            }

            /// <summary>
            /// get the UnitCode only
            /// </summary>
            public BACnetEngineeringUnits? GetUnitCode()
            {
                LannonexType lannonexUnitCode = null;
                // Loop objects keep their units in Output_Units. Every other type is read from
                // Units.
                if (objType == BACnetObjectType.OBJECT_LOOP)
                    lannonexUnitCode = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_OUTPUT_UNITS);
                else
                    lannonexUnitCode = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_UNITS);
                if ((lannonexUnitCode == null) || (lannonexUnitCode.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_ENUMERATED))
                    return null;
                // The enumerated value is read as BACnetUnits and then cast to
                // BACnetEngineeringUnits. A cast between enum types keeps the underlying number,
                // so both enums must number units the same way.
                return (BACnetEngineeringUnits)((LannonexEnumerated)lannonexUnitCode).GetEnumValue<BACnetUnits>();
            }

            /// <summary>
            /// return the UnitCode and the Description Text
            /// </summary>
            public BACnetEngineeringUnits? GetUnitCodeAndText(ref string text)
            {
                // text is cleared first, so a caller that gets null back also gets an empty string
                // and not a value left over from an earlier call.
                text = "";
                LannonexType lannonexUnitCode = null;
                if (objType == BACnetObjectType.OBJECT_LOOP)
                    lannonexUnitCode = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_OUTPUT_UNITS);
                else
                    lannonexUnitCode = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_UNITS);
                if ((lannonexUnitCode == null) || (lannonexUnitCode.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_ENUMERATED))
                    return null;
                // The display text comes from the same enumerated value as the returned code, so
                // the two always describe the same unit.
                text = lannonexUnitCode.FormatDisplayString();
                return (BACnetEngineeringUnits)((LannonexEnumerated)lannonexUnitCode).GetEnumValue<BACnetUnits>();
            }

            public string GetSupportsCOV()
            {
                return "";
            }

            /// <summary>
            /// Checks only that Relinquish_Default is present; its data type does not matter.
            /// IsCommandable uses this as its second test.
            /// </summary>
            private bool hasRelinquishDefault()
            {
                LannonexType lannonexRelinquishDefault = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_RELINQUISH_DEFAULT);
                if (lannonexRelinquishDefault != null)
                    return true;
                return false;
            }

            /// <summary>
            /// Builds the state labels for the object. Types other than binary and multi-state
            /// objects get an empty list.
            /// </summary>
            public List<string> GetStateText()
            {
                List<string> list = new List<string>();
                switch (objType)
                {
                case BACnetObjectType.OBJECT_BINARY_INPUT:
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                {
                    // For binary objects the list holds two entries: the Inactive_Text value
                    // first, then the Active_Text value. A missing or non-string property leaves
                    // its entry as "".
                    string active = "";
                    string inactive = "";
                    LannonexType lannonex = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_INACTIVE_TEXT);
                    if ((lannonex != null) && (lannonex.AppDataType == LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                        active = ((LannonexCharString)lannonex).Value;
                    lannonex = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_ACTIVE_TEXT);
                    if ((lannonex != null) && (lannonex.AppDataType == LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                        inactive = ((LannonexCharString)lannonex).Value;
                    // Both entries are added if at least one is not blank. For example
                    // Inactive_Text "Off" with no Active_Text gives ["Off", ""]. If both are blank
                    // the list stays empty.
                    if (String.IsNullOrWhiteSpace(active) == false ||
                        String.IsNullOrWhiteSpace(inactive) == false)
                    {
                        list.Add(active);
                        list.Add(inactive);
                    }
                    break;
                }
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                {
                    LannonexType lannonex = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_STATE_TEXT);
                    // For multi-state objects, State_Text must be an array of character strings.
                    // Its items are copied in array order, so list index 0 holds the first state's
                    // text.
                    if ((lannonex != null) && (lannonex.AppDataType == LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING) &&
                        (lannonex.BasicType == LannonexType.BasicTypes.ARRAY))
                    {
                        LannonexArray<LannonexCharString> arrayStateText = (LannonexArray<LannonexCharString>)lannonex;
                        foreach (LannonexCharString cs in arrayStateText.Items)
                        {
                            list.Add(cs.Value);
                        }
                    }
                    break;
                }
                }
                return list;
            }

            /// <summary>
            /// Returns null when Number_Of_States is missing or is not an unsigned value. Unlike
            /// the unsigned device getters, it checks the type before the cast.
            /// </summary>
            public uint? GetNumberOfStates()
            {
                uint? nullableUint;
                nullableUint = null;
                LannonexType lannonexNumberOfStates = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_NUMBER_OF_STATES);
                if ((lannonexNumberOfStates != null) && (lannonexNumberOfStates.AppDataType == LannonexType.BACnetAppDataType.LANNONEX_UNSIGNED))
                    nullableUint = ((LannonexUnsigned)lannonexNumberOfStates).Value;
                return nullableUint;
            }

            /// <summary>
            /// Only Command objects read Action_Text, and only an array of character strings is
            /// copied in order. Every other case gives an empty list.
            /// </summary>
            public List<string> GetActionText()
            {
                List<string> list = new List<string>();
                switch (objType)
                {
                case BACnetObjectType.OBJECT_COMMAND:
                {
                    LannonexType lannonex = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_ACTION_TEXT);
                    if ((lannonex != null) && (lannonex.AppDataType == LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING) &&
                        (lannonex.BasicType == LannonexType.BasicTypes.ARRAY))
                    {
                        LannonexArray<LannonexCharString> arrayActiontext = (LannonexArray<LannonexCharString>)lannonex;
                        foreach (LannonexCharString cs in arrayActiontext.Items)
                        {
                            list.Add(cs.Value);
                        }
                    }
                    break;
                }
                }
                return list;
            }

            /// <summary>
            /// For Calendar objects, return Calendar's Date_List
            /// </summary>
            public LannonexArray<LannonexCalendarEntry> GetCalendarDateList()
            {
                LannonexArray<LannonexCalendarEntry> calendarEntries = new LannonexArray<LannonexCalendarEntry>();
                if (objType != BACnetObjectType.OBJECT_CALENDAR)
                    return calendarEntries; // return empty array
                LannonexType lannonexDateList = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_DATE_LIST);
                if ((lannonexDateList != null) && (lannonexDateList.IsArray)
                    && (lannonexDateList.AppDataType == LannonexType.BACnetAppDataType.LANNONEX_CALENDAR_ENTRY))
                    calendarEntries = (LannonexArray<LannonexCalendarEntry>)lannonexDateList;
                return calendarEntries;
            }

            /// <summary>
            /// For Structured View objects, return Subordinate List
            /// </summary>
            public LannonexArray<LannonexDevObjReference> GetSubordinateList()
            {
                LannonexArray<LannonexDevObjReference> subordinateList = new LannonexArray<LannonexDevObjReference>();
                // Only Structured View objects have a Subordinate_List. Any other type gets the
                // empty array created above.
                if (objType != BACnetObjectType.OBJECT_STRUCTURED_VIEW)
                    return subordinateList; // return empty array
                LannonexType lannonexDateList = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_SUBORDINATE_LIST);
                // The array must hold device-object references. A value that does not match leaves
                // the empty array in place.
                if ((lannonexDateList != null) && (lannonexDateList.IsArray)
                    && (lannonexDateList.AppDataType == LannonexType.BACnetAppDataType.LANNONEX_DEVICE_OBJECT_REFERENCE))
                    subordinateList = (LannonexArray<LannonexDevObjReference>)lannonexDateList;
                return subordinateList;
            }

            /// <summary>
            /// For Structured View objects, return Subordinate Annotations
            /// </summary>
            public LannonexArray<LannonexCharString> GetSubordinateAnnotations()
            {
                // Like GetSubordinateList, this returns an empty array for other object types or
                // for a value that is not an array of character strings.
                LannonexArray<LannonexCharString> subordinateAnnotationList = new LannonexArray<LannonexCharString>();
                if (objType != BACnetObjectType.OBJECT_STRUCTURED_VIEW)
                    return subordinateAnnotationList; // return empty array
                LannonexType lannonexDateList = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_SUBORDINATE_ANNOTATIONS);
                if ((lannonexDateList != null) && (lannonexDateList.IsArray)
                    && (lannonexDateList.AppDataType == LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                    subordinateAnnotationList = (LannonexArray<LannonexCharString>)lannonexDateList;
                return subordinateAnnotationList;
            }

            /// <summary>
            /// For Structured View objects, return Node_Type
            /// </summary>
            public BACnetNodeType? GetNodeType()
            {
                // Returns null for types other than Structured View and for a missing Node_Type.
                if (objType != BACnetObjectType.OBJECT_STRUCTURED_VIEW)
                    return null;
                LannonexType lannonexNodeType = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_NODE_TYPE);
                if (lannonexNodeType == null)
                    return null;
                else if (lannonexNodeType.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_ENUMERATED)
                {
                    // A non-enumerated value is reported only through Debug.WriteLine, which runs
                    // in debug builds, and is returned as null like a missing value.
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }
                return ((LannonexEnumerated)lannonexNodeType).GetEnumValue<BACnetNodeType>();
            }

            /// <summary>
            /// For Structured View objects, return Node_Subtype
            /// </summary>
            public String GetNodeSubtype()
            {
                // Returns null, not an empty string, both for other object types and for a missing
                // or non-string Node_Subtype.
                if (objType != BACnetObjectType.OBJECT_STRUCTURED_VIEW)
                    return null;
                LannonexType lannonexNodeSubtype = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_NODE_SUBTYPE);
                if ((lannonexNodeSubtype == null) || (lannonexNodeSubtype.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_CHARACTER_STRING))
                    return null;
                return ((LannonexCharString)lannonexNodeSubtype).Value;
            }

            public BACnetPolarity? GetPolarity()
            {
                // Null for a missing Polarity. A non-enumerated value is logged to debug output
                // and also returns null.
                LannonexType lannonexPolarity = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_POLARITY);
                if (lannonexPolarity == null)
                    return null;
                else if (lannonexPolarity.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_ENUMERATED)
                {
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }
                return ((LannonexEnumerated)lannonexPolarity).GetEnumValue<BACnetPolarity>();
            }

            // Notification class
            public BACnetNotifyType? GetNotifyType()
            {
                // Reads the enumerated notify type, with the same null results and debug message
                // as GetPolarity.
                LannonexType lannonexNotifyType = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_NOTIFY_TYPE);
                if (lannonexNotifyType == null)
                    return null;
                else if (lannonexNotifyType.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_ENUMERATED)
                {
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }
                return ((LannonexEnumerated)lannonexNotifyType).GetEnumValue<BACnetNotifyType>();
            }

            public bool IsCommandable()
            {
                // An object counts as commandable only if its type is one of the output or value
                // types listed here and it also reports a Relinquish_Default. For example, an
                // Analog Output without Relinquish_Default gives false. Input types and any other
                // unlisted type always give false.
                switch (objType)
                {
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                case BACnetObjectType.OBJECT_DATE_VALUE:
                case BACnetObjectType.OBJECT_DATETIME_VALUE:
                case BACnetObjectType.OBJECT_INTEGER_VALUE:
                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                case BACnetObjectType.OBJECT_TIME_VALUE:
                    if (hasRelinquishDefault() == false)
                        return false;
                    return true;
                }
                return false;
            }

            public uint? GetElapsedActiveTime()
            {
                // Null when the property is missing. A present value is cast to LannonexUnsigned
                // with no AppDataType check.
                LannonexType lannonexType = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_ELAPSED_ACTIVE_TIME);
                if (lannonexType == null)
                    return null;
                LannonexUnsigned unsignedType = (LannonexUnsigned)lannonexType;
                return unsignedType.Value;
            }

            public LannonexArray<LannonexDevObjPropReference> GetScheduleDevObjPropReferencesList()
            {
                // Unlike the calendar and structured-view getters, this returns null, not an empty
                // array, both when the property is missing and when it is not an array of
                // device-object-property references.
                LannonexType lannonexType = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_LIST_OF_OBJECT_PROPERTY_REFERENCES);
                if (lannonexType == null)
                    return null;
                else if ((lannonexType == null) || (lannonexType.IsArray != true) ||
                    (lannonexType.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_DEVICE_OBJECT_PROPERTY_REFERENCE))
                {
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }
                LannonexArray<LannonexDevObjPropReference> arrayType = (LannonexArray<LannonexDevObjPropReference>)lannonexType;
                return arrayType;
            }

            public LannonexDevObjPropReference GetTrendDevObjPropReference()
            {
                // Returns the single device-object-property reference that the log records. A
                // missing value or a value of another type gives null, and another type also
                // writes a debug message.
                LannonexType lannonexType = GetPropertyValue(BACnetPropertyID.BACNET_PROPERTY_ID_LOG_DEVICE_OBJECT_PROPERTY);
                if (lannonexType == null)
                    return null;
                else if (lannonexType.AppDataType != LannonexType.BACnetAppDataType.LANNONEX_DEVICE_OBJECT_PROPERTY_REFERENCE)
                {
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }
                LannonexDevObjPropReference arrayType = (LannonexDevObjPropReference)lannonexType;
                return arrayType;
            }
        }

    }
}
