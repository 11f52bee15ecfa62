/*
 * Holds one project's settings: plausibility-check parameters, APDU properties, scan options, and
 * the saved window frames, splitter distances and grid column settings of many dialogs. The
 * constructor gives every property a starting value, so anything the reader does not assign keeps
 * that value. Read passes this object to XmlPrjSettingsReader to fill it from PrjSettings.xml in
 * the folder that PrjInfo gives for the current project. Write passes it to XmlPrjSettingsWriter
 * for the same path. Both build the path through getFilePath, so PrjInfo.Project must name the
 * intended project before either call.
 */
using System.Collections.Generic;
using System.IO;

using Lannonex.Data;

namespace ValbeRix
{
  public class PrjSettings
  {
    #region Constructor

    public PrjSettings()
    {
      // OdbCmdPrioList starts as an empty list, not null, so callers can add to it straight after
      // construction.
      OdbCmdPrioList  = new List<OdbCmdPrio>();

      // Both text-length checks start with the first argument false. The object-name check
      // compares with Equal against 40, and the description check with Smaller against 60.
      PtlObjName = new PlausibilityTextLen(false, PlausibilityTextLen.PlausibilityCompares.Equal, 40);
      PtlDescr = new PlausibilityTextLen(false, PlausibilityTextLen.PlausibilityCompares.Smaller, 60);
      PtlIncludeFileObjects = false;

      // Object-name defaults: '-' and '_' are the valid delimiter characters, '?', '/', '\' and
      // '*' the invalid ones, and the mask starts empty.
      PlausibilityObjNameValidDelimiterChars = @"-_";
      PlausibilityObjNameInvalidChars = @"?/\*";
      PlausibilityObjNameMask = "";
      PlausibilityCovIncrement = 0.0;
      PlausibilityClientCovIncrement = 0.0;

      APDUProperties = new LannonexAPDUProperties();

      ProjectDescr = "";
      MainFrame00 = "";
      MainSplitterDistance = 0;
      MainGridColumnsDictionary = new Dictionary<string, string>();

      // ScanTimeout starts at 5. The three PlausibilityApdu values start null, which is what lets
      // Read's finally block tell whether the file supplied them.
      ScanTimeout = 5;
      ScanAlways = false;
      PapduTimeout = null;
      PapduSegmentTimeout = null;
      PapduRetries = null;  

      LastOpenedWatchlist = "";
      LastAddToWatchlist = "";

      // Every frame and grid-column string starts empty, and every splitter distance starts at 0.
      EventViewerFrame = "";
      EventViewerSplitterDistance = 0;
      EventViewerGridColumns = "";

      PlausibilityApduResultFrame = "";
      PlausibilityApduResultGridColumns = "";
      PlausibilityCovIncrementResultFrame = "";
      PlausibilityCovIncrementResultGridColumns = "";
      PlausibilityClientCovIncrementResultFrame = "";
      PlausibilityClientCovIncrementResultGridColumns = "";
      PlausibilityNcFrame = "";
      PlausibilityNcMissingGridColumns = "";
      PlausibilityNcNotReferencedGridColumns = "";
      PlausibilityNcIncorrectGridColumns = "";
      PlausibilityObjNameDuplicatesResultFrame = "";
      PlausibilityObjNameDuplicatesResultGridColumns = "";
      PlausibilityObjNameStructureResultFrame = "";
      PlausibilityObjNameStructureResultGridColumns = "";
      PlausibilityTextLenResultFrame = "";
      PlausibilityTextLenResultGridColumns = "";  

      AlarmSummaryFrame = "";
      AlarmSummaryGridColumns = "";
      EnrollmentSummaryFrame = "";
      EnrollmentSummaryGridColumns = "";
      EventInformationFrame = "";
      EventInformationGridColumns = "";

      CrossRefFrame = "";

      DeviceAddressBindingsFrame = "";

      FindReplaceFrame = "";
      FindReplaceGridColumns = "";

      BdtFrame = "";
      BdtSplitterDistance = 0;
      BdtGridColumns = "";

      FdtFrame = "";
      FdtGridColumns = "";

      VendorListFrame = "";
      VendorListGridColumns = "";

      RestartNotificationRecipientsFrame = "";
      RestartNotificationRecipientsGridColumns = "";

      // MaxNrOfPendingRequests starts at 20.
      MaxNrOfPendingRequests = 20;

      TrendLogExportFrame = "";
      TrendLogExportGridColumns = "";
      TrendLogExportPath = "";
      // The set holds each LannonexDevObjReference at most once under the default equality
      // comparer; adding an equal reference a second time leaves the set unchanged.
      TrendLogExportObjectHashSet = new HashSet<LannonexDevObjReference>();
      TrendLogExportObjNameInFileName = true;
    } // PrjSettings()

    #endregion Constructor

    #region Read/Write public Methods

    /// <summary>
    /// Runs the reader and passes any exception on to the caller. Whether or not reading succeeds,
    /// the PlausibilityApdu properties that are still null are filled in afterwards.
    /// </summary>
    public void Read(PrjInfo prjInfo)
    {
      try
      {
        XmlPrjSettingsReader xmlPrjSettingsReader = new XmlPrjSettingsReader(this);
        xmlPrjSettingsReader.ReadXmlFile(getFilePath(prjInfo));
      } catch (System.Exception ex)
      {
        throw ex;
      } finally
      {
        // This block runs even when reading throws, so after Read all three PlausibilityApdu
        // properties are set. Each new one gets false plus the matching APDUProperties value,
        // which may itself come from the file just read.
        if (PapduTimeout == null)
        {
          PapduTimeout = new PlausibilityApdu(false, APDUProperties.Timeout);
        }
        if (PapduSegmentTimeout == null)
        {
          PapduSegmentTimeout = new PlausibilityApdu(false, APDUProperties.SegmentTimeout);
        }
        if (PapduRetries == null)
        {
          PapduRetries = new PlausibilityApdu(false, APDUProperties.NumRetries);
        }
      }
    } // Read()

    /// <summary>
    /// Writes the current values, including starting values that were never changed, to the same
    /// file Read uses. There is no catch here, so writer exceptions reach the caller.
    /// </summary>
    public void Write(PrjInfo prjInfo)
    {
      XmlPrjSettingsWriter xmlPrjSettingsWriter = new XmlPrjSettingsWriter(this);
      xmlPrjSettingsWriter.WriteXmlFile(getFilePath(prjInfo));
    } // Write()

    #endregion Read/Write public Methods

    #region Helper Methods

    /// <summary>
    /// Example: for project "Default" this returns
    /// CommonApplicationData\ValbeRix\Project\Default\PrjSettings.xml. The folder is created first,
    /// so both the reader and the writer get a path whose directory exists.
    /// </summary>
    private string getFilePath(PrjInfo prjInfo)
    {
      string folderPath = prjInfo.GetProjectPath();
      if (!Directory.Exists(folderPath)) { Directory.CreateDirectory(folderPath); }
      return string.Format(@"{0}\PrjSettings.xml", folderPath);
    } // getFilePath()

    #endregion Helper Methods

    #region  Read/Write properties

    public List<OdbCmdPrio> OdbCmdPrioList { get; set; }

    public PlausibilityTextLen PtlObjName { get; set; }
    public PlausibilityTextLen PtlDescr { get; set; }
    public bool PtlIncludeFileObjects { get; set; }

    public string PlausibilityObjNameValidDelimiterChars { get; set; }
    public string PlausibilityObjNameInvalidChars { get; set; }
    public string PlausibilityObjNameMask { get; set; }
    public double PlausibilityCovIncrement { get; set; }
    public double PlausibilityClientCovIncrement { get; set; }

    public LannonexAPDUProperties APDUProperties { get; set; }

    public string ProjectDescr { get; set; }
    public string MainFrame00 { get; set; }
    public int MainSplitterDistance { get; set; }

    /// <summary>
    /// Maps string keys to string values and starts empty rather than null.
    /// </summary>
    public Dictionary<string, string> MainGridColumnsDictionary { get; set; }

    public int ScanTimeout { get; set; }
    public bool ScanAlways { get; set; }
    /// <summary>
    /// After Read these three are set even if the file did not contain them; before Read they are
    /// null.
    /// </summary>
    public PlausibilityApdu PapduTimeout { get; set; }
    public PlausibilityApdu PapduSegmentTimeout { get; set; }
    public PlausibilityApdu PapduRetries { get; set; }

    public string LastOpenedWatchlist { get; set; }
    public string LastAddToWatchlist { get; set; }

    public string EventViewerFrame { get; set; }
    public int EventViewerSplitterDistance { get; set; }
    public string EventViewerGridColumns { get; set; }

    public string PlausibilityApduResultFrame { get; set; }
    public string PlausibilityApduResultGridColumns { get; set; }

    public string PlausibilityCovIncrementResultFrame { get; set; }
    public string PlausibilityCovIncrementResultGridColumns { get; set; }

    public string PlausibilityClientCovIncrementResultFrame { get; set; }
    public string PlausibilityClientCovIncrementResultGridColumns { get; set; }

    public string PlausibilityNcFrame { get; set; }
    public string PlausibilityNcMissingGridColumns { get; set; }
    public string PlausibilityNcNotReferencedGridColumns { get; set; }
    public string PlausibilityNcIncorrectGridColumns { get; set; }

    public string PlausibilityObjNameDuplicatesResultFrame { get; set; }
    public string PlausibilityObjNameDuplicatesResultGridColumns { get; set; }

    public string PlausibilityObjNameStructureResultFrame { get; set; }
    public string PlausibilityObjNameStructureResultGridColumns { get; set; }

    public string PlausibilityTextLenResultFrame { get; set; }
    public string PlausibilityTextLenResultGridColumns { get; set; }

    public string AlarmSummaryFrame { get; set; }
    public string AlarmSummaryGridColumns { get; set; }
    public string EnrollmentSummaryFrame { get; set; }
    public string EnrollmentSummaryGridColumns { get; set; }
    public string EventInformationFrame { get; set; }
    public string EventInformationGridColumns { get; set; }
    public string CrossRefFrame { get; set; }

    public string DeviceAddressBindingsFrame { get; set; }
    public string FindReplaceFrame { get; set; }
    public string FindReplaceGridColumns { get; set; }

    public string BdtFrame { get; set; }
    public int BdtSplitterDistance { get; set; }
    public string BdtGridColumns { get; set; }

    public string FdtFrame { get; set; }
    public string FdtGridColumns { get; set; }

    public string VendorListFrame { get; set; }
    public string VendorListGridColumns { get; set; }

    public string RestartNotificationRecipientsFrame { get; set; }
    public string RestartNotificationRecipientsGridColumns { get; set; }

    public int MaxNrOfPendingRequests { get; set; }

    public string TrendLogExportFrame { get; set; }
    public string TrendLogExportGridColumns { get; set; }
    public string TrendLogExportPath { get; set; }
    /// <summary>
    /// Starts as an empty set; it is replaced only when someone assigns a new set.
    /// </summary>
    public HashSet<LannonexDevObjReference> TrendLogExportObjectHashSet { get; set; }
    public bool TrendLogExportObjNameInFileName { get; set; }

    #endregion Read/Write properties
  } // PrjSettings class

} // namespace ValbeRix
