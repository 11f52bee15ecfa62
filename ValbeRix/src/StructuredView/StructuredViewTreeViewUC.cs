/*
 * Shows a BACnet structured-view object, and everything it lists, as a tree inside a user control.
 * Init loads the icon list, builds a root node for the given object and calls addTreeNodes.
 * addTreeNodes resolves each subordinate reference against its device's object list and recurses
 * into resolved structured views, skipping views already on the path to the root. getTreeNodeText
 * and getTreeNodeImageIndex supply each node's label and icon. Every node's Tag holds an object
 * reference, which findObjectTreeNode compares when SelectObjectTreNode is asked to select an
 * object; the root object kept in a field decides the default device and when a label names its
 * device.
 */
using Lannonex.Data;
using BACnet.Types;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix.StructuredView
{
    public partial class StructuredViewTreeViewUC : UserControl
    {
        /// <summary>
        /// Each value is a position in imageListTree, not just a label. Init adds the icons in
        /// exactly this numeric order, so adding, removing or reordering a member means changing
        /// the matching Images.Add call too, or nodes show the wrong icon.
        /// </summary>
        public enum TreeNodeImageIndex
        {
            /// <summary>
            /// Index 0 is also the icon the tree view uses by default and the fallback
            /// getTreeNodeImageIndex returns for object types it does not list.
            /// </summary>
            FolderABlue = 0,
            Device_Green = 1,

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
            /// <summary>
            /// The values after this one continue the same sequence without gaps; Init adds their
            /// icons in the same order after the structured-view icon.
            /// </summary>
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
        };

        /// <summary>
        /// A tree node that also records the structured-view data it was built from. Init uses it
        /// for the root, and addTreeNodes uses it for every child whose reference names a
        /// structured view, even when the object could not be resolved. findObjectTreeNode only
        /// descends into nodes of this type.
        /// </summary>
        public class StructuredViewTreeNode : TreeNode
        {
            /// <summary>
            /// The same image index is passed as both the normal and the selected image, so a node
            /// keeps its icon while selected.
            /// </summary>
            public StructuredViewTreeNode(string nodeText, TreeNodeImageIndex imageIndex, BACnetNodeType? nodeType, string nodeSubtype,  string annotation, BACnetObject bacnetObject) 
                : base(nodeText, (int)imageIndex, (int)imageIndex)
            {
                this.NodeType = nodeType;
                this.NodeSubtype = nodeSubtype;
                this.Annotation = annotation;
                this.BACnetObj = bacnetObject;
            }

            /// <summary>
            /// The setters are private, so these values are fixed once the node is built.
            /// </summary>
            public BACnetNodeType? NodeType { get; private set; }
            public string NodeSubtype { get; private set; }
            public string Annotation { get; private set; }
            /// <summary>
            /// Null when addTreeNodes could not find the referenced object. isAncestorView compares
            /// this by reference to stop recursion into a view already shown above.
            /// </summary>
            public BACnetObject BACnetObj { get; private set; }
        }

        public StructuredViewTreeViewUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object at the root of the tree, set by Init. getTreeNodeText compares each object's
        /// device number with this one's, and addTreeNodes uses its device for references that give
        /// no device or give the same device number.
        /// </summary>
        private BACnetObject bacnetObject;

        /// <summary>
        /// Builds the whole tree in one call. Calling it again appends another full set of icons to
        /// imageListTree and another root node to the tree.
        /// </summary>
        public void Init(BACnetObject bacnetObject)
        {
            // The 39 Add calls below must stay in the numeric order of TreeNodeImageIndex, because
            // a node's icon is looked up by position in this list.
            this.imageListTree.Images.Add(new Icon(Properties.Resources.FolderABlue, 16, 16).ToBitmap());
            this.imageListTree.Images.Add(new Icon(Properties.Resources.Device_Green, 16, 16).ToBitmap());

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

            // Stored before the root label is built, so getTreeNodeText sees the same device
            // number on both sides and leaves the device suffix off the root's label.
            this.bacnetObject = bacnetObject;

            string tnText = this.getTreeNodeText(this.bacnetObject, null);
            LannonexDevObjReference devObjRef = new LannonexDevObjReference(this.bacnetObject.ObjId);
            var imageIndex = getTreeNodeImageIndex(this.bacnetObject.ObjId.Type);

            // The root carries the object's own NodeType and NodeSubtype, and no annotation,
            // because nothing lists it.
            TreeNode rootNode = new StructuredViewTreeNode(tnText, imageIndex,
                ((BACnetProcessObject)bacnetObject)?.NodeType, 
                ((BACnetProcessObject)bacnetObject)?.NodeSubtype,
                null,
                this.bacnetObject);
            // Tag holds a reference made from the root's object id. findObjectTreeNode casts every
            // node's Tag to this type, so the root must have one as well.
            rootNode.Tag = devObjRef;

            rootNode.ExpandAll();
            this.treeView.Nodes.Add(rootNode);

            // 子ノードを再帰的に追加
            if (this.bacnetObject != null) addTreeNodes(rootNode, ((BACnetProcessObject)this.bacnetObject).SubordinateList, ((BACnetProcessObject)this.bacnetObject).SubordinateAnnotations);
            // Selected only after all child nodes are in place, so the selection refers to the
            // finished tree.
            this.treeView.SelectedNode = rootNode;
        }
        /// <summary>
        /// Builds "[instance]  text", then optionally " (annotation)", then the structured-view
        /// tags, then " (Device n)" when the object's device differs from the root's. Example:
        /// instance 5, text "Floor1", annotation "North", a structured view with no NodeType and
        /// subtype "Area", on device 12 under a root on device 10 gives "[5]  Floor1 (North)[Area]
        /// (Device 12)".
        /// </summary>
        private string getTreeNodeText(BACnetObject bacnetObject, string annotation)
        {
            string nodeText = "[" + bacnetObject.ObjId.InstNum.ToString() + "]  " + bacnetObject.Text;
            // Null, empty or whitespace-only annotations add nothing; Init passes null for the
            // root.
            if (string.IsNullOrWhiteSpace(annotation) == false)
            {
                nodeText += " (";
                nodeText += annotation;
                nodeText += ")";
            }
            if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_STRUCTURED_VIEW)
            {
                BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetObject;
                // NodeType is added only when it has a value, but NodeSubtype is always bracketed,
                // so an empty subtype still appears as "[]".
                if (bacnetProcessObject.NodeType.HasValue) nodeText += string.Format("[{0}]", bacnetProcessObject.NodeType.Value);
                nodeText += string.Format("[{0}]", bacnetProcessObject.NodeSubtype);
            }
            // When the root object field is still null, every label names its device.
            if(this.bacnetObject == null || bacnetObject.BACnetDevice.DeviceNumber != this.bacnetObject.BACnetDevice.DeviceNumber)
            {
                nodeText += " (";
                nodeText += string.Format("Device {0}", bacnetObject.BACnetDevice.DeviceNumber);
                nodeText += ")";
            }
            return nodeText;
        }

        /// <summary>
        /// Adds one child under parentNode for each entry in subordinateList, in list order, and
        /// recurses into the ones that resolve to structured views. A null list adds nothing.
        /// Annotations are paired with references by the same index i.
        /// </summary>
        private void addTreeNodes(TreeNode parentNode, LannonexArray<LannonexDevObjReference> subordinateList, LannonexArray<LannonexCharString> subordinateAnnotations)
        {
            if (subordinateList == null) return;

            for(int i=0; i<subordinateList.Items.Count; i++)
            {
                LannonexDevObjReference devObjRef = subordinateList.Items[i];

                // 当該BACnetオブジェクトの情報を取得※ない場合もあり
                BACnetObject bacnetObj = null;
                // The new object is only a search key for the BinarySearch below. Its class
                // follows the referenced type: a device object for device references, a process
                // object for anything else.
                if (devObjRef.ObjectID.Type == BACnetObjectType.OBJECT_DEVICE)
                {
                    bacnetObj = new BACnetDeviceObject(devObjRef.ObjectID);
                } 
                else
                {
                    bacnetObj = new BACnetProcessObject(devObjRef.ObjectID);
                }

                BACnetDevice bacnetDevice = null;
                // The root's device is used when the reference gives no device, or gives the
                // root's own device number. Any other device is looked up among the main form's
                // scanned devices.
                if (devObjRef.HasDeviceID == false || (bacnetObject != null && devObjRef.DeviceID.InstNum == bacnetObject.BACnetDevice.DeviceNumber))
                {
                    bacnetDevice = bacnetObject.BACnetDevice;
                }
                else
                {
                    // Scans the top-level nodes of the main form's scan tree. Each one is expected
                    // to be a BACnetDeviceTreeNode whose Tag is a BACnetDevice, and the first one
                    // with a matching device number wins.
                    foreach (var treeNode in MainForm.Current.ScanTreeNode.Nodes)
                    {
                        BACnetDevice findDevice = (BACnetDevice)((BACnetDeviceTreeNode)treeNode).Tag;
                        if (devObjRef.DeviceID.InstNum == findDevice.DeviceNumber)
                        {
                            bacnetDevice = findDevice;
                            break;
                        }
                    }
                }

                // When no device is found, or the device's object list does not contain the
                // object, bacnetObj ends up null. Later steps treat that as an unresolved
                // reference.
                if (bacnetDevice != null)
                {
                    // BinarySearch finds the object only if BACnetObjectList is kept sorted in the
                    // order its comparison uses. A negative result means no match.
                    int index = bacnetDevice.BACnetObjectList.BinarySearch(bacnetObj);
                    if (index >= 0)
                    {
                        // The key object is replaced by the device's own list entry. From here on,
                        // the label, the structured-view data and the recursion all use the listed
                        // object.
                        bacnetObj = bacnetDevice.BACnetObjectList[index];
                    }
                    else
                    {
                        bacnetObj = null;
                    }
                }
                else
                {
                    bacnetObj = null;
                }


                // Annotation情報の取得＆テキスト化
                string annotation = "";
                // Annotations may be fewer than references, or missing entirely; in that case the
                // entry gets an empty annotation. Surrounding whitespace is trimmed off each
                // annotation.
                if (subordinateAnnotations != null && subordinateAnnotations.Items.Count > i)
                {
                    annotation = subordinateAnnotations.Items[i].Value.Trim();
                }

                // Structured-View情報の取得＆テキスト化
                BACnetNodeType? nodeType = null;
                string nodeSubtype = "";
                // NodeType and NodeSubtype are read only from resolved structured views. An
                // unresolved view keeps a null NodeType and an empty subtype.
                if (bacnetObj != null && bacnetObj.ObjId.Type == BACnetObjectType.OBJECT_STRUCTURED_VIEW)
                {
                    BACnetProcessObject bacnetProcObj = (BACnetProcessObject)bacnetObj;
                    nodeType = bacnetProcObj.NodeType;
                    nodeSubtype = bacnetProcObj.NodeSubtype;
                }

                // ノードのTEXT
                string text = "";
                // An unresolved reference is labelled from the reference itself via
                // FormatDisplayString, because there is no object text to show.
                if (bacnetObj == null) 
                {
                    text = devObjRef.FormatDisplayString();
                } 
                else
                {
                    text = this.getTreeNodeText(bacnetObj, annotation);
                }

                // ノードのImageIndex
                var imageIndex = getTreeNodeImageIndex(devObjRef.ObjectID.Type);

                TreeNode childNode = null;
                // The node class depends on the referenced type, not on whether the object was
                // resolved. An unresolved view is still a StructuredViewTreeNode, so
                // findObjectTreeNode still descends into it, although it has no children.
                if(devObjRef.ObjectID.Type == BACnetObjectType.OBJECT_STRUCTURED_VIEW)
                {
                    childNode = new StructuredViewTreeNode(text, imageIndex, nodeType, nodeSubtype, annotation, bacnetObj);
                }
                else
                {

                    childNode = new TreeNode(text, (int)imageIndex, (int)imageIndex);

                }
                // Every node, resolved or not, carries its reference in Tag. findObjectTreeNode
                // casts Tag to LannonexDevObjReference for every node it visits.
                childNode.Tag = devObjRef;
                // The node is added to its parent before the recursion runs, so isAncestorView and
                // the deeper calls can rely on the parent chain.
                childNode.ExpandAll();

                // 親ノードに追加
                parentNode.Nodes.Add(childNode);

                // 再帰処理
                if (devObjRef.ObjectID.Type == BACnetObjectType.OBJECT_STRUCTURED_VIEW && bacnetObj != null && !isAncestorView(parentNode, bacnetObj))
                {
                    // Recursion runs only for resolved structured views that do not already appear
                    // above this point, so views that list each other cannot recurse forever. For
                    // example, if B lists C and C lists B, the chain under the root shows B, C, B,
                    // and that last B gets no children.
                    BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetObj;
                    addTreeNodes(childNode, bacnetProcessObject.SubordinateList, bacnetProcessObject.SubordinateAnnotations);
                }
            }
        }

        /// <summary>
        /// Walks from the given node up through Parent to the root. It returns true as soon as a
        /// StructuredViewTreeNode holds the very same object instance; equal but separate objects
        /// do not count.
        /// </summary>
        private static bool isAncestorView(TreeNode node, BACnetObject bacnetObj)
        {
            for (TreeNode n = node; n != null; n = n.Parent)
            {
                StructuredViewTreeNode svNode = n as StructuredViewTreeNode;
                if (svNode != null && ReferenceEquals(svNode.BACnetObj, bacnetObj)) return true;
            }
            return false;
        }

        /// <summary>
        /// Maps an object type to its icon position. Device references get the device icon, and any
        /// type not listed here falls back to the folder icon at index 0.
        /// </summary>
        private static TreeNodeImageIndex getTreeNodeImageIndex(BACnetObjectType objType)
        {
            switch (objType)
            {
                case BACnetObjectType.OBJECT_ACCUMULATOR:
                    return TreeNodeImageIndex.ObjType_Accumulator;
                case BACnetObjectType.OBJECT_ANALOG_INPUT:
                    return TreeNodeImageIndex.ObjType_Analog_Input;
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                    return TreeNodeImageIndex.ObjType_Analog_Output;
                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                    return TreeNodeImageIndex.ObjType_Analog_Value;
                case BACnetObjectType.OBJECT_AVERAGING:
                    return TreeNodeImageIndex.ObjType_Averaging;
                case BACnetObjectType.OBJECT_BINARY_INPUT:
                    return TreeNodeImageIndex.ObjType_Binary_Input;
                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                    return TreeNodeImageIndex.ObjType_Binary_Ouptut;
                case BACnetObjectType.OBJECT_BINARY_VALUE:
                    return TreeNodeImageIndex.ObjType_Binary_Value;
                case BACnetObjectType.OBJECT_CALENDAR:
                    return TreeNodeImageIndex.ObjType_Calendar;
                case BACnetObjectType.OBJECT_COMMAND:
                    return TreeNodeImageIndex.ObjType_Command;
                case BACnetObjectType.OBJECT_DEVICE:
                    return TreeNodeImageIndex.Device_Green;
                case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                    return TreeNodeImageIndex.ObjType_Event_Enrollment;
                case BACnetObjectType.OBJECT_FILE:
                    return TreeNodeImageIndex.ObjType_File;
                case BACnetObjectType.OBJECT_GROUP:
                    return TreeNodeImageIndex.ObjType_Group;
                case BACnetObjectType.OBJECT_LOOP:
                    return TreeNodeImageIndex.ObjType_Loop;
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                    return TreeNodeImageIndex.ObjType_Multistate_Input;
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                    return TreeNodeImageIndex.ObjType_Multistate_Output;
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                    return TreeNodeImageIndex.ObjType_Multistate_Value;
                case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                    return TreeNodeImageIndex.ObjType_Notification_Class;
                case BACnetObjectType.OBJECT_PROGRAM:
                    return TreeNodeImageIndex.ObjType_Program;
                case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                    return TreeNodeImageIndex.ObjType_Pulse_Converter;
                case BACnetObjectType.OBJECT_SCHEDULE:
                    return TreeNodeImageIndex.ObjType_Schedule;
                case BACnetObjectType.OBJECT_TRENDLOG:
                    return TreeNodeImageIndex.ObjType_Trendlog;
                case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
                    return TreeNodeImageIndex.ObjType_StructuredView;


                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE: return TreeNodeImageIndex.ObjType_LargeAnalogValue;
                case BACnetObjectType.OBJECT_INTEGER_VALUE: return TreeNodeImageIndex.ObjType_IntegerValue;
                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE: return TreeNodeImageIndex.ObjType_PositiveIntegerValue;
                case BACnetObjectType.OBJECT_BITSTRING_VALUE: return TreeNodeImageIndex.ObjType_BitStringValue;
                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE: return TreeNodeImageIndex.ObjType_OctetStringValue;
                case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE: return TreeNodeImageIndex.ObjType_CharacterStringValue;
                case BACnetObjectType.OBJECT_TIME_VALUE: return TreeNodeImageIndex.ObjType_TimeValue;
                case BACnetObjectType.OBJECT_DATE_VALUE: return TreeNodeImageIndex.ObjType_DateValue;
                case BACnetObjectType.OBJECT_DATETIME_VALUE: return TreeNodeImageIndex.ObjType_DateTimeValue;
                case BACnetObjectType.OBJECT_EVENT_LOG: return TreeNodeImageIndex.ObjType_Eventlog;
                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE: return TreeNodeImageIndex.ObjType_TrendlogMultiple;
                case BACnetObjectType.OBJECT_LIGHTING_OUTPUT: return TreeNodeImageIndex.ObjType_LightingOutput;
                case BACnetObjectType.OBJECT_GLOBAL_GROUP: return TreeNodeImageIndex.ObjType_GlobalGroup;
                case BACnetObjectType.OBJECT_NETWORK_PORT: return TreeNodeImageIndex.ObjType_NetworkPort;
                default:
                    return TreeNodeImageIndex.FolderABlue;
            }
        }

        private void StructuredViewTreeViewUC_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only reads the newly selected node into a local; selecting a node has no other effect in
        /// this control.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode selectNode = e.Node;
        }

        /// <summary>
        /// If no node matches, the current selection is left as it is.
        /// </summary>
        public void SelectObjectTreNode(LannonexDevObjReference devObjRef)
        {
            TreeNode findNode = findObjectTreeNode(devObjRef, this.treeView.Nodes);

            if(findNode != null) this.treeView.SelectedNode = findNode;
        }

        /// <summary>
        /// Searches depth-first and returns the first match. For a StructuredViewTreeNode, its
        /// children are searched before the node itself, so a matching descendant is returned ahead
        /// of its parent. Children of plain TreeNodes are not searched.
        /// </summary>
        private TreeNode findObjectTreeNode(LannonexDevObjReference devObjRef, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node is StructuredViewTreeNode)
                {
                    TreeNode findChildNode = this.findObjectTreeNode(devObjRef, node.Nodes);
                    if (findChildNode != null) return findChildNode;
                }

                // The cast assumes every node's Tag is a LannonexDevObjReference, as Init and
                // addTreeNodes set it. Whether two references count as equal depends on that
                // type's Equals.
                if (((LannonexDevObjReference)node.Tag).Equals(devObjRef))
                {
                    return node;
                }
            }

            return null;
        }
    }
}
