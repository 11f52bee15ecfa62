/*
 * Builds a grid window for one watchlist and keeps it current through the advanced handler. The
 * constructor opens a client-customer handle, hooks the static ClientValue event and inserts a row
 * for each stored reference, and each row registers its data points under that handle. Callbacks
 * are moved to the UI thread and matched to a row by device and object. The watched property
 * becomes the row's value; names, descriptions, resolution and state texts are applied once and
 * then unregistered. Each row's WatchlistObjectRef lives in its Tag. Adding or removing rows
 * changes the shared dictionary and writes it at once, and closing unhooks, unregisters, closes
 * the handle and saves the layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALROREN.Common;
using ALROREN.Controls;
using ALROREN.Database;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Advanced;
using BACnet.Types;
using Lannonex.Data;
using TenTec.Windows.iGridLib;
using ValbeRix.Properties;

namespace ValbeRix
{
    /// <summary>
    /// Shows one watchlist: a row per watched property (object identifier, object name,
    /// description, property, value), the values kept current through client data points of the
    /// advanced handler (polled at the refresh time of AppSettings, subscribed where the device
    /// offers COV). Names and texts come from the scan when the object is in it, otherwise they are
    /// read once. Objects are added from the main window (AddObjects) and removed here (Del or the
    /// context menu); every change, and the window's bounds and column layout on closing, are
    /// written to the watchlist's file through WatchlistSettings.
    /// </summary>
    public class WatchlistForm : Form
    {
        /// <summary>
        /// Values equal the column positions created in initGrid, so an (int) cast indexes Cells
        /// directly; colNames in initGrid must keep this order.
        /// </summary>
        enum ColumnTypeGrid
        {
            ObjId = 0,
            ObjName = 1,
            Descr = 2,
            PropertyId = 3,
            Value = 4
        }

        /// <summary>
        /// Shared with the caller; its dictionary and layout strings are changed in place and
        /// written out by save.
        /// </summary>
        private readonly WatchlistSettings watchlistSettings;
        private ExtGrid extGrid;
        private ToolStripStatusLabel toolStripStatusLabel;
        /// <summary>
        /// Zero when OpenClientCustomer failed; registerDataPoint and unregisterDataPoint then do
        /// nothing, so rows show only what the scan supplies and never receive a value.
        /// </summary>
        private IntPtr customerHandle;
        /// <summary>
        /// Set once in FormClosing; it stops a second close from repeating the teardown and makes
        /// callbacks that arrive or were queued afterwards return at once.
        /// </summary>
        private bool isClosing;

        public WatchlistForm(string watchlistName, WatchlistSettings watchlistSettings)
        {
            this.WatchlistName = watchlistName;
            this.watchlistSettings = watchlistSettings;

            this.Text = Resources.IDS_WATCHLISTFormat(watchlistName);
            this.ClientSize = new Size(760, 400);
            this.StartPosition = FormStartPosition.CenterScreen;

            this.extGrid = new ExtGrid { Dock = DockStyle.Fill };
            StatusStrip statusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            statusStrip.Items.Add(this.toolStripStatusLabel);
            this.Controls.Add(this.extGrid);
            this.Controls.Add(statusStrip);

            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            ToolStripMenuItem toolStripMenuItemRemove = new ToolStripMenuItem("Remove");
            toolStripMenuItemRemove.Click += (s, e) => removeSelectedRows();
            contextMenuStrip.Items.Add(toolStripMenuItemRemove);
            contextMenuStrip.Opening += (s, e) => toolStripMenuItemRemove.Enabled = this.extGrid.SelectedRows.Count > 0;
            this.extGrid.ContextMenuStrip = contextMenuStrip;
            // The Delete key and the Remove item share removeSelectedRows, which asks for
            // confirmation and does nothing without a selection.
            this.extGrid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete) removeSelectedRows(); };

            // Must run before any insertRow, since rows index the five columns created here.
            initGrid();

            // Opened before the rows are inserted, because insertRow registers its data points
            // under this handle.
            this.customerHandle = BACnetSession.AdvancedHandler.OpenClientCustomer(false);
            if (this.customerHandle == IntPtr.Zero)
            {
                MessageBox.Show(this, "invalid client-customer-handle", Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Hooked only with a valid handle and before any row registers, so the handler is
                // already in place when the first values come; FormClosing unhooks it.
                BACnetAdvancedHandler.ClientValue += ClientValue;
            }

            foreach (LannonexDevObjPropReference devObjPropRef in watchlistSettings.DevObjPropRefDictionary.Values)
            {
                insertRow(devObjPropRef);
            }
            updateObjectCount();

            this.Load += WatchlistForm_Load;
            this.FormClosing += WatchlistForm_FormClosing;
        }

        public string WatchlistName { get; private set; }

        /// <summary>
        /// Adds the present value of each object. An object that the watchlist holds already is
        /// left out; the result is false when that happened for any of them.
        /// </summary>
        public bool AddObjects(List<BACnetObject> objectList)
        {
            bool noDuplicates = true;
            foreach (BACnetObject bacnetObject in objectList)
            {
                // Every added entry watches PresentValue, addressed through the object's device
                // number, so adding the same object a second time produces the same key and is
                // caught by ContainsKey.
                LannonexDevObjPropReference devObjPropRef = new LannonexDevObjPropReference(
                    new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, bacnetObject.BACnetDevice.DeviceNumber),
                    bacnetObject.ObjId, BACnetPropertyID.PresentValue);
                string key = WatchlistSettings.GetKey(devObjPropRef);
                if (this.watchlistSettings.DevObjPropRefDictionary.ContainsKey(key))
                {
                    // A duplicate is skipped while the rest are still added; the false result only
                    // tells the caller that at least one was skipped.
                    noDuplicates = false;
                    continue;
                }
                this.watchlistSettings.DevObjPropRefDictionary.Add(key, devObjPropRef);
                insertRow(devObjPropRef);
            }
            // The count and the file are updated once after the loop, even when nothing was added.
            updateObjectCount();
            save();
            return noDuplicates;
        }

        private void initGrid()
        {
            // IDS_WATCHLIST_COLS must hold at least five comma-separated headers; with fewer, the
            // loop indexes past the array and throws, and extra parts are ignored.
            string[] colsStr = Resources.IDS_WATCHLIST_COLS.Split(',');
            string[] colNames = new string[] { "ObjId", "ObjName", "Descr", "PropertyId", "Value" };
            int[] colWidths = new int[] { 140, 180, 180, 100, 140 };

            this.extGrid.RowMode = true;
            this.extGrid.Cols.Clear();
            for (int nCol = 0; nCol < colNames.Length; nCol++)
            {
                iGCol col = this.extGrid.Cols.Add(colNames[nCol], colsStr[nCol], colWidths[nCol]);
                col.MinWidth = 30;
                col.CellStyle.ReadOnly = iGBool.True;
            }
        }

        private void insertRow(LannonexDevObjPropReference devObjPropRef)
        {
            // FindBACnetObject gives null for an object missing from the scan, and that null
            // decides below which properties are read from the device.
            WatchlistObjectRef watchlistObjRef = new WatchlistObjectRef(MainForm.Current.FindBACnetObject(devObjPropRef), devObjPropRef);

            iGRow gridRow = this.extGrid.Rows.Add();
            // The Tag carries the row's state; findRow, ClientValue, updateValue, removal and
            // closing all cast it back to WatchlistObjectRef.
            gridRow.Tag = watchlistObjRef;
            gridRow.Cells[(int)ColumnTypeGrid.ObjId].Value = devObjPropRef.ObjectID.FormatDisplayString();
            gridRow.Cells[(int)ColumnTypeGrid.PropertyId].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)devObjPropRef.PropertyID);

            int devInstNum = devObjPropRef.DeviceID.InstNum;
            BACnetProcessObject bacnetProcessObject = watchlistObjRef.BACnetObject as BACnetProcessObject;
            // For a scanned object, the name and description are copied now; otherwise ObjectName
            // and Description are registered as polled, unsubscribed points, and ClientValue
            // unregisters each after its first value.
            if (watchlistObjRef.BACnetObject != null)
            {
                gridRow.Cells[(int)ColumnTypeGrid.ObjName].Value = watchlistObjRef.BACnetObject.ObjName;
                gridRow.Cells[(int)ColumnTypeGrid.Descr].Value = watchlistObjRef.BACnetObject.Descr;
            }
            else
            {
                registerDataPoint(devInstNum, devObjPropRef.ObjectID, BACnetPropertyID.ObjectName, false, 0, true, 3600);
                registerDataPoint(devInstNum, devObjPropRef.ObjectID, BACnetPropertyID.Description, false, 0, true, 3600);
            }

            // A scanned process object supplies the resolution and, when non-empty, its own state
            // text list (the same List instance, assigned by reference); a null or empty list
            // keeps the constructor's list, which has two blank slots for binary types.
            if (bacnetProcessObject != null)
            {
                watchlistObjRef.Resolution = bacnetProcessObject.Resolution;
                if (bacnetProcessObject.StateTextList != null && bacnetProcessObject.StateTextList.Count > 0)
                    watchlistObjRef.StateTextList = bacnetProcessObject.StateTextList;
            }
            else if (watchlistObjRef.BACnetObject == null)
            {
                // Only objects missing from the scan get these reads: analog types read
                // Resolution, binary types InactiveText and ActiveText, and multistate types
                // StateText. A scanned object that is not a process object gets none of them.
                if (OdbObject.IsAnalogObjType(devObjPropRef.ObjectID.Type))
                    registerDataPoint(devInstNum, devObjPropRef.ObjectID, BACnetPropertyID.Resolution, false, 0, true, 3600);
                else if (OdbObject.IsBinaryObjType(devObjPropRef.ObjectID.Type))
                {
                    registerDataPoint(devInstNum, devObjPropRef.ObjectID, BACnetPropertyID.InactiveText, false, 0, true, 3600);
                    registerDataPoint(devInstNum, devObjPropRef.ObjectID, BACnetPropertyID.ActiveText, false, 0, true, 3600);
                }
                else if (OdbObject.IsMultistateObjType(devObjPropRef.ObjectID.Type))
                    registerDataPoint(devInstNum, devObjPropRef.ObjectID, BACnetPropertyID.StateText, false, 0, true, 3600);
            }

            // The watched property itself: subscribed (COV where the device offers it) and polled
            // at the refresh time.
            registerDataPoint(devInstNum, devObjPropRef.ObjectID, devObjPropRef.PropertyID, true, 3600, true, (uint)MainForm.Current.AppSettings.RefreshTime);
        }

        private void updateObjectCount()
        {
            this.toolStripStatusLabel.Text = Resources.IDS_WATCHLIST_OBJECTCOUNTFormat(this.extGrid.Rows.Count);
        }

        /// <summary>
        /// Compares device instance and object only, not the property, so callbacks for an object's
        /// name, description and texts reach the same row; when several rows share one object, the
        /// first row wins.
        /// </summary>
        private iGRow findRow(int devInstNum, LannonexObjectIdentifier objId)
        {
            foreach (iGRow gridRow in this.extGrid.Rows)
            {
                WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)gridRow.Tag;
                if (watchlistObjRef.DevObjPropRef.DeviceID.InstNum == devInstNum && watchlistObjRef.DevObjPropRef.ObjectID.Equals(objId))
                    return gridRow;
            }
            // Null for callbacks whose row has been removed in the meantime.
            return null;
        }

        private void ClientValue(object sender, BACnetCallbackClientValueEventArgs e)
        {
            // Checked again when the queued call runs, so values posted just before closing are
            // dropped.
            if (this.isClosing || this.IsDisposed)
                return;
            // The handler may be called from the stack's thread; the grid is changed on the UI
            // thread only.
            if (this.InvokeRequired)
            {
                // Re-posts the same handler with the same arguments; the second call passes
                // InvokeRequired and continues.
                this.BeginInvoke(new EventHandler<BACnetCallbackClientValueEventArgs>(ClientValue), sender, e);
                return;
            }
            // Failed reads are ignored, and the cell keeps its last text.
            if (e.Status != BACnetStatus.Ok)
                return;

            iGRow gridRow = findRow(e.DevInstNum, e.ObjectId);
            if (gridRow == null)
                return;
            WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)gridRow.Tag;
            LannonexType lannonexType = e.Value;

            // The watched property is tested first, so if it is itself, for example, ObjectName,
            // it is treated as the value and stays registered. A null value leaves the cell as it
            // is.
            if (e.PropertyId == watchlistObjRef.DevObjPropRef.PropertyID)
            {
                if (lannonexType != null)
                {
                    watchlistObjRef.Value = lannonexType;
                    updateValue(gridRow);
                }
                return;
            }

            // Everything else is static and read once.
            switch (e.PropertyId)
            {
                case BACnetPropertyID.ObjectName:
                    // A value of an unexpected type is ignored, but the case still breaks, so the
                    // point is unregistered anyway.
                    if (lannonexType is LannonexCharString) gridRow.Cells[(int)ColumnTypeGrid.ObjName].Value = ((LannonexCharString)lannonexType).Value;
                    break;
                case BACnetPropertyID.Description:
                    if (lannonexType is LannonexCharString) gridRow.Cells[(int)ColumnTypeGrid.Descr].Value = ((LannonexCharString)lannonexType).Value;
                    break;
                case BACnetPropertyID.Resolution:
                    if (lannonexType is LannonexReal) watchlistObjRef.Resolution = ((LannonexReal)lannonexType).Value;
                    else if (lannonexType is LannonexDouble) watchlistObjRef.Resolution = ((LannonexDouble)lannonexType).Value;
                    break;
                case BACnetPropertyID.InactiveText:
                    // InactiveText fills slot 0 and ActiveText slot 1, relying on the two slots
                    // the constructor creates for binary types, the only types for which these
                    // points are registered.
                    if (lannonexType is LannonexCharString) watchlistObjRef.StateTextList[0] = ((LannonexCharString)lannonexType).Value;
                    break;
                case BACnetPropertyID.ActiveText:
                    if (lannonexType is LannonexCharString) watchlistObjRef.StateTextList[1] = ((LannonexCharString)lannonexType).Value;
                    break;
                case BACnetPropertyID.StateText:
                    if (lannonexType is LannonexArray<LannonexCharString>)
                    {
                        // The whole list is replaced; a multistate state n is later shown as item
                        // n-1.
                        watchlistObjRef.StateTextList.Clear();
                        foreach (LannonexCharString s in ((LannonexArray<LannonexCharString>)lannonexType).Items)
                            watchlistObjRef.StateTextList.Add(s.Value);
                    }
                    break;
                default:
                    // Properties handled by no case leave both the registration and the cell
                    // alone.
                    return;
            }
            // Unregistering makes each static property a one-time read; updateValue then reformats
            // the current value with the new resolution or texts, and returns if no value has
            // arrived yet.
            unregisterDataPoint(e.DevInstNum, e.ObjectId, e.PropertyId);
            updateValue(gridRow);
        }

        /// <summary>
        /// Analog values are shown with the object's resolution (else the default resolution of
        /// AppSettings) and unit, binary and multistate values by their state text when there is
        /// one, everything else by its display string.
        /// </summary>
        private void updateValue(iGRow gridRow)
        {
            WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)gridRow.Tag;
            LannonexType value = watchlistObjRef.Value;
            if (value == null)
                return;

            // The object's own resolution wins, for example 0.1 from the scan; null falls back to
            // DefaultResolution.
            double? resolution = watchlistObjRef.Resolution.HasValue ? watchlistObjRef.Resolution : MainForm.Current.AppSettings.DefaultResolution;
            string text = null;
            switch (value.AppDataType)
            {
                case LannonexType.BACnetAppDataType.Real:
                    text = OdbObject.GetDisplayValueTextAnalog(((LannonexReal)value).Value, resolution);
                    break;
                case LannonexType.BACnetAppDataType.Double:
                    text = OdbObject.GetDisplayValueTextAnalog(((LannonexDouble)value).Value, resolution);
                    break;
                case LannonexType.BACnetAppDataType.Enumerated:
                    int enumValue = ((LannonexEnumerated)value).EnumValue;
                    // For binary types, 0 picks the inactive text and 1 the active text; an index
                    // outside the list or a blank text falls back to the display string.
                    if (OdbObject.IsBinaryObjType(watchlistObjRef.DevObjPropRef.ObjectID.Type) && enumValue < watchlistObjRef.StateTextList.Count)
                        text = watchlistObjRef.StateTextList[enumValue];
                    break;
                case LannonexType.BACnetAppDataType.Unsigned:
                    uint state = ((LannonexUnsigned)value).Value;
                    // Multistate states count from 1. For example, state 3 with four texts shows
                    // StateTextList[2], while 0 or a state above the count uses the display
                    // string.
                    if (OdbObject.IsMultistateObjType(watchlistObjRef.DevObjPropRef.ObjectID.Type) && state >= 1 && state <= watchlistObjRef.StateTextList.Count)
                        text = watchlistObjRef.StateTextList[(int)state - 1];
                    break;
            }
            if (string.IsNullOrWhiteSpace(text))
                text = value.FormatDisplayString();

            BACnetProcessObject bacnetProcessObject = watchlistObjRef.BACnetObject as BACnetProcessObject;
            // The unit is appended only for scanned process objects of an analog type with a unit,
            // so objects missing from the scan show no unit.
            if (bacnetProcessObject != null && bacnetProcessObject.UnitId.HasValue && OdbObject.IsAnalogObjType(watchlistObjRef.DevObjPropRef.ObjectID.Type))
                text += " " + MainForm.Current.GetUnitTextShort(bacnetProcessObject.UnitId.Value);

            gridRow.Cells[(int)ColumnTypeGrid.Value].Value = text;
        }

        private void removeSelectedRows()
        {
            if (this.extGrid.SelectedRows.Count == 0)
                return;
            if (MessageBox.Show(this, Resources.IDS_QUERY_REMOVE_FROM_WATCHLIST, Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Copied first, so removing rows doesn't change the collection being walked.
            List<iGRow> rows = new List<iGRow>();
            foreach (iGRow gridRow in this.extGrid.SelectedRows)
                rows.Add(gridRow);
            foreach (iGRow gridRow in rows)
            {
                WatchlistObjectRef watchlistObjRef = (WatchlistObjectRef)gridRow.Tag;
                // Each row unregisters its points, leaves the dictionary under the same key
                // AddObjects used, and then leaves the grid.
                unregisterRow(watchlistObjRef);
                this.watchlistSettings.DevObjPropRefDictionary.Remove(WatchlistSettings.GetKey(watchlistObjRef.DevObjPropRef));
                this.extGrid.Rows.RemoveAt(gridRow.Index);
            }
            updateObjectCount();
            save();
        }

        private void save()
        {
            try
            {
                // A failed write is shown as a warning rather than thrown; the in-memory changes
                // stay, and the next save writes them again.
                this.watchlistSettings.Write(this.WatchlistName, MainForm.Current.PrjInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void WatchlistForm_Load(object sender, EventArgs e)
        {
            // Empty strings, the WatchlistSettings default, keep the constructor's centred 760 by
            // 400 window and the default columns.
            if (!string.IsNullOrWhiteSpace(this.watchlistSettings.Frame00))
                FormBounds.ApplyBounds(this, this.watchlistSettings.Frame00);
            if (!string.IsNullOrWhiteSpace(this.watchlistSettings.GridColumns))
                this.extGrid.SetLayout(this.watchlistSettings.GridColumns);
        }

        private void WatchlistForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isClosing)
                return;
            this.isClosing = true;

            // Unhooked first so no callback is handled during teardown; otherwise the static event
            // would keep a reference to this form.
            BACnetAdvancedHandler.ClientValue -= ClientValue;
            // Rows are unregistered before the handle closes, because unregisterDataPoint needs
            // the handle.
            foreach (iGRow gridRow in this.extGrid.Rows)
                unregisterRow((WatchlistObjectRef)gridRow.Tag);
            if (this.customerHandle != IntPtr.Zero)
            {
                BACnetSession.AdvancedHandler.CloseClientCustomer(this.customerHandle);
                // Zeroing the handle turns any later register or unregister call into a no-op.
                this.customerHandle = IntPtr.Zero;
            }

            // Bounds and column layout are captured while the form still exists and are written
            // together with the reference list.
            this.watchlistSettings.Frame00 = FormBounds.GetBounds(this);
            this.watchlistSettings.GridColumns = this.extGrid.GetLayout();
            save();
        }

        private void unregisterRow(WatchlistObjectRef watchlistObjRef)
        {
            int devInstNum = watchlistObjRef.DevObjPropRef.DeviceID.InstNum;
            LannonexObjectIdentifier objId = watchlistObjRef.DevObjPropRef.ObjectID;
            // All seven candidate properties are unregistered, whether or not insertRow registered
            // them or ClientValue has already removed them.
            foreach (BACnetPropertyID propertyId in new BACnetPropertyID[] { watchlistObjRef.DevObjPropRef.PropertyID,
                BACnetPropertyID.ObjectName, BACnetPropertyID.Description, BACnetPropertyID.Resolution,
                BACnetPropertyID.InactiveText, BACnetPropertyID.ActiveText, BACnetPropertyID.StateText })
            {
                unregisterDataPoint(devInstNum, objId, propertyId);
            }
        }

        private void registerDataPoint(int devInstNum, LannonexObjectIdentifier objId, BACnetPropertyID propertyId, bool subscribe, uint resubscribeInterval, bool poll, uint pollInterval)
        {
            if (this.customerHandle == IntPtr.Zero)
                return;
            // Only the device, object, property and the subscribe and poll settings vary between
            // calls; the other arguments are fixed.
            BACnetSession.AdvancedHandler.RegisterClientDataPoint(this.customerHandle, devInstNum, new BACnetObjectID(objId), propertyId, -1, subscribe, resubscribeInterval, poll, pollInterval, 0, false);
        }

        private void unregisterDataPoint(int devInstNum, LannonexObjectIdentifier objId, BACnetPropertyID propertyId)
        {
            if (this.customerHandle == IntPtr.Zero)
                return;
            BACnetSession.AdvancedHandler.UnregisterClientDataPoint(this.customerHandle, devInstNum, new BACnetObjectID(objId), propertyId, -1, false, true);
        }
    }
}
