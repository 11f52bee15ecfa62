/*
 * Opens object attribute dialogs from the tree, the object grids and trend or schedule references,
 * and builds display text for BACnet property, object and device references. It also sets which
 * grid context-menu items are enabled for the current selection. The device-node, grid, trend and
 * schedule paths each follow the same steps: create an ObjAttrInfo with an empty property list,
 * start a PropertiesReader for all properties that reports to reader_ReaderCompleted2, set
 * mustReadObjAttrProperties, then show ObjAttrForm modally and clear the flag when it closes.
 * Property names come from bacPropertiesDictionary keyed by vendor id, and devices other than the
 * current one are found among the child nodes of scanTreeNode. The plausibility menu items each
 * open a modal check form that is given this form, and the color and background properties pass
 * straight through to appSettings.TrendConfig.
 */
#region Namespaces

using BACnet.ServiceModel;
using BACnet.Types;
using BACnet.UI;
using Lannonex.ScheduleUI;
using ALROREN.Collections.Generic;
using ALROREN.Controls;
using ALROREN.Database;
using ALROREN.Trend;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using Lannonex.Data;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using TenTec.Windows.iGridLib;
using static ValbeRix.MainForm;

#endregion


namespace ValbeRix
{
	public partial class MainForm : System.Windows.Forms.Form, ALROREN.Database.ITextProvider, ITrendConfig
	{
		#region Methods

		/// <summary>
		/// Opens the attribute dialog for the node selected in the tree; node types other than
		/// device and object fall out of the switch and do nothing.
		/// </summary>
		private void objAttrFormFromTree_Click()
		{
			// The cast assumes every tree node is a BaseTreeNode; NodeType then decides which
			// concrete node cast below applies.
			BaseTreeNode baseTreeNode = (BaseTreeNode)treeView.SelectedNode;
			switch (baseTreeNode.NodeType)
			{
				case BaseTreeNode.TreeNodeType.BACnetDevice:
					BACnetDevice device = (BACnetDevice)((BACnetDeviceTreeNode)baseTreeNode).Tag;
					// The property list starts empty and is handed to both the reader and the form
					// through this shared objAttrInfo field.
					objAttrInfo = new ObjAttrInfo (device.BACnetDeviceObject, new List<BACnetProperty>());
					PropertiesReader propertiesReader = new PropertiesReader ();
					// The handler is attached before StartRead so that a completion raised during
					// the call is not missed.
					propertiesReader.ReaderCompleted += reader_ReaderCompleted2;
					propertiesReader.StartRead (device.BACnetDeviceObject, new BACnetPropertyID[1]
					{
						BACnetPropertyID.All
					});
					// ShowDialog blocks until the form closes, so the flag is true exactly while
					// the dialog is open and is reset to false afterwards.
					mustReadObjAttrProperties = true;
					ObjAttrForm objAttrForm = new ObjAttrForm (objAttrInfo, device);
					objAttrForm.ShowDialog (this);
					mustReadObjAttrProperties = false;
					break;
				// Unlike the device case, this branch starts no PropertiesReader and leaves
				// mustReadObjAttrProperties unchanged; the form gets whatever the objAttrInfo
				// field holds.
				case BaseTreeNode.TreeNodeType.BACnetObject:
					BACnetObject selectedObject = (BACnetObject)((BACnetObjectTreeNode)baseTreeNode).Tag;
					switch (selectedObject.ObjId.Type)
					{
						// Object types not listed below return without opening anything.
						default:
							return;
						case BACnetObjectType.OBJECT_ANALOG_INPUT:
						case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
						case BACnetObjectType.OBJECT_ANALOG_VALUE:
						case BACnetObjectType.OBJECT_BINARY_INPUT:
						case BACnetObjectType.OBJECT_BINARY_OUTPUT:
						case BACnetObjectType.OBJECT_BINARY_VALUE:
						case BACnetObjectType.OBJECT_CALENDAR:
						case BACnetObjectType.OBJECT_COMMAND:
						case BACnetObjectType.OBJECT_DEVICE:
						case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
						case BACnetObjectType.OBJECT_FILE:
						case BACnetObjectType.OBJECT_GROUP:
						case BACnetObjectType.OBJECT_LOOP:
						case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
						case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
						case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
						case BACnetObjectType.OBJECT_PROGRAM:
						case BACnetObjectType.OBJECT_SCHEDULE:
						case BACnetObjectType.OBJECT_AVERAGING:
						case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
						case BACnetObjectType.OBJECT_TRENDLOG:
						case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
						case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
						case BACnetObjectType.OBJECT_ACCUMULATOR:
						case BACnetObjectType.OBJECT_PULSE_CONVERTER:
						case BACnetObjectType.OBJECT_EVENT_LOG:
						case BACnetObjectType.OBJECT_GLOBAL_GROUP:
						case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
						case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
						case BACnetObjectType.OBJECT_BITSTRING_VALUE:
						case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
						case BACnetObjectType.OBJECT_DATE_VALUE:
						case BACnetObjectType.OBJECT_DATETIME_VALUE:
						case BACnetObjectType.OBJECT_INTEGER_VALUE:
						case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
						case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
						case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
						case BACnetObjectType.OBJECT_TIME_VALUE:
						case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
						case BACnetObjectType.OBJECT_NETWORK_PORT:
							{
								// The form is given the device that owns the object rather than
								// the object itself, alongside objAttrInfo.
								ObjAttrForm objectAttrForm = new ObjAttrForm (objAttrInfo, selectedObject.BACnetDevice);
								objectAttrForm.ShowDialog (this);
								break;
							}
					}
					break;
			}
		}

		/// <summary>
		/// Both grid menu handlers resolve the grid from the context menu's SourceControl, so they
		/// work for whichever grid opened the menu.
		/// </summary>
		private void toolStripMenuItemObjAttrForm2_Click(object sender, EventArgs e)
		{
			// GetCurrentParent returns the strip that holds the clicked item; the cast assumes
			// that strip is a ContextMenuStrip.
			ContextMenuStrip contextMenuStrip = (ContextMenuStrip)
			((ToolStripMenuItem)sender).GetCurrentParent();
			objAttrFormFromGrid_Click((ExtGrid)
			contextMenuStrip.SourceControl);
		}

		private void toolStripMenuItemObjAttrForm3_Click(object sender, EventArgs e)
		{
			ContextMenuStrip contextMenuStrip = (ContextMenuStrip)
			((ToolStripMenuItem)sender).GetCurrentParent();
			objAttrFormFromGrid_Click((ExtGrid)
			contextMenuStrip.SourceControl);
		}

		/// <summary>
		/// Shows attributes for the single selected grid row; with zero or several rows selected
		/// nothing happens.
		/// </summary>
		private void objAttrFormFromGrid_Click(ExtGrid extGrid)
		{
			if (extGrid.SelectedRows.Count != 1)
			{
				return;
			}
			// Each grid row's Tag must hold the BACnetObject that the row shows.
			BACnetObject bACnetObject = (BACnetObject)extGrid.SelectedRows[0].Tag;
			objAttrInfo = new ObjAttrInfo (bACnetObject, new List<BACnetProperty>());
			PropertiesReader propertiesReader = new PropertiesReader ();
			propertiesReader.ReaderCompleted += reader_ReaderCompleted2;
			propertiesReader.StartRead (bACnetObject, new BACnetPropertyID[1]
			{
				BACnetPropertyID.All
			});
			mustReadObjAttrProperties = true;
			ObjAttrForm objAttrForm = new ObjAttrForm (objAttrInfo, bACnetObject.BACnetDevice);
			objAttrForm.ShowDialog (this);
			mustReadObjAttrProperties = false;
		}

		private void toolStripMenuItemObjAttrFormTrend_Click(object sender, EventArgs e)
		{
			showObjAttrFormTrend();
		}

		/// <summary>
		/// Opens the attributes of the object that the selected object's trend cross-reference
		/// points to, not of the selected object itself.
		/// </summary>
		private void showObjAttrFormTrend()
		{
			if (extGridObjectsDefault.SelectedRows.Count != 1)
			{
				return;
			}
			BACnetObject bACnetObject = (BACnetObject)extGridObjectsDefault.SelectedRows[0].Tag;
			// A probe key made of device number, object type and instance; BinarySearch compares
			// it with the stored entries, so TrendDevObjCrossRefList must stay sorted by that same
			// comparison.
			DevObjCrossReference item = new DevObjCrossReference(new DevObjReference(bACnetObject.BACnetDevice.DeviceNumber, bACnetObject.ObjId.Type, bACnetObject.ObjId.InstNum));
			int crossRefIndex = TrendDevObjCrossRefList.BinarySearch(item);
			// A negative BinarySearch result means no cross-reference exists for this object.
			if (crossRefIndex < 0)
			{
				return;
			}
			item = TrendDevObjCrossRefList[crossRefIndex];
			// A zero RefCount means the entry holds no references, so nothing is opened.
			if (item.RefCount != 0)
			{
				// Only the first reference is used, even when the entry holds several.
				DevObjReference devObjReference = item.DevObjRefList[0];
				BACnetDevice bACnetDevice = null;
				// The referenced object usually sits on the same device, which avoids scanning the
				// tree.
				if (bACnetObject.BACnetDevice.DeviceNumber == devObjReference.DeviceNumber)
				{
					bACnetDevice = bACnetObject.BACnetDevice;
				}
				else
				{
					// Otherwise the device is looked up by number among the scanned device nodes;
					// if none matches, bACnetDevice stays null and nothing is opened.
					foreach (BACnetDeviceTreeNode node in scanTreeNode.Nodes)
					{
						BACnetDevice nodeDevice = (BACnetDevice)node.Tag;
						if (nodeDevice.DeviceNumber == devObjReference.DeviceNumber)
						{
							bACnetDevice = nodeDevice;
							break;
						}
					}
				}
				if (bACnetDevice != null)
				{
					// The probe object only carries the type and instance to compare;
					// BACnetObjectList must be sorted for BinarySearch to find the match.
					int objectIndex = bACnetDevice.BACnetObjectList.BinarySearch(new BACnetProcessObject(new LannonexObjectIdentifier(devObjReference.ObjType, devObjReference.ObjInstNum)));
					if (objectIndex >= 0)
					{
						// The cast assumes entries in BACnetObjectList at a found index are
						// BACnetProcessObject instances.
						BACnetProcessObject bACnetProcessObject = (BACnetProcessObject)bACnetDevice.BACnetObjectList[objectIndex];
						objAttrInfo = new ObjAttrInfo (bACnetProcessObject, new List<BACnetProperty>());
						PropertiesReader propertiesReader = new PropertiesReader ();
						propertiesReader.ReaderCompleted += reader_ReaderCompleted2;
						propertiesReader.StartRead (bACnetProcessObject, new BACnetPropertyID[1]
						{
							BACnetPropertyID.All
						});
						mustReadObjAttrProperties = true;
						ObjAttrForm objAttrForm = new ObjAttrForm (objAttrInfo, bACnetProcessObject.BACnetDevice);
						objAttrForm.ShowDialog (this);
						mustReadObjAttrProperties = false;
					}
				}
			}
		}

		private void toolStripMenuItemObjAttrFormSchedule_Click(object sender, EventArgs e)
		{
			showObjAttrFormSchedule();
		}

		/// <summary>
		/// Same lookup as the trend path, but through ScheduleDevObjCrossRefList, opening the first
		/// object referenced by the selected object's schedule entry.
		/// </summary>
		private void showObjAttrFormSchedule()
		{
			if (extGridObjectsDefault.SelectedRows.Count != 1)
			{
				return;
			}
			BACnetObject bACnetObject = (BACnetObject)extGridObjectsDefault.SelectedRows[0].Tag;
			DevObjCrossReference item = new DevObjCrossReference(new DevObjReference(bACnetObject.BACnetDevice.DeviceNumber, bACnetObject.ObjId.Type, bACnetObject.ObjId.InstNum));
			// A negative index means the selected object has no schedule cross-reference.
			int crossRefIndex = ScheduleDevObjCrossRefList.BinarySearch(item);
			if (crossRefIndex < 0)
			{
				return;
			}
			item = ScheduleDevObjCrossRefList[crossRefIndex];
			if (item.RefCount != 0)
			{
				// Only the first of the entry's references is followed.
				DevObjReference devObjReference = item.DevObjRefList[0];
				BACnetDevice bACnetDevice = null;
				if (bACnetObject.BACnetDevice.DeviceNumber == devObjReference.DeviceNumber)
				{
					bACnetDevice = bACnetObject.BACnetDevice;
				}
				else
				{
					// When the referenced device differs from the selected object's device, it is
					// searched by number among the scanned device nodes.
					foreach (BACnetDeviceTreeNode node in scanTreeNode.Nodes)
					{
						BACnetDevice nodeDevice = (BACnetDevice)node.Tag;
						if (nodeDevice.DeviceNumber == devObjReference.DeviceNumber)
						{
							bACnetDevice = nodeDevice;
							break;
						}
					}
				}
				if (bACnetDevice != null)
				{
					// Finds the referenced object in that device's sorted object list by type and
					// instance.
					int objectIndex = bACnetDevice.BACnetObjectList.BinarySearch(new BACnetProcessObject(new LannonexObjectIdentifier(devObjReference.ObjType, devObjReference.ObjInstNum)));
					if (objectIndex >= 0)
					{
						BACnetProcessObject bACnetProcessObject = (BACnetProcessObject)bACnetDevice.BACnetObjectList[objectIndex];
						objAttrInfo = new ObjAttrInfo (bACnetProcessObject, new List<BACnetProperty>());
						PropertiesReader propertiesReader = new PropertiesReader ();
						propertiesReader.ReaderCompleted += reader_ReaderCompleted2;
						propertiesReader.StartRead (bACnetProcessObject, new BACnetPropertyID[1]
						{
							BACnetPropertyID.All
						});
						mustReadObjAttrProperties = true;
						ObjAttrForm objAttrForm = new ObjAttrForm (objAttrInfo, bACnetProcessObject.BACnetDevice);
						objAttrForm.ShowDialog (this);
						mustReadObjAttrProperties = false;
					}
				}
			}
		}

		/// <summary>
		/// The cast assumes the selected tree node is a device node.
		/// </summary>
		private void toolStripMenuItemCreateEde_Click(object sender, EventArgs e)
		{
			BACnetDevice bACnetDevice = (BACnetDevice)((BACnetDeviceTreeNode)treeView.SelectedNode).Tag;
			// The EDE device description takes only the device number, address and service bits
			// from the scanned device.
			BACnetObjectWizardForm.BACnetEdeDevice edeDevice = new BACnetObjectWizardForm.BACnetEdeDevice(bACnetDevice.DeviceNumber, bACnetDevice.Address, bACnetDevice.ServicesBits);
			BACnetObjectWizardForm objWizard = new BACnetObjectWizardForm( prjInfo.Project, appSettings.UserName, BACnetObjectWizardForm.Mode.EdeDevice, bacVendorList, prjSettings.APDUProperties, UseDocSettings, isDemoMode: true, edeDevice, prjSettings.ScanTimeout, prjSettings.ScanAlways, null, null, prjSettings.MaxNrOfPendingRequests);
			objWizard.ShowDialog (this);
		}

		public void StopCommunication()
		{
			refreshTimer.Stop();
		}

		public void StartCommunication()
		{
			refreshTimer.Start();
		}

		/// <summary>
		/// Pauses the periodic timer, runs one refresh at once, then starts the timer again.
		/// </summary>
		public void RefreshCommunication()
		{
			refreshTimer.Stop();
			refresh();
			refreshTimer.Start();
		}

		/// <summary>
		/// Resolves a display name for a property id; standard properties always use vendor key 0,
		/// vendor-specific ones use the given vendor id, else the current device's vendor id, else
		/// 0.
		/// </summary>
		public string GetBACnetPropertyText(BACnetPropertyID propertyId, uint? vendorId = null)
		{
			uint vendorKey = 0u;
			if (!BACnetPropertyIdHelper.IsStandard(propertyId))
			{
				if (vendorId.HasValue)
				{
					vendorKey = vendorId.Value;
				}
				else if (curBACnetDevice != null)
				{
					uint? vendorIdentifier = curBACnetDevice.GetVendorIdentifier();
					if (vendorIdentifier.HasValue)
					{
						vendorKey = vendorIdentifier.Value;
					}
				}
			}
			string value = null;
			// A missing vendor entry or a null inner dictionary leaves value null, which falls
			// through to the numeric form below.
			if (bacPropertiesDictionary.TryGetValue(vendorKey, out var vendorProperties) && vendorProperties != null)
			{
				vendorProperties.TryGetValue(propertyId, out value);
			}
			// Fallback shows the raw id in brackets, so an unknown property 512 becomes "[512]";
			// an empty or whitespace name is treated the same.
			if (string.IsNullOrWhiteSpace(value))
			{
				value = $"[{(int)propertyId}]";
			}
			return value;
		}

		/// <summary>
		/// Object-property references carry no device, so the name is resolved with the default
		/// vendor selection rules.
		/// </summary>
		public string GetBACnetPropertyText(LannonexObjPropReference lannonexObjPropReference)
		{
			return GetBACnetPropertyText(lannonexObjPropReference.PropertyID);
		}

		public string GetBACnetPropertyText(LannonexDevObjPropReference lannonexDevObjPropReference)
		{
			// With no device id, or one equal to the current device's number, the current device's
			// vendor applies through the default lookup.
			if (!lannonexDevObjPropReference.HasDeviceID || (curBACnetDevice != null && lannonexDevObjPropReference.DeviceID.InstNum == curBACnetDevice.DeviceNumber))
			{
				return GetBACnetPropertyText(lannonexDevObjPropReference.PropertyID);
			}
			int instNum = lannonexDevObjPropReference.DeviceID.InstNum;
			uint vendorKey = 0u;
			// The loop does not stop at a match, so when several nodes share the number the last
			// one's vendor id wins; with no match the key stays 0.
			foreach (BACnetDeviceTreeNode node in scanTreeNode.Nodes)
			{
				BACnetDevice bACnetDevice = (BACnetDevice)node.Tag;
				if (bACnetDevice.DeviceNumber == instNum)
				{
					uint? vendorIdentifier = bACnetDevice.GetVendorIdentifier();
					if (vendorIdentifier.HasValue)
					{
						vendorKey = vendorIdentifier.Value;
					}
				}
			}
			// The vendor key is passed explicitly, even when it is 0, so the current device's
			// vendor is not used for a foreign device.
			return GetBACnetPropertyText(lannonexDevObjPropReference.PropertyID, vendorKey);
		}

		private void toolStripMenuItemPlausibilityTextLength_Click(object sender, EventArgs e)
		{
			PlausibilityTextLenForm plausibilityTextLenForm = new PlausibilityTextLenForm (this);
			plausibilityTextLenForm.ShowDialog (this);
		}

		private void toolStripMenuItemPlausibilityObjName_Click(object sender, EventArgs e)
		{
			PlausibilityObjNameForm plausibilityObjNameForm = new PlausibilityObjNameForm (this);
			plausibilityObjNameForm.ShowDialog (this);
		}

		private void toolStripMenuItemPlausibilityNC_Click(object sender, EventArgs e)
		{
			PlausibilityNCForm plausibilityNCForm = new PlausibilityNCForm (this);
			plausibilityNCForm.ShowDialog (this);
		}

		private void toolStripMenuItemPlausibilityApdu_Click(object sender, EventArgs e)
		{
			PlausibilityApduForm plausibilityApduForm = new PlausibilityApduForm (this);
			plausibilityApduForm.ShowDialog (this);
		}

		private void toolStripMenuItemPlausibilityCovIncrement_Click(object sender, EventArgs e)
		{
			PlausibilityCovIncrementForm plausibilityCovIncrementForm = new PlausibilityCovIncrementForm (this);
			plausibilityCovIncrementForm.ShowDialog (this);
		}

		private void toolStripMenuItemPlausibilityClientCovIncrement_Click(object sender, EventArgs e)
		{
			PlausibilityClientCovIncrementForm plausibilityClientCovIncrementForm = new PlausibilityClientCovIncrementForm (this);
			plausibilityClientCovIncrementForm.ShowDialog (this);
		}

		/// <summary>
		/// The menu opens only for exactly one selected row; the attribute item is enabled only for
		/// the seven object types listed below.
		/// </summary>
		private void contextMenuStripCopyObjName_Opening(object sender, CancelEventArgs e)
		{
			ExtGrid extGrid = (ExtGrid)
			((ContextMenuStrip)sender).SourceControl;
			if (extGrid.SelectedRows.Count != 1)
			{
				e.Cancel = true;
				return;
			}
			// Reset first so the enabled state from an earlier opening does not carry over to a
			// different object type.
			toolStripMenuItemObjAttrForm3.Enabled = false;
			switch (((BACnetObject)extGrid.SelectedRows[0].Tag).ObjId.Type)
			{
				case BACnetObjectType.OBJECT_CALENDAR:
				case BACnetObjectType.OBJECT_DEVICE:
				case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
				case BACnetObjectType.OBJECT_SCHEDULE:
				case BACnetObjectType.OBJECT_TRENDLOG:
				case BACnetObjectType.OBJECT_EVENT_LOG:
				case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
					toolStripMenuItemObjAttrForm3.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Copies the ObjName cell of the first selected row in the grid that opened the menu.
		/// </summary>
		private void toolStripMenuItemCopyObjName_Click(object sender, EventArgs e)
		{
			Clipboard.SetText((string)
			((ExtGrid)
			((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl).SelectedRows[0].Cells["ObjName"].Value);
		}

		/// <summary>
		/// Decides per opening which items apply: every item is disabled first, then enabled from
		/// the current selection, so no state leaks from an earlier opening.
		/// </summary>
		private void contextMenuStripGridObjDefault_Opening(object sender, CancelEventArgs e)
		{
			ExtGrid extGrid = (ExtGrid)
			((ContextMenuStrip)sender).SourceControl;
			if (extGrid.SelectedRows.Count == 0)
			{
				e.Cancel = true;
				return;
			}
			toolStripMenuItemObjAttrForm2.Enabled = false;
			toolStripMenuItemCopyObjName2.Enabled = false;
			toolStripMenuItemAckAlarmToOffNormal.Enabled = false;
			toolStripMenuItemAckAlarmToFault.Enabled = false;
			toolStripMenuItemAckAlarmToNormal.Enabled = false;
			toolStripMenuItemAckAlarmAll.Enabled = false;
			toolStripMenuItemObjAttrFormTrend.Enabled = false;
			toolStripMenuItemObjAttrFormSchedule.Enabled = false;
			toolStripMenuItemAddToWatchlist2.Enabled = false;
			// Adding to the watchlist needs the single row's object type to be valid, or, with
			// several rows, every selected row's type to be valid.
			if (extGrid.SelectedRows.Count == 1)
			{
				if (IsValidWatchlistObjType(((BACnetObject)extGrid.SelectedRows[0].Tag).ObjId.Type))
				{
					toolStripMenuItemAddToWatchlist2.Enabled = true;
				}
			}
			else
			{
				bool allValid = true;
				foreach (iGRow selectedRow in extGrid.SelectedRows)
				{
					if (!IsValidWatchlistObjType(((BACnetObject)selectedRow.Tag).ObjId.Type))
					{
						allValid = false;
					}
				}
				toolStripMenuItemAddToWatchlist2.Enabled = allValid;
			}
			// Attribute, copy-name, trend and schedule items act on one object only, so they stay
			// disabled for multi-row selections.
			if (extGrid.SelectedRows.Count == 1)
			{
				toolStripMenuItemCopyObjName2.Enabled = true;
				switch (((BACnetObject)extGrid.SelectedRows[0].Tag).ObjId.Type)
				{
					case BACnetObjectType.OBJECT_ANALOG_INPUT:
					case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
					case BACnetObjectType.OBJECT_ANALOG_VALUE:
					case BACnetObjectType.OBJECT_BINARY_INPUT:
					case BACnetObjectType.OBJECT_BINARY_OUTPUT:
					case BACnetObjectType.OBJECT_BINARY_VALUE:
					case BACnetObjectType.OBJECT_CALENDAR:
					case BACnetObjectType.OBJECT_COMMAND:
					case BACnetObjectType.OBJECT_DEVICE:
					case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
					case BACnetObjectType.OBJECT_FILE:
					case BACnetObjectType.OBJECT_GROUP:
					case BACnetObjectType.OBJECT_LOOP:
					case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
					case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
					case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
					case BACnetObjectType.OBJECT_PROGRAM:
					case BACnetObjectType.OBJECT_SCHEDULE:
					case BACnetObjectType.OBJECT_AVERAGING:
					case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
					case BACnetObjectType.OBJECT_TRENDLOG:
					case BACnetObjectType.OBJECT_LIFE_SAFETY_POINT:
					case BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE:
					case BACnetObjectType.OBJECT_ACCUMULATOR:
					case BACnetObjectType.OBJECT_PULSE_CONVERTER:
					case BACnetObjectType.OBJECT_EVENT_LOG:
					case BACnetObjectType.OBJECT_GLOBAL_GROUP:
					case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
					case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
					case BACnetObjectType.OBJECT_BITSTRING_VALUE:
					case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
					case BACnetObjectType.OBJECT_DATE_VALUE:
					case BACnetObjectType.OBJECT_DATETIME_VALUE:
					case BACnetObjectType.OBJECT_INTEGER_VALUE:
					case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
					case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
					case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
					case BACnetObjectType.OBJECT_TIME_VALUE:
					case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
					case BACnetObjectType.OBJECT_NETWORK_PORT:
						toolStripMenuItemObjAttrForm2.Enabled = true;
						break;
				}
				// The Trend column shows an image only when a trend reference exists, and the
				// Schedule column does the same for a schedule reference. ImageIndex -1 means no
				// image. Moving these columns breaks this check.
				if (extGrid.SelectedRows[0].Cells[(int)ColumnTypeGridObjectsDefault.Trend].ImageIndex >= 0)
				{
					toolStripMenuItemObjAttrFormTrend.Enabled = true;
				}
				if (extGrid.SelectedRows[0].Cells[(int)ColumnTypeGridObjectsDefault.Schedule].ImageIndex >= 0)
				{
					toolStripMenuItemObjAttrFormSchedule.Enabled = true;
				}
			}
			// All bits of the WriteProperties flag must be set; without them every acknowledge
			// item stays disabled.
			if ((licenseActivation & LicenseActivationFlags.WriteProperties) != LicenseActivationFlags.WriteProperties)
			{
				return;
			}
			// Each flag becomes true as soon as any selected row still has that transition
			// unacknowledged.
			bool offNormalUnacked = false;
			bool faultUnacked = false;
			bool normalUnacked = false;
			foreach (iGRow selectedRow in extGrid.SelectedRows)
			{
				BACnetObject bACnetObject = (BACnetObject)selectedRow.Tag;
				// A device row starts with all three transitions marked acknowledged, so it never
				// enables an acknowledge item.
				BACnetEventTransitions bACnetEventTransitions = BACnetEventTransitions.AckOffNormal | BACnetEventTransitions.AckFault | BACnetEventTransitions.AckNormal;
				if (bACnetObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE)
				{
					// Non-device rows are cast to BACnetProcessObject to read their acknowledged
					// transitions bitmask.
					bACnetEventTransitions = ((BACnetProcessObject)bACnetObject).AckedTransitions;
				}
				// A cleared bit means that transition is not yet acknowledged.
				if ((bACnetEventTransitions & BACnetEventTransitions.AckOffNormal) == 0)
				{
					offNormalUnacked = true;
				}
				if ((bACnetEventTransitions & BACnetEventTransitions.AckFault) == 0)
				{
					faultUnacked = true;
				}
				if ((bACnetEventTransitions & BACnetEventTransitions.AckNormal) == 0)
				{
					normalUnacked = true;
				}
			}
			// Acknowledge-all is enabled when any of the three transitions is open anywhere in the
			// selection.
			if (offNormalUnacked)
			{
				toolStripMenuItemAckAlarmToOffNormal.Enabled = true;
				toolStripMenuItemAckAlarmAll.Enabled = true;
			}
			if (faultUnacked)
			{
				toolStripMenuItemAckAlarmToFault.Enabled = true;
				toolStripMenuItemAckAlarmAll.Enabled = true;
			}
			if (normalUnacked)
			{
				toolStripMenuItemAckAlarmToNormal.Enabled = true;
				toolStripMenuItemAckAlarmAll.Enabled = true;
			}
		}

		/// <summary>
		/// Gives "type, instance, property", with property text resolved through the static Current
		/// instance.
		/// </summary>
		public static string FormatObjPropRefDisplayString(LannonexObjPropReference lannonexObjPropReference)
		{
			return string.Format("{0}, {1}, {2}", LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)lannonexObjPropReference.ObjectID.Type), lannonexObjPropReference.ObjectID.InstNum, Current.GetBACnetPropertyText(lannonexObjPropReference));
		}

		/// <summary>
		/// Without a device id the text is "type, instance, property"; with one it becomes, for
		/// example, "Device 5, type, 3, property".
		/// </summary>
		public static string FormatDevObjPropRefDisplayString(LannonexDevObjPropReference lannonexDevObjPropReference)
		{
			// The object cast makes this a reference-null check, bypassing any equality operator
			// the type defines.
			if ((object)lannonexDevObjPropReference.DeviceID == null)
			{
				return string.Format("{0}, {1}, {2}", LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)lannonexDevObjPropReference.ObjectID.Type), lannonexDevObjPropReference.ObjectID.InstNum, Current.GetBACnetPropertyText(lannonexDevObjPropReference));
			}
			return string.Format("Device {0}, {1}, {2}, {3}", lannonexDevObjPropReference.DeviceID.InstNum, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)lannonexDevObjPropReference.ObjectID.Type), lannonexDevObjPropReference.ObjectID.InstNum, Current.GetBACnetPropertyText(lannonexDevObjPropReference));
		}

		/// <summary>
		/// Same layout as the property form but without the property part, as "type, instance" or
		/// "Device n, type, instance".
		/// </summary>
		public static string FormatDevObjRefDisplayString(LannonexDevObjReference lannonexDevObjReference)
		{
			if ((object)lannonexDevObjReference.DeviceID == null)
			{
				return string.Format("{0}, {1}", LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)lannonexDevObjReference.ObjectID.Type), lannonexDevObjReference.ObjectID.InstNum);
			}
			return string.Format("Device {0}, {1}, {2}", lannonexDevObjReference.DeviceID.InstNum, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)lannonexDevObjReference.ObjectID.Type), lannonexDevObjReference.ObjectID.InstNum);
		}

		/// <summary>
		/// Returns the first unit text, or an empty string when the unit is not known, so callers
		/// never get null.
		/// </summary>
		public string GetUnitTextShort(BACnetEngineeringUnits unitId)
		{
			string result = "";
			string[] unitText = GetUnitText(unitId);
			if (unitText != null && unitText.Length != 0)
			{
				result = unitText[0];
			}
			return result;
		}

		/// <summary>
		/// Searches the sorted odbUnitList by unit id with a probe OdbUnit; returns a one-element
		/// array holding TextS1, or null when not found.
		/// </summary>
		public string[] GetUnitText(BACnetEngineeringUnits unitId)
		{
			OdbUnit odbUnit = new OdbUnit (unitId);
			int unitIndex = odbUnitList.BinarySearch(odbUnit);
			if (unitIndex >= 0)
			{
				odbUnit = odbUnitList[unitIndex];
				return new string[1]
				{
					odbUnit.TextS1
				};
			}
			return null;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The color and background properties store nothing here; every get and set reads or
		/// writes appSettings.TrendConfig directly.
		/// </summary>
		public Color BackColor1
		{
			get
			{
				return appSettings.TrendConfig.BackColor1;
			}
			set
			{
                appSettings.TrendConfig.BackColor1 = value;
			}
		}

		public Color BackColor2
		{
			get
			{
				return appSettings.TrendConfig.BackColor2;
			}
			set
			{
                appSettings.TrendConfig.BackColor2 = value;
			}
		}

		public ALROREN.Trend.TrendControl.BackgroundFillStyle BackgroundMode
		{
			get
			{
				return appSettings.TrendConfig.BackgroundMode;
			}
			set
			{
                appSettings.TrendConfig.BackgroundMode = value;
			}
		}

		public ICollection<Color> CurveColors
		{
			get
			{
				return appSettings.TrendConfig.CurveColors;
			}
			// The stored collection is emptied and refilled from the given colors, so the same
			// collection object is kept rather than replaced.
			set
			{
                appSettings.TrendConfig.CurveColors.Clear();
                appSettings.TrendConfig.CurveColors.AddRange(value);
			}
		}

		#endregion
	}
}
