/*
 * Pairs a BACnet engineering unit id with a display text, shows that text through ToString, and
 * orders units by their numeric id rather than by the text.
 */
using BACnet.Types;

namespace ValbeRix
{
  public class OdbUnit : System.IComparable<OdbUnit>
  {
    #region Constructor

    public OdbUnit(BACnetEngineeringUnits unitId, string textS1)
    {
      this.unitId = unitId;
      this.textS1 = textS1;
    } // OdbUnit()

    /// <summary>
    /// textS1 is left null, so ToString and TextS1 return null for a unit built this way.
    /// </summary>
    public OdbUnit(BACnetEngineeringUnits unitId)
    {
      this.unitId = unitId;
    } // OdbUnit()

    #endregion Constructor

    #region Public methods

    public override string ToString()
    {
      return textS1;
    } // ToString()

    #endregion Public methods

    #region System.IComparable<OdbUnit> Members

    /// <summary>
    /// Example: ids 5 and 3 give 2, so this unit sorts after the other. Passing a null other throws
    /// NullReferenceException.
    /// </summary>
    public int CompareTo(OdbUnit other)
    {
      return (int)unitId - (int)other.unitId;
    } // CompareTo()

    #endregion

    #region Member variables

    BACnetEngineeringUnits unitId;
    string textS1;

    #endregion Member variables

    #region Read-Only properties

    public BACnetEngineeringUnits UnitId { get { return unitId; } }
    public string TextS1 { get { return textS1; } }

    #endregion Read-Only properties
  } // OdbUnit class

} // namespace ValbeRix
