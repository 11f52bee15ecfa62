/*
 * Shows a live watchlist for the objects of a structured view: the view's tree on one side and, on
 * the other, a read-only grid with one row per watched object under the selected tree node. The
 * constructor turns the given device/object/property references into WatchlistObjectRef entries
 * keyed by device and object, opens a client customer on the BACnet session and registers data
 * points for every entry once, independent of the selection. Selecting a node rebuilds the grid
 * from those entries. Session callbacks are moved to the UI thread, matched to grid rows by device
 * and object, and cached on the entry before the Value and status cells are redrawn. Closing the
 * form unhooks the handlers, unregisters the shown rows' points and closes the customer handle, in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Advanced;
using Lannonex.Data;
using BACnet.Types;
using ALROREN.Database;
using ValbeRix.StructuredView;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    public partial class StructuredViewWatchlistForm : Form
    {
        /// <summary>
        /// Indexes into imageListGrid. They must follow the order in which initControls adds the
        /// status icons, 0 to 7. ImageIndexEmpty (-1) leaves a cell without an image.
        /// </summary>
        public const int ImageIndexEmpty = -1;
        public const int ImageIndexInAlActive = 0;
        public const int ImageIndexInAlActiveAcked = 1;
        public const int ImageIndexInAlInactiveNotAcked = 2;
        public const int ImageIndexFltActive = 3;
        public const int ImageIndexFltActiveAcked = 4;
        public const int ImageIndexFltInactiveNotAcked = 5;
        public const int ImageIndexOvr = 6;
        public const int ImageIndexOoS = 7;

        /// <summary>
        /// Each value is the position of the grid column created for it in initGrid, and it is used
        /// directly as the cell index in every row. This enum, the three arrays in initGrid and the
        /// comma-separated column texts in the resource must therefore stay in the same order.
        /// </summary>
        enum ColumnTypeGrid
        {
            ObjId = 0,
            ObjName = 1,
            Descr = 2,
            PropertyId = 3,
            Value = 4,
            Unit = 5,
            InAlarm = 6,
            Fault = 7,
            Overridden = 8,
            OutOfService = 9,
            DevInstNum = 10,
            DevObjName = 11,
            DevDescr = 12,
            Location = 13
        }

        /// <summary>
        /// Set once in FormClosing. ClientValue checks it both on the raising thread and again
        /// after the hop to the UI thread, so callbacks already queued when closing starts are
        /// dropped.
        /// </summary>
        bool isClosing;
        /// <summary>
        /// Handle from OpenClientCustomer that every register and unregister call passes.
        /// IntPtr.Zero means opening failed or the handle has already been closed.
        /// </summary>
        IntPtr customerHandle;

        /// <summary>
        /// Keyed by the string form of a LannonexDevObjReference built from the object ID plus the
        /// device ID when one is present. Tree node tags are looked up with the same kind of key in
        /// insertIntoGrid(TreeNode).
        /// </summary>
        Dictionary<string, WatchlistObjectRef> watchlistObjectRefDictionary;

        /// <summary>
        /// The keys of the incoming dictionary are not used. Each value is rekeyed by device and
        /// object only, and bacnetObject is only handed to the tree control.
        /// </summary>
        public StructuredViewWatchlistForm(Dictionary<string, LannonexDevObjPropReference> devObjPropRefDictionary, BACnetObject bacnetObject)
        {
            // Must run first, because the loop and initControls below use the designer-created
            // controls.
            InitializeComponent();

            isClosing = false;

            watchlistObjectRefDictionary = new Dictionary<string, WatchlistObjectRef>();
            // Only the first reference per device and object is kept. A second property of the
            // same object yields the same key and is skipped by the ContainsKey check, so each
            // object shows one property.
            foreach (LannonexDevObjPropReference devObjPropRef in devObjPropRefDictionary.Values)
            {
                // When FindBACnetObject yields null, the entry counts as unknown: its row is drawn
                // gray and its names, texts and units are requested from the device in
                // registerDataPoint.
                WatchlistObjectRef watchlistObjRef = new WatchlistObjectRef(MainForm.Current.FindBACnetObject(devObjPropRef), devObjPropRef);
                LannonexDevObjReference devObjRef = null;
                if (devObjPropRef.HasDeviceID)
                {
                    devObjRef = new LannonexDevObjReference(devObjPropRef.ObjectID, devObjPropRef.DeviceID);
                }
                else
                {
                    devObjRef = new LannonexDevObjReference(devObjPropRef.ObjectID);
                }
                if (!watchlistObjectRefDictionary.ContainsKey(devObjRef.ToString()))
                {
                    watchlistObjectRefDictionary.Add(devObjRef.ToString(), watchlistObjRef);
                }
            }

            // If no handle comes back, only a message is shown and ClientValue is not hooked, so
            // no live values ever reach the grid. initControls still runs, and the rows show only
            // their static columns.
            customerHandle = BACnetSession.AdvancedHandler.OpenClientCustomer(false);
            if (customerHandle == IntPtr.Zero)
            {
                MessageBox.Show(this, "invalid client-customer-handle", Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The event is reached through the type, so every open form receives every
                // callback. ClientValue filters by its own grid rows, and FormClosing must unhook
                // it.
                BACnetAdvancedHandler.ClientValue += ClientValue;
            }

            initControls(bacnetObject);
        }

        private void initControls(BACnetObject bacnetObject)
        {
            // The title from the resources is used as a format string; it receives the display
            // name of the structured-view object type.
            this.Text = string.Format(this.Text, LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)BACnetObjectType.OBJECT_STRUCTURED_VIEW));

            // Added in the order of the ImageIndex constants. Grid cells and the tooltip handler
            // refer to these icons only by those indexes.
            imageListGrid.Images.Add(OdbStatusIcons.GetStatusIcon(OdbStatusSymbol.InAlActive));
            imageListGrid.Images.Add(OdbStatusIcons.GetStatusIcon(OdbStatusSymbol.InAlActiveAcked));
            imageListGrid.Images.Add(OdbStatusIcons.GetStatusIcon(OdbStatusSymbol.InAlInactiveNotAcked));
            imageListGrid.Images.Add(OdbStatusIcons.GetStatusIcon(OdbStatusSymbol.FltActive));
            imageListGrid.Images.Add(OdbStatusIcons.GetStatusIcon(OdbStatusSymbol.FltActiveAcked));
            imageListGrid.Images.Add(OdbStatusIcons.GetStatusIcon(OdbStatusSymbol.FltInactiveNotAcked));
            imageListGrid.Images.Add(OdbStatusIcons.GetStatusIcon(OdbStatusSymbol.Ovr));
            imageListGrid.Images.Add(OdbStatusIcons.GetStatusIcon(OdbStatusSymbol.OoS));

            initGrid();
            registerDataPoints();
            // Hooked before Init, so a selection raised while the tree is initialised already
            // fills the grid.
            structuredViewTreeViewUC.treeView.AfterSelect += TreeView_AfterSelect;
            structuredViewTreeViewUC.Init(bacnetObject);
        }

        private void initGrid()
        {
            // One comma-separated resource string with a header text per column, in ColumnTypeGrid
            // order. It needs at least 14 parts, or the loop below reads past its end.
            string[] colTextIds = Properties.Resources.IDS_STRUCTUREDVIEW_WATCHLIST_COLS.Split(new char[] { ',' });
            // Parallel to colBindings and ColumnTypeGrid. Positions 6 to 9 are the narrow 34-pixel
            // status-icon columns.
            int[] colWidths = new int[] { 120, 160, 130, 100, 100, 50, 34, 34, 34, 34, 120, 125, 115, 110 };
            // Column keys. "DevInstNum" and "ObjId" are also the default sort keys at the end of
            // this method.
            string[] colBindings = new string[] { "ObjId", "ObjName", "Descr", "PropertyId", "Value", "Unit", "InAl", "Flt", "Ovr", "Oos", "DevInstNum", "DevObjName", "DevDescr", "Location" };

            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
            extGrid.Cols.Clear();
            extGrid.DefaultRow.Height = 19;

            for (int colIdx = 0; colIdx < colBindings.Length; colIdx++)
            {
                // Because Cols was cleared above, the new column's position equals colIdx. The
                // cast to ColumnTypeGrid below relies on this.
                iGCol iGCol = extGrid.Cols.Add(colBindings[colIdx], colTextIds[colIdx], colWidths[colIdx]);
                iGCol.SortType = iGSortType.String;
                iGCol.MinWidth = 30;

                switch ((ColumnTypeGrid)colIdx)
                {
                    case ColumnTypeGrid.DevInstNum:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGrid.InAlarm:
                    case ColumnTypeGrid.Fault:
                    case ColumnTypeGrid.Overridden:
                    case ColumnTypeGrid.OutOfService:
                        // These cells keep a null value and only show an icon, which
                        // updateStatusFlags sets.
                        iGCol.SortType = iGSortType.Boolean;
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        iGCol.ColHdrStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        iGCol.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGrid.Value:
                        // The cell holds the text formatted by updateValue. It is right-aligned
                        // and uses the alphanumeric sort type instead of the plain string sort.
                        iGCol.SortType = iGSortType.AlphaNumeric;
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
                        break;
                    default:
                        iGCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        iGCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }
                // The column tag carries its ColumnTypeGrid value.
                extGrid.Cols[colIdx].Tag = (ColumnTypeGrid)colIdx;
            }
            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // The grid tag keeps the array of default column widths.
            extGrid.Tag = colWidths;

            // Default order is device instance number, then object identifier. fillGrid calls Sort
            // again after every rebuild, so new rows follow this order.
            extGrid.SortObject.Add("DevInstNum");
            extGrid.SortObject.Add("ObjId");
            extGrid.Sort();
        }

        /// <summary>
        /// Group nodes are expanded recursively. Any other node is treated as one object whose tag
        /// is a LannonexDevObjReference.
        /// </summary>
        private void fillGrid(TreeNode treeNode)
        {
            // Rows are rebuilt from scratch for every selection. Values already cached on the
            // WatchlistObjectRef entries are written back in insertIntoGrid(WatchlistObjectRef).
            extGrid.Rows.Clear();
            // A group node carries no object, so only its descendants are listed. A selected
            // object node lists just that one object.
            if (treeNode is StructuredViewTreeViewUC.StructuredViewTreeNode)
            {
                insertIntoGrid(treeNode.Nodes);
            }
            else
            {
                insertIntoGrid(treeNode);
            }
            extGrid.Sort();
        }

        /// <summary>
        /// Walks the subtree depth first: nested groups are descended into, and every other node
        /// goes to the single-node overload. Example: a group holding object X and a subgroup with
        /// object Y yields rows for X and Y.
        /// </summary>
        private void insertIntoGrid(TreeNodeCollection treeNodes)
        {
            foreach (TreeNode treeNode in treeNodes)
            {
                if (treeNode is StructuredViewTreeViewUC.StructuredViewTreeNode)
                {
                    insertIntoGrid(treeNode.Nodes);
                }
                else
                {
                    insertIntoGrid(treeNode);
                }
            }
        }

        /// <summary>
        /// Every non-group node must carry a LannonexDevObjReference tag. Another tag type makes
        /// the cast throw, and a null tag makes ToString throw. A node whose key is not in the
        /// watchlist adds no row.
        /// </summary>
        private void insertIntoGrid(TreeNode treeNode)
        {
            LannonexDevObjReference devObjRef = (LannonexDevObjReference)treeNode.Tag;
            WatchlistObjectRef watchlistObjRef;
            if (watchlistObjectRefDictionary.TryGetValue(devObjRef.ToString(), out watchlistObjRef))
            {
                insertIntoGrid(watchlistObjRef);
            }
        }

        private void insertIntoGrid(WatchlistObjectRef watchlistObjRef)
        {
            // The row tag is the shared WatchlistObjectRef, which findRow, findRows, updateValue,
            // updateStatusFlags, unregisterDataPoints and the context menu all read back.
            iGRow gridRow = extGrid.Rows.Add();
            gridRow.Tag = watchlistObjRef;

            string unit = null;
            // A gray row marks an object unknown locally. Its name and description stay empty
            // until ClientValue writes the ones read from the device.
            if (watchlistObjRef.BACnetObject == null)
            {
                gridRow.CellStyle.ForeColor = Color.Gray;
            }
            else if (watchlistObjRef.BACnetObject is BACnetProcessObject)
            {
                if (((BACnetProcessObject)watchlistObjRef.BACnetObject).UnitId.HasValue)
                {
                    unit = MainForm.Current.GetUnitTextShort(((BACnetProcessObject)watchlistObjRef.BACnetObject).UnitId.Value);
                }
            }
            // The device columns come from the known object's device. For an unknown object they
            // stay null until the device-level callbacks (UserArg true) fill them.
            gridRow.Cells[(int)ColumnTypeGrid.DevInstNum].ValueType = typeof(int);
            gridRow.Cells[(int)ColumnTypeGrid.DevInstNum].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.DevInstNum].Value = watchlistObjRef.DevObjPropRef.DeviceID.InstNum;
            gridRow.Cells[(int)ColumnTypeGrid.DevObjName].ValueType = typeof(string);
            gridRow.Cells[(int)ColumnTypeGrid.DevObjName].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.DevObjName].Value = (watchlistObjRef.BACnetObject != null) ? watchlistObjRef.BACnetObject.BACnetDevice.BACnetDeviceObject.ObjName : null;
            gridRow.Cells[(int)ColumnTypeGrid.DevDescr].ValueType = typeof(string);
            gridRow.Cells[(int)ColumnTypeGrid.DevDescr].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.DevDescr].Value = (watchlistObjRef.BACnetObject != null) ? watchlistObjRef.BACnetObject.BACnetDevice.BACnetDeviceObject.Descr : null;
            gridRow.Cells[(int)ColumnTypeGrid.Location].ValueType = typeof(string);
            gridRow.Cells[(int)ColumnTypeGrid.Location].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.Location].Value = (watchlistObjRef.BACnetObject != null) ? watchlistObjRef.BACnetObject.BACnetDevice.BACnetDeviceObject.Location : null;

            gridRow.Cells[(int)ColumnTypeGrid.ObjId].ValueType = typeof(GridObjectIdentifier);
            gridRow.Cells[(int)ColumnTypeGrid.ObjId].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.ObjId].Value = new GridObjectIdentifier(watchlistObjRef.DevObjPropRef.ObjectID);
            gridRow.Cells[(int)ColumnTypeGrid.ObjName].ValueType = typeof(string);
            gridRow.Cells[(int)ColumnTypeGrid.ObjName].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.ObjName].Value = (watchlistObjRef.BACnetObject != null) ? watchlistObjRef.BACnetObject.ObjName : null;
            gridRow.Cells[(int)ColumnTypeGrid.Descr].ValueType = typeof(string);
            gridRow.Cells[(int)ColumnTypeGrid.Descr].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.Descr].Value = (watchlistObjRef.BACnetObject != null) ? watchlistObjRef.BACnetObject.Descr : null;
            gridRow.Cells[(int)ColumnTypeGrid.PropertyId].ValueType = typeof(string);
            gridRow.Cells[(int)ColumnTypeGrid.PropertyId].ReadOnly = iGBool.True;
            // The property column shows the text of the watched property, not its numeric ID.
            gridRow.Cells[(int)ColumnTypeGrid.PropertyId].Value = MainForm.Current.GetBACnetPropertyText(watchlistObjRef.DevObjPropRef.PropertyID);
            gridRow.Cells[(int)ColumnTypeGrid.Value].ValueType = typeof(string);
            gridRow.Cells[(int)ColumnTypeGrid.Value].ReadOnly = iGBool.True;
            // Value starts empty and the status cells start null. updateValue and
            // updateStatusFlags below refill them from data cached by earlier callbacks, so
            // reselecting a node shows the last known state at once.
            gridRow.Cells[(int)ColumnTypeGrid.Value].Value = string.Empty;
            gridRow.Cells[(int)ColumnTypeGrid.Unit].ValueType = typeof(string);
            gridRow.Cells[(int)ColumnTypeGrid.Unit].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.Unit].Value = unit;
            gridRow.Cells[(int)ColumnTypeGrid.InAlarm].ValueType = typeof(int);
            gridRow.Cells[(int)ColumnTypeGrid.InAlarm].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.InAlarm].Value = null;
            gridRow.Cells[(int)ColumnTypeGrid.Fault].ValueType = typeof(int);
            gridRow.Cells[(int)ColumnTypeGrid.Fault].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.Fault].Value = null;
            gridRow.Cells[(int)ColumnTypeGrid.Overridden].ValueType = typeof(int);
            gridRow.Cells[(int)ColumnTypeGrid.Overridden].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.Overridden].Value = null;
            gridRow.Cells[(int)ColumnTypeGrid.OutOfService].ValueType = typeof(int);
            gridRow.Cells[(int)ColumnTypeGrid.OutOfService].ReadOnly = iGBool.True;
            gridRow.Cells[(int)ColumnTypeGrid.OutOfService].Value = null;

            updateValue(gridRow);
            updateStatusFlags(gridRow);
        }

        private void registerDataPoints()
        {
            // One set is shared across all entries, so each device's name, description and
            // location are registered at most once.
            HashSet<int> deviceInstNumHashSet = new HashSet<int>();
            foreach (WatchlistObjectRef watchlistObjRef in watchlistObjectRefDictionary.Values)
            {
                registerDataPoint(watchlistObjRef, deviceInstNumHashSet);
            }
        }

        /// <summary>
        /// The arguments after the property are subscribe, resubscribe interval, poll, poll
        /// interval and user argument. Descriptive properties are polled hourly without
        /// subscribing, and ClientValue unregisters them after their first good answer. The watched
        /// property and the status flags are subscribed and polled at the application refresh time.
        /// A user argument of true marks a device-level point; false marks an object-level point.
        /// </summary>
        private void registerDataPoint(WatchlistObjectRef watchlistObjRef, HashSet<int> deviceInstNumHashSet)
        {
            // Device data is only requested for entries without a local object, because a known
            // object already supplies its device's name, description and location in
            // insertIntoGrid. The device ID is passed as the object ID of these points.
            if (watchlistObjRef.BACnetObject == null && !deviceInstNumHashSet.Contains(watchlistObjRef.DevObjPropRef.DeviceID.InstNum))
            {
                registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.DeviceID, BACnetPropertyID.ObjectName, false, 0, true, 3600, true);
                registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.DeviceID, BACnetPropertyID.Description, false, 0, true, 3600, true);
                registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.DeviceID, BACnetPropertyID.Location, false, 0, true, 3600, true);
                deviceInstNumHashSet.Add(watchlistObjRef.DevObjPropRef.DeviceID.InstNum);
            }
            // Device objects get only the watched property: no names, texts, status flags or acked
            // transitions.
            if (watchlistObjRef.DevObjPropRef.ObjectID.Type != BACnetObjectType.OBJECT_DEVICE)
            {
                if (watchlistObjRef.BACnetObject == null)
                {
                    registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.ObjectName, false, 0, true, 3600, false);
                    registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.Description, false, 0, true, 3600, false);
                    // Analog objects need units and resolution for formatting, binary objects
                    // their inactive and active texts, and multistate objects their state texts.
                    // Command objects also get their action texts.
                    if (OdbObject.IsAnalogObjType(watchlistObjRef.DevObjPropRef.ObjectID.Type))
                    {
                        registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.Units, false, 0, true, 3600, false);
                        registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.Resolution, false, 0, true, 3600, false);
                    }
                    else if (OdbObject.IsBinaryObjType(watchlistObjRef.DevObjPropRef.ObjectID.Type))
                    {
                        registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.InactiveText, false, 0, true, 3600, false);
                        registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.ActiveText, false, 0, true, 3600, false);
                    }
                    else if (OdbObject.IsMultistateObjType(watchlistObjRef.DevObjPropRef.ObjectID.Type))
                    {
                        registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.StateText, false, 0, true, 3600, false);
                    }
                    if (watchlistObjRef.DevObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_COMMAND)
                    {
                        registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.ActionText, false, 0, true, 3600, false);
                    }
                }
                else
                {
                    // A known non-device object must be a BACnetProcessObject, or this cast
                    // throws. Its resolution and texts are taken over directly, so nothing has to
                    // be read from the device.
                    BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)watchlistObjRef.BACnetObject;
                    if (OdbObject.IsAnalogObjType(watchlistObjRef.DevObjPropRef.ObjectID.Type))
                    {
                        watchlistObjRef.Resolution = bacnetProcessObject.Resolution;
                    }
                    else if (OdbObject.IsBinaryObjType(watchlistObjRef.DevObjPropRef.ObjectID.Type))
                    {
                        // Binary and multistate objects share StateTextList. updateValue reads
                        // binary texts by enum value 0 or 1, and multistate texts by the value
                        // minus one.
                        watchlistObjRef.StateTextList = bacnetProcessObject.StateTextList;
                    }
                    else if (OdbObject.IsMultistateObjType(watchlistObjRef.DevObjPropRef.ObjectID.Type))
                    {
                        watchlistObjRef.StateTextList = bacnetProcessObject.StateTextList;
                    }
                    if (watchlistObjRef.DevObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_COMMAND)
                    {
                        watchlistObjRef.ActionTextList = bacnetProcessObject.ActionTextList;
                    }
                }
                // Status flags are subscribed, resubscribed hourly and polled. Acked transitions
                // are only polled. Both stay registered until the form closes.
                registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.StatusFlags, true, 3600, true, (uint)MainForm.Current.AppSettings.RefreshTime, false);
                registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.AckedTransitions, false, 0, true, (uint)MainForm.Current.AppSettings.RefreshTime, false);
            }
            // Registered for every entry, device objects included. Its answers reach the default
            // branch of ClientValue.
            registerDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, watchlistObjRef.DevObjPropRef.PropertyID, true, 3600, true, (uint)MainForm.Current.AppSettings.RefreshTime, false);
        }

        /// <summary>
        /// Maps a status symbol to its image index. Any symbol without its own icon gives
        /// ImageIndexEmpty.
        /// </summary>
        private int getStatusImageIndex(OdbStatusSymbol symbol)
        {
            switch (symbol)
            {
                case OdbStatusSymbol.InAlActive:
                    return ImageIndexInAlActive;
                case OdbStatusSymbol.InAlActiveAcked:
                    return ImageIndexInAlActiveAcked;
                case OdbStatusSymbol.InAlInactiveNotAcked:
                    return ImageIndexInAlInactiveNotAcked;
                case OdbStatusSymbol.FltActive:
                    return ImageIndexFltActive;
                case OdbStatusSymbol.FltActiveAcked:
                    return ImageIndexFltActiveAcked;
                case OdbStatusSymbol.FltInactiveNotAcked:
                    return ImageIndexFltInactiveNotAcked;
                case OdbStatusSymbol.Ovr:
                    return ImageIndexOvr;
                case OdbStatusSymbol.OoS:
                    return ImageIndexOoS;
                default:
                    return ImageIndexEmpty;
            }
        }

        private void StructuredViewWatchlistForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same signature as ClientValue, so BeginInvoke can re-enter it on the UI thread.
        /// </summary>
        private delegate void ClientValueDelegate(object sender, BACnetCallbackClientValueEventArgs e);

        /// <summary>
        /// May be raised on a non-UI thread. It then requeues itself with BeginInvoke, which does
        /// not wait, and returns. The isClosing check runs on both passes.
        /// </summary>
        private void ClientValue(object sender, BACnetCallbackClientValueEventArgs e)
        {
            if (isClosing) return;
            if (InvokeRequired)
            {
                BeginInvoke(new ClientValueDelegate(ClientValue), sender, e);
                return;
            }
            // UserArg is the bool given at registration. True means a device-level point, whose
            // answer applies to every shown row of that device.
            if ((bool)e.UserArg)
            {
                List<iGRow> gridRowList = findRows(e.DevInstNum);
                foreach (iGRow gridRow in gridRowList)
                {
                    WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)gridRow.Tag;
                    // A failed read changes nothing and leaves the point registered.
                    if (e.Status == BACnetStatus.Ok)
                    {
                        LannonexType lannonexType = e.Value;
                        switch (e.PropertyId)
                        {
                            case BACnetPropertyID.Description:
                                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CharacterString) gridRow.Cells[(int)ColumnTypeGrid.DevDescr].Value = ((LannonexCharString)lannonexType).Value;
                                // A one-time device property is unregistered as soon as a good
                                // answer arrives. The device ID serves as the object ID, matching
                                // registerDataPoint.
                                unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.DeviceID, e.PropertyId);
                                break;
                            case BACnetPropertyID.Location:
                                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CharacterString) gridRow.Cells[(int)ColumnTypeGrid.Location].Value = ((LannonexCharString)lannonexType).Value;
                                unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.DeviceID, e.PropertyId);
                                break;
                            case BACnetPropertyID.ObjectName:
                                if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CharacterString) gridRow.Cells[(int)ColumnTypeGrid.DevObjName].Value = ((LannonexCharString)lannonexType).Value;
                                unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.DeviceID, e.PropertyId);
                                break;
                        }
                    }
                }
            }
            else
            {
                // Only rows currently in the grid are searched. An answer for an object under
                // another tree node is dropped here, and because the unregister below is skipped,
                // its one-time points stay registered.
                iGRow gridRow = findRow(e.DevInstNum, e.ObjectId.Type, e.ObjectId.InstNum);
                if (gridRow == null) return;
                WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)gridRow.Tag;

                if (e.Status == BACnetStatus.Ok)
                {
                    LannonexType lannonexType = e.Value;
                    switch (e.PropertyId)
                    {
                        case BACnetPropertyID.ObjectName:
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CharacterString) gridRow.Cells[(int)ColumnTypeGrid.ObjName].Value = ((LannonexCharString)lannonexType).Value;
                            unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, e.PropertyId);
                            break;
                        case BACnetPropertyID.Description:
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CharacterString) gridRow.Cells[(int)ColumnTypeGrid.Descr].Value = ((LannonexCharString)lannonexType).Value;
                            unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, e.PropertyId);
                            break;
                        case BACnetPropertyID.Units:
                            // The unit arrives as an enumerated value and is shown as its short
                            // text.
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.Enumerated)
                            {
                                LannonexEnumerated lannonexEnum = (LannonexEnumerated)lannonexType;
                                gridRow.Cells[(int)ColumnTypeGrid.Unit].Value = MainForm.Current.GetUnitTextShort((BACnetEngineeringUnits)lannonexEnum.EnumValue);
                            }
                            unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, e.PropertyId);
                            break;
                        case BACnetPropertyID.Resolution:
                            if (lannonexType != null)
                            {
                                // The resolution may arrive as real, double, unsigned or signed.
                                // Other types and NaN leave the cached resolution unchanged, but
                                // the value is reformatted either way.
                                double? dblVal = null;
                                switch (lannonexType.AppDataType)
                                {
                                    case LannonexType.BACnetAppDataType.Real:
                                        dblVal = ((LannonexReal)lannonexType).Value; break;
                                    case LannonexType.BACnetAppDataType.Double:
                                        dblVal = ((LannonexDouble)lannonexType).Value; break;
                                    case LannonexType.BACnetAppDataType.UnsignedInteger:
                                        dblVal = ((LannonexUnsigned)lannonexType).Value; break;
                                    case LannonexType.BACnetAppDataType.SignedInteger:
                                        dblVal = ((LannonexInteger)lannonexType).Value; break;
                                }
                                if (dblVal.HasValue && !double.IsNaN(dblVal.Value))
                                {
                                    watchlistObjRef.Resolution = dblVal.Value;
                                }
                                updateValue(gridRow);
                            }
                            unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, e.PropertyId);
                            break;
                        case BACnetPropertyID.InactiveText:
                            // Written by index, so StateTextList must already have slots 0 and 1.
                            // Index 0 holds the inactive text and index 1 the active text,
                            // matching the enum values read in updateValue.
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                            {
                                    watchlistObjRef.StateTextList[0] = ((LannonexCharString)lannonexType).Value;
                                    updateValue(gridRow);
                            }
                            unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, e.PropertyId);
                            break;
                        case BACnetPropertyID.ActiveText:
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                            {
                                    watchlistObjRef.StateTextList[1] = ((LannonexCharString)lannonexType).Value;
                                    updateValue(gridRow);
                            }
                            unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, e.PropertyId);
                            break;
                        case BACnetPropertyID.StateText:
                            // Texts are appended in device order. With an empty list, multistate
                            // value 1 maps to the first appended text, because updateValue
                            // subtracts one.
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CharacterString && lannonexType.BasicType == LannonexType.BasicTypes.Array)
                            {
                                foreach (LannonexCharString lannonexCharStr in ((LannonexArray<LannonexCharString>)lannonexType).Items)
                                {
                                    watchlistObjRef.StateTextList.Add(lannonexCharStr.Value);
                                }
                                updateValue(gridRow);
                            }
                            unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, e.PropertyId);
                            break;
                        case BACnetPropertyID.ActionText:
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.CharacterString && lannonexType.BasicType == LannonexType.BasicTypes.Array)
                            {
                                foreach (LannonexCharString lannonexCharStr in ((LannonexArray<LannonexCharString>)lannonexType).Items)
                                {
                                    watchlistObjRef.ActionTextList.Add(lannonexCharStr.Value);
                                }
                                updateValue(gridRow);
                            }
                            unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, e.PropertyId);
                            break;
                        // Status flags and acked transitions are continuous points: they are
                        // cached and redrawn here but never unregistered.
                        case BACnetPropertyID.StatusFlags:
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.BitString)
                            {
                                watchlistObjRef.StatusFlags = (LannonexBitString)lannonexType;
                                updateStatusFlags(gridRow);
                            }
                            break;
                        case BACnetPropertyID.AckedTransitions:
                            if (lannonexType != null && lannonexType.AppDataType == LannonexType.BACnetAppDataType.BitString)
                            {
                                watchlistObjRef.AckedTransitions = (LannonexBitString)lannonexType;
                                updateStatusFlags(gridRow);
                            }
                            break;
                        // Any other property is the watched one. It is cached on the entry so that
                        // a rebuilt row can show it again.
                        default:
                            if (lannonexType != null)
                            {
                                watchlistObjRef.Value = lannonexType;
                                updateValue(gridRow);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan over all grid rows. It returns an empty list when no row of that device is
        /// shown.
        /// </summary>
        private List<iGRow> findRows(int devInstNum)
        {
            List<iGRow> returnList = new List<iGRow>();
            foreach (iGRow gridRow in extGrid.Rows)
            {
                WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)gridRow.Tag;
                if (watchlistObjRef.DevObjPropRef.DeviceID.InstNum == devInstNum)
                {
                    returnList.Add(gridRow);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Linear scan that returns the first row with that device instance and object type and
        /// instance, or null when none is shown.
        /// </summary>
        private iGRow findRow(int devInstNum, BACnetObjectType objType, int objInstNum)
        {
            foreach (iGRow gridRow in extGrid.Rows)
            {
                WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)gridRow.Tag;
                if (watchlistObjRef.DevObjPropRef.DeviceID.InstNum == devInstNum && watchlistObjRef.DevObjPropRef.ObjectID.Type == objType && watchlistObjRef.DevObjPropRef.ObjectID.InstNum == objInstNum)
                {
                    return gridRow;
                }
            }
            return null;
        }

        /// <summary>
        /// Until a value has arrived, the cell keeps the empty text set in insertIntoGrid. Only
        /// PresentValue gets special formatting; every other property uses FormatDisplayString.
        /// </summary>
        private void updateValue(iGRow row)
        {
            WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)row.Tag;
            if (watchlistObjRef.Value == null) return;

            string value = "";
            LannonexType lannonexType = watchlistObjRef.Value;
            if (watchlistObjRef.DevObjPropRef.PropertyID == BACnetPropertyID.PresentValue)
            {
                if (lannonexType.AppDataType == LannonexType.BACnetAppDataType.Real)
                {
                    // The entry's own resolution wins over the application default.
                    double? resolution = MainForm.Current.AppSettings.DefaultResolution;
                    if (watchlistObjRef.Resolution.HasValue) resolution = watchlistObjRef.Resolution;
                    value = OdbObject.GetDisplayValueTextAnalog(((LannonexReal)lannonexType).Value, resolution);
                }
                else if (lannonexType.AppDataType == LannonexType.BACnetAppDataType.Double)
                {
                    double? resolution = MainForm.Current.AppSettings.DefaultResolution;
                    if (watchlistObjRef.Resolution.HasValue) resolution = watchlistObjRef.Resolution;
                    value = OdbObject.GetDisplayValueTextAnalog(((LannonexDouble)lannonexType).Value, resolution);
                }
                else if (lannonexType.AppDataType == LannonexType.BACnetAppDataType.SignedInteger)
                {
                    double? resolution = MainForm.Current.AppSettings.DefaultResolution;
                    if (watchlistObjRef.Resolution.HasValue) resolution = watchlistObjRef.Resolution;
                    value = OdbObject.GetDisplayValueTextAnalog(((LannonexInteger)lannonexType).Value, resolution);
                }
                else if (lannonexType.AppDataType == LannonexType.BACnetAppDataType.Enumerated)
                {
                    LannonexEnumerated lannonexEnumerated = (LannonexEnumerated)lannonexType;
                    // Life-safety states always show the generic enum text, never state texts.
                    if (watchlistObjRef.DevObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_LIFE_SAFETY_POINT || watchlistObjRef.DevObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_LIFE_SAFETY_ZONE)
                    {
                        value = lannonexType.FormatDisplayString();
                    }
                    else if (lannonexEnumerated.EnumValue >= 0)
                    {
                        // Enumerated values index StateTextList from 0. Example: binary value 1
                        // with texts ["Off", "On"] shows "On". A missing or blank text falls back
                        // to the generic enum text, because value is still empty.
                        if (watchlistObjRef.StateTextList.Count > lannonexEnumerated.EnumValue && !string.IsNullOrWhiteSpace(watchlistObjRef.StateTextList[lannonexEnumerated.EnumValue]))
                            value = watchlistObjRef.StateTextList[lannonexEnumerated.EnumValue];
                        if (string.IsNullOrWhiteSpace(value))
                            value = lannonexType.FormatDisplayString();
                    }
                    else
                    {
                        value = lannonexType.FormatDisplayString();
                    }
                }
                else if (lannonexType.AppDataType == LannonexType.BACnetAppDataType.UnsignedInteger)
                {
                    // Positive-integer objects are numeric and are formatted with a resolution,
                    // like analog values.
                    if (watchlistObjRef.DevObjPropRef.ObjectID.Type == BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE)
                    {
                        double? resolution = MainForm.Current.AppSettings.DefaultResolution;
                        if (watchlistObjRef.Resolution.HasValue) resolution = watchlistObjRef.Resolution;
                        value = OdbObject.GetDisplayValueTextAnalog(((LannonexUnsigned)lannonexType).Value, resolution);
                    }
                    else
                    {
                        // Objektarten: Multistate

                        LannonexUnsigned lannonexUnsigned = (LannonexUnsigned)lannonexType;
                        // Multistate values start at 1, so value n uses entry n-1. Example: texts
                        // ["Off", "Low", "High"] with value 2 give "Low". With value 4 the state
                        // texts are too short, the action texts are tried next, and if none fits
                        // the cell shows "[4]". Value 0 gets the generic text.
                        if (lannonexUnsigned.Value >= 1)
                        {
                            if (watchlistObjRef.StateTextList.Count >= lannonexUnsigned.Value)
                                value = watchlistObjRef.StateTextList[(int)lannonexUnsigned.Value - 1];
                            else if (watchlistObjRef.ActionTextList.Count >= lannonexUnsigned.Value)
                                value = watchlistObjRef.ActionTextList[(int)lannonexUnsigned.Value - 1];

                            if (string.IsNullOrWhiteSpace(value))
                                value = string.Format("[{0}]", lannonexUnsigned.Value);
                        }
                        else
                        {
                            value = lannonexType.FormatDisplayString();
                        }
                    }
                }
                else
                {
                    value = lannonexType.FormatDisplayString();
                }
            }
            else
            {
                value = lannonexType.FormatDisplayString();
            }
            row.Cells[(int)ColumnTypeGrid.Value].Value = value;
        }

        /// <summary>
        /// Derives the four icons from the cached status flags and acked transitions, and writes
        /// only the cells whose image index changed. Without status flags, every icon is cleared to
        /// ImageIndexEmpty.
        /// </summary>
        private void updateStatusFlags(iGRow row)
        {
            int oldInAlarmImageIndex = row.Cells[(int)ColumnTypeGrid.InAlarm].ImageIndex;
            int newInAlarmImageIndex = ImageIndexEmpty;

            int oldFaultImageIndex = row.Cells[(int)ColumnTypeGrid.Fault].ImageIndex;
            int newFaultImageIndex = ImageIndexEmpty;

            int oldOverriddenImageindex = row.Cells[(int)ColumnTypeGrid.Overridden].ImageIndex;
            int newOverriddenImageindex = ImageIndexEmpty;

            int oldOutOfServiceImageIndex = row.Cells[(int)ColumnTypeGrid.OutOfService].ImageIndex;
            int newOutOfServiceImageIndex = ImageIndexEmpty;
            
            WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)row.Tag;
            ILannonexStatusFlagsBits statusFlags = watchlistObjRef.StatusFlags;

            if (statusFlags != null)
            {
                OdbStatusFlags odbStatusFlags = (OdbStatusFlags)watchlistObjRef.StatusFlags.Flags;

                // Until acked transitions arrive, all transitions are passed as acknowledged.
                BACnetEventTransitions bacnetEventTransitions = BACnetEventTransitions.All;
                if (watchlistObjRef.AckedTransitions != null)
                {
                    bacnetEventTransitions = ((ILannonexEventTransitionBits)watchlistObjRef.AckedTransitions).EventTransitions;
                }

                // The in-alarm and fault icons each get the prioritised symbol for their own flag.
                // The overridden and out-of-service icons depend only on their own bits.
                newInAlarmImageIndex = getStatusImageIndex(OdbStatusIcons.GetPriorizedStatusSymbol(odbStatusFlags, bacnetEventTransitions, OdbStatusFlags.InAlarm));
                newFaultImageIndex = getStatusImageIndex(OdbStatusIcons.GetPriorizedStatusSymbol(odbStatusFlags, bacnetEventTransitions, OdbStatusFlags.Fault));

                if (statusFlags.Overridden)
                {
                    newOverriddenImageindex = getStatusImageIndex(OdbStatusSymbol.Ovr);
                }
                if (statusFlags.OutOfService)
                {
                    newOutOfServiceImageIndex = getStatusImageIndex(OdbStatusSymbol.OoS);
                }
            }

            if (oldInAlarmImageIndex != newInAlarmImageIndex)
            {
                row.Cells[(int)ColumnTypeGrid.InAlarm].ImageIndex = newInAlarmImageIndex;
            }
            if (oldFaultImageIndex != newFaultImageIndex)
            {
                row.Cells[(int)ColumnTypeGrid.Fault].ImageIndex = newFaultImageIndex;
            }
            if (oldOverriddenImageindex != newOverriddenImageindex)
            {
                row.Cells[(int)ColumnTypeGrid.Overridden].ImageIndex = newOverriddenImageindex;
            }

            if (oldOutOfServiceImageIndex != newOutOfServiceImageIndex)
            {
                row.Cells[(int)ColumnTypeGrid.OutOfService].ImageIndex = newOutOfServiceImageIndex;
            }
        }

        /// <summary>
        /// The body runs once. Handlers are removed first so no further callback or selection
        /// touches the grid. Points are then unregistered while the handle is still open, and the
        /// handle is closed last.
        /// </summary>
        private void StructuredViewWatchlistForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isClosing)
            {
                isClosing = true;

                structuredViewTreeViewUC.treeView.AfterSelect -= TreeView_AfterSelect;
                BACnetAdvancedHandler.ClientValue -= ClientValue;

                // Walks only the rows currently in the grid, covering their watched property,
                // status flags and acked transitions.
                unregisterDataPoints();

                // A handle that failed to open is not closed. Zeroing it keeps it from being
                // closed twice.
                if (customerHandle != IntPtr.Zero)
                {
                    BACnetSession.AdvancedHandler.CloseClientCustomer(customerHandle);
                    customerHandle = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// The status bar shows the selected node's text, and the grid is rebuilt for that node.
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode treeNode = e.Node;
            toolStripStatusLabel1.Text = treeNode.Text;
            fillGrid(treeNode);
        }

        /// <summary>
        /// subscribe, resubscribeInterval, poll and pollInterval pass through unchanged. userArg
        /// comes back as e.UserArg in ClientValue, which casts it to bool, so only bools may be
        /// passed.
        /// </summary>
        private void registerDataPoint(int devInstNum, LannonexObjectIdentifier objId, BACnetPropertyID propertyId, bool subscribe, uint resubscribeInterval, bool poll, uint pollInterval, object userArg)
        {
            BACnetSession.AdvancedHandler.RegisterClientDataPoint(customerHandle, devInstNum, new BACnetObjectID(objId), propertyId, -1, subscribe, resubscribeInterval, poll, pollInterval, 0, userArg);
        }

        private void unregisterDataPoints()
        {
            foreach (iGRow gridRow in extGrid.Rows)
            {
                WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)gridRow.Tag;
                unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, watchlistObjRef.DevObjPropRef.PropertyID);
                unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.StatusFlags);
                unregisterDataPoint(watchlistObjRef.DevObjPropRef.DeviceID.InstNum, watchlistObjRef.DevObjPropRef.ObjectID, BACnetPropertyID.AckedTransitions);
            }
        }

        /// <summary>
        /// Must name the same device, object and property as the registration it is meant to
        /// remove.
        /// </summary>
        private void unregisterDataPoint(int devInstNum, LannonexObjectIdentifier objId, BACnetPropertyID propertyId)
        {
            BACnetSession.AdvancedHandler.UnregisterClientDataPoint(customerHandle, devInstNum, new BACnetObjectID(objId), propertyId, -1, false, true);
        }

        /// <summary>
        /// Only the four status columns get tooltip text, chosen by the icon the cell currently
        /// shows. A cell without an icon gets an empty text, and other columns leave the text
        /// unchanged.
        /// </summary>
        private void extGrid_RequestCellToolTipText(object sender, iGRequestCellToolTipTextEventArgs e)
        {
            switch (e.ColIndex)
            {
                case (int)ColumnTypeGrid.InAlarm:
                case (int)ColumnTypeGrid.Fault:
                case (int)ColumnTypeGrid.Overridden:
                case (int)ColumnTypeGrid.OutOfService:
                    switch (extGrid.Cells[e.RowIndex, e.ColIndex].ImageIndex)
                    {
                        case ImageIndexInAlActive:
                            e.Text = Properties.Resources.IDS_STATUSFLAG_INALACTIVE;
                            break;
                        case ImageIndexInAlActiveAcked:
                            e.Text = Properties.Resources.IDS_STATUSFLAG_INALACTIVEACKED;
                            break;
                        case ImageIndexInAlInactiveNotAcked:
                            e.Text = Properties.Resources.IDS_STATUSFLAG_INALINACTIVENOTACKED;
                            break;
                        case ImageIndexFltActive:
                            e.Text = Properties.Resources.IDS_STATUSFLAG_FAULTACTIVE;
                            break;
                        case ImageIndexFltActiveAcked:
                            e.Text = Properties.Resources.IDS_STATUSFLAG_FAULTACTIVEACKED;
                            break;
                        case ImageIndexFltInactiveNotAcked:
                            e.Text = Properties.Resources.IDS_STATUSFLAG_FAULTINACTIVENOTACKED;
                            break;
                        case ImageIndexOvr:
                            e.Text = Properties.Resources.IDS_STATUSFLAG_OVERRIDDEN;
                            break;
                        case ImageIndexOoS:
                            e.Text = Properties.Resources.IDS_STATUSFLAG_OUTOFSERVICE;
                            break;
                        default:
                            e.Text = string.Empty;
                            break;
                    }
                    break;
            }
        }

        private void contextMenuStripGrid_Opening(object sender, CancelEventArgs e)
        {
            // The item is enabled only when exactly one row is selected; the Click handler relies
            // on this when it reads SelectedRows[0].
            if (extGrid.SelectedRows.Count == 1)
            {
                toolStripMenuItemSelectInTree.Enabled = true;
            }
            else
            {
                toolStripMenuItemSelectInTree.Enabled = false;
            }
        }

        private void toolStripMenuItemSelectInTree_Click(object sender, EventArgs e)
        {
            // Builds a reference shaped like the constructor's dictionary keys (with the device ID
            // when present) and asks the tree to select the matching node.
            WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)extGrid.SelectedRows[0].Tag;
            LannonexDevObjReference devObjRef = null;
            if (watchlistObjRef.DevObjPropRef.HasDeviceID)
            {
                devObjRef = new LannonexDevObjReference(watchlistObjRef.DevObjPropRef.ObjectID, watchlistObjRef.DevObjPropRef.DeviceID);
            }
            else
            {
                devObjRef = new LannonexDevObjReference(watchlistObjRef.DevObjPropRef.ObjectID);
            }
            structuredViewTreeViewUC.SelectObjectTreNode(devObjRef);
        }
    }
}
