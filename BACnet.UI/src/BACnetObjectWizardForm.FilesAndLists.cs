/*
 * Builds the local BACnet device template, writes the EDE CSV exports from scanned devices, sizes
 * the wizard pages, and loads and saves the filter and known-device XML files. createEdeFiles
 * walks each error-free device's objects and fills shared reference lists for object types, units
 * and state texts, along with a running state-text id counter, then writes the type and unit files
 * after the loop. Known devices are kept in a dictionary keyed by device instance number:
 * AddKnownDevice inserts or replaces an entry, and UpdateKnownDevice later fills in its name,
 * description and location. The nested BACnetDevice holds per-device scan state and events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;


using Lannonex.Data;

using BACnet.Types;
using BACnet.Access;

using TenTec.Windows.iGridLib;
using System.IO;
using System.ComponentModel;

namespace BACnet.UI
{
	public partial class BACnetObjectWizardForm : Form
	{
		internal static bool UseDocSettings = false;

		/// <summary>
		/// When true, loadFilterList and SaveFilterList return without touching the filter file, so
		/// filterList stays empty.
		/// </summary>
		internal static bool IsDemoMode = false;

		public static IPAddress LocalIpAddr = null;
		/// <summary>
		/// 47808 is the standard BACnet/IP UDP port.
		/// </summary>
		public static int	LocalPort = 47808;

		#region Private Methods

		/// <summary>
		/// Returns a template device that holds one object, the device itself, with read-only
		/// properties filled from fixed values and from apduProperties. devUuid equal to Guid.Empty
		/// leaves out the UUID property.
		/// </summary>
		private BACnetTemplateDevice createLocalDevice(int devInstNum, int networkPortObjectCount, int activeScDataLinkCount, Guid devUuid)
		{
			// cnt must equal the number of Init calls below: 23 fixed properties, plus one for
			// UUID. Adding or removing a property without changing cnt makes i run past the array
			// or leaves unused slots.
			int cnt = 23;
			if (devUuid != Guid.Empty)
				++cnt;
			var		objArrTemplate = new BACnetArray<BACnetPropertyInstance>(40, cnt, true);
			int		i = 0;
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.OBJECT_IDENTIFIER, BACnetAccess.ReadOnly,
											new BACnetPropContents(new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, devInstNum)));
			if (devUuid != Guid.Empty) {
				objArrTemplate.Items[i++].Init(	BACnetPropertyID.UUID, BACnetAccess.ReadOnly,
												new BACnetPropContents(new BACnetOctetString(devUuid.ToByteArray())));
			}
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.OBJECT_NAME, BACnetAccess.ReadOnly,
											new BACnetPropContents(new BACnetString("BACnet.UI", BACnetStringType.ANSI)));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.OBJECT_TYPE, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Enumerated, BACnetObjectType.OBJECT_DEVICE));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.SYSTEM_STATUS, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Enumerated, BACnetDeviceStatus.Operational));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.VENDOR_IDENTIFIER, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Unsigned, 547));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.VENDOR_NAME, BACnetAccess.ReadOnly,
											new BACnetPropContents(new BACnetString("Sample Vendor Inc", BACnetStringType.ANSI)));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.MODEL_NAME, BACnetAccess.ReadOnly,
											new BACnetPropContents(new BACnetString("Core components", BACnetStringType.ANSI)));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.FIRMWARE_REVISION, BACnetAccess.ReadOnly,
											new BACnetPropContents(new BACnetString("2.4.201.0", BACnetStringType.ANSI)));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.APPLICATION_SOFTWARE_VERSION, BACnetAccess.ReadOnly,
											new BACnetPropContents(new BACnetString("2.4.201.0", BACnetStringType.ANSI)));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.PROTOCOL_VERSION, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Unsigned, 1));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.PROTOCOL_REVISION, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Unsigned, 14));
			// Only the six services set through the svcBits view are advertised; every other bit
			// stays cleared.
			var		svcSupported = new BACnetBitString(49);
			ILannonexServicesBits	svcBits = svcSupported;
			svcBits.IsIAmSupported = true;
			svcBits.IsIHaveSupported = true;
			svcBits.IsWhoIsSupported = true;
			svcBits.IsWhoHasSupported = true;
			svcBits.IsReadPropertyMultipleSupported = true;
			svcBits.IsReadPropertySupported = true;
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.PROTOCOL_SERVICES_SUPPORTED, BACnetAccess.ReadOnly,
											new BACnetPropContents(svcSupported));
			// Only the Device and Network Port object types are marked as supported.
			var		objSupported = new BACnetBitString(63);
			ILannonexObjectTypesSupported	objTypeBits = objSupported;
			objTypeBits.IsDevice = true;
			objTypeBits.IsNetworkPort = true;
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.PROTOCOL_OBJECT_TYPES_SUPPORTED, BACnetAccess.ReadOnly,
											new BACnetPropContents(objSupported));
			// The object list names only this device's own identifier.
			var		objListArr = new BACnetArray<BACnetObjectID>(BACnetDataType.BACnetObjectIdentifier,
																	new BACnetObjectID[] { new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, devInstNum) });
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.OBJECT_LIST, BACnetAccess.ReadOnly,
											new BACnetPropContents(objListArr));
			// apduProperties may be null. The device then advertises the LannonexAPDUProperties
			// defaults.
			var		apduProps = apduProperties ?? new LannonexAPDUProperties();
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.APDU_TIMEOUT, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Unsigned, (UInt32)apduProps.Timeout));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.SEGMENTATION_SUPPORTED, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Enumerated, apduProps.Segmentation));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.APDU_SEGMENT_TIMEOUT, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Unsigned, (UInt32)apduProps.SegmentTimeout));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.MAX_APDU_LENGTH_ACCEPTED, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Unsigned, (UInt32)apduProps.MaxLength));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.MAX_SEGMENTS_ACCEPTED, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Unsigned, (UInt32)apduProps.MaxSegments));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.NUMBER_OF_APDU_RETRIES, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Unsigned, (UInt32)apduProps.NumRetries));
			// The address binding is advertised as an empty array.
			var		addrBinding = new BACnetArray<BACnetAddressBinding>(BACnetDataType.BACnetAddress, new BACnetAddressBinding[] { });
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.DEVICE_ADDRESS_BINDING, BACnetAccess.ReadOnly,
											new BACnetPropContents(addrBinding));
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.DATABASE_REVISION, BACnetAccess.ReadOnly,
											new BACnetPropContents(BACnetDataType.Unsigned, 1));
			// PROPERTY_LIST is converted from an empty LannonexArray, so it carries no entries.
			var		writableProp = new LannonexArray<LannonexEnumerated>();
			objArrTemplate.Items[i++].Init(	BACnetPropertyID.PROPERTY_LIST, BACnetAccess.ReadOnly,
											BACnetConvert.ToContents(writableProp, BACnetStringType.Unknown));

			// One slot, holding the device property set built above.
			var		reObjArr = new BACnetArray<BACnetTemplateObject>(8, 1, true);
			reObjArr.Items[0].Init(objArrTemplate);

			// The object count passed here is 1 + networkPortObjectCount + 4 per active SC data
			// link, e.g. 2 ports and 1 link give 1 + 2 + 4 = 7.
			return new BACnetTemplateDevice(devInstNum, new BACnetAddress(),
											1 + networkPortObjectCount + activeScDataLinkCount * 4, reObjArr);
		}

		/// <summary>
		/// Runs on every close, including Cancel, so closeBACnet is always called before the form
		/// goes away.
		/// </summary>
		private void BACnetObjectWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			closeBACnet();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Output paths are the full form of executionUC.FilePath plus a suffix, e.g. "plant"
		/// becomes "&lt;full&gt;\plant_EDE.csv". A writer is created only when its option is
		/// checked, and a null writer means that file is skipped. Devices with errors are skipped
		/// and only raise hasMultipleErrors.
		/// </summary>
		private void createEdeFiles(List<BACnetDevice> bacnetDeviceList)
		{
			System.Diagnostics.Debug.WriteLine("Write EDE-Files");
			long totalObjTotal = 0;
			bool hasMultipleErrors = false;
			EdeExportEDECSVFileWriter		edeCsv = null;
			EdeExportStateTextsCSVFileWriter	stCsv = null;
			EdeExportUnitsCSVFileWriter		unitCsv = null;
			EdeExportObjectTypesCSVFileWriter	objTypeCsv = null;

			try {
				string path = Path.GetFullPath(executionUC.FilePath) + "_EDE.csv";
				string pathSt = Path.GetFullPath(executionUC.FilePath) + "_StateTexts.csv";
				string pathUnit = Path.GetFullPath(executionUC.FilePath) + "_Units.csv";
				string pathObjType = Path.GetFullPath(executionUC.FilePath) + "_ObjTypes.csv";
				if (executionUC.EdeCsv) {
					edeCsv = new EdeExportEDECSVFileWriter(path);
					edeCsv.WriteHeader(executionUC.ProjectName, executionUC.VersionOfReferenceFile,
										System.DateTime.Now.ToString(), executionUC.AuthorOfLastChange);
				}
				if (executionUC.StateTextsCsv) {
					stCsv = new EdeExportStateTextsCSVFileWriter(pathSt);
					stCsv.WriteHeader();
				}
				if (executionUC.UnitsCsv) {
					unitCsv = new EdeExportUnitsCSVFileWriter(pathUnit);
					unitCsv.WriteHeader();
				}
				if (executionUC.ObjectTypesCsv) {
					objTypeCsv = new EdeExportObjectTypesCSVFileWriter(pathObjType);
					objTypeCsv.WriteHeader();
				}

				foreach(BACnetDevice bacnetDevice in bacnetDeviceList) {
					if (bacnetDevice.ErrorList.Count > 0) {
						hasMultipleErrors = true;
						continue;
					}
					foreach (BACnetObject bacnetObject in bacnetDevice.BACnetObjectList) {
						string objName = bacnetObject.GetObjName();
						// Objects with a blank name are left out of every file and are not
						// counted.
						if (string.IsNullOrWhiteSpace(objName))
							continue;

						// Object types are collected across all devices and written once after the
						// loop.
						if (objTypeCsv != null) {
							EdeObjectTypeReference	objTypeRef = new EdeObjectTypeReference(bacnetObject.ObjType,
																							bacnetObject.GetObjectTypeText());
							edeObjectTypeRefList.Add(objTypeRef, false);
						}

						if (bacnetObject is BACnetProcessObject) {
							BACnetProcessObject bacnetProcessObject = bacnetObject as BACnetProcessObject;

							if (unitCsv != null) {
								string			unitText = "";
								BACnetEngineeringUnits? unit = bacnetProcessObject.GetUnitCodeAndText(ref unitText);
								if (unit != null) {
									EdeUnitReference unitObj = new EdeUnitReference((BACnetEngineeringUnits)unit, unitText);
									edeUnitRefList.Add(unitObj, false);
								}
							}

							// refId stays null when the object has no state texts, and its EDE
							// cell is then empty.
							int? refId = null;
							List<string> stateTextList = bacnetProcessObject.GetStateText();
							if (stateTextList.Count > 0) {
								string text = "";
								// A tab is added only once the text so far is non-blank, so
								// ["Off","On"] becomes "Off\tOn" and ["","On"] becomes "On".
								foreach (string str in stateTextList) {
									if (!string.IsNullOrWhiteSpace(text))
										text += "\t";
									text += str;
								}
								EdeStateTextReference stateRef = new EdeStateTextReference(text);
								// The lookup relies on edeStateTextRefList being in the order that
								// its BinarySearch expects. A text seen before reuses its RefId,
								// so identical state sets share one row in the state text file.
								int index = edeStateTextRefList.BinarySearch(stateRef);
								if (index >= 0) {
									stateRef = edeStateTextRefList[index];
									refId = stateRef.RefId;
								}
								else {
									// curStateTextRefId is not reset in this method, so new ids
									// continue from its current value. Only a newly seen text
									// writes a row.
									refId = curStateTextRefId++;
									stateRef = new EdeStateTextReference(text, (int)refId);
									edeStateTextRefList.Add(stateRef, false);
									if (stCsv != null)
										stCsv.WriteDataColumn((int)refId, stateTextList);
								}
							}

							// The unit code is the numeric enum value as text, or empty when the
							// object has no unit.
							string unitCode = "";
							BACnetEngineeringUnits? unitEnum = bacnetProcessObject.GetUnitCode();
							if (unitEnum != null) {
								int id = (int)unitEnum;
								unitCode = id.ToString();
							}

							UInt32? notificationClass = bacnetProcessObject.GetNotificationClass();

							// Null notificationClass and refId become empty cells. The column
							// order must match the header written by EdeExportEDECSVFileWriter.
							if (edeCsv != null)
								edeCsv.WriteDataColumn(bacnetObject.GetObjName(),
												bacnetDevice.DeviceNumber.ToString(),
												objName,
												((int)bacnetObject.ObjType).ToString(),
												bacnetObject.InstNum.ToString(),
												bacnetObject.GetDescr(),
												bacnetDevice.VendorSpecificAddress,
												bacnetProcessObject.GetPresentValueDefault(),
												bacnetProcessObject.GetMinPresentValue(),
												bacnetProcessObject.GetMaxPresentValue(),
												bacnetProcessObject.IsCommandable() ? "Y" : "N",
												bacnetProcessObject.GetSupportsCOV(),
												bacnetProcessObject.GetHighLimit(),
												bacnetProcessObject.GetLowLimit(),
												refId != null ? ((int)refId).ToString() : "",
												unitCode,
												notificationClass != null ? ((UInt32)notificationClass).ToString() : "");
						}
						else if (bacnetObject is BACnetDeviceObject) {
							// Device objects fill only the identity columns, and all process-value
							// columns are empty strings.
							if (edeCsv != null)
								edeCsv.WriteDataColumn(bacnetObject.GetObjName(),
												bacnetDevice.DeviceNumber.ToString(),
												objName,
												((int)bacnetObject.ObjType).ToString(),
												bacnetObject.InstNum.ToString(),
												bacnetObject.GetDescr(),
												bacnetDevice.VendorSpecificAddress,
												"",
												"",
												"",
												"",
												"",
												"",
												"",
												"",
												"",
												"");
						}
						else
							System.Diagnostics.Debug.Assert(false);

						++totalObjTotal;
					}
				}

				// These files are written after all devices, from the lists collected during the
				// loop.
				if (objTypeCsv != null) {
					foreach (EdeObjectTypeReference objTypeRef in edeObjectTypeRefList) {
						objTypeCsv.WriteDataColumn((int)objTypeRef.ObjType, objTypeRef.Text);
					}
				}
				if (unitCsv != null) {
					foreach (EdeUnitReference objTypeRef in edeUnitRefList) {
						unitCsv.WriteDataColumn((int)objTypeRef.Unit, objTypeRef.Text);
					}
				}
			}
			catch (Exception ex) {
				// On any failure the summary is skipped, but the finally block still closes every
				// writer that was opened.
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			finally {
				if (unitCsv != null)
					unitCsv.Close();
				if (objTypeCsv != null)
					objTypeCsv.Close();
				if (stCsv != null)
					stCsv.Close();
				if (edeCsv != null)
					edeCsv.Close();
			}

			// If any device was skipped for errors, the error notice replaces the object count
			// message.
			if (hasMultipleErrors)
				MessageBox.Show(this, Strings.IDS_E_DEVICES, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else
				MessageBox.Show(this, Strings.IDS_EDECREATEDFormat(totalObjTotal), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			System.Diagnostics.Debug.WriteLine("EDE-Files written");
		}

		private void BACnetObjectWizardForm_SizeChanged(object sender, EventArgs e)
		{
			setUCSize();
		}

		/// <summary>
		/// Gives all three page controls the same size: form width minus 50, and the gap between
		/// the two separators minus 30. For example, a width of 800 with separators at 60 and 460
		/// gives 750 x 370.
		/// </summary>
		private void setUCSize()
		{
			int position = 0;

			try {
				// Returns quietly while any page control is still null.
				if (deviceRangeUC == null || devicesUC == null || executionUC == null)
					return;

				// position records the last step reached, so the error message shows where the
				// exception happened.
				position = 1;
				System.Drawing.Size size = this.Size;
				position = 2;
				System.Drawing.Size ucSize = new System.Drawing.Size(size.Width - 50,
												seperatorFooter.Location.Y - seperatorHeader.Location.Y - 30);
				position = 3;
				deviceRangeUC.Size = ucSize;
				position = 4;
				devicesUC.Size = ucSize;
				position = 5;
				executionUC.Size = ucSize;
				position = 6;
			}
			catch (Exception ex) {
				MessageBox.Show(this, string.Format("Fehler {0}: {1}", position, ex.Message), this.Text,
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void processErrorForm(List<BACnetDevice> bacnetErrorDeviceList)
		{
			ErrorForm errorForm = new ErrorForm(bacnetErrorDeviceList, this);
			errorForm.ShowDialog(this);
		}

		/// <summary>
		/// Returns a folder named BACnet.UI under the user's Personal folder, creating it first if
		/// it is missing.
		/// </summary>
		internal string GetExportPath()
		{
			string appPath = Path.Combine(  System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
											"BACnet.UI");
			if (!Directory.Exists(appPath))
				Directory.CreateDirectory(appPath);
			return appPath;
		}

		private void loadFilterList()
		{
			// filterList is replaced before any early return, so demo mode, EdeDevice mode or a
			// missing file all leave an empty list.
			filterList = new List<Filter>();
			if (IsDemoMode || mode == BACnetObjectWizardForm.Mode.EdeDevice)
				return;

			if (!File.Exists(deviceFilterFilePath))
				return;
			try {
				bool			filterActive;
				XmlFilterReader	filterReader = new XmlFilterReader();
				filterReader.ReadXmlFile(deviceFilterFilePath, out filterActive, filterList);
				// The active checkbox mirrors the flag stored in the file.
				deviceRangeUC.checkBoxFilterActive.Checked = filterActive;
			}
			catch (Exception ex) {
				MessageBox.Show(this, Strings.IDS_E_READ_FILTERFormat(ex.Message), this.Text,
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally {
			}
		}

		/// <summary>
		/// Skipped in the same modes that loadFilterList skips. Write errors are shown to the user
		/// and never thrown.
		/// </summary>
		internal void SaveFilterList()
		{
			if (IsDemoMode || mode == BACnetObjectWizardForm.Mode.EdeDevice)
				return;

			try {
				bool					filterActive = deviceRangeUC.checkBoxFilterActive.Checked;
				XmlFilterWriter			filterWriter = new XmlFilterWriter();
				filterWriter.WriteXmlFile(deviceFilterFilePath, filterActive, filterList);
			}
			catch (Exception ex) {
				MessageBox.Show(this, Strings.IDS_E_WRITE_FILTERFormat(ex.Message), this.Text,
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally {
			}
		}

		/// <summary>
		/// Static, so other forms can load into their own dictionary with their own message box
		/// owner. The dictionary is cleared first, so a missing file gives an empty dictionary.
		/// </summary>
		internal static void LoadKnownDeviceList(string knownDeviceListFilePath, Dictionary<int, KnownDevice> knownDeviceDictionary, IWin32Window owner, string msgBoxText)
		{
			knownDeviceDictionary.Clear();

			if (!File.Exists(knownDeviceListFilePath))
				return;

			try {
				XmlKnownDeviceReader	filterReader = new XmlKnownDeviceReader();
				// A read error is shown rather than thrown.
				filterReader.ReadXmlFile(knownDeviceListFilePath, knownDeviceDictionary);
			}
			catch (Exception ex) {
				MessageBox.Show(owner, Strings.IDS_E_READ_KNOWN_DEVICEFormat(ex.Message), msgBoxText,
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally {
			}
		}

		/// <summary>
		/// Saves this form's dictionary to its own path, using the form as the message owner.
		/// </summary>
		internal void SaveKnownDeviceList()
		{
			SaveKnownDeviceList(knownDeviceListFilePath, knownDeviceDictionary, this, this.Text);
		}

		internal static void SaveKnownDeviceList(string knownDeviceListFilePath, Dictionary<int, KnownDevice> knownDeviceDictionary, IWin32Window owner, string msgBoxText)
		{
			// A null path turns saving into a no-op.
			if (knownDeviceListFilePath == null)
				return;

			try {
				XmlKnownDeviceWriter	filterWriter = new XmlKnownDeviceWriter();
				filterWriter.WriteXmlFile(knownDeviceListFilePath, knownDeviceDictionary);
			}
			catch (Exception ex) {
				MessageBox.Show(owner, Strings.IDS_E_WRITE_KNOWN_DEVICEFormat(ex.Message), msgBoxText,
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally {
			}
		}


		/// <summary>
		/// Returns false only when an entry with the same network number, MAC bytes, vendor and max
		/// APDU length already exists. Otherwise any old entry is removed and a fresh one is added,
		/// which drops its name, description and location, and the method returns true.
		/// </summary>
		internal bool AddKnownDevice(int devInstNum, LannonexAddress lannonexAddr, int vendorId, int maxAPDULengthAccepted)
		{
			KnownDevice knownDevice;

			if (knownDeviceDictionary.TryGetValue(devInstNum, out knownDevice)) {
				// MAC addresses are compared byte by byte with SequenceEqual.
				if (knownDevice.NetworkNumber != lannonexAddr.NetworkNumber ||
					!knownDevice.MACAddr.SequenceEqual(lannonexAddr.MacAddress.OctetString) ||
					knownDevice.VendorId != vendorId ||
					knownDevice.MaxAPDULengthAccepted != maxAPDULengthAccepted)
				{
					knownDeviceDictionary.Remove(devInstNum);
				}
				else
					return false;
			}

			knownDevice = new KnownDevice(devInstNum, lannonexAddr.NetworkNumber, lannonexAddr.MacAddress.OctetString,
											vendorId, maxAPDULengthAccepted, "", "", "");
			knownDeviceDictionary.Add(devInstNum, knownDevice);
			return true;
		}

		/// <summary>
		/// Device numbers that are not in the dictionary are ignored.
		/// </summary>
		internal void UpdateKnownDevice(int devInstNum, string objName, string descr, string location)
		{
			KnownDevice knownDevice;

			if (knownDeviceDictionary.TryGetValue(devInstNum, out knownDevice)) {
				knownDevice.ObjName = objName;
				knownDevice.Descr = descr;
				knownDevice.Location = location;
			}
		}

		private void buttonShowKnownDevices_Click(object sender, EventArgs e)
		{
			// The dialog receives this form's dictionary, file path and APDU settings.
			KnownDevicesForm form = new KnownDevicesForm(knownDeviceListFilePath, knownDeviceDictionary, vendorList,
															apduProperties, this.Text);
			form.ShowDialog(this);
		}

		/// <summary>
		/// Each literal is removed or replaced in turn, anywhere in the text, including inside
		/// longer words, so "KEY" becomes "K". Later replacements act on the result of earlier
		/// ones.
		/// </summary>
		public static string ReplaceDocSettingsText(string text)
		{
			string		res = text;
			res = res.Replace("Sampletown", "");
			res = res.Replace("modu525", "");
			res = res.Replace("EY", "");
			res = res.Replace("moduCom", "");
			res = res.Replace("moduWeb", "");
			res = res.Replace("Examplename", "Othername");
			return res;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Positions and sizes come from the resources. setUCSize reads the two separator positions
		/// set here, and SizeChanged and FormClosing are wired to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BACnetObjectWizardForm));
			this.seperatorHeader = new System.Windows.Forms.Label();
			this.labelHeader1 = new System.Windows.Forms.Label();
			this.seperatorFooter = new System.Windows.Forms.Label();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonFinish = new System.Windows.Forms.Button();
			this.labelHeader2 = new System.Windows.Forms.Label();
			this.buttonShowKnownDevices = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// seperatorHeader
			// 
			resources.ApplyResources(this.seperatorHeader, "seperatorHeader");
			this.seperatorHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.seperatorHeader.Name = "seperatorHeader";
			// 
			// labelHeader1
			// 
			resources.ApplyResources(this.labelHeader1, "labelHeader1");
			this.labelHeader1.Name = "labelHeader1";
			// 
			// seperatorFooter
			// 
			resources.ApplyResources(this.seperatorFooter, "seperatorFooter");
			this.seperatorFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.seperatorFooter.Name = "seperatorFooter";
			// 
			// buttonBack
			// 
			resources.ApplyResources(this.buttonBack, "buttonBack");
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// buttonNext
			// 
			resources.ApplyResources(this.buttonNext, "buttonNext");
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonFinish
			// 
			resources.ApplyResources(this.buttonFinish, "buttonFinish");
			this.buttonFinish.Name = "buttonFinish";
			this.buttonFinish.UseVisualStyleBackColor = true;
			this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
			// 
			// labelHeader2
			// 
			resources.ApplyResources(this.labelHeader2, "labelHeader2");
			this.labelHeader2.Name = "labelHeader2";
			// 
			// buttonShowKnownDevices
			// 
			resources.ApplyResources(this.buttonShowKnownDevices, "buttonShowKnownDevices");
			this.buttonShowKnownDevices.Name = "buttonShowKnownDevices";
			this.buttonShowKnownDevices.UseVisualStyleBackColor = true;
			this.buttonShowKnownDevices.Click += new System.EventHandler(this.buttonShowKnownDevices_Click);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonShowKnownDevices);
			this.Controls.Add(this.labelHeader2);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.seperatorFooter);
			this.Controls.Add(this.labelHeader1);
			this.Controls.Add(this.seperatorHeader);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonFinish);
			this.MinimizeBox = false;
			this.Name = "BACnetObjectWizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BACnetObjectWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.SizeChanged += new System.EventHandler(this.BACnetObjectWizardForm_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		#region Members

		/// <summary>
		/// Carries a count of objects to listeners of ReadObjects.
		/// </summary>
		internal class ReadObjectsEventArgs : EventArgs
		{
			private long count = 0;

			public ReadObjectsEventArgs(long count)
			{
				this.count = count;
			}

			public long Count => count;
		}

		/// <summary>
		/// Carries the device whose reading finished.
		/// </summary>
		internal class ReadDeviceCompletedEventArgs : EventArgs
		{
			private BACnetDevice bacnetDevice = null;

			public ReadDeviceCompletedEventArgs(BACnetDevice bacnetDevice)
			{
				this.bacnetDevice = bacnetDevice;
			}

			public BACnetDevice BACnetDevice => bacnetDevice;
		}

		public partial class BACnetDevice
		{
			private const int MaxReadPropertyMultipleCount	= 64;

			/// <summary>
			/// These properties are read for each device, and propertyIdCount is set from this
			/// array's length.
			/// </summary>
			private BACnet.Types.BACnetPropertyID[] devicePropertyArray = new BACnet.Types.BACnetPropertyID[]
			{
				BACnetPropertyID.OBJECT_NAME,
				BACnetPropertyID.DESCRIPTION,
				BACnetPropertyID.LOCATION,
				BACnetPropertyID.SEGMENTATION_SUPPORTED
			};
			private int deviceNumber = 0;
			private string deviceName;
			private string descr;
			private string location;

			private LannonexAddress address;
			private int vendorId;
			private string vendorSpecificAddress;
			private ILannonexServicesBits				servicesBits;
			private ILannonexObjectTypesSupported		objTypesSupported;
			private bool isReadPropertyMultipleSupported;
			private int objectCount;
			private int curObjectIndex;
			private int propertyIdCount;
			private int curPropertyIdIndex;
			private List<BACnetObject> bacnetObjectList;
			private ScanState state;

			List<Error> errorList;

			private BACnetStringType stringType;
			private int maxAPDULengthAccepted;
			private bool segmentationSupported;

			private BACnetObjectWizardForm form = null;
			private long setReadObjectsCounter = 0;
			private bool isReadPropertyMultipleError = false;

			public BACnetDevice(int deviceNumber, LannonexAddress address, int vendorId, int maxAPDULengthAccepted,
								bool isNewKnownDevice, BACnetObjectWizardForm form)
			{
				this.deviceNumber         = deviceNumber;
				this.deviceName           = "";
				this.descr                = "";
				this.location             = "";
				this.address              = address;
				this.vendorId             = vendorId;
				this.vendorSpecificAddress= "";
				this.servicesBits         = new LannonexBitString(typeof(BACnet.Types.BACnetServicesBits));
				this.objTypesSupported    = new LannonexBitString(typeof(BACnet.Types.BACnetObjectType));
				this.isReadPropertyMultipleSupported = false;
				this.objectCount = 0;
				// The object index starts at 1, while the property index starts at 0.
				this.curObjectIndex = 1;
				this.propertyIdCount = this.devicePropertyArray.Length;
				this.curPropertyIdIndex = 0;
				this.bacnetObjectList = new List<BACnetObject>();
				// Scanning begins in the IAm state.
				this.state = ScanState.IAm;
				this.IsNewKnownDevice = isNewKnownDevice;
				this.form = form;
				this.errorList			= new List<Error>();
				this.setReadObjectsCounter = 0;
				this.stringType			= BACnetStringType.Unknown;
				this.maxAPDULengthAccepted = maxAPDULengthAccepted;
				this.isReadPropertyMultipleError = false;
				this.segmentationSupported		= true;
			}

			public int DeviceNumber => deviceNumber;

			/// <summary>
			/// Listeners on these events receive progress and completion reports for this device's
			/// scan.
			/// </summary>
			internal event EventHandler ReadObjectsCompleted = null;
			internal event EventHandler ReadPropertiesCompleted = null;
			internal event ReadObjectsDelegate ReadObjects = null;
			internal event ReadDeviceCompletedDelegate ReadDeviceCompleted = null;
		}
		#endregion
	}
}
