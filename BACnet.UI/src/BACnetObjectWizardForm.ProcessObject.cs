/*
 * Reads individual property values of a process object and returns them as typed results. Each
 * getter fetches one property ID through GetPropertyValue and returns null when the property is
 * absent. Most getters then either check the application data type, writing a debug message and
 * returning null on a mismatch, or cast the value directly. GetEventMessageTexts and GetAction
 * return an empty array instead of null. DEBUG is defined so that the Debug.WriteLine diagnostics
 * in this file are compiled in every build configuration.
 */
#define DEBUG
using System;

using System.Windows.Forms;

using Lannonex.Data;
using System.Diagnostics;
using BACnet.Access;
using System.Net.NetworkInformation;
using BACnet.Types;

namespace BACnet.UI {
    public partial class BACnetObjectWizardForm : Form {
        #region classes

        /// <summary>
        /// The "BACnetObject" like data struct inside BACnet Explorer
        /// </summary>
        public partial class BACnetProcessObject : BACnetObject {

            /// <summary>
            /// Null here can mean either that the property is missing or that it is not an array of
            /// device-object-property references, so callers cannot tell these two cases apart.
            /// </summary>
            public LannonexArray<LannonexDevObjPropReference> GetTrendMultipleDevObjPropReferences() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.LOG_DEVICE_OBJECT_PROPERTY);
                if (lPropertyValue == null) {
                    return null;
                }

                // Both conditions must hold, so a single reference that is not wrapped in an array
                // is rejected as well.
                if (!(lPropertyValue.IsArray && lPropertyValue.AppDataType == LannonexType.BACnetAppDataType.BACnetDevObjPropReference)) {
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }

                var lArray = ((LannonexArray<LannonexDevObjPropReference>)lPropertyValue);

                return lArray;
            }

            public uint? GetNotificationClass() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.NOTIFICATION_CLASS);
                if (lPropertyValue == null) {
                    return null;
                }

                // There is no type check before this cast, so a stored value of any other type
                // makes it throw InvalidCastException.
                var lUnsigned = (LannonexUnsigned)lPropertyValue;
                return lUnsigned.Value;
            }

            /// <summary>
            /// Three numeric encodings are accepted and each is widened to double; for example, an
            /// Unsigned 5 yields 5.0 and a Real 0.5 yields 0.5.
            /// </summary>
            public double? GetCovIncrement() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.COV_INCREMENT);
                if (lPropertyValue == null) {
                    return null;
                }

                switch (lPropertyValue.AppDataType) {
                    case LannonexType.BACnetAppDataType.Unsigned:
                        return ((LannonexUnsigned)lPropertyValue).Value;
                    case LannonexType.BACnetAppDataType.Real:
                        return ((LannonexReal)lPropertyValue).Value;
                    case LannonexType.BACnetAppDataType.Double:
                        return ((LannonexDouble)lPropertyValue).Value;
                }
                // Any other data type ends here and returns null without a debug message, unlike
                // the other checked getters.
                return null;
            }

            public LannonexClientCOV GetClientCovIncrement() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.CLIENT_COV_INCREMENT);
                if (lPropertyValue == null) {
                    return null;
                }

                // Only a value tagged BACnetClientCov is cast; every other tag is logged and
                // mapped to null.
                if (lPropertyValue.AppDataType != LannonexType.BACnetAppDataType.BACnetClientCov) {
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }
                var lValue = (LannonexClientCOV)lPropertyValue;
                return lValue;
            }

            public ILannonexEventTransitionBits GetAckRequired() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.ACK_REQUIRED);
                if (lPropertyValue == null) {
                    return null;
                }

                // This casts to the interface with no check first, so the stored value must
                // implement ILannonexEventTransitionBits or the cast throws.
                var lBacnetEventBits = (ILannonexEventTransitionBits)lPropertyValue;
                return lBacnetEventBits;
            }

            public LannonexArray<LannonexUnsigned> GetPriority() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.PRIORITY);
                if (lPropertyValue == null) {
                    return null;
                }


                // The value must be an array whose elements are Unsigned, so a single Unsigned
                // priority is rejected and returns null.
                if (lPropertyValue == null || !(lPropertyValue.IsArray && lPropertyValue.AppDataType == LannonexType.BACnetAppDataType.Unsigned)) {
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }

                var lArray = ((LannonexArray<LannonexUnsigned>)lPropertyValue);

                return lArray;
            }

            /// <summary>
            /// The empty array created first is the fallback result, so callers can iterate without
            /// a null check when the texts are missing or have an unexpected shape.
            /// </summary>
            public LannonexArray<LannonexCharString> GetEventMessageTexts() {
                var lArray = new LannonexArray<LannonexCharString>();
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.EVENT_MESSAGE_TEXTS);
                // The cast below is reached only when the value is present, its data type is
                // CharString and its BasicType equals 0. Failing any one of these returns the
                // empty array.
                if (lPropertyValue == null || lPropertyValue.AppDataType != LannonexType.BACnetAppDataType.CharString || (uint)lPropertyValue.BasicType != 0) {
                    return lArray;
                }

                lArray = ((LannonexArray<LannonexCharString>)lPropertyValue);
                return lArray;
            }

            /// <summary>
            /// This uses the same empty-array fallback as GetEventMessageTexts, applied to the
            /// action list property.
            /// </summary>
            public LannonexArray<LannonexActionList> GetAction() {
                var lArray = new LannonexArray<LannonexActionList>();
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.ACTION);
                // The value must be tagged BACnetActionList and have BasicType 0 before it is
                // treated as an array of action lists.
                if (lPropertyValue == null || lPropertyValue.AppDataType != LannonexType.BACnetAppDataType.BACnetActionList || (uint)lPropertyValue.BasicType != 0) {
                    return lArray;
                }

                lArray = ((LannonexArray<LannonexActionList>)lPropertyValue);
                return lArray;
            }

            public LannonexDevObjPropReference GetObjectPropertyReference() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.OBJECT_PROPERTY_REFERENCE);
                if (lPropertyValue == null) {
                    return null;
                }

                // Here a single reference is expected, unlike
                // GetTrendMultipleDevObjPropReferences, which requires an array of them.
                if (lPropertyValue.AppDataType != LannonexType.BACnetAppDataType.BACnetDevObjPropReference) {
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }
                var lValue = (LannonexDevObjPropReference)lPropertyValue;
                return lValue;
            }

            public BACnetLoggingType? GetLoggingType() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.LOGGING_TYPE);
                if (lPropertyValue == null) {
                    return null;
                }

                if (lPropertyValue.AppDataType != LannonexType.BACnetAppDataType.Enumerated) {
                    Debug.WriteLine("unexpected BACnetAppDataType");
                    return null;
                }


                // Only Enumerated values reach this conversion to BACnetLoggingType.
                return ((LannonexEnumerated)lPropertyValue).GetEnumValue<BACnetLoggingType>();
            }

            public uint? GetLogInterval() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.LOG_INTERVAL);
                if (lPropertyValue == null) {
                    return null;
                }

                // Like GetNotificationClass, this cast is unchecked and throws if the stored value
                // is not LannonexUnsigned.
                var lUnsigned = (LannonexUnsigned)lPropertyValue;
                return lUnsigned.Value;
            }

            public uint? GetRecordCount() {
                LannonexType lPropertyValue = GetPropertyValue(BACnetPropertyID.RECORD_COUNT);
                if (lPropertyValue == null) {
                    return null;
                }

                // This is an unchecked cast to LannonexUnsigned, as in GetLogInterval.
                var lUnsigned = (LannonexUnsigned)lPropertyValue;
                return lUnsigned.Value;
            }
        }

        /// <summary>
        /// Pairs a property ID with an optional value and orders these pairs by ID alone.
        /// </summary>
        internal class BACnetProperty : IComparable<BACnetProperty> {
            private BACnetPropertyID propertyId;
            private LannonexType value;

            public BACnetProperty(BACnetPropertyID propertyId, LannonexType value) {
                this.propertyId = propertyId;
                this.value = value;
            }

            /// <summary>
            /// With this constructor Value stays null.
            /// </summary>
            public BACnetProperty(BACnetPropertyID propertyId) {
                this.propertyId = propertyId;
            }

            public BACnetPropertyID PropertyId {
                get { return propertyId; }
            }

            public LannonexType Value {
                get { return value; }
            }

            #region IComparable Members

            public int CompareTo(BACnetProperty other) {
                // The sign of the difference gives the order; for example, IDs 5 and 3 give 2, so
                // the first sorts after the second. Values are ignored, so two entries with the
                // same ID compare equal.
                return ((int)this.propertyId) - ((int)other.propertyId);
            }

            #endregion
        }

        // define a class that represents a BACnet vendor entry
        /// <summary>
        /// A class that represents a BACnetVendor
        /// </summary>
        public class BACnetVendor : IComparable<BACnetVendor> {
            private int id;
            private String name;

            /// <summary>
            /// Constructor, Id only
            /// </summary>
            /// <param name="id">Identifier</param>
            public BACnetVendor(int id) {
                // With this constructor Name stays null.
                this.id = id;
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="id">Identifier</param>
            /// <param name="name">Name</param>
            public BACnetVendor(int id, String name) {
                this.id = id;
                this.name = name;
            }

            /// <summary>
            /// ID
            /// </summary>
            public int Id {
                get {
                    return this.id;
                }
            }

            /// <summary>
            /// Name
            /// </summary>
            public String Name {
                get {
                    return this.name;
                }
            }

            #region IComparable<BACnetVendor>-Member

            public int CompareTo(BACnetVendor other) {
                // Ordering uses the numeric ID only, so two vendors with equal IDs but different
                // names compare equal.
                return this.id.CompareTo(other.id);
            }

            #endregion
        }

        #endregion

        #region member data
        /// <summary>
        /// The members after DeviceRange take the implicit values 1 and 2.
        /// </summary>
        private enum UserControlSelection { DeviceRange = 0, Devices, Execution }

        public enum Mode {
            /// <summary>
            /// importiere Netz
            /// </summary>
            Import,
            /// <summary>
            /// importiere alle Netzwerke
            /// </summary>
            ImportAll,
            /// <summary>
            /// Baue Ausgabe als Esprit-PropertySet
            /// </summary>
            Ede,
            /// <summary>
            /// Baue Ausgabe direkt für ein Geraet als Esprit-PropertySet
            /// </summary>
            EdeDevice
        };
        #endregion
    }
}
