/*
 * Loads a project settings XML file into an existing PrjSettings instance, writing each value
 * straight into it rather than building a new settings object. ReadXmlFile streams the file with
 * an XmlTextReader and waits for a ValbeRix element whose Version attribute is "1". From then on
 * it hands each known section element to a private reader method. Every section reader advances
 * the same shared reader until it meets the end tag of its own element, and sections with nested
 * groups delegate each group to a further method built the same way. Any error ends the load and
 * is rethrown with the file path in its message, while values assigned before the error stay in
 * the settings.
 */
namespace ValbeRix
{
    using BACnet.Types;
    using Lannonex.Data;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// Holds one target settings object for its whole lifetime, so ReadXmlFile can be called for
    /// several files in turn; each load overwrites only the values that file contains and leaves
    /// the others as they were.
    /// </summary>
    public class XmlPrjSettingsReader
    {
        /// <summary>
        /// Target of every read method; it is set only in the constructor, and the read methods
        /// only set its properties and fill the lists and collections it already exposes.
        /// </summary>
        PrjSettings prjSettings;

        /// <summary>
        /// The instance is stored as given with no null check; a null instance fails at the first
        /// value assignment, and that error reaches the caller wrapped by ReadXmlFile.
        /// </summary>
        public XmlPrjSettingsReader(PrjSettings prjSettings)
        {
            this.prjSettings = prjSettings;
        }

        /// <summary>
        /// A missing file is not an error: the method returns and the settings keep their current
        /// values. Otherwise it either reads the file through or throws an Exception whose message
        /// has the form File=&lt;path&gt;, Error=&lt;inner message&gt;; only the inner exception's
        /// text is carried over, not the exception itself.
        /// </summary>
        public void ReadXmlFile(string filePath)
        {
            // Starts as true so that no section is applied until the version check on the ValbeRix
            // element has passed.
            bool invalidVersion = true;
            FileStream fs = null;
            // Declared outside the try block so the finally block can close whatever was opened
            // before a failure.
            XmlTextReader rd = null;

            // File.Exists also returns false for an empty or invalid path and for a file the
            // process may not access, so those cases return quietly as well.
            if (File.Exists(filePath) == false)
            {
                return;
            }

            try
            {
                // FileShare.None keeps other handles, in this or another process, from opening the
                // file until the stream is closed in the finally block.
                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None);
                rd = new XmlTextReader(fs);
                // With no resolver, external DTDs and entity references named in the file are not
                // fetched.
                rd.XmlResolver = null;

                // Each section reader advances this same reader, so when one returns, this loop
                // continues right after that section's end tag.
                while (rd.Read())
                {
                    if (rd.NodeType == XmlNodeType.Element)
                    {
                        // The root is matched by name only; its depth in the document is not
                        // checked.
                        if (rd.Name.Equals("ValbeRix") == true)
                        {
                            // MoveToAttribute leaves the reader on the attribute and
                            // ReadAttributeValue moves it onto the attribute's text node, so Value
                            // holds the attribute text. A missing attribute or any other text,
                            // such as "2" or " 1", leaves the gate closed.
                            if ((rd.MoveToAttribute("Version") == true) && (rd.ReadAttributeValue() == true))
                            {
                                if (rd.Value == "1")
                                {
                                    invalidVersion = false;
                                }
                            }
                        }
                        else if (invalidVersion == false)
                        {
                            // Once the gate is open, section names are matched at any depth.
                            // Elements not listed here fall through, so the loop walks on into
                            // their children.
                            if (rd.Name.Equals("Generally") == true)
                            {
                                readGenerally(rd);
                            }
                            else if (rd.Name.Equals("CommandPriorities") == true)
                            {
                                readCommandPriorities(rd);
                            }
                            else if (rd.Name.Equals("Plausibilities") == true)
                            {
                                readPlausibilities(rd);
                            }
                            else if (rd.Name.Equals("APDUProperties") == true)
                            {
                                readAPDUProperties(rd);
                            }
                            else if (rd.Name.Equals("ProjectSettings") == true)
                            {
                                readProjectSettings(rd);
                            }
                            else if (rd.Name.Equals("Layout") == true)
                            {
                                readLayoutSettings(rd);
                            }
                            else if (rd.Name.Equals("Watchlist") == true)
                            {
                                readWatchlist(rd);
                            }
                            else if (rd.Name.Equals("TrendLogExport") == true)
                            {
                                readTrendLogExport(rd);
                            }
                        }
                    }
                }

                // Reaching here with the flag still set means no accepted ValbeRix element was
                // found. This also covers a well-formed file with a different root. Sections read
                // before the root would already be applied, but the gate above prevents that.
                if (invalidVersion == true)
                {
                    // This exception is caught by the handler below, so the caller sees the
                    // message File=<path>, Error=invalid version.
                    throw new Exception("invalid version");
                }
            }
            catch (Exception ex)
            {
                // Errors from the section readers arrive here already prefixed with their setting
                // name, for example "ScanTimeout: " followed by the parse error text, and get the
                // file path added in front.
                throw new Exception(string.Format("File={0}, Error={1}", filePath, ex.Message));
            }
            finally
            {
                // The reader is closed before the stream it wraps; both are still null when
                // opening the FileStream itself failed.
                if (rd != null)
                {
                    rd.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Called with the reader on the Generally start tag. It dispatches the three known child
        /// groups and returns on the Generally end tag, leaving the outer loop to continue after
        /// it; unknown children are read past node by node.
        /// </summary>
        private void readGenerally(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (rd.Name)
                        {
                            case "ScanTimeout":
                                // Each helper returns on its own end tag, so this loop resumes
                                // right after that group.
                                readScanTimeout(rd);
                                break;
                            case "ScanAlways":
                                readScanAlways(rd);
                                break;
                            case "MaxNrOfPendingRequests":
                                readMaxNrOfPendingRequests(rd);
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("Generally") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Only a Value child is parsed, and if several Value children appear, the last one wins.
        /// Convert.ToInt32 rejects empty text, decimals such as 2.5 and values beyond the Int32
        /// range; the error is rethrown with a ScanTimeout prefix.
        /// </summary>
        private void readScanTimeout(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        if (rd.Name == "Value")
                        {
                            // ReadString stops on the Value end tag, so the next Read reaches the
                            // following node and the end-tag case below only stops on ScanTimeout.
                            string s = rd.ReadString();

                            try
                            {
                                // A value such as "30" stores 30; no range is checked, so 0 or a
                                // negative timeout is stored as read.
                                prjSettings.ScanTimeout = Convert.ToInt32(s);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("ScanTimeout: " + ex.Message);
                            }
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("ScanTimeout") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the plausibility Check flags, only the number 1 turns this flag on: "1" gives
        /// true, while "0", "2" or "-1" give false, and non-numeric text throws.
        /// </summary>
        private void readScanAlways(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        if (rd.Name == "Value")
                        {
                            string s = rd.ReadString();

                            try
                            {
                                prjSettings.ScanAlways = (Convert.ToInt32(s) == 1);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("ScanAlways: " + ex.Message);
                            }
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("ScanAlways") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as readScanTimeout; no range is enforced here, so 0 or a
        /// negative count is stored as read.
        /// </summary>
        private void readMaxNrOfPendingRequests(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        if (rd.Name == "Value")
                        {
                            string s = rd.ReadString();

                            try
                            {
                                prjSettings.MaxNrOfPendingRequests = Convert.ToInt32(s);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("MaxNrOfPendingRequests: " + ex.Message);
                            }
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("MaxNrOfPendingRequests") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Each CommandPriority child is merged into OdbCmdPrioList. The list is not cleared first,
        /// so entries for priorities absent from the file survive from its earlier contents.
        /// </summary>
        private void readCommandPriorities(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        if (rd.Name.Equals("CommandPriority") == true)
                        {
                            readOdbCmdPrio(rd);
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("CommandPriorities") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The Priority attribute is required: a missing attribute throws before any child is read,
        /// and non-numeric priority text fails in Convert.ToInt32.
        /// </summary>
        private void readOdbCmdPrio(XmlReader rd)
        {
            if (rd.MoveToAttribute("Priority") == false)
            {
                throw new Exception("CommandPriority: no attribute 'Priority'");
            }
            if (rd.ReadAttributeValue() == false)
            {
                throw new Exception("CommandPriority: invalid attribute 'Priority'");
            }

            // The priority is fixed at construction; the children only fill in Symbol and Text.
            OdbCmdPrio odbCmdPrio = new OdbCmdPrio(Convert.ToInt32(rd.Value));

            // Calling Read from the attribute position moves on to the content of the
            // CommandPriority element.
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        // The name is captured before ReadString moves the reader away from
                        // this element.
                        string name = rd.Name;
                        // ReadString is called for every child, so the text of any child other
                        // than Symbol or Text is consumed and ignored.
                        string s = rd.ReadString();

                        switch (name)
                        {
                            case "Symbol":
                                // The integer is cast directly to the symbol enum, so any number
                                // is accepted, including ones the enum does not name.
                                odbCmdPrio.Symbol = (ALROREN.Database.OdbCommandPrioSymbol)Convert.ToInt32(s);
                                break;

                            case "Text":
                                odbCmdPrio.Text = s;
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("CommandPriority") == true)
                        {
                            // BinarySearch depends on the list staying sorted by the OdbCmdPrio
                            // comparison, which this insert-or-replace keeps. A negative result is
                            // the bitwise complement of the insertion index: if the new entry
                            // sorts between the first and second existing ones, the result is ~1
                            // (that is -2) and it is inserted at index 1. An entry that compares
                            // equal replaces the existing one instead of adding a duplicate.
                            int n = prjSettings.OdbCmdPrioList.BinarySearch(odbCmdPrio);
                            if (n < 0)
                            {
                                prjSettings.OdbCmdPrioList.Insert(~n, odbCmdPrio);
                            }
                            else
                            {
                                prjSettings.OdbCmdPrioList[n] = odbCmdPrio;
                            }

                            return;
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Dispatches each plausibility child to its reader; PlausibilityTextLen and
        /// PlausibilityApdu may appear several times, told apart by their Name attribute.
        /// </summary>
        private void readPlausibilities(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        if (rd.Name.Equals("PlausibilityTextLen") == true)
                        {
                            readPlausibilityTextLen(rd);
                        }
                        else if (rd.Name.Equals("PlausibilityObjName") == true)
                        {
                            readPlausibilityObjName(rd);
                        }
                        else if (rd.Name.Equals("PlausibilityApdu") == true)
                        {
                            readPlausibilityApdu(rd);
                        }
                        else if (rd.Name.Equals("PlausibilityCovIncrement") == true)
                        {
                            readPlausibilityCovIncrement(rd);
                        }
                        else if (rd.Name.Equals("PlausibilityClientCovIncrement") == true)
                        {
                            readPlausibilityClientCovIncrement(rd);
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("Plausibilities") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The Name attribute picks the destination. ObjName and Descr store the whole object,
        /// IncludeFileObjects only feeds its Check value into a separate flag, and any other name
        /// is parsed but discarded.
        /// </summary>
        private void readPlausibilityTextLen(XmlReader rd)
        {
            if (rd.MoveToAttribute("Name") == false)
            {
                throw new Exception("PlausibilityTextLen: no attribute 'Name'");
            }
            if (rd.ReadAttributeValue() == false)
            {
                throw new Exception("PlausibilityTextLen: invalid attribute 'Name'");
            }

            string name = rd.Value;
            // A fresh object per element means fields absent from the XML take the
            // PlausibilityTextLen defaults rather than keeping the previous setting.
            PlausibilityTextLen pTextLen = new PlausibilityTextLen();

            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string elementName = rd.Name;
                        string s = rd.ReadString();

                        switch (elementName)
                        {
                            case "Check":
                                if (name == "IncludeFileObjects")
                                {
                                    // Any nonzero number enables the flag, so "2" or "-1" count as
                                    // true, and this value is written at once rather than at the
                                    // end tag.
                                    prjSettings.PtlIncludeFileObjects = (Convert.ToInt32(s) == 0) ? false : true;
                                }
                                else
                                {
                                    pTextLen.Check = (Convert.ToInt32(s) == 0) ? false : true;
                                }
                                break;

                            case "Compare":
                                // The number is cast to the compare enum without a range check.
                                pTextLen.Compare = (PlausibilityTextLen.PlausibilityCompares)Convert.ToInt32(s);
                                break;

                            case "Len":
                                pTextLen.Len = Convert.ToInt32(s);
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("PlausibilityTextLen") == true)
                        {
                            // The object is assigned only at the end tag, so an exception inside
                            // the element leaves the previous object in place.
                            if (name == "ObjName")
                            {
                                prjSettings.PtlObjName = pTextLen;
                            }
                            else if (name == "Descr")
                            {
                                prjSettings.PtlDescr = pTextLen;
                            }
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The en-GB culture makes the parse independent of the machine's regional settings, with
        /// '.' as the decimal separator, so "0.5" reads as 0.5 on any system. Only a Val child is
        /// used; other children are read and skipped.
        /// </summary>
        private void readPlausibilityCovIncrement(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = rd.Name;
                        string s = rd.ReadString();

                        if (name == "Val")
                        {
                            prjSettings.PlausibilityCovIncrement = Convert.ToDouble(s, CultureInfo.CreateSpecificCulture("en-GB"));
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("PlausibilityCovIncrement") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Parses the same way as readPlausibilityCovIncrement and stores the result in the
        /// client-side property.
        /// </summary>
        private void readPlausibilityClientCovIncrement(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = rd.Name;
                        string s = rd.ReadString();

                        if (name == "Val")
                        {
                            prjSettings.PlausibilityClientCovIncrement = Convert.ToDouble(s, CultureInfo.CreateSpecificCulture("en-GB"));
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("PlausibilityClientCovIncrement") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The three strings are trimmed of leading and trailing whitespace, unlike the other text
        /// values in this reader; an empty element stores an empty string.
        /// </summary>
        private void readPlausibilityObjName(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = rd.Name;
                        string s = rd.ReadString();

                        switch (name)
                        {
                            case "ValidDelimiterChars":
                                prjSettings.PlausibilityObjNameValidDelimiterChars = s.Trim();
                                break;

                            case "InvalidChars":
                                prjSettings.PlausibilityObjNameInvalidChars = s.Trim();
                                break;

                            case "Mask":
                                prjSettings.PlausibilityObjNameMask = s.Trim();
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("PlausibilityObjName") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Works like readPlausibilityTextLen: the Name attribute chooses among Timeout,
        /// SegmentTimeout and Retries, and the object is stored only at the end tag. Any other name
        /// is parsed and dropped.
        /// </summary>
        private void readPlausibilityApdu(XmlReader rd)
        {
            if (rd.MoveToAttribute("Name") == false)
            {
                throw new Exception("PlausibilityApdu: no attribute 'Name'");
            }
            if (rd.ReadAttributeValue() == false)
            {
                throw new Exception("PlausibilityApdu: invalid attribute 'Name'");
            }

            string name = rd.Value;
            PlausibilityApdu pApdu = new PlausibilityApdu();

            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string elementName = rd.Name;
                        string s = rd.ReadString();

                        switch (elementName)
                        {
                            case "Check":
                                // Any nonzero number means checked.
                                pApdu.Check = (Convert.ToInt32(s) == 0) ? false : true;
                                break;

                            case "Value":
                                pApdu.Value = Convert.ToInt32(s);
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("PlausibilityApdu") == true)
                        {
                            if (name == "Timeout")
                            {
                                prjSettings.PapduTimeout = pApdu;
                            }
                            else if (name == "SegmentTimeout")
                            {
                                prjSettings.PapduSegmentTimeout = pApdu;
                            }
                            else if (name == "Retries")
                            {
                                prjSettings.PapduRetries = pApdu;
                            }
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes into the APDUProperties object the settings already hold instead of replacing it,
        /// so properties missing from the file keep their current values. Every listed value must
        /// parse as an integer, or the whole load fails.
        /// </summary>
        private void readAPDUProperties(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = rd.Name;
                        string s = rd.ReadString();

                        switch (name)
                        {
                            case "Timeout":
                                prjSettings.APDUProperties.Timeout = Convert.ToInt32(s);
                                break;

                            case "WindowSize":
                                prjSettings.APDUProperties.WindowSize = Convert.ToInt32(s);
                                break;

                            case "Segmentation":
                                // The number is cast to BACnetSegmentation without checking that
                                // it names a defined member.
                                prjSettings.APDUProperties.Segmentation = (BACnetSegmentation)Convert.ToInt32(s);
                                break;

                            case "SegmentTimeout":
                                prjSettings.APDUProperties.SegmentTimeout = Convert.ToInt32(s);
                                break;

                            case "MaxLength":
                                prjSettings.APDUProperties.MaxLength = Convert.ToInt32(s);
                                break;

                            case "MaxSegments":
                                prjSettings.APDUProperties.MaxSegments = Convert.ToInt32(s);
                                break;

                            case "MaxSegToSend":
                                prjSettings.APDUProperties.MaxSegToSend = Convert.ToInt32(s);
                                break;

                            case "NumRetries":
                                prjSettings.APDUProperties.NumRetries = Convert.ToInt32(s);
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("APDUProperties") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Only ProjectDescr is taken. It is stored untrimmed, so surrounding whitespace and line
        /// breaks inside the element survive.
        /// </summary>
        private void readProjectSettings(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = rd.Name;
                        string s = rd.ReadString();

                        if (name == "ProjectDescr")
                        {
                            prjSettings.ProjectDescr = s;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("ProjectSettings") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Maps named frame, splitter and grid column entries to their settings properties. Text
        /// values are stored as read; the three SplitterDistance entries must parse as integers.
        /// </summary>
        private void readLayoutSettings(XmlReader rd)
        {
            // Clearing first makes the Main grid column entries from this section replace, not
            // extend, any loaded before; a file without a Layout section leaves the dictionary
            // untouched.
            prjSettings.MainGridColumnsDictionary.Clear();

            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = rd.Name;
                        string s = rd.ReadString();

                        switch (name)
                        {
                            // Most ...Frame00 elements map to a property without the 00 suffix;
                            // MainFrame00 keeps it.
                            case "MainFrame00":
                                prjSettings.MainFrame00 = s;
                                break;

                            case "MainSplitterDistance":
                                // Text such as "250.5" throws here and ends the whole load.
                                prjSettings.MainSplitterDistance = Convert.ToInt32(s);
                                break;

                            case "EventViewerFrame00":
                                prjSettings.EventViewerFrame = s;
                                break;

                            case "EventViewerSplitterDistance":
                                prjSettings.EventViewerSplitterDistance = Convert.ToInt32(s);
                                break;

                            case "EventViewerGridColumns":
                                prjSettings.EventViewerGridColumns = s;
                                break;

                            case "PlausibilityApduResultFrame00":
                                prjSettings.PlausibilityApduResultFrame = s;
                                break;

                            case "PlausibilityApduResultGridColumns":
                                prjSettings.PlausibilityApduResultGridColumns = s;
                                break;

                            case "PlausibilityCovIncrementResultFrame00":
                                prjSettings.PlausibilityCovIncrementResultFrame = s;
                                break;

                            case "PlausibilityCovIncrementResultGridColumns":
                                prjSettings.PlausibilityCovIncrementResultGridColumns = s;
                                break;

                            case "PlausibilityClientCovIncrementResultFrame00":
                                prjSettings.PlausibilityClientCovIncrementResultFrame = s;
                                break;

                            case "PlausibilityClientCovIncrementResultGridColumns":
                                prjSettings.PlausibilityClientCovIncrementResultGridColumns = s;
                                break;

                            case "PlausibilityNcFrame00":
                                prjSettings.PlausibilityNcFrame = s;
                                break;

                            case "PlausibilityNcMissingGridColumns":
                                prjSettings.PlausibilityNcMissingGridColumns = s;
                                break;

                            case "PlausibilityNcNotReferencedGridColumns":
                                prjSettings.PlausibilityNcNotReferencedGridColumns = s;
                                break;

                            case "PlausibilityNcIncorrectGridColumns":
                                prjSettings.PlausibilityNcIncorrectGridColumns = s;
                                break;

                            case "PlausibilityObjNameDuplicatesResultFrame00":
                                prjSettings.PlausibilityObjNameDuplicatesResultFrame = s;
                                break;

                            case "PlausibilityObjNameDuplicatesResultGridColumns":
                                prjSettings.PlausibilityObjNameDuplicatesResultGridColumns = s;
                                break;

                            case "PlausibilityObjNameStructureResultFrame00":
                                prjSettings.PlausibilityObjNameStructureResultFrame = s;
                                break;

                            case "PlausibilityObjNameStructureResultGridColumns":
                                prjSettings.PlausibilityObjNameStructureResultGridColumns = s;
                                break;

                            case "PlausibilityTextLenResultFrame00":
                                prjSettings.PlausibilityTextLenResultFrame = s;
                                break;

                            case "PlausibilityTextLenResultGridColumns":
                                prjSettings.PlausibilityTextLenResultGridColumns = s;
                                break;

                            case "AlarmSummaryFrame00":
                                prjSettings.AlarmSummaryFrame = s;
                                break;

                            case "AlarmSummaryGridColumns":
                                prjSettings.AlarmSummaryGridColumns = s;
                                break;

                            case "EnrollmentSummaryFrame00":
                                prjSettings.EnrollmentSummaryFrame = s;
                                break;

                            case "EnrollmentSummaryGridColumns":
                                prjSettings.EnrollmentSummaryGridColumns = s;
                                break;

                            case "EventInformationFrame00":
                                prjSettings.EventInformationFrame = s;
                                break;

                            case "EventInformationGridColumns":
                                prjSettings.EventInformationGridColumns = s;
                                break;

                            case "CrossRefFrame00":
                                prjSettings.CrossRefFrame = s;
                                break;

                            case "DeviceAddressBindingsFrame00":
                                prjSettings.DeviceAddressBindingsFrame = s;
                                break;

                            case "FindReplaceFrame00":
                                prjSettings.FindReplaceFrame = s;
                                break;

                            case "FindReplaceGridColumns":
                                prjSettings.FindReplaceGridColumns = s;
                                break;

                            case "TrendLogExportFrame00":
                                prjSettings.TrendLogExportFrame = s;
                                break;

                            case "TrendLogExportGridColumns":
                                prjSettings.TrendLogExportGridColumns = s;
                                break;

                            case "BdtFrame00":
                                prjSettings.BdtFrame = s;
                                break;

                            case "BdtSplitterDistance":
                                prjSettings.BdtSplitterDistance = Convert.ToInt32(s);
                                break;

                            case "BdtGridColumns":
                                prjSettings.BdtGridColumns = s;
                                break;

                            case "FdtFrame00":
                                prjSettings.FdtFrame = s;
                                break;

                            case "FdtGridColumns":
                                prjSettings.FdtGridColumns = s;
                                break;

                            case "VendorListFrame00":
                                prjSettings.VendorListFrame = s;
                                break;

                            case "VendorListGridColumns":
                                prjSettings.VendorListGridColumns = s;
                                break;

                            case "RestartNotificationRecipientsFrame00":
                                prjSettings.RestartNotificationRecipientsFrame = s;
                                break;

                            case "RestartNotificationRecipientsGridColumns":
                                prjSettings.RestartNotificationRecipientsGridColumns = s;
                                break;

                            default:
                                // Any other element whose name starts with Main and ends with
                                // GridColumns, for example MainAbcGridColumns, is kept with its
                                // own name as key. The explicit cases above never reach here, and
                                // names that do not match the pattern are ignored.
                                if( (name.StartsWith("Main") == true) && (name.EndsWith("GridColumns") == true) )
                                {
                                    // When a name repeats within the section, the first value is
                                    // kept and later ones are ignored.
                                    if (prjSettings.MainGridColumnsDictionary.ContainsKey(name) == false)
                                    {
                                        prjSettings.MainGridColumnsDictionary.Add(name, s);
                                    }
                                }
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("Layout") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the LastOpened and LastAddTo strings exactly as read.
        /// </summary>
        private void readWatchlist(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = rd.Name;
                        string s = rd.ReadString();

                        switch (name)
                        {
                            case "LastOpened":
                                prjSettings.LastOpenedWatchlist = s;
                                break;

                            case "LastAddTo":
                                prjSettings.LastAddToWatchlist = s;
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("Watchlist") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// ReadString is called only for the two scalar elements, because the reader must still be
        /// on the Objects start tag when readTrendLogExportObjects takes over to walk its children.
        /// </summary>
        private void readTrendLogExport(XmlReader rd)
        {
            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = rd.Name;

                        switch (name)
                        {
                            case "Path":
                                // Stored untrimmed; an empty element gives an empty path.
                                prjSettings.TrendLogExportPath = rd.ReadString();
                                break;

                            case "ObjNameInFileName":
                                string s = rd.ReadString();
                                // Any nonzero number turns the flag on.
                                prjSettings.TrendLogExportObjNameInFileName = (Convert.ToInt32(s) == 0) ? false : true;
                                break;

                            case "Objects":
                                readTrendLogExportObjects(rd);
                                break;
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("TrendLogExport") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The set is cleared when Objects starts, so the file's list replaces the previous one;
        /// without an Objects element the existing set stays.
        /// </summary>
        private void readTrendLogExportObjects(XmlReader rd)
        {
            prjSettings.TrendLogExportObjectHashSet.Clear();

            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        if (rd.Name.Equals("Object") == true)
                        {
                            // Each Object element yields at most one new entry in the set.
                            readTrendLogExportObject(rd);
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("Objects") == true)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds one device/object reference from DevInstNum, ObjType and ObjInstNum, in any
        /// order, and adds it to the set at the Object end tag.
        /// </summary>
        private void readTrendLogExportObject(XmlReader rd)
        {
            LannonexDevObjReference lannonexDevObjReference = new LannonexDevObjReference();

            while (rd.Read())
            {
                switch (rd.NodeType)
                {
                    case XmlNodeType.Element:
                        string name = rd.Name;
                        string s = rd.ReadString();

                        switch (name)
                        {
                            case "DevInstNum":
                                // The device part always gets the device object type; only its
                                // instance number comes from the file.
                                lannonexDevObjReference.DeviceID = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, Convert.ToInt32(s));
                                break;

                            case "ObjType":
                                // Type and instance number are set on the ObjectID the new
                                // reference already holds.
                                lannonexDevObjReference.ObjectID.Type = (BACnetObjectType)Convert.ToInt32(s);
                                break;

                            case "ObjInstNum":
                                lannonexDevObjReference.ObjectID.InstNum = Convert.ToInt32(s);
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (rd.Name.Equals("Object") == true)
                        {
                            // Duplicate references are ignored according to the equality of
                            // LannonexDevObjReference. An object missing any child element is still
                            // added with whatever values the new instance started with.
                            if (prjSettings.TrendLogExportObjectHashSet.Contains(lannonexDevObjReference) == false)
                            {
                                prjSettings.TrendLogExportObjectHashSet.Add(lannonexDevObjReference);
                            }
                            return;
                        }
                        break;
                }
            }
        }

    }

}
