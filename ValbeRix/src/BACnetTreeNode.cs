/*
 * Builds the fixed folder hierarchy for the BACnet part of the navigation tree. Constructing
 * BACnetTreeNode creates an Overview branch and a Devices branch, and each of those creates its
 * own leaf folders, so one constructor call yields the whole subtree already attached. Every node
 * passes its TreeNodeType, localized caption and folder icon to BaseTreeNode, so code reacting to
 * a selection can tell the folders apart by NodeType. Each parent keeps its children in fields and
 * exposes them through read-only properties, so callers can reach a branch directly instead of
 * walking Nodes by position. OverviewTreeNode takes a flag that drops two of its folders, which
 * lets the same class serve both the live tree and the history tree.
 */
using System;

namespace ValbeRix {

    // BACnet Tree Node

    public class BACnetTreeNode : BaseTreeNode {

        // Member variables ----------------------------------------------------

        // OverviewTreeNode
        OverviewTreeNode overviewTreeNode;

        // DevicesTreeNode
        DevicesTreeNode devicesTreeNode;

        // Constructor ---------------------------------------------------------

        public BACnetTreeNode () : base (TreeNodeType.BACnet, Properties.Resources.IDS_BACNET, TreeNodeImageIndex.Network_Blue) {
            // Sets the caption to the resource text followed by "[-/-]", the placeholder kept
            // until a real timestamp is passed to UpdateText; this runs before any children exist
            // and does not depend on them.
            UpdateText (null);

            // Overview
            overviewTreeNode = new OverviewTreeNode (false);
            // Passing false gives the live overview all seven of its folders, including the device
            // object types and address folders that the history tree leaves out.
            this.Nodes.Add (overviewTreeNode);

            // Devices
            devicesTreeNode = new DevicesTreeNode ();
            // Added after the overview, so Nodes[0] is the overview branch and Nodes[1] the
            // devices branch; the devices branch takes no flag and always builds all six of its
            // folders itself.
            this.Nodes.Add (devicesTreeNode);

            // Expand
            Expand ();
        }

        // Public properties ---------------------------------------------------

        // OverviewTreeNode
        public OverviewTreeNode OverviewTreeNode { get { return overviewTreeNode; } }

        // DevicesTreeNode
        public DevicesTreeNode DevicesTreeNode { get { return devicesTreeNode; } }

        /// <summary>
        /// Rebuilds the caption from scratch on each call, so it can be called repeatedly without
        /// text piling up; a null argument resets it to the "&lt;caption&gt; [-/-]" form.
        /// </summary>
        public void UpdateText (DateTime? dateTime) {
            string txt = "-/-";
            // A nullable DateTime is used because DateTime itself cannot be null, so HasValue is
            // what separates "no timestamp yet" from a real time.
            if (dateTime.HasValue) {
                // The short date and short time patterns follow the current culture, so the same
                // moment renders differently under other regional settings.
                string date = dateTime.Value.ToShortDateString ();
                string time = dateTime.Value.ToShortTimeString ();
                // Date and time are joined by a single space, giving "<caption> [<date> <time>]"
                // once the outer format below wraps it.
                txt = string.Format ("{0} {1}", date, time);
            }
            // The caption is taken from the resource again rather than from the current Text, so
            // the bracketed part is replaced on every call instead of being appended to the
            // previous one.
            this.Text = string.Format ("{0} [{1}]", Properties.Resources.IDS_BACNET, txt);
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Overview

    public class OverviewTreeNode : BaseTreeNode {

        // Member variables ----------------------------------------------------

        // Overview General
        OverviewGeneralTreeNode overviewGeneralTreeNode;

        // Overview ObjTypes
        OverviewObjTypesTreeNode overviewObjTypesTreeNode;

        // Overview Devices ObjTypes
        OverviewDevicesObjTypesTreeNode overviewDevicesObjTypesTreeNode;

        // Overview Devices
        OverviewDevicesTreeNode overviewDevicesTreeNode;

        // Overview Vendors
        OverviewVendorsTreeNode overviewVendorsTreeNode;

        // Overview Addr
        OverviewAddrTreeNode overviewAddrTreeNode;

        // Overview SwGwNc
        OverviewSwGwNcTreeNode overviewSwGwNcTreeNode;

        // Constructor ---------------------------------------------------------

        public OverviewTreeNode (bool hist) : base (TreeNodeType.Overview, Properties.Resources.IDS_OVERVIEW, TreeNodeImageIndex.FolderABlue) {

            // OverviewGeneral
            overviewGeneralTreeNode = new OverviewGeneralTreeNode ();
            // The order of the Add calls fixes the order of the folders in the tree; General is
            // always the first child.
            this.Nodes.Add (overviewGeneralTreeNode);

            // OverviewObjTypes
            overviewObjTypesTreeNode = new OverviewObjTypesTreeNode ();
            Nodes.Add (overviewObjTypesTreeNode);

            // OverviewDevicesObjTypes
            if (!hist) {
                // Skipped when hist is true: the field then stays null and the
                // OverviewDevicesObjTypesTreeNode property returns null, so callers must check it
                // before use.
                overviewDevicesObjTypesTreeNode = new OverviewDevicesObjTypesTreeNode ();
                this.Nodes.Add (overviewDevicesObjTypesTreeNode);
            }

            // OverviewDevices
            overviewDevicesTreeNode = new OverviewDevicesTreeNode ();
            Nodes.Add (overviewDevicesTreeNode);

            // OverviewVendors
            overviewVendorsTreeNode = new OverviewVendorsTreeNode ();
            Nodes.Add (overviewVendorsTreeNode);

            // OverviewAddr
            if (!hist) {
                // Also skipped when hist is true. With hist false the children are General,
                // ObjTypes, DevicesObjTypes, Devices, Vendors, Addr and SwGwNc at indexes 0 to 6;
                // with hist true they are General, ObjTypes, Devices, Vendors and SwGwNc at 0 to
                // 4. Any code that reaches a folder through Nodes by position must therefore
                // account for both layouts, and OverviewAddrTreeNode returns null in the history
                // case.
                overviewAddrTreeNode = new OverviewAddrTreeNode ();
                this.Nodes.Add(overviewAddrTreeNode);
            }

            // OverviewSwGwNc
            overviewSwGwNcTreeNode = new OverviewSwGwNcTreeNode ();
            // SwGwNc is added in both cases and is always the last child, at index 6 in the live
            // tree and 4 in the history tree.
            this.Nodes.Add(overviewSwGwNcTreeNode);

            // Expand
            this.Expand ();
        }

        // Public properties ---------------------------------------------------

        // OverviewGeneralTreeNode
        public OverviewGeneralTreeNode OverviewGeneralTreeNode { get { return overviewGeneralTreeNode; } }

        // OverviewObjTypesTreeNode
        public OverviewObjTypesTreeNode OverviewObjTypesTreeNode { get { return overviewObjTypesTreeNode; } }

        // OverviewDevicesObjTypesTreeNode
        public OverviewDevicesObjTypesTreeNode OverviewDevicesObjTypesTreeNode { get { return overviewDevicesObjTypesTreeNode; } }

        // OverviewDevicesTreeNode
        public OverviewDevicesTreeNode OverviewDevicesTreeNode { get { return overviewDevicesTreeNode; } }

        // OverviewVendorsTreeNode
        public OverviewVendorsTreeNode OverviewVendorsTreeNode { get { return overviewVendorsTreeNode; } }

        // OverviewAddrTreeNode
        public OverviewAddrTreeNode OverviewAddrTreeNode { get { return overviewAddrTreeNode; } }

        // OverviewSwGwNcTreeNode
        public OverviewSwGwNcTreeNode OverviewSwGwNcTreeNode { get { return overviewSwGwNcTreeNode; } }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Overview General

    public class OverviewGeneralTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public OverviewGeneralTreeNode () : base (TreeNodeType.OverviewGeneral, Properties.Resources.IDS_OVERVIEW_GENERAL, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Overview ObjTypes

    public class OverviewObjTypesTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public OverviewObjTypesTreeNode () : base (TreeNodeType.OverviewObjTypes, Properties.Resources.IDS_OVERVIEW_OBJTYPES, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Overview Devices ObjTypes

    public class OverviewDevicesObjTypesTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public OverviewDevicesObjTypesTreeNode () : base (TreeNodeType.OverviewDevicesObjTypes, Properties.Resources.IDS_OVERVIEW_DEVICES_OBJTYPES, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Overview Devices

    public class OverviewDevicesTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public OverviewDevicesTreeNode () : base (TreeNodeType.OverviewDevices, Properties.Resources.IDS_OVERVIEW_DEVICES, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Overview Vendors

    public class OverviewVendorsTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public OverviewVendorsTreeNode () : base (TreeNodeType.OverviewVendors, Properties.Resources.IDS_OVERVIEW_VENDORS, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Overview Address

    public class OverviewAddrTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public OverviewAddrTreeNode () : base (TreeNodeType.OverviewAddr, Properties.Resources.IDS_OVERVIEW_ADDR, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Overview SwGwNcTreeNode

    public class OverviewSwGwNcTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public OverviewSwGwNcTreeNode () : base (TreeNodeType.OverviewSwGwNc, Properties.Resources.IDS_OVERVIEW_SWGWNC, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Devices

    public class DevicesTreeNode : BaseTreeNode {

        // Member variables -----------------------------------------------------

        // Devices Version
        DevicesVersionTreeNode devicesVersionTreeNode;

        // Devices Protocol
        DevicesProtocolTreeNode devicesProtocolTreeNode;

        // Devices Services
        DevicesServicesTreeNode devicesServicesTreeNode;

        // Devices ObjTypes
        DevicesObjTypesTreeNode devicesObjTypesTreeNode;

        // Devices DateTime
        DevicesDateTimeTreeNode devicesDateTimeTreeNode;

        // Device BackupRestore
        DevicesBackupRestoreTreeNode devicesBackupRestoreTreeNode;

        // Constructor ----------------------------------------------------------

        public DevicesTreeNode () : base (TreeNodeType.Devices, Properties.Resources.IDS_DEVICES, TreeNodeImageIndex.FolderABlue) {

            // DevicesVersion
            devicesVersionTreeNode = new DevicesVersionTreeNode ();
            // Unlike the overview branch, this branch has no variant: the six folders below are
            // always created, in this order, so the devices layout is the same in the live and
            // history trees.
            this.Nodes.Add (devicesVersionTreeNode);

            // DevicesProtocol
            devicesProtocolTreeNode = new DevicesProtocolTreeNode ();
            Nodes.Add (devicesProtocolTreeNode);

            // DevicesServices
            devicesServicesTreeNode = new DevicesServicesTreeNode ();
            Nodes.Add (devicesServicesTreeNode);

            // DevicesObjTypes
            devicesObjTypesTreeNode = new DevicesObjTypesTreeNode ();
            Nodes.Add (devicesObjTypesTreeNode);

            // DevicesDateTime
            devicesDateTimeTreeNode = new DevicesDateTimeTreeNode ();
            Nodes.Add (devicesDateTimeTreeNode);

            // DevicesBackupRestore
            devicesBackupRestoreTreeNode = new DevicesBackupRestoreTreeNode ();
            // Backup/restore is added last, so it is always Nodes[5] of the devices branch.
            Nodes.Add (devicesBackupRestoreTreeNode);

            // Expand
            Expand ();
        }

        // Public properties ---------------------------------------------------

        // DevicesVersionTreeNode
        public DevicesVersionTreeNode DevicesVersionTreeNode { get { return devicesVersionTreeNode; } }

        // DevicesProtocolTreeNode
        public DevicesProtocolTreeNode DevicesProtocolTreeNode { get { return devicesProtocolTreeNode; } }

        // DevicesServicesTreeNode
        public DevicesServicesTreeNode DevicesServicesTreeNode { get { return devicesServicesTreeNode; } }

        // DevicesObjTypesTreeNode
        public DevicesObjTypesTreeNode DevicesObjTypesTreeNode { get { return devicesObjTypesTreeNode; } }

        // DevicesDateTimeTreeNode
        public DevicesDateTimeTreeNode DevicesDateTimeTreeNode { get { return devicesDateTimeTreeNode; } }

        // DevicesBackupRestoreTreeNode
        public DevicesBackupRestoreTreeNode DevicesBackupRestoreTreeNode { get { return devicesBackupRestoreTreeNode; } }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Devices Version

    public class DevicesVersionTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public DevicesVersionTreeNode () : base (TreeNodeType.DevicesVersion, Properties.Resources.IDS_DEVICES_VERSION, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Devices Protocol

    public class DevicesProtocolTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public DevicesProtocolTreeNode () : base (TreeNodeType.DevicesProtocol, Properties.Resources.IDS_DEVICES_PROTOCOL, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Devices Services

    public class DevicesServicesTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public DevicesServicesTreeNode () : base (TreeNodeType.DevicesServices, Properties.Resources.IDS_DEVICES_SERVICES, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Devices ObjTypes

    public class DevicesObjTypesTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public DevicesObjTypesTreeNode () : base (TreeNodeType.DevicesObjTypes, Properties.Resources.IDS_DEVICES_OBJTYPES, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Devices DateTime

    public class DevicesDateTimeTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public DevicesDateTimeTreeNode () : base (TreeNodeType.DevicesDateTime, Properties.Resources.IDS_DEVICES_DATETIME, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////

    // Devices BackupRestore

    public class DevicesBackupRestoreTreeNode : BaseTreeNode {

        // Constructor ---------------------------------------------------------

        public DevicesBackupRestoreTreeNode () : base (TreeNodeType.DevicesBackupRestore, Properties.Resources.IDS_DEVICES_BACKUPRESTORE, TreeNodeImageIndex.FolderABlue) {
        }
    }
    ///////////////////////////////////////////////////////////////////////////
}
