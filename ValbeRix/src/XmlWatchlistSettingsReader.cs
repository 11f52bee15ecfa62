using System;
using System.IO;
using System.Xml;

using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix {
	/// <summary>
	/// Reads the file that XmlWatchlistSettingsWriter writes into the given WatchlistSettings.
	/// Element names and the Version value have to stay in step with the writer.
	/// </summary>
	public class XmlWatchlistSettingsReader {
		private WatchlistSettings settings;

		public XmlWatchlistSettingsReader(WatchlistSettings settings) {
			this.settings = settings;
		}

		/// <summary>
		/// A missing file leaves the settings as they are. Any failure, an unknown version included,
		/// is rethrown with the file path in its message.
		/// </summary>
		public void ReadXmlFile(string filePath) {
			if (File.Exists(filePath) == false)
				return;

			bool invalidVersion = true;
			FileStream fileStream = null;
			XmlTextReader xmlReader = null;

			try {
				fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None);
				xmlReader = new XmlTextReader(fileStream);
				xmlReader.DtdProcessing = DtdProcessing.Prohibit;
				xmlReader.XmlResolver = null;

				while (xmlReader.Read()) {
					if (xmlReader.NodeType != XmlNodeType.Element)
						continue;

					if (xmlReader.Name.Equals("ValbeRix-Watchlist")) {
						if (xmlReader.MoveToAttribute("Version") && xmlReader.ReadAttributeValue() && xmlReader.Value == "1")
							invalidVersion = false;
					}
					else if (invalidVersion == false) {
						switch (xmlReader.Name) {
							case "Frame00":
								settings.Frame00 = readValue(xmlReader, "Frame00");
								break;
							case "GridColumns":
								settings.GridColumns = readValue(xmlReader, "GridColumns");
								break;
							case "DevObjPropRef":
								readDevObjPropRef(xmlReader);
								break;
						}
					}
				}

				if (invalidVersion)
					throw new Exception("invalid version");
			}
			catch (Exception ex) {
				throw new Exception("File=" + filePath + ", Error=" + ex.Message);
			}
			finally {
				if (xmlReader != null)
					xmlReader.Close();
				if (fileStream != null)
					fileStream.Close();
			}
		}

		/// <summary>
		/// Returns the text of the Value child of the element named endName; "" when it has none.
		/// </summary>
		private string readValue(XmlReader rd, string endName) {
			string value = "";
			rd.Read();
			while (!rd.EOF) {
				if (rd.NodeType == XmlNodeType.Element && rd.Name == "Value") {
					// ReadElementContentAsString leaves the reader on the node after the element.
					value = rd.ReadElementContentAsString();
					continue;
				}
				if (rd.NodeType == XmlNodeType.EndElement && rd.Name.Equals(endName))
					break;
				rd.Read();
			}
			return value;
		}

		private void readDevObjPropRef(XmlReader rd) {
			int devInstNum = 0;
			int objType = 0;
			int objInstNum = 0;
			int propertyId = 0;

			rd.Read();
			while (!rd.EOF) {
				if (rd.NodeType == XmlNodeType.Element) {
					string name = rd.Name;
					// ReadElementContentAsString leaves the reader on the node after the element.
					string s = rd.ReadElementContentAsString();
					switch (name) {
						case "DevInstNum": devInstNum = Convert.ToInt32(s); break;
						case "ObjType": objType = Convert.ToInt32(s); break;
						case "ObjInstNum": objInstNum = Convert.ToInt32(s); break;
						case "PropertyId": propertyId = Convert.ToInt32(s); break;
					}
					continue;
				}
				if (rd.NodeType == XmlNodeType.EndElement && rd.Name.Equals("DevObjPropRef"))
					break;
				rd.Read();
			}

			LannonexDevObjPropReference dop = new LannonexDevObjPropReference(
				new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, devInstNum),
				new LannonexObjectIdentifier((BACnetObjectType)objType, objInstNum),
				(BACnetPropertyID)propertyId);
			string key = WatchlistSettings.GetKey(dop);
			if (!settings.DevObjPropRefDictionary.ContainsKey(key))
				settings.DevObjPropRefDictionary.Add(key, dop);
		}
	}
}
