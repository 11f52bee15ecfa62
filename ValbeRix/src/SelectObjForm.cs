/*
 * Modal dialog in which the user picks one object of a BACnet device from a tree holding a device
 * node and one node per entry in its BACnetObjectList. The object whose type and instance number
 * match the passed identifier is preselected. OK is enabled only while an object node is selected.
 * When the dialog closes with OK, validateAttributes calls GetSelectedItem and keeps the dialog
 * open with a warning if it throws; the caller then reads the choice through GetSelectedItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lannonex.Data;

namespace ValbeRix
{
	/// <summary>
	/// Summary description for SelectObjForm.
	/// </summary>
	public class SelectObjForm : Form
	{
		#region constructor

		/// <summary>
		/// InitializeComponent must run first, since initControls uses the designer-created
		/// controls; making treeView the active control gives it keyboard focus.
		/// </summary>
		public SelectObjForm(BACnetDevice bacnetDevice, LannonexObjectIdentifier curObjId)
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ActiveControl = treeView;
			initControls(bacnetDevice, curObjId);
		}

		#endregion constructor

		#region overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion overrides

		#region private

		#region methods

		#region event handler
		/// <summary>
		/// Wired up by the designer; does nothing.
		/// </summary>
		private void SelectObjForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The as-cast yields null for a node that is not a BaseTreeNode, which leaves OK disabled.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			BaseTreeNode node = e.Node as BaseTreeNode;
			buttonOk.Enabled = node != null && node.NodeType == BaseTreeNode.TreeNodeType.BACnetObject;
		}

		#endregion event handler

		#region helpers

		/// <summary>
		/// OK starts disabled and the selection handler is attached before the tree is filled, so
		/// selections made while filling pass through it.
		/// </summary>
		private void initControls(BACnetDevice bacnetDevice, LannonexObjectIdentifier curObjId)
        {
			buttonOk.Enabled = false;
			treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);

			// Each Icon call takes the 16x16 image from the icon resource; the order of these
			// calls fixes each image's index in imageListTree, which treeView uses as its
			// ImageList.
			imageListTree.Images.Add(new Icon(Properties.Resources.FolderABlue, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.Network_Blue, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.Database_Blue, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.Network_Green, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.Device_Green, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Accumulator, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Analog_Input, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Analog_Output, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Analog_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Averaging, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Binary_Input, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Binary_Ouptut, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Binary_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Calendar, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Command, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Event_Enrollment, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_File, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Group, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Loop, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Multistate_Input, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Multistate_Output, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Multistate_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Notification_Class, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Program, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Pulse_Converter, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Schedule, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Trendlog, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Structured_View, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Large_Analog_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Integer_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Positive_Integer_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_BitString_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_OctetString_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_CharacterString_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Time_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Date_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Date_Time_Value, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Eventlog, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_TrendlogMultiple, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_Lighting_Output, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_GlobalGroup, 16, 16).ToBitmap());
			imageListTree.Images.Add(new Icon(Properties.Resources.ObjType_NetworkPort, 16, 16).ToBitmap());

			// Runs after the image list is filled, so nodes created here can refer to its images.
			initTree(bacnetDevice, curObjId);
		}

		private void initTree(BACnetDevice bacnetDevice, LannonexObjectIdentifier curObjId)
        {
			// The device node is expanded so its object nodes are visible when the dialog opens.
			BACnetDeviceTreeNode deviceNode = new BACnetDeviceTreeNode(bacnetDevice, true, null);
			deviceNode.Expand();
			treeView.Nodes.Add(deviceNode);

			foreach(BACnetObject bacNetObj in bacnetDevice.BACnetObjectList)
			{
				BACnetObjectTreeNode objNode = new BACnetObjectTreeNode(bacNetObj, deviceNode, null);
				// Matches by type and instance number rather than by reference; with a null
				// curObjId nothing is preselected, and if several objects match, the last one
				// wins.
				if (curObjId != null && bacNetObj.ObjId.Type == curObjId.Type && bacNetObj.ObjId.InstNum == curObjId.InstNum)
				{
					treeView.SelectedNode = objNode;
				}
			}
		}

		/// <summary>
		/// Only an OK close is validated; Cancel or the close box closes without checks.
		/// </summary>
		private void SelectObjForm_FormClosing(object sender, FormClosingEventArgs e)
        {
			if (DialogResult != DialogResult.OK)
			{
				return;
			}
			if (validateAttributes())
			{
				storeAttributes();
			}
			else
			{
				// Cancelling the close keeps the dialog open after the warning so the user can
				// pick again.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The exception's message becomes the warning text, shown with the application title.
		/// </summary>
		private bool validateAttributes()
		{
			try
			{
				GetSelectedItem();
			}
			catch(Exception exc)
			{
				MessageBox.Show(this, exc.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Empty; the result is read through GetSelectedItem, not stored here.
		/// </summary>
		private void storeAttributes()
		{
		}

		/// <summary>
		/// Only a node of type BACnetObject counts as a choice; with the device node selected this
		/// throws. The identifier is that of the BACnetObject held in the node's Tag.
		/// </summary>
		public LannonexObjectIdentifier GetSelectedItem()
        {
			// With no node selected curNode is null and the NodeType access throws, which
			// validateAttributes also catches.
			BaseTreeNode curNode = (BaseTreeNode)treeView.SelectedNode;
			if (curNode.NodeType != BaseTreeNode.TreeNodeType.BACnetObject)
			{
				throw new InvalidOperationException("no selected item");
			}

			// Object nodes are expected to carry their BACnetObject in Tag; any other Tag makes
			// this cast throw.
			return ((BACnetObject) curNode.Tag).ObjId;
		}

		#endregion helpers

		#endregion methods

		#region generated by designer

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set as AcceptButton with DialogResult OK, so Enter also closes with OK and passes
		/// through the closing validation.
		/// </summary>
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.ImageList imageListTree;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectObjForm));
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// treeView
			// 
			this.treeView.HideSelection = false;
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.ImageList = this.imageListTree;
			this.treeView.Name = "treeView";
			// 
			// imageListTree
			// 
			this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageListTree, "imageListTree");
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// SelectObjForm
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectObjForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectObjForm_FormClosing);
			this.Load += new System.EventHandler(this.SelectObjForm_Load);
			this.ResumeLayout(false);

		}
		#endregion generated by designer

		#endregion private
	}
}
