/*
 * Holds a BACnetRecipient as a choice whose tag says whether value is a device identifier, an
 * address or nothing yet. The Device and Address setters reject null and set value and tag
 * together. Their getters throw InvalidCastException unless the tag matches. Clone copies the tag
 * and copies the payload through CloneType when the payload implements ILannonexCloneable.
 */
using System;
using System.Xml.Serialization;
using BACnet.Types;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnetRecipient: a device (by object identifier) or an address, told apart by the tag.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(LannonexObjectIdentifier))]
    [XmlInclude(typeof(LannonexAddress))]
    [XmlInclude(typeof(LannonexNull))]
    public sealed class LannonexRecipient : LannonexChoice, ILannonexCloneable, ILannonexCloneable<LannonexRecipient> {
        /// <summary>
        /// A recipient that names nobody yet.
        /// </summary>
        public LannonexRecipient() {
            // A LannonexNull payload with the Null tag, so neither Device nor Address can be read
            // until one of them is set.
            value = new LannonexNull();
            tag = (int)BACnetRecipientType.Null;
        }

        public LannonexRecipient(LannonexObjectIdentifier device) {
            Device = device;
        }

        public LannonexRecipient(LannonexAddress address) {
            Address = address;
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.Recipient; }
        }

        public BACnetRecipientType Tag {
            get { return (BACnetRecipientType)tag; }
        }

        /// <summary>
        /// Gets the tag's display text from the BACnetRecipientType enumeration.
        /// </summary>
        protected override string getDisplayStringForTag() {
            return LannonexEnumerated.GetDisplayStringForType(typeof(BACnetRecipientType), tag);
        }

        [XmlIgnore]
        public LannonexObjectIdentifier Device {
            get {
                if (Tag != BACnetRecipientType.Device) throw new InvalidCastException();
                return value as LannonexObjectIdentifier;
            }
            // Inside the setter, value is the incoming argument and this.value is the stored
            // field; null is refused before either field changes.
            set {
                if (value == null) throw new ArgumentNullException();
                this.value = value;
                tag = (int)BACnetRecipientType.Device;
            }
        }

        [XmlIgnore]
        public LannonexAddress Address {
            get {
                if (Tag != BACnetRecipientType.Address) throw new InvalidCastException();
                return value as LannonexAddress;
            }
            set {
                if (value == null) throw new ArgumentNullException();
                this.value = value;
                tag = (int)BACnetRecipientType.Address;
            }
        }

        public LannonexRecipient Clone() {
            var copy = new LannonexRecipient();
            copy.tag = tag;
            var cloneable = value as ILannonexCloneable;
            // Payloads that are not ILannonexCloneable are shared between the original and the
            // copy rather than duplicated.
            copy.value = cloneable != null ? cloneable.CloneType() : value;
            return copy;
        }

        public LannonexType CloneType() {
            return Clone();
        }
    }
}
