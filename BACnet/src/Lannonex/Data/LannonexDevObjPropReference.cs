/*
 * Holds a reference to one property of an object, with an optional array index and an optional
 * device, in four slots of the base sequence. The object identifier is created empty on first read
 * if nothing set it. The property is kept as a LannonexEnumerated and the index as a
 * LannonexInteger, and the device slot stays null when absent. The shorter constructors all
 * forward to the four-argument one with null for what they lack. CompareTo and Clone read through
 * the properties, so they see the same defaults and trigger the same lazy creation.
 */
using System;
using System.Xml.Serialization;
using BACnet.Types;

namespace Lannonex.Data {
    /// <summary>
    /// A BACnetDeviceObjectPropertyReference: an object, one of its properties, optionally an
    /// array index and optionally the device that holds the object.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(LannonexObjectIdentifier))]
    [XmlInclude(typeof(LannonexEnumerated))]
    [XmlInclude(typeof(LannonexInteger))]
    public sealed class LannonexDevObjPropReference : LannonexSequence, ILannonexCloneable, ILannonexCloneable<LannonexDevObjPropReference>, IComparable<LannonexDevObjPropReference> {
        /// <summary>
        /// Slot count. The four index constants below fix the slot order as object, property,
        /// index, device, independent of the device-first order of the constructor arguments.
        /// </summary>
        const int _Size = 4;

        const int _ObjectID = 0;
        const int _PropertyID = 1;
        const int _ArrayIndex = 2;
        const int _DeviceID = 3;

        public LannonexDevObjPropReference() : base(_Size) {
        }

        public LannonexDevObjPropReference(LannonexObjectIdentifier objectID, BACnetPropertyID propertyID)
            : this(null, objectID, propertyID, null) {
        }

        public LannonexDevObjPropReference(LannonexObjectIdentifier objectID, BACnetPropertyID propertyID, int? arrayIndex)
            : this(null, objectID, propertyID, arrayIndex) {
        }

        public LannonexDevObjPropReference(LannonexObjectIdentifier deviceID, LannonexObjectIdentifier objectID, BACnetPropertyID propertyID)
            : this(deviceID, objectID, propertyID, null) {
        }

        public LannonexDevObjPropReference(LannonexObjectIdentifier deviceID, LannonexObjectIdentifier objectID, BACnetPropertyID propertyID, int? arrayIndex)
            : base(_Size) {
            DeviceID = deviceID;
            // A null object leaves the slot empty instead of calling the setter, which throws on
            // null. The getter later fills the slot with a new identifier.
            if (objectID != null) ObjectID = objectID;
            PropertyID = propertyID;
            ArrayIndex = arrayIndex;
        }

        public override BACnetAppDataType AppDataType {
            get { return BACnetAppDataType.DevObjPropReference; }
        }

        [XmlIgnore]
        public LannonexObjectIdentifier ObjectID {
            get {
                // Lazy creation means this getter writes to Values. Reading ObjectID, including
                // from CompareTo or Clone, fills an empty slot.
                if (Values[_ObjectID] == null) Values[_ObjectID] = new LannonexObjectIdentifier();
                return Values[_ObjectID] as LannonexObjectIdentifier;
            }
            set {
                // Refusing null lets CompareTo and Clone call methods on ObjectID without checks.
                if (value == null) throw new ArgumentNullException("ObjectID");
                Values[_ObjectID] = value;
            }
        }

        [XmlIgnore]
        public BACnetPropertyID PropertyID {
            get {
                // An empty slot reads as the enum's default value.
                if (Values[_PropertyID] == null) return default(BACnetPropertyID);
                return (BACnetPropertyID)(Values[_PropertyID] as LannonexEnumerated).EnumValue;
            }
            set { Values[_PropertyID] = new LannonexEnumerated(value); }
        }

        /// <summary>
        /// The array index, or null when the whole property is meant.
        /// </summary>
        [XmlIgnore]
        public int? ArrayIndex {
            get {
                var index = Values[_ArrayIndex] as LannonexInteger;
                return index == null ? (int?)null : index.Value;
            }
            // Null empties the slot, which sets HasArrayIndex back to false.
            set { Values[_ArrayIndex] = value.HasValue ? new LannonexInteger(value.Value) : null; }
        }

        [XmlIgnore]
        public LannonexObjectIdentifier DeviceID {
            get { return Values[_DeviceID] as LannonexObjectIdentifier; }
            set { Values[_DeviceID] = value; }
        }

        public bool HasDeviceID {
            get { return DeviceID != null; }
        }

        public bool HasArrayIndex {
            get { return ArrayIndex.HasValue; }
        }

        /// <summary>
        /// Orders by device instance (none first), object, property and array index (none first).
        /// </summary>
        public int CompareTo(LannonexDevObjPropReference other) {
            if (other == null) return 1;
            // A missing device counts as -1 and so sorts before any device instance. With no
            // device here and instance 5 there, -1 compared with 5 gives a negative result.
            int result = (HasDeviceID ? DeviceID.InstNum : -1).CompareTo(other.HasDeviceID ? other.DeviceID.InstNum : -1);
            if (result == 0) result = ObjectID.CompareTo(other.ObjectID);
            if (result == 0) result = ((int)PropertyID).CompareTo((int)other.PropertyID);
            // A missing index counts as -1, so a reference to the whole property sorts before
            // index 0 of the same object and property.
            if (result == 0) result = (ArrayIndex ?? -1).CompareTo(other.ArrayIndex ?? -1);
            return result;
        }

        public LannonexDevObjPropReference Clone() {
            // The device and object identifiers are cloned. The property and index are passed as
            // values and wrapped again by the constructor, and a missing device stays null.
            return new LannonexDevObjPropReference(
                DeviceID == null ? null : DeviceID.Clone(), ObjectID.Clone(), PropertyID, ArrayIndex);
        }

        public LannonexType CloneType() {
            return Clone();
        }
    }
}
