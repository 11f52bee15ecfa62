/*
 * Saves the filter-active flag and the filters as indented UTF-8 XML in the layout XmlFilterReader
 * reads back. WriteXmlFile opens the stream and writer, writes a BACnetUI root with Version "1",
 * and calls writeGenerally and then writeFilter to produce the children in that order. It closes
 * the writer and stream in its finally block.
 */
namespace BACnet.UI {
    using System;
    using System.IO;
    using System.Xml;
    using System.Collections.Generic;
    using System.Linq;

    internal class XmlFilterWriter {
        
        /// <summary>
        /// Constructor
        /// </summary>
        public XmlFilterWriter() { }

        /// <summary>
        /// Write filters to file
        /// </summary>
        /// <param name="filePath">The file to write to.</param>
        public void WriteXmlFile(string filePath, Boolean filterActive, List<Filter> filterList) {
            FileStream f = null;
            XmlTextWriter wr = null;
            try {
                // FileMode.Create overwrites any existing file at this path.
                f = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
                wr = new XmlTextWriter(f, System.Text.Encoding.UTF8);
                wr.Formatting = Formatting.Indented;
                // Write general
                wr.WriteStartElement("BACnetUI");
                wr.WriteAttributeString("Version", "1");
                writeGenerally(wr, filterActive);
                writeFilter(wr, filterList);
                wr.WriteEndElement();
            } catch (Exception exc) {
                throw exc;
            } finally {
                if (wr != null) wr.Close();
                if (f != null) f.Close();
            }
        }

        //======================================================================
        // Private Methods
        
        private void writeGenerally(XmlWriter wr, Boolean filterActive) {
            wr.WriteStartElement("Generally");
            wr.WriteElementString("FilterActive", (filterActive) ? ("1") : ("0"));
            wr.WriteEndElement();
        }

        private void writeFilter(XmlWriter wr, List<Filter> filterList) {
            // Counting from 1 gives each filter an Order equal to its list position. The reader
            // keys on these values, so every Order written is unique.
            for (int d0 = 1; d0 <= filterList.Count; d0++) {
                var f = filterList[d0 - 1];
                // DeviceIdRange
                String di = "";
                // The range is written only when both ends are set; for example, 100 and 200
                // become "100,200". Otherwise an empty element is written, which the reader leaves
                // unset.
                if (f.DeviceIdFrom.HasValue && f.DeviceIdTo.HasValue) di = String.Format("{0},{1}", f.DeviceIdFrom.Value, f.DeviceIdTo.Value);
                // VendorIds
                String vi = "";
                if (f.VendorIdHashSet != null && f.VendorIdHashSet.Count > 0) {
                    // Sorting makes the output stable, so the set {7,3} is written as "3,7".
                    var viList = f.VendorIdHashSet.ToList(); viList.Sort();
                    foreach (var id in viList) {
                        // A comma goes in only once the string is non-empty, so there is no
                        // leading separator.
                        if (!String.IsNullOrWhiteSpace(vi)) vi = vi + ",";
                        vi = vi + id.ToString();
                    }
                }
                // DeviceIds
                String ids = "";
                if (f.DeviceIdHashSet != null && f.DeviceIdHashSet.Count > 0) {
                    var idsList = f.DeviceIdHashSet.ToList(); idsList.Sort();
                    foreach (var id in idsList) {
                        if (!String.IsNullOrWhiteSpace(ids)) ids = ids + ",";
                        ids = ids + id.ToString();
                    }
                }
                // write
                wr.WriteStartElement("Filter");
                wr.WriteAttributeString("Order", d0.ToString());
                wr.WriteElementString("Name", f.Name);
                wr.WriteElementString("DeviceIdRange", di);
                wr.WriteElementString("VendorIds", vi);
                wr.WriteElementString("DeviceIds", ids);
                wr.WriteEndElement();
            }
        }
    }
}
