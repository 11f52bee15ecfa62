/*
 * Saves a WatchlistSettings object as an indented UTF-8 XML file. The root element carries a
 * Version attribute and holds two sections: Generally, with two string values, and DevObjPropRefs,
 * with one entry per dictionary value. The constructor only stores the settings. WriteXmlFile
 * opens the file, runs the two private writers in that order, and always closes the writer and the
 * stream.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;

namespace ValbeRix {
	public class XmlWatchlistSettingsWriter {
		private WatchlistSettings settings;

		public XmlWatchlistSettingsWriter(WatchlistSettings settings) {
			this.settings = settings;
		}		

		public void WriteXmlFile(string filePath) {
			// Variables
			FileStream fileStream = null;
			XmlTextWriter xmlWriter = null;

			try {
				// FileMode.Create overwrites any existing file, and FileShare.None stops other
				// opens while the file is being written.
				fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);				
				xmlWriter = new XmlTextWriter(fileStream, Encoding.UTF8);
				xmlWriter.Formatting = Formatting.Indented;

				// Write
				xmlWriter.WriteStartElement("ValbeRix-Watchlist");

				// Write attributes
				xmlWriter.WriteAttributeString("Version", "1");

				// Write Generally
				writeGenerally(xmlWriter);

				// DevObjPropRefs
				writeDevObjPropRefs(xmlWriter);

				// Write end element
				xmlWriter.WriteEndElement();
			}
			catch (Exception ex) {
				throw ex;
			}
			finally {
				// Close
				if (xmlWriter != null)
					xmlWriter.Close();

				if (fileStream != null)
					fileStream.Close();
			}
		}

		// Generally(не общие настройки списка, при запуске заполняется значением по умолчанию)
		private void writeGenerally(XmlWriter wr) {
			wr.WriteStartElement("Generally");

			wr.WriteStartElement("Frame00");
			wr.WriteElementString("Value", this.settings.Frame00);
			wr.WriteEndElement();

			// Формат столбцов таблицы
			wr.WriteStartElement("GridColumns");
			wr.WriteElementString("Value", this.settings.GridColumns);
			wr.WriteEndElement();

			wr.WriteEndElement();
		}

		private void writeDevObjPropRefs(XmlWriter wr) {
			wr.WriteStartElement("DevObjPropRefs");

			// Only the dictionary values are written, not the keys, in the dictionary's
			// enumeration order.
			foreach (var dop in settings.DevObjPropRefDictionary.Values) {
				// The object type and the property are enum values, written as their integer codes
				// rather than their names.
				wr.WriteStartElement("DevObjPropRef");
				// Device
				wr.WriteElementString("DevInstNum", dop.DeviceID.InstNum.ToString());

				// Object
				wr.WriteElementString("ObjType", ((int)dop.ObjectID.Type).ToString());
				wr.WriteElementString("ObjInstNum", dop.ObjectID.InstNum.ToString());

				// Property
				wr.WriteElementString("PropertyId", ((int)dop.PropertyID).ToString());

				wr.WriteEndElement();
			}

			wr.WriteEndElement();
		}
	}
}
