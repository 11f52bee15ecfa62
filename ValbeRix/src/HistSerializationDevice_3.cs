/*
 * Serializable flat copy of one history device with the same members as HistSerializationDevice_2,
 * except that each object is wrapped in a HistSerializationObject_3. The constructor copies every
 * value from a HistDevice, stores the string type as an int and keeps the object order; bit
 * strings that are not LannonexBitString instances are kept as null.
 */
using System;
using System.Collections.Generic;

using Lannonex.Data;
using BACnet.Types;
using BACnet.Access;

namespace ValbeRix
{
    [Serializable]
    public class HistSerializationDevice_3
    {
        #region // Constructors
        /// <summary>
        /// histDevice and its ObjectList must be non-null, since both are dereferenced; values are
        /// assigned one to one, apart from the casts below.
        /// </summary>
        public HistSerializationDevice_3(HistDevice histDevice)
        {
            this.ObjName = histDevice.ObjName;
            this.Descr = histDevice.Descr;
            this.InstNum = histDevice.InstNum;
            this.NetworkNumber = histDevice.NetworkNumber;
            // The array reference returned by histDevice.MacAddress is stored as it is, not
            // copied.
            this.MacAddress = histDevice.MacAddress;
            this.VendorName = histDevice.VendorName;
            this.VendorIdentifier = histDevice.VendorIdentifier;
            this.ModelName = histDevice.ModelName;
            this.ProtocolRevision = histDevice.ProtocolRevision;
            this.ProtocolVersion = histDevice.ProtocolVersion;
            this.FirmwareRevision = histDevice.FirmwareRevision;
            this.AppSoftwareVersion = histDevice.AppSoftwareVersion;
            this.Location = histDevice.Location;
            this.ProfileName = histDevice.ProfileName;
            // System status and segmentation are kept as text rather than as enumeration values.
            this.SystemStatus = histDevice.SystemStatus;
            this.MaxApduLengthAccepted = histDevice.MaxApduLengthAccepted;
            this.SegmentationSupported = histDevice.SegmentationSupported;
            this.MaxSegmentsAccepted = histDevice.MaxSegmentsAccepted;
            this.ApduSegmentTimeout = histDevice.ApduSegmentTimeout;
            this.ApduTimeout = histDevice.ApduTimeout;
            this.NumberOfApduRetries = histDevice.NumberOfApduRetries;
            this.LastRestoreTime = histDevice.LastRestoreTime;
            this.BackupFailureTimeout = histDevice.BackupFailureTimeout;
            this.LocalDate = histDevice.LocalDate;
            this.LocalTime = histDevice.LocalTime;
            this.UtcOffset = histDevice.UtcOffset;
            this.DaylightSavingsStatus = histDevice.DaylightSavingsStatus;
            // The cast with as gives null when the bit string is not a LannonexBitString, so such
            // values are saved as null.
            this.ServicesBits = histDevice.ServicesBits as LannonexBitString;
            this.ObjTypesSupported = histDevice.ObjTypesSupported as LannonexBitString;
            // The string type is stored as its underlying integer, so the enumeration's numeric
            // values, not its names, end up in the saved data.
            this.StringType = (int)histDevice.StringType;
            // The object list is always a new list, empty when the device has no objects, so it is
            // never null after construction.
            this.ObjectList = new List<HistSerializationObject_3>();
            foreach (var histObject in histDevice.ObjectList)
            {
                HistSerializationObject_3 histSerObject = null;
                histSerObject = new HistSerializationObject_3(histObject);
                this.ObjectList.Add(histSerObject);
            }
        }
        #endregion

        #region // Properties
        public string ObjName { get; set; }
        public string Descr { get; set; }
        public int InstNum { get; set; }
        /// <summary>
        /// Network number is a plain uint, while most numeric properties below are nullable and so
        /// can hold null from the source.
        /// </summary>
        public uint NetworkNumber { get; set; }
        public byte[] MacAddress { get; set; }
        public string VendorName { get; set; }
        public uint? VendorIdentifier { get; set; }
        public string ModelName { get; set; }
        public uint? ProtocolRevision { get; set; }
        public uint? ProtocolVersion { get; set; }
        public string FirmwareRevision { get; set; }
        public string AppSoftwareVersion { get; set; }
        public string Location { get; set; }
        public string ProfileName { get; set; }
        public string SystemStatus { get; set; }
        public uint? MaxApduLengthAccepted { get; set; }
        public string SegmentationSupported { get; set; }
        public uint? MaxSegmentsAccepted { get; set; }
        public uint? ApduSegmentTimeout { get; set; }
        public uint? ApduTimeout { get; set; }
        public uint? NumberOfApduRetries { get; set; }
        public string LastRestoreTime { get; set; }
        public uint? BackupFailureTimeout { get; set; }
        public string LocalDate { get; set; }
        public string LocalTime { get; set; }
        /// <summary>
        /// UtcOffset is the only signed nullable number here.
        /// </summary>
        public int? UtcOffset { get; set; }
        public string DaylightSavingsStatus { get; set; }
        public LannonexBitString ServicesBits { get; set; }
        public LannonexBitString ObjTypesSupported { get; set; }
        /// <summary>
        /// Plain int rather than the enumeration type; see the cast in the constructor.
        /// </summary>
        public int StringType { get; set; }
        public List<HistSerializationObject_3> ObjectList { get; set; }
        #endregion
    }
}
