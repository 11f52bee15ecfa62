/*
 * Serializable snapshot of a HistDevice in data layout 4, which Deserialize reads back in its
 * version 4 case. The constructor copies each device property and wraps every HistObject in a
 * HistSerializationObject_3. BinaryFormatter does not run this constructor when loading; it
 * restores the auto-property backing fields directly. Because those backing field names follow the
 * property names, renaming or retyping a property here stops existing layout 4 files from loading.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using BACnet.Types;

namespace ValbeRix {
	/// <summary>
	/// BinaryFormatter throws SerializationException for a type without this attribute, and the
	/// same holds for each HistSerializationObject_3 and each non-null bit string in the graph.
	/// </summary>
	[Serializable]
	public class HistSerializationDevice_4 {
		public HistSerializationDevice_4(HistDevice histDevice) {
			ObjName = histDevice.ObjName;
			Descr = histDevice.Descr;

			InstNum = histDevice.InstNum;
			NetworkNumber = histDevice.NetworkNumber;
			MacAddress = histDevice.MacAddress;
			VendorName = histDevice.VendorName;
			VendorIdentifier = histDevice.VendorIdentifier;
			ModelName = histDevice.ModelName;
			ProtocolRevision = histDevice.ProtocolRevision;
			ProtocolVersion = histDevice.ProtocolVersion;
			FirmwareRevision = histDevice.FirmwareRevision;
			AppSoftwareVersion = histDevice.AppSoftwareVersion;
			Location = histDevice.Location;
			ProfileName = histDevice.ProfileName;
			SystemStatus = histDevice.SystemStatus;
			MaxApduLengthAccepted = histDevice.MaxApduLengthAccepted;
			SegmentationSupported = histDevice.SegmentationSupported;
			MaxSegmentsAccepted = histDevice.MaxSegmentsAccepted;
			ApduSegmentTimeout = histDevice.ApduSegmentTimeout;
			ApduTimeout = histDevice.ApduTimeout;
			NumberOfApduRetries = histDevice.NumberOfApduRetries;
			LastRestoreTime = histDevice.LastRestoreTime;
			BackupFailureTimeout = histDevice.BackupFailureTimeout;
			LocalDate = histDevice.LocalDate;
			LocalTime = histDevice.LocalTime;
			UtcOffset = histDevice.UtcOffset;
			DaylightSavingsStatus = histDevice.DaylightSavingsStatus;
			// The as cast yields null when the device's bit string is not a LannonexBitString, so
			// only that type is ever stored.
			ServicesBits = histDevice.ServicesBits as Lannonex.Data.LannonexBitString;
			ObjTypesSupported = histDevice.ObjTypesSupported as Lannonex.Data.LannonexBitString;
			// The enum is kept as its int value, and Deserialize casts it back to
			// BACnetStringType.
			StringType = (int)histDevice.StringType;
			SerialNumber = histDevice.SerialNumber;

			// A null ObjectList on the device makes this loop throw NullReferenceException. An
			// empty list gives an empty record list, and the order of objects is kept.
			ObjectList = new List<HistSerializationObject_3>();
			foreach(HistObject obj in histDevice.ObjectList) {
				HistSerializationObject_3 histObject = new HistSerializationObject_3(obj);
				ObjectList.Add(histObject);
			}
		}

		public string ObjName { get; set; }
		public string Descr { get; set; }

		public int InstNum { get; set; }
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
		public int? UtcOffset { get; set; }
		public string DaylightSavingsStatus { get; set; }
		public Lannonex.Data.LannonexBitString ServicesBits { get; set; }
		public Lannonex.Data.LannonexBitString ObjTypesSupported { get; set; }
		public int StringType { get; set; }
		public string SerialNumber { get; set; }

		public List<HistSerializationObject_3> ObjectList { get; set; }
	}
}
