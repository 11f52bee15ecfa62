using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix
{
	/// <summary>
	/// Grouping node for one object type under a device. Its Tag holds the BACnetObjectType, which
	/// GetObjectTypeTreeNode matches on.
	/// </summary>
	public class BACnetObjectTypeTreeNode : BaseTreeNode
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the BACnetObjectTypeTreeNode class.
		/// </summary>
		public BACnetObjectTypeTreeNode(BACnetObjectType objType)
			: base(BaseTreeNode.TreeNodeType.BACnetObjectType,
				LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)objType),
				BaseTreeNode.GetTreeNodeImageIndex(objType))
		{
			this.Tag = objType;
		}

		#endregion
	}

}
