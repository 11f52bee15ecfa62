/*
 * Defines the common base for every node of the navigation tree, plus an event-argument type for
 * time changes. BaseTreeNode stores a TreeNodeType fixed at construction, so one handler can
 * branch on NodeType for any node, and turns a named image slot into the ImageIndex used with the
 * TreeView's ImageList. Subclasses choose one of four protected constructors depending on whether
 * they supply a caption, an icon or both. GetTreeNodeImageIndex lets a subclass pick the icon for
 * a BACnet object type. TimeChangedEventArgs simply bundles a LannonexTime value with a
 * caller-supplied tag for whoever raises or handles the event.
 */
using System;
using System.Windows.Forms;

using Lannonex.Data;
using BACnet.Access;
using BACnet.Types;

namespace ValbeRix {
    // Time changed event args

    public class TimeChangedEventArgs : EventArgs {

        // Natvie time
        private LannonexTime lannonexTime;

        // Custom-defined Tag
        private object tag;

        // Constructor ---------------------------------------------------------

        public TimeChangedEventArgs (LannonexTime lannonexTime, object tag) {
            // Both values are stored exactly as given, with no null check; Tag hands the object
            // back unchanged, so its meaning is whatever the creator of the args and its handlers
            // agree on.
            this.lannonexTime = lannonexTime;
            this.tag = tag;
        }

        // Public  methods -----------------------------------------------------

        public LannonexTime LannonexTime { get { return lannonexTime; } }
        public object  Tag     { get { return tag; } }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Base class for all BACnet Tree Nodes

    public class BaseTreeNode : TreeNode {

        // Enums ---------------------------------------------------------------

        public enum TreeNodeType {

            // Overview/Device/History Control
            BACnet,

            // Overview
            Overview,
            /// <summary>
            /// Each Overview* member belongs to exactly one of the seven overview folder classes,
            /// which pass it to the base constructor, so NodeType identifies the folder without a
            /// type check.
            /// </summary>
            OverviewGeneral,
            OverviewObjTypes,
            OverviewDevicesObjTypes,
            OverviewDevices,
            OverviewVendors,
            OverviewAddr,
            OverviewSwGwNc,

            // Devices
            Devices,
            /// <summary>
            /// Likewise, each Devices* member belongs to one of the six device folder classes, in
            /// the same order in which DevicesTreeNode adds them.
            /// </summary>
            DevicesVersion,
            DevicesProtocol,
            DevicesServices,
            DevicesObjTypes,
            DevicesDateTime,
            DevicesBackupRestore,

            // History
            History,

            // Scan
            Scan,

            // Device/ObjType/Object
            BACnetDevice,
            BACnetObjectType,
            BACnetObject
        }

        // Indexes to the images of the ImageList
        protected enum TreeNodeImageIndex {
            /// <summary>
            /// Only the first value is explicit; the rest count up from it, so Network_Blue is 1,
            /// Database_Blue 2, Network_Green 3, Device_Green 4 and ObjType_Accumulator 5. The
            /// constructors cast these straight to int for ImageIndex, so inserting or reordering a
            /// member shifts every later index, and with it every later icon, unless the images in
            /// the ImageList are reordered to match.
            /// </summary>
            FolderABlue = 0,
            Network_Blue,
            Database_Blue,
            Network_Green,
            Device_Green,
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

        // Member variables ----------------------------------------------------

        // BACnetNodeType
        protected TreeNodeType nodeType;

        // Constructor ---------------------------------------------------------

        protected BaseTreeNode (TreeNodeType nodeType) {
            // Sets only the node kind; Text stays empty and the image indexes are left untouched.
            this.nodeType = nodeType;
        }
        // ---------------------------------------------------------------------

        protected BaseTreeNode (TreeNodeType nodeType, string text) {
            // Sets the caption but not the image indexes.
            this.nodeType = nodeType;
            this.Text = text;
        }
        // ---------------------------------------------------------------------

        protected BaseTreeNode (TreeNodeType nodeType, TreeNodeImageIndex imageIndex) {
            // SelectedImageIndex gets the same value as ImageIndex, so the node keeps the same
            // icon whether or not it is selected.
            this.nodeType = nodeType;
            this.ImageIndex = (int) imageIndex;
            this.SelectedImageIndex = (int) imageIndex;
        }
        // ---------------------------------------------------------------------

        protected BaseTreeNode (TreeNodeType nodeType, string text, TreeNodeImageIndex imageIndex) {
            // Every concrete node class defined alongside these types uses this overload, which
            // combines the caption of the second constructor with the icon setting of the third.
            this.nodeType = nodeType;
            this.Text = text;
            this.ImageIndex = (int) imageIndex;
            this.SelectedImageIndex = (int) imageIndex;
        }

        // Public properties ---------------------------------------------------

        // NodeType
        public TreeNodeType NodeType { get { return nodeType; } }

        // Helper functions ----------------------------------------------------

        // TreeNodeImageIndex
        protected static TreeNodeImageIndex GetTreeNodeImageIndex (BACnetObjectType objType) {
            // Maps each listed BACnet object type to its icon slot. OBJECT_DEVICE is the one case
            // that maps outside the ObjType_* range, to Device_Green, the same slot used for
            // device icons elsewhere in the enum.
            switch (objType) {
                case BACnetObjectType.OBJECT_ACCUMULATOR        : return TreeNodeImageIndex.ObjType_Accumulator;
                case BACnetObjectType.OBJECT_ANALOG_INPUT       : return TreeNodeImageIndex.ObjType_Analog_Input;
                case BACnetObjectType.OBJECT_ANALOG_OUTPUT      : return TreeNodeImageIndex.ObjType_Analog_Output;
                case BACnetObjectType.OBJECT_ANALOG_VALUE       : return TreeNodeImageIndex.ObjType_Analog_Value;
                case BACnetObjectType.OBJECT_AVERAGING          : return TreeNodeImageIndex.ObjType_Averaging;
                case BACnetObjectType.OBJECT_BINARY_INPUT       : return TreeNodeImageIndex.ObjType_Binary_Input;
                case BACnetObjectType.OBJECT_BINARY_OUTPUT      : return TreeNodeImageIndex.ObjType_Binary_Ouptut;
                case BACnetObjectType.OBJECT_BINARY_VALUE       : return TreeNodeImageIndex.ObjType_Binary_Value;
                case BACnetObjectType.OBJECT_CALENDAR           : return TreeNodeImageIndex.ObjType_Calendar;
                case BACnetObjectType.OBJECT_COMMAND            : return TreeNodeImageIndex.ObjType_Command;
                case BACnetObjectType.OBJECT_DEVICE             : return TreeNodeImageIndex.Device_Green;
                case BACnetObjectType.OBJECT_EVENT_ENROLLMENT   : return TreeNodeImageIndex.ObjType_Event_Enrollment;
                case BACnetObjectType.OBJECT_FILE               : return TreeNodeImageIndex.ObjType_File;
                case BACnetObjectType.OBJECT_GROUP              : return TreeNodeImageIndex.ObjType_Group;
                case BACnetObjectType.OBJECT_LOOP               : return TreeNodeImageIndex.ObjType_Loop;
                case BACnetObjectType.OBJECT_MULTI_STATE_INPUT  : return TreeNodeImageIndex.ObjType_Multistate_Input;
                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT : return TreeNodeImageIndex.ObjType_Multistate_Output;
                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE  : return TreeNodeImageIndex.ObjType_Multistate_Value;
                case BACnetObjectType.OBJECT_NOTIFICATION_CLASS : return TreeNodeImageIndex.ObjType_Notification_Class;
                case BACnetObjectType.OBJECT_PROGRAM            : return TreeNodeImageIndex.ObjType_Program;
                case BACnetObjectType.OBJECT_PULSE_CONVERTER    : return TreeNodeImageIndex.ObjType_Pulse_Converter;
                case BACnetObjectType.OBJECT_SCHEDULE           : return TreeNodeImageIndex.ObjType_Schedule;
                case BACnetObjectType.OBJECT_TRENDLOG           : return TreeNodeImageIndex.ObjType_Trendlog;
                case BACnetObjectType.OBJECT_STRUCTURED_VIEW    : return TreeNodeImageIndex.ObjType_StructuredView;
                case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE : return TreeNodeImageIndex.ObjType_LargeAnalogValue;
                case BACnetObjectType.OBJECT_INTEGER_VALUE      : return TreeNodeImageIndex.ObjType_IntegerValue;
                case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE  : return TreeNodeImageIndex.ObjType_PositiveIntegerValue;
                case BACnetObjectType.OBJECT_BITSTRING_VALUE    : return TreeNodeImageIndex.ObjType_BitStringValue;
                case BACnetObjectType.OBJECT_OCTETSTRING_VALUE  : return TreeNodeImageIndex.ObjType_OctetStringValue;
                case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE : return TreeNodeImageIndex.ObjType_CharacterStringValue;
                case BACnetObjectType.OBJECT_TIME_VALUE         : return TreeNodeImageIndex.ObjType_TimeValue;
                case BACnetObjectType.OBJECT_DATE_VALUE         : return TreeNodeImageIndex.ObjType_DateValue;
                case BACnetObjectType.OBJECT_DATETIME_VALUE     : return TreeNodeImageIndex.ObjType_DateTimeValue;
                case BACnetObjectType.OBJECT_EVENT_LOG           : return TreeNodeImageIndex.ObjType_Eventlog;
                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE : return TreeNodeImageIndex.ObjType_TrendlogMultiple;
                case BACnetObjectType.OBJECT_LIGHTING_OUTPUT    : return TreeNodeImageIndex.ObjType_LightingOutput;
                case BACnetObjectType.OBJECT_GLOBAL_GROUP       : return TreeNodeImageIndex.ObjType_GlobalGroup;
                case BACnetObjectType.OBJECT_NETWORK_PORT       : return TreeNodeImageIndex.ObjType_NetworkPort;
            }
            // Any value without a case falls through to the plain folder icon instead of throwing;
            // for example, OBJECT_ANALOG_INPUT yields ObjType_Analog_Input, which is ImageIndex 6,
            // while an unmapped value yields FolderABlue, which is 0.
            return TreeNodeImageIndex.FolderABlue;
        }
    }
}
