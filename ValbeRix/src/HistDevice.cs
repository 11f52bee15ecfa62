/*
 * Turns a scanned BACnet device into a plain snapshot whose properties can all be read and set.
 * The converting constructor copies identity, network address, device object properties, supported
 * services and object types, then builds one HistObject for each object in the device's object
 * list. HistData builds its device list through this constructor.
 */
using System.Collections.Generic;
using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
    public class HistDevice
    {
        /// <summary>
        /// Every property stays at its default except StringType. ObjectList stays null, so code
        /// that fills a HistDevice through this constructor must set ObjectList before anything
        /// iterates it.
        /// </summary>
        public HistDevice()
        {
            StringType = BACnetStringType.UnknownOrReadFailed;
        }

        /// <summary>
        /// The bacnetDevice argument, its BACnetDeviceObject, its Address and its BACnetObjectList
        /// must all be non-null, since each is dereferenced without a check.
        /// </summary>
        public HistDevice(BACnetDevice bacnetDevice)
        {
            this.ObjName = bacnetDevice.BACnetDeviceObject.ObjName;
            this.Descr = bacnetDevice.BACnetDeviceObject.Descr;
            this.InstNum = bacnetDevice.BACnetDeviceObject.ObjId.InstNum;
            // Network number and MAC are taken from the device's address rather than its device
            // object, and the MAC is stored as the raw octet bytes instead of the address type.
            this.NetworkNumber = bacnetDevice.Address.NetworkNumber;
            this.MacAddress = bacnetDevice.Address.MacAddress.OctetString;
            this.VendorName = bacnetDevice.BACnetDeviceObject.VendorName;
            this.VendorIdentifier = bacnetDevice.BACnetDeviceObject.VendorIdentifier;
            this.ModelName = bacnetDevice.BACnetDeviceObject.ModelName;
            this.ProtocolRevision = bacnetDevice.BACnetDeviceObject.ProtocolRevision;
            this.ProtocolVersion = bacnetDevice.BACnetDeviceObject.ProtocolVersion;
            this.FirmwareRevision = bacnetDevice.BACnetDeviceObject.FirmwareRevision;
            this.AppSoftwareVersion = bacnetDevice.BACnetDeviceObject.AppSoftwareVersion;
            this.Location = bacnetDevice.BACnetDeviceObject.Location;
            this.ProfileName = bacnetDevice.BACnetDeviceObject.ProfileName;
            this.SystemStatus = bacnetDevice.BACnetDeviceObject.SystemStatus;
            this.MaxApduLengthAccepted = bacnetDevice.BACnetDeviceObject.MaxApduLengthAccepted;
            this.SegmentationSupported = bacnetDevice.BACnetDeviceObject.SegmentationSupported;
            this.MaxSegmentsAccepted = bacnetDevice.BACnetDeviceObject.MaxSegmentsAccepted;
            this.ApduSegmentTimeout = bacnetDevice.BACnetDeviceObject.ApduSegmentTimeout;
            this.ApduTimeout = bacnetDevice.BACnetDeviceObject.ApduTimeout;
            this.NumberOfApduRetries = bacnetDevice.BACnetDeviceObject.NumberOfApduRetries;
            this.LastRestoreTime = bacnetDevice.BACnetDeviceObject.LastRestoreTime;
            this.BackupFailureTimeout = bacnetDevice.BACnetDeviceObject.BackupFailureTimeout;
            this.LocalDate = bacnetDevice.BACnetDeviceObject.LocalDate;
            this.LocalTime = bacnetDevice.BACnetDeviceObject.LocalTime;
            this.UtcOffset = bacnetDevice.BACnetDeviceObject.UtcOffset;
            this.DaylightSavingsStatus = bacnetDevice.BACnetDeviceObject.DaylightSavingsStatus;

            // These three come from the BACnetDevice itself and not from its device object; the
            // first two are kept as the same interface references the device holds.
            this.ServicesBits = bacnetDevice.ServicesBits;
            this.ObjTypesSupported = bacnetDevice.ObjTypesSupported;
            this.StringType = bacnetDevice.StringType;

            this.SerialNumber = bacnetDevice.BACnetDeviceObject.SerialNumber;
            this.Uuid = bacnetDevice.BACnetDeviceObject.Uuid;

            // A fresh list is always built here, so the snapshot never shares the device's own
            // object list.
            this.ObjectList = new List<HistObject>();

            // One HistObject per entry, in the same order; a device-type entry in this list yields
            // a HistObject with only identity, name and description set.
            foreach (BACnetObject bacnetObject in bacnetDevice.BACnetObjectList)
            {
                HistObject histObject = new HistObject(bacnetObject);
                this.ObjectList.Add(histObject);
            }
        }


        public string ObjName { get; set; }
        public string Descr { get; set; }

        public int InstNum { get; set; }
        public uint NetworkNumber { get; set; }
        public byte[] MacAddress { get; set; }

        public string VendorName { get; set; }
        /// <summary>
        /// The nullable numeric properties keep an absent value as null, which stays distinct from
        /// a real zero.
        /// </summary>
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
        public int? UtcOffset { get; set; }
        public string DaylightSavingsStatus { get; set; }

        public ILannonexServicesBits ServicesBits { get; set; }
        public ILannonexObjectTypesSupported ObjTypesSupported { get; set; }
        public BACnetStringType StringType { get; set; }

        public List<HistObject> ObjectList { get; set; }

        public string SerialNumber { get; set; }
        public string Uuid { get; set; }
    }
}
