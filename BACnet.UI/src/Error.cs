/*
 * Holds one error message, optionally tied to an object identifier, a property ID or both. Values
 * are set only through the constructors and are read-only afterwards.
 */
using System;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.UI {
    internal class Error {
        private LannonexObjectIdentifier objId;
        private BACnetPropertyID? propertyId;
        private String errorText;


        public Error(String errorText) {
            this.errorText = errorText;
        }
        /// <summary>
        /// Every constructor chains down to the text-only one, so errorText is always assigned;
        /// fields not passed keep their defaults, with propertyId left null.
        /// </summary>
        public Error(LannonexObjectIdentifier objId, String errorText) : this(errorText) {
            this.objId = objId;
        }
        public Error(BACnetPropertyID? propertyId, String errorText) : this(errorText) {
            this.propertyId = propertyId;
        }
        /// <summary>
        /// Chains through the object-identifier constructor, which sets errorText first and then
        /// objId, before propertyId is set here.
        /// </summary>
        public Error(LannonexObjectIdentifier objId, BACnetPropertyID? propertyId, String errorText) : this(objId, errorText) {
            this.propertyId = propertyId;
        }

        public LannonexObjectIdentifier ObjId {
            get { return objId; }
        }

        public BACnetPropertyID? PropertyId {
            get { return propertyId; }
        }

        public String ErrorText {
            get { return errorText; }
        }
    }
}
