/*
 * Shows a dialog that builds a four-level tree (device, object-type group, object,
 * cross-reference) from a dictionary of BACnet devices, then lets the user print it to PDF or
 * export it as CSV. The constructor calls initControls to fill the image list, then fillTreeView,
 * which creates device, type-group and object nodes for the six referencing object kinds and
 * records each object node in objectsTreeNodeList. fillTreeView then calls insertReferences, which
 * reads that list to add forward references under each source and back-references under each
 * resolved target. Only after the tree is complete is the custom sorter assigned. The print and
 * export handlers walk the finished tree level by level into a DataTable, and the form's bounds
 * are restored from and saved to the project settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using BACnet.Types;
using Lannonex.Data;
using ALROREN.Common;
using ALROREN.Common.Reporting;
using static ALROREN.Common.Reporting.ReportBuilder;
using Orientation = ALROREN.Common.Reporting.ReportBuilder.Orientation;

namespace ValbeRix
{
	/// <summary>
	/// Summary description for CrossRefForm.
	/// </summary>
	public class CrossRefForm : System.Windows.Forms.Form
	{
		// Implementing a custom TreeNode class
		private class CrossRefTreeNode : TreeNode
		{
			/// <summary>
			/// Tells the sorter how to interpret a node's Tag: a BACnetDevice for Device, a
			/// BACnetObjectType for ObjType, a BACnetObject for Object and RefObject, and a
			/// LannonexDevObjPropReference for UnknownRefObject.
			/// </summary>
			public enum TreeNodeType
			{
				Device = 0, ObjType = 1, Object = 2, RefObject = 3, UnknownRefObject = 4
			}

			// Icon index (must correspond to the order of the images added in initControls)
			public enum TreeNodeImageIndex
			{
				/// <summary>
				/// The values are positions in imageListTree, so they must match the order of the
				/// Images.Add calls in initControls one for one. Inserting an icon means inserting
				/// it at the same position in both places and renumbering everything after it.
				/// </summary>
				Device_Green = 0,
				FolderABlue = 1,
				ObjType_Accumulator = 2,
				ObjType_Analog_Input = 3,
				ObjType_Analog_Output = 4,
				ObjType_Analog_Value = 5,
				ObjType_Averaging = 6,
				ObjType_Binary_Input = 7,
				ObjType_Binary_Ouptut = 8,
				ObjType_Binary_Value = 9,
				ObjType_Calendar = 10,
				ObjType_Command = 11,
				ObjType_Event_Enrollment = 12,
				ObjType_File = 13,
				ObjType_Group = 14,
				ObjType_Loop = 15,
				ObjType_Multistate_Input = 16,
				ObjType_Multistate_Output = 17,
				ObjType_Multistate_Value = 18,
				ObjType_Notification_Class = 19,
				ObjType_Program = 20,
				ObjType_Pulse_Converter = 21,
				ObjType_Schedule = 22,
				ObjType_Trendlog = 23,
				ObjType_StructuredView = 24,
				ObjType_LargeAnalogValue = 25,
				ObjType_IntegerValue = 26,
				ObjType_PositiveIntegerValue = 27,
				ObjType_BitStringValue = 28,
				ObjType_OctetStringValue = 29,
				ObjType_CharacterStringValue = 30,
				ObjType_TimeValue = 31,
				ObjType_DateValue = 32,
				ObjType_DateTimeValue = 33,
				ObjType_Eventlog = 34,
				ObjType_TrendlogMultiple = 35,
				ObjType_LightingOutput = 36,
				ObjType_GlobalGroup = 37,
				ObjType_NetworkPort = 38,
			}

			/// <summary>
			/// Fixed at construction and read only through NodeType; the sorter switches on it to
			/// decide which comparison to use.
			/// </summary>
			protected TreeNodeType nodeType;

			
			/// <summary>
			/// Uses the same index for ImageIndex and SelectedImageIndex, so a node keeps its icon
			/// when it is selected.
			/// </summary>
			public CrossRefTreeNode(TreeNodeType nodeType, string text, TreeNodeImageIndex imageIndex)
			{
				this.nodeType = nodeType;
				this.Text = text;
				this.ImageIndex = (int)imageIndex;
				this.SelectedImageIndex = (int)imageIndex;
			}


			public TreeNodeType NodeType
			{
				get { return this.nodeType; }
			}
		}
		#region TreeNodeSorters
		/// <summary>
		/// TreeView only compares siblings, and siblings are always on the same level. Comparing on
		/// tx.NodeType alone is therefore enough, with one exception: the reference level mixes
		/// RefObject and UnknownRefObject, which the shared case below handles.
		/// </summary>
		private class CrossRefTreeNodeSorter : System.Collections.IComparer
		{
			/// <summary>
			/// Returns the difference of the two keys, so the sign alone gives the order. For
			/// example, devices 1200 and 5 give 1195, which puts device 5 first.
			/// </summary>
			public int Compare(object x, object y)
			{
				CrossRefTreeNode tx = (CrossRefTreeNode)x;
				CrossRefTreeNode ty = (CrossRefTreeNode)y;
				int result = 0;

				switch (tx.NodeType)
				{
					// Casts both Tags to BACnetDevice, which holds because createDeviceTreeNode
					// sets Tag to the device.
					case CrossRefTreeNode.TreeNodeType.Device:
						// device nodes are sorted by instance number
						BACnetDevice dx = (BACnetDevice)tx.Tag;
						BACnetDevice dy = (BACnetDevice)ty.Tag;
						result = (dx.DeviceNumber - dy.DeviceNumber);
						break;
					case CrossRefTreeNode.TreeNodeType.ObjType:
						// Type groups sort by their display text, so their order follows the
						// displayed type names.
						result = String.Compare(tx.Text, ty.Text);
						break;
					case CrossRefTreeNode.TreeNodeType.Object:
						BACnetObject ox = (BACnetObject)tx.Tag;
						BACnetObject oy = (BACnetObject)ty.Tag;
						// Objects in one type group sort by instance number; for example, [3]
						// comes before [12].
						result = (ox.ObjId.InstNum - oy.ObjId.InstNum);
						break;
					// Reference children mix resolved targets (Tag is a BACnetObject) and
					// unresolved ones (Tag is a LannonexDevObjPropReference), hence the four
					// combinations below. They are ordered by target instance number only, across
					// object types and devices.
					case CrossRefTreeNode.TreeNodeType.RefObject:
					case CrossRefTreeNode.TreeNodeType.UnknownRefObject:
						BACnetObject ppx = tx.Tag as BACnetObject;
						BACnetObject ppy = ty.Tag as BACnetObject;
						LannonexDevObjPropReference ropx = tx.Tag as LannonexDevObjPropReference;
						LannonexDevObjPropReference ropy = ty.Tag as LannonexDevObjPropReference;
						// Only the Tag's runtime type tells the two sides apart. A resolved target
						// uses ObjId and an unresolved one uses ObjectID, and the instance number
						// is read from whichever is present.
						if (ppx != null)
						{
							if (ppy != null)
								result = (ppx.ObjId.InstNum - ppy.ObjId.InstNum);
							else
								result = (ppx.ObjId.InstNum - ropy.ObjectID.InstNum);
						}
						else
						{
							if (ppy != null)
								result = (ropx.ObjectID.InstNum - ppy.ObjId.InstNum);
							else
								result = (ropx.ObjectID.InstNum - ropy.ObjectID.InstNum);
						}
						break;

					// Raised for any NodeType value outside the five listed cases.
					default: throw new ArgumentException("TreeNodeSorter: NodeType");
				}
				return result;
			}
		}
		#endregion TreeNodeSorters
		#region Properties and Fields
		/// <summary>
		/// Keyed by device instance number; findRefObject looks references up by DeviceID.InstNum,
		/// and fillTreeView adds device nodes in the dictionary's enumeration order, which the
		/// sorter later replaces.
		/// </summary>
		private Dictionary<int, BACnetDevice> bacnetDeviceDictionary;
		/// <summary>
		/// Filled only by fillTreeView, with the object nodes of referencing kinds;
		/// insertReferences treats each entry as a reference source. Object nodes that
		/// insertReferences creates for targets are not added, so they are never scanned as
		/// sources.
		/// </summary>
		private List<CrossRefTreeNode> objectsTreeNodeList;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.ImageList imageListTree;
		private System.Windows.Forms.Button buttonExport;
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// The order matters: the device dictionary must be stored before fillTreeView reads it.
		/// </summary>
		public CrossRefForm(Dictionary<int, BACnetDevice> bacnetDeviceDictionary)
		{
			InitializeComponent();

			this.bacnetDeviceDictionary = bacnetDeviceDictionary;
			objectsTreeNodeList = new List<CrossRefTreeNode>(); 

			initControls();
			fillTreeView();
			// Assigned after the tree is complete so that one sort covers every node, including
			// the reference nodes added by insertReferences.
			treeView.TreeViewNodeSorter = new CrossRefTreeNodeSorter();
		}

		/// <summary>
		/// Disposes the designer container, which owns imageListTree, before the base form cleans
		/// up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossRefForm));
			this.buttonClose = new System.Windows.Forms.Button();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonExport = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// treeView
			// 
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.FullRowSelect = true;
			this.treeView.HideSelection = false;
			this.treeView.ImageList = this.imageListTree;
			this.treeView.ItemHeight = 19;
			this.treeView.Name = "treeView";
			this.treeView.ShowNodeToolTips = true;
			// 
			// imageListTree
			// 
			this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageListTree, "imageListTree");
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// buttonPrint
			// 
			resources.ApplyResources(this.buttonPrint, "buttonPrint");
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonExport
			// 
			resources.ApplyResources(this.buttonExport, "buttonExport");
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// CrossRefForm
			// 
			this.AcceptButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonExport);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.buttonClose);
			this.MinimizeBox = false;
			this.Name = "CrossRefForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CrossRefForm_FormClosing);
			this.Load += new System.EventHandler(this.CrossRefForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region init controls
		/// <summary>
		/// Adds each icon resource as a 16x16 bitmap. The position of each Add is the image index
		/// that TreeNodeImageIndex and getTreeNodeImageIndex hand out.
		/// </summary>
		private void initControls()
		{
			// ImageList for treeView
			this.imageListTree.Images.Add(new Icon(Properties.Resources.Device_Green, 16, 16).ToBitmap());			//  0 
			this.imageListTree.Images.Add(new Icon(Properties.Resources.FolderABlue, 16, 16).ToBitmap());			//  1 
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Accumulator, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Analog_Input, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Analog_Output, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Analog_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Averaging, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Binary_Input, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Binary_Ouptut, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Binary_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Calendar, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Command, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Event_Enrollment, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_File, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Group, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Loop, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Multistate_Input, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Multistate_Output, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Multistate_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Notification_Class, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Program, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Pulse_Converter, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Schedule, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Trendlog, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Structured_View, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Large_Analog_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Integer_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Positive_Integer_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_BitString_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_OctetString_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_CharacterString_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Time_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Date_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Date_Time_Value, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Eventlog, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_TrendlogMultiple, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Lighting_Output, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_GlobalGroup, 16, 16).ToBitmap());
			this.imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_NetworkPort, 16, 16).ToBitmap());
		}
		#endregion
		
		#region Load and Closing Events
		/// <summary>
		/// Restores the size and location saved by CrossRefForm_FormClosing. A blank setting leaves
		/// the designer's default bounds.
		/// </summary>
		private void CrossRefForm_Load(object sender, System.EventArgs e)
		{
			// set form size and location
			if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.CrossRefFrame))
			{
				FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.CrossRefFrame);
			}
		}

		/// <summary>
		/// Runs on every close, so the next opening reuses whatever size and position the user
		/// left.
		/// </summary>
		private void CrossRefForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// set bounds
			MainForm.Current.PrjSettings.CrossRefFrame = FormBounds.GetBounds(this);
		}
		#endregion

		#region fill TreeView
		/// <summary>
		/// BeginUpdate/EndUpdate suspends redrawing while many nodes are added. insertReferences
		/// runs afterwards because it needs every source node in objectsTreeNodeList and every type
		/// group already present in the tree.
		/// </summary>
		private void fillTreeView()
		{
			treeView.BeginUpdate();

			// Each device gets a node even when it has none of the six kinds below; such a node
			// stays childless and exports as a row of "-/-" placeholders.
			foreach (KeyValuePair<int, BACnetDevice> kvp in bacnetDeviceDictionary)
			{
				BACnetDevice device = kvp.Value;

				// Add TreeNode to TreeView (Level 1)
				CrossRefTreeNode deviceTreeNode = createDeviceTreeNode(device);
				treeView.Nodes.Add(deviceTreeNode);

				// Add TreeNode for each BACnetObject in BACnetDevice to appropriate object type group (with same TreeNode type)
				// (Level 2)
				CrossRefTreeNode eeTreeNode = null;
				CrossRefTreeNode tlogsTreeNode = null;
				CrossRefTreeNode tlogmTreeNode = null;
				CrossRefTreeNode schedTreeNode = null;
				CrossRefTreeNode avgTreeNode = null;
				CrossRefTreeNode cmdTreeNode = null;

				// Each of the six per-device group variables starts null and is created on the
				// first object of its type, so a group appears only if the device has at least one
				// such object. Objects of any other type are not listed at this stage.
				foreach (BACnetObject o in device.BACnetObjectList)
				{
					switch (o.ObjId.Type)
					{
						case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
							// This lazy-create, add child, record in objectsTreeNodeList pattern
							// repeats for each case. The list entry is what later makes the object
							// a reference source.
							if (eeTreeNode == null)
							{
								eeTreeNode = createObjTypeTreeNode(o.ObjId.Type);
								deviceTreeNode.Nodes.Add(eeTreeNode);
							}
							CrossRefTreeNode eeTreeNode1 = createObjectTreeNode(o);
							eeTreeNode.Nodes.Add(eeTreeNode1);
							objectsTreeNodeList.Add(eeTreeNode1);
							break;
						case BACnetObjectType.OBJECT_TRENDLOG:
							if (tlogsTreeNode == null)
							{
								tlogsTreeNode = createObjTypeTreeNode(o.ObjId.Type);
								deviceTreeNode.Nodes.Add(tlogsTreeNode);
							}
							CrossRefTreeNode tlogsTreeNode1 = createObjectTreeNode(o);
							tlogsTreeNode.Nodes.Add(tlogsTreeNode1);
							objectsTreeNodeList.Add(tlogsTreeNode1);
							break;
						case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
							if (tlogmTreeNode == null)
							{
								tlogmTreeNode = createObjTypeTreeNode(o.ObjId.Type);
								deviceTreeNode.Nodes.Add(tlogmTreeNode);
							}
							CrossRefTreeNode tlogmTreeNode1 = createObjectTreeNode(o);
							tlogmTreeNode.Nodes.Add(tlogmTreeNode1);
							objectsTreeNodeList.Add(tlogmTreeNode1);
							break;
						case BACnetObjectType.OBJECT_SCHEDULE:
							if (schedTreeNode == null)
							{
								schedTreeNode = createObjTypeTreeNode(o.ObjId.Type);
								deviceTreeNode.Nodes.Add(schedTreeNode);
							}
							CrossRefTreeNode schedTreeNode1 = createObjectTreeNode(o);
							schedTreeNode.Nodes.Add(schedTreeNode1);
							objectsTreeNodeList.Add(schedTreeNode1);
							break;
						case BACnetObjectType.OBJECT_AVERAGING:
							if (avgTreeNode == null)
							{
								avgTreeNode = createObjTypeTreeNode(o.ObjId.Type);
								deviceTreeNode.Nodes.Add(avgTreeNode);
							}
							CrossRefTreeNode avgTreeNode1 = createObjectTreeNode(o);
							avgTreeNode.Nodes.Add(avgTreeNode1);
							objectsTreeNodeList.Add(avgTreeNode1);
							break;
						case BACnetObjectType.OBJECT_COMMAND:
							if (cmdTreeNode == null)
							{
								cmdTreeNode = createObjTypeTreeNode(o.ObjId.Type);
								deviceTreeNode.Nodes.Add(cmdTreeNode);
							}
							CrossRefTreeNode cmdTreeNode1 = createObjectTreeNode(o);
							cmdTreeNode.Nodes.Add(cmdTreeNode1);
							objectsTreeNodeList.Add(cmdTreeNode1);
							break;
					}
				}
			}
			treeView.EndUpdate();
			// Also adds back-reference nodes and may create type groups and object nodes for
			// targets of types not listed above.
			insertReferences();
		}
		#endregion
		#region create TreeNodes
		/// <summary>
		/// Tag holds the device itself; the sorter reads it, and insertReferences matches it by
		/// reference against refObject.BACnetDevice.
		/// </summary>
		private CrossRefTreeNode createDeviceTreeNode(BACnetDevice bacnetDevice)
		{
			return new CrossRefTreeNode(CrossRefTreeNode.TreeNodeType.Device, bacnetDevice.TreeText, CrossRefTreeNode.TreeNodeImageIndex.Device_Green)
				{
					Tag = bacnetDevice,
					ToolTipText = bacnetDevice.TreeToolTipText
				};
		}
		/// <summary>
		/// Tag holds the boxed BACnetObjectType; insertReferences casts it back to find an existing
		/// group for a target's type.
		/// </summary>
		private CrossRefTreeNode createObjTypeTreeNode(BACnetObjectType objType)
		{
			return new CrossRefTreeNode(CrossRefTreeNode.TreeNodeType.ObjType, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)objType), getTreeNodeImageIndex(objType))
				{
					Tag = objType,
					NodeFont = new Font(treeView.Font, FontStyle.Bold)
				};
		}
		/// <summary>
		/// Text has the form "[instance]  object text", for example "[7]  Room temp".
		/// </summary>
		private CrossRefTreeNode createObjectTreeNode(BACnetObject bacnetObject)
		{
			return new CrossRefTreeNode(CrossRefTreeNode.TreeNodeType.Object, "[" + bacnetObject.ObjId.InstNum.ToString() + "]  " + bacnetObject.Text, getTreeNodeImageIndex(bacnetObject.ObjId.Type))
				{
					Tag = bacnetObject,
					ToolTipText = bacnetObject.TreeToolTipText
				};
		}
		/// <summary>
		/// Builds a blue reference node for an object that was found. deviceNumber is the device
		/// whose tree branch shows the node; when the object belongs to another device, a suffix
		/// names that device.
		/// </summary>
		private CrossRefTreeNode createRefObjectTreeNode(BACnetObject bacnetRefObject, BACnetPropertyID? propertyId, int deviceNumber)
		{
			string deviceInstanceNumberEXT = "";

			// For example, a target in device 200 shown under device 100 gets the suffix "
			// Device: [200]  " followed by device 200's device-object text, or nothing after the
			// brackets when that device object is null.
			if (bacnetRefObject.BACnetDevice.DeviceNumber != deviceNumber)
			{
				deviceInstanceNumberEXT = String.Format("  Device: [{0}]  {1}", bacnetRefObject.BACnetDevice.DeviceNumber,
				                                        (bacnetRefObject.BACnetDevice.BACnetDeviceObject != null) ? bacnetRefObject.BACnetDevice.BACnetDeviceObject.Text : "");
			}

			// Back-references pass null here, so they show the type but no ".property" part.
			string propExt = (propertyId.HasValue) ? "." + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)propertyId.Value) : "";
			CrossRefTreeNode treeNode = new CrossRefTreeNode(CrossRefTreeNode.TreeNodeType.RefObject, "[" + bacnetRefObject.ObjId.InstNum.ToString() + "]  " + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetRefObject.ObjId.Type) + propExt + "  " + bacnetRefObject.Text + deviceInstanceNumberEXT, getTreeNodeImageIndex(bacnetRefObject.ObjId.Type))
				{
					Tag = bacnetRefObject
				};
			// For a target in another device, the tooltip puts that device's tooltip first, then a
			// blank line, then the object's tooltip.
			if (bacnetRefObject.BACnetDevice.DeviceNumber == deviceNumber)
			{
				treeNode.ToolTipText = bacnetRefObject.TreeToolTipText;
			}
			else
			{
				treeNode.ToolTipText = String.Format("{0}\r\n\r\n{1}", bacnetRefObject.BACnetDevice.TreeToolTipText, bacnetRefObject.TreeToolTipText);
			}
			treeNode.ForeColor = Color.Blue;
			return treeNode;
		}
		/// <summary>
		/// Builds the node for a reference that findRefObject could not resolve. The text still
		/// shows the instance, type and property taken from the reference itself, ends with "???",
		/// and has an empty tooltip.
		/// </summary>
		private CrossRefTreeNode createUnknownRefObjectTreeNode(LannonexDevObjPropReference devObjPropRef, int deviceNumber)
		{
			string deviceInstanceNumberEXT = "";
			// DeviceID is always set here, because insertReferences fills in a missing one before
			// calling this.
			if (devObjPropRef.DeviceID.InstNum != deviceNumber)
			{
				deviceInstanceNumberEXT = String.Format("  Device: [{0}]", devObjPropRef.DeviceID.InstNum);
			}
			return new CrossRefTreeNode(CrossRefTreeNode.TreeNodeType.UnknownRefObject,
			                            "[" + devObjPropRef.ObjectID.InstNum.ToString() + "]  "
			                            + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)devObjPropRef.ObjectID.Type)
			                            + "." + LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)devObjPropRef.PropertyID)
			                            + "  ???" + deviceInstanceNumberEXT,
			                            getTreeNodeImageIndex(devObjPropRef.ObjectID.Type))
				{
					Tag = devObjPropRef,
					ToolTipText = "",
					ForeColor = Color.Blue
				};
		}
		#endregion

		#region insert references
		/// <summary>
		/// For each source object, collects its outgoing references, resolves each one, and adds a
		/// child under the source. For each resolved target, it also adds a back-reference to the
		/// source under the target's object node. Target-side type groups and object nodes are
		/// created when missing.
		/// </summary>
		private void insertReferences()
		{
			if (objectsTreeNodeList.Count == 0)
				return;

			foreach (CrossRefTreeNode treeNode in objectsTreeNodeList)
			{
				// The cast assumes every object of the six kinds is a BACnetProcessObject, since
				// the properties read below are on that type.
				BACnetProcessObject baProcessObject = (BACnetProcessObject)treeNode.Tag;
				BACnetDevice devFrom = baProcessObject.BACnetDevice;

				List<LannonexDevObjPropReference> objRefList = new List<LannonexDevObjPropReference>();

				// Event enrollment and averaging each contribute one reference, and so does trend
				// log. Trend log multiple and schedule contribute their whole item list, and
				// command gathers references from every action command of every action list.
				switch (baProcessObject.ObjId.Type)
				{
					case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
					case BACnetObjectType.OBJECT_AVERAGING:
						if (baProcessObject.ObjectPropertyReference != null)
							objRefList.Add(baProcessObject.ObjectPropertyReference);
						break;
					case BACnetObjectType.OBJECT_TRENDLOG:
						if (baProcessObject.TrendlogDeviceObjProp != null)
							objRefList.Add(baProcessObject.TrendlogDeviceObjProp);
						break;
					case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
						// objRefList is replaced by the object's own Items list rather than
						// copied. When the property is null, the empty list from above is kept.
						if (baProcessObject.TrendlogMultipleDeviceObjProp != null)
							objRefList = baProcessObject.TrendlogMultipleDeviceObjProp.Items;
						break;
					case BACnetObjectType.OBJECT_SCHEDULE:
						if (baProcessObject.ObjPropReferencesList != null)
							objRefList = baProcessObject.ObjPropReferencesList.Items;
						break;
					case BACnetObjectType.OBJECT_COMMAND:
						if (baProcessObject.Action != null)
						{
							foreach (LannonexActionList al in baProcessObject.Action.Items)
							{
								foreach (LannonexActionCommand ac in al.ActionCommands.Items)
								{
									LannonexDevObjPropReference devObjPropRef;
									// A command without a device ID uses the shorter constructor;
									// the loop below then assigns it the source's device.
									if (ac.HasDeviceID)
									{
										devObjPropRef = new LannonexDevObjPropReference(ac.DeviceId, ac.ObjectId, ac.PropertyId, ac.PropertyArrayIndex);
									}
									else
									{
										devObjPropRef = new LannonexDevObjPropReference(ac.ObjectId, ac.PropertyId, ac.PropertyArrayIndex);
									}
									// Relies on LannonexDevObjPropReference's equality, so a
									// command entry already reported as equal does not appear a
									// second time.
									if (!objRefList.Contains(devObjPropRef))
										objRefList.Add(devObjPropRef);
								}
							}
						}
						break;
				}

				foreach (LannonexDevObjPropReference devObjPropReference in objRefList)
				{
					// A reference without a device ID defaults to the source's own device. For
					// example, a schedule in device 100 pointing at AI 3 is resolved as AI 3 in
					// device 100.
					if (!devObjPropReference.HasDeviceID)
						devObjPropReference.DeviceID = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, devFrom.DeviceNumber);

					// Returns null when the device is not in the dictionary or the object is not
					// in its list; the reference then appears as an unknown node.
					BACnetObject refObject = findRefObject(devObjPropReference);

					if (refObject != null)
					{
						CrossRefTreeNode refObjTreeNode = createRefObjectTreeNode(refObject, devObjPropReference.PropertyID, devFrom.DeviceNumber);
						treeNode.Nodes.Add(refObjTreeNode);
					}
					else
					{
						CrossRefTreeNode refObjTreeNode = createUnknownRefObjectTreeNode(devObjPropReference, devFrom.DeviceNumber);
						treeNode.Nodes.Add(refObjTreeNode);
					}

					// Back-references are added only for resolved targets; unknown references
					// appear only under their source.
					if (refObject != null)
					{
						foreach (CrossRefTreeNode dTreeNode in treeView.Nodes)
						{
							if (dTreeNode.Tag == refObject.BACnetDevice)
							{
								bool objTypeFound = false;
								// iterate objtype
								foreach (CrossRefTreeNode otTreeNode in dTreeNode.Nodes)
								{
									// Type groups are matched by the boxed type in Tag, and
									// objects by reference identity with refObject.
									if ((BACnetObjectType)otTreeNode.Tag == refObject.ObjId.Type)
									{
										objTypeFound = true;
										bool objFound = false;
										// itrerate object
										foreach (CrossRefTreeNode oTreeNode in otTreeNode.Nodes)
										{
											if (oTreeNode.Tag == refObject)
											{
												objFound = true;

												// The back-reference node is built from the source
												// object, with the target's device as the viewing
												// device. The device suffix therefore appears only
												// when the source lives in a different device.
												CrossRefTreeNode rTreeNode = createRefObjectTreeNode(baProcessObject, null, refObject.BACnetDevice.DeviceNumber);
												oTreeNode.Nodes.Add(rTreeNode);
											}
										}
										// The target can be missing from its group when its type
										// is not one of the six kinds, or when it was added to the
										// device list elsewhere. In that case an object node is
										// created for it here.
										if (!objFound)
										{
											CrossRefTreeNode oTreeNode = createObjectTreeNode(refObject);
											otTreeNode.Nodes.Add(oTreeNode);

											CrossRefTreeNode rTreeNode = createRefObjectTreeNode(baProcessObject, null, refObject.BACnetDevice.DeviceNumber);
											oTreeNode.Nodes.Add(rTreeNode);
										}
										break;
									}
								}
								// No group of the target's type exists under that device yet, so
								// the group, the object node and the back-reference are all
								// created together.
								if (!objTypeFound)
								{
									CrossRefTreeNode otTreeNode = createObjTypeTreeNode(refObject.ObjId.Type);
									dTreeNode.Nodes.Add(otTreeNode);

									CrossRefTreeNode oTreeNode = createObjectTreeNode(refObject);
									otTreeNode.Nodes.Add(oTreeNode);
									
									CrossRefTreeNode rTreeNode = createRefObjectTreeNode(baProcessObject, null, refObject.BACnetDevice.DeviceNumber);
									oTreeNode.Nodes.Add(rTreeNode);
								}
								break;
							}
						}
					}
				}
			}
		}
		#endregion

		#region Buttons
		#region button Print
		/// <summary>
		/// Flattens the tree into a Level/Icon/Text table and renders it with ReportBuilder to a
		/// PDF in the temp folder, then shows it in ReportForm. Any exception is shown in a warning
		/// box instead of escaping.
		/// </summary>
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			Layout layout = new Layout();
			layout.FontSize = 9.0;
			layout.Head_1 = Properties.Resources.IDS_APP_TITLE;
			layout.Head_2 = Properties.Resources.IDS_CROSSREF;
			layout.Head_3 = "";
			layout.Foot_1_1 = Properties.Resources.IDS_PROJECT + ": ";
			// The footer shows the project description when it is set, otherwise the project name.
			layout.Foot_1_2 = (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.ProjectDescr)) ?
				MainForm.Current.PrjSettings.ProjectDescr : MainForm.Current.PrjInfo.Project;
			layout.Foot_2_1 = Properties.Resources.IDS_USERNAME + ": ";
			layout.Foot_2_2 = MainForm.Current.AppSettings.UserName;
			layout.Foot_3_1 = "";
			layout.Foot_3_2 = "";
			// These indexes point into the DataTable columns built below: column 0 holds the level
			// and column 2 the text.
			layout.LevelColumnIndex = 0;
			layout.TreeNodeTextColumnIndex = 2;
			
			layout.Landscape = false;
			layout.Indent = 5;			// embodies Equidistance of ReportBuilder describes number of pixels per hierarchical level
			// Four entries, one per tree depth 0 to 3, matching the level numbers written into
			// column 0.
			layout.LevelBackColors = new Color[4];		// embodies background color of each hierarchical level
			layout.LevelBackColors[0] = Color.LightGreen;
			layout.LevelBackColors[1] = Color.LightGray;
			layout.LevelBackColors[2] = Color.White;
			layout.LevelBackColors[3] = Color.White;
			layout.LevelForeColors = new Color[4];		// embodies foreground color of each hierarchical level
			layout.LevelForeColors[0] = Color.Black;
			layout.LevelForeColors[1] = Color.Black;
			layout.LevelForeColors[2] = Color.Black;
			layout.LevelForeColors[3] = Color.Blue;

			layout.Columns = new Column[3];
			// Three report columns to match the three DataTable columns. Together the widths add
			// up to 100 and the text column takes 93 of it.
			layout.Columns[0] = new Column(Orientation.Row, 0.0, Alignment.Center, true, ColumnType.Image);
			layout.Columns[1] = new Column(Orientation.Row, 7.0, Alignment.Center, true, ColumnType.Image);
			layout.Columns[2] = new Column(Orientation.Row, 93.0, Alignment.Left, true, ColumnType.Text);

			// create datatable
			DataTable dt = new DataTable(this.Text);
			DataColumn dataColumn1 = new DataColumn();
			dataColumn1.DataType = typeof(int);
			dataColumn1.ColumnName = "Level";
			dataColumn1.Caption = Properties.Resources.IDS_CROSSREF_LEVEL;
			dt.Columns.Add(dataColumn1);
			DataColumn dataColumn2 = new DataColumn();
			dataColumn2.DataType = typeof(int);
			dataColumn2.ColumnName = "Icon";
			dataColumn2.Caption = "";
			dt.Columns.Add(dataColumn2);
			DataColumn dataColumn3 = new DataColumn();
			dataColumn3.DataType = typeof(string);
			dataColumn3.ColumnName = "Text";
			dataColumn3.Caption = Properties.Resources.IDS_CROSSREF_OBJECTS;
			dt.Columns.Add(dataColumn3);

			DataRow dataRow;

			// Add TreeNode to Datatable (Level 0) 
			foreach (CrossRefTreeNode devTreeNode in treeView.Nodes)
			{
				// Walks the four levels in the current sorted order and writes one row per node.
				// The level number is the nesting depth and the icon column carries the node's
				// image index, which Render receives along with imageListTree.
				dataRow = dt.NewRow();
				dataRow[0] = 0;
				dataRow[1] = devTreeNode.ImageIndex;
				dataRow[2] = devTreeNode.Text;
				dt.Rows.Add(dataRow);

				foreach (CrossRefTreeNode otTreeNode in devTreeNode.Nodes)
				{
					dataRow = dt.NewRow();
					dataRow[0] = 1;
					dataRow[1] = otTreeNode.ImageIndex;
					dataRow[2] = otTreeNode.Text;
					dt.Rows.Add(dataRow);

					foreach (CrossRefTreeNode oTreeNode in otTreeNode.Nodes)
					{
						dataRow = dt.NewRow();
						dataRow[0] = 2;
						dataRow[1] = oTreeNode.ImageIndex;
						dataRow[2] = oTreeNode.Text;
						dt.Rows.Add(dataRow);

						foreach (CrossRefTreeNode rTreeNode in oTreeNode.Nodes)
						{
							dataRow = dt.NewRow();
							dataRow[0] = 3;
							dataRow[1] = rTreeNode.ImageIndex;
							dataRow[2] = rTreeNode.Text;
							dt.Rows.Add(dataRow);
						}
					}
				}
			}

			// The file name is the temp path, the app title, "_", then the table name (this form's
			// Text), and ".pdf".
			try
			{
				// create and print report
				string fileName = String.Format("{0}{1}_{2}.pdf", System.IO.Path.GetTempPath(), Properties.Resources.IDS_APP_TITLE, dt.TableName);

				ReportBuilder rb = new ReportBuilder();
				rb.Render(layout, imageListTree, dt, fileName);

				// open report window with PDF-Control
				ReportForm reportForm = new ReportForm(fileName);
				reportForm.ShowDialog(this);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.ToString(), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion

		#region button Export
		/// <summary>
		/// Writes one CSV row per path from a device down to its deepest node, numbering rows from
		/// 1. Levels below a childless node are filled with "-/-".
		/// </summary>
		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			// Layout
			Layout layout = MainForm.Current.ReportLayout;
			// Starts from the main form's ReportLayout and overrides the headings and the column
			// definitions.
			layout.Head_2 = Properties.Resources.IDS_CROSSREF;
			layout.Head_3 = "";

			layout.Columns = new Column[5];
			for (int i = 0; i < 5; i++)
			{
				layout.Columns[i] = new Column(Orientation.Row, 0.0, Alignment.Left, false, ColumnType.Text);
			}

			// create datatable
			DataTable dt = new DataTable("CrossRef");
			// The resource must hold at least five comma-separated names, because indexes 0 to 4
			// are read; the names serve as both the column name and the caption.
			string[] cols = Properties.Resources.IDS_CROSSREF_EXPORT_COLS.Split(',');
			for (int i = 0; i < 5; i++)
			{
				DataColumn dataColumn = new DataColumn();
				dataColumn.DataType = typeof(string);
				dataColumn.ColumnName = cols[i];	// internal name = external name
				dataColumn.Caption = cols[i];		// external name
				dt.Columns.Add(dataColumn);
			}

			// Add TreeNode to DataTable (Level 0) 
			int rowNumber = 0;
			// Example: a device with one type group holding two objects, the first with three
			// references and the second with none, yields rows 1–3 with all four levels filled and
			// row 4 with "-/-" in the reference column.
			foreach (CrossRefTreeNode devTreeNode in treeView.Nodes)
			{
				string level0String = devTreeNode.Text;
				if (devTreeNode.Nodes.Count == 0)
				{
					var row = dt.NewRow();
					row[0] = (++rowNumber).ToString();
					row[1] = level0String;
					row[2] = "-/-";		// no ObjType
					row[3] = "-/-";		// no Object
					row[4] = "-/-";		// no CrossRef
					dt.Rows.Add(row);
				}
				else
				{
					foreach (CrossRefTreeNode otTreeNode in devTreeNode.Nodes)
					{
						string level1String = otTreeNode.Text;
						if (otTreeNode.Nodes.Count == 0)
						{
							var row = dt.NewRow();
							row[0] = (++rowNumber).ToString();
							row[1] = level0String;
							row[2] = level1String;
							row[3] = "-/-";		// no Object
							row[4] = "-/-";		// no CrossRef
							dt.Rows.Add(row);
						}
						else
						{
							foreach (CrossRefTreeNode oTreeNode in otTreeNode.Nodes)
							{
								string level2String = oTreeNode.Text;
								if (oTreeNode.Nodes.Count == 0)
								{
									var row = dt.NewRow();
									row[0] = (++rowNumber).ToString();
									row[1] = level0String;
									row[2] = level1String;
									row[3] = level2String;
									row[4] = "-/-";		// no CrossRef
									dt.Rows.Add(row);
								}
								else
								{
									foreach (CrossRefTreeNode rTreeNode in oTreeNode.Nodes)
									{
										string level3String = rTreeNode.Text;
										var row = dt.NewRow();
										row[0] = (++rowNumber).ToString();
										row[1] = level0String;
										row[2] = level1String;
										row[3] = level2String;
										row[4] = level3String;
										dt.Rows.Add(row);
									}
								}
							}
						}
					}
				}
			}

			// Hands the finished table to the main form's CSV export, with this form passed as the
			// owner.
			MainForm.Current.ExportReportCSV(dt, this);
		}
		#endregion
		#endregion
		#region helpers
		/// <summary>
		/// Maps an object type to its icon position. Device objects get the device icon, and any
		/// type not listed falls back to the folder icon.
		/// </summary>
		private static CrossRefTreeNode.TreeNodeImageIndex getTreeNodeImageIndex(BACnetObjectType objType)
		{
			switch (objType)
			{
				case BACnetObjectType.OBJECT_ACCUMULATOR:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Accumulator;
				case BACnetObjectType.OBJECT_ANALOG_INPUT:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Analog_Input;
				case BACnetObjectType.OBJECT_ANALOG_OUTPUT:			return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Analog_Output;
				case BACnetObjectType.OBJECT_ANALOG_VALUE:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Analog_Value;
				case BACnetObjectType.OBJECT_AVERAGING:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Averaging;
				case BACnetObjectType.OBJECT_BINARY_INPUT:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Binary_Input;
				case BACnetObjectType.OBJECT_BINARY_OUTPUT:			return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Binary_Ouptut;
				case BACnetObjectType.OBJECT_BINARY_VALUE:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Binary_Value;
				case BACnetObjectType.OBJECT_CALENDAR:					return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Calendar;
				case BACnetObjectType.OBJECT_COMMAND:					return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Command;
				case BACnetObjectType.OBJECT_DEVICE:					return CrossRefTreeNode.TreeNodeImageIndex.Device_Green;
				case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:			return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Event_Enrollment;
				case BACnetObjectType.OBJECT_FILE:						return CrossRefTreeNode.TreeNodeImageIndex.ObjType_File;
				case BACnetObjectType.OBJECT_GROUP:					return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Group;
				case BACnetObjectType.OBJECT_LOOP:						return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Loop;
				case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:		return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Multistate_Input;
				case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:		return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Multistate_Output;
				case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:		return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Multistate_Value;
				case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:		return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Notification_Class;
				case BACnetObjectType.OBJECT_PROGRAM:					return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Program;
				case BACnetObjectType.OBJECT_PULSE_CONVERTER:			return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Pulse_Converter;
				case BACnetObjectType.OBJECT_SCHEDULE:					return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Schedule;
				case BACnetObjectType.OBJECT_TRENDLOG:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Trendlog;
				case BACnetObjectType.OBJECT_STRUCTURED_VIEW:			return CrossRefTreeNode.TreeNodeImageIndex.ObjType_StructuredView;
				case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:		return CrossRefTreeNode.TreeNodeImageIndex.ObjType_LargeAnalogValue;
				case BACnetObjectType.OBJECT_INTEGER_VALUE:			return CrossRefTreeNode.TreeNodeImageIndex.ObjType_IntegerValue;
				case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:	return CrossRefTreeNode.TreeNodeImageIndex.ObjType_PositiveIntegerValue;
				case BACnetObjectType.OBJECT_BITSTRING_VALUE:			return CrossRefTreeNode.TreeNodeImageIndex.ObjType_BitStringValue;
				case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:		return CrossRefTreeNode.TreeNodeImageIndex.ObjType_OctetStringValue;
				case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:	return CrossRefTreeNode.TreeNodeImageIndex.ObjType_CharacterStringValue;
				case BACnetObjectType.OBJECT_TIME_VALUE:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_TimeValue;
				case BACnetObjectType.OBJECT_DATE_VALUE:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_DateValue;
				case BACnetObjectType.OBJECT_DATETIME_VALUE:			return CrossRefTreeNode.TreeNodeImageIndex.ObjType_DateTimeValue;
				case BACnetObjectType.OBJECT_EVENT_LOG:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_Eventlog;
				case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:		return CrossRefTreeNode.TreeNodeImageIndex.ObjType_TrendlogMultiple;
				case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:			return CrossRefTreeNode.TreeNodeImageIndex.ObjType_LightingOutput;
				case BACnetObjectType.OBJECT_GLOBAL_GROUP:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_GlobalGroup;
				case BACnetObjectType.OBJECT_NETWORK_PORT:				return CrossRefTreeNode.TreeNodeImageIndex.ObjType_NetworkPort;
				default:
					return CrossRefTreeNode.TreeNodeImageIndex.FolderABlue;
			}
		}
		/// <summary>
		/// Resolves a reference by first looking up the device by instance number, then
		/// binary-searching that device's object list with a probe object built from ObjectID. A
		/// match returns the stored object; otherwise the result is null.
		/// </summary>
		private BACnetObject findRefObject(LannonexDevObjPropReference devObjPropReference)
		{
			BACnetObject refObject = null;

			// find device
			BACnetDevice dev;
			if (bacnetDeviceDictionary.TryGetValue(devObjPropReference.DeviceID.InstNum, out dev) == true)
			{
				// find object in device
				BACnetObject ox;
				// A device-type target needs a BACnetDeviceObject probe, while every other type
				// uses a BACnetProcessObject probe, so the list's comparer sees the same kind of
				// object it stores.
				if (devObjPropReference.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
				{
					ox = new BACnetDeviceObject(devObjPropReference.ObjectID);
				}
				else
				{
					ox = new BACnetProcessObject(devObjPropReference.ObjectID);
				}

				// BinarySearch in specific BACnetDevice
				int refObjectIndex = dev.BACnetObjectList.BinarySearch(ox);
				// List<T>.BinarySearch is only correct when BACnetObjectList is sorted in the
				// order its comparer defines. A negative result means no match, and null is
				// returned.
				if (refObjectIndex >= 0)
				{
					refObject = dev.BACnetObjectList[refObjectIndex];
				}
			}
			return refObject;
		}
		#endregion
	}
}
