using System.Collections.Generic;
using System.IO;

using Lannonex.Data;

namespace ValbeRix
{
  /// <summary>
  /// One watchlist: its window layout and the watched property references. Each watchlist is the
  /// file &lt;name&gt;.xml in the project's watchlist folder (PrjInfo.GetWatchlistPath), written by
  /// XmlWatchlistSettingsWriter and read by XmlWatchlistSettingsReader. MainForm lists the
  /// watchlists by the names of these files.
  /// </summary>
  public class WatchlistSettings
  {
    #region Constructor

    public WatchlistSettings()
    {
      Frame00 = "";
      GridColumns = "";
      DevObjPropRefDictionary = new Dictionary<string, LannonexDevObjPropReference>();
    } // WatchlistSettings()

    #endregion Constructor

    #region Read/Write/Delete public Methods

    public void Read(string watchlistName, PrjInfo prjInfo)
    {
      XmlWatchlistSettingsReader xmlWatchlistSettingsReader = new XmlWatchlistSettingsReader(this);
      xmlWatchlistSettingsReader.ReadXmlFile(getFilePath(watchlistName, prjInfo));
    } // Read()

    public void Write(string watchlistName, PrjInfo prjInfo)
    {
      XmlWatchlistSettingsWriter xmlWatchlistSettingsWriter = new XmlWatchlistSettingsWriter(this);
      xmlWatchlistSettingsWriter.WriteXmlFile(getFilePath(watchlistName, prjInfo));
    } // Write()

    public static void Delete(string watchlistName, PrjInfo prjInfo)
    {
      string filePath = getFilePath(watchlistName, prjInfo);
      if (File.Exists(filePath)) { File.Delete(filePath); }
    } // Delete()

    /// <summary>
    /// The key under which a reference is kept in DevObjPropRefDictionary; one entry per device,
    /// object and property.
    /// </summary>
    public static string GetKey(LannonexDevObjPropReference devObjPropRef)
    {
      return devObjPropRef.ToString();
    } // GetKey()

    #endregion Read/Write/Delete public Methods

    #region Helper Methods

    /// <summary>
    /// Creates the watchlist folder as a side effect, like PrjSettings does for the project folder.
    /// </summary>
    private static string getFilePath(string watchlistName, PrjInfo prjInfo)
    {
      string folderPath = prjInfo.GetWatchlistPath();
      if (!Directory.Exists(folderPath)) { Directory.CreateDirectory(folderPath); }
      return Path.Combine(folderPath, watchlistName + ".xml");
    } // getFilePath()

    #endregion Helper Methods

    #region Read/Write properties

    public string Frame00 { get; set; }
    public string GridColumns { get; set; }
    public Dictionary<string, LannonexDevObjPropReference> DevObjPropRefDictionary { get; set; }

    #endregion Read/Write properties
  } // WatchlistSettings class

} // namespace ValbeRix
