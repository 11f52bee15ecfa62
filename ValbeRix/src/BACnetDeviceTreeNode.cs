/*
 * Builds the tree node for one BACnet device. The device is kept in Tag, and its device object's
 * UpdateEvent refreshes both the node's Text and the device's Descr. When deep is true, one
 * BACnetObjectTypeTreeNode child is added for each object type the device reports in
 * ObjTypesSupported, limited to allowedObjTypes when that set is given. GetObjectTypeTreeNode then
 * finds such a child by the type stored in its Tag, and BACnetObjectTreeNode uses it to locate the
 * parent for an object node. So a device node, with its type children, has to exist before any
 * object node for that device is created.
 */
using System;
using System.Collections.Generic;

using BACnet;
using BACnet.Types;

using Lannonex;
using Lannonex.Data;

using System.Windows.Forms;

namespace ValbeRix
{
	/// <summary>
	/// Only BACnetObjectTypeTreeNode children may be added directly to this node, because
	/// GetObjectTypeTreeNode casts every child to that type while it searches; object nodes go one
	/// level lower, under their type node.
	/// </summary>
	public class BACnetDeviceTreeNode : BaseTreeNode
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the BACnetDeviceTreeNode class.
		/// </summary>
		public BACnetDeviceTreeNode(BACnetDevice bacnetDevice, bool deep = true, HashSet<BACnetObjectType> allowedObjTypes = null)
			: base(BaseTreeNode.TreeNodeType.BACnetDevice, bacnetDevice.TreeText, TreeNodeImageIndex.Device_Green)
		{
			// The update handler reads the device back from Tag, so Tag must keep holding this
			// BACnetDevice for as long as the node receives updates.
			this.Tag = bacnetDevice;
			this.ToolTipText = bacnetDevice.TreeToolTipText;

			// The subscription is made before any children are added and regardless of deep, so
			// even a shallow node keeps its text in step with the device object.
			bacnetDevice.BACnetDeviceObject.UpdateEvent += new EventHandler<EventArgs>(bacnetDeviceObject_UpdateEvent);

			// With deep false no type children exist, so GetObjectTypeTreeNode returns null for
			// every type and a BACnetObjectTreeNode built for this device is not attached
			// anywhere.
			if (deep)
			{
				// Each block below applies the same two tests: the device must report the type as
				// supported, and allowedObjTypes must be null (no filter) or contain that type. A
				// non-null empty set therefore yields no children at all. Example: a device
				// supporting analog input, analog output and trend log, with allowedObjTypes
				// holding analog input and trend log, gets two children, analog input first and
				// then trend log.
				if (bacnetDevice.ObjTypesSupported.IsAccumulator)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_ACCUMULATOR))
					{
						// Each new type node carries its BACnetObjectType in Tag, which is the
						// value GetObjectTypeTreeNode compares against.
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_ACCUMULATOR));
					}
				}

				// Children appear in the order of these blocks, since each one is appended with
				// Nodes.Add; moving a block moves that type's position in the tree.
				if (bacnetDevice.ObjTypesSupported.IsAnalogInput)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_ANALOG_INPUT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_ANALOG_INPUT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsAnalogOutput)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_ANALOG_OUTPUT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_ANALOG_OUTPUT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsAnalogValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_ANALOG_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_ANALOG_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsAveraging)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_AVERAGING))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_AVERAGING));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsBinaryInput)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_BINARY_INPUT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_BINARY_INPUT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsBinaryOutput)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_BINARY_OUTPUT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_BINARY_OUTPUT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsBinaryValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_BINARY_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_BINARY_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsBitStringValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_BITSTRING_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_BITSTRING_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsCalendar)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_CALENDAR))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_CALENDAR));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsCharacterStringValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsCommand)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_COMMAND))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_COMMAND));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsDateValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_DATE_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_DATE_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsDateTimeValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_DATETIME_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_DATETIME_VALUE));
					}
				}

				// The device object type is listed like any other type when the device reports it,
				// so the device's own object can appear beneath its device node.
				if (bacnetDevice.ObjTypesSupported.IsDevice)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_DEVICE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_DEVICE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsEventEnrollment)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_EVENT_ENROLLMENT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_EVENT_ENROLLMENT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsEventlog)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_EVENT_LOG))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_EVENT_LOG));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsFile)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_FILE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_FILE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsGlobalGroup)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_GLOBAL_GROUP))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_GLOBAL_GROUP));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsGroup)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_GROUP))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_GROUP));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsIntegerValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_INTEGER_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_INTEGER_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsLifeSafetyPoint)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_LIFE_SAFETY_POINT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_LIFE_SAFETY_POINT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsLifeSafetyZone)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsLargeAnalogValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsLightingOutput)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_LIGHTING_OUTPUT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_LIGHTING_OUTPUT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsLoop)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_LOOP))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_LOOP));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsMultistateInput)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_MULTI_STATE_INPUT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_MULTI_STATE_INPUT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsMultistateOutput)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsMultistateValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_MULTI_STATE_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_MULTI_STATE_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsNetworkPort)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_NETWORK_PORT))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_NETWORK_PORT));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsNotificationClass)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_NOTIFICATION_CLASS))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_NOTIFICATION_CLASS));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsOctetStringValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_OCTETSTRING_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_OCTETSTRING_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsPositiveIntegerValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsProgram)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_PROGRAM))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_PROGRAM));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsPulseConverter)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_PULSE_CONVERTER))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_PULSE_CONVERTER));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsSchedule)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_SCHEDULE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_SCHEDULE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsStructuredView)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_STRUCTURED_VIEW))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_STRUCTURED_VIEW));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsTimeValue)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_TIME_VALUE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_TIME_VALUE));
					}
				}

				if (bacnetDevice.ObjTypesSupported.IsTrendlog)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_TRENDLOG))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_TRENDLOG));
					}
				}

				// This is the last type checked; a type without a block here never gets a child
				// node, so BACnetObjectTreeNode finds no parent for objects of that type and
				// leaves them unattached.
				if (bacnetDevice.ObjTypesSupported.IsTrendlogMultiple)
				{
					if (allowedObjTypes == null || allowedObjTypes.Contains(BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE))
					{
						Nodes.Add(new BACnetObjectTypeTreeNode(BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE));
					}
				}
			}
		}

		/// <summary>
		/// 当BACnetDeviceObject的update事件发生时,更新该设备节点(也即Tag)的描述与Text属性值
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bacnetDeviceObject_UpdateEvent(object sender, EventArgs e)
		{
			// An ObjectDisposedException raised while updating is swallowed, so an update that
			// arrives after something used here has been disposed is dropped without effect.
			try
			{
				BACnetDevice bacnetDevice = this.Tag as BACnetDevice;
				// The device's Descr is refreshed from its device object on every update, before
				// TreeText is read for the new node text.
				bacnetDevice.Descr = bacnetDevice.BACnetDeviceObject.Descr;

				string text = bacnetDevice.TreeText;
				// Text is assigned only when it differs from the newly computed TreeText, so an
				// update that leaves the text unchanged does not touch the node.
				if (string.Compare(this.Text, text) != 0)
				{
					this.Text = text;
				}
			}
			catch (ObjectDisposedException)
			{
			}
		}

		/// <summary>
		/// 返回该设备节点下与给定对象类型对应的对象类型节点,不存在时返回null
		/// </summary>
		/// <param name="objType">BACnetObjectType类型</param>
		/// <returns>对应的对象类型节点</returns>
		public BACnetObjectTypeTreeNode GetObjectTypeTreeNode(BACnetObjectType objType)
		{
			// Searches the children one by one and returns the first whose Tag equals objType; the
			// result is null when deep was false or the type was unsupported or filtered out.
			BACnetObjectTypeTreeNode n = null;
			foreach (BACnetObjectTypeTreeNode node in this.Nodes)
			{
				// Tag is unboxed straight to BACnetObjectType, which holds because the constructor
				// gives each type child that value.
				if ((BACnetObjectType)node.Tag == objType)
				{
					n = node;
					break;
				}
			}
			// A null result tells BACnetObjectTreeNode not to attach its object node.
			return n;
		}
		#endregion
	}

}
