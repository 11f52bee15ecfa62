/*
 * Pairs a BACnet engineering unit with a display text, and orders such pairs by the unit's numeric
 * enum value alone.
 */
using System;
using BACnet.Types;

namespace BACnet.UI {
    internal class EdeUnitReference : IComparable<EdeUnitReference> {
        private BACnetEngineeringUnits unit;
        private String text;


        public EdeUnitReference(BACnetEngineeringUnits unit, String text) {
            this.unit = unit;
            this.text = text;
        }

        public BACnetEngineeringUnits Unit {
            get { return unit; }
        }

        public String Text {
            get { return text; }
        }

        /// <summary>
        /// Returns the difference of the two enum values, so 62 against 95 gives -33 and sorts
        /// first; the text is ignored.
        /// </summary>
        public Int32 CompareTo(EdeUnitReference other) {
            return (Int32)unit - (Int32)other.unit;
        }
    }
}
