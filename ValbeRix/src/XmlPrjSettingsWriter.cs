/*
 * Serializes a PrjSettings object into an indented XML file whose root element is ValbeRix with a
 * Version attribute of 1. WriteXmlFile opens the file and creates the writer, then calls the
 * private section writers in a fixed order: general values, command priorities, plausibility
 * rules, APDU properties, project description, watchlist names, window layout and trend log
 * export. Each section writer opens one element, fills it with child elements taken from the
 * stored settings object, and closes it. The XML nesting stays balanced only if every section
 * pairs its starts and ends. Booleans are written as "1" or "0" and enums as their integer values.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using Lannonex.Data;

namespace ValbeRix
{
    public class XmlPrjSettingsWriter
    {
        #region Constructors & Destructor of XmlPrjSettingsWriter

        /// <summary>
        /// Keeps only a reference and does no null check. A null argument surfaces later as a
        /// NullReferenceException inside WriteXmlFile, at the first property read in
        /// writeGenerally.
        /// </summary>
        public XmlPrjSettingsWriter(PrjSettings prjSettings)
        {
            this.prjSettings = prjSettings;
        }

        #endregion

        /// <summary>
        /// Write XmlSettings file
        /// </summary>
        /// <param name="filePath">full filepath to xml file</param>
        public void WriteXmlFile(string filePath)
        {
            // Both are declared before the try block so the finally block can close whichever of
            // them was actually created, even if construction fails part-way.
            FileStream f = null;
            XmlTextWriter wr = null;
            try
            {
                // Encoding
                Encoding enc = System.Text.Encoding.UTF8;

                // FileMode.Create truncates an existing file or creates a new one, and
                // FileShare.None keeps other handles from opening it while it is written. If an
                // exception occurs mid-write, the partly written file stays on disk, since nothing
                // deletes it.
                f = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
                // WriteStartDocument is never called, so no XML declaration is emitted. The file
                // begins directly with the root element.
                wr = new XmlTextWriter(f, enc);
                wr.Formatting = Formatting.Indented;

                //header
                wr.WriteStartElement("ValbeRix");
                // The attribute must follow the start element immediately, before any child
                // element is written, because XmlWriter only accepts attributes while the start
                // tag is still open.
                wr.WriteAttributeString("Version", "1");

                // The call order fixes the order of the sections inside the root element. Each
                // call must leave the writer at the same nesting depth it started at.
                writeGenerally(wr);
                writeOdbCmdPrio(wr);
                writePlausibilities(wr);
                writeAPDUProperties(wr);
                writeProjectSettings(wr);
                writeWatchlist(wr);
                writeLayout(wr);
                writeTrendLogExport(wr);
                
                //footer
                wr.WriteEndElement();
            }
            catch (Exception ex)
            {
                // Any failure from opening the file or writing XML propagates to the caller after
                // the finally block has released the writer and stream.
                throw ex;
            }
            finally
            {
                // The writer is closed first so that its buffered output and any still-open
                // elements are flushed into the stream. Closing the writer also closes the
                // underlying stream, so the later f.Close() call is a harmless repeat.
                if (wr != null)
                    wr.Close();
                if (f != null)
                    f.Close();
            }
        }

        private void writeProjectSettings(XmlWriter wr)
        {
            wr.WriteStartElement("ProjectSettings");
            wr.WriteElementString("ProjectDescr", prjSettings.ProjectDescr);
            wr.WriteEndElement();
        }
        /// <summary>
        /// Each setting gets its own wrapper element with a single Value child. Numbers use the
        /// parameterless ToString(), which formats with the current culture.
        /// </summary>
        private void writeGenerally(XmlWriter wr)
        {
            wr.WriteStartElement("Generally");
            {
                wr.WriteStartElement("ScanTimeout");
                wr.WriteElementString("Value", prjSettings.ScanTimeout.ToString());
                wr.WriteEndElement();

                wr.WriteStartElement("ScanAlways");
                wr.WriteElementString("Value", prjSettings.ScanAlways ? "1" : "0");
                wr.WriteEndElement();

                wr.WriteStartElement("MaxNrOfPendingRequests");
                wr.WriteElementString("Value", prjSettings.MaxNrOfPendingRequests.ToString());
                wr.WriteEndElement();
            }
            wr.WriteEndElement();
        }
        /// <summary>
        /// One CommandPriority element is written per list entry, in list order, with the priority
        /// stored as an attribute. An empty list produces an empty CommandPriorities element.
        /// </summary>
        private void writeOdbCmdPrio(XmlWriter wr)
        {
            wr.WriteStartElement("CommandPriorities");
            foreach (OdbCmdPrio item in prjSettings.OdbCmdPrioList)
            {
                wr.WriteStartElement("CommandPriority");
                wr.WriteAttributeString("Priority", item.Priority.ToString());
                // The Symbol enum is cast to int, so the file stores the numeric value rather than
                // the member name. Renumbering the enum would change the meaning of files that are
                // already saved.
                wr.WriteElementString("Symbol", ((int)item.Symbol).ToString());
                wr.WriteElementString("Text", item.Text);
                wr.WriteEndElement();
            }
            wr.WriteEndElement();
        }
        /// <summary>
        /// The PlausibilityTextLen element is written three times, and the Name attribute tells the
        /// copies apart. The IncludeFileObjects copy carries only a Check value, with no Compare or
        /// Len.
        /// </summary>
        private void writePlausibilities(XmlWriter wr)
        {
            wr.WriteStartElement("Plausibilities");

            wr.WriteStartElement("PlausibilityTextLen");
            wr.WriteAttributeString("Name", "ObjName");
            wr.WriteElementString("Check", prjSettings.PtlObjName.Check ? "1" : "0");
            wr.WriteElementString("Compare", ((int)prjSettings.PtlObjName.Compare).ToString());
            wr.WriteElementString("Len", prjSettings.PtlObjName.Len.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("PlausibilityTextLen");
            wr.WriteAttributeString("Name", "Descr");
            wr.WriteElementString("Check", prjSettings.PtlDescr.Check ? "1" : "0");
            wr.WriteElementString("Compare", ((int)prjSettings.PtlDescr.Compare).ToString());
            wr.WriteElementString("Len", prjSettings.PtlDescr.Len.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("PlausibilityTextLen");
            wr.WriteAttributeString("Name", "IncludeFileObjects");
            wr.WriteElementString("Check", prjSettings.PtlIncludeFileObjects ? "1" : "0");
            wr.WriteEndElement();

            wr.WriteStartElement("PlausibilityObjName");
            // Trim() strips surrounding whitespace before saving. A null value in any of these
            // three properties throws a NullReferenceException and aborts the whole write.
            wr.WriteElementString("ValidDelimiterChars", prjSettings.PlausibilityObjNameValidDelimiterChars.Trim());
            wr.WriteElementString("InvalidChars", prjSettings.PlausibilityObjNameInvalidChars.Trim());
            wr.WriteElementString("Mask", prjSettings.PlausibilityObjNameMask.Trim());
            wr.WriteEndElement();

            wr.WriteStartElement("PlausibilityCovIncrement");
            // Formatting with en-GB forces a '.' decimal separator regardless of the user's
            // locale. For example, 0.5 is written as "0.5" instead of "0,5" under a comma-decimal
            // culture.
            wr.WriteElementString("Val", prjSettings.PlausibilityCovIncrement.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-GB")));
            wr.WriteEndElement();
            wr.WriteStartElement("PlausibilityClientCovIncrement");
            wr.WriteElementString("Val", prjSettings.PlausibilityClientCovIncrement.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-GB")));
            wr.WriteEndElement();
            // The PlausibilityApdu element also repeats, once each for Timeout, SegmentTimeout and
            // Retries, keyed by its Name attribute. Each copy holds an enable flag and a value.
            wr.WriteStartElement("PlausibilityApdu");
            wr.WriteAttributeString("Name", "Timeout");
            wr.WriteElementString("Check", prjSettings.PapduTimeout.Check ? "1" : "0");
            wr.WriteElementString("Value", prjSettings.PapduTimeout.Value.ToString());
            wr.WriteEndElement();
            wr.WriteStartElement("PlausibilityApdu");
            wr.WriteAttributeString("Name", "SegmentTimeout");
            wr.WriteElementString("Check", prjSettings.PapduSegmentTimeout.Check ? "1" : "0");
            wr.WriteElementString("Value", prjSettings.PapduSegmentTimeout.Value.ToString());
            wr.WriteEndElement();
            wr.WriteStartElement("PlausibilityApdu");
            wr.WriteAttributeString("Name", "Retries");
            wr.WriteElementString("Check", prjSettings.PapduRetries.Check ? "1" : "0");
            wr.WriteElementString("Value", prjSettings.PapduRetries.Value.ToString());
            wr.WriteEndElement();
            wr.WriteEndElement();
        }
        private void writeAPDUProperties(XmlWriter wr)
        {
            wr.WriteStartElement("APDUProperties");
            wr.WriteElementString("Timeout", prjSettings.APDUProperties.Timeout.ToString());
            wr.WriteElementString("WindowSize", prjSettings.APDUProperties.WindowSize.ToString());
            // Segmentation is an enum and is stored as its integer value, just as Symbol is in the
            // command priorities.
            wr.WriteElementString("Segmentation", ((int)prjSettings.APDUProperties.Segmentation).ToString());
            wr.WriteElementString("SegmentTimeout", prjSettings.APDUProperties.SegmentTimeout.ToString());
            wr.WriteElementString("MaxLength", prjSettings.APDUProperties.MaxLength.ToString());
            wr.WriteElementString("MaxSegments", prjSettings.APDUProperties.MaxSegments.ToString());
            wr.WriteElementString("MaxSegToSend", prjSettings.APDUProperties.MaxSegToSend.ToString());
            wr.WriteElementString("NumRetries", prjSettings.APDUProperties.NumRetries.ToString());
            wr.WriteEndElement();
        }
        private void writeWatchlist(XmlWriter wr)
        {
            wr.WriteStartElement("Watchlist");
            wr.WriteElementString("LastOpened", prjSettings.LastOpenedWatchlist);
            wr.WriteElementString("LastAddTo", prjSettings.LastAddToWatchlist);
            wr.WriteEndElement();
        }
        /// <summary>
        /// These element names, not the property names, are what appear in the file, so renaming an
        /// element changes the file format. Most windows contribute a Frame00 element and a
        /// GridColumns element, and some also contribute a splitter distance.
        /// </summary>
        private void writeLayout(XmlWriter wr)
        {
            wr.WriteStartElement("Layout");

            wr.WriteElementString("MainFrame00", prjSettings.MainFrame00);
            wr.WriteElementString("MainSplitterDistance", prjSettings.MainSplitterDistance.ToString());
            // Each dictionary key is used directly as an element name, so every key must be a
            // valid XML element name. These elements follow the dictionary's enumeration order,
            // which a Dictionary does not guarantee.
            foreach (KeyValuePair<string, string> item in prjSettings.MainGridColumnsDictionary)
            {
                wr.WriteElementString(item.Key, item.Value);
            }                

            wr.WriteElementString("EventViewerFrame00", prjSettings.EventViewerFrame);
            wr.WriteElementString("EventViewerSplitterDistance", prjSettings.EventViewerSplitterDistance.ToString());
            wr.WriteElementString("EventViewerGridColumns", prjSettings.EventViewerGridColumns);


            // Reports
            wr.WriteElementString("PlausibilityApduResultFrame00", prjSettings.PlausibilityApduResultFrame);
            wr.WriteElementString("PlausibilityApduResultGridColumns", prjSettings.PlausibilityApduResultGridColumns);
            wr.WriteElementString("PlausibilityCovIncrementResultFrame00", prjSettings.PlausibilityCovIncrementResultFrame);
            wr.WriteElementString("PlausibilityCovIncrementResultGridColumns", prjSettings.PlausibilityCovIncrementResultGridColumns);
            wr.WriteElementString("PlausibilityClientCovIncrementResultFrame00", prjSettings.PlausibilityClientCovIncrementResultFrame);
            wr.WriteElementString("PlausibilityClientCovIncrementResultGridColumns", prjSettings.PlausibilityClientCovIncrementResultGridColumns);
            wr.WriteElementString("PlausibilityNcFrame00", prjSettings.PlausibilityNcFrame);
            wr.WriteElementString("PlausibilityNcMissingGridColumns", prjSettings.PlausibilityNcMissingGridColumns);
            wr.WriteElementString("PlausibilityNcNotReferencedGridColumns", prjSettings.PlausibilityNcNotReferencedGridColumns);
            wr.WriteElementString("PlausibilityNcIncorrectGridColumns", prjSettings.PlausibilityNcIncorrectGridColumns);
            wr.WriteElementString("PlausibilityObjNameDuplicatesResultFrame00", prjSettings.PlausibilityObjNameDuplicatesResultFrame);
            wr.WriteElementString("PlausibilityObjNameDuplicatesResultGridColumns", prjSettings.PlausibilityObjNameDuplicatesResultGridColumns);
            wr.WriteElementString("PlausibilityObjNameStructureResultFrame00", prjSettings.PlausibilityObjNameStructureResultFrame);
            wr.WriteElementString("PlausibilityObjNameStructureResultGridColumns", prjSettings.PlausibilityObjNameStructureResultGridColumns);
            wr.WriteElementString("PlausibilityTextLenResultFrame00", prjSettings.PlausibilityTextLenResultFrame);
            wr.WriteElementString("PlausibilityTextLenResultGridColumns", prjSettings.PlausibilityTextLenResultGridColumns);
            wr.WriteElementString("AlarmSummaryFrame00", prjSettings.AlarmSummaryFrame);
            wr.WriteElementString("AlarmSummaryGridColumns", prjSettings.AlarmSummaryGridColumns);
            wr.WriteElementString("EnrollmentSummaryFrame00", prjSettings.EnrollmentSummaryFrame);
            wr.WriteElementString("EnrollmentSummaryGridColumns", prjSettings.EnrollmentSummaryGridColumns);
            wr.WriteElementString("EventInformationFrame00", prjSettings.EventInformationFrame);
            wr.WriteElementString("EventInformationGridColumns", prjSettings.EventInformationGridColumns);

            wr.WriteElementString("CrossRefFrame00", prjSettings.CrossRefFrame);
            wr.WriteElementString("DeviceAddressBindingsFrame00", prjSettings.DeviceAddressBindingsFrame);
            wr.WriteElementString("FindReplaceFrame00", prjSettings.FindReplaceFrame);
            wr.WriteElementString("FindReplaceGridColumns", prjSettings.FindReplaceGridColumns);

            wr.WriteElementString("TrendLogExportFrame00", prjSettings.TrendLogExportFrame);
            wr.WriteElementString("TrendLogExportGridColumns", prjSettings.TrendLogExportGridColumns);

            wr.WriteElementString("BdtFrame00", prjSettings.BdtFrame);
            wr.WriteElementString("BdtSplitterDistance", prjSettings.BdtSplitterDistance.ToString());
            wr.WriteElementString("BdtGridColumns", prjSettings.BdtGridColumns);

            wr.WriteElementString("FdtFrame00", prjSettings.FdtFrame);
            wr.WriteElementString("FdtGridColumns", prjSettings.FdtGridColumns);

            // VendorList
            wr.WriteElementString("VendorListFrame00", prjSettings.VendorListFrame);
            wr.WriteElementString("VendorListGridColumns", prjSettings.VendorListGridColumns);
            
            wr.WriteElementString("RestartNotificationRecipientsFrame00", prjSettings.RestartNotificationRecipientsFrame);
            wr.WriteElementString("RestartNotificationRecipientsGridColumns", prjSettings.RestartNotificationRecipientsGridColumns);

            wr.WriteEndElement();
        }

        /// <summary>
        /// Writes the export path and the file-name flag, then nests the Objects list inside the
        /// same TrendLogExport element.
        /// </summary>
        private void writeTrendLogExport(XmlWriter wr)
        {
            wr.WriteStartElement("TrendLogExport");
            wr.WriteElementString("Path", this.prjSettings.TrendLogExportPath);
            wr.WriteElementString("ObjNameInFileName", this.prjSettings.TrendLogExportObjNameInFileName ? "1" : "0");
            writeTrendLogExportObjects(wr);
            wr.WriteEndElement();
        }
        /// <summary>
        /// Each referenced object is written as three integers: the device instance number, the
        /// object type cast from its enum, and the object instance number. The Objects elements
        /// follow the collection's enumeration order, and an empty collection produces an empty
        /// Objects element.
        /// </summary>
        private void writeTrendLogExportObjects(XmlWriter wr)
        {
            wr.WriteStartElement("Objects");
            foreach (LannonexDevObjReference item in prjSettings.TrendLogExportObjectHashSet)
            {
                wr.WriteStartElement("Object");
                wr.WriteElementString("DevInstNum", item.DeviceID.InstNum.ToString());
                wr.WriteElementString("ObjType", ((int)item.ObjectID.Type).ToString());
                wr.WriteElementString("ObjInstNum", item.ObjectID.InstNum.ToString());
                wr.WriteEndElement();
            }
            wr.WriteEndElement();
        }

        #region Private fields of XmlPrjSettingsWriter

        /// <summary>
        /// Set once in the constructor and then only read by the section writers, so WriteXmlFile
        /// can be called more than once on the same instance.
        /// </summary>
        PrjSettings prjSettings = null;

        #endregion
    }
}
