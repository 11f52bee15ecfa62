/*
 * Loads known devices from an XML file into a dictionary keyed by device instance number. As with
 * the filter reader, KnownDevice elements count only after a BACnetUI element with Version "1" has
 * been seen. Each such element is passed to readKnownDevice, which collects the child values and
 * adds a device only when every required field is present. A missing file leaves the dictionary
 * empty, and a file without an accepted version throws after the whole file has been read.
 */
namespace BACnet.UI {
    using System;
    using System.IO;
    using System.Xml;
    using System.Collections.Generic;

    internal class XmlKnownDeviceReader {
        
        //======================================================================
        // Constructors        

        public XmlKnownDeviceReader() { }
        /// <summary>
        /// Reads known devices from an XML file.
        /// </summary>
        /// <param name="filePath">The file to read from.</param>
        /// <param name="knownDeviceDictionary">Gets the known devices read, keyed by device instance number.</param>
        public void ReadXmlFile(string filePath, Dictionary<Int32, KnownDevice> knownDeviceDictionary) {
            // Cleared before the existence check, so a missing file still yields an empty
            // dictionary.
            knownDeviceDictionary.Clear();

            if (!File.Exists(filePath)) return; // nothing to read

            Boolean invalidVersion = true;
            FileStream f = null;
            XmlTextReader rd = null;

            try {
                f = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None);
                rd = new XmlTextReader(f);
                // A DOCTYPE causes an XmlException, and with no resolver nothing external is
                // loaded.
                rd.DtdProcessing = DtdProcessing.Prohibit;
                rd.XmlResolver = null;

                while (rd.Read()) { // read xml
                    switch (rd.NodeType) {
                        case XmlNodeType.Element: {
                            if (rd.Name.Equals("BACnetUI")) {
                                if (rd.MoveToAttribute("Version")) {
                                    if (rd.ReadAttributeValue()) {
                                        String v = rd.Value;
                                        if (v == "1") invalidVersion = false;
                                    }
                                }
                            } else if (!invalidVersion) { 
                                // readKnownDevice returns at the KnownDevice end tag, so this loop
                                // continues with the next device.
                                if (rd.Name.Equals("KnownDevice")) readKnownDevice(rd, knownDeviceDictionary);
                            }
                            break;
                        }
                    }
                }
                if (invalidVersion) throw new Exception("invalid version");
            } catch (Exception exc) {
                throw exc;
            } finally {
                if (rd != null) rd.Close();
                if (f != null) f.Close();
            }
        }

        //======================================================================
        // Private Methods

        private void readKnownDevice(XmlReader rd, Dictionary<Int32, KnownDevice> knownDeviceDictionary) {
            // The nullable locals record which required fields have been seen. The text fields
            // default to "", so a missing ObjName, Descr or Location becomes empty.
            int? devInstNum = null;
            UInt32? networkNumber = null;
            Byte[] macAddr = null;
            int? vendorId = null;
            int? maxAPDULengthAccepted = null;
            string objName = "";
            string descr = "";
            string location = "";

            while (rd.Read()) { // read xml
                switch (rd.NodeType) {
                    case XmlNodeType.Element: {
                        string name = rd.Name;
                        // For a text-only child, ReadString leaves the reader on the child's end
                        // tag. The EndElement case below then passes over that tag, so no skip
                        // flag is needed here.
                        String content = rd.ReadString().Trim();

                        switch (name) {
                            case "DevInstNum": {
                                // Empty or non-numeric content makes Convert throw
                                // FormatException, which ends the whole read.
                                devInstNum = Convert.ToInt32(content);
                                break;
                            }
                            case "NetworkNumber": {
                                // Must be an unsigned integer; a negative value throws
                                // OverflowException.
                                networkNumber = Convert.ToUInt32(content);
                                break;
                            }
                            case "MACAddr": {
                                // Expects comma-separated decimal bytes; for example,
                                // "192,168,1,10" gives four bytes. A value above 255 throws
                                // OverflowException, and empty content throws FormatException.
                                var addrList = content.Split(',');
                                if (addrList != null && addrList.Length >= 1) { // read an assignment
                                    macAddr = new Byte[addrList.Length];
                                    for (int i = 0; i < addrList.Length; i++) macAddr[i] = Convert.ToByte(addrList[i]);
                                }
                                break;
                            }
                            case "VendorId": {
                                vendorId = Convert.ToInt32(content);
                                break;
                            }
                            case "MaxAPDULengthAccepted": {
                                maxAPDULengthAccepted = Convert.ToInt32(content);
                                break;
                            }
                            case "ObjName": {
                                objName = content;
                                break;
                            }
                            case "Descr": {
                                descr = content;
                                break;
                            }
                            case "Location": {
                                location = content;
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
                        if (rd.Name.Equals("KnownDevice")) {
                            // A device is added only when all five required values are present and
                            // its instance number is not already used. Otherwise it is silently
                            // dropped, and for duplicates the first one wins.
                            if (
                                devInstNum.HasValue &&
                                networkNumber.HasValue &&
                                macAddr != null && macAddr.Length >= 1 &&
                                vendorId.HasValue &&
                                maxAPDULengthAccepted.HasValue &&
                                (!knownDeviceDictionary.ContainsKey(devInstNum.Value))
                                ) knownDeviceDictionary.Add(devInstNum.Value, 
                                    new KnownDevice(devInstNum.Value, networkNumber.Value, macAddr, vendorId.Value, maxAPDULengthAccepted.Value, objName, descr, location)
                                    );
                            return;
                        }
                        break;
                    }
                }
            }

        }



    }
}
