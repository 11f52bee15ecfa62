/*
 * Saves the known-device dictionary as indented UTF-8 XML under a BACnetUI root with Version "1",
 * writing one KnownDevice element per entry. The child element names match those
 * XmlKnownDeviceReader reads. The file is created or overwritten, and the writer and stream are
 * closed in the finally block.
 */
namespace BACnet.UI {
    using System;
    using System.IO;
    using System.Xml;
    using System.Collections.Generic;

    internal class XmlKnownDeviceWriter {
        
        public XmlKnownDeviceWriter() { }

        /// <summary>
        /// Write known devices to file
        /// </summary>
        /// <param name="filePath">The file to write to.</param>
        public void WriteXmlFile(string filePath, Dictionary<Int32, KnownDevice> knownDeviceDictionary) {
            FileStream f = null;
            XmlTextWriter wr = null;
            try {
                f = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
                wr = new XmlTextWriter(f, System.Text.Encoding.UTF8);
                wr.Formatting = Formatting.Indented;

                // Write general
                wr.WriteStartElement("BACnetUI");
                wr.WriteAttributeString("Version", "1");
                writeKnownDevice(wr, knownDeviceDictionary);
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
        
        private void writeKnownDevice(XmlWriter wr, Dictionary<Int32, KnownDevice> knownDeviceDictionary) {
            // Iterates only the values. The instance number written comes from each device, not
            // from the dictionary key.
            foreach (var kd in knownDeviceDictionary.Values) {
                // MACAddr
                String macAddr = String.Empty;
                // Writes each byte in decimal joined by commas, so {192,168,1,10} becomes
                // "192,168,1,10". This is the form the reader splits and parses back.
                foreach (var a in kd.MACAddr) {
                    if (!String.IsNullOrWhiteSpace(macAddr)) macAddr += ",";
                    macAddr += a.ToString();
                }
                wr.WriteStartElement("KnownDevice");
                wr.WriteElementString("DevInstNum", kd.DevInstNum.ToString());
                wr.WriteElementString("NetworkNumber", kd.NetworkNumber.ToString());
                wr.WriteElementString("MACAddr", macAddr);
                wr.WriteElementString("VendorId", kd.VendorId.ToString());
                wr.WriteElementString("MaxAPDULengthAccepted", kd.MaxAPDULengthAccepted.ToString());
                wr.WriteElementString("ObjName", kd.ObjName);
                wr.WriteElementString("Descr", kd.Descr);
                wr.WriteElementString("Location", kd.Location);
                wr.WriteEndElement();
            }
        }
    }
}
