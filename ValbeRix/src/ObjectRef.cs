/*
 * Pairs a stored historical object and a live BACnet object that share an object identifier into
 * one reference, ordered by that identifier. CreateList keeps its list sorted by identifier. It
 * adds a device's historical objects first, then its BACnet objects. Each BACnet object either
 * goes into its sorted slot or is attached to the existing entry with the same identifier.
 */
using System;
using System.Collections.Generic;
using BACnet.UI;
using BACnet.ServiceModel;
using Lannonex.Data;

namespace ValbeRix {
    public class ObjectRef : IComparable<ObjectRef> {
        private HistObject histObject;
        private BACnetObject bacnetObject;

        public ObjectRef( HistObject histObject ) {
            this.histObject = histObject;
        }

        public ObjectRef( BACnetObject bacnetObject ) {
            this.bacnetObject = bacnetObject;
        }

        public HistObject HistObject {
            get {
                return this.histObject;
            }
            set {
                this.histObject = value;
            }
        }

        public BACnetObject BACnetObject {
            get {
                return this.bacnetObject;
            }
            set {
                this.bacnetObject = value;
            }
        }

        /// <summary>
        /// Orders by object identifier. The identifier comes from the historical object's type and
        /// instance number when one is set, otherwise from the BACnet object. If both are null,
        /// ObjId is read from null and a NullReferenceException follows.
        /// </summary>
        public int CompareTo( ObjectRef other ) {
            LannonexObjectIdentifier objId1 = null;
            if ( this.histObject != null ) {
                objId1 = new LannonexObjectIdentifier( this.histObject.ObjType, this.histObject.InstNum );
            } else {
                objId1 = this.bacnetObject.ObjId;
            }
            LannonexObjectIdentifier objId2 = null;
            if ( other.histObject != null ) {
                objId2 = new LannonexObjectIdentifier( other.histObject.ObjType, other.histObject.InstNum );
            } else {
                objId2 = other.bacnetObject.ObjId;
            }
            return objId1.CompareTo( objId2 );
        }

        public static List<ObjectRef> CreateList( DeviceRef deviceRef ) {
            List<ObjectRef> list = new List<ObjectRef>();
            if ( deviceRef.HistDevice != null ) {
                foreach ( HistObject histObj in deviceRef.HistDevice.ObjectList ) {
                    ObjectRef objRef = new ObjectRef( histObj );
                    // BinarySearch needs the list to stay sorted by CompareTo. A negative result
                    // is the bitwise complement of the insertion point, so -3 means insert at
                    // index 2.
                    int index = list.BinarySearch( objRef );
                    if ( index < 0 ) {
                        list.Insert( ~index, objRef );
                    } else {
                        // The identifier is already present, so the new wrapper is dropped and the
                        // existing entry takes this object. A later duplicate overwrites an
                        // earlier one.
                        objRef = list[index];
                        objRef.HistObject = histObj;
                    }
                }
            }
            if ( deviceRef.BACnetDevice != null ) {
                foreach ( BACnetObject bacnetObj in deviceRef.BACnetDevice.BACnetObjectList ) {
                    ObjectRef objRef = new ObjectRef( bacnetObj );
                    int index = list.BinarySearch( objRef );
                    if ( index < 0 ) {
                        list.Insert( ~index, objRef );
                    } else {
                        // A match here joins a BACnet object to the historical entry it
                        // corresponds to. That entry keeps its historical object, which still
                        // supplies the identifier used for ordering.
                        objRef = list[index];
                        objRef.BACnetObject = bacnetObj;
                    }
                }
            }
            return list;
        }
    }
}
