using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lannonex.Data {
  /// <summary>
  /// A collection of <see cref="Lannonex.Data.LannonexPropValue"/> objects of a BACnet device object.
  /// </summary>
  [Serializable]
  public class LannonexObjPropValues {
    #region Constructors
    /// <summary>
    /// Constructs an (empty) LannonexObjPropValues instance.
    /// </summary>
    public LannonexObjPropValues() {
    }

    /// <summary>
    /// Constructs an empty LannonexObjPropValues instance for the specified LannonexObjectIdentifier.
    /// </summary>
    /// <param name="objectID">The LannonexObjectIdentifier to use.</param>
    public LannonexObjPropValues(LannonexObjectIdentifier objectID) {
      this.objectID = objectID;
    }

    /// <summary>
    /// Constructs a LannonexObjPropValues instance for the specified LannonexObjectIdentifier.
    /// </summary>
    /// <param name="objectID">The LannonexObjectIdentifier to use.</param>
    /// <param name="propValues">A collection of <see cref="Lannonex.Data.LannonexPropValue"/> instances.</param>
    public LannonexObjPropValues(LannonexObjectIdentifier objectID, ICollection<LannonexPropValue> propValues) {
      this.objectID = objectID;
      // The elements are copied into a new list, so later adds or removes on the passed collection
      // are not seen here. The LannonexPropValue items themselves are shared. A null collection
      // makes the List constructor throw.
      this.propValues = new List<LannonexPropValue>(propValues);
    }
    #endregion

    #region Private fields
    private LannonexObjectIdentifier objectID;
    private List<LannonexPropValue> propValues;
    #endregion

    #region Public properties
    /// <summary>
    /// Returns a collection of LannonexPropValue instances.
    /// </summary>
    [XmlArray("propValues")]
    public List<LannonexPropValue> PropValues {
      get {
        // Created lazily so that XML deserialization and readers always get a list. An instance
        // built without values therefore reports an empty list, not null.
        if (propValues == null) {
          propValues = new List<LannonexPropValue>();
        }
        return propValues;
      }
      set {
        // Null is rejected so the getter's never-null rule holds; to clear, assign an empty list.
        if (value == null) {
          throw new ArgumentNullException();
        }
        propValues = value;
      }
    }

    /// <summary>
    /// Gets the LannonexObjectIdentifier of the object these properties belong to.
    /// </summary>
    [XmlElement("objectID")]
    public LannonexObjectIdentifier ObjectID {
      get { return objectID; }
      set { objectID = value; }
    }
    #endregion
  }
}
