/*
 * Holds a network port health entry in four slots of the base sequence's Values array, addressed
 * by the private constants at the bottom. The typed properties cast or wrap slot contents on the
 * way in and out. Both constructors leave the optional property identifier empty; only its setter
 * fills it.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// A health entry of a network port: time stamp, result, details and the optional property.
	/// </summary>
	[Serializable]
	public sealed class LannonexPortHealth : LannonexSequence {

		public LannonexPortHealth()
			: base(_Size) {
		}

		/// <summary>
		/// Fills the first three slots; the property identifier slot stays null, so HasPropertyId
		/// starts false.
		/// </summary>
		public LannonexPortHealth(LannonexDateTime timeStamp, LannonexErrorType result, LannonexCharString details)
			: base(_Size) {
			TimeStamp = timeStamp;
			Result = result;
			Details = details;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_PORT_HEALTH; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		public LannonexDateTime TimeStamp {
			get { return Values[_TimeStamp] as LannonexDateTime; }
			set { Values[_TimeStamp] = value; }
		}

		public LannonexErrorType Result {
			get { return Values[_Result] as LannonexErrorType; }
			set { Values[_Result] = value; }
		}

		public LannonexCharString Details {
			get { return Values[_Details] as LannonexCharString; }
			set { Values[_Details] = value; }
		}

		/// <summary>
		/// Check HasPropertyId first: with the slot empty the getter casts null and then reads
		/// EnumValue from it, so it throws instead of returning a default.
		/// </summary>
		public BACnetPropertyID PropertyId {
			get { return (BACnetPropertyID)((LannonexEnumerated)Values[_PropertyId]).EnumValue; }
			set { Values[_PropertyId] = new LannonexEnumerated((int)value, typeof(BACnetPropertyID)); }
		}

		public bool HasPropertyId { get { return Values[_PropertyId] != null; } }

		private const int _Size = 4;
		private const int _TimeStamp = 0;
		private const int _Result = 1;
		private const int _Details = 2;
		private const int _PropertyId = 3;
	}
}
