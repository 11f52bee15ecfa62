using System;
using System.Xml.Serialization;


namespace ALROREN.Trend
{
    /// <summary>
    /// Class that contains a property (Key) and its corresponding Value in the corresponding data type.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:ca:WebService")]
    class ConfigData
    {
        #region Constructor

        /// <summary>
        /// The parameterless constructor must be public so that the type can be serialized, for allowing exchange with application like WebView(s), or just saving its status.
        /// </summary>
        public ConfigData() { }

        /// <summary>
        /// This constructor is for convenience. 
        /// </summary>
        /// <param name="key">ConfigKeyObj</param>
        /// <param name="value">String (ConfigKeyStr)</param>
        public ConfigData(string key, string value)
        {
            // Both key and value are kept as strings; callers must convert the value to its real
            // type themselves.
            this.Key = key;
            this.Value = value;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Key describing the type (ConfigKeyObj)
        /// </summary>
        [XmlElement("key")]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the value corresponding to its key
        /// </summary>
        [XmlElement("value")]
        public string Value { get; set; }

        #endregion Properties

    }
}
