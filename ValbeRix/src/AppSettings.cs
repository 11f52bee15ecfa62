using System;
using System.Drawing;
using System.IO;

namespace ValbeRix
{
  /// <summary>
  /// Settings of the application that hold for every project: refresh time, default resolution,
  /// user name, native texts, colours, trend configuration and BACnet/SC configuration. They are
  /// kept in AppSettings.xml in the application's root folder (PrjInfo.GetAppRootPath), written by
  /// XmlAppSettingsWriter and read by XmlAppSettingsReader, together with the last opened project.
  /// </summary>
  public class AppSettings
  {
    #region Constants

    /// <summary>
    /// ColorDialog offers 16 custom colour slots, and SettingsForm and ColorDefForm copy them one
    /// to one.
    /// </summary>
    public const int CustomColorCount = 16;

    #endregion Constants

    #region Constructor

    /// <summary>
    /// Sets a default for every setting, so that settings missing from the file keep usable values.
    /// </summary>
    public AppSettings()
    {
      // Seconds between two refreshes of the shown values.
      RefreshTime = 5;
      DefaultResolution = 0.1;
      UserName = Environment.UserName;
      UseNativeText = false;
      ValueBackColor = Color.FromArgb(255, 255, 225);

      CustomColors = new Color[CustomColorCount];
      for (int i = 0; i < CustomColors.Length; i++)
      {
        CustomColors[i] = Color.White;
      }

      DatelistEffectivePeriodColor = Color.FromArgb(204, 255, 204);
      ListOddRowsBackColor = Color.FromArgb(240, 240, 240);

      // A copy of the default table, so that changing one instance leaves the defaults as they are.
      ObjectStateColors = new ObjectStateColors();
      ObjectStateColors.Colors = (Color[])ObjectStateColors.DefaultColors.Clone();

      TrendConfig = new TrendConfig();
      BACnetScConfig = new BACnetScConfig();
    } // AppSettings()

    #endregion Constructor

    #region Read/Write public Methods

    /// <summary>
    /// Loads AppSettings.xml from the application's root folder, creating the folder first if
    /// needed. The project stored in the file is set on prjInfo. A missing file leaves the defaults.
    /// </summary>
    public void Read(PrjInfo prjInfo)
    {
      XmlAppSettingsReader xmlAppSettingsReader = new XmlAppSettingsReader(this, prjInfo);
      xmlAppSettingsReader.ReadXmlFile(getFilePath(prjInfo));
    } // Read()

    /// <summary>
    /// Writes AppSettings.xml, with the current project of prjInfo.
    /// </summary>
    public void Write(PrjInfo prjInfo)
    {
      XmlAppSettingsWriter xmlAppSettingsWriter = new XmlAppSettingsWriter(this, prjInfo);
      xmlAppSettingsWriter.WriteXmlFile(getFilePath(prjInfo));
    } // Write()

    #endregion Read/Write public Methods

    #region Helper Methods

    private string getFilePath(PrjInfo prjInfo)
    {
      string folderPath = prjInfo.GetAppRootPath();
      if (!Directory.Exists(folderPath)) { Directory.CreateDirectory(folderPath); }
      return Path.Combine(folderPath, "AppSettings.xml");
    } // getFilePath()

    #endregion Helper Methods

    #region Read/Write properties

    public int RefreshTime { get; set; }
    public double DefaultResolution { get; set; }
    public string UserName { get; set; }
    public bool UseNativeText { get; set; }
    public Color ValueBackColor { get; set; }
    public Color[] CustomColors { get; set; }
    public Color DatelistEffectivePeriodColor { get; set; }
    public Color ListOddRowsBackColor { get; set; }
    public ObjectStateColors ObjectStateColors { get; set; }
    public TrendConfig TrendConfig { get; set; }
    public BACnetScConfig BACnetScConfig { get; set; }

    #endregion Read/Write properties
  } // AppSettings class

} // namespace ValbeRix
