using ALROREN.Database;
using System;
using System.Xml.Serialization;

namespace ALROREN.Trend
{
    // own class for storing a property in a visualisation, which serves 
    // as a information units called by applications that offer the option of connections between visual elements 
    // and object properties either serving as a push or pull variable (like WebView(s)) 
    [Serializable, XmlType(Namespace = "urn:ca:WebService")]
    class TrendProperty
    {
        #region contructors

        /// <summary>
        /// Initializes a new instance of TrendProperty class.
        /// </summary>
        public TrendProperty(BACnetPropRef objPropRef, ObjectTagDataBaseInformation objDataBaseInfo)
        {
           //columns of BACnetPropRef need to be present always since they are used by application to connect 
            //variable to objects
            this.ObjPropRef = objPropRef;

            // Not checked for null; IsAnalog dereferences it later.
            this.ObjDataBaseInfo = objDataBaseInfo;
        }

        /// <summary>
        /// Serialised under the BACnetPropRef element name, which must stay stable for exchanged
        /// and saved data.
        /// </summary>
        [XmlElement("BACnetPropRef")]
        public BACnetPropRef ObjPropRef
        {
            get;
            set;
        }
        #endregion

        #region Properties

        public ObjectTagDataBaseInformation ObjDataBaseInfo
        {
            get;
            set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Throws if ObjDataBaseInfo is null. The stored property id is cast to the BACnet property
        /// enum without a range check.
        /// </summary>
        public bool IsAnalog()
        {
            return OdbObject.IsPropertyAnalog(this.ObjDataBaseInfo.ObjectType, ((BACnet.Types.BACnetPropertyID)this.ObjDataBaseInfo.PropertyId));
        }

        #endregion

    }
}
