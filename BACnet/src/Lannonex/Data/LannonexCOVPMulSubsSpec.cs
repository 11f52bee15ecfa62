/*
 * Holds one monitored object and its list of property references as two slots of the base
 * sequence.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// One object of a SubscribeCOVPropertyMultiple request with its monitored properties.
	/// </summary>
	[Serializable]
	public sealed class LannonexCOVPMulSubsSpec : LannonexSequence {

		/// <summary>
		/// Delegates with no object and a new empty reference list. ListOfCOVReferences is
		/// therefore non-null and ready for items, while MonitoredObject stays null until set.
		/// </summary>
		public LannonexCOVPMulSubsSpec()
			: this(null, new LannonexArray<LannonexCOVPMulRefs>()) {
		}

		public LannonexCOVPMulSubsSpec(LannonexObjectIdentifier monitoredObject,
			LannonexArray<LannonexCOVPMulRefs> listOfCOVReferences)
			: base(_Size) {
			MonitoredObject = monitoredObject;
			// A null list is accepted and is what the getter then returns.
			ListOfCOVReferences = listOfCOVReferences;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.COVPMulSubsSpec; }
		}

		public LannonexObjectIdentifier MonitoredObject {
			get { return Values[_MonitoredObject] as LannonexObjectIdentifier; }
			set { Values[_MonitoredObject] = value; }
		}

		public LannonexArray<LannonexCOVPMulRefs> ListOfCOVReferences {
			get { return Values[_ListOfCOVReferences] as LannonexArray<LannonexCOVPMulRefs>; }
			set { Values[_ListOfCOVReferences] = value; }
		}

		private const int _Size = 2;
		private const int _MonitoredObject = 0;
		private const int _ListOfCOVReferences = 1;
	}
}
