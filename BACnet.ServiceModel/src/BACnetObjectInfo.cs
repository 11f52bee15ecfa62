/*
 * Keeps a catalogue of BACnet property descriptors for each object type and answers lookups
 * against it. Each private builder returns a new array of BACnetPropertyAttributes. Each entry
 * pairs a property ID with a data type, a requirement flag (R, O or W) and an integer.
 * createPropertyAttributesList chooses the builder for an object type through a switch.
 * GetPropertyAttributesList builds a type's array on first request and caches it in a static
 * dictionary, and GetPropertyAttributes indexes that cached array by property ID into a second
 * static dictionary. IsArrayOrListProperty stands apart: it tests a property ID against a fixed
 * set and ignores object type.
 */
using System;
using System.Collections.Generic;
using BACnet.Types;

namespace BACnet.ServiceModel
{
	/// <summary>
	/// Static holder for the two lazily filled caches, the per-type builders and the lookup
	/// methods. No instance state exists, so every caller in the process shares the same cached
	/// arrays and maps for as long as the class is loaded.
	/// </summary>
	public static class BACnetObjectInfo
	{
		/// <summary>
		/// Public limit of 32. The STATE_TEXT entries in the three multi-state builders carry
		/// 16416, which is 32 × 513, and 513 is the figure every single character-string entry
		/// uses. The builders write the literal product, not this constant, so editing the constant
		/// changes no entry.
		/// </summary>
		public const int MaxStateTextItems = 32;
		/// <summary>
		/// Public limit of 100. The Notification Class RECIPIENT_LIST entry carries 11300, which is
		/// exactly 100 × 113. That entry is a literal and does not follow this constant if it is
		/// changed.
		/// </summary>
		public const int MaxDestinations = 100;
		/// <summary>
		/// Public limit of 7. The Schedule WEEKLY_SCHEDULE entry carries 56, which is 7 × 8,
		/// written as a literal in that builder.
		/// </summary>
		public const int MaxDailySchedules = 7;
		/// <summary>
		/// Public limit of 50. The Schedule EXCEPTION_SCHEDULE entry carries 1950, which is 50 ×
		/// 39, written as a literal in that builder.
		/// </summary>
		public const int MaxExceptionSchedules = 50;
		/// <summary>
		/// Public limit of 32. The Schedule LIST_OF_OBJECT_PROPERTY_REFERENCES entry carries 512,
		/// which is 32 × 16. Sixteen is the figure that single BACNET_OBJECT_PROPERTY_REFERENCE
		/// entries carry in the Loop and Pulse Converter lists.
		/// </summary>
		public const int MaxObjectPropertyReferences = 32;

		/// <summary>
		/// Second-level cache: one property-ID map per object type, built on demand by
		/// GetPropertyAttributes from the cached array of that type. Nothing in this class removes
		/// an entry, so a map lives for the rest of the process once it is built.
		/// </summary>
		private static Dictionary<BACnetObjectType, Dictionary<BACnetPropertyID, BACnetPropertyAttributes>> objectPropertyAttributesMaps = new Dictionary<BACnetObjectType, Dictionary<BACnetPropertyID, BACnetPropertyAttributes>>();

		/// <summary>
		/// First-level cache: the array returned for each object type. Only
		/// GetPropertyAttributesList adds to it, and it adds at most once per type, so every later
		/// call for that type gets the same array reference.
		/// </summary>
		private static Dictionary<BACnetObjectType, BACnetPropertyAttributes[]> objectPropertyAttributesLists = new Dictionary<BACnetObjectType, BACnetPropertyAttributes[]>();

		/// <summary>
		/// Smallest catalogue in the class, with the same content as the two life-safety builders.
		/// It holds only the three identity entries that open every list, all marked R.
		/// </summary>
		private static BACnetPropertyAttributes[] createAccumulatorPropertyAttributesList()
		{
			// Because only three IDs are present, GetPropertyAttributes(OBJECT_ACCUMULATOR,
			// PRESENT_VALUE) or any other ID beyond these throws KeyNotFoundException from the
			// dictionary indexer. It does not return a default.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4)
			};
		}

		/// <summary>
		/// Analog Input catalogue. PRESENT_VALUE is a REAL marked R, and there is no PRIORITY_ARRAY
		/// or RELINQUISH_DEFAULT. UPDATE_INTERVAL and DEVICE_TYPE sit among the O entries together
		/// with the limit and event-reporting properties.
		/// </summary>
		private static BACnetPropertyAttributes[] createAnalogInputPropertyAttributesList()
		{
			// EVENT_TIME_STAMPS carries 57, three times the 19 given to the single
			// BACNET_TIMESTAMP entry LAST_RESTORE_TIME in the Device list. IsArrayOrListProperty
			// reports this ID as true. GetPropertyAttributesList hands back the entries in this
			// order; the lookup map ignores order.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.DEVICE_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.UPDATE_INTERVAL, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MIN_PRES_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MAX_PRES_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RESOLUTION, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.HIGH_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOW_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DEADBAND, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LIMIT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Analog Output differs from Analog Input in two ways. PRESENT_VALUE is marked W, and
		/// PRIORITY_ARRAY and RELINQUISH_DEFAULT are added as R entries. UPDATE_INTERVAL is absent,
		/// so looking it up for this type throws KeyNotFoundException.
		/// </summary>
		private static BACnetPropertyAttributes[] createAnalogOutputPropertyAttributesList()
		{
			// PRIORITY_ARRAY uses BACNET_PRIORITY_ARRAY with 640, the same figure in every list
			// that has the ID. It is marked R here and in Multi-state Output, Multi-state Value
			// and Lighting Output, and O in all the others.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.DEVICE_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MIN_PRES_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MAX_PRES_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RESOLUTION, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.R, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.HIGH_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOW_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DEADBAND, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LIMIT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Analog Value catalogue. PRESENT_VALUE is a REAL marked R, while PRIORITY_ARRAY and
		/// RELINQUISH_DEFAULT are O. It lacks DEVICE_TYPE, MIN_PRES_VALUE, MAX_PRES_VALUE and
		/// RESOLUTION, which both other analog lists carry.
		/// </summary>
		private static BACnetPropertyAttributes[] createAnalogValuePropertyAttributesList()
		{
			// The limit and deadband entries keep the REAL/4 pairing of the other analog lists.
			// Large Analog Value repeats this ID sequence with DOUBLE/8 wherever this list has
			// REAL/4.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.HIGH_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOW_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DEADBAND, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LIMIT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Averaging catalogue. It has no PRESENT_VALUE and no STATUS_FLAGS. The measured figures
		/// come through MINIMUM_VALUE, AVERAGE_VALUE and MAXIMUM_VALUE, all REAL and R, with
		/// VARIANCE_VALUE as O.
		/// </summary>
		private static BACnetPropertyAttributes[] createAveragingPropertyAttributesList()
		{
			// The two value timestamps use BACNET_DATETIME with 15, like every other DATETIME
			// entry in the class. ATTEMPTED_SAMPLES, WINDOW_INTERVAL and WINDOW_SAMPLES are the W
			// entries. OBJECT_PROPERTY_REFERENCE uses the device-level reference type with 25, as
			// in Event Enrollment.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MINIMUM_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MINIMUM_VALUE_TIMESTAMP, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.AVERAGE_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.VARIANCE_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MAXIMUM_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MAXIMUM_VALUE_TIMESTAMP, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.ATTEMPTED_SAMPLES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.VALID_SAMPLES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_PROPERTY_REFERENCE, BACnetDataType.BACNET_DEVICE_OBJECT_PROPERTY_REFERENCE, BACnetPropertyRequirements.R, 25),
				new BACnetPropertyAttributes(BACnetPropertyID.WINDOW_INTERVAL, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.WINDOW_SAMPLES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Binary Input catalogue. PRESENT_VALUE is ENUMERATED/4 marked R, POLARITY is R and
		/// ALARM_VALUE (singular, ENUMERATED) is O. There is no priority array, and TIME_DELAY and
		/// NOTIFICATION_CLASS are O.
		/// </summary>
		private static BACnetPropertyAttributes[] createBinaryInputPropertyAttributesList()
		{
			// ALARM_VALUE is a different ID from ALARM_VALUES. IsArrayOrListProperty returns false
			// for it but true for the plural form used by the multi-state and string value lists.
			// CHANGE_OF_STATE_TIME and the two reset times share DATETIME/15.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.DEVICE_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.POLARITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.INACTIVE_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.ACTIVE_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.CHANGE_OF_STATE_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.CHANGE_OF_STATE_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_OF_STATE_COUNT_RESET, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.ELAPSED_ACTIVE_TIME, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_OF_ACTIVE_TIME_RESET, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ALARM_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Binary Output catalogue. PRESENT_VALUE is W. TIME_DELAY and NOTIFICATION_CLASS are R
		/// here but O in Binary Input. It adds MINIMUM_OFF_TIME, MINIMUM_ON_TIME and
		/// FEEDBACK_VALUE, and PRIORITY_ARRAY is O while RELINQUISH_DEFAULT is R.
		/// </summary>
		private static BACnetPropertyAttributes[] createBinaryOutputPropertyAttributesList()
		{
			// RELINQUISH_DEFAULT and FEEDBACK_VALUE are ENUMERATED/4 to match PRESENT_VALUE. This
			// list has no ALARM_VALUE entry, so looking it up for OBJECT_BINARY_OUTPUT throws
			// KeyNotFoundException while the same lookup succeeds for Binary Input and Binary
			// Value.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.DEVICE_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.POLARITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.INACTIVE_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.ACTIVE_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.CHANGE_OF_STATE_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.CHANGE_OF_STATE_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_OF_STATE_COUNT_RESET, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.ELAPSED_ACTIVE_TIME, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_OF_ACTIVE_TIME_RESET, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.MINIMUM_OFF_TIME, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MINIMUM_ON_TIME, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.FEEDBACK_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Binary Value catalogue. It drops POLARITY, DEVICE_TYPE and FEEDBACK_VALUE from the
		/// Binary Output layout, marks PRESENT_VALUE R instead of W, and keeps ALARM_VALUE as O.
		/// </summary>
		private static BACnetPropertyAttributes[] createBinaryValuePropertyAttributesList()
		{
			// TIME_DELAY and NOTIFICATION_CLASS are R, as in Binary Output. RELINQUISH_DEFAULT is
			// R even though PRIORITY_ARRAY, the entry just before it, is only O.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.INACTIVE_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.ACTIVE_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.CHANGE_OF_STATE_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.CHANGE_OF_STATE_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_OF_STATE_COUNT_RESET, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.ELAPSED_ACTIVE_TIME, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_OF_ACTIVE_TIME_RESET, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.MINIMUM_OFF_TIME, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MINIMUM_ON_TIME, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ALARM_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Calendar catalogue with 7 entries. PRESENT_VALUE is BOOLEAN/1, and DESCRIPTION comes
		/// before PRESENT_VALUE, unlike the point lists. Only the array order differs; lookups by
		/// ID are unaffected.
		/// </summary>
		private static BACnetPropertyAttributes[] createCalendarPropertyAttributesList()
		{
			// DATE_LIST is typed BACNET_APPLICATION_TAG_DATE with 1650. That is 150 times the 11
			// given to single DATE entries such as Device LOCAL_DATE and Date Value PRESENT_VALUE.
			// The ID is in the IsArrayOrListProperty set.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.DATE_LIST, BACnetDataType.BACNET_APPLICATION_TAG_DATE, BACnetPropertyRequirements.R, 1650),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Command catalogue. PRESENT_VALUE is UNSIGNED and marked W, and IN_PROCESS and
		/// ALL_WRITES_SUCCESSFUL are BOOLEAN/1 marked R. There are no status or event-reporting
		/// entries.
		/// </summary>
		private static BACnetPropertyAttributes[] createCommandPropertyAttributesList()
		{
			// ACTION is BACNET_ACTION_LIST/1200 here, but the Loop list gives the same ID
			// ENUMERATED/4, so the answer for ACTION depends on the object type passed to
			// GetPropertyAttributes. ACTION_TEXT's 76950 is 150 × 513. Neither ID is in the
			// IsArrayOrListProperty set.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.IN_PROCESS, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.ALL_WRITES_SUCCESSFUL, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.ACTION, BACnetDataType.BACNET_ACTION_LIST, BACnetPropertyRequirements.R, 1200),
				new BACnetPropertyAttributes(BACnetPropertyID.ACTION_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 76950),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Device catalogue, the longest list in the class. It has no STATUS_FLAGS or EVENT_STATE.
		/// It ends with SERIAL_NUMBER after PROFILE_NAME, so code that takes the final element as
		/// PROFILE_NAME would be wrong for this type.
		/// </summary>
		private static BACnetPropertyAttributes[] createDevicePropertyAttributesList()
		{
			// OBJECT_LIST carries 40000 (5000 × 8) and CONFIGURATION_FILES 800 (100 × 8), both
			// typed OBJECT_ID like the single OBJECT_IDENTIFIER entry with 8, and both report true
			// from IsArrayOrListProperty. TIME_SYNCHRONIZATION_RECIPIENTS, the three
			// ADDRESS_BINDING entries and ACTIVE_COV_SUBSCRIPTIONS report false. At 290000,
			// ACTIVE_COV_SUBSCRIPTIONS has the largest figure in the class.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.SYSTEM_STATUS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.VENDOR_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.VENDOR_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MODEL_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.FIRMWARE_REVISION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.APPLICATION_SOFTWARE_VERSION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.LOCATION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.PROTOCOL_VERSION, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PROTOCOL_REVISION, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PROTOCOL_SERVICES_SUPPORTED, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.PROTOCOL_OBJECT_TYPES_SUPPORTED, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_LIST, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 40000),
				new BACnetPropertyAttributes(BACnetPropertyID.MAX_APDU_LENGTH_ACCEPTED, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.SEGMENTATION_SUPPORTED, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MAX_SEGMENTS_ACCEPTED, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOCAL_TIME, BACnetDataType.BACNET_APPLICATION_TAG_TIME, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOCAL_DATE, BACnetDataType.BACNET_APPLICATION_TAG_DATE, BACnetPropertyRequirements.O, 11),
				new BACnetPropertyAttributes(BACnetPropertyID.UTC_OFFSET, BACnetDataType.BACNET_APPLICATION_TAG_SIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DAYLIGHT_SAVINGS_STATUS, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.O, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.APDU_SEGMENT_TIMEOUT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.APDU_TIMEOUT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NUMBER_OF_APDU_RETRIES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_SYNCHRONIZATION_RECIPIENTS, BACnetDataType.BACNET_RECIPIENT, BACnetPropertyRequirements.R, 2800),
				new BACnetPropertyAttributes(BACnetPropertyID.MAX_MASTER, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MAX_INFO_FRAMES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DEVICE_ADDRESS_BINDING, BACnetDataType.BACNET_ADDRESS_BINDING, BACnetPropertyRequirements.O, 3200),
				new BACnetPropertyAttributes(BACnetPropertyID.DATABASE_REVISION, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.CONFIGURATION_FILES, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 800),
				new BACnetPropertyAttributes(BACnetPropertyID.LAST_RESTORE_TIME, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.R, 19),
				new BACnetPropertyAttributes(BACnetPropertyID.BACKUP_FAILURE_TIMEOUT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ACTIVE_COV_SUBSCRIPTIONS, BACnetDataType.BACNET_COV_SUBSCRIPTION, BACnetPropertyRequirements.O, 290000),
				new BACnetPropertyAttributes(BACnetPropertyID.SLAVE_PROXY_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.O, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.MANUAL_SLAVE_ADDRESS_BINDING, BACnetDataType.BACNET_ADDRESS_BINDING, BACnetPropertyRequirements.O, 3200),
				new BACnetPropertyAttributes(BACnetPropertyID.AUTO_SLAVE_DISCOVERY, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.O, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.SLAVE_ADDRESS_BINDING, BACnetDataType.BACNET_ADDRESS_BINDING, BACnetPropertyRequirements.O, 3200),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.SERIAL_NUMBER, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Event Enrollment catalogue. EVENT_ENABLE, ACKED_TRANSITIONS, NOTIFICATION_CLASS,
		/// EVENT_TIME_STAMPS and NOTIFY_TYPE are all R here, while the point lists mark them O. The
		/// same ID therefore returns different flags depending on object type.
		/// </summary>
		private static BACnetPropertyAttributes[] createEventEnrollmentPropertyAttributesList()
		{
			// EVENT_MESSAGE_TEXTS carries 1539 (3 × 513) and EVENT_TIME_STAMPS 57 (3 × 19); only
			// the second is in the IsArrayOrListProperty set. EVENT_PARAMETERS uses
			// BACNET_EVENT_PARAMETER with 49, and OBJECT_PROPERTY_REFERENCE uses the device-level
			// type with 25.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_PARAMETERS, BACnetDataType.BACNET_EVENT_PARAMETER, BACnetPropertyRequirements.R, 49),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_PROPERTY_REFERENCE, BACnetDataType.BACNET_DEVICE_OBJECT_PROPERTY_REFERENCE, BACnetPropertyRequirements.R, 25),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.R, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_MESSAGE_TEXTS, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 1539),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// File catalogue. FILE_TYPE (CHARACTER_STRING/513), FILE_SIZE, MODIFICATION_DATE,
		/// READ_ONLY and FILE_ACCESS_METHOD are R, ARCHIVE (BOOLEAN) is the W entry, and
		/// RECORD_COUNT is O.
		/// </summary>
		private static BACnetPropertyAttributes[] createFilePropertyAttributesList()
		{
			// RECORD_COUNT is O here but W in the Trend Log, Trend Log Multiple and Event Log
			// lists. Each object type gets its own map, so the flag returned for that ID follows
			// the type asked for.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.FILE_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.FILE_SIZE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MODIFICATION_DATE, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.R, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.ARCHIVE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.W, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.READ_ONLY, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.FILE_ACCESS_METHOD, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RECORD_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Group catalogue with five entries: the three identity entries plus DESCRIPTION and
		/// PROFILE_NAME, the last two marked O.
		/// </summary>
		private static BACnetPropertyAttributes[] createGroupPropertyAttributesList()
		{
			// Any other ID, such as PRESENT_VALUE or STATUS_FLAGS, makes GetPropertyAttributes
			// throw KeyNotFoundException for OBJECT_GROUP.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Life Safety Point catalogue, with the same three entries as the Accumulator list. It is
		/// still a separate builder that returns its own array.
		/// </summary>
		private static BACnetPropertyAttributes[] createLifeSafetyPointPropertyAttributesList()
		{
			// Each builder allocates its own array, so the Life Safety Point, Life Safety Zone and
			// Accumulator caches hold three distinct arrays with equal contents. Overwriting a
			// slot in one cached array leaves the other two as built.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4)
			};
		}

		/// <summary>
		/// Life Safety Zone catalogue, again only the three identity entries marked R.
		/// </summary>
		private static BACnetPropertyAttributes[] createLifeSafetyZonePropertyAttributesList()
		{
			// As with Life Safety Point, only OBJECT_IDENTIFIER, OBJECT_NAME and OBJECT_TYPE
			// resolve for OBJECT_LIFE_SAFETY_ZONE. Every other ID throws from the map indexer in
			// GetPropertyAttributes.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4)
			};
		}

		/// <summary>
		/// Loop catalogue. PRESENT_VALUE is REAL/4 marked R, and OUTPUT_UNITS and
		/// CONTROLLED_VARIABLE_UNITS take the place of UNITS. COV_INCREMENT is R here but O in
		/// every other list that has it.
		/// </summary>
		private static BACnetPropertyAttributes[] createLoopPropertyAttributesList()
		{
			// MANIPULATED_VARIABLE_REFERENCE and CONTROLLED_VARIABLE_REFERENCE use
			// BACNET_OBJECT_PROPERTY_REFERENCE with 16, and SETPOINT_REFERENCE has its own type
			// with 17. ACTION is ENUMERATED/4 here, unlike the action-list type in Command.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.UPDATE_INTERVAL, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUTPUT_UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MANIPULATED_VARIABLE_REFERENCE, BACnetDataType.BACNET_OBJECT_PROPERTY_REFERENCE, BACnetPropertyRequirements.R, 16),
				new BACnetPropertyAttributes(BACnetPropertyID.CONTROLLED_VARIABLE_REFERENCE, BACnetDataType.BACNET_OBJECT_PROPERTY_REFERENCE, BACnetPropertyRequirements.R, 16),
				new BACnetPropertyAttributes(BACnetPropertyID.CONTROLLED_VARIABLE_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.CONTROLLED_VARIABLE_UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.SETPOINT_REFERENCE, BACnetDataType.BACNET_SETPOINT_REFERENCE, BACnetPropertyRequirements.R, 17),
				new BACnetPropertyAttributes(BACnetPropertyID.SETPOINT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ACTION, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PROPORTIONAL_CONSTANT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PROPORTIONAL_CONSTANT_UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.INTEGRAL_CONSTANT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.INTEGRAL_CONSTANT_UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DERIVATIVE_CONSTANT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DERIVATIVE_CONSTANT_UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.BIAS, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MAXIMUM_OUTPUT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MINIMUM_OUTPUT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_FOR_WRITING, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ERROR_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Multi-state Input catalogue. PRESENT_VALUE is UNSIGNED/4 marked R, POLARITY and
		/// NUMBER_OF_STATES are R, and there is no priority array.
		/// </summary>
		private static BACnetPropertyAttributes[] createMultistateInputPropertyAttributesList()
		{
			// STATE_TEXT carries 16416 = MaxStateTextItems (32) × 513. ALARM_VALUES and
			// FAULT_VALUES carry 128 = 32 × 4, where 4 is the figure of a single UNSIGNED entry.
			// All three IDs are in the IsArrayOrListProperty set.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.DEVICE_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.POLARITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NUMBER_OF_STATES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.STATE_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 16416),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ALARM_VALUES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 128),
				new BACnetPropertyAttributes(BACnetPropertyID.FAULT_VALUES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 128),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Multi-state Output catalogue. PRESENT_VALUE is W, PRIORITY_ARRAY and RELINQUISH_DEFAULT
		/// (UNSIGNED) are R, and FEEDBACK_VALUE (UNSIGNED) is O. POLARITY, ALARM_VALUES and
		/// FAULT_VALUES are absent.
		/// </summary>
		private static BACnetPropertyAttributes[] createMultistateOutputPropertyAttributesList()
		{
			// Looking up ALARM_VALUES for OBJECT_MULTI_STATE_OUTPUT throws KeyNotFoundException,
			// even though IsArrayOrListProperty returns true for that ID. That check looks at the
			// ID alone.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.DEVICE_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.NUMBER_OF_STATES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.STATE_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 16416),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.R, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.FEEDBACK_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Multi-state Value catalogue. PRESENT_VALUE is R, while PRIORITY_ARRAY and
		/// RELINQUISH_DEFAULT are R as in Multi-state Output. It keeps ALARM_VALUES and
		/// FAULT_VALUES from the input list and drops DEVICE_TYPE.
		/// </summary>
		private static BACnetPropertyAttributes[] createMultistateValuePropertyAttributesList()
		{
			// STATE_TEXT, ALARM_VALUES and FAULT_VALUES carry the same 16416 and 128 as in
			// Multi-state Input. A change to MaxStateTextItems would need the literal edited in
			// all three multi-state builders.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.NUMBER_OF_STATES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.STATE_TEXT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 16416),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.R, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ALARM_VALUES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 128),
				new BACnetPropertyAttributes(BACnetPropertyID.FAULT_VALUES, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 128),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Notification Class catalogue. NOTIFICATION_CLASS, PRIORITY, ACK_REQUIRED and
		/// RECIPIENT_LIST are all R. There is no status or event-state entry.
		/// </summary>
		private static BACnetPropertyAttributes[] createNotificationClassPropertyAttributesList()
		{
			// PRIORITY is UNSIGNED with 12 (3 × 4), and RECIPIENT_LIST is BACNET_DESTINATION with
			// 11300 = MaxDestinations (100) × 113. Both IDs report true from
			// IsArrayOrListProperty.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 12),
				new BACnetPropertyAttributes(BACnetPropertyID.ACK_REQUIRED, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.RECIPIENT_LIST, BACnetDataType.BACNET_DESTINATION, BACnetPropertyRequirements.R, 11300),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Program catalogue. It has no PRESENT_VALUE or EVENT_STATE. PROGRAM_STATE is R, and
		/// PROGRAM_CHANGE is the one W entry.
		/// </summary>
		private static BACnetPropertyAttributes[] createProgramPropertyAttributesList()
		{
			// REASON_FOR_HALT, DESCRIPTION_OF_HALT, PROGRAM_LOCATION and INSTANCE_OF are all O.
			// STATUS_FLAGS and OUT_OF_SERVICE are R, as in the point lists.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PROGRAM_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PROGRAM_CHANGE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.REASON_FOR_HALT, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION_OF_HALT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.PROGRAM_LOCATION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.INSTANCE_OF, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Pulse Converter catalogue. PRESENT_VALUE and SCALE_FACTOR are REAL marked R, and
		/// ADJUST_VALUE is W. COUNT and COUNT_BEFORE_CHANGE are UNSIGNED R, and UPDATE_TIME and
		/// COUNT_CHANGE_TIME are DATETIME/15 R.
		/// </summary>
		private static BACnetPropertyAttributes[] createPulseConverterPropertyAttributesList()
		{
			// INPUT_REFERENCE is an O BACNET_OBJECT_PROPERTY_REFERENCE with 16, and COV_PERIOD
			// appears in no other list. TIME_DELAY follows NOTIFICATION_CLASS here, the reverse of
			// most lists; this matters only to callers that walk the array in order.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.INPUT_REFERENCE, BACnetDataType.BACNET_OBJECT_PROPERTY_REFERENCE, BACnetPropertyRequirements.O, 16),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.SCALE_FACTOR, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ADJUST_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.UPDATE_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.R, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.COUNT_CHANGE_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.R, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.COUNT_BEFORE_CHANGE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_PERIOD, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.HIGH_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOW_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DEADBAND, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LIMIT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Schedule catalogue. PRESENT_VALUE and SCHEDULE_DEFAULT are BACNET_ANY/4 marked R, and
		/// PRIORITY_FOR_WRITING is R. RELIABILITY is R here, the only list where it is not O.
		/// </summary>
		private static BACnetPropertyAttributes[] createSchedulePropertyAttributesList()
		{
			// EFFECTIVE_PERIOD carries 22 (2 × 11). WEEKLY_SCHEDULE carries 56 = MaxDailySchedules
			// (7) × 8, EXCEPTION_SCHEDULE 1950 = MaxExceptionSchedules (50) × 39, and
			// LIST_OF_OBJECT_PROPERTY_REFERENCES 512 = MaxObjectPropertyReferences (32) × 16.
			// These last three IDs are in the IsArrayOrListProperty set.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_ANY, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.EFFECTIVE_PERIOD, BACnetDataType.BACNET_DATE_RANGE, BACnetPropertyRequirements.R, 22),
				new BACnetPropertyAttributes(BACnetPropertyID.WEEKLY_SCHEDULE, BACnetDataType.BACNET_DAILY_SCHEDULE, BACnetPropertyRequirements.O, 56),
				new BACnetPropertyAttributes(BACnetPropertyID.EXCEPTION_SCHEDULE, BACnetDataType.BACNET_SPECIAL_EVENT, BACnetPropertyRequirements.O, 1950),
				new BACnetPropertyAttributes(BACnetPropertyID.SCHEDULE_DEFAULT, BACnetDataType.BACNET_ANY, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LIST_OF_OBJECT_PROPERTY_REFERENCES, BACnetDataType.BACNET_OBJECT_PROPERTY_REFERENCE, BACnetPropertyRequirements.R, 512),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_FOR_WRITING, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Trend Log catalogue. ENABLE, RECORD_COUNT, TOTAL_RECORD_COUNT and
		/// RECORDS_SINCE_NOTIFICATION are the W entries, and STOP_WHEN_FULL, BUFFER_SIZE and
		/// EVENT_STATE are R. There is no STATUS_FLAGS entry.
		/// </summary>
		private static BACnetPropertyAttributes[] createTrendLogPropertyAttributesList()
		{
			// LOG_DEVICE_OBJECT_PROPERTY is O with 25 here, but R with 3750 (150 × 25) in Trend
			// Log Multiple. LOG_BUFFER is BACNET_LOG_RECORD with 96 and is not in the
			// IsArrayOrListProperty set.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.W, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.START_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.STOP_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.LOG_DEVICE_OBJECT_PROPERTY, BACnetDataType.BACNET_DEVICE_OBJECT_PROPERTY_REFERENCE, BACnetPropertyRequirements.O, 25),
				new BACnetPropertyAttributes(BACnetPropertyID.LOG_INTERVAL, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_RESUBSCRIPTION_INTERVAL, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.CLIENT_COV_INCREMENT, BACnetDataType.BACNET_CLIENT_COV, BACnetPropertyRequirements.O, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.STOP_WHEN_FULL, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.BUFFER_SIZE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOG_BUFFER, BACnetDataType.BACNET_LOG_RECORD, BACnetPropertyRequirements.R, 96),
				new BACnetPropertyAttributes(BACnetPropertyID.RECORD_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TOTAL_RECORD_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TRIGGER, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.O, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_THRESHOLD, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RECORDS_SINCE_NOTIFICATION, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LAST_NOTIFY_RECORD, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Structured View catalogue. NODE_TYPE is ENUMERATED R, NODE_SUBTYPE is CHARACTER_STRING
		/// O, SUBORDINATE_LIST is R and SUBORDINATE_ANNOTATIONS is O.
		/// </summary>
		private static BACnetPropertyAttributes[] createStructuredViewPropertyAttributesList()
		{
			// SUBORDINATE_LIST uses BACNET_DEVICE_OBJECT_REFERENCE with 2550.
			// SUBORDINATE_ANNOTATIONS carries 76950 (150 × 513), the same figure as Command's
			// ACTION_TEXT. IsArrayOrListProperty returns false for both IDs.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.NODE_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NODE_SUBTYPE, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.SUBORDINATE_LIST, BACnetDataType.BACNET_DEVICE_OBJECT_REFERENCE, BACnetPropertyRequirements.R, 2550),
				new BACnetPropertyAttributes(BACnetPropertyID.SUBORDINATE_ANNOTATIONS, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 76950),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Large Analog Value catalogue. It has the same ID sequence and flags as Analog Value, but
		/// PRESENT_VALUE, RELINQUISH_DEFAULT, COV_INCREMENT, HIGH_LIMIT, LOW_LIMIT and DEADBAND are
		/// DOUBLE/8 instead of REAL/4.
		/// </summary>
		private static BACnetPropertyAttributes[] createLargeAnalogValuePropertyAttributesList()
		{
			// For example, PRESENT_VALUE resolves to DOUBLE/8 for OBJECT_LARGE_ANALOG_VALUE but to
			// REAL/4 for OBJECT_ANALOG_VALUE. TIME_DELAY and NOTIFICATION_CLASS stay UNSIGNED/4 in
			// both.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_DOUBLE, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_DOUBLE, BACnetPropertyRequirements.O, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_DOUBLE, BACnetPropertyRequirements.O, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.HIGH_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_DOUBLE, BACnetPropertyRequirements.O, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.LOW_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_DOUBLE, BACnetPropertyRequirements.O, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.DEADBAND, BACnetDataType.BACNET_APPLICATION_TAG_DOUBLE, BACnetPropertyRequirements.O, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.LIMIT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Integer Value catalogue. PRESENT_VALUE, RELINQUISH_DEFAULT, HIGH_LIMIT and LOW_LIMIT are
		/// SIGNED_INT, while COV_INCREMENT and DEADBAND are UNSIGNED_INT, all with 4.
		/// </summary>
		private static BACnetPropertyAttributes[] createIntegerValuePropertyAttributesList()
		{
			// Signedness is mixed within one object type. A caller encoding HIGH_LIMIT for this
			// type gets SIGNED_INT from the lookup, but for DEADBAND it gets UNSIGNED_INT. The
			// entry order matches Positive Integer Value one for one.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_SIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_SIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.HIGH_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_SIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOW_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_SIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DEADBAND, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LIMIT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Positive Integer Value catalogue. Every numeric value entry, from PRESENT_VALUE through
		/// DEADBAND, is UNSIGNED_INT/4.
		/// </summary>
		private static BACnetPropertyAttributes[] createPositiveIntegerValuePropertyAttributesList()
		{
			// This list has the same ID order and flags as Integer Value; only the data types of
			// PRESENT_VALUE, RELINQUISH_DEFAULT, HIGH_LIMIT and LOW_LIMIT differ.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.UNITS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.HIGH_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOW_LIMIT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DEADBAND, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LIMIT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Bit String Value catalogue. PRESENT_VALUE and RELINQUISH_DEFAULT are BIT_STRING/36, like
		/// STATUS_FLAGS. There is no UNITS and there are no limit entries.
		/// </summary>
		private static BACnetPropertyAttributes[] createBitStringValuePropertyAttributesList()
		{
			// ALARM_VALUES is BIT_STRING with 9180 (255 × 36). This list has no FAULT_VALUES
			// entry, unlike the Multi-state Input, Multi-state Value and Character String Value
			// lists.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ALARM_VALUES, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 9180),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Octet String Value catalogue. PRESENT_VALUE and RELINQUISH_DEFAULT are OCTET_STRING/12.
		/// EVENT_STATE is the only event-related entry.
		/// </summary>
		private static BACnetPropertyAttributes[] createOctetStringValuePropertyAttributesList()
		{
			// With no TIME_DELAY, NOTIFICATION_CLASS or EVENT_ENABLE entry, lookups of those IDs
			// for OBJECT_OCTETSTRING_VALUE throw KeyNotFoundException. Time Value, Date Value and
			// DateTime Value share this shorter layout.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_OCTET_STRING, BACnetPropertyRequirements.R, 12),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_OCTET_STRING, BACnetPropertyRequirements.O, 12),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Character String Value catalogue. PRESENT_VALUE and RELINQUISH_DEFAULT are
		/// CHARACTER_STRING/513, the same figure as OBJECT_NAME.
		/// </summary>
		private static BACnetPropertyAttributes[] createCharacterStringValuePropertyAttributesList()
		{
			// ALARM_VALUES and FAULT_VALUES use BACNET_OPTIONAL_CHARACTER_STRING with 130815 (255
			// × 513), the second largest figure in the class. IsArrayOrListProperty returns true
			// for both IDs here, as it does for any object type.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.TIME_DELAY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ALARM_VALUES, BACnetDataType.BACNET_OPTIONAL_CHARACTER_STRING, BACnetPropertyRequirements.O, 130815),
				new BACnetPropertyAttributes(BACnetPropertyID.FAULT_VALUES, BACnetDataType.BACNET_OPTIONAL_CHARACTER_STRING, BACnetPropertyRequirements.O, 130815),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Time Value catalogue. PRESENT_VALUE and RELINQUISH_DEFAULT are TIME/4, and the layout is
		/// otherwise the same as Octet String Value.
		/// </summary>
		private static BACnetPropertyAttributes[] createTimeValuePropertyAttributesList()
		{
			// TIME carries 4 here and on Device LOCAL_TIME. The 15 of every DATETIME entry equals
			// this 4 plus the 11 of a DATE.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_TIME, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_TIME, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Date Value catalogue. PRESENT_VALUE and RELINQUISH_DEFAULT are DATE/11, and the layout
		/// is otherwise the same as Time Value.
		/// </summary>
		private static BACnetPropertyAttributes[] createDateValuePropertyAttributesList()
		{
			// DATE carries 11 here and on Device LOCAL_DATE. Calendar DATE_LIST's 1650 is 150 of
			// these, and Schedule EFFECTIVE_PERIOD's 22 is two.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_DATE, BACnetPropertyRequirements.R, 11),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_DATE, BACnetPropertyRequirements.O, 11),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// DateTime Value catalogue. PRESENT_VALUE and RELINQUISH_DEFAULT are BACNET_DATETIME, with
		/// the same layout as the Time and Date Value lists.
		/// </summary>
		private static BACnetPropertyAttributes[] createDateTimeValuePropertyAttributesList()
		{
			// The figure 15 equals 11 + 4, the DATE and TIME figures of the two builders above.
			// Every other BACNET_DATETIME entry in the class also carries 15.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.R, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.O, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Event Log catalogue. EVENT_STATE is R and sits right after DESCRIPTION. There is no
		/// LOG_DEVICE_OBJECT_PROPERTY, LOG_INTERVAL, CLIENT_COV_INCREMENT or TRIGGER entry, unlike
		/// the trend logs.
		/// </summary>
		private static BACnetPropertyAttributes[] createEventLogPropertyAttributesList()
		{
			// LOG_BUFFER uses BACNET_EVENT_LOG_RECORD with 61, not the 96 of the trend logs.
			// TOTAL_RECORD_COUNT is R here but W in both trend log lists, while RECORD_COUNT and
			// RECORDS_SINCE_NOTIFICATION stay W.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.W, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.START_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.STOP_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.STOP_WHEN_FULL, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.BUFFER_SIZE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOG_BUFFER, BACnetDataType.BACNET_EVENT_LOG_RECORD, BACnetPropertyRequirements.R, 61),
				new BACnetPropertyAttributes(BACnetPropertyID.RECORD_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TOTAL_RECORD_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_THRESHOLD, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RECORDS_SINCE_NOTIFICATION, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LAST_NOTIFY_RECORD, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Trend Log Multiple catalogue. The only difference from Trend Log is that
		/// LOG_DEVICE_OBJECT_PROPERTY is R with 3750 instead of O with 25.
		/// </summary>
		private static BACnetPropertyAttributes[] createTrendLogMultiplePropertyAttributesList()
		{
			// Apart from that entry, the IDs, types, flags and figures match
			// createTrendLogPropertyAttributesList entry for entry. Keeping the two trend log
			// lists in step means editing both builders.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.W, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.START_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.STOP_TIME, BACnetDataType.BACNET_DATETIME, BACnetPropertyRequirements.O, 15),
				new BACnetPropertyAttributes(BACnetPropertyID.LOG_DEVICE_OBJECT_PROPERTY, BACnetDataType.BACNET_DEVICE_OBJECT_PROPERTY_REFERENCE, BACnetPropertyRequirements.R, 3750),
				new BACnetPropertyAttributes(BACnetPropertyID.LOG_INTERVAL, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_RESUBSCRIPTION_INTERVAL, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.CLIENT_COV_INCREMENT, BACnetDataType.BACNET_CLIENT_COV, BACnetPropertyRequirements.O, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.STOP_WHEN_FULL, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.BUFFER_SIZE, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LOG_BUFFER, BACnetDataType.BACNET_LOG_RECORD, BACnetPropertyRequirements.R, 96),
				new BACnetPropertyAttributes(BACnetPropertyID.RECORD_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TOTAL_RECORD_COUNT, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TRIGGER, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.O, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_THRESHOLD, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RECORDS_SINCE_NOTIFICATION, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LAST_NOTIFY_RECORD, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_STATE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFICATION_CLASS, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.ACKED_TRANSITIONS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.O, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.NOTIFY_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EVENT_TIME_STAMPS, BACnetDataType.BACNET_TIMESTAMP, BACnetPropertyRequirements.O, 57),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Lighting Output catalogue. PRESENT_VALUE is REAL marked W, and LIGHTING_COMMAND
		/// (BACNET_LIGHTING_COMMAND/28) is also W. It has no EVENT_STATE and no event-reporting
		/// entries.
		/// </summary>
		private static BACnetPropertyAttributes[] createLightingOutputPropertyAttributesList()
		{
			// IN_PROGRESS (ENUMERATED) and TRACKING_VALUE (REAL) are R, and so are PRIORITY_ARRAY,
			// RELINQUISH_DEFAULT and LIGHTING_COMMAND_DEFAULT_PRIORITY.
			// RELIABILITY_EVALUATION_INHIBIT appears only here, in Global Group and in Network
			// Port.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TRACKING_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LIGHTING_COMMAND, BACnetDataType.BACNET_LIGHTING_COMMAND, BACnetPropertyRequirements.W, 28),
				new BACnetPropertyAttributes(BACnetPropertyID.IN_PROGRESS, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.BLINK_WARN_ENABLE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.EGRESS_TIME, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.EGRESS_ACTIVE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.DEFAULT_FADE_TIME, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DEFAULT_RAMP_RATE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DEFAULT_STEP_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.TRANSITION, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.FEEDBACK_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.PRIORITY_ARRAY, BACnetDataType.BACNET_PRIORITY_ARRAY, BACnetPropertyRequirements.R, 640),
				new BACnetPropertyAttributes(BACnetPropertyID.RELINQUISH_DEFAULT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.POWER, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.INSTANTANEOUS_POWER, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MIN_ACTUAL_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.MAX_ACTUAL_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.LIGHTING_COMMAND_DEFAULT_PRIORITY, BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.COV_INCREMENT, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY_EVALUATION_INHIBIT, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.O, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Global Group catalogue. PRESENT_VALUE is REAL marked W, STATUS_FLAGS and OUT_OF_SERVICE
		/// are R, and there is no EVENT_STATE.
		/// </summary>
		private static BACnetPropertyAttributes[] createGlobalGroupPropertyAttributesList()
		{
			// Besides the identity entries, only DESCRIPTION, PRESENT_VALUE, STATUS_FLAGS,
			// RELIABILITY, OUT_OF_SERVICE, RELIABILITY_EVALUATION_INHIBIT and PROFILE_NAME resolve
			// for OBJECT_GLOBAL_GROUP.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.PRESENT_VALUE, BACnetDataType.BACNET_APPLICATION_TAG_REAL, BACnetPropertyRequirements.W, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY_EVALUATION_INHIBIT, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.O, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513)
			};
		}

		/// <summary>
		/// Network Port catalogue. NETWORK_TYPE (ENUMERATED, R) is placed last, after PROFILE_NAME,
		/// as SERIAL_NUMBER is in the Device list.
		/// </summary>
		private static BACnetPropertyAttributes[] createNetworkPortPropertyAttributesList()
		{
			// NETWORK_TYPE is the only entry here beyond the shared identity and status entries. A
			// lookup of any other network setting for OBJECT_NETWORK_PORT throws
			// KeyNotFoundException.
			return new BACnetPropertyAttributes[]
			{
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_IDENTIFIER, BACnetDataType.BACNET_APPLICATION_TAG_OBJECT_ID, BACnetPropertyRequirements.R, 8),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.R, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.OBJECT_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.DESCRIPTION, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.STATUS_FLAGS, BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING, BACnetPropertyRequirements.R, 36),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.O, 4),
				new BACnetPropertyAttributes(BACnetPropertyID.OUT_OF_SERVICE, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.R, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.RELIABILITY_EVALUATION_INHIBIT, BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN, BACnetPropertyRequirements.O, 1),
				new BACnetPropertyAttributes(BACnetPropertyID.PROFILE_NAME, BACnetDataType.BACNET_APPLICATION_TAG_CHARACTER_STRING, BACnetPropertyRequirements.O, 513),
				new BACnetPropertyAttributes(BACnetPropertyID.NETWORK_TYPE, BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED, BACnetPropertyRequirements.R, 4)
			};
		}

		/// <summary>
		/// Dispatches from object type to builder. Every call allocates a new array, so
		/// GetPropertyAttributesList stores the first result and calls this only once per type.
		/// </summary>
		private static BACnetPropertyAttributes[] createPropertyAttributesList(BACnetObjectType objectType)
		{
			// The switch has 40 case labels, and each calls exactly one of the 40 builders above;
			// no two labels share a builder. A new object type needs both a builder and a label
			// here, or it reaches the default.
			switch (objectType)
			{
				// The order of the case labels does not affect behaviour. Only the enum value is
				// matched, so these labels need not follow the enum's numeric order.
				case BACnetObjectType.OBJECT_ACCUMULATOR:
					return createAccumulatorPropertyAttributesList();
				// For (OBJECT_ANALOG_INPUT, PRESENT_VALUE), GetPropertyAttributes ends with the
				// REAL entry marked R that this builder produces.
				case BACnetObjectType.OBJECT_ANALOG_INPUT:
					return createAnalogInputPropertyAttributesList();
				// For (OBJECT_ANALOG_OUTPUT, PRESENT_VALUE), the same lookup yields REAL marked W,
				// the only difference in that entry from the Analog Input case above.
				case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
					return createAnalogOutputPropertyAttributesList();
				case BACnetObjectType.OBJECT_ANALOG_VALUE:
					return createAnalogValuePropertyAttributesList();
				// For OBJECT_AVERAGING, a PRESENT_VALUE lookup throws KeyNotFoundException,
				// because that builder has no PRESENT_VALUE entry.
				case BACnetObjectType.OBJECT_AVERAGING:
					return createAveragingPropertyAttributesList();
				case BACnetObjectType.OBJECT_BINARY_INPUT:
					return createBinaryInputPropertyAttributesList();
				case BACnetObjectType.OBJECT_BINARY_OUTPUT:
					return createBinaryOutputPropertyAttributesList();
				case BACnetObjectType.OBJECT_BINARY_VALUE:
					return createBinaryValuePropertyAttributesList();
				// For OBJECT_CALENDAR, PRESENT_VALUE resolves to BOOLEAN/1, a third data type for
				// the same ID after REAL and ENUMERATED.
				case BACnetObjectType.OBJECT_CALENDAR:
					return createCalendarPropertyAttributesList();
				// For OBJECT_COMMAND, ACTION resolves to BACNET_ACTION_LIST/1200.
				case BACnetObjectType.OBJECT_COMMAND:
					return createCommandPropertyAttributesList();
				// OBJECT_DEVICE builds the longest array, and GetPropertyAttributes turns it into
				// the largest per-type map.
				case BACnetObjectType.OBJECT_DEVICE:
					return createDevicePropertyAttributesList();
				case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
					return createEventEnrollmentPropertyAttributesList();
				case BACnetObjectType.OBJECT_FILE:
					return createFilePropertyAttributesList();
				case BACnetObjectType.OBJECT_GROUP:
					return createGroupPropertyAttributesList();
				case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
					return createLifeSafetyPointPropertyAttributesList();
				case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
					return createLifeSafetyZonePropertyAttributesList();
				// For OBJECT_LOOP, ACTION resolves to ENUMERATED/4, which differs from the Command
				// case, so callers must pass the real object type.
				case BACnetObjectType.OBJECT_LOOP:
					return createLoopPropertyAttributesList();
				case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
					return createMultistateInputPropertyAttributesList();
				case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
					return createMultistateOutputPropertyAttributesList();
				case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
					return createMultistateValuePropertyAttributesList();
				// For OBJECT_NOTIFICATION_CLASS, RECIPIENT_LIST resolves to BACNET_DESTINATION
				// with 11300.
				case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
					return createNotificationClassPropertyAttributesList();
				case BACnetObjectType.OBJECT_PROGRAM:
					return createProgramPropertyAttributesList();
				case BACnetObjectType.OBJECT_PULSE_CONVERTER:
					return createPulseConverterPropertyAttributesList();
				// For OBJECT_SCHEDULE, both PRESENT_VALUE and SCHEDULE_DEFAULT resolve to
				// BACNET_ANY, so the encoding type has to come from somewhere other than this
				// entry.
				case BACnetObjectType.OBJECT_SCHEDULE:
					return createSchedulePropertyAttributesList();
				// OBJECT_TRENDLOG and OBJECT_TREND_LOG_MULTIPLE further down are separate enum
				// members with separate builders and separate cache entries.
				case BACnetObjectType.OBJECT_TRENDLOG:
					return createTrendLogPropertyAttributesList();
				case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
					return createStructuredViewPropertyAttributesList();
				// For OBJECT_LARGE_ANALOG_VALUE, PRESENT_VALUE resolves to DOUBLE/8.
				case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
					return createLargeAnalogValuePropertyAttributesList();
				// For OBJECT_INTEGER_VALUE, PRESENT_VALUE resolves to SIGNED_INT and DEADBAND to
				// UNSIGNED_INT.
				case BACnetObjectType.OBJECT_INTEGER_VALUE:
					return createIntegerValuePropertyAttributesList();
				case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
					return createPositiveIntegerValuePropertyAttributesList();
				case BACnetObjectType.OBJECT_BITSTRING_VALUE:
					return createBitStringValuePropertyAttributesList();
				// For OBJECT_OCTETSTRING_VALUE, PRESENT_VALUE resolves to OCTET_STRING/12.
				case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
					return createOctetStringValuePropertyAttributesList();
				case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
					return createCharacterStringValuePropertyAttributesList();
				case BACnetObjectType.OBJECT_TIME_VALUE:
					return createTimeValuePropertyAttributesList();
				case BACnetObjectType.OBJECT_DATE_VALUE:
					return createDateValuePropertyAttributesList();
				case BACnetObjectType.OBJECT_DATETIME_VALUE:
					return createDateTimeValuePropertyAttributesList();
				// For OBJECT_EVENT_LOG, LOG_BUFFER resolves to BACNET_EVENT_LOG_RECORD/61 rather
				// than the trend-log record type.
				case BACnetObjectType.OBJECT_EVENT_LOG:
					return createEventLogPropertyAttributesList();
				case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
					return createTrendLogMultiplePropertyAttributesList();
				// For OBJECT_LIGHTING_OUTPUT, LIGHTING_COMMAND resolves to
				// BACNET_LIGHTING_COMMAND/28 marked W.
				case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
					return createLightingOutputPropertyAttributesList();
				case BACnetObjectType.OBJECT_GLOBAL_GROUP:
					return createGlobalGroupPropertyAttributesList();
				// For OBJECT_NETWORK_PORT, NETWORK_TYPE is the only entry beyond the shared status
				// ones.
				case BACnetObjectType.OBJECT_NETWORK_PORT:
					return createNetworkPortPropertyAttributesList();
				// Any other value lands here, including enum members without a case and integers
				// cast to BACnetObjectType that name no member.
				default:
					// The throw happens before GetPropertyAttributesList's Add, so nothing is
					// cached for the unsupported type and each retry throws
					// NotImplementedException again.
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Returns the descriptor array for objType, building it on the first call for that type.
		/// For example, a first call with OBJECT_ANALOG_INPUT runs the builder and stores the
		/// array. A second call finds the key and returns that same array without rebuilding.
		/// Unsupported types propagate NotImplementedException from the dispatcher.
		/// </summary>
		public static BACnetPropertyAttributes[] GetPropertyAttributesList(BACnetObjectType objType)
		{
			// ContainsKey then Add means the dispatcher runs only on a miss. If the dispatcher
			// throws, Add is never reached and the cache stays unchanged for that type.
			if (!objectPropertyAttributesLists.ContainsKey(objType))
				objectPropertyAttributesLists.Add(objType, createPropertyAttributesList(objType));

			// Returns the cached array itself, not a copy. A caller that overwrites a slot changes
			// what every later call for that type sees. It also changes any map
			// GetPropertyAttributes builds afterwards for that type.
			return objectPropertyAttributesLists[objType];
		}

		/// <summary>
		/// Finds one property's descriptor for an object type through a per-type dictionary built
		/// on first use. For example, (OBJECT_LOOP, ACTION) yields ENUMERATED/4 while
		/// (OBJECT_COMMAND, ACTION) yields BACNET_ACTION_LIST/1200. (OBJECT_GROUP, PRESENT_VALUE)
		/// throws KeyNotFoundException, and an unsupported objType throws NotImplementedException.
		/// </summary>
		public static BACnetPropertyAttributes GetPropertyAttributes(BACnetObjectType objType, BACnetPropertyID propertyId)
		{
			// The map for a type is built once, from the same cached array that
			// GetPropertyAttributesList returns, so both caches start from identical entries.
			if (!objectPropertyAttributesMaps.ContainsKey(objType))
			{
				// A local map is filled completely before being published, so a failure partway
				// through leaves no half-built map in the cache.
				Dictionary<BACnetPropertyID, BACnetPropertyAttributes> map = new Dictionary<BACnetPropertyID, BACnetPropertyAttributes>();
				// Calling GetPropertyAttributesList here also fills the list cache for objType if
				// it was still empty. Any NotImplementedException comes from that call.
				foreach (BACnetPropertyAttributes pa in GetPropertyAttributesList(objType))
				{
					// Dictionary.Add throws ArgumentException if a builder lists the same property
					// ID twice. In that case the local map is dropped, because the store below is
					// skipped, and the next call tries again.
					map.Add(pa.PropertyId, pa);
				} // for
				// The map is stored only after every entry of the array has been added without
				// error.
				objectPropertyAttributesMaps.Add(objType, map);
			} // if

			// The indexer throws KeyNotFoundException when propertyId is not in that type's list,
			// for example STATUS_FLAGS for OBJECT_TRENDLOG. A caller that needs a yes or no answer
			// must catch the exception or scan GetPropertyAttributesList first.
			return objectPropertyAttributesMaps[objType][propertyId];
		}

		/// <summary>
		/// Tells whether a property ID belongs to a fixed set of 13 IDs. It needs no object type
		/// and reads neither cache, so it works even for object types the dispatcher rejects.
		/// </summary>
		public static bool IsArrayOrListProperty(
			BACnetPropertyID propertyId)
		{
			// Membership is by ID alone. ALARM_VALUES is true for every object type, whatever data
			// type its entry carries. ALARM_VALUE, EVENT_MESSAGE_TEXTS, ACTION_TEXT,
			// SUBORDINATE_LIST, LOG_BUFFER and ACTIVE_COV_SUBSCRIPTIONS are not listed and return
			// false.
			return (
				propertyId == BACnetPropertyID.EVENT_TIME_STAMPS ||
				propertyId == BACnetPropertyID.DATE_LIST ||
				propertyId == BACnetPropertyID.OBJECT_LIST ||
				propertyId == BACnetPropertyID.CONFIGURATION_FILES ||
				propertyId == BACnetPropertyID.STATE_TEXT ||
				propertyId == BACnetPropertyID.PRIORITY_ARRAY ||
				propertyId == BACnetPropertyID.ALARM_VALUES ||
				propertyId == BACnetPropertyID.FAULT_VALUES ||
				propertyId == BACnetPropertyID.PRIORITY ||
				propertyId == BACnetPropertyID.RECIPIENT_LIST ||
				propertyId == BACnetPropertyID.WEEKLY_SCHEDULE ||
				propertyId == BACnetPropertyID.EXCEPTION_SCHEDULE ||
				propertyId == BACnetPropertyID.LIST_OF_OBJECT_PROPERTY_REFERENCES);
		}
	}
}
