/*
 * Shows a modal dialog that checks the notification class setup of scanned BACnet devices and
 * lists its findings on three tabs. It covers objects that point to a notification class their
 * device lacks, notification class objects no object in the same device points to, and
 * notification class objects whose own notification class value differs from their instance
 * number. On load, each grid gets its columns first, then any saved column layout, then its rows
 * from the main form's scan tree. Closing the form writes the window bounds and the three grid
 * layouts back to the project settings that the next load reads. Print and Export both turn
 * whichever tab is selected into a DataTable through the main form's shared helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BACnet;
using Lannonex.Data;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    /// <summary>
    /// plausibility notification classes dialog
    /// </summary>
    public class PlausibilityNCForm : Form
    {
        // ReSharper disable InconsistentNaming

        /// <summary>
        /// columns of the grids missing and not referenced
        /// </summary>
        private enum ColumnTypeGrid
        {
            /// <summary>
            /// Each value is the index of a column in the Missing and Not Referenced grids, so the
            /// order here must match the column name, header and width arrays built in
            /// initGridMissing and initGridNotReferenced.
            /// </summary>
            NotificationClass,
            ObjInst,
            ObjName,
            Descr,
            DevInst,
            VendorName,
            Device
        }

        /// <summary>
        /// columns of the grid incorrect
        /// </summary>
        private enum ColumnTypeGridIncorrect
        {
            /// <summary>
            /// Error comes first, so every other member sits one index higher than in
            /// ColumnTypeGrid; the arrays in initGridIncorrect follow this order and hold eight
            /// entries instead of seven.
            /// </summary>
            Error,
            NotificationClass,
            ObjInst,
            ObjName,
            Descr,
            DevInst,
            VendorName,
            Device
        }

        // ReSharper restore InconsistentNaming

        /// <summary>
        /// the main form
        /// </summary>
        private MainForm mainForm = null;

        // ReSharper disable once InconsistentNaming
        private IContainer components;
        /// <summary>
        /// Designer-created controls; each grid sits on its own tab page, and createPrintData
        /// matches the selected page to its grid.
        /// </summary>
        private Button buttonClose;
        private ALROREN.Controls.ExtGrid extGridMissing;
        private Button buttonExport;
        private TabControl tabControl;
        private TabPage tabPageMissing;
        private TabPage tabPageNotReferenced;
        private TabPage tabPageIncorrect;
        private ALROREN.Controls.ExtGrid extGridNotReferenced;
        private ALROREN.Controls.ExtGrid extGridIncorrect;
        private Button buttonPrint;

        /// <summary>
        /// plausibility notification classes dialog
        /// </summary>
        /// <param name="mainForm">the main form</param>
        public PlausibilityNCForm(MainForm mainForm)
        {
            // The designer controls must exist before the fields below are used, and the Load
            // handler wired in here does the grid setup later.
            InitializeComponent();

            // Kept for the scan tree, property texts and report helpers; the window and layout
            // settings are read through MainForm.Current instead.
            this.mainForm = mainForm;

            // Gives the tab control the keyboard focus when the dialog opens, so the arrow keys
            // switch between the three result tabs.
            this.ActiveControl = this.tabControl;

            this.initControls();
        }

        /// <summary>
        /// init controls
        /// </summary>
        private void initControls()
        {
        }

        /// <summary>
        /// load the dialog
        /// </summary>
        private void PlausibilityNCForm_Load(object sender, EventArgs e)
        {
            // Setze die Fenstergrösse/-position
            if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityNcFrame))
            {
                // Only a non-blank saved frame string is applied, so on first use the form keeps
                // the size and position set by the designer resources.
                ALROREN.Common.FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.PlausibilityNcFrame);
            }

            // init Grid
            this.initGridMissing();
            // Columns must exist before SetLayout below, which restores saved widths and order
            // onto them, and before the fill methods, which address cells by column index.
            this.initGridNotReferenced();
            this.initGridIncorrect();

            // restore the Grid columns
            if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityNcMissingGridColumns))
            {
                // Each layout string is the one written by GetLayout in PlausibilityNcFrame's
                // closing handler, so restore and save form a round trip per grid.
                this.extGridMissing.SetLayout(MainForm.Current.PrjSettings.PlausibilityNcMissingGridColumns);
            }

            if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityNcNotReferencedGridColumns))
            {
                this.extGridNotReferenced.SetLayout(MainForm.Current.PrjSettings.PlausibilityNcNotReferencedGridColumns);
            }

            if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.PlausibilityNcIncorrectGridColumns))
            {
                this.extGridIncorrect.SetLayout(MainForm.Current.PrjSettings.PlausibilityNcIncorrectGridColumns);
            }

            // fill Grid
            this.fillGridMissing();
            // Each fill method catches its own exceptions, so a failure while filling one grid
            // still lets the next grids be filled.
            this.fillGridNotReferenced();
            this.fillGridIncorrect();
        }

        /// <summary>
        /// init grid missing
        /// </summary>
        private void initGridMissing()
        {
            string headers;
            // The header texts are joined with commas here and split apart again below, so none of
            // the display texts may contain a comma, or headers would slide out of line with their
            // columns.
            headers = Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType),
                (int)BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS);
            headers += "," +
                       Lannonex.Data.LannonexSequence.GetDisplayStringForType(typeof(Lannonex.Data.LannonexDevObjReference), (int)0);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME, null);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION, null);
            headers += "," +
                       Lannonex.Data.LannonexSequence.GetDisplayStringForType(typeof(Lannonex.Data.LannonexDevObjReference), (int)1);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_VENDOR_NAME, null);
            // The last header combines the object name text with the device type name in
            // parentheses, giving a caption such as "Name (Device)" for the device name column.
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME, null) +
                       " (" +
                       Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType),
                           (int)BACnet.Types.BACnetObjectType.OBJECT_DEVICE) + ")";

            // Yields seven headers, which must line up one to one with arWidth and arColName; the
            // loop below indexes all three with the same i.
            var arHeader = headers.Split(',');
            var arWidth = new[] { 100, 160, 250, 250, 100, 200, 160 };
            var arColName = new[]
            {
                "NotificationClass", "ObjInst", "ObjName", "Descr", "DevInst",
                "VendorName", "Device"
            };

            this.extGridMissing.RowMode = true;
            this.extGridMissing.GridLines.ExtendMode = iGGridLinesMode.Both;

            this.extGridMissing.Cols.Clear();
            // A row height of 19 pixels is set on the default row before any rows exist, so rows
            // added by fillGridMissing take it over.
            this.extGridMissing.DefaultRow.Height = 19;

            for (int i = 0; i < arColName.Length; i++)
            {
                var oColumn = this.extGridMissing.Cols.Add(
                    arColName[i],
                    arHeader[i],
                    arWidth[i]);
                // ByText compares cell texts, so a numeric column sorted by the user orders 10
                // before 9.
                oColumn.SortType = iGSortType.ByText;
                oColumn.MinWidth = 30;
                
                // Only the notification class number is centered; every other column, header and
                // cells alike, is left-aligned.
                if (i == (int)ColumnTypeGrid.NotificationClass)
                {
                    oColumn.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                    oColumn.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                }
                else
                {
                    oColumn.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                    oColumn.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                }

                // Tags each column with its enum member so other code can find what a column holds
                // even after the user has reordered columns.
                this.extGridMissing.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            this.extGridMissing.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridMissing.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridMissing.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridMissing.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridMissing.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridMissing.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // The default widths array is stored on the grid's Tag.
            this.extGridMissing.Tag = arWidth;

            // Sort grid
            this.extGridMissing.SortObject.Add("VendorName");

            // Sorts by vendor name; with no rows yet this only sets up the sort that
            // fillGridMissing applies again after filling.
            this.extGridMissing.Sort();
        }

        /// <summary>
        /// init grid not referenced
        /// </summary>
        private void initGridNotReferenced()
        {
            string headers;
            // Builds the same seven headers as initGridMissing, since both grids list the same
            // kind of row and share ColumnTypeGrid.
            headers = Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType),
                (int)BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS);
            headers += "," +
                       Lannonex.Data.LannonexSequence.GetDisplayStringForType(typeof(Lannonex.Data.LannonexDevObjReference), (int)0);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME, null);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION, null);
            headers += "," +
                       Lannonex.Data.LannonexSequence.GetDisplayStringForType(typeof(Lannonex.Data.LannonexDevObjReference), (int)1);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_VENDOR_NAME, null);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME, null) +
                       " (" +
                       Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType),
                           (int)BACnet.Types.BACnetObjectType.OBJECT_DEVICE) + ")";

            var arHeader = headers.Split(',');
            var arWidth = new[] { 100, 160, 250, 250, 100, 200, 160 };
            var arColName = new[]
            {
                "NotificationClass", "ObjInst", "ObjName", "Descr", "DevInst",
                "VendorName", "Device"
            };

            // Setup mirrors initGridMissing step for step: cleared columns, row height 19, ByText
            // sorting, minimum width 30 and a centered notification class column.
            this.extGridNotReferenced.RowMode = true;
            this.extGridNotReferenced.GridLines.ExtendMode = iGGridLinesMode.Both;

            this.extGridNotReferenced.Cols.Clear();
            this.extGridNotReferenced.DefaultRow.Height = 19;

            for (int i = 0; i < arColName.Length; i++)
            {
                var oColumn = this.extGridNotReferenced.Cols.Add(
                    arColName[i],
                    arHeader[i],
                    arWidth[i]);
                oColumn.SortType = iGSortType.ByText;
                oColumn.MinWidth = 30;
                
                if (i == (int)ColumnTypeGrid.NotificationClass)
                {
                    oColumn.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                    oColumn.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                }
                else
                {
                    oColumn.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                    oColumn.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                }

                // The column tag uses ColumnTypeGrid, so this grid has the same column indexes as
                // the Missing grid.
                this.extGridNotReferenced.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            this.extGridNotReferenced.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridNotReferenced.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridNotReferenced.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridNotReferenced.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridNotReferenced.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridNotReferenced.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            this.extGridNotReferenced.Tag = arWidth;

            // Sort grid
            this.extGridNotReferenced.SortObject.Add("VendorName");

            // Sets vendor name as the sort key; fillGridNotReferenced sorts again once its rows
            // are in.
            this.extGridNotReferenced.Sort();
        }

        /// <summary>
        /// init grid incorrect
        /// </summary>
        private void initGridIncorrect()
        {
            string headers;
            // Error heads the first column, so this header string has eight parts, one more than
            // in the other two grids.
            headers = ValbeRix.Properties.Resources.IDS_ERROR;
            headers += "," + Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType),
                (int)BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS);
            headers += "," +
                       Lannonex.Data.LannonexSequence.GetDisplayStringForType(typeof(Lannonex.Data.LannonexDevObjReference), (int)0);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME, null);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION, null);
            headers += "," +
                       Lannonex.Data.LannonexSequence.GetDisplayStringForType(typeof(Lannonex.Data.LannonexDevObjReference), (int)1);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_VENDOR_NAME, null);
            headers += "," + this.mainForm.GetBACnetPropertyText(BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME, null) +
                       " (" +
                       Lannonex.Data.LannonexEnumerated.GetDisplayStringForType(typeof(BACnet.Types.BACnetObjectType),
                           (int)BACnet.Types.BACnetObjectType.OBJECT_DEVICE) + ")";

            var arHeader = headers.Split(',');
            // Eight widths, one per column name below; the Error column gets the widest width, 230
            // pixels.
            var arWidth = new[] { 230, 100, 120, 200, 200, 90, 140, 150 };
            var arColName = new[]
            {
                "Error", "NotificationClass", "ObjInst", "ObjName", "Descr", "DevInst",
                "VendorName",
                "Device"
            };

            // Same grid setup as the other two grids, except that it runs over eight columns.
            this.extGridIncorrect.RowMode = true;
            this.extGridIncorrect.GridLines.ExtendMode = iGGridLinesMode.Both;

            this.extGridIncorrect.Cols.Clear();
            this.extGridIncorrect.DefaultRow.Height = 19;

            for (int i = 0; i < arColName.Length; i++)
            {
                var oColumn = this.extGridIncorrect.Cols.Add(
                    arColName[i],
                    arHeader[i],
                    arWidth[i]);
                oColumn.SortType = iGSortType.ByText;
                oColumn.MinWidth = 30;

                // Compares against ColumnTypeGridIncorrect, so the centered column is index 1, the
                // notification class, and the Error column stays left-aligned.
                if (i == (int)ColumnTypeGridIncorrect.NotificationClass)
                {
                    oColumn.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                    oColumn.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                }
                else
                {
                    oColumn.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                    oColumn.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                }

                // Tags hold ColumnTypeGridIncorrect members, so code reading them must not mix
                // them up with ColumnTypeGrid members.
                this.extGridIncorrect.Cols[i].Tag = (ColumnTypeGridIncorrect)i;
            }

            this.extGridIncorrect.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridIncorrect.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridIncorrect.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridIncorrect.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridIncorrect.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridIncorrect.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            this.extGridIncorrect.Tag = arWidth;

            // Sort grid
            this.extGridIncorrect.SortObject.Add("VendorName");

            // Vendor name is the sort key here too, even though Error is the first column.
            this.extGridIncorrect.Sort();
        }

        /// <summary>
        /// fill grid missing
        /// </summary>
        private void fillGridMissing()
        {
            // Clearing before the try means that if the scan walk fails, the grid stays empty
            // rather than showing rows from an earlier fill.
            this.extGridMissing.Rows.Clear();

            try
            {
                // The scan tree is walked as three levels: device nodes tagged with a
                // BACnetDevice, object type nodes under them, and object nodes tagged with the
                // object itself.
                var scanTreeNode = this.mainForm.ScanTreeNode;

                // Collects referencing objects, not notification classes: each entry is an object
                // whose referenced class could not be found in its own device.
                var notificationClasses = new List<BACnetProcessObject>();

                foreach (BACnetDeviceTreeNode deviceNode in scanTreeNode.Nodes)
                {
                    // get Device Access
                    var device = (BACnetDevice)deviceNode.Tag;

                    foreach (BACnetObjectTypeTreeNode objectTypeNode in deviceNode.Nodes)
                    {
                        foreach (BACnetObjectTreeNode notificationObjectNode in objectTypeNode.Nodes)
                        {
                            var objAccess = (BACnetObject)notificationObjectNode.Tag;

                            // Device objects are skipped before the cast below, which requires
                            // every remaining object to be a BACnetProcessObject; any other type
                            // throws and ends the fill through the catch.
                            if (objAccess.ObjId.Type == BACnet.Types.BACnetObjectType.OBJECT_DEVICE)
                            {
                                continue;
                            }

                            var element = (BACnetProcessObject)objAccess;
                            // Notification class objects are left out as referencing objects here;
                            // whether their own value matches is checked by fillGridIncorrect.
                            if (objAccess.ObjId.Type == BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS)
                            {
                                continue;
                            }

                            var notificationClass = element.NotificationClass;
                            // Objects without a notification class value reference nothing, so
                            // they can never count as missing a class.
                            if (!notificationClass.HasValue)
                            {
                                continue;
                            }

                            // Builds a probe object holding only the identifier of the required
                            // class, for example notification class 3 gives the identifier
                            // (notification class, 3), so it can be compared against the device's
                            // object list.
                            var requiredNC = new BACnetProcessObject(
                                new LannonexObjectIdentifier(BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)notificationClass.Value));

                            // A negative BinarySearch result means no matching identifier was
                            // found, which depends on the device's object list being kept in the
                            // order the search compares by. Example: an object referencing class 3
                            // in a device that has classes 1 and 2 is added to the list.
                            if (device.BACnetObjectList.BinarySearch(requiredNC) < 0)
                            {
                                notificationClasses.Add(element);
                            }
                        }
                    }
                }

                // Im Grid anzeigen
                this.extGridMissing.Rows.Clear();
                // Setting Count creates all rows at once, so rows[i] below lines up with
                // notificationClasses[i].
                this.extGridMissing.Rows.Count = notificationClasses.Count;

                for (int i = 0; i < notificationClasses.Count; i++)
                {
                    var element = notificationClasses[i];
                    var oRow = this.extGridMissing.Rows[i];

                    // The row tag keeps the BACnet object, so the source object of each row can be
                    // found again whatever the sort order.
                    oRow.Tag = element;

                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].ReadOnly = iGBool.True;
                    // The class number the object points to is shown in red and bold, since it is
                    // the value that has no matching object in the device.
                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].Value = element.NotificationClass.Value;
                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].ForeColor = Color.Red;
                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].Font = new Font(this.extGridMissing.Font, FontStyle.Bold);

                    oRow.Cells[(int)ColumnTypeGrid.ObjInst].ValueType = typeof(GridObjectIdentifier);
                    oRow.Cells[(int)ColumnTypeGrid.ObjInst].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.ObjInst].Value = new GridObjectIdentifier(element.ObjId);

                    oRow.Cells[(int)ColumnTypeGrid.ObjName].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.ObjName].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.ObjName].Value = element.ObjName;

                    oRow.Cells[(int)ColumnTypeGrid.Descr].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.Descr].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.Descr].Value = element.Descr;

                    oRow.Cells[(int)ColumnTypeGrid.DevInst].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.DevInst].ReadOnly = iGBool.True;
                    // Device number, vendor and device name come from the object's own device, so
                    // each row shows where the dangling reference sits.
                    oRow.Cells[(int)ColumnTypeGrid.DevInst].Value = element.BACnetDevice.DeviceNumber.ToString();

                    oRow.Cells[(int)ColumnTypeGrid.VendorName].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.VendorName].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.VendorName].Value = element.BACnetDevice.BACnetDeviceObject.VendorName;

                    oRow.Cells[(int)ColumnTypeGrid.Device].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.Device].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.Device].Value = element.BACnetDevice.DeviceName;
                }

                // Sort grid
                this.extGridMissing.Sort();
            }
            catch (Exception ex)
            {
                // Any exception during the walk or the fill is shown to the user as a message box,
                // and the grid keeps whatever rows were already written.
                MessageBox.Show(this, ex.Message, ValbeRix.Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// fill grid not referenced
        /// </summary>
        private void fillGridNotReferenced()
        {
            // Cleared before the try, so a failed walk leaves this grid empty as well.
            this.extGridNotReferenced.Rows.Clear();

            try
            {
                var scanTreeNode = this.mainForm.ScanTreeNode;

                // Collects notification class objects that no other object in the same device
                // points to.
                var notReferencedNotificationClasses = new List<BACnetProcessObject>();

                foreach (BACnetDeviceTreeNode deviceNode in scanTreeNode.Nodes)
                {
                    // Built afresh for each device, so a reference from one device never marks a
                    // class of another device as used. Keys are instance numbers, values the class
                    // objects.
                    var calls = new Dictionary<uint, BACnetProcessObject>();

                    foreach (BACnetObjectTypeTreeNode objectTypeNode in deviceNode.Nodes)
                    {
                        // The object type node's tag is cast to the object type; only the
                        // notification class branch fills the dictionary.
                        if ((BACnet.Types.BACnetObjectType)objectTypeNode.Tag != BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS)
                            continue;

                        foreach (BACnetObjectTreeNode notificationObjectNode in objectTypeNode.Nodes)
                        {
                            var notificationClass = (BACnetProcessObject)notificationObjectNode.Tag;

                            // Dictionary.Add throws on a repeated key, so two class objects with
                            // the same instance number in one device end the fill through the
                            // catch below.
                            calls.Add((uint)notificationClass.ObjId.InstNum, notificationClass);
                        }
                    }

                    // Second pass over the same device: every object that references a class
                    // crosses that class off the dictionary.
                    foreach (BACnetObjectTypeTreeNode objectTypeNode in deviceNode.Nodes)
                    {
                        foreach (BACnetObjectTreeNode notificationObjectNode in objectTypeNode.Nodes)
                        {
                            var objAccess = (BACnetObject)notificationObjectNode.Tag;

                            if (objAccess.ObjId.Type == BACnet.Types.BACnetObjectType.OBJECT_DEVICE)
                            {
                                continue;
                            }

                            // As in fillGridMissing, device objects are skipped before this cast,
                            // and notification class objects are skipped after it, so classes
                            // never cross themselves off.
                            var element = (BACnetProcessObject)objAccess;
                            if (objAccess.ObjId.Type == BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS)
                            {
                                continue;
                            }

                            if (element.NotificationClass.HasValue)
                            {
                                // Remove does nothing for a key that is not present, so a
                                // reference to a class the device lacks has no effect here.
                                // Example: classes 1, 2 and 3 with references to 1 and 3 leave
                                // only class 2.
                                calls.Remove(element.NotificationClass.Value);
                            }
                        }
                    }

                    // Whatever is left in the dictionary after both passes is a class nobody in
                    // this device references.
                    foreach (var call in calls)
                    {
                        notReferencedNotificationClasses.Add(call.Value);
                    }
                }

                // Im Grid anzeigen
                this.extGridNotReferenced.Rows.Clear();
                // One row per unreferenced class, created in one step so the indexes match the
                // list.
                this.extGridNotReferenced.Rows.Count = notReferencedNotificationClasses.Count;

                for (int i = 0; i < notReferencedNotificationClasses.Count; i++)
                {
                    var element = notReferencedNotificationClasses[i];
                    var oRow = this.extGridNotReferenced.Rows[i];

                    // Each row here stands for a notification class object itself, not for an
                    // object that references one.
                    oRow.Tag = element;

                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].ReadOnly = iGBool.True;
                    // Shows the class object's own notification class value, which is nullable;
                    // the ObjInst column next to it shows the class's instance number.
                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].Value = element.NotificationClass;
                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].ForeColor = Color.Red;
                    oRow.Cells[(int)ColumnTypeGrid.NotificationClass].Font = new Font(this.extGridMissing.Font, FontStyle.Bold);

                    oRow.Cells[(int)ColumnTypeGrid.ObjInst].ValueType = typeof(GridObjectIdentifier);
                    oRow.Cells[(int)ColumnTypeGrid.ObjInst].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.ObjInst].Value = new GridObjectIdentifier(element.ObjId);

                    oRow.Cells[(int)ColumnTypeGrid.ObjName].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.ObjName].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.ObjName].Value = element.ObjName;

                    oRow.Cells[(int)ColumnTypeGrid.Descr].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.Descr].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.Descr].Value = element.Descr;

                    oRow.Cells[(int)ColumnTypeGrid.DevInst].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.DevInst].ReadOnly = iGBool.True;
                    // Device columns come from the device that owns the unreferenced class.
                    oRow.Cells[(int)ColumnTypeGrid.DevInst].Value = element.BACnetDevice.DeviceNumber.ToString();

                    oRow.Cells[(int)ColumnTypeGrid.VendorName].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.VendorName].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.VendorName].Value = element.BACnetDevice.BACnetDeviceObject.VendorName;

                    oRow.Cells[(int)ColumnTypeGrid.Device].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGrid.Device].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGrid.Device].Value = element.BACnetDevice.DeviceName;
                }

                // Sort grid
                this.extGridNotReferenced.Sort();
            }
            catch (Exception ex)
            {
                // Errors, including the duplicate key case above, end up here and are shown to the
                // user; rows already written stay in the grid.
                MessageBox.Show(this, ex.Message, ValbeRix.Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// fill grid incorrect
        /// </summary>
        private void fillGridIncorrect()
        {
            // Cleared before the try, as in the other two fill methods.
            this.extGridIncorrect.Rows.Clear();

            try
            {
                var scanTreeNode = this.mainForm.ScanTreeNode;

                // Collects notification class objects whose own notification class value is either
                // missing or differs from their instance number.
                var incorrect = new List<BACnetProcessObject>();

                foreach (BACnetDeviceTreeNode deviceNode in scanTreeNode.Nodes)
                {
                    foreach (BACnetObjectTypeTreeNode objectTypeNode in deviceNode.Nodes)
                    {
                        // Only notification class branches are looked at, so every object node
                        // reached below is cast straight to BACnetProcessObject.
                        if ((BACnet.Types.BACnetObjectType)objectTypeNode.Tag != BACnet.Types.BACnetObjectType.OBJECT_NOTIFICATION_CLASS)
                            continue;

                        foreach (BACnetObjectTreeNode notificationObjectNode in objectTypeNode.Nodes)
                        {
                            var objAccess = (BACnetProcessObject)notificationObjectNode.Tag;

                            // A class passes only when its value is present and equal to its
                            // instance number. Example: instance 5 with value 5 is skipped,
                            // instance 5 with value 7 or with no value is listed.
                            if (objAccess.NotificationClass.HasValue && objAccess.ObjId.InstNum == objAccess.NotificationClass.Value)
                            {
                                continue;
                            }

                            incorrect.Add(objAccess);
                        }
                    }
                }

                // Im Grid anzeigen
                this.extGridIncorrect.Rows.Clear();
                // Creates one row per failing class object in one step, keeping list and row
                // indexes in step.
                this.extGridIncorrect.Rows.Count = incorrect.Count;

                for (int i = 0; i < incorrect.Count; i++)
                {
                    var element = incorrect[i];
                    var oRow = this.extGridIncorrect.Rows[i];

                    oRow.Tag = element;

                    oRow.Cells[(int)ColumnTypeGridIncorrect.Error].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGridIncorrect.Error].ReadOnly = iGBool.True;
                    // Every row gets the same error text, since this grid checks only one rule.
                    oRow.Cells[(int)ColumnTypeGridIncorrect.Error].Value = ValbeRix.Properties.Resources.IDS_PLAUSIBILITY_NC_ERROR1;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.Error].ForeColor = Color.Red;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.Error].Font = new Font(this.extGridMissing.Font, FontStyle.Bold);

                    oRow.Cells[(int)ColumnTypeGridIncorrect.NotificationClass].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGridIncorrect.NotificationClass].ReadOnly = iGBool.True;
                    // Both the class value and the instance number are shown in red and bold,
                    // since the error lies in the two not matching; the value cell is empty when
                    // the property is missing.
                    oRow.Cells[(int)ColumnTypeGridIncorrect.NotificationClass].Value = element.NotificationClass;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.NotificationClass].ForeColor = Color.Red;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.NotificationClass].Font = new Font(this.extGridMissing.Font, FontStyle.Bold);

                    oRow.Cells[(int)ColumnTypeGridIncorrect.ObjInst].ValueType = typeof(GridObjectIdentifier);
                    oRow.Cells[(int)ColumnTypeGridIncorrect.ObjInst].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.ObjInst].Value = new GridObjectIdentifier(element.ObjId);
                    oRow.Cells[(int)ColumnTypeGridIncorrect.ObjInst].ForeColor = Color.Red;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.ObjInst].Font = new Font(this.extGridMissing.Font, FontStyle.Bold);

                    oRow.Cells[(int)ColumnTypeGridIncorrect.ObjName].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGridIncorrect.ObjName].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.ObjName].Value = element.ObjName;

                    oRow.Cells[(int)ColumnTypeGridIncorrect.Descr].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGridIncorrect.Descr].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.Descr].Value = element.Descr;

                    oRow.Cells[(int)ColumnTypeGridIncorrect.DevInst].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGridIncorrect.DevInst].ReadOnly = iGBool.True;
                    // The device columns show which device holds the class object that failed the
                    // check.
                    oRow.Cells[(int)ColumnTypeGridIncorrect.DevInst].Value = element.BACnetDevice.DeviceNumber.ToString();

                    oRow.Cells[(int)ColumnTypeGridIncorrect.VendorName].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGridIncorrect.VendorName].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.VendorName].Value = element.BACnetDevice.BACnetDeviceObject.VendorName;

                    oRow.Cells[(int)ColumnTypeGridIncorrect.Device].ValueType = typeof(String);
                    oRow.Cells[(int)ColumnTypeGridIncorrect.Device].ReadOnly = iGBool.True;
                    oRow.Cells[(int)ColumnTypeGridIncorrect.Device].Value = element.BACnetDevice.DeviceName;
                }

                // Sort grid
                this.extGridIncorrect.Sort();
            }
            catch (Exception ex)
            {
                // Any exception is shown in a message box instead of reaching the Load handler, so
                // the dialog still opens.
                MessageBox.Show(this, ex.Message, ValbeRix.Properties.Resources.IDS_APP_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// create data for print
        /// </summary>
        /// <returns>the DataTable for print</returns>
        private DataTable createPrintData()
        {
            // The selected tab decides both the grid to print and the subtitle; the three branches
            // cover the three tab pages the designer adds.
            iGrid currentGrid = null;
            string extendedTitle = "";
            if (this.tabControl.SelectedTab == this.tabPageMissing)
            {
                currentGrid = this.extGridMissing;
                extendedTitle = ValbeRix.Properties.Resources.IDS_PLAUSIBILITY_NC_MISSING;
            }
            else if (this.tabControl.SelectedTab == this.tabPageNotReferenced)
            {
                currentGrid = this.extGridNotReferenced;
                extendedTitle = ValbeRix.Properties.Resources.IDS_PLAUSIBILITY_NC_NOTREFERENCED;
            }
            else if (this.tabControl.SelectedTab == this.tabPageIncorrect)
            {
                currentGrid = this.extGridIncorrect;
                extendedTitle = ValbeRix.Properties.Resources.IDS_PLAUSIBILITY_NC_INCORRECT;
            }
            else
            {
                // Reached only if the selected tab is none of the three pages, for example when no
                // tab is selected.
                throw new InvalidOperationException("tabControl.SelectedTab");
            }

            // Delegates table building to the main form, passing a fixed name, the grid, the
            // plausibility title, the tab subtitle and a flag.
            return this.mainForm.CreatePrintDataDefault("PlausibilityNC", currentGrid, ValbeRix.Properties.Resources.IDS_PLAUSIBILITY, extendedTitle, true);
        }

        /// <summary>
        /// export the selected grid as CSV
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Export writes out the same table that Print uses, built from the grid on the tab
            // that is selected when the button is clicked.
            MainForm.Current.ExportReportCSV(this.createPrintData(), this);
        }

        /// <summary>
        /// print the selected grid
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Print shows the main form's report builder for the selected tab's table, with this
            // dialog as owner.
            this.mainForm.ShowReportBuilder(this.createPrintData(), this);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Standard designer disposal: the components container is released only on explicit
            // disposal, not during finalization.
            if( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlausibilityNCForm));
            this.buttonClose = new System.Windows.Forms.Button();
            this.extGridMissing = new ALROREN.Controls.ExtGrid();
            this.buttonExport = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageMissing = new System.Windows.Forms.TabPage();
            this.tabPageNotReferenced = new System.Windows.Forms.TabPage();
            this.extGridNotReferenced = new ALROREN.Controls.ExtGrid();
            this.tabPageIncorrect = new System.Windows.Forms.TabPage();
            this.extGridIncorrect = new ALROREN.Controls.ExtGrid();
            this.buttonPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.extGridMissing)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageMissing.SuspendLayout();
            this.tabPageNotReferenced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridNotReferenced)).BeginInit();
            this.tabPageIncorrect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extGridIncorrect)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // extGridMissing
            // 
            resources.ApplyResources(this.extGridMissing, "extGridMissing");
            this.extGridMissing.Name = "extGridMissing";
            this.extGridMissing.RowMode = true;
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageMissing);
            this.tabControl.Controls.Add(this.tabPageNotReferenced);
            this.tabControl.Controls.Add(this.tabPageIncorrect);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageMissing
            // 
            this.tabPageMissing.Controls.Add(this.extGridMissing);
            resources.ApplyResources(this.tabPageMissing, "tabPageMissing");
            this.tabPageMissing.Name = "tabPageMissing";
            this.tabPageMissing.UseVisualStyleBackColor = true;
            // 
            // tabPageNotReferenced
            // 
            this.tabPageNotReferenced.Controls.Add(this.extGridNotReferenced);
            resources.ApplyResources(this.tabPageNotReferenced, "tabPageNotReferenced");
            this.tabPageNotReferenced.Name = "tabPageNotReferenced";
            this.tabPageNotReferenced.UseVisualStyleBackColor = true;
            // 
            // extGridNotReferenced
            // 
            resources.ApplyResources(this.extGridNotReferenced, "extGridNotReferenced");
            this.extGridNotReferenced.Name = "extGridNotReferenced";
            this.extGridNotReferenced.RowMode = true;
            // 
            // tabPageIncorrect
            // 
            this.tabPageIncorrect.Controls.Add(this.extGridIncorrect);
            resources.ApplyResources(this.tabPageIncorrect, "tabPageIncorrect");
            this.tabPageIncorrect.Name = "tabPageIncorrect";
            this.tabPageIncorrect.UseVisualStyleBackColor = true;
            // 
            // extGridIncorrect
            // 
            resources.ApplyResources(this.extGridIncorrect, "extGridIncorrect");
            this.extGridIncorrect.Name = "extGridIncorrect";
            this.extGridIncorrect.RowMode = true;
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // PlausibilityNCForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "PlausibilityNCForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlausibilityNCForm_FormClosing);
            this.Load += new System.EventHandler(this.PlausibilityNCForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extGridMissing)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageMissing.ResumeLayout(false);
            this.tabPageNotReferenced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridNotReferenced)).EndInit();
            this.tabPageIncorrect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extGridIncorrect)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stores the window bounds and all three grid layouts on every close, so the next Load
        /// restores them; the settings object is reached through MainForm.Current, the same way
        /// Load reads it.
        /// </summary>
        private void PlausibilityNCForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.Current.PrjSettings.PlausibilityNcFrame = ALROREN.Common.FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.PlausibilityNcMissingGridColumns = this.extGridMissing.GetLayout();
            MainForm.Current.PrjSettings.PlausibilityNcNotReferencedGridColumns = this.extGridNotReferenced.GetLayout();
            MainForm.Current.PrjSettings.PlausibilityNcIncorrectGridColumns = this.extGridIncorrect.GetLayout();
        }
    }
}
