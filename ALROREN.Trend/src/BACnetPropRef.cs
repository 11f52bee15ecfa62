using System;
using System.Xml.Serialization;

namespace ALROREN.Trend
{
    /////////////////////////////////////////////////////////////////////////////////////
    // own class for storing a BACnet property id in a visualisation, which serves 
    // as a information unit called by applications that offer the option of connections between visual elements 
    // and object properties either serving as a push or pull variable (like WebView(s)) 
    /////////////////////////////////////////////////////////////////////////////////////
    [Serializable, XmlType(Namespace = "urn:ca:WebService")]
    class BACnetPropRef
    {
        #region contructors

        /// <summary>
        /// Default constructor for BACnetPropRef. Mainly used by XmlSerializer.
        /// </summary>
        public BACnetPropRef()
        {
        }

        /// <summary>
        /// Initializes a new instance of BACnetPropRef class.
        /// </summary>
        /// <param name="objName">Object name.</param>
        /// <param name="propertyID">The property id.</param>
        public BACnetPropRef(string objName, int propertyID)
        {
            // Neither value is checked; a null name is kept and compared as null in
            // TrendDefinitionInfos.Equals.
            this.ObjName = objName;
            this.PropertyID = propertyID;
        }
        #endregion
            
        #region Objname
        /// <summary>
        /// Gets or sets the object name.
        /// </summary>
        [XmlElement("objName")]
        public string ObjName
        {
            // Together with PropertyID this identifies one plotted property of one object.
            get;
            set;
        }
        #endregion Objname

        #region PropertyID
        /// <summary>
        /// Gets or sets the property id, e.g. 85 (="present-value")
        /// </summary>
        [XmlElement("propertyID")]
        public int PropertyID
        {
            get;
            set;
        }
        #endregion PropertyID
    }
}
