using System;

using BACnet.Types;
using BACnet;


namespace ValbeRix
{
	/// <summary>
	/// Tree node for one BACnet object. The constructor places the node under its device's type
	/// node by itself.
	/// </summary>
	public class BACnetObjectTreeNode : BaseTreeNode
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the BACnetObjectTreeNode class.
		/// </summary>
		public BACnetObjectTreeNode(BACnetObject bacnetObject, BACnetDeviceTreeNode bacnetDeviceTreeNode, int? index = null)
			: base(BaseTreeNode.TreeNodeType.BACnetObject, 
				bacnetObject.TreeText, 
				BaseTreeNode.GetTreeNodeImageIndex(bacnetObject.ObjId.Type))
		{
			this.Tag = bacnetObject;
			this.ToolTipText = bacnetObject.TreeToolTipText;

			bacnetObject.UpdateEvent += new EventHandler<EventArgs>(bacnetObject_UpdateEvent);

			// When the device node has no type node for this object's type, the node is created
			// but never attached to the tree. The event handler is still subscribed in that case.
			BACnetObjectTypeTreeNode objTypeTreeNode = bacnetDeviceTreeNode.GetObjectTypeTreeNode(bacnetObject.ObjId.Type);
			if (objTypeTreeNode != null)
			{
				if (!index.HasValue)
				{
					objTypeTreeNode.Nodes.Add(this);
				}
				else
				{
					// The index is the object's place in the device's whole object list; as .NET's
					// Insert does (Mono's throws), it is held to the type node's child range.
					objTypeTreeNode.Nodes.Insert(Math.Max(0, Math.Min(index.Value, objTypeTreeNode.Nodes.Count)), this);
				}
			}
		}

		/// <summary>
		/// 对象的update事件更新Text属性,Tag属性为相应的bacnetObject
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bacnetObject_UpdateEvent(object sender, EventArgs e)
		{
			try
			{
				// Tag must hold the BACnetObject. If it does not, the cast yields null and the
				// next line throws, which the catch does not handle.
				BACnetObject bacnetObject = this.Tag as BACnetObject;

				string text = bacnetObject.TreeText;
				if (string.Compare(this.Text, text) != 0)
				{
					this.Text = text;
				}
			}
			catch (ObjectDisposedException)
			{
			}
		}
		#endregion
	}

}
