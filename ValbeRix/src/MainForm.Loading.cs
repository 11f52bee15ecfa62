/*
 * Runs the main form's startup once and serves the image and text lookups the grids use. Startup
 * first reads three required import files from the executable's folder: vendors, units, then
 * command priorities. If any of them fails, the form closes. It then loads settings, the log file,
 * optional BACnet property and reliability texts, grids, licence flags, the tree, and the
 * communication object, and it checks whether another process holds the local BACnet port. Every
 * import file passes the same header checks, and a per-row helper parses each row and returns the
 * 1-based number of the column that failed, or -1 on success. A timer-driven refresh later reads
 * properties for whatever is selected in the tree.
 */
using System;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using System.Net.Sockets;
using System.Security.Principal;
using System.Resources;
using Lannonex.Data;
using Trend = ALROREN.Trend;
using Common = ALROREN.Common;
using Collections = ALROREN.Collections;
using Database = ALROREN.Database;
using BACnet.Types;
using BACnet.ServiceModel;
using BACnet.Access;

namespace ValbeRix
{
    public partial class MainForm : Form, ALROREN.Database.ITextProvider, ALROREN.Trend.ITrendConfig
    {
        #region Event Handlers
        /// <summary>
        /// Each startup section after the required files sits in its own try block, so a failure in
        /// one shows a warning and the later sections still run.
        /// </summary>
        private void MainForm_Loaded(object sender, EventArgs e)
        {
            // The handler detaches itself from Application.Idle, so later idle events do not
            // repeat the startup.
            Application.Idle -= MainForm_Loaded;

            // The || short-circuits, so units are read only if vendors succeeded, and priorities
            // only if both did. Each reader shows its own message before returning false, so the
            // form closes with no further dialog.
            if (!readBACVendors() || !readOdbUnits() || !readOdbCmdPrio())
            {
                Close();
                return;
            }

            #region Read AppSettings & PrjSettings
            try
            {
                // Application settings are read before project settings, and the title is
                // refreshed after each read so it reflects whatever has been loaded so far.
                appSettings.Read(prjInfo);
                updateTitle();

                prjSettings.Read(prjInfo);
                updateTitle();

                adjustMainFrames();
                fillWatchlistComboBox();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #endregion

            #region Create Log File
            try
            {
                // The log file is named after prjInfo's project, so it is created after the
                // settings reads that take prjInfo.
                createLogFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #endregion

            #region Read BACnet Properties & Reliabilities
            try
            {
                // This flag must be set before the reads below, because the row helpers take the
                // text from column 6 when it is true and from column 3 otherwise.
                Lannonex.Data.LannonexTextManager.UseNativeText = appSettings.UseNativeText;
                // The bool results are not checked here, and loading continues either way. The
                // standard file is read first, and the dictionaries keep the first text seen for a
                // vendor/property pair, so a standard entry is not replaced by a vendor entry with
                // the same keys.
                readBACProperties("bacPropertiesStandard.txt", true);
                readBACProperties("bacPropertiesVendor.txt", false);
                // Both reliability files are read as optional: if either file is missing, the
                // reader returns true without a message.
                readBACReliabilities("bacReliabilitiesStandard.txt", false);
                readBACReliabilities("bacReliabilitiesVendor.txt", false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            #endregion

            #region InitGrids, Initialize Tree
            try
            {
                initGrids();
                setMainGridLayouts();

                // This flag is set only once grids and layouts have been built without an
                // exception.
                isInitialized = true;

                // The licence's extensions (ids 1, 2, 3) are the activation flags' bits; without a
                // licence both stay unset: no activation, no object cap, demo mode.
                if (ALROREN.Common.License.Vendor.VendorLicenseManager.Instance.GetLicense(out byte[] rawLicense, out int licenseError, out string licenseMessage))
                {
                    var license = new ALROREN.Common.License.Vendor.LicenseConverter(rawLicense);
                    foreach (ALROREN.Common.License.Vendor.VendorLicense.ActivationId id in Enum.GetValues(typeof(ALROREN.Common.License.Vendor.VendorLicense.ActivationId)))
                    {
                        if (license.IsExtLicensed(id))
                            licenseActivation |= (LicenseActivationFlags)(1 << ((int)id - 1));
                    }
                    // maxLicensedObjects is assigned only when a licence was returned.
                    maxLicensedObjects = license.MaxObjects;
                }

                // startDemoMode runs whether or not a licence was found, after the flags and
                // object cap have been set.
                startDemoMode();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The tree is built outside the try block, so it is created even if grids or licensing
            // threw, but an exception here is not caught by this handler.
            initializeTree();
            #endregion

            #region Create Communication Object
            // The wait cursor covers the construction of the communication object, and the finally
            // block restores the default cursor even when construction fails.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The constructor reports the local endpoint through the out arguments: an IP
                // address and port, or a VMAC.
                communicationHandler = new CommunicationHandler(prjSettings.APDUProperties, prjSettings.MaxNrOfPendingRequests, out LocalIpAddr, out LocalPort, out LocalVmac);

                // An IP endpoint takes precedence over a VMAC. For VMAC bytes 01 02 03,
                // BitConverter gives the label "VMAC: 01-02-03". With neither endpoint, the label
                // is emptied and hidden.
                if (LocalIpAddr != null)
                {
                    toolStripStatusLabelLocalAddress.Text = string.Format("IP: {0}:{1}", LocalIpAddr, LocalPort);
                    toolStripStatusLabelLocalAddress.Visible = true;
                }
                else if (LocalVmac != null)
                {
                    toolStripStatusLabelLocalAddress.Text = string.Format("VMAC: {0}", BitConverter.ToString(LocalVmac));
                    toolStripStatusLabelLocalAddress.Visible = true;
                }
                else
                {
                    toolStripStatusLabelLocalAddress.Text = "";
                    toolStripStatusLabelLocalAddress.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // The port check runs only for an IP endpoint. A VMAC-only setup skips it.
            if (LocalIpAddr != null)
            {
                try
                {
                    // A non-blank process name means another process was found on the same address
                    // and port. The user gets a warning, and startup still completes.
                    string pName = BACnetNetStat.FindOtherProcess(LocalIpAddr.ToString(), LocalPort);
                    if (!string.IsNullOrWhiteSpace(pName))
                    {
                        MessageBox.Show(this, Properties.Resources.IDS_E_BACNETPORTFormat(LocalIpAddr, LocalPort, pName), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion

        }

        /// <summary>
        /// Creates the log file, or replaces it when the project has changed. Any failure is
        /// rethrown as a plain Exception that carries only the message, which MainForm_Loaded shows
        /// in a warning box.
        /// </summary>
        private void createLogFile()
        {
            try
            {
                // If a log file already exists for the same project, it is reused and no new
                // version line is written.
                if (logFile == null || logFile.Project != prjInfo.Project)
                {
                    if (logFile != null)
                    {
                        logFile.Close();
                    }

                    string applName = "ValbeRix";
                    // The log goes into the project's folder. The trailing backslash is appended
                    // to the path returned by GetProjectPath.
                    logFile = new ALROREN.Common.LogFile(applName, prjInfo.Project, prjInfo.GetProjectPath() + "\\", true, 10000, false, 2, 0);

                    Version version = ALROREN.Common.Assemblies.AppVersion.GetFileVersion();
                    // For a file version 2.5.1234 the trace line reads "ValbeRix, version 2.5 -
                    // 1234". The revision part is not written.
                    logFile.vTrace(true, "{0}, version {1}.{2} - {3}", applName, version.Major.ToString(), version.Minor.ToString(), version.Build.ToString());
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns null instead of indexing when the symbol has no slot. For example, Default with
        /// priority 0 maps to -1 and gives null.
        /// </summary>
        public Image GetCmdPrioImage(Database.OdbCommandPrioSymbol symbol, int priority)
        {
            int imageIndex = GetCmdPrioImageIndex(symbol, priority);
            if (imageIndex == -1)
            {
                return null;
            }
            return imageListGridObjects.Images[imageIndex];
        }

        /// <summary>
        /// Maps a priority symbol to an image slot. For Default the priority is 1-based and the slot
        /// is 0-based, so priority 1 gives slot 0 and priority 16 gives slot 15. LifeSafety shares
        /// the fixed slot 16. Any other symbol gives -1.
        /// </summary>
        public int GetCmdPrioImageIndex(Database.OdbCommandPrioSymbol symbol, int priority)
        {
            switch (symbol)
            {
                case Database.OdbCommandPrioSymbol.Default: return priority - 1;
                case Database.OdbCommandPrioSymbol.LifeSafety: return 16;
                case Database.OdbCommandPrioSymbol.UnitProtect: return ObjectsImageIndexCmdPrioUnitProtect;
                case Database.OdbCommandPrioSymbol.Manual: return ObjectsImageIndexCmdPrioManual;
                case Database.OdbCommandPrioSymbol.Schedule: return ObjectsImageIndexCmdPrioSchedule;
            }
            return -1;
        }

        /// <summary>
        /// Maps each listed status symbol to its image slot. Any other symbol gives -1, which
        /// callers must treat as no image.
        /// </summary>
        private int getStatusImageIndex(Database.OdbStatusSymbol symbol)
        {
            switch (symbol)
            {
                case Database.OdbStatusSymbol.InAlActive: return ObjectsImageIndexInAlActive;
                case Database.OdbStatusSymbol.InAlActiveAcked: return ObjectsImageIndexInAlActiveAcked;
                case Database.OdbStatusSymbol.InAlInactiveNotAcked: return ObjectsImageIndexInAlInactiveNotAcked;
                case Database.OdbStatusSymbol.FltActive: return ObjectsImageIndexFltActive;
                case Database.OdbStatusSymbol.FltActiveAcked: return ObjectsImageIndexFltActiveAcked;
                case Database.OdbStatusSymbol.FltInactiveNotAcked: return ObjectsImageIndexFltInactiveNotAcked;
                case Database.OdbStatusSymbol.Ovr: return ObjectsImageIndexOvr;
                case Database.OdbStatusSymbol.OoS: return ObjectsImageIndexOoS;
            }
            return -1;
        }

        private int getTrendImageIndex()
        {
            return ObjectsImageIndexTrend;
        }

        private int getScheduleImageIndex()
        {
            return ObjectsImageIndexSchedule;
        }

        private int getEventDetectionEnableImageIndex()
        {
            return 30;
        }

        private int getEventAlgorithmInhibitImageIndex()
        {
            return ObjectsImageIndexEventAlgorithmInhibit;
        }
        #endregion

        #region Private methods
        #region BACnet Vendors
        /// <summary>
        /// Fills bacVendorList from bacVendors.txt. It returns false after showing a warning on any
        /// header or row error, and the first bad row stops the import.
        /// </summary>
        private bool readBACVendors()
        {
            // The file is looked up next to the executing assembly, not in the current working
            // directory.
            string fName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "bacVendors.txt");
            ALROREN.Common.ImportFileReader reader = null;

            try
            {
                // Encoding.Default is the system's ANSI code page, which matches the "ANSI" value
                // the header must declare.
                reader = new ALROREN.Common.ImportFileReader(fName, System.Text.Encoding.Default);

                // The header checks run in order (readable, file type, encoding, layout 1, release
                // not -1). The exception text names the first field that failed, such as
                // "LayoutVersion=2".
                if (!reader.ReadHeaderInfo())
                    throw new Exception(string.Format("row={0}", reader.RowNo));
                if (string.Compare(reader.HeaderInfo.TypeOfFile, "BACnet Vendors", true) != 0)
                    throw new Exception(string.Format("TypeOfFile={0}", reader.HeaderInfo.TypeOfFile));
                if (string.Compare(reader.HeaderInfo.Encoding, "ANSI", true) != 0)
                    throw new Exception(string.Format("Encoding={0}", reader.HeaderInfo.Encoding));
                if (reader.HeaderInfo.LayoutVersion != 1)
                    throw new Exception(string.Format("LayoutVersion={0}", reader.HeaderInfo.LayoutVersion));
                if (reader.HeaderInfo.Release == -1)
                    throw new Exception(string.Format("Release={0}", reader.HeaderInfo.Release));

                string[] dataColumns;
                while (reader.ReadDataColumns(out dataColumns))
                {
                    int vendorId = -1;
                    string vendorName = "";
                    // The vendor id and name are reset for every row, so nothing carries over from
                    // the previous row.
                    int errColIndex = importBACVendor(dataColumns, ref vendorId, ref vendorName);
                    if (errColIndex != -1)
                        throw new Exception(string.Format("row={0}, column={1}", reader.RowNo, errColIndex));

                    BACnet.UI.BACnetObjectWizardForm.BACnetVendor bacVendor = new BACnet.UI.BACnetObjectWizardForm.BACnetVendor(vendorId, vendorName);
                    if (bacVendorList.BinarySearch(bacVendor) < 0)
                        bacVendorList.Add(bacVendor);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            finally
            {
                // The reader is closed in finally, so the file is released after success, after a
                // header error, and after a row error.
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Parses vendor id (column 1) and name (column 2). index holds the 1-based column being
        /// read, so a failure returns that column. For example, a row "abc;Name" fails
        /// Convert.ToInt32 and returns 1, and a one-column row throws on the name access and
        /// returns 2.
        /// </summary>
        private int importBACVendor(string[] dataColumns, ref int vendorId, ref string vendorName)
        {
            int index = -1;

            try
            {
                index = 1;
                vendorId = Convert.ToInt32(dataColumns[index - 1]);
                index = 2;
                vendorName = dataColumns[index - 1];
            }
            catch (Exception)
            {
                return index;
            }

            return -1;
        }
        #endregion

        #region ODB Units
        /// <summary>
        /// Fills odbUnitList from odbUnits.txt with the same header checks and row error handling
        /// as the vendor file.
        /// </summary>
        private bool readOdbUnits()
        {
            string fName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "odbUnits.txt");
            ALROREN.Common.ImportFileReader reader = null;

            try
            {
                reader = new ALROREN.Common.ImportFileReader(fName, System.Text.Encoding.Default);

                if (!reader.ReadHeaderInfo())
                    throw new Exception(string.Format("row={0}", reader.RowNo));
                if (string.Compare(reader.HeaderInfo.TypeOfFile, "Project Units", true) != 0)
                    throw new Exception(string.Format("TypeOfFile={0}", reader.HeaderInfo.TypeOfFile));
                if (string.Compare(reader.HeaderInfo.Encoding, "ANSI", true) != 0)
                    throw new Exception(string.Format("Encoding={0}", reader.HeaderInfo.Encoding));
                if (reader.HeaderInfo.LayoutVersion != 1)
                    throw new Exception(string.Format("LayoutVersion={0}", reader.HeaderInfo.LayoutVersion));
                if (reader.HeaderInfo.Release == -1)
                    throw new Exception(string.Format("Release={0}", reader.HeaderInfo.Release));

                string[] dataColumns;
                while (reader.ReadDataColumns(out dataColumns))
                {
                    BACnetEngineeringUnits? unitId = null;
                    string textS1 = "";
                    int errColIndex = importOdbUnits(dataColumns, ref unitId, ref textS1);
                    if (errColIndex != -1)
                        throw new Exception(string.Format("row={0}, column={1}", reader.RowNo, errColIndex));

                    if (unitId.HasValue)
                    {
                        OdbUnit odbUnit = new OdbUnit(unitId.Value, textS1);
                        // Inserting at ~index keeps the list sorted by OdbUnit's comparison. For
                        // example, with the list [5, 10], a new 7 gives BinarySearch ~1, so it is
                        // inserted at 1. A unit that compares equal to one already present is
                        // skipped, so the first row wins.
                        int index = odbUnitList.BinarySearch(odbUnit);
                        if (index < 0)
                            odbUnitList.Insert(~index, odbUnit);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Parses the unit number (column 1) and text (column 2), returning the failing column or
        /// -1.
        /// </summary>
        private int importOdbUnits(string[] dataColumns, ref BACnetEngineeringUnits? unitId, ref string textS1)
        {
            int index = -1;

            try
            {
                index = 1;
                // An int cast to an enum is not range-checked, so any integer that parses is
                // accepted as a unit.
                unitId = (BACnetEngineeringUnits)Convert.ToInt32(dataColumns[index - 1]);
                index = 2;
                textS1 = dataColumns[index - 1];
            }
            catch (Exception)
            {
                return index;
            }

            return -1;
        }
        #endregion

        #region ODB Command Priorities
        /// <summary>
        /// Fills prjSettings.OdbCmdPrioList from odbCmdPrio.txt, sorted and without duplicates,
        /// with the same header checks as the other import files.
        /// </summary>
        private bool readOdbCmdPrio()
        {
            string fName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "odbCmdPrio.txt");
            ALROREN.Common.ImportFileReader reader = null;

            try
            {
                reader = new ALROREN.Common.ImportFileReader(fName, System.Text.Encoding.Default);

                if (!reader.ReadHeaderInfo())
                    throw new Exception(string.Format("row={0}", reader.RowNo));
                if (string.Compare(reader.HeaderInfo.TypeOfFile, "Command Priorities", true) != 0)
                    throw new Exception(string.Format("TypeOfFile={0}", reader.HeaderInfo.TypeOfFile));
                if (string.Compare(reader.HeaderInfo.Encoding, "ANSI", true) != 0)
                    throw new Exception(string.Format("Encoding={0}", reader.HeaderInfo.Encoding));
                if (reader.HeaderInfo.LayoutVersion != 1)
                    throw new Exception(string.Format("LayoutVersion={0}", reader.HeaderInfo.LayoutVersion));
                if (reader.HeaderInfo.Release == -1)
                    throw new Exception(string.Format("Release={0}", reader.HeaderInfo.Release));

                string[] dataColumns;
                while (reader.ReadDataColumns(out dataColumns))
                {
                    int priority = -1;
                    // Default is only the starting value. Column 2 always overwrites it on a
                    // successful parse.
                    Database.OdbCommandPrioSymbol symbol = Database.OdbCommandPrioSymbol.Default;
                    string text = "";
                    int errColIndex = importCmdPrio(dataColumns, ref priority, ref symbol, ref text);
                    if (errColIndex != -1)
                        throw new Exception(string.Format("row={0}, column={1}", reader.RowNo, errColIndex));

                    // A row whose priority column parses as -1 is read without error but is not
                    // stored.
                    if (priority != -1)
                    {
                        OdbCmdPrio odbCmdPrio = new OdbCmdPrio(priority, symbol, text);
                        int index = prjSettings.OdbCmdPrioList.BinarySearch(odbCmdPrio);
                        if (index < 0)
                            prjSettings.OdbCmdPrioList.Insert(~index, odbCmdPrio);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                // The export image/text list is updated in finally, so it runs after both a
                // complete import and a failed one.
                updateExportImageTextList();
            }
            return true;
        }

        /// <summary>
        /// Parses priority (column 1), symbol number (column 2) and text (column 3), returning the
        /// failing column or -1. For example, "8;x;Manual" returns 2.
        /// </summary>
        private int importCmdPrio(string[] dataColumns, ref int priority, ref Database.OdbCommandPrioSymbol symbol, ref string text)
        {
            int index = -1;

            try
            {
                index = 1;
                priority = Convert.ToInt32(dataColumns[index - 1]);
                index = 2;
                // As with units, the numeric symbol is cast without a range check.
                symbol = (Database.OdbCommandPrioSymbol)Convert.ToInt32(dataColumns[index - 1]);
                index = 3;
                text = dataColumns[index - 1];
            }
            catch (Exception)
            {
                return index;
            }
            return -1;
        }
        #endregion

        #region BACnet Properties
        /// <summary>
        /// Loads vendor/property texts into bacPropertiesDictionary. When mustExist is false, a
        /// missing file returns true silently. Errors show the file name and return false, and rows
        /// read before the error stay in the dictionary.
        /// </summary>
        private bool readBACProperties(string fileName, bool mustExist)
        {
            string fName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), fileName);
            if (!mustExist && !File.Exists(fName))
                return true;

            ALROREN.Common.ImportFileReader reader = null;
            try
            {
                reader = new ALROREN.Common.ImportFileReader(fName, System.Text.Encoding.Default);

                if (!reader.ReadHeaderInfo())
                    throw new Exception(string.Format("row={0}", reader.RowNo));
                if (string.Compare(reader.HeaderInfo.TypeOfFile, "BACnet Properties", true) != 0)
                    throw new Exception(string.Format("TypeOfFile={0}", reader.HeaderInfo.TypeOfFile));
                if (string.Compare(reader.HeaderInfo.Encoding, "ANSI", true) != 0)
                    throw new Exception(string.Format("Encoding={0}", reader.HeaderInfo.Encoding));
                if (reader.HeaderInfo.LayoutVersion != 1)
                    throw new Exception(string.Format("LayoutVersion={0}", reader.HeaderInfo.LayoutVersion));
                if (reader.HeaderInfo.Release == -1)
                    throw new Exception(string.Format("Release={0}", reader.HeaderInfo.Release));

                string[] dataColumns;
                while (reader.ReadDataColumns(out dataColumns))
                {
                    uint vendorId = 0;
                    // -1 is only a starting value, because the helper sets the property id on
                    // every successful parse.
                    BACnetPropertyID propertyId = (BACnetPropertyID)(-1);
                    string text = "";
                    int errColIndex = importBACProperty(dataColumns, ref vendorId, ref propertyId, ref text);
                    if (errColIndex != -1)
                        throw new Exception(string.Format("row={0}, column={1}", reader.RowNo, errColIndex));

                    // The text passes through the native routine together with the buffer's
                    // capacity, and whatever the buffer then holds replaces the text.
                    StringBuilder buffer = new StringBuilder(text);
                    ALROREN.Common.Control.NativeMethods.GetVerifiedText2(buffer, buffer.Capacity);
                    text = buffer.ToString();

                    // The dictionary has two levels, vendor id first and then property id. An
                    // inner dictionary is created on the first row for a vendor, and a later
                    // duplicate pair is ignored.
                    if (!bacPropertiesDictionary.ContainsKey(vendorId))
                        bacPropertiesDictionary.Add(vendorId, new Dictionary<BACnetPropertyID, string>());

                    if (!bacPropertiesDictionary[vendorId].ContainsKey(propertyId))
                        bacPropertiesDictionary[vendorId].Add(propertyId, text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("File={0}, Error={1}", fName, ex.Message), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Parses vendor id as an unsigned number (column 1) and property id (column 2). The text
        /// comes from column 6 with native text on, otherwise from column 3. For example, a
        /// five-column row fails with native text on and returns 6.
        /// </summary>
        private int importBACProperty(string[] dataColumns, ref uint vendorId, ref BACnetPropertyID propertyId, ref string text)
        {
            int index = -1;

            try
            {
                index = 1;
                // Convert.ToUInt32 rejects negative values, so a vendor id such as "-1" fails at
                // column 1.
                vendorId = Convert.ToUInt32(dataColumns[index - 1]);
                index = 2;
                propertyId = (BACnetPropertyID)Convert.ToInt32(dataColumns[index - 1]);
                if (LannonexTextManager.UseNativeText)
                {
                    index = 6;
                    text = dataColumns[index - 1];
                }
                else
                {
                    index = 3;
                    text = dataColumns[index - 1];
                }
            }
            catch (Exception)
            {
                return index;
            }

            return -1;
        }
        #endregion

        #region BACnet Reliabilities
        /// <summary>
        /// Loads vendor/reliability texts into bacReliabilitiesDictionary with the same
        /// optional-file, header, text and first-wins rules as readBACProperties.
        /// </summary>
        private bool readBACReliabilities(string fileName, bool mustExist)
        {
            string fName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), fileName);
            if (!mustExist && !File.Exists(fName))
                return true;

            ALROREN.Common.ImportFileReader reader = null;

            try
            {
                reader = new ALROREN.Common.ImportFileReader(fName, System.Text.Encoding.Default);

                if (!reader.ReadHeaderInfo())
                    throw new Exception(string.Format("row={0}", reader.RowNo));
                if (string.Compare(reader.HeaderInfo.TypeOfFile, "BACnet Reliabilities", true) != 0)
                    throw new Exception(string.Format("TypeOfFile={0}", reader.HeaderInfo.TypeOfFile));
                if (string.Compare(reader.HeaderInfo.Encoding, "ANSI", true) != 0)
                    throw new Exception(string.Format("Encoding={0}", reader.HeaderInfo.Encoding));
                if (reader.HeaderInfo.LayoutVersion != 1)
                    throw new Exception(string.Format("LayoutVersion={0}", reader.HeaderInfo.LayoutVersion));
                if (reader.HeaderInfo.Release == -1)
                    throw new Exception(string.Format("Release={0}", reader.HeaderInfo.Release));

                string[] dataColumns;
                while (reader.ReadDataColumns(out dataColumns))
                {
                    uint vendorId = 0;
                    // unchecked lets the constant -1 convert to the enum even if its underlying
                    // type is unsigned. The value is only a starting point that the helper
                    // overwrites.
                    BACnetReliability reliability = unchecked((BACnetReliability)(-1));
                    string text = "";
                    int errColIndex = importBACReliability(dataColumns, ref vendorId, ref reliability, ref text);
                    if (errColIndex != -1)
                        throw new Exception(string.Format("row={0}, column={1}", reader.RowNo, errColIndex));

                    StringBuilder buffer = new StringBuilder(text);
                    ALROREN.Common.Control.NativeMethods.GetVerifiedText2(buffer, buffer.Capacity);
                    text = buffer.ToString();

                    if (!bacReliabilitiesDictionary.ContainsKey(vendorId))
                        bacReliabilitiesDictionary.Add(vendorId, new Dictionary<BACnetReliability, string>());

                    if (!bacReliabilitiesDictionary[vendorId].ContainsKey(reliability))
                        bacReliabilitiesDictionary[vendorId].Add(reliability, text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("File={0}, Error={1}", fName, ex.Message), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Parses vendor id, reliability number and text exactly as importBACProperty does,
        /// including the choice between column 6 and column 3.
        /// </summary>
        private int importBACReliability(string[] dataColumns, ref uint vendorId, ref BACnetReliability reliability, ref string text)
        {
            int index = -1;

            try
            {
                index = 1;
                vendorId = Convert.ToUInt32(dataColumns[index - 1]);
                index = 2;
                reliability = (BACnetReliability)Convert.ToInt32(dataColumns[index - 1]);
                if (LannonexTextManager.UseNativeText)
                {
                    index = 6;
                    text = dataColumns[index - 1];
                }
                else
                {
                    index = 3;
                    text = dataColumns[index - 1];
                }
            }
            catch (Exception)
            {
                return index;
            }

            return -1;
        }
        #endregion

        #region Tree
        /// <summary>
        /// Rebuilds the tree with the BACnet, history and scan root nodes, in that order, and
        /// selects the BACnet root. BeginUpdate/EndUpdate suppress repainting while the nodes
        /// change.
        /// </summary>
        private void initializeTree()
        {
            treeView.BeginUpdate();

            treeView.Nodes.Clear();

            bacnetTreeNode = new BACnetTreeNode();
            treeView.Nodes.Add(bacnetTreeNode);
            treeView.SelectedNode = bacnetTreeNode;

            historyTreeNode = new HistoryTreeNode();
            treeView.Nodes.Add(historyTreeNode);

            // Unlike the other roots, the scan node receives the tree view itself.
            scanTreeNode = new ScanTreeNode(treeView);
            treeView.Nodes.Add(scanTreeNode);

            treeView.EndUpdate();

        }
        #endregion

        #region Timer tick
        /// <summary>
        /// Shows the current local date and long time, separated by three spaces, each formatted by
        /// the current culture.
        /// </summary>
        private void onTimerTick(object obj, EventArgs ea)
        {
            DateTime dt = DateTime.Now;
            toolStripStatusLabelTime.Text = dt.ToShortDateString();
            toolStripStatusLabelTime.Text += "   ";
            toolStripStatusLabelTime.Text += dt.ToLongTimeString();
        }
        #endregion

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            refresh();
        }

        /// <summary>
        /// Starts reads for the selected tree node's type. Node types not listed start no read
        /// here. It also refreshes the object-attribute properties when that is flagged.
        /// </summary>
        private void refresh()
        {
            // While the form is closing, communication is stopped and no new reads are started.
            if (IsClosing == true)
            {
                StopCommunication();
                return;
            }

            BaseTreeNode selectedNode = (BaseTreeNode)treeView.SelectedNode;
            BaseTreeNode.TreeNodeType nodeType = selectedNode.NodeType;
            switch (nodeType)
            {
                case BaseTreeNode.TreeNodeType.BACnetDevice:
                    {
                        // No new extended-property read starts while one is in progress, so ticks
                        // do not stack reads.
                        if (!readExtPropertiesInProgress)
                        {
                            BACnetObjectType? objectType = null;
                            // A device node passes a null object type instead of a specific type.
                            readFirstExtProperties(objectType);
                        }
                    }
                    break;
                case BaseTreeNode.TreeNodeType.BACnetObjectType:
                    {
                        if (!readExtPropertiesInProgress)
                        {
                            BACnetObjectType objectType = (BACnetObjectType)((BACnetObjectTypeTreeNode)selectedNode).Tag;
                            readFirstExtProperties(objectType);
                        }
                    }
                    break;
                case BaseTreeNode.TreeNodeType.BACnetObject:
                    {
                        BACnetObject bacnetObject = (BACnetObject)((BACnetObjectTreeNode)selectedNode).Tag;
                        // A new reader is created on every tick. Its completion handler is
                        // attached before StartRead, and all properties are requested.
                        PropertiesReader reader = new PropertiesReader();
                        reader.ReaderCompleted += reader_ReaderCompleted;
                        reader.StartRead(bacnetObject, new BACnetPropertyID[] { BACnetPropertyID.All }, null);
                    }
                    break;
            }

            // This read is independent of the node switch, so it can run on the same tick as a
            // read started above.
            if (mustReadObjAttrProperties)
            {
                // objAttrInfo is replaced by one for the same object with an empty property list
                // before the new read starts, so results from the earlier read are not reused.
                objAttrInfo = new ObjAttrInfo(objAttrInfo.BACnetObject, new List<BACnetProperty>());

                PropertiesReader reader = new PropertiesReader();
                reader.ReaderCompleted += reader_ReaderCompleted2;
                reader.StartRead(objAttrInfo.BACnetObject, new BACnetPropertyID[] { BACnetPropertyID.All }, null);
            }
        }
        #endregion

        /// <summary>
        /// Collects the device stored in each child of the scan root, in tree order. Each child is
        /// cast to BACnetDeviceTreeNode, and its Tag is cast to BACnetDevice.
        /// </summary>
        private List<BACnetDevice> getBACnetDeviceList()
        {
            List<BACnetDevice> bacnetDeviceList = new List<BACnetDevice>();
            foreach (BACnetDeviceTreeNode deviceTreeNode in this.scanTreeNode.Nodes)
            {
                BACnetDevice device = (BACnetDevice)deviceTreeNode.Tag;
                bacnetDeviceList.Add(device);
            }
            return bacnetDeviceList;
        }
    }
}
