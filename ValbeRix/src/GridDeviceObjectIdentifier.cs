/*
 * Wraps an object identifier and an optional device identifier as a sortable grid value. The
 * constructor builds the display text and the object type's display name once, so ToString and
 * CompareTo only read these stored strings. Comparison puts entries without a device before those
 * with one, then orders by device, by type name ignoring case, and by instance number.
 */
using Lannonex.Data;
using System;

namespace ValbeRix {

	public class GridDeviceObjectIdentifier : IComparable {

		private string displayString;
		private string objTypeString;
		private string objName;
		private string descr;

		public GridDeviceObjectIdentifier(LannonexObjectIdentifier deviceId, LannonexObjectIdentifier objId, string objName = null, string descr = null) {

			DeviceId = deviceId;
			ObjId = objId;
			this.objName = objName;
			this.descr = descr;
			if (deviceId != null) {
				displayString = string.Format("{0}, {1}", deviceId.FormatDisplayString().TrimRoundBrackets(), objId.FormatDisplayString().TrimRoundBrackets());
			} else {
				displayString = objId.FormatDisplayString().TrimRoundBrackets();
			}

			objTypeString = LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType), objId.Type);
		}

		public LannonexObjectIdentifier DeviceId { get; private set; }
		public LannonexObjectIdentifier ObjId { get; private set; }

		public bool HasDeviceId {
			get { return DeviceId != null; }
		}

		public override string ToString() {
			// Brackets are added whenever either text is non-null, even if both are blank, which
			// gives just "[display]".
			if (objName == null && descr == null) {
				return displayString;
			}

			string result = string.Format("[{0}]", displayString);
			if (!string.IsNullOrWhiteSpace(objName)) {
				result += string.Format(" {0}", objName);
			}
			if (!string.IsNullOrWhiteSpace(descr)) {
				result += string.Format(" ({0})", descr);
			}
			return result;
		}

		public int CompareTo(Object obj) {
			GridDeviceObjectIdentifier o = (GridDeviceObjectIdentifier)obj;
			if (HasDeviceId && !o.HasDeviceId) {
				return 1;
			} else if (!HasDeviceId && o.HasDeviceId) {
				return -1;
			}
			int i = 0;
			if (HasDeviceId) {
				i = DeviceId.CompareTo(o.DeviceId);
			}
			if (i == 0) {
				i = string.Compare(objTypeString, o.objTypeString, true);
				if (i == 0) {
					// The sign of the difference gives the order; for example, 3 - 7 gives -4.
					i = ObjId.InstNum - o.ObjId.InstNum;
				}
			}
			return i;
 		}

	}
}
