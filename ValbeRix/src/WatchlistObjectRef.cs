using System.Collections.Generic;

using ALROREN.Database;
using Lannonex.Data;

namespace ValbeRix
{
  /// <summary>
  /// One watched property in a watchlist view: the reference as stored in the watchlist, the
  /// scanned object it points at (null when the object is not in the scan) and what has been
  /// received for it so far: value, status flags, acked transitions, and the resolution and texts
  /// that format the value.
  /// </summary>
  public class WatchlistObjectRef
  {
    #region Constructor

    public WatchlistObjectRef(BACnetObject bacnetObject, LannonexDevObjPropReference devObjPropRef)
    {
      BACnetObject = bacnetObject;
      DevObjPropRef = devObjPropRef;

      StateTextList = new List<string>();
      ActionTextList = new List<string>();
      // Binary objects show their value by inactive text (index 0) and active text (index 1); the
      // two slots exist from the start, so the texts can be set in whatever order they arrive.
      if (OdbObject.IsBinaryObjType(devObjPropRef.ObjectID.Type))
      {
        StateTextList.Add("");
        StateTextList.Add("");
      }
    } // WatchlistObjectRef()

    #endregion Constructor

    #region Properties

    public BACnetObject BACnetObject { get; private set; }
    public LannonexDevObjPropReference DevObjPropRef { get; private set; }

    /// <summary>The last value received for the watched property; null until one arrives.</summary>
    public LannonexType Value { get; set; }
    public LannonexBitString StatusFlags { get; set; }
    public LannonexBitString AckedTransitions { get; set; }

    /// <summary>Null: the default resolution of AppSettings applies.</summary>
    public double? Resolution { get; set; }
    public List<string> StateTextList { get; set; }
    public List<string> ActionTextList { get; set; }

    #endregion Properties
  } // WatchlistObjectRef class

} // namespace ValbeRix
