using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// One command of an action list: write PropertyValue to a property of an object (of a device
	/// when DeviceId is set) with priority, post delay and the failure flags.
	/// </summary>
	[Serializable]
	public sealed class LannonexActionCommand : LannonexSequence {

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

		public bool HasDeviceID { get { return DeviceId != null; } }

		public LannonexObjectIdentifier ObjectId {
			get { return Values[_ObjectId] as LannonexObjectIdentifier; }
			set { Values[_ObjectId] = value; }
		}

		public BACnetPropertyID PropertyId { get; set; }

		public int? PropertyArrayIndex { get; set; }

		public LannonexType PropertyValue {
			get { return Values[_PropertyValue]; }
			set { Values[_PropertyValue] = value; }
		}

		public int Priority { get; set; }

		public uint? PostDelay { get; set; }

		public bool QuitOnFailure { get; set; }

		public bool WriteSuccessful { get; set; }

		private const int _Size = 3;
		private const int _DeviceId = 0;
		private const int _ObjectId = 1;
		private const int _PropertyValue = 2;
	}
}
