/*
 * Pairs a BACnet object type with a display text, and orders such pairs by the object type's
 * numeric enum value alone.
 */
using System;
using BACnet.Types;

namespace BACnet.UI {
    internal class EdeObjectTypeReference : IComparable<EdeObjectTypeReference> {
        private BACnetObjectType objType;
        private String text;


        public EdeObjectTypeReference(BACnetObjectType objType, String text) {
            this.objType = objType;
            this.text = text;
        }

        public BACnetObjectType ObjType {
            get { return objType; }
        }

        public String Text {
            get { return text; }
        }

        /// <summary>
        /// Returns the difference of the two enum values, so 8 against 3 gives 5 and sorts after;
        /// the text plays no part.
        /// </summary>
        public Int32 CompareTo(EdeObjectTypeReference other) {
            return (Int32)objType - (Int32)other.objType;
        }
    }
}
