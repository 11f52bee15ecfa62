/*
 * Holds one property read result as a four-slot sequence from the base class: object, device,
 * value and error sit in slots 0 to 3 of Values, while the property number and array index are
 * plain auto-properties outside it. The constructor used decides the outcome, because HasValue
 * only tests whether the error slot is null.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data.ServiceInfo {
	/// <summary>
	/// The result of reading one property: the value, or the error when the read failed.
	/// </summary>
	[Serializable]
	public sealed class LannonexPropertyAccessResult : LannonexSequence {

		public LannonexPropertyAccessResult()
			: base(_Size) {
		}

		public LannonexPropertyAccessResult(LannonexObjectIdentifier objectId, BACnetPropertyID propertyId, int index,
			LannonexObjectIdentifier deviceId, LannonexType value)
			: base(_Size) {
			ObjectId = objectId;
			PropertyId = propertyId;
			Index = index;
			DeviceId = deviceId;
			Value = value;
		}

		/// <summary>
		/// Sets Error instead of Value, so HasValue turns false as long as the error passed in is
		/// not null.
		/// </summary>
		public LannonexPropertyAccessResult(LannonexObjectIdentifier objectId, BACnetPropertyID propertyId, int index,
			LannonexObjectIdentifier deviceId, LannonexErrorType error)
			: base(_Size) {
			ObjectId = objectId;
			PropertyId = propertyId;
			Index = index;
			DeviceId = deviceId;
			Error = error;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_PROPERTY_ACCESS_RESULT; }
		}

		public LannonexObjectIdentifier ObjectId {
			get { return Values[_ObjectId] as LannonexObjectIdentifier; }
			set { Values[_ObjectId] = value; }
		}

		public BACnetPropertyID PropertyId { get; set; }

		public int Index { get; set; }

		/// <summary>
		/// Null when the property is in the device that was asked.
		/// </summary>
		public LannonexObjectIdentifier DeviceId {
			get { return Values[_DeviceId] as LannonexObjectIdentifier; }
			set { Values[_DeviceId] = value; }
		}

		/// <summary>
		/// True whenever the error slot is empty, which includes an instance built with the
		/// parameterless constructor.
		/// </summary>
		public bool HasValue { get { return Error == null; } }

		public LannonexType Value {
			get { return Values[_Value]; }
			set { Values[_Value] = value; }
		}

		public LannonexErrorType Error {
			get { return Values[_Error] as LannonexErrorType; }
			set { Values[_Error] = value; }
		}

		/// <summary>
		/// Size handed to the base constructor; each slot index below must stay under it.
		/// </summary>
		private const int _Size = 4;
		private const int _ObjectId = 0;
		private const int _DeviceId = 1;
		private const int _Value = 2;
		private const int _Error = 3;
	}
}
