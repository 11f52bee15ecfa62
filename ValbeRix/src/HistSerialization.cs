/*
 * Saves a HistData scan snapshot to a file with BinaryFormatter and loads it back. Three objects
 * are written in a fixed order: a HistSerializationVersion marker, a HistSerializationHeader_1
 * holding the time stamp, comment and scan filter, and a HistSerializationData_5 holding the
 * devices. Deserialize reads the marker first and uses its MainVersion to choose which data class
 * follows, so files in layouts 1 to 5 can all be loaded, and every layout shares the same header
 * class. Each data case copies the stored device and object records field by field into new
 * HistDevice and HistObject instances, so callers get those types instead of the stored record
 * types. A header-only read stops once the filter is filled in and leaves DeviceList unassigned.
 */
using System;
using System.Collections.Generic;
using BACnet.Types;
using Lannonex.Data;
using BACnet.Access;
using ValbeRix;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace ValbeRix {
	/// <summary>
	/// Each call makes its own formatter and stream, so calls share nothing except the file on
	/// disk.
	/// </summary>
	public static class HistSerialization {
		/// <summary>
		/// Writes the version marker, the header and the data in that order. Deserialize reads them
		/// back in the same order, so adding, dropping or reordering one of these Serialize calls
		/// makes the later Deserialize casts fail. Exceptions from opening or writing reach the
		/// caller after the stream is closed.
		/// </summary>
		public static void Serialize(String filePath, HistData histData) {
			// All three objects are written back to back into one stream by this formatter, and
			// Deserialize tells them apart only by reading them in the same sequence.
			BinaryFormatter bFormatter = new BinaryFormatter();
			FileStream stream = null;
			try {
				// FileMode.Create makes a new file or truncates an existing one before anything is
				// written, so an earlier snapshot at the same path is replaced even if a later
				// write throws.
				stream = new FileStream(filePath, FileMode.Create);
				// The marker goes first and is built with its default constructor. Whatever
				// MainVersion it reports is the value Deserialize switches on, so it has to stay
				// in step with the HistSerializationData_5 written below.
				HistSerializationVersion hSerializationVersion = new HistSerializationVersion();
				bFormatter.Serialize(stream, hSerializationVersion);

				// HistSerializationHeader_1 is the only header class, and Deserialize reads it for
				// every main version from 1 to 5.
				HistSerializationHeader_1 hSerializationHeader = new HistSerializationHeader_1(histData);
				bFormatter.Serialize(stream, hSerializationHeader);

				// Only the newest data layout is written here; the older data classes are only
				// read back by Deserialize.
				HistSerializationData_5 hSerializationData = new HistSerializationData_5(histData);
				bFormatter.Serialize(stream, hSerializationData);
			} catch(Exception exc) {
				// Any failure from opening the file, building the records or writing them is
				// passed on to the caller, and the finally block closes the stream on the way out.
				throw exc;
			} finally {
				// stream is still null if the FileStream constructor itself threw, so the check
				// keeps the finally block from raising a second exception.
				if(stream != null) {
					stream.Close();
				}
			}
		}

		/// <summary>
		/// Returns false when opening the file raises FileNotFoundException. Other failures are
		/// thrown, such as a stream whose objects do not match the expected classes. With
		/// onlyHeader set, histData gets its time stamp, comment and filter, but its DeviceList is
		/// not assigned.
		/// </summary>
		public static bool Deserialize(String filePath, out HistData histData, bool onlyHeader) {
			// An out parameter must be assigned on every path, including the false return, so it
			// starts as null.
			histData = null;

			BinaryFormatter bFormatter = new BinaryFormatter();
			FileStream stream = null;
			try {
				// FileMode.Open raises FileNotFoundException for a missing file, and the catch
				// below turns that into a false return. A missing directory raises
				// DirectoryNotFoundException instead, which is thrown on to the caller.
				stream = new FileStream(filePath, FileMode.Open);

				// The first object must be the version marker. A file that starts with any other
				// object fails this cast with InvalidCastException, and that exception reaches the
				// caller.
				HistSerializationVersion hSerializationVersion = (HistSerializationVersion)bFormatter.Deserialize(stream);
				int mainVersion = hSerializationVersion.MainVersion;

				// All versions have the same header layout (HistSerializationHeader_1) which is why this implementation is straight-forward for now
				if((mainVersion == 1) ||
					(mainVersion == 2) ||
					(mainVersion == 3) ||
					(mainVersion == 4) ||
					(mainVersion == 5)) {
					// Main versions 1 to 5 all store a HistSerializationHeader_1 as their second
					// object, so one cast covers them all. A version with a different header would
					// need its own branch here.
					HistSerializationHeader_1 hSerializationHeader = (HistSerializationHeader_1)bFormatter.Deserialize(stream);

					// histData is created only here, so for an unknown main version it stays null
					// for the rest of the method.
					histData = new HistData();
					histData.TimeStamp = hSerializationHeader.TimeStamp;
					histData.Comment = hSerializationHeader.Comment;

					// The four filter values are copied onto the ScanFilter held by the new
					// HistData rather than replacing that object.
					histData.ScanFilter.DevInstNumMin = hSerializationHeader.FilterDevInstNumMin;
					histData.ScanFilter.DevInstNumMax = hSerializationHeader.FilterDevInstNumMax;
					histData.ScanFilter.VendorIdList = hSerializationHeader.FilterVendorIdList;
					histData.ScanFilter.DeviceIdList = hSerializationHeader.FilterDeviceIdList;
				}

				// The stream is left just past the header, and the data object is never read. The
				// finally block still closes the stream on this early return.
				if(onlyHeader) {
					return true; // exit after deserializing the header
				}

				// Each case reads the data object that follows the header and builds DeviceList
				// from scratch. The cases differ only in which record classes they cast to and
				// which fields those records carry.
				switch(mainVersion) {
					// Layout 1 has no string type, serial number or UUID, and its objects carry
					// only an instance number and a type. Those HistDevice and HistObject members
					// keep whatever a new instance starts with.
					case 1: {
						HistSerializationData_1 hSerializationData = (HistSerializationData_1)bFormatter.Deserialize(stream);

						// A new list is made even when the file stores no devices, so a full read
						// of any known layout gives a non-null DeviceList that may be empty.
						histData.DeviceList = new List<HistDevice>();
						foreach(HistSerializationDevice_1 histSerializedDevice in hSerializationData.DeviceList) {
							HistDevice histDevice = new HistDevice();

							histDevice.ObjName = histSerializedDevice.ObjName;
							histDevice.Descr = histSerializedDevice.Descr;

							histDevice.InstNum = histSerializedDevice.InstNum;
							histDevice.NetworkNumber = histSerializedDevice.NetworkNumber;
							histDevice.MacAddress = histSerializedDevice.MacAddress;
							histDevice.VendorName = histSerializedDevice.VendorName;
							histDevice.VendorIdentifier = histSerializedDevice.VendorIdentifier;
							histDevice.ModelName = histSerializedDevice.ModelName;
							histDevice.ProtocolRevision = histSerializedDevice.ProtocolRevision;
							histDevice.ProtocolVersion = histSerializedDevice.ProtocolVersion;
							histDevice.FirmwareRevision = histSerializedDevice.FirmwareRevision;
							histDevice.AppSoftwareVersion = histSerializedDevice.AppSoftwareVersion;
							histDevice.Location = histSerializedDevice.Location;
							histDevice.ProfileName = histSerializedDevice.ProfileName;
							histDevice.SystemStatus = histSerializedDevice.SystemStatus;
							histDevice.MaxApduLengthAccepted = histSerializedDevice.MaxApduLengthAccepted;
							histDevice.SegmentationSupported = histSerializedDevice.SegmentationSupported;
							histDevice.MaxSegmentsAccepted = histSerializedDevice.MaxSegmentsAccepted;
							histDevice.ApduSegmentTimeout = histSerializedDevice.ApduSegmentTimeout;
							histDevice.ApduTimeout = histSerializedDevice.ApduTimeout;
							histDevice.NumberOfApduRetries = histSerializedDevice.NumberOfApduRetries;
							histDevice.LastRestoreTime = histSerializedDevice.LastRestoreTime;
							histDevice.BackupFailureTimeout = histSerializedDevice.BackupFailureTimeout;
							histDevice.LocalDate = histSerializedDevice.LocalDate;
							histDevice.LocalTime = histSerializedDevice.LocalTime;
							histDevice.UtcOffset = histSerializedDevice.UtcOffset;
							histDevice.DaylightSavingsStatus = histSerializedDevice.DaylightSavingsStatus;
							histDevice.ServicesBits = histSerializedDevice.ServicesBits;
							histDevice.ObjTypesSupported = histSerializedDevice.ObjTypesSupported;

							// Objects are appended in the order they were stored, just as devices
							// are, so both lists keep their saved order.
							histDevice.ObjectList = new List<HistObject>();
							foreach(HistSerializationObject_1 histSerializedObject in histSerializedDevice.ObjectList) {
								HistObject histObject = new HistObject();
								histObject.InstNum = histSerializedObject.InstNum;
								histObject.ObjType = histSerializedObject.ObjType;
								histDevice.ObjectList.Add(histObject);
							}

							histData.DeviceList.Add(histDevice);
						}
						break;
					}

					// Layout 2 adds StringType to the device but still stores its objects as
					// HistSerializationObject_1.
					case 2: {
						HistSerializationData_2 hSerializationData = (HistSerializationData_2)bFormatter.Deserialize(stream);

						histData.DeviceList = new List<HistDevice>();
						foreach(HistSerializationDevice_2 histSerializedDevice in hSerializationData.DeviceList) {
							HistDevice histDevice = new HistDevice();

							histDevice.ObjName = histSerializedDevice.ObjName;
							histDevice.Descr = histSerializedDevice.Descr;

							histDevice.InstNum = histSerializedDevice.InstNum;
							histDevice.NetworkNumber = histSerializedDevice.NetworkNumber;
							histDevice.MacAddress = histSerializedDevice.MacAddress;
							histDevice.VendorName = histSerializedDevice.VendorName;
							histDevice.VendorIdentifier = histSerializedDevice.VendorIdentifier;
							histDevice.ModelName = histSerializedDevice.ModelName;
							histDevice.ProtocolRevision = histSerializedDevice.ProtocolRevision;
							histDevice.ProtocolVersion = histSerializedDevice.ProtocolVersion;
							histDevice.FirmwareRevision = histSerializedDevice.FirmwareRevision;
							histDevice.AppSoftwareVersion = histSerializedDevice.AppSoftwareVersion;
							histDevice.Location = histSerializedDevice.Location;
							histDevice.ProfileName = histSerializedDevice.ProfileName;
							histDevice.SystemStatus = histSerializedDevice.SystemStatus;
							histDevice.MaxApduLengthAccepted = histSerializedDevice.MaxApduLengthAccepted;
							histDevice.SegmentationSupported = histSerializedDevice.SegmentationSupported;
							histDevice.MaxSegmentsAccepted = histSerializedDevice.MaxSegmentsAccepted;
							histDevice.ApduSegmentTimeout = histSerializedDevice.ApduSegmentTimeout;
							histDevice.ApduTimeout = histSerializedDevice.ApduTimeout;
							histDevice.NumberOfApduRetries = histSerializedDevice.NumberOfApduRetries;
							histDevice.LastRestoreTime = histSerializedDevice.LastRestoreTime;
							histDevice.BackupFailureTimeout = histSerializedDevice.BackupFailureTimeout;
							histDevice.LocalDate = histSerializedDevice.LocalDate;
							histDevice.LocalTime = histSerializedDevice.LocalTime;
							histDevice.UtcOffset = histSerializedDevice.UtcOffset;
							histDevice.DaylightSavingsStatus = histSerializedDevice.DaylightSavingsStatus;
							histDevice.ServicesBits = histSerializedDevice.ServicesBits;
							histDevice.ObjTypesSupported = histSerializedDevice.ObjTypesSupported;
							// StringType is stored as an int and cast back to the enum. A stored
							// number that matches no BACnetStringType member still converts
							// without an error.
							histDevice.StringType = (BACnetStringType)histSerializedDevice.StringType;

							histDevice.ObjectList = new List<HistObject>();
							foreach(HistSerializationObject_1 histSerializedObject in histSerializedDevice.ObjectList) {
								HistObject histObject = new HistObject();
								histObject.InstNum = histSerializedObject.InstNum;
								histObject.ObjType = histSerializedObject.ObjType;
								histDevice.ObjectList.Add(histObject);
							}

							histData.DeviceList.Add(histDevice);
						}
						break;
					}

					// Layout 3 switches objects to HistSerializationObject_3, which adds name,
					// description, present value, unit, both limit flags, both limits and
					// notification class.
					case 3: {
						HistSerializationData_3 hSerializationData = (HistSerializationData_3)bFormatter.Deserialize(stream);

						histData.DeviceList = new List<HistDevice>();
						foreach(HistSerializationDevice_3 histSerializedDevice in hSerializationData.DeviceList) {
							HistDevice histDevice = new HistDevice();

							histDevice.ObjName = histSerializedDevice.ObjName;
							histDevice.Descr = histSerializedDevice.Descr;

							histDevice.InstNum = histSerializedDevice.InstNum;
							histDevice.NetworkNumber = histSerializedDevice.NetworkNumber;
							histDevice.MacAddress = histSerializedDevice.MacAddress;
							histDevice.VendorName = histSerializedDevice.VendorName;
							histDevice.VendorIdentifier = histSerializedDevice.VendorIdentifier;
							histDevice.ModelName = histSerializedDevice.ModelName;
							histDevice.ProtocolRevision = histSerializedDevice.ProtocolRevision;
							histDevice.ProtocolVersion = histSerializedDevice.ProtocolVersion;
							histDevice.FirmwareRevision = histSerializedDevice.FirmwareRevision;
							histDevice.AppSoftwareVersion = histSerializedDevice.AppSoftwareVersion;
							histDevice.Location = histSerializedDevice.Location;
							histDevice.ProfileName = histSerializedDevice.ProfileName;
							histDevice.SystemStatus = histSerializedDevice.SystemStatus;
							histDevice.MaxApduLengthAccepted = histSerializedDevice.MaxApduLengthAccepted;
							histDevice.SegmentationSupported = histSerializedDevice.SegmentationSupported;
							histDevice.MaxSegmentsAccepted = histSerializedDevice.MaxSegmentsAccepted;
							histDevice.ApduSegmentTimeout = histSerializedDevice.ApduSegmentTimeout;
							histDevice.ApduTimeout = histSerializedDevice.ApduTimeout;
							histDevice.NumberOfApduRetries = histSerializedDevice.NumberOfApduRetries;
							histDevice.LastRestoreTime = histSerializedDevice.LastRestoreTime;
							histDevice.BackupFailureTimeout = histSerializedDevice.BackupFailureTimeout;
							histDevice.LocalDate = histSerializedDevice.LocalDate;
							histDevice.LocalTime = histSerializedDevice.LocalTime;
							histDevice.UtcOffset = histSerializedDevice.UtcOffset;
							histDevice.DaylightSavingsStatus = histSerializedDevice.DaylightSavingsStatus;
							histDevice.ServicesBits = histSerializedDevice.ServicesBits;
							histDevice.ObjTypesSupported = histSerializedDevice.ObjTypesSupported;
							histDevice.StringType = (BACnetStringType)histSerializedDevice.StringType;

							histDevice.ObjectList = new List<HistObject>();
							// For device-type objects these value and limit fields were never
							// filled when the record was built, so they come back as their
							// defaults: null, or false for the two flags.
							foreach(HistSerializationObject_3 histSerializedObject in histSerializedDevice.ObjectList) {
								HistObject histObject = new HistObject();
								histObject.InstNum = histSerializedObject.InstNum;
								histObject.ObjType = histSerializedObject.ObjType;
								histObject.ObjName = histSerializedObject.ObjName;
								histObject.Descr = histSerializedObject.Descr;
								histObject.PresentValue = histSerializedObject.PresentValue;
								histObject.UnitId = histSerializedObject.UnitId;
								histObject.LowLimitEnable = histSerializedObject.LowLimitEnable;
								histObject.HighLimitEnable = histSerializedObject.HighLimitEnable;
								histObject.LowLimit = histSerializedObject.LowLimit;
								histObject.HighLimit = histSerializedObject.HighLimit;
								histObject.NotificationClass = histSerializedObject.NotificationClass;

								histDevice.ObjectList.Add(histObject);
							}

							histData.DeviceList.Add(histDevice);
						}
						break;
					}

					// Layout 4 is layout 3 plus the device SerialNumber, and its objects are still
					// HistSerializationObject_3.
					case 4: {
						HistSerializationData_4 hSerializationData = (HistSerializationData_4)bFormatter.Deserialize(stream);

						histData.DeviceList = new List<HistDevice>();
						foreach(HistSerializationDevice_4 histSerializedDevice in hSerializationData.DeviceList) {
							HistDevice histDevice = new HistDevice();

							histDevice.ObjName = histSerializedDevice.ObjName;
							histDevice.Descr = histSerializedDevice.Descr;

							histDevice.InstNum = histSerializedDevice.InstNum;
							histDevice.NetworkNumber = histSerializedDevice.NetworkNumber;
							histDevice.MacAddress = histSerializedDevice.MacAddress;
							histDevice.VendorName = histSerializedDevice.VendorName;
							histDevice.VendorIdentifier = histSerializedDevice.VendorIdentifier;
							histDevice.ModelName = histSerializedDevice.ModelName;
							histDevice.ProtocolRevision = histSerializedDevice.ProtocolRevision;
							histDevice.ProtocolVersion = histSerializedDevice.ProtocolVersion;
							histDevice.FirmwareRevision = histSerializedDevice.FirmwareRevision;
							histDevice.AppSoftwareVersion = histSerializedDevice.AppSoftwareVersion;
							histDevice.Location = histSerializedDevice.Location;
							histDevice.ProfileName = histSerializedDevice.ProfileName;
							histDevice.SystemStatus = histSerializedDevice.SystemStatus;
							histDevice.MaxApduLengthAccepted = histSerializedDevice.MaxApduLengthAccepted;
							histDevice.SegmentationSupported = histSerializedDevice.SegmentationSupported;
							histDevice.MaxSegmentsAccepted = histSerializedDevice.MaxSegmentsAccepted;
							histDevice.ApduSegmentTimeout = histSerializedDevice.ApduSegmentTimeout;
							histDevice.ApduTimeout = histSerializedDevice.ApduTimeout;
							histDevice.NumberOfApduRetries = histSerializedDevice.NumberOfApduRetries;
							histDevice.LastRestoreTime = histSerializedDevice.LastRestoreTime;
							histDevice.BackupFailureTimeout = histSerializedDevice.BackupFailureTimeout;
							histDevice.LocalDate = histSerializedDevice.LocalDate;
							histDevice.LocalTime = histSerializedDevice.LocalTime;
							histDevice.UtcOffset = histSerializedDevice.UtcOffset;
							histDevice.DaylightSavingsStatus = histSerializedDevice.DaylightSavingsStatus;
							histDevice.ServicesBits = histSerializedDevice.ServicesBits;
							histDevice.ObjTypesSupported = histSerializedDevice.ObjTypesSupported;
							histDevice.StringType = (BACnetStringType)histSerializedDevice.StringType;
							histDevice.SerialNumber = histSerializedDevice.SerialNumber;

							histDevice.ObjectList = new List<HistObject>();
							foreach (HistSerializationObject_3 histSerializedObject in histSerializedDevice.ObjectList) {
								HistObject histObject = new HistObject();
								histObject.InstNum = histSerializedObject.InstNum;
								histObject.ObjType = histSerializedObject.ObjType;
								histObject.ObjName = histSerializedObject.ObjName;
								histObject.Descr = histSerializedObject.Descr;
								histObject.PresentValue = histSerializedObject.PresentValue;
								histObject.UnitId = histSerializedObject.UnitId;
								histObject.LowLimitEnable = histSerializedObject.LowLimitEnable;
								histObject.HighLimitEnable = histSerializedObject.HighLimitEnable;
								histObject.LowLimit = histSerializedObject.LowLimit;
								histObject.HighLimit = histSerializedObject.HighLimit;
								histObject.NotificationClass = histSerializedObject.NotificationClass;

								histDevice.ObjectList.Add(histObject);
							}

							histData.DeviceList.Add(histDevice);
						}
						break;
					}

					// Layout 5 adds Uuid and is the data class Serialize writes, so freshly saved
					// files take this path whenever their marker reports 5.
					case 5: {
						var hSerializationData = (HistSerializationData_5)bFormatter.Deserialize(stream);

						histData.DeviceList = new List<HistDevice>();
						foreach(HistSerializationDevice_5 histSerializedDevice in hSerializationData.DeviceList) {
							var histDevice = new HistDevice();

							histDevice.ObjName = histSerializedDevice.ObjName;
							histDevice.Descr = histSerializedDevice.Descr;

							histDevice.InstNum = histSerializedDevice.InstNum;
							histDevice.NetworkNumber = histSerializedDevice.NetworkNumber;
							histDevice.MacAddress = histSerializedDevice.MacAddress;
							histDevice.VendorName = histSerializedDevice.VendorName;
							histDevice.VendorIdentifier = histSerializedDevice.VendorIdentifier;
							histDevice.ModelName = histSerializedDevice.ModelName;
							histDevice.ProtocolRevision = histSerializedDevice.ProtocolRevision;
							histDevice.ProtocolVersion = histSerializedDevice.ProtocolVersion;
							histDevice.FirmwareRevision = histSerializedDevice.FirmwareRevision;
							histDevice.AppSoftwareVersion = histSerializedDevice.AppSoftwareVersion;
							histDevice.Location = histSerializedDevice.Location;
							histDevice.ProfileName = histSerializedDevice.ProfileName;
							histDevice.SystemStatus = histSerializedDevice.SystemStatus;
							histDevice.MaxApduLengthAccepted = histSerializedDevice.MaxApduLengthAccepted;
							histDevice.SegmentationSupported = histSerializedDevice.SegmentationSupported;
							histDevice.MaxSegmentsAccepted = histSerializedDevice.MaxSegmentsAccepted;
							histDevice.ApduSegmentTimeout = histSerializedDevice.ApduSegmentTimeout;
							histDevice.ApduTimeout = histSerializedDevice.ApduTimeout;
							histDevice.NumberOfApduRetries = histSerializedDevice.NumberOfApduRetries;
							histDevice.LastRestoreTime = histSerializedDevice.LastRestoreTime;
							histDevice.BackupFailureTimeout = histSerializedDevice.BackupFailureTimeout;
							histDevice.LocalDate = histSerializedDevice.LocalDate;
							histDevice.LocalTime = histSerializedDevice.LocalTime;
							histDevice.UtcOffset = histSerializedDevice.UtcOffset;
							histDevice.DaylightSavingsStatus = histSerializedDevice.DaylightSavingsStatus;
							histDevice.ServicesBits = histSerializedDevice.ServicesBits;
							histDevice.ObjTypesSupported = histSerializedDevice.ObjTypesSupported;
							histDevice.StringType = (BACnetStringType)histSerializedDevice.StringType;
							histDevice.SerialNumber = histSerializedDevice.SerialNumber;
							histDevice.Uuid = histSerializedDevice.Uuid;

							histDevice.ObjectList = new List<HistObject>();
							foreach(HistSerializationObject_3 histSerializedObject in histSerializedDevice.ObjectList) {
								HistObject histObject = new HistObject();
								histObject.InstNum = histSerializedObject.InstNum;
								histObject.ObjType = histSerializedObject.ObjType;
								histObject.ObjName = histSerializedObject.ObjName;
								histObject.Descr = histSerializedObject.Descr;
								histObject.PresentValue = histSerializedObject.PresentValue;
								histObject.UnitId = histSerializedObject.UnitId;
								histObject.LowLimitEnable = histSerializedObject.LowLimitEnable;
								histObject.HighLimitEnable = histSerializedObject.HighLimitEnable;
								histObject.LowLimit = histSerializedObject.LowLimit;
								histObject.HighLimit = histSerializedObject.HighLimit;
								histObject.NotificationClass = histSerializedObject.NotificationClass;

								histDevice.ObjectList.Add(histObject);
							}

							histData.DeviceList.Add(histDevice);
						}
						break;
					}
				}
			} catch(FileNotFoundException) { // assume if caller ignores the return-value, the caller expects file not found
				// Returning here skips the rest of the try block. histData holds whatever was
				// built before the exception, which is null when opening the file was what failed.
				return false;
			} catch(Exception exc) {
				// Every other exception goes to the caller after the stream is closed, including
				// bad casts and formatter errors from a damaged or foreign file.
				throw exc;
			} finally {
				// Closing here covers the header-only return, the false return and thrown
				// exceptions alike.
				if(stream != null) {
					stream.Close();
				}
			}

			// Reached after a full read, and also for a MainVersion outside 1 to 5, in which case
			// histData is still null.
			return true;
		}
	}
}
