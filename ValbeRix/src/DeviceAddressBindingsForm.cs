/*
 * Builds a three-level tree and lets the user print it as a PDF or export it as CSV. The top level
 * holds BACnet devices, the next the devices named in each one's device address binding list, and
 * the last the COV subscriptions those referenced devices report for that parent device. The
 * constructor fills the first two levels at once from the supplied dictionary, groups the
 * reference nodes by device number, and starts one asynchronous ACTIVE_COV_SUBSCRIPTIONS read for
 * each distinct referenced device. Each read completion adds subscription nodes under the matching
 * reference nodes and advances the progress bar, which is hidden once as many completions as reads
 * have arrived. The print and export handlers walk whatever the tree holds when clicked, and the
 * form's bounds are restored on load and saved on closing through the project settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ALROREN.Common;
using ALROREN.Common.Reporting;
using Lannonex.Data;
using BACnet.Types;

namespace ValbeRix
{
    public partial class DeviceAddressBindingsForm : Form
    {
        //*****************************************
        // nested classes
        //*****************************************
        private class DeviceAddressBindingTreeNode : TreeNode
        {
            /// <summary>
            /// Level of a node in the tree: Device nodes are roots, RefDevice nodes sit under a
            /// Device, and CovProperty nodes sit under a RefDevice. The sorter relies on this to
            /// know which type each node's Tag holds.
            /// </summary>
            public enum TreeNodeType
            {
                Device,
                RefDevice,
                CovProperty
            }

            /// <summary>
            /// Each value is a position in imageListTree, so the order here must match the order in
            /// which initControls adds the images. Inserting a member here without adding an image
            /// at the same place shifts every icon after it.
            /// </summary>
            public enum TreeNodeImageIndex
            {
                Device_Green,
                RefDevice_Green,
                FolderABlue,
                ObjType_Accumulator,
                ObjType_Analog_Input,
                ObjType_Analog_Output,
                ObjType_Analog_Value,
                ObjType_Averaging,
                ObjType_Binary_Input,
                ObjType_Binary_Ouptut,
                ObjType_Binary_Value,
                ObjType_Calendar,
                ObjType_Command,
                ObjType_Event_Enrollment,
                ObjType_File,
                ObjType_Group,
                ObjType_Loop,
                ObjType_Multistate_Input,
                ObjType_Multistate_Output,
                ObjType_Multistate_Value,
                ObjType_Notification_Class,
                ObjType_Program,
                ObjType_Pulse_Converter,
                ObjType_Schedule,
                ObjType_Trendlog,
                ObjType_StructuredView,
                ObjType_LargeAnalogValue,
                ObjType_IntegerValue,
                ObjType_PositiveIntegerValue,
                ObjType_BitStringValue,
                ObjType_OctetStringValue,
                ObjType_CharacterStringValue,
                ObjType_TimeValue,
                ObjType_DateValue,
                ObjType_DateTimeValue,
                ObjType_Eventlog,
                ObjType_TrendlogMultiple,
                ObjType_LightingOutput,
                ObjType_GlobalGroup,
                ObjType_NetworkPort
            }

            /// <summary>
            /// Set once in the constructor and exposed read-only through NodeType, which the sorter
            /// switches on.
            /// </summary>
            protected TreeNodeType nodeType;

            /// <summary>
            /// Picks the icon from nodeType. objType is used only for CovProperty nodes, so device
            /// nodes pass OBJECT_DEVICE just to fill the argument. Any other nodeType throws
            /// ArgumentException. Only Text and the images are set here; callers set Tag
            /// afterwards, to a BACnetDevice for device nodes or to a LannonexObjPropReference for
            /// CovProperty nodes.
            /// </summary>
            public DeviceAddressBindingTreeNode(TreeNodeType nodeType, string text, BACnet.Types.BACnetObjectType objType)
            {
                this.nodeType = nodeType;
                this.Text = text;
                switch (nodeType)
                {
                    case TreeNodeType.Device:
                        this.ImageIndex = (int)TreeNodeImageIndex.Device_Green;
                        this.SelectedImageIndex = (int)TreeNodeImageIndex.Device_Green;
                        break;
                    case TreeNodeType.RefDevice:
                        this.ImageIndex = (int)TreeNodeImageIndex.RefDevice_Green;
                        this.SelectedImageIndex = (int)TreeNodeImageIndex.RefDevice_Green;
                        break;
                    case TreeNodeType.CovProperty:
                        TreeNodeImageIndex imageIndex = getCovPropertyTreeNodeImageIndex(objType);
                        this.ImageIndex = (int)imageIndex;
                        this.SelectedImageIndex = (int)imageIndex;
                        break;
                    default:
                        throw new ArgumentException("unknown NodeType!");
                }
            }

            /// <summary>
            /// Maps each listed BACnet object type to its own icon. Device objects reuse the
            /// Device_Green icon, and any type without a case falls back to FolderABlue, so an
            /// unexpected type still gets a valid image index.
            /// </summary>
            private TreeNodeImageIndex getCovPropertyTreeNodeImageIndex(BACnetObjectType objType)
            {
                TreeNodeImageIndex result;

                switch (objType)
                {
                    case BACnetObjectType.OBJECT_ACCUMULATOR:
                        result = TreeNodeImageIndex.ObjType_Accumulator;
                        break;
                    case BACnetObjectType.OBJECT_ANALOG_INPUT:
                        result = TreeNodeImageIndex.ObjType_Analog_Input;
                        break;
                    case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                        result = TreeNodeImageIndex.ObjType_Analog_Output;
                        break;
                    case BACnetObjectType.OBJECT_ANALOG_VALUE:
                        result = TreeNodeImageIndex.ObjType_Analog_Value;
                        break;
                    case BACnetObjectType.OBJECT_AVERAGING:
                        result = TreeNodeImageIndex.ObjType_Averaging;
                        break;
                    case BACnetObjectType.OBJECT_BINARY_INPUT:
                        result = TreeNodeImageIndex.ObjType_Binary_Input;
                        break;
                    case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                        result = TreeNodeImageIndex.ObjType_Binary_Ouptut;
                        break;
                    case BACnetObjectType.OBJECT_BINARY_VALUE:
                        result = TreeNodeImageIndex.ObjType_Binary_Value;
                        break;
                    case BACnetObjectType.OBJECT_CALENDAR:
                        result = TreeNodeImageIndex.ObjType_Calendar;
                        break;
                    case BACnetObjectType.OBJECT_COMMAND:
                        result = TreeNodeImageIndex.ObjType_Command;
                        break;
                    case BACnetObjectType.OBJECT_DEVICE:
                        result = TreeNodeImageIndex.Device_Green;
                        break;
                    case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                        result = TreeNodeImageIndex.ObjType_Event_Enrollment;
                        break;
                    case BACnetObjectType.OBJECT_FILE:
                        result = TreeNodeImageIndex.ObjType_File;
                        break;
                    case BACnetObjectType.OBJECT_GROUP:
                        result = TreeNodeImageIndex.ObjType_Group;
                        break;
                    case BACnetObjectType.OBJECT_LOOP:
                        result = TreeNodeImageIndex.ObjType_Loop;
                        break;
                    case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                        result = TreeNodeImageIndex.ObjType_Multistate_Input;
                        break;
                    case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                        result = TreeNodeImageIndex.ObjType_Multistate_Output;
                        break;
                    case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                        result = TreeNodeImageIndex.ObjType_Multistate_Value;
                        break;
                    case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                        result = TreeNodeImageIndex.ObjType_Notification_Class;
                        break;
                    case BACnetObjectType.OBJECT_PROGRAM:
                        result = TreeNodeImageIndex.ObjType_Program;
                        break;
                    case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                        result = TreeNodeImageIndex.ObjType_Pulse_Converter;
                        break;
                    case BACnetObjectType.OBJECT_SCHEDULE:
                        result = TreeNodeImageIndex.ObjType_Schedule;
                        break;
                    case BACnetObjectType.OBJECT_TRENDLOG:
                        result = TreeNodeImageIndex.ObjType_Trendlog;
                        break;
                    case BACnetObjectType.OBJECT_STRUCTURED_VIEW:
                        result = TreeNodeImageIndex.ObjType_StructuredView;
                        break;
                    case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                        result = TreeNodeImageIndex.ObjType_LargeAnalogValue;
                        break;
                    case BACnetObjectType.OBJECT_INTEGER_VALUE:
                        result = TreeNodeImageIndex.ObjType_IntegerValue;
                        break;
                    case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                        result = TreeNodeImageIndex.ObjType_PositiveIntegerValue;
                        break;
                    case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                        result = TreeNodeImageIndex.ObjType_BitStringValue;
                        break;
                    case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                        result = TreeNodeImageIndex.ObjType_OctetStringValue;
                        break;
                    case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                        result = TreeNodeImageIndex.ObjType_CharacterStringValue;
                        break;
                    case BACnetObjectType.OBJECT_TIME_VALUE:
                        result = TreeNodeImageIndex.ObjType_TimeValue;
                        break;
                    case BACnetObjectType.OBJECT_DATE_VALUE:
                        result = TreeNodeImageIndex.ObjType_DateValue;
                        break;
                    case BACnetObjectType.OBJECT_DATETIME_VALUE:
                        result = TreeNodeImageIndex.ObjType_DateTimeValue;
                        break;
                    case BACnetObjectType.OBJECT_EVENT_LOG:
                        result = TreeNodeImageIndex.ObjType_Eventlog;
                        break;
                    case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                        result = TreeNodeImageIndex.ObjType_TrendlogMultiple;
                        break;
                    case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                        result = TreeNodeImageIndex.ObjType_LightingOutput;
                        break;
                    case BACnetObjectType.OBJECT_GLOBAL_GROUP:
                        result = TreeNodeImageIndex.ObjType_GlobalGroup;
                        break;
                    case BACnetObjectType.OBJECT_NETWORK_PORT:
                        result = TreeNodeImageIndex.ObjType_NetworkPort;
                        break;
                    default:
                        result = TreeNodeImageIndex.FolderABlue;
                        break;
                }

                return result;
            }

            public TreeNodeType NodeType
            {
                get { return this.nodeType; }
            }
        }

        /// <summary>
        /// Orders sibling nodes by number instead of by text. It inspects only the first node's
        /// type, which works because siblings always share a level and therefore a type and a Tag
        /// type.
        /// </summary>
        private class DeviceAddressBindingsTreeNodeSorter : System.Collections.IComparer
        {
            /// <summary>
            /// Returns negative, zero or positive by subtraction. For device nodes numbered 1200
            /// and 45 it returns 1155, so 45 sorts first. CovProperty nodes compare only the
            /// Identifier of their ObjectID, so two subscriptions on properties of the same object
            /// compare as equal. A Tag of another type makes the cast throw InvalidCastException.
            /// </summary>
            public int Compare(object x, object y)
            {
                DeviceAddressBindingTreeNode dabx = (DeviceAddressBindingTreeNode)x;
                DeviceAddressBindingTreeNode daby = (DeviceAddressBindingTreeNode)y;

                int result = 0;

                switch (dabx.NodeType)
                {
                    case DeviceAddressBindingTreeNode.TreeNodeType.Device:
                    case DeviceAddressBindingTreeNode.TreeNodeType.RefDevice:
                        BACnetDevice dx = (BACnetDevice)dabx.Tag;
                        BACnetDevice dy = (BACnetDevice)daby.Tag;
                        result = dx.DeviceNumber - dy.DeviceNumber;
                        break;

                    case DeviceAddressBindingTreeNode.TreeNodeType.CovProperty:
                        LannonexObjPropReference oprefX = (LannonexObjPropReference)dabx.Tag;
                        LannonexObjPropReference oprefY = (LannonexObjPropReference)daby.Tag;
                        result = (int)(oprefX.ObjectID.Identifier - oprefY.ObjectID.Identifier);
                        break;

                    default:
                        throw new ArgumentException("DeviceAddressBindingTreeNodeSorter: NodeType");
                }

                return result;
            }
        }

        /// <summary>
        /// Pairs one referenced device with every tree node that shows it, because several root
        /// devices can list the same device in their bindings. One read of that device then feeds
        /// all of those nodes.
        /// </summary>
        private class RefBACnetDevice
        {
            private BACnetDevice bacnetDevice;
            private List<DeviceAddressBindingTreeNode> treeNodeList;

            /// <summary>
            /// The list starts with the node that first referenced the device; fillTreeView appends
            /// the later ones.
            /// </summary>
            public RefBACnetDevice(BACnetDevice bacnetDevice, DeviceAddressBindingTreeNode treeNode)
            {
                this.bacnetDevice = bacnetDevice;
                this.treeNodeList = new List<DeviceAddressBindingTreeNode>();
                this.treeNodeList.Add(treeNode);
            }

            public List<DeviceAddressBindingTreeNode> TreeNodeList
            {
                get { return this.treeNodeList; }
            }

            public BACnetDevice BACnetDevice
            {
                get { return this.bacnetDevice; }
            }
        }
        //*****************************************

        private Dictionary<int, BACnetDevice> bacnetDeviceDictionary;
        /// <summary>
        /// Keyed by the referenced device's number, so each distinct device is read only once. Its
        /// Count is also the total that read completions are counted against.
        /// </summary>
        private Dictionary<int, RefBACnetDevice> refBACnetDeviceDictionary;
        /// <summary>
        /// Reader callbacks received so far, failed reads included. It is compared with
        /// refBACnetDeviceDictionary.Count to compute progress and to detect the last completion.
        /// </summary>
        private int readCompletedCount;

        /// <summary>
        /// The order of steps matters. InitializeComponent creates the controls, initControls fills
        /// the image list that node icons index into, and fillTreeView builds the tree and starts
        /// the reads. Only then is the sorter attached; assigning TreeViewNodeSorter sorts the
        /// nodes already in the tree.
        /// </summary>
        public DeviceAddressBindingsForm(Dictionary<int, BACnetDevice> bacnetDeviceDictionary)
        {
            InitializeComponent();

            this.bacnetDeviceDictionary = bacnetDeviceDictionary;
            this.refBACnetDeviceDictionary = new Dictionary<int, RefBACnetDevice>();
            this.readCompletedCount = 0;

            initControls();
            fillTreeView();
            this.treeView.TreeViewNodeSorter = new DeviceAddressBindingsTreeNodeSorter();
        }

        /// <summary>
        /// Adds one 16x16 bitmap for each TreeNodeImageIndex member, 40 in all and in the same
        /// order, so any enum value cast to int is a valid image index. The second image, for the
        /// RefDevice_Green slot, comes from the Device_Green resource. The progress bar is then
        /// reset to zero.
        /// </summary>
        private void initControls()
        {
            // treeview
            this.imageListTree.Images.Add(new Icon(Properties.Resources.Device_Green, 16, 16).ToBitmap());
            this.imageListTree.Images.Add(new Icon(Properties.Resources.Device_Green, 16, 16).ToBitmap());
            this.imageListTree.Images.Add(new Icon(Properties.Resources.FolderABlue, 16, 16).ToBitmap());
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

            setProgressBar(0);
        }

        /// <summary>
        /// Applies saved bounds only when a non-blank string was stored; otherwise the size and
        /// position from the designer resources are kept.
        /// </summary>
        private void DeviceAddressBindingsForm_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.DeviceAddressBindingsFrame))
            {
                FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.DeviceAddressBindingsFrame);
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate bracket the bulk insert so the tree redraws once. Each device
        /// becomes a root node, and each entry in its device address binding list becomes a child
        /// node. A null or empty binding list leaves the device without children.
        /// </summary>
        private void fillTreeView()
        {
            this.treeView.BeginUpdate();

            foreach (KeyValuePair<int, BACnetDevice> keyValuePair in this.bacnetDeviceDictionary)
            {
                BACnetDevice bacnetDevice = keyValuePair.Value;

                // Passing false makes this a root node of type Device.
                DeviceAddressBindingTreeNode treeNode = createDeviceTreeNode(bacnetDevice, false);
                this.treeView.Nodes.Add(treeNode);

                if (bacnetDevice.BACnetDeviceObject.DeviceAddressBinding != null && bacnetDevice.BACnetDeviceObject.DeviceAddressBinding.Items.Count > 0)
                {
                    foreach (LannonexAddressBinding lannonexAddressBinding in bacnetDevice.BACnetDeviceObject.DeviceAddressBinding.Items)
                    {
                        BACnetDevice refBACnetDevice = null;
                        DeviceAddressBindingTreeNode refDeviceTreeNode = null;

                        // Looked up by the binding's instance number. On a hit, the child node
                        // carries the same BACnetDevice object as the root node for that device.
                        if (this.bacnetDeviceDictionary.TryGetValue(lannonexAddressBinding.ObjectID.InstNum, out refBACnetDevice))
                        {
                            // Device dictionary contains reference device

                            refDeviceTreeNode = createDeviceTreeNode(refBACnetDevice, true);
                            treeNode.Nodes.Add(refDeviceTreeNode);
                        }
                        else
                        {
                            // Device dictionary does not contain the reference device

                            refBACnetDevice = new BACnetDevice(lannonexAddressBinding.ObjectID.InstNum, lannonexAddressBinding.Address);
                            // An instance not in the dictionary gets a new BACnetDevice built from
                            // the binding's instance number and address, so it is still shown and
                            // still read.
                            refDeviceTreeNode = createDeviceTreeNode(refBACnetDevice, true);
                            treeNode.Nodes.Add(refDeviceTreeNode);
                        }

                        RefBACnetDevice refBACnetDeviceObject = null;

                        // Groups by device number. If root devices 100 and 200 both bind device
                        // 300, the first creates the entry with its child node and the second
                        // appends its own child node, leaving one entry with two nodes and so one
                        // later read.
                        if (refBACnetDeviceDictionary.TryGetValue(refBACnetDevice.DeviceNumber, out refBACnetDeviceObject))
                        {
                            refBACnetDeviceObject.TreeNodeList.Add(refDeviceTreeNode);
                        }
                        else
                        {
                            refBACnetDeviceObject = new RefBACnetDevice(refBACnetDevice, refDeviceTreeNode);
                            refBACnetDeviceDictionary.Add(refBACnetDeviceObject.BACnetDevice.DeviceNumber, refBACnetDeviceObject);
                        }

                    }// foreach
                }
            }

            // Reads start only after the tree and the grouping dictionary are complete, because
            // completions walk the node lists and divide by the dictionary count.
            this.treeView.EndUpdate();

            // Start reading active COV subscriptions
            readActiveCOVSubscriptions();
        }

        /// <summary>
        /// Gives the node the device's tree text and tooltip and stores the device in Tag. The
        /// sorter reads that Tag back, and so does the completion handler through a reference
        /// node's Parent.
        /// </summary>
        private DeviceAddressBindingTreeNode createDeviceTreeNode(BACnetDevice bacnetDevice, bool isRefDevice)
        {
            DeviceAddressBindingTreeNode treeNode = new DeviceAddressBindingTreeNode(
                isRefDevice ? DeviceAddressBindingTreeNode.TreeNodeType.RefDevice : DeviceAddressBindingTreeNode.TreeNodeType.Device,
                bacnetDevice.TreeText,
                BACnetObjectType.OBJECT_DEVICE);

            treeNode.Tag = bacnetDevice;
            treeNode.ToolTipText = bacnetDevice.TreeToolTipText;

            return treeNode;
        }

        /// <summary>
        /// With no referenced devices no read would ever complete, so the progress bar is hidden at
        /// once. Otherwise a PropertiesReader is created and started for each entry.
        /// </summary>
        private void readActiveCOVSubscriptions()
        {
            if (this.refBACnetDeviceDictionary.Count == 0)
            {
                setFinished();
                return;
            }

            foreach (RefBACnetDevice refBACnetDevice in this.refBACnetDeviceDictionary.Values)
            {
                // Each reader uses the same completion handler. The RefBACnetDevice passed as the
                // last StartRead argument comes back as e.Tag, which tells the handler which
                // device answered.
                PropertiesReader reader = new PropertiesReader();
                reader.ReaderCompleted += reader_ReaderCompleted;

                BACnetPropertyID[] propertyIDs = { BACnetPropertyID.ACTIVE_COV_SUBSCRIPTIONS };

                // The read targets the referenced device's own Device object, built from its
                // device number and from the BACnetDevice that carries its address.
                LannonexObjectIdentifier deviceObjectIdentifier = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, refBACnetDevice.BACnetDevice.DeviceNumber);

                BACnetDeviceObject deviceObject = new BACnetDeviceObject(deviceObjectIdentifier, refBACnetDevice.BACnetDevice);

                reader.StartRead(deviceObject, propertyIDs, refBACnetDevice);
            }
        }

        /// <summary>
        /// Runs once for each finished read. Progress is advanced first whatever the outcome, so
        /// failed or empty reads still count toward completion. A value is used only when it is
        /// reported as an array of COV subscriptions. Each subscription is then tested against
        /// every tree node of the device and added below those whose parent device is its
        /// recipient.
        /// </summary>
        private void reader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
        {
            this.readCompletedCount++;

            // Integer percentage of reads done; with three referenced devices it runs 33, 66, 100.
            // The divisor is not zero here, since reads start only when the dictionary has
            // entries.
            int progressPercent = this.readCompletedCount * 100 / refBACnetDeviceDictionary.Count;
            setProgressBar(progressPercent);

            // An error or empty result adds no nodes, but the last callback must still hide the
            // progress bar, so the end check is repeated before returning.
            if (e.IsError || e.PropertyList == null || e.PropertyList.Count == 0)
            {
                if (readCompletedCount == refBACnetDeviceDictionary.Count)
                {
                    setFinished();
                }
                return;
            }

            RefBACnetDevice refBACnetDevice = (RefBACnetDevice)e.Tag;
            // Only the first returned property is used, as exactly one property ID was requested.
            LannonexType type = e.PropertyList[0].Value;

            if (type != null && type.IsArray && type.AppDataType == LannonexType.BACnetAppDataType.COVSubscription)
            {
                // Casting through object lets the compiler accept a runtime cast to the generic
                // array type. The checks above limit this to values reported as arrays of
                // COVSubscription.
                LannonexArray<LannonexCOVSubscription> array = (LannonexArray<LannonexCOVSubscription>)(object)type;

                foreach (LannonexCOVSubscription covSubscription in array.Items)
                {
                    // The same subscription is tested against each node that shows this referenced
                    // device, and only nodes under the subscribing root device receive it. For
                    // example, with devices 100 and 200 both binding 300, a subscription whose
                    // recipient is device 200 appears only under the 300 node beneath 200.
                    foreach (DeviceAddressBindingTreeNode abTreeNode in refBACnetDevice.TreeNodeList)
                    {
                        // A reference node's parent is always a root Device node whose Tag is its
                        // BACnetDevice.
                        BACnetDevice parent = (BACnetDevice)abTreeNode.Parent.Tag;

                        // A continue inside this switch continues the node loop and skips this
                        // node for this subscription; break goes on to create the subscription
                        // node.
                        switch (covSubscription.Recipient.Recipient.Tag)
                        {
                            case BACnetRecipientType.Device:
                                // A device recipient matches only when it names the Device object
                                // of the parent device.
                                if (!covSubscription.Recipient.Recipient.Device.Equals(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, parent.DeviceNumber)))
                                    continue;

                                break;

                            case BACnetRecipientType.Address:
                                // An address recipient matches when the MAC octets are equal and
                                // the network numbers agree, and network numbers are compared only
                                // when both are non-zero. So recipient network 5 with MAC 0A
                                // matches a parent on network 0 with MAC 0A, but not a parent on
                                // network 6 with the same MAC.
                                if ((parent.Address.NetworkNumber != 0 && covSubscription.Recipient.Recipient.Address.NetworkNumber != 0
                                    && covSubscription.Recipient.Recipient.Address.NetworkNumber != parent.Address.NetworkNumber)
                                    || !covSubscription.Recipient.Recipient.Address.MacAddress.OctetString.SequenceEqual(parent.Address.MacAddress.OctetString))
                                    continue;

                                break;

                            // Recipient kinds other than device and address are not listed under
                            // any node.
                            default:
                                continue;
                        }

                        DeviceAddressBindingTreeNode covSubscritionTreeNode = null;

                        // The monitored reference is qualified with the referenced device's number
                        // so the project-wide lookup searches that device for the monitored
                        // object.
                        LannonexDevObjPropReference devObjPropRef = new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, refBACnetDevice.BACnetDevice.DeviceNumber),
                            covSubscription.MonitoredPropRef.ObjectID,
                            covSubscription.MonitoredPropRef.PropertyID);

                        // When the object is found, its name and description are appended in
                        // brackets to the reference text; otherwise the bare reference text is
                        // shown. In both cases the icon follows the monitored object's type.
                        BACnetObject objMonitored = MainForm.Current.FindBACnetObject(devObjPropRef);

                        if (objMonitored != null)
                        {
                            covSubscritionTreeNode = new DeviceAddressBindingTreeNode(DeviceAddressBindingTreeNode.TreeNodeType.CovProperty,
                                string.Format("{0} [{1}] [{2}]", ((LannonexType)covSubscription.MonitoredPropRef).FormatDisplayString(), objMonitored.ObjName, objMonitored.Descr),
                                covSubscription.MonitoredPropRef.ObjectID.Type);
                        }
                        else
                        {
                            covSubscritionTreeNode = new DeviceAddressBindingTreeNode(DeviceAddressBindingTreeNode.TreeNodeType.CovProperty,
                                ((LannonexType)covSubscription.MonitoredPropRef).FormatDisplayString(),
                                covSubscription.MonitoredPropRef.ObjectID.Type);
                        }

                        // The sorter casts the Tag of CovProperty nodes to LannonexObjPropReference, so
                        // this Tag must stay that type.
                        covSubscritionTreeNode.Tag = covSubscription.MonitoredPropRef;
                        abTreeNode.Nodes.Add(covSubscritionTreeNode);
                    }

                }// for

            }// if

            // This check runs after the nodes are added, so the bar is hidden only once the last
            // device's subscriptions are in the tree.
            if (this.readCompletedCount == this.refBACnetDeviceDictionary.Count)
            {
                setFinished();
            }
        }

        /// <summary>
        /// Renders the current tree to a PDF in the temp folder and shows it in a ReportForm. Reads
        /// still running do not hold it back; subscription nodes not yet added are simply absent
        /// from the report.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            ReportBuilder.Layout layout = new ReportBuilder.Layout();
            layout.FontSize = 9;
            layout.Head_1 = Properties.Resources.IDS_APP_TITLE;
            layout.Head_2 = Properties.Resources.IDS_DEVICE_ADDRESS_BINDING;
            layout.Head_3 = "";
            layout.Foot_1_1 = Properties.Resources.IDS_PROJECT + ": ";
            layout.Foot_1_2 = !string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.ProjectDescr) ? MainForm.Current.PrjSettings.ProjectDescr : MainForm.Current.PrjInfo.Project;
            layout.Foot_2_1 = Properties.Resources.IDS_USERNAME + ": ";
            layout.Foot_2_2 = MainForm.Current.AppSettings.UserName;
            layout.Foot_3_1 = "";
            layout.Foot_3_2 = "";
            // The report takes each row's depth from column 0 and the node text from column 2.
            // Column 1 holds the image index into imageListTree, which is passed to Render along
            // with the table.
            layout.LevelColumnIndex = 0;
            layout.TreeNodeTextColumnIndex = 2;
            layout.Landscape = false;
            layout.Indent = 5;
            // One back color and one fore color for each tree depth from 0 to 2, matching the
            // three Level values written below.
            layout.LevelBackColors = new Color[3];
            layout.LevelBackColors[0] = Color.LightGreen;
            layout.LevelBackColors[1] = Color.LightGray;
            layout.LevelBackColors[2] = Color.White;
            layout.LevelForeColors = new Color[3];
            layout.LevelForeColors[0] = Color.Black;
            layout.LevelForeColors[1] = Color.Black;
            layout.LevelForeColors[2] = Color.Black;
            // Widths 0, 7 and 93 for the level, icon and text columns, so the level column takes
            // no width.
            layout.Columns = new ReportBuilder.Column[3];
            layout.Columns[0] = new ReportBuilder.Column(ReportBuilder.Orientation.Portrait, 0, ReportBuilder.Alignment.Middle, true, ReportBuilder.ColumnType.Integer);
            layout.Columns[1] = new ReportBuilder.Column(ReportBuilder.Orientation.Portrait, 7, ReportBuilder.Alignment.Middle, true, ReportBuilder.ColumnType.Integer);
            layout.Columns[2] = new ReportBuilder.Column(ReportBuilder.Orientation.Portrait, 93, ReportBuilder.Alignment.Left, true, ReportBuilder.ColumnType.String);

            //-------------------------------------------------------------------------
            //      Erstellen der DataTable
            //-------------------------------------------------------------------------

            DataTable table = new DataTable(this.Text);
            DataColumn tableColumn;

            // level
            tableColumn = new DataColumn();
            tableColumn.DataType = System.Type.GetType("System.Int32");
            tableColumn.ColumnName = "Level";
            tableColumn.Caption = Properties.Resources.IDS_DEVICE_ADDRESS_BINDING_LEVEL;
            table.Columns.Add(tableColumn);

            // image index
            tableColumn = new DataColumn();
            tableColumn.DataType = System.Type.GetType("System.Int32");
            tableColumn.ColumnName = "Icon";
            tableColumn.Caption = "";
            table.Columns.Add(tableColumn);

            // text
            tableColumn = new DataColumn();
            tableColumn.DataType = System.Type.GetType("System.String");
            tableColumn.ColumnName = "Text";
            tableColumn.Caption = Properties.Resources.IDS_DEVICE_ADDRESS_BINDING_OBJECTS;
            table.Columns.Add(tableColumn);

            //-------------------------------------------------------------------------
            //      Zeilen in die DataTable eintragen
            //-------------------------------------------------------------------------
            DataRow tableRow;
            // Writes the tree depth first: each Device row is followed by its reference rows, and
            // each reference row by its subscription rows, with Level 0, 1 or 2. Only three levels
            // are walked because the tree is never deeper.
            foreach (DeviceAddressBindingTreeNode deviceNode in this.treeView.Nodes)
            {
                // Device
                tableRow = table.NewRow();
                tableRow["Level"] = 0;
                tableRow["Icon"] = deviceNode.ImageIndex;
                tableRow["Text"] = deviceNode.Text;
                table.Rows.Add(tableRow);

                foreach (DeviceAddressBindingTreeNode refDeviceNode in deviceNode.Nodes)
                {
                    // Reference Device
                    tableRow = table.NewRow();
                    tableRow["Level"] = 1;
                    tableRow["Icon"] = refDeviceNode.ImageIndex;
                    tableRow["Text"] = refDeviceNode.Text;
                    table.Rows.Add(tableRow);

                    foreach (DeviceAddressBindingTreeNode covPropertyNode in refDeviceNode.Nodes)
                    {
                        // COV Property
                        tableRow = table.NewRow();
                        tableRow["Level"] = 2;
                        tableRow["Icon"] = covPropertyNode.ImageIndex;
                        tableRow["Text"] = covPropertyNode.Text;
                        table.Rows.Add(tableRow);

                    }//for
                }//for
            }//for

            // Rendering and preview failures are caught and shown with the full exception text
            // instead of ending the program. The file name is the temp path, the app title, an
            // underscore and the table name, which is the form's caption.
            try
            {
                //-------------------------------------------------------------------------
                //      Path zusaammensetzen
                //-------------------------------------------------------------------------
                string reportPath = string.Format("{0}{1}_{2}.pdf", Path.GetTempPath(), Properties.Resources.IDS_APP_TITLE, table.TableName);

                //-------------------------------------------------------------------------
                //      Report erstellen
                //-------------------------------------------------------------------------
                new ReportBuilder().Render(layout, this.imageListTree, table, reportPath);

                //-------------------------------------------------------------------------
                //      Preview anzeigen
                //-------------------------------------------------------------------------
                ReportForm reportform = new ReportForm(reportPath);
                reportform.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString(), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Flattens the tree into one CSV row for each path from a root to a leaf. Each row holds a
        /// running number and the texts of the device, the reference and the subscription, and the
        /// table goes to the main form's CSV exporter.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            //-------------------------------------------------------------------------
            //      Layout einstellen
            //-------------------------------------------------------------------------
            ReportBuilder.Layout layout = MainForm.Current.ReportLayout;

            layout.Head_2 = Properties.Resources.IDS_DEVICE_ADDRESS_BINDING;
            layout.Head_3 = "";

            // Four left-aligned string columns of zero width, one for each exported field.
            layout.Columns = new ReportBuilder.Column[4];
            for (int i = 0; i < 4; i++)
                layout.Columns[i] = new ReportBuilder.Column(ReportBuilder.Orientation.Portrait, 0, ReportBuilder.Alignment.Left, false, ReportBuilder.ColumnType.String);

            //-------------------------------------------------------------------------
            //      Erstellen und fuellen der DataTable
            //-------------------------------------------------------------------------
            DataTable table = new DataTable("DeviceAddressBinding");

            // The column names come from a comma-separated resource, which must hold at least four
            // entries. With fewer, columns[i] throws IndexOutOfRangeException; entries past the
            // fourth are ignored.
            string[] columns = Properties.Resources.IDS_DEVICE_ADDRESS_BINDING_EXPORT_COLS.Split(',');

            for (int i = 0; i < 4; i++)
            {
                //-------------------------------------------------------------------------
                //      Spalten setzen
                //-------------------------------------------------------------------------
                DataColumn tableColumn = new DataColumn();

                tableColumn.DataType = System.Type.GetType("System.String");
                tableColumn.ColumnName = columns[i];
                tableColumn.Caption = columns[i];

                table.Columns.Add(tableColumn);
            }

            // Numbering starts at 1 because of the pre-increment and runs across all rows. Take
            // device A with reference B holding two subscriptions and reference C holding none,
            // and device D with no references. The rows are 1 A B s1, 2 A B s2, 3 A C -/-, and 4 D
            // -/- -/-.
            int nr = 0;
            // A device with no references still gets one row, with "-/-" in the reference and
            // subscription fields.
            foreach (DeviceAddressBindingTreeNode deviceNode in this.treeView.Nodes)
            {
                // Device
                if (deviceNode.Nodes.Count == 0)
                {
                    DataRow tableRow = table.NewRow();
                    tableRow[0] = (++nr).ToString();
                    tableRow[1] = deviceNode.Text;
                    tableRow[2] = "-/-";
                    tableRow[3] = "-/-";
                    table.Rows.Add(tableRow);
                }
                else
                {
                    // A reference without subscriptions gets one row with "-/-" in the
                    // subscription field, so it is still listed.
                    foreach (DeviceAddressBindingTreeNode refDeviceNode in deviceNode.Nodes)
                    {
                        // Reference Device
                        if (refDeviceNode.Nodes.Count == 0)
                        {
                            DataRow tableRow = table.NewRow();
                            tableRow[0] = (++nr).ToString();
                            tableRow[1] = deviceNode.Text;
                            tableRow[2] = refDeviceNode.Text;
                            tableRow[3] = "-/-";
                            table.Rows.Add(tableRow);
                        }
                        else
                        {
                            foreach (DeviceAddressBindingTreeNode covPropertyNode in refDeviceNode.Nodes)
                            {
                                DataRow tableRow = table.NewRow();
                                tableRow[0] = (++nr).ToString();
                                tableRow[1] = deviceNode.Text;
                                tableRow[2] = refDeviceNode.Text;
                                tableRow[3] = covPropertyNode.Text;
                                table.Rows.Add(tableRow);
                            }
                        }
                    }
                }
            }

            MainForm.Current.ExportReportCSV(table, this, null, null, true, null);
        }

        /// <summary>
        /// Stores the current bounds as a string in the project settings each time the form closes;
        /// the Load handler applies them the next time the form opens.
        /// </summary>
        private void DeviceAddressBindingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.Current.PrjSettings.DeviceAddressBindingsFrame = FormBounds.GetBounds(this);
        }

        /// <summary>
        /// ProgressBar.Value throws unless the value lies between Minimum and Maximum, which
        /// default to 0 and 100. Callers pass 0 from initControls and percentages up to 100 from
        /// the completion handler.
        /// </summary>
        private void setProgressBar(int percent)
        {
            this.progressBar.Value = percent;
        }

        /// <summary>
        /// Hiding the bar is the only sign that all reads have reported; nothing else on the form
        /// changes.
        /// </summary>
        private void setFinished()
        {
            this.progressBar.Visible = false;
        }
    }
}
