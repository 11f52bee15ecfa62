using BACnet.Access;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.ServiceModel {

    /// <summary>
    /// This class represents a property with ID, access and BACnetValue.
    /// </summary>
    public sealed class BACnetPropertyInit {

        /// <summary>
        /// Initializes a new instance of <see cref="BACnetPropertyInit"/> class.
        /// </summary>
        /// <param name="propertyID">The property ID.</param>
        /// <param name="access">The property access.</param>
        /// <param name="propertyValue">The property value.</param>
		public BACnetPropertyInit(BACnetPropertyID propertyID, BACnetAccess access, BACnetData propertyValue) {
			// Keeps the given values as they are, with no checks; each value is read-only after
			// construction.
			PropertyID = propertyID;
            Access = access;
			PropertyValue = propertyValue;
		}

        /// <summary>
        /// Gets the property ID.
        /// </summary>
        /// <value>
        /// The property ID.
        /// </value>
        public BACnetPropertyID PropertyID { get; private set; }

        /// <summary>
        /// Gets the access.
        /// </summary>
        /// <value>
        /// The access.
        /// </value>
        public BACnetAccess Access { get; private set; }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <value>
        /// The property value.
        /// </value>
		public BACnetData PropertyValue { get; private set; }
	}
}
