/*
 * Shows the 16 slots of a BACnet object's priority array in a three-column grid: priority number
 * with icon, formatted value, and description. initControls fills the image list with 16 numbered
 * priority icons plus four symbol icons, then builds the columns and leaves the grid disabled.
 * updateControls finds the PriorityArray property in the object's sorted property list, formats
 * each slot by object type, and on its first run creates the rows or on later runs overwrites them
 * in place. Typing into cells is refused; the value column's ellipsis button opens
 * SetSinglePriorityValueForm for the clicked slot, passing the raw value kept in the row's Tag.
 */
using BACnet;
using BACnet.Types;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Lannonex.Data;
using ALROREN.Database;
using ALROREN.Controls;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    public partial class PropPriorityArrayUC : ObjAttrUserControl
    {
        /// <summary>
        /// initGrid casts its column loop index to this enum, so the member order must match the
        /// order of the names and widths arrays, and the column indices 0 to 2 used when filling
        /// rows.
        /// </summary>
        enum ColumnTypeGrid
        {
            Priority,
            Value,
            Descr
        }
        
        public PropPriorityArrayUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of the Add calls fixes each icon's index in the image list, and grid cells
        /// refer to icons only by that index.
        /// </summary>
        protected override void initControls()
        {
            // Priority i lands at index i - 1, so priorities 1 to 16 fill indices 0 to 15.
            for (int i = 1; i <= 16; i++) {               
                this.imageListCmdPrio.Images.Add(
                    OdbStatusIcons.GetCommandPrioIcon(i, OdbCommandPrioSymbol.Default));
            }
                       
            // The four symbol icons are requested with -1 instead of a priority number and take
            // indices 16 to 19, in the order LifeSafety, UnitProtect, Manual, Schedule.
            this.imageListCmdPrio.Images.Add(OdbStatusIcons.GetCommandPrioIcon(-1, OdbCommandPrioSymbol.LifeSafety));
            this.imageListCmdPrio.Images.Add(OdbStatusIcons.GetCommandPrioIcon(-1, OdbCommandPrioSymbol.UnitProtect));
            this.imageListCmdPrio.Images.Add(OdbStatusIcons.GetCommandPrioIcon(-1, OdbCommandPrioSymbol.Manual));
            this.imageListCmdPrio.Images.Add(OdbStatusIcons.GetCommandPrioIcon(-1, OdbCommandPrioSymbol.Schedule));            
            initGrid();
        }

        private void initGrid()
        {
            // Header captions come from a comma-separated resource string, which must hold at
            // least three entries or cols[i] throws IndexOutOfRangeException.
            string[] cols = Properties.Resources.IDS_PRIORITY_ARRAY_COLS.Split(',');
            int[] widths = { 80, 200, 280 };
            string[] names = { "Priority", "Value", "Descr" };
            this.extGrid.RowMode = true;
            this.extGrid.GridLines.ExtendMode = iGGridLinesMode.ExtendIfRowMode;

            // Clearing first keeps a repeated call from appending a second set of columns.
            this.extGrid.Cols.Clear();
            this.extGrid.Header.AllowPress = false;
            this.extGrid.SelectionMode = iGSelectionMode.One;
            this.extGrid.DefaultRow.Height = 20;
            for (int i = 0; i < names.Length; i++) {
                iGCol col = this.extGrid.Cols.Add(names[i], cols[i], widths[i]);
                col.SortType = iGSortType.ByValue;
                col.MinWidth = 30;
                // Only the Value column gets an ellipsis button; its click reaches
                // extGrid_CellEllipsisButtonClick through the handler wired in
                // InitializeComponent.
                switch ((ColumnTypeGrid)i) {
                    case ColumnTypeGrid.Priority:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.ImageAlign = iGContentAlignment.MiddleLeft;                        
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                    case ColumnTypeGrid.Value:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft; 
                        col.CellStyle.TypeFlags = iGCellTypeFlags.HasEllipsisButton;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                }

                // Each column carries its enum member in Tag so later code can identify it without
                // relying on the position.
                this.extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }
            
            #region misc

            this.extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight; 
            #endregion

            // The default widths array is kept on the grid's own Tag.
            this.extGrid.Tag = widths;
            // The grid stays disabled until updateControls finds a priority array with exactly 16
            // entries.
            this.extGrid.Enabled = false;
        }

        /// <summary>
        /// If the property is missing, is not an array, or does not have 16 entries, the method
        /// returns without touching the grid, so earlier rows and the enabled state stay as they
        /// were.
        /// </summary>
        protected override void updateControls()
        {
            BACnetObject obj = objAttrInfo.BACnetObject;
            List<BACnetProperty> propList = objAttrInfo.PropertyList;
            BACnetProperty target = new BACnetProperty(BACnetPropertyID.PriorityArray);
            // The probe carries only the property ID; List.BinarySearch needs the list sorted in
            // the order BACnetProperty compares by, and a negative result means the property is
            // absent.
            int index = propList.BinarySearch(target);
            if (index >= 0) {
                target = propList[index];
                LannonexType value = target.Value;
                if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.ArrayOf && value.BasicType == LannonexType.BasicTypes.TypeArray) {
                    LannonexArray<LannonexPriorityValue> valueAr = (LannonexArray<LannonexPriorityValue>)target.Value;
                    if (valueAr.Count == 16) {
                        this.extGrid.Enabled = true;
                        // Rows are created only when the grid is empty; later calls rewrite the
                        // same 16 rows by index j - 1, which relies on the earlier build having
                        // made exactly 16 rows.
                        bool rebuild = (this.extGrid.Rows.Count == 0);
                        // This cast throws InvalidCastException if the object is not a
                        // BACnetProcessObject.
                        BACnetProcessObject procObj = (BACnetProcessObject)obj;

                        string inactiveText, activeText;
                        // Both texts are fetched once before the loop because only the binary
                        // object types use them.
                        this.getBinaryInactiveActiveText(out inactiveText, out activeText);

                        // j is the 1-based priority, so j = 1 reads Items[0] and shows "[1]".
                        for (int j = 1; j <= valueAr.Items.Count; j++) {
                            LannonexPriorityValue cmd = valueAr.Items[j - 1];
                            string niceIndex = string.Format("[{0}]", j);
                            string niceValue = "[NULL]";
                            string descr = "";
                            // The configured symbol is read by position j - 1, so OdbCmdPrioList
                            // must hold at least 16 entries.
                            int iconIndex = MainForm.Current.GetCmdPrioImageIndex(
                                MainForm.Current.PrjSettings.OdbCmdPrioList[j - 1].Symbol, j);
                            // A default entry for priority j serves both as the search key and as
                            // the fallback when no configured entry matches.
                            OdbCmdPrio cmdPrio = new OdbCmdPrio(j);

                            // Null slots keep the "[NULL]" text and leave the description and icon
                            // unaffected.
                            if (!cmd.IsNull) {                                
                                switch (obj.ObjId.Type) {
                                    case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                                    case BACnetObjectType.OBJECT_ANALOG_VALUE:
                                    case BACnetObjectType.OBJECT_LIGHTING_OUTPUT:
                                        // The object's own Resolution, when set, overrides the
                                        // application default.
                                        double? resolution = MainForm.Current.AppSettings.DefaultResolution;
                                        if (procObj.Resolution.HasValue)
                                            resolution = procObj.Resolution;
                                        niceValue = OdbObject.GetDisplayValueTextAnalog(cmd.RealValue, resolution);
                                        break;

                                    case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                                    case BACnetObjectType.OBJECT_BINARY_VALUE:
                                        // For example, EnumValue 1 with ActiveText "On" shows
                                        // "On". A blank text, or any value other than 0 or 1,
                                        // falls back to the generic enumerated format.
                                        if (cmd.EnumValue == 0 && !string.IsNullOrWhiteSpace(inactiveText))
                                            niceValue = inactiveText;
                                        else if (cmd.EnumValue == 1 && !string.IsNullOrWhiteSpace(activeText))
                                            niceValue = activeText;
                                        else
                                            niceValue = new LannonexEnumerated(cmd.EnumValue).FormatDisplayString();
                                        break;

                                    case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                                    case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                        LannonexUnsigned unsigned = new LannonexUnsigned(cmd.UnsignedValue);
                                        if (procObj.StateTextList != null) {
                                            // State texts are 1-based, so state 3 reads
                                            // StateTextList[2]. A blank entry falls back to "[3]".
                                            niceValue = procObj.StateTextList[(int)unsigned.Value - 1];
                                            if (string.IsNullOrWhiteSpace(niceValue))
                                                niceValue = string.Format("[{0}]", unsigned.Value);
                                        }
                                        else {
                                            niceValue = unsigned.FormatDisplayString();
                                        }
                                        break;

                                    case BACnetObjectType.OBJECT_LARGE_ANALOG_VALUE:
                                        // Same resolution rule as the analog case, but it uses the
                                        // double-precision value.
                                        double? resolution45 = MainForm.Current.AppSettings.DefaultResolution;
                                        if (procObj.Resolution.HasValue)
                                            resolution45 = procObj.Resolution;
                                        niceValue = OdbObject.GetDisplayValueTextAnalog(cmd.DoubleValue.Value, resolution45);
                                        break;

                                    case BACnetObjectType.OBJECT_INTEGER_VALUE:
                                        // Integer types get no application default; only an
                                        // explicit resolution on the object applies.
                                        double? resolution43 = null;
                                        if (procObj.Resolution.HasValue)
                                            resolution43 = procObj.Resolution;
                                        niceValue = OdbObject.GetDisplayValueTextAnalog(cmd.IntegerValue.Value, resolution43);
                                        break;

                                    case BACnetObjectType.OBJECT_POSITIVE_INTEGER_VALUE:
                                        double? resolution48 = null;
                                        if (procObj.Resolution.HasValue)
                                            resolution48 = procObj.Resolution;
                                        niceValue = OdbObject.GetDisplayValueTextAnalog(cmd.UnsignedValue, resolution48);
                                        break;

                                    case BACnetObjectType.OBJECT_BITSTRING_VALUE:
                                        niceValue = cmd.BitStringValue.FormatDisplayString();
                                        break;

                                    case BACnetObjectType.OBJECT_OCTETSTRING_VALUE:
                                        niceValue = cmd.OctetStringValue.FormatDisplayString();
                                        break;

                                    case BACnetObjectType.OBJECT_CHARACTERSTRING_VALUE:
                                        niceValue = cmd.CharStringValue.Value;
                                        break;
                                        
                                    case BACnetObjectType.OBJECT_TIME_VALUE:
                                        niceValue = cmd.TimeValue.FormatDisplayString();
                                        break;

                                    case BACnetObjectType.OBJECT_DATE_VALUE:
                                        niceValue = cmd.DateValue.FormatDisplayString();
                                        break;

                                    case BACnetObjectType.OBJECT_DATETIME_VALUE:
                                        niceValue = cmd.DateTimeValue.FormatDisplayString();
                                        break;

                                    // Any other object type aborts the update here, leaving the
                                    // rows for earlier priorities already written.
                                    default:
                                        throw new NotImplementedException("unknown ObjType");                                        
                                }
                            }

                            // index is reused for the second search, which needs OdbCmdPrioList
                            // sorted by the OdbCmdPrio ordering; on a miss the default entry from
                            // above stays in use.
                            index = MainForm.Current.PrjSettings.OdbCmdPrioList.BinarySearch(cmdPrio);
                            if (index >= 0) {
                                cmdPrio = MainForm.Current.PrjSettings.OdbCmdPrioList[index];
                            }
                            // A null or whitespace description becomes an empty string, so the
                            // cell never holds null.
                            descr = !string.IsNullOrWhiteSpace(cmdPrio.Text) ? cmdPrio.Text : "";

                            // Only the Value cell is made writable so its ellipsis button is
                            // active; extGrid_RequestEdit still blocks typing into it.
                            if (rebuild) {
                                iGRow row = this.extGrid.Rows.Add();
                                row.Cells[0].ValueType = typeof(string);
                                row.Cells[0].ReadOnly = iGBool.True;
                                row.Cells[0].ImageIndex = iconIndex;
                                row.Cells[0].Value = niceIndex;
                                row.Cells[1].ValueType = typeof(string);
                                row.Cells[1].ReadOnly = iGBool.False;
                                row.Cells[1].Value = niceValue;
                                // The raw slot value is kept on the row so the ellipsis handler
                                // can pass it to the dialog without parsing the display text.
                                row.Tag = cmd.Value;    //remind real value
                                row.Cells[2].ValueType = typeof(string);
                                row.Cells[2].ReadOnly = iGBool.True;
                                row.Cells[2].Value = descr;
                            }
                            else {
                                // The refresh path sets only icon, texts and Tag; value types and
                                // read-only flags remain from the first build.
                                iGRow row = this.extGrid.Rows[j - 1];
                                row.Cells[0].ImageIndex = iconIndex;
                                row.Cells[0].Value = niceIndex;
                                row.Cells[1].Value = niceValue;
                                row.Tag = cmd.Value;    //remind real value
                                row.Cells[2].Value = descr;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts from the defaults "Inactive" and "Active" and replaces each one only when the
        /// matching property exists with a CharacterString value. Both lookups use the same
        /// sorted-list binary search as updateControls.
        /// </summary>
        private void getBinaryInactiveActiveText(out string inactiveText, out string activeText)
        {
            inactiveText = "Inactive";
            activeText = "Active";
            List<BACnetProperty> propList = objAttrInfo.PropertyList;
            BACnetProperty target = new BACnetProperty(BACnetPropertyID.InactiveText);
            int index = propList.BinarySearch(target);
            if (index >= 0) {
                target = propList[index];
                LannonexType value = target.Value;
                if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                    inactiveText = ((LannonexCharString)value).Value;
            }
            target = new BACnetProperty(BACnetPropertyID.ActiveText);
            index = propList.BinarySearch(target);
            if (index >= 0) {
                target = propList[index];
                LannonexType value = target.Value;
                if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                    activeText = ((LannonexCharString)value).Value;
            }
        }

        //avoid any edit, only buttons
        private void extGrid_RequestEdit(object sender, iGRequestEditEventArgs e)
        {
            // Cancelling the default stops the grid from opening its in-place editor, even for the
            // writable Value cells.
            e.DoDefault = false;
        }

        /// <summary>
        /// Opens a modal dialog just below the clicked cell for that slot's priority, e.g. row
        /// index 0 gives priority 1.
        /// </summary>
        private void extGrid_CellEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            iGCell cell = this.extGrid.Cells[e.RowIndex, e.ColIndex];
            // The offset of 20 matches DefaultRow.Height from initGrid, so the dialog's top edge
            // lines up with the bottom of the clicked row once converted to screen coordinates.
            Point location = new Point(cell.Col.X, cell.Row.Y + 20);
            iGRow row = this.extGrid.Rows[e.RowIndex];
            SetSinglePriorityValueForm form = new SetSinglePriorityValueForm();
            // The Tag cast expects the row to have been filled by updateControls, which stores the
            // raw slot value there.
            form.Init(e.RowIndex + 1, (LannonexType)row.Tag, objAttrInfo, bacnetDevice, iObjAttrForm);
            form.StartPosition = FormStartPosition.Manual;
            form.Location = this.PointToScreen(location);
            form.ShowDialog(this);
        }
    }
}
