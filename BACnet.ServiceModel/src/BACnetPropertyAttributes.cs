using BACnet.Access;
using BACnet.Types;

namespace BACnet.ServiceModel
{
    /// <summary>
    /// The attribute type is used to describe a property's data type and behaviour; e.g. whether the property is constant or dynamic.
    /// The struct variables must be filled in the order in which they are specified.
    /// <note type="implementnotes">BACnetPropertyAttributes_t in bacnet-stack (server)</note>
    /// </summary>
    public struct BACnetPropertyAttributes
    {
        /// <summary>
        /// Sole key for Equals: two attributes with the same PropertyId compare equal even when
        /// type, requirements or buffer size differ.
        /// </summary>
        public readonly BACnetPropertyID PropertyId;

        /// <summary>
        /// The datatype of the property; this value is not evaluated for REQUIRED properties.
        /// </summary>
        public readonly BACnetDataType DataType;

        /// <summary>
        /// A value from the BACnetPropertiesRequirements_t type.
        /// </summary>
        public readonly BACnetPropertyRequirements Requirements;

        /// <summary>
        /// The maximum size of the data type; this field is used to determine if the property contents will fit into the buffer supplied by the BACnet service.
        /// If the property contents are larger than the read buffer an exception shall be raised.
        /// For example, the ObjectName property has the datatype BACNET_APPLICATION_TAG_CHARACTER_STRING, and the MaxBufferSize is MAX_CHARACTER_STRING_BYTES by default.
        /// The application program may choose to override this constant to reduce memory consumption.
        /// </summary>
        public readonly int MaxReadBufferSize;

        /// <summary>
        /// Fields are readonly and assigned only here, so a value never changes after construction;
        /// the default struct has every field at its zero value.
        /// </summary>
        public BACnetPropertyAttributes(
            BACnetPropertyID propertyId,
            BACnetDataType dataType,
            BACnetPropertyRequirements requirements,
            int maxReadBufferSize
         )
        {
            PropertyId = propertyId;
            DataType = dataType;
            Requirements = requirements;
            MaxReadBufferSize = maxReadBufferSize;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // A boxed value of another type, or null, is never equal.
            if(!(obj is BACnetPropertyAttributes))
            {
                return false;
            }
            BACnetPropertyAttributes other = (BACnetPropertyAttributes)obj;
            return this.PropertyId == other.PropertyId;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return PropertyId.GetHashCode();
        }
    }
}
