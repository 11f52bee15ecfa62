/*
 * Loads a filter-active flag and a list of filters from an XML file. ReadXmlFile scans the
 * document and ignores every element until it meets a BACnetUI element whose Version attribute is
 * "1". After that it passes each Generally element to readGenerally and each Filter element to
 * readFilter. Both helpers consume the reader up to their own end tag and then return. Filters are
 * gathered in a dictionary keyed by their Order attribute and then copied into the caller's list.
 * A missing file leaves the flag false and the list empty, while a file without an accepted
 * version throws once the whole file has been read.
 */
namespace BACnet.UI {
    using System;
    using System.IO;
    using System.Xml;
    using System.Collections.Generic;

    internal class XmlFilterReader {

        //======================================================================
        // Constructors        
        public XmlFilterReader() { }

        /// <summary>
        /// Reads filters from an XML file.
        /// </summary>
        /// <param name="filePath">The file to read from.</param>
        /// <param name="filterActive">Gets the value indicating if the filters are active.</param>
        /// <param name="filterList">Gets the list of filters read.</param>
        public void ReadXmlFile(string filePath, out bool filterActive, List<Filter> filterList) {
            // The out parameter must be set on every path. The list is cleared even when the file
            // is missing, so the caller never keeps stale filters from an earlier read.
            filterActive = false;
            filterList.Clear();
            if (!File.Exists(filePath)) return; // nothing to read

            Boolean invalidVersion = true;
            FileStream f = null;
            XmlTextReader rd = null;

            try {
                // FileShare.None makes the open fail if another handle already has the file open.
                f = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None);
                rd = new XmlTextReader(f);
                // Because DTDs are prohibited, a document that contains a DOCTYPE raises an
                // XmlException. With no resolver, no external resource is fetched.
                rd.DtdProcessing = DtdProcessing.Prohibit;
                rd.XmlResolver = null;

                // Keyed by the Order attribute; readFilter drops any later filter that reuses an
                // Order already present.
                var filterDictionary = new Dictionary<int, Filter>();
                while (rd.Read()) { // read xml
                    switch (rd.NodeType) {
                        case XmlNodeType.Element: {
                            if (rd.Name.Equals("BACnetUI")) {
                                if (rd.MoveToAttribute("Version")) {
                                    if (rd.ReadAttributeValue()) {
                                        String v = rd.Value;
                                        // Only the exact text "1" is accepted; a value such as
                                        // "1.0" leaves the version invalid and the read fails.
                                        if (v == "1") invalidVersion = false;
                                    }
                                }
                            } else if (!invalidVersion) { 
                                // Each helper leaves the reader on the matching end tag, so this
                                // loop's next Read continues with the sibling that follows.
                                if (rd.Name.Equals("Generally")) readGenerally(rd, out filterActive);
                                if (rd.Name.Equals("Filter")) readFilter(rd, filterDictionary);
                            }
                            break;
                        }
                    }
                }
                // Thrown inside the try block, so the finally block still closes the reader and
                // the stream before the exception reaches the caller.
                if (invalidVersion) throw new Exception("invalid version");

                // Filters are appended in the dictionary's enumeration order; the code does not
                // explicitly sort them by their Order key.
                foreach(var p in filterDictionary) {
                    Filter filter = p.Value;
                    filterList.Add(filter);
                }
            } catch (Exception exc) {
                throw exc;
            } finally {
                if (rd != null) rd.Close();
                if (f != null) f.Close();
            }
        }

        //======================================================================
        // Private Methods

        private void readGenerally(XmlReader rd, out Boolean filterActive) {
            filterActive = false;

            // Without this flag the loop would call Read again after ReadElementContentAsString
            // has already advanced the reader. That would skip one node, such as a second adjacent
            // element or the Generally end tag that ends the loop.
            bool skipRead = false;
            while (skipRead || rd.Read()) { // lese xml daten 
                skipRead = false;
                switch (rd.NodeType) {
                    case XmlNodeType.Element: {
                        string testName = rd.Name;
                        // ReadElementContentAsString moves past the end tag, so the reader
                        // already sits on the following node, such as the Generally end tag.
                        string content = rd.ReadElementContentAsString();
                        skipRead = true;
                        switch (testName) {
                            case "FilterActive":
                                // Content is trimmed and must parse as an integer, or Convert
                                // throws FormatException. "1" gives true, while "0" or "2" gives
                                // false.
                                filterActive = (Convert.ToInt32(content.Trim()) == 1) ? (true) : (false);
                                break;
                            // Unrecognised child elements are read and discarded.
                            default: {
                                   
                                break;
                            }
                        }
                        break;
                    }
                    case XmlNodeType.EndElement: {
                        // Other end tags are passed over; only the Generally end tag hands control
                        // back to ReadXmlFile.
                        if (rd.Name.Equals("Generally"))
                            return;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Expects the reader to be positioned on a Filter element. A missing Order attribute, or
        /// one that does not parse as an integer, throws.
        /// </summary>
        private void readFilter(XmlReader rd, Dictionary<int, Filter> filterDictionary) {
            // read order
            if (!rd.MoveToAttribute("Order")) throw new Exception("Filter: no attribute 'Order'");
            if (!rd.ReadAttributeValue()) throw new Exception("Filter: invalid attribute 'Order'");
            Int32 order = Convert.ToInt32(rd.Value);

            // read filter
            Filter f = new Filter();
            var names = new HashSet<String>();
            bool skipRead = false;
            // Uses the same skip-flag pattern as readGenerally, because ReadElementContentAsString
            // has already moved the reader to the next node.
            while (skipRead || rd.Read()) { // lese xml daten 
                skipRead = false;
                switch (rd.NodeType) {
                    case XmlNodeType.Element: {
                        string name = rd.Name;
                        String content = rd.ReadElementContentAsString();
                        // The reader already sits on the following node.
                        skipRead = true;

                        switch (name) {
                            case "Name": {
                                f.Name = content.Trim();
                                break;
                            }
                            case "DeviceIdRange": {
                                // Expects "from,to". For example, "100,200" sets From to 100 and
                                // To to 200. Empty content splits into a single empty part, so the
                                // range is left unset.
                                var idRange = content.Trim().Split(',');
                                if (idRange != null && idRange.Length == 2) { // read an assignment
                                    f.DeviceIdFrom = Convert.ToInt32(idRange[0]);
                                    f.DeviceIdTo = Convert.ToInt32(idRange[1]);
                                }
                                break;
                            }
                            case "VendorIds": {
                                // Blank entries are skipped, so "5,,7" yields 5 and 7. The set is
                                // created only when a real id appears, so an empty list leaves it
                                // null.
                                var vendorIds = content.Trim().Split(',');
                                if (vendorIds != null && vendorIds.Length > 0) { // read an assignment
                                    for (int i = 0; i < vendorIds.Length; i++) {
                                        if (String.IsNullOrWhiteSpace(vendorIds[i])) continue;
                                        var v = Convert.ToInt32(vendorIds[i]);
                                        if (f.VendorIdHashSet == null) f.VendorIdHashSet = new HashSet<Int32>();
                                        if (!f.VendorIdHashSet.Contains(v)) f.VendorIdHashSet.Add(v);
                                    }
                                }
                                break;
                            }
                            case "DeviceIds": {
                                // Same comma-separated format as VendorIds. Each non-blank entry
                                // is parsed and added to the filter's DeviceIdHashSet.
                                var deviceIds = content.Trim().Split(',');
                                if (deviceIds != null && deviceIds.Length > 0) {
                                    for (int i = 0; i < deviceIds.Length; i++) {
                                        if (String.IsNullOrWhiteSpace(deviceIds[i])) continue;
                                        var dv = Convert.ToInt32(deviceIds[i]);
                                        if (!f.DeviceIdHashSet.Contains(dv)) f.DeviceIdHashSet.Add(dv);
                                    }
                                }
                                break;
                            }
                            // Unrecognised child elements are ignored.
                            default: {

                                break;
                            }

                        }
                        break;
                    }
                    case XmlNodeType.EndElement: {
                        // A filter is kept only if its name is not blank and its Order is not
                        // already taken. Otherwise it is silently dropped; for example, of two
                        // filters with Order 1 only the first is kept.
                        if (rd.Name.Equals("Filter")) {
                            if (!String.IsNullOrWhiteSpace(f.Name)) {
                                if ((!names.Contains(f.Name)) && (!filterDictionary.ContainsKey(order))) {
                                    filterDictionary.Add(order, f);
                                    names.Add(f.Name);
                                }
                            }
                            // Returning at the Filter end tag lets ReadXmlFile resume with the
                            // next element.
                            return;
                        }
                        break;
                    }
                }
            }            
        }
    }
}
