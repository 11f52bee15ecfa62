using System.IO;
using System;

namespace ValbeRix
{
  /// <summary>
  /// Builds the folder layout: CommonApplicationData\ValbeRix\Project\&lt;project&gt; for settings,
  /// History, Backup and Watchlist, and MyDocuments\ValbeRix\&lt;project&gt; for exports.
  /// </summary>
  public class PrjInfo
  {
    #region Constructor

    public PrjInfo()
    {
      // At startup we need a valid sub folder, therefore a default folder name is used.
      project = "Default";
    } // PrjInfo()

    #endregion Constructor

    #region Public methods

    /// <summary>
    /// The path helpers only build path strings and never create folders, except GetExportPath.
    /// </summary>
    public string GetAppRootPath()
    {
      return string.Format(@"{0}\ValbeRix", getPath());
    } // GetAppRootPath()

    public string GetProjectRootPath()
    {
      return string.Format(@"{0}\Project", GetAppRootPath());
    } // GetProjectRootPath()

    public string GetProjectPath()
    {
      // The project name is inserted as given, so a name containing separators or an empty name
      // changes which folder is used.
      return string.Format(@"{0}\{1}", GetProjectRootPath(), project);
    } // GetProjectPath()

    public string GetHistoryPath()
    {
      return string.Format(@"{0}\History", GetProjectPath());
    } // GetHistoryPath()

    public string GetBackupPath()
    {
      return string.Format(@"{0}\Backup", GetProjectPath());
    } // GetBackupPath()

    public string GetWatchlistPath()
    {
      return string.Format(@"{0}\Watchlist", GetProjectPath());
    } // GetWatchlistPath()

    #endregion Public methods

    #region Helper methods

    private string getPath()
    {
      return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
    } // getPath()


    /// <summary>
    /// Creates the export folder if it is missing, so callers always receive an existing folder.
    /// </summary>
    public string GetExportPath()
    {
      string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ValbeRix", project);
      if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
      return path;
    } // GetExportPath()

    #endregion Helper methods

    #region Member variables

    private string project;

    #endregion Member variables

    #region Read/Write Properties

    public string Project { get { return project; } set { project = value; } }

    #endregion Read/Write Properties
  } // PrjInfo class

} // namespace ValbeRix
