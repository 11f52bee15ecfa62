/*
 * Models one action command as nine positions of the base Values list, each property a typed view
 * of one position. Optional parts (device, array index, post delay) are stored as a null slot when
 * absent. Priority and the two flags fall back to 0 or false when their slot is empty or holds
 * another type.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// One command of an action list: write PropertyValue to a property of an object (of a device
	/// when DeviceId is set) with priority, post delay and the failure flags.
	/// </summary>
	[Serializable]
	public sealed class LannonexActionCommand : LannonexSequence {

		/// <summary>
		/// All nine slots start empty: Priority reads 0, both flags read false, and the
		/// object-typed and nullable parts read null.
		/// </summary>
		public LannonexActionCommand()
			: base(_Size) {
		}

		public LannonexActionCommand(LannonexObjectIdentifier deviceId, LannonexObjectIdentifier objectId,
			BACnetPropertyID propertyId, int? propertyArrayIndex, LannonexType propertyValue, int priority,
			uint? postDelay, bool quitOnFailure, bool writeSuccessful)
			: base(_Size) {
			DeviceId = deviceId;
			ObjectId = objectId;
			PropertyId = propertyId;
			PropertyArrayIndex = propertyArrayIndex;
			PropertyValue = propertyValue;
			Priority = priority;
			PostDelay = postDelay;
			QuitOnFailure = quitOnFailure;
			WriteSuccessful = writeSuccessful;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.ActionCommand; }
		}

		/// <summary>
		/// Null when the command addresses the device itself.
		/// </summary>
		public LannonexObjectIdentifier DeviceId {
			get { return Values[_DeviceId] as LannonexObjectIdentifier; }
			set { Values[_DeviceId] = value; }
		}

		/// <summary>
		/// True only when the slot holds a LannonexObjectIdentifier, since the getter's as-cast
		/// turns any other content into null.
		/// </summary>
		public bool HasDeviceID { get { return DeviceId != null; } }

		public LannonexObjectIdentifier ObjectId {
			get { return Values[_ObjectId] as LannonexObjectIdentifier; }
			set { Values[_ObjectId] = value; }
		}

		public BACnetPropertyID PropertyId {
			// An empty slot gives the zero value of BACnetPropertyID; setting always replaces the
			// slot with a new LannonexEnumerated that carries the enum type.
			get { return Values[_PropertyId] == null ? default(BACnetPropertyID) : (BACnetPropertyID)((LannonexEnumerated)Values[_PropertyId]).EnumValue; }
			set { Values[_PropertyId] = new LannonexEnumerated((int)value, typeof(BACnetPropertyID)); }
		}

		public int? PropertyArrayIndex {
			get { var v = Values[_PropertyArrayIndex] as LannonexInteger; return v == null ? (int?)null : v.Value; }
			// Assigning null clears the slot, which the getter reports as null; setting 3 stores
			// LannonexInteger(3), which reads back as 3.
			set { Values[_PropertyArrayIndex] = value.HasValue ? new LannonexInteger(value.Value) : null; }
		}

		public LannonexType PropertyValue {
			get { return Values[_PropertyValue]; }
			set { Values[_PropertyValue] = value; }
		}

		public int Priority {
			// An empty slot reads as 0; the setter stores the number as a LannonexUnsigned, so 8
			// becomes LannonexUnsigned(8).
			get { var v = Values[_Priority] as LannonexUnsigned; return v == null ? 0 : (int)v.Value; }
			set { Values[_Priority] = new LannonexUnsigned((uint)value); }
		}

		public uint? PostDelay {
			get { var v = Values[_PostDelay] as LannonexUnsigned; return v == null ? (uint?)null : v.Value; }
			set { Values[_PostDelay] = value.HasValue ? new LannonexUnsigned(value.Value) : null; }
		}

		public bool QuitOnFailure {
			// An empty or non-boolean slot reads as false, so a freshly built command does not
			// report quit-on-failure.
			get { var v = Values[_QuitOnFailure] as LannonexBoolean; return v != null && v.Value; }
			set { Values[_QuitOnFailure] = new LannonexBoolean(value); }
		}

		public bool WriteSuccessful {
			get { var v = Values[_WriteSuccessful] as LannonexBoolean; return v != null && v.Value; }
			set { Values[_WriteSuccessful] = new LannonexBoolean(value); }
		}

		/// <summary>
		/// Slot numbers do not follow the constructor's parameter order (PropertyValue is 2,
		/// PropertyId is 3), so code reaching into Values by position must use these constants.
		/// </summary>
		private const int _Size = 9;
		private const int _DeviceId = 0;
		private const int _ObjectId = 1;
		private const int _PropertyValue = 2;
		private const int _PropertyId = 3;
		private const int _PropertyArrayIndex = 4;
		private const int _Priority = 5;
		private const int _PostDelay = 6;
		private const int _QuitOnFailure = 7;
		private const int _WriteSuccessful = 8;
	}
}
