/*
 * Shows and edits a BACnet command object's present value and its action lists in a tabbed user
 * control. updateControls reads ACTION_TEXT, ACTION and PRESENT_VALUE from the object's property
 * list. From them it builds one numbered description per action for the present-value label and
 * dropdown, and fills an overview table of every referenced property against every action. Once
 * per control instance, after the actions have been read, it loads them into comboBoxAction as
 * editable CommandAction entries, whose commands are shown in the grid below. Every edit sets
 * actionsModified, and buttonWriteActions_Click writes texts and lists back in one go; while
 * nothing is edited, later refreshes only copy the WriteSuccessful flags from the freshly read
 * actions into the edited entries.
 */
namespace ValbeRix {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using BACnet.Types;
    using Lannonex.Data;

    /// <summary>
    /// Overrides the initControls and updateControls hooks of ObjAttrUserControl; objAttrInfo,
    /// bacnetDevice and iObjAttrForm are not declared here and come from that base class.
    /// </summary>
    public class ObjAttrCommandUC : ObjAttrUserControl {
        /// <summary>
        /// Action lists from the last ACTION read, indexed from 0 for action number 1. It stays
        /// empty when the property is absent or has another type, so loops over it then do nothing.
        /// </summary>
        LannonexActionList[] actions = new LannonexActionList[0];
        /// <summary>
        /// Set by every add, delete, edit or paste of actions or commands, and cleared only after a
        /// write. While it is true, updateControls stops syncing WriteSuccessful flags, so local
        /// edits are not compared against read data.
        /// </summary>
        bool actionsModified;
        /// <summary>
        /// Commands taken by the last Copy; null until the first copy, which is what keeps Paste
        /// disabled in the context menu.
        /// </summary>
        LannonexActionCommand[] copyActionCommandArray;
        /// <summary>
        /// Becomes true on the first ACTION value of the right type and is never reset. It gates
        /// the one-time fill of comboBoxAction.
        /// </summary>
        bool actionsRead;

        /// <summary>
        /// Holds the context menu, image list and tooltip created with it, and is disposed in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private TabControl tabControl;
        private TabPage tabPage2;
        private GroupBox groupBoxPresentValue;
        private Button buttonWritePresentValue;
        private ToolTip toolTip;
        private GroupBox groupBoxPresentValueUnit;
        private TabPage tabPage1;
        private ListView listViewActionOverview;
        private ComboBox comboBoxPresentValue;
        private TabPage tabPage3;
        private ComboBox comboBoxAction;
        private ALROREN.Controls.ExtGrid extGridActionCommands;
        private ImageList imageListGrid;
        private Button buttonActionDelete;
        private Button buttonActionAdd;
        private Button buttonWriteActions;
        private ContextMenuStrip contextMenuStripActionCommands;
        private ToolStripMenuItem toolStripMenuItemActionCommandProperties;
        private ToolStripMenuItem toolStripMenuItemActionCommandAdd;
        private ToolStripMenuItem toolStripMenuItemActionCommandDelete;
        private PropCheckBoxUC checkBoxUCAllWritesSuccessful;
        private PropCheckBoxUC checkBoxUCInProcess;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private ToolStripMenuItem toolStripMenuItemActionCommandCopy;
        private ToolStripMenuItem toolStripMenuItemActionCommandPaste;
        private ValbeRix.CustomControls.AutoFontSizeLabel labelPresentValue;
        private PropTextBoxUC textBoxUCProfileLocation;

        /// <summary>
        /// Column positions of extGridActionCommands. initGridActionCommands adds columns in this
        /// order, so each value is also the cell index used in fillGridActionCommands and the
        /// tooltip handler.
        /// </summary>
        private enum ColumnTypeGridActionCommands {
            ObjectProperty = 0,
            Descr,
            Value,
            Priority,
            PostDelay,
            QuitOnFailure,
            WriteSuccessful,
            ObjName,
        }

        public ObjAttrCommandUC() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the one-time setup: both group boxes get the localized PRESENT_VALUE caption, and
        /// both send buttons get the same tooltip.
        /// </summary>
        protected override void initControls() {
            this.ActiveControl = this.tabControl;
            this.labelPresentValue.BackColor = MainForm.Current.AppSettings.ValueBackColor;
            this.groupBoxPresentValue.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PRESENT_VALUE);
            this.groupBoxPresentValueUnit.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PRESENT_VALUE);

            this.toolTip.SetToolTip(this.buttonWritePresentValue, Properties.Resources.IDS_SEND);
            this.toolTip.SetToolTip(this.buttonWriteActions, Properties.Resources.IDS_SEND);

            // Without the WriteProperties license bit, both send buttons are disabled here.
            // updateControls may enable buttonWritePresentValue again when the dropdown has a
            // selection.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties) {
                this.buttonWritePresentValue.Enabled = false;
                this.buttonWriteActions.Enabled = false;
            }
            initGridActionCommands();
        }

        /// <summary>
        /// Builds the grid columns from three parallel arrays whose index i must match enum value
        /// i. The comma-separated resource string therefore needs at least eight entries, or
        /// Cols.Add reads past the header array.
        /// </summary>
        private void initGridActionCommands() {
            string[] gridActionCommandCols = Properties.Resources.IDS_ACTIONCOMMANDSLIST_COLS.Split(new char[] { ',' });
            int[] gridActionCommandWidths = new int[] { 340, 220, 180, 220, 75, 95, 100, 220 };
            string[] gridActionCommandNames = new string[] { "ObjectProperty", "Descr", "Value", "Priority", "PostDelay", "QuitOnFailure", "WriteSuccessful", "ObjName" };

            this.extGridActionCommands.RowMode = true;
            this.extGridActionCommands.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;
            this.extGridActionCommands.Cols.Clear();
            this.extGridActionCommands.DefaultRow.Height = 19;

            for (int i = 0; i < gridActionCommandNames.Length; i++) {
                TenTec.Windows.iGridLib.iGCol col = this.extGridActionCommands.Cols.Add(gridActionCommandNames[i], gridActionCommandCols[i], gridActionCommandWidths[i]);
                col.SortType = TenTec.Windows.iGridLib.iGSortType.Basic;
                col.MinWidth = 30;
                // Numeric columns are centred, and the two flag columns get a sort icon plus
                // centred images. ObjName is hidden because its text is only shown as a row
                // tooltip.
                switch ((ColumnTypeGridActionCommands)i) {
                    case ColumnTypeGridActionCommands.Value:
                    case ColumnTypeGridActionCommands.Priority:
                    case ColumnTypeGridActionCommands.PostDelay:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGridActionCommands.QuitOnFailure:
                    case ColumnTypeGridActionCommands.WriteSuccessful:
                        col.SortType = TenTec.Windows.iGridLib.iGSortType.SortIcon;
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        break;
                    case ColumnTypeGridActionCommands.ObjName:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                        col.Visible = false;
                        break;
                    default:
                        col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                        break;
                }
                // Each column carries its enum value in Tag, so it can be identified by type
                // rather than by position.
                this.extGridActionCommands.Cols[i].Tag = (ColumnTypeGridActionCommands)i;
            }

            this.extGridActionCommands.GridLines.Horizontal.Color = SystemColors.ControlLight;
            this.extGridActionCommands.GridLines.Vertical.Color = SystemColors.ControlLight;
            this.extGridActionCommands.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            this.extGridActionCommands.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            this.extGridActionCommands.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            this.extGridActionCommands.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            // The default widths are kept on the grid's Tag, where they stay available for later
            // use.
            this.extGridActionCommands.Tag = gridActionCommandWidths;
        }

        /// <summary>
        /// Rebuilds the display from the property list each time the base asks for an update. Only
        /// the three action-related properties are handled; all others pass the switch unchanged.
        /// </summary>
        protected override void updateControls() {
            BACnetObject bacnetObject = this.objAttrInfo.BACnetObject;
            List<BACnetProperty> bacnetPropertyList = this.objAttrInfo.PropertyList;

            string[] actionTexts = new string[0];
            // Reset first, so a missing or wrongly typed ACTION in this read leaves an empty array
            // rather than the previous one.
            this.actions = new LannonexActionList[0];
            uint? presentValue = null;
            foreach (BACnetProperty bacnetProperty in bacnetPropertyList) {
                LannonexType value = bacnetProperty.Value;
                BACnetPropertyID propertyId = bacnetProperty.PropertyId;
                switch (propertyId) {
                    case BACnetPropertyID.ACTION_TEXT:
                        // Accepted only as an array of character strings; any other shape leaves
                        // actionTexts empty, and the descriptions then show only numbers.
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.CharacterString && value.BasicType == LannonexType.BasicTypes.Array) {
                            LannonexArray<LannonexCharString> arrayValue = (LannonexArray<LannonexCharString>)value;
                            int n = arrayValue.Count;
                            actionTexts = new string[n];
                            for (int i = 0; i < n; i++) {
                                actionTexts[i] = arrayValue.Items[i].Value;
                            }
                        }
                        break;

                    case BACnetPropertyID.ACTION:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.BACnetActionList && value.BasicType == LannonexType.BasicTypes.Array) {
                            LannonexArray<LannonexActionList> arrayValue = (LannonexArray<LannonexActionList>)value;
                            int n = arrayValue.Count;
                            this.actions = new LannonexActionList[n];
                            for (int i = 0; i < n; i++) {
                                actions[i] = arrayValue.Items[i];
                            }
                            this.actionsRead = true;
                        }
                        break;

                    case BACnetPropertyID.PRESENT_VALUE:
                        if (value != null && value.AppDataType == LannonexType.BACnetAppDataType.Unsigned) {
                            // Present value is kept as a nullable uint so that "not read" can be
                            // told apart from 0, which is the "no action" entry.
                            presentValue = (uint)((LannonexUnsigned)bacnetProperty.Value).Value;
                        }
                        break;
                }
            }

            // Slot 0 is the fixed "no action" text, and slot n describes action n. The size
            // follows the longer of the two arrays, so extra texts or extra actions both get a
            // slot. Example: 3 actions and 2 texts give "[0] …", "[1] t1", "[2] t2", "[3] ".
            string[] actionDescription = new string[1 + Math.Max(this.actions.Length, actionTexts.Length)];
            actionDescription[0] = "[0] keine Aktion";
            for (int n = 1; n < actionDescription.Length; n++) {
                actionDescription[n] = "[" + n + "] ";
                // actionTexts is 0-based and the descriptions are 1-based, hence n - 1. Blank
                // texts leave just the bracketed number.
                if (actionTexts.Length >= n && !string.IsNullOrWhiteSpace(actionTexts[n - 1])) {
                    actionDescription[n] += actionTexts[n - 1];
                }
            }

            if (presentValue.HasValue) {
                // A present value beyond the known actions is shown as its bare number; with 4
                // descriptions, a value of 7 shows "[7]".
                if (presentValue.Value < actionDescription.Length) {
                    this.labelPresentValue.Text = actionDescription[presentValue.Value];
                } else {
                    this.labelPresentValue.Text = "[" + presentValue + "]";

                }
            } else {
                this.labelPresentValue.Text = "";
            }

            // The dropdown is rebuilt only when it does not have focus, so a periodic refresh does
            // not reset a choice the user is making.
            if (this.ActiveControl != this.comboBoxPresentValue) {
                this.comboBoxPresentValue.BeginUpdate();
                this.comboBoxPresentValue.Items.Clear();
                for (int n = 0; n < actionDescription.Length; n++) {
                    this.comboBoxPresentValue.Items.Add(actionDescription[n]);
                }
                // Dropdown index equals the present value, because item n was built from
                // description n.
                if (presentValue.HasValue && (presentValue.Value < this.comboBoxPresentValue.Items.Count)) {
                    this.comboBoxPresentValue.SelectedIndex = (int)presentValue.Value;
                }
                this.comboBoxPresentValue.EndUpdate();
            }

            // Enabled only when the dropdown has a selection, because
            // buttonWritePresentValue_Click writes SelectedIndex as the value. When the dropdown
            // is not rebuilt, the earlier selection decides.
            this.buttonWritePresentValue.Enabled = !(this.comboBoxPresentValue.SelectedIndex == -1);

            // The overview is refilled on every update, unlike comboBoxAction, so it always
            // reflects the latest read rather than local edits.
            fillGridActionsOverview(actionTexts);

            // comboBoxAction.Tag serves as a "filled once" marker. Later reads never replace the
            // user's edited CommandAction entries, even when the device values change.
            if (this.comboBoxAction.Tag == null && this.actionsRead) {
                this.comboBoxAction.Tag = true;

                for (int i = 0; i < this.actions.Length; i++) {
                    string text;
                    // Actions without a matching text get "[n]" as their name.
                    // buttonWriteActions_Click later writes that name back as the action's text.
                    if (actionTexts.Length > i) {
                        text = actionTexts[i];
                    } else {
                        text = "[" + (i + 1) + "]";
                    }
                    CommandAction commandAction = new CommandAction(text, this.actions[i].ActionCommands);
                    this.comboBoxAction.Items.Add(commandAction);
                    // Delete becomes available as soon as at least one action exists.
                    this.buttonActionDelete.Enabled = true;
                }
                if (this.comboBoxAction.Items.Count > 0) {
                    // Selecting the first action raises SelectedIndexChanged, which fills the
                    // command grid.
                    this.comboBoxAction.SelectedIndex = 0;
                }
            } else if(!this.actionsModified) {
                // Runs only while there are no local edits, so read WriteSuccessful flags cannot
                // overwrite or mix with unsaved changes.
                updateWriteSuccessful();
            }
        }

        /// <summary>
        /// Builds a table with one row per distinct referenced device/object/property and one
        /// column per action. Each cell holds the value that action writes to that property, or
        /// stays blank when the action does not touch it.
        /// </summary>
        private void fillGridActionsOverview(string[] actionTexts) {
            this.listViewActionOverview.BeginUpdate();
            this.listViewActionOverview.Items.Clear();
            // Column 0 is created once and then kept across refreshes; action columns follow at
            // positions 1 to actions.Length.
            if (this.listViewActionOverview.Columns.Count == 0) {
                this.listViewActionOverview.Columns.Add(Properties.Resources.IDS_OBJECT_PROPERTY, 250);
            }

            var objectPropertyList = new Dictionary<string, int>();

            // Add new and update existing actions
            for (int i = 0; i < this.actions.Length; i++) {
                string text;
                if (actionTexts.Length > i) {
                    text = $"[{i + 1}] {actionTexts[i]}";
                } else {
                    text = $"[{i + 1}]";
                }

                // Existing action columns are renamed instead of recreated, so their widths
                // survive a refresh.
                if (this.listViewActionOverview.Columns.Count <= i + 1) {
                    this.listViewActionOverview.Columns.Add(text, 180, HorizontalAlignment.Center);
                } else {
                    this.listViewActionOverview.Columns[i + 1].Text = text;
                }
            }


            // Remove obsolete actions
            while (this.listViewActionOverview.Columns.Count > (this.actions.Length + 1)) {
                this.listViewActionOverview.Columns.RemoveAt(this.listViewActionOverview.Columns.Count - 1);
            }

            // Iterate over action columns
            for (int i = 0; i < this.actions.Length; i++) {
                LannonexActionList actionList = this.actions[i];
                int n = actionList.ActionCommands.Count;
                 // Iterate over all ActionCommands in List
                for (int j = 0; j < n; j++) {
                    LannonexActionCommand actionCommand = actionList.ActionCommands.Items[j];
                    LannonexDevObjPropReference actionCommandProperty;
                    if (actionCommand.HasDeviceID) {
                        actionCommandProperty = new LannonexDevObjPropReference(actionCommand.DeviceId, actionCommand.ObjectId, actionCommand.PropertyId);
                    } else {
                        actionCommandProperty = new LannonexDevObjPropReference(actionCommand.ObjectId, actionCommand.PropertyId);
                    }

                    // Rows are keyed by the formatted reference text. Two commands that format the
                    // same share one row, whichever action they belong to.
                    string rowText = MainForm.FormatDevObjPropRefDisplayString(actionCommandProperty);
                    int rowNumber = 0;

                    ListViewItem row = null;
                    // The dictionary maps reference text to row index, which saves a linear search
                    // through the list items for each command.
                    if (!objectPropertyList.TryGetValue(rowText, out rowNumber)) {
                        // Zeilenindex ungültig, neue Zeile hinzufügen
                        rowNumber = this.listViewActionOverview.Items.Count;
                        objectPropertyList.Add(rowText, rowNumber);
                        row = new ListViewItem(rowText);
                        row.Tag = actionCommandProperty;
                        // A new row gets one empty sub-item per action, so index i + 1 is always
                        // valid below, even for actions that do not reference this property.
                        for (int k = 0; k < this.actions.Length; k++) {
                            row.SubItems.Add("");
                        }
                        this.listViewActionOverview.Items.Add(row);
                    } else {
                        row = this.listViewActionOverview.Items[rowNumber];
                    }

                    string displayText = actionCommand.PropertyValue.FormatDisplayString();
                    // Only PRESENT_VALUE writes get extra formatting: analog objects get their
                    // unit appended, and binary or multi-state objects show a state text. This
                    // happens only when the referenced object is known locally.
                    if (actionCommandProperty.PropertyID == BACnetPropertyID.PRESENT_VALUE) {
                        BACnetObject refDevice = MainForm.FindBACnetObject(new LannonexDevObjReference(actionCommandProperty.ObjectID, actionCommandProperty.DeviceID), this.bacnetDevice);
                        if (refDevice != null) {
                            switch (actionCommandProperty.ObjectID.Type) {
                                case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                                case BACnetObjectType.OBJECT_ANALOG_VALUE:
                                    if (((BACnetProcessObject)refDevice).UnitId.HasValue) {
                                        displayText += " ";
                                        displayText += MainForm.Current.GetUnitTextShort(((BACnetProcessObject)refDevice).UnitId.Value);
                                    }
                                    break;

                                case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                                case BACnetObjectType.OBJECT_BINARY_VALUE:
                                case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                                case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                    displayText = getStateText(actionCommand.PropertyValue, refDevice);
                                    break;
                            }

                        }

                    }
                    // When one action has several commands for the same reference, the last one
                    // processed fills the cell.
                    row.SubItems[i + 1].Text = displayText;
                }
            }
            this.listViewActionOverview.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the grid from the action selected in comboBoxAction. Each row's Tag holds its
        /// LannonexActionCommand, which edit, delete, copy and paste rely on.
        /// </summary>
        private void fillGridActionCommands() {
            this.extGridActionCommands.BeginUpdate();
            this.extGridActionCommands.Rows.Clear();
            foreach (LannonexActionCommand lannonexActionCommand in ((CommandAction)this.comboBoxAction.SelectedItem).ActionCommands.Items) {
                TenTec.Windows.iGridLib.iGRow row = this.extGridActionCommands.Rows.Add();
                row.Tag = lannonexActionCommand;

                LannonexDevObjPropReference lannonexActionProperty;
                if (lannonexActionCommand.HasDeviceID) {
                    lannonexActionProperty = new LannonexDevObjPropReference(lannonexActionCommand.DeviceId, lannonexActionCommand.ObjectId, lannonexActionCommand.PropertyId);
                } else {
                    lannonexActionProperty = new LannonexDevObjPropReference(lannonexActionCommand.ObjectId, lannonexActionCommand.PropertyId);
                }

                // Enumerated values of the engineering-units type are shown with the short unit
                // text instead of the generic enum display.
                string value = lannonexActionCommand.PropertyValue.FormatDisplayString();
                if (lannonexActionCommand.PropertyValue.BasicType == LannonexType.BasicTypes.Enumerated && ((LannonexEnumerated)lannonexActionCommand.PropertyValue).EnumType == typeof(BACnetEngineeringUnits)) {
                    value = MainForm.Current.GetUnitTextShort((BACnetEngineeringUnits)((LannonexEnumerated)lannonexActionCommand.PropertyValue).EnumValue);
                }

                // The reference may name another device. It is looked up from the current device;
                // when it is not found, the description, name and extra value formatting stay
                // empty.
                BACnetObject actionDevice = MainForm.FindBACnetObject(new LannonexDevObjReference(lannonexActionProperty.ObjectID, lannonexActionProperty.DeviceID), this.bacnetDevice);

                string objDescr = "";
                string objName = "";
                if (actionDevice != null) {
                    if (lannonexActionProperty.PropertyID == BACnetPropertyID.PRESENT_VALUE) {
                        switch (lannonexActionProperty.ObjectID.Type) {
                            case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                            case BACnetObjectType.OBJECT_ANALOG_VALUE:
                                if (((BACnetProcessObject)actionDevice).UnitId.HasValue) {
                                    value += " ";
                                    value += MainForm.Current.GetUnitTextShort(((BACnetProcessObject)actionDevice).UnitId.Value);
                                }
                                break;

                            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                            case BACnetObjectType.OBJECT_BINARY_VALUE:
                            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                value = getStateText(lannonexActionCommand.PropertyValue, actionDevice);
                                break;
                        }

                    }
                    objDescr = actionDevice.Descr;
                    objName = actionDevice.ObjName;
                }

                OdbCmdPrio odbCmdPrio = null;
                // Valid BACnet priorities run from 1 to 16 and map to list entries 0 to 15, so
                // priority 8 shows entry 7. Any other value, including 0, leaves the cell empty.
                if (lannonexActionCommand.Priority >= 1 && lannonexActionCommand.Priority <= 16) {
                    odbCmdPrio = MainForm.Current.PrjSettings.OdbCmdPrioList[lannonexActionCommand.Priority - 1];
                }

                row.Cells[(int)ColumnTypeGridActionCommands.ObjectProperty].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActionCommands.ObjectProperty].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActionCommands.ObjectProperty].Value = MainForm.FormatDevObjPropRefDisplayString(lannonexActionProperty);

                row.Cells[(int)ColumnTypeGridActionCommands.Descr].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActionCommands.Descr].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActionCommands.Descr].Value = objDescr;

                row.Cells[(int)ColumnTypeGridActionCommands.Value].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActionCommands.Value].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActionCommands.Value].Value = value;

                row.Cells[(int)ColumnTypeGridActionCommands.Priority].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActionCommands.Priority].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActionCommands.Priority].Value = odbCmdPrio;

                row.Cells[(int)ColumnTypeGridActionCommands.PostDelay].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActionCommands.PostDelay].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActionCommands.PostDelay].Value = (lannonexActionCommand.PostDelay.HasValue) ? string.Format("{0} s", lannonexActionCommand.PostDelay) : "";

                row.Cells[(int)ColumnTypeGridActionCommands.QuitOnFailure].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridActionCommands.QuitOnFailure].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActionCommands.QuitOnFailure].Value = null;
                // The flag columns show image 0 of imageListGrid when set and no image when clear,
                // with no cell value.
                row.Cells[(int)ColumnTypeGridActionCommands.QuitOnFailure].ImageIndex = (lannonexActionCommand.QuitOnFailure) ? 0 : -1;

                row.Cells[(int)ColumnTypeGridActionCommands.WriteSuccessful].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGridActionCommands.WriteSuccessful].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                row.Cells[(int)ColumnTypeGridActionCommands.WriteSuccessful].Value = null;
                row.Cells[(int)ColumnTypeGridActionCommands.WriteSuccessful].ImageIndex = (lannonexActionCommand.WriteSuccessful) ? 0 : -1;

                row.Cells[(int)ColumnTypeGridActionCommands.ObjName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGridActionCommands.ObjName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
                // Filled even though the column is hidden, because the tooltip handler reads it.
                row.Cells[(int)ColumnTypeGridActionCommands.ObjName].Value = objName;
            }
            this.extGridActionCommands.EndUpdate();
        }

        /// <summary>
        /// Copies the WriteSuccessful flag from the last read action into the edited action with
        /// the same combo index. It only does this when both lists have the same number of
        /// commands, matching them by position.
        /// </summary>
        private void updateWriteSuccessful() {
            CommandAction commandAction = (CommandAction)comboBoxAction.SelectedItem;
            if (commandAction == null || comboBoxAction.SelectedIndex < 0) {
                return;
            }
            // Actions added locally have no read counterpart at their index and are skipped.
            if (this.actions.Length > this.comboBoxAction.SelectedIndex) {
                var readCommandAction = this.actions[this.comboBoxAction.SelectedIndex];
                if (commandAction.ActionCommands.Items.Count == readCommandAction.ActionCommands.Items.Count) {
                    bool changed = false;
                    for (int i = 0; i < readCommandAction.ActionCommands.Items.Count; i++) {
                        var actionRead = readCommandAction.ActionCommands.Items[i];
                        var actionList = commandAction.ActionCommands.Items[i];
                        if (actionList.WriteSuccessful != actionRead.WriteSuccessful) {
                            changed = true;
                            actionList.WriteSuccessful = actionRead.WriteSuccessful;
                        }
                    }
                    // The grid is redrawn only when at least one flag actually differed, which
                    // avoids flicker on every refresh.
                    if (changed) {
                        this.fillGridActionCommands();
                    }
                }
            }
        }

        /// <summary>
        /// Turns a commanded value into display text using the referenced object's state texts.
        /// When no text is found, it falls back to the value's own display string in brackets.
        /// </summary>
        private string getStateText(LannonexType state, BACnetObject bacnetRefObject) {
            string text = null;
            switch (state.AppDataType) {
                case LannonexType.BACnetAppDataType.Unsigned:
                    List<string> stateTextList = null;
                    // Device objects are excluded before the cast to BACnetProcessObject, whose
                    // StateTextList supplies the texts.
                    if (bacnetRefObject != null && bacnetRefObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE) {
                        stateTextList = ((BACnetProcessObject)bacnetRefObject).StateTextList;
                    }
                    // Unsigned states are 1-based: value 1 maps to the first state text. A value
                    // of 0 gives index -1, finds no text and ends as "[0]".
                    int index = (int)((LannonexUnsigned)state).Value - 1;
                    if (index >= 0 && stateTextList != null && stateTextList.Count > index) {
                        text = stateTextList[index];
                    }
                    break;

                case LannonexType.BACnetAppDataType.Boolean:
                    text = ((LannonexBoolean)state).FormatDisplayString();
                    break;

                case LannonexType.BACnetAppDataType.Enumerated:
                    List<string> bItemTexts = null;
                    if (bacnetRefObject != null && bacnetRefObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE) {
                        bItemTexts = ((BACnetProcessObject)bacnetRefObject).StateTextList;
                    }
                    LannonexEnumerated bItem = (LannonexEnumerated)state;
                    int stateIndex = bItem.EnumValue;
                    // Enumerated states index the state texts from 0. When no list or no entry
                    // exists, the enum type's own display string is used.
                    if (stateIndex >= 0 && bItemTexts != null && bItemTexts.Count > stateIndex) {
                        text = bItemTexts[stateIndex];
                    } else {
                        text = LannonexEnumerated.GetDisplayStringForType(bItem.EnumType, bItem.EnumValue);
                    }
                    break;
            }
            if (string.IsNullOrWhiteSpace(text)) {
                text = "[" + state.FormatDisplayString() + "]";
            }
            return text;
        }

        private void buttonWritePresentValue_Click(object sender, EventArgs e) {
            // SelectedIndex equals the action number, because dropdown entry n is action n and
            // entry 0 is "no action".
            this.iObjAttrForm.WritePresentValueUnsigned((uint)this.comboBoxPresentValue.SelectedIndex);
        }

        /// <summary>
        /// Writes all actions in comboBoxAction order, so the text and list at each index describe
        /// the same action. Each command list is cloned before it is wrapped for sending.
        /// </summary>
        private void buttonWriteActions_Click(object sender, EventArgs e) {
            LannonexArray<LannonexCharString> actionTexts = new LannonexArray<LannonexCharString>();
            LannonexArray<LannonexActionList> actions = new LannonexArray<LannonexActionList>();

            foreach (CommandAction commandAction in this.comboBoxAction.Items) {
                actionTexts.Items.Add(new LannonexCharString(commandAction.Text));
                LannonexActionList actionList = new LannonexActionList(commandAction.ActionCommands.Clone());
                actions.Items.Add(actionList);
                
            }
            // ACTION_TEXT is written before ACTION. The modified flag is cleared after both calls
            // return, whatever their outcome.
            this.iObjAttrForm.WriteProperty(BACnetPropertyID.ACTION_TEXT, actionTexts, null, true);
            this.iObjAttrForm.WriteProperty(BACnetPropertyID.ACTION, actions, null, true);
            this.actionsModified = false;
        }

        /// <summary>
        /// Every change of the selected action rebuilds the command grid from that action's
        /// commands.
        /// </summary>
        private void comboBoxAction_SelectedIndexChanged(object sender, EventArgs e) {
            fillGridActionCommands();
        }

        private void buttonActionAdd_Click(object sender, EventArgs e) {
            NewActionForm newActionForm = new NewActionForm();
            if (newActionForm.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            // The new action starts with no commands. Selecting it raises SelectedIndexChanged and
            // shows its empty grid.
            var commandAction = new CommandAction(newActionForm.ActionName);
            this.comboBoxAction.Items.Add(commandAction);
            this.comboBoxAction.SelectedItem = commandAction;
            this.buttonActionDelete.Enabled = true;
            this.actionsModified = true;
        }

        /// <summary>
        /// Asks for confirmation with the action's name; a "No" leaves everything unchanged.
        /// </summary>
        private void buttonActionDelete_Click(object sender, EventArgs e) {
            var commandAction = (CommandAction)this.comboBoxAction.SelectedItem;

            if (MessageBox.Show(this, Properties.Resources.IDS_QUERY_DELETE_ACTIONFormat(commandAction.Text), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }
            // The grid is cleared first because removing the selected item does not necessarily
            // reselect anything. The first remaining action is then selected, or Delete is
            // disabled when none are left.
            this.extGridActionCommands.Rows.Clear();
            this.comboBoxAction.Items.Remove(commandAction);
            if (this.comboBoxAction.Items.Count > 0) {
                this.comboBoxAction.SelectedIndex = 0;
            } else {
                this.buttonActionDelete.Enabled = false;
            }

            this.actionsModified = true;
        }

        /// <summary>
        /// Enables menu items by selection count: Properties for exactly one row, Delete and Copy
        /// for one or more, and Paste once something has been copied. Without a selected action,
        /// every item is disabled.
        /// </summary>
        private void contextMenuStripActionCommands_Opening(object sender, CancelEventArgs e) {
            int selectedRows = this.extGridActionCommands.SelectedRows.Count;
            this.toolStripMenuItemActionCommandAdd.Enabled = true;
            if (selectedRows == 0) {
                this.toolStripMenuItemActionCommandProperties.Enabled = false;
                this.toolStripMenuItemActionCommandDelete.Enabled = false;
                this.toolStripMenuItemActionCommandCopy.Enabled = false;
            } else if (selectedRows == 1) {
                this.toolStripMenuItemActionCommandProperties.Enabled = true;
                this.toolStripMenuItemActionCommandDelete.Enabled = true;
                this.toolStripMenuItemActionCommandCopy.Enabled = true;
            } else {
                this.toolStripMenuItemActionCommandProperties.Enabled = false;
                this.toolStripMenuItemActionCommandDelete.Enabled = true;
                this.toolStripMenuItemActionCommandCopy.Enabled = true;
            }
            if (this.copyActionCommandArray != null) {
                this.toolStripMenuItemActionCommandPaste.Enabled = true;
            } else {
                this.toolStripMenuItemActionCommandPaste.Enabled = false;
            }

            if(this.comboBoxAction.SelectedItem == null) {
                this.toolStripMenuItemActionCommandProperties.Enabled = false;
                this.toolStripMenuItemActionCommandAdd.Enabled = false;
                this.toolStripMenuItemActionCommandDelete.Enabled = false;
                this.toolStripMenuItemActionCommandCopy.Enabled = false;
                this.toolStripMenuItemActionCommandPaste.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the command editor on the first selected row. On OK it replaces the command at
        /// that row's index in the action's command list; this matches the order in which
        /// fillGridActionCommands adds rows.
        /// </summary>
        private void toolStripMenuItemActionCommandProperties_Click(object sender, EventArgs e) {
            var iGRow = this.extGridActionCommands.SelectedRows[0];
            var actionCommandForm = new ActionCommandForm((LannonexActionCommand)iGRow.Tag, this.bacnetDevice);
            if (actionCommandForm.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            ((CommandAction)this.comboBoxAction.SelectedItem).ActionCommands.Items[iGRow.Index] = actionCommandForm.ActionCommand;
            this.actionsModified = true;
            fillGridActionCommands();
        }

        private void toolStripMenuItemActionCommandAdd_Click(object sender, EventArgs e) {
            // Passing null opens the editor for a new command, which is appended to the selected
            // action's list on OK.
            var actionCommandForm = new ActionCommandForm(null, this.bacnetDevice);
            if (actionCommandForm.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            ((CommandAction)this.comboBoxAction.SelectedItem).ActionCommands.Items.Add(actionCommandForm.ActionCommand);
            this.actionsModified = true;
            fillGridActionCommands();
        }

        private void toolStripMenuItemActionCommandDelete_Click(object sender, EventArgs e) {
            if (MessageBox.Show(this, Properties.Resources.IDS_QUERY_DELETE_ACTIONCOMMANDS, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }

            // Row indexes are collected and sorted, then removed from highest to lowest. This way
            // each removal leaves the indexes still to be removed unchanged; for selected rows 2
            // and 5, row 5 goes first.
            var deleteList = new List<int>();
            foreach (TenTec.Windows.iGridLib.iGRow iGRow in this.extGridActionCommands.SelectedRows) {
                deleteList.Add(iGRow.Index);
            }
            deleteList.Sort();
            for (int i = deleteList.Count - 1; i >= 0; i--) {
                var iGRow = deleteList[i];
                var lannonexActionCommand = (LannonexActionCommand)this.extGridActionCommands.Rows[iGRow].Tag;
                LannonexDevObjPropReference lannonexActionProperty;
                if (lannonexActionCommand.HasDeviceID) {
                    lannonexActionProperty = new LannonexDevObjPropReference(lannonexActionCommand.DeviceId, lannonexActionCommand.ObjectId, lannonexActionCommand.PropertyId);
                } else {
                    lannonexActionProperty = new LannonexDevObjPropReference(lannonexActionCommand.ObjectId, lannonexActionCommand.PropertyId);
                }
                this.extGridActionCommands.Rows.RemoveAt(iGRow);
                ((CommandAction)this.comboBoxAction.SelectedItem).ActionCommands.Items.Remove(lannonexActionCommand);
            }
            this.actionsModified = true;
        }

        /// <summary>
        /// Fills the copy buffer from the selected rows' Tags; it persists across action changes,
        /// so commands can be pasted into a different action.
        /// </summary>
        private void toolStripMenuItemActionCommandCopy_Click(object sender, EventArgs e) {
            var copyObjectPropertyList = new List<LannonexActionCommand>();
            foreach (TenTec.Windows.iGridLib.iGRow iGRow in this.extGridActionCommands.SelectedRows) {
                LannonexActionCommand lannonexActionCommand = (LannonexActionCommand)iGRow.Tag;
                copyObjectPropertyList.Add(lannonexActionCommand);
            }
            this.copyActionCommandArray = copyObjectPropertyList.ToArray();
        }

        private void toolStripMenuItemActionCommandPaste_Click(object sender, EventArgs e) {
            CommandAction commandAction = ((CommandAction)this.comboBoxAction.SelectedItem);
            // A copied command is added only when the grid shows no command for the same device,
            // object and property. Pasting into the same action therefore adds nothing.
            foreach (LannonexActionCommand lannonexActionCommand in this.copyActionCommandArray) {
                bool exists = findActionCommandInGrid(lannonexActionCommand);
                if (!exists) {
                    commandAction.ActionCommands.Items.Add(lannonexActionCommand);
                }
            }
            // The modified flag is set even when every command was skipped.
            this.actionsModified = true;
            fillGridActionCommands();
        }

        /// <summary>
        /// Compares targets only: device, object and property, not value or priority. A command
        /// without its own device ID counts as addressing the current device, so it matches an
        /// explicit reference to that device.
        /// </summary>
        private bool findActionCommandInGrid(LannonexActionCommand lannonexActionCommand) {
            foreach (TenTec.Windows.iGridLib.iGRow iGRow in this.extGridActionCommands.Rows) {
                LannonexActionCommand objProp = (LannonexActionCommand)iGRow.Tag;

                var deviceId = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, this.bacnetDevice.DeviceNumber);
                if (lannonexActionCommand.HasDeviceID) {
                    deviceId = lannonexActionCommand.DeviceId;
                }

                LannonexObjectIdentifier devId = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, this.bacnetDevice.DeviceNumber);
                if (objProp.HasDeviceID) {
                    devId = objProp.DeviceId;
                }

                if (devId.Equals(deviceId) && objProp.ObjectId.Equals(lannonexActionCommand.ObjectId) && objProp.PropertyId == lannonexActionCommand.PropertyId) {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Double-click opens the editor only for a single selected row; with several rows it does
        /// nothing.
        /// </summary>
        private void extGridActionCommands_DoubleClick(object sender, EventArgs e) {
            if (this.extGridActionCommands.SelectedRows.Count != 1) {
                return;
            }
            this.toolStripMenuItemActionCommandProperties_Click(null, null);
        }

        /// <summary>
        /// Shows the hidden ObjName cell of the hovered row as the tooltip for any cell of that
        /// row.
        /// </summary>
        private void extGridActionCommands_RequestCellToolTipText(object sender, TenTec.Windows.iGridLib.iGRequestCellToolTipTextEventArgs e) {
            var row = this.extGridActionCommands.Rows[e.RowIndex];
            e.Text = (string)row.Cells[(int)ColumnTypeGridActionCommands.ObjName].Value;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the layout. There are three tabs: the present value, status flags and name
        /// fields; the action overview; and the action editor with grid and context menu. It also
        /// wires the handlers for the buttons, the action dropdown, the grid and the context menu.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            Label label1;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ObjAttrCommandUC));
            this.groupBoxPresentValueUnit = new GroupBox();
            this.tabControl = new TabControl();
            this.tabPage2 = new TabPage();
            this.textBoxUCProfileName = new PropTextBoxUC();
            this.textBoxUCDescr = new PropTextBoxUC();
            this.textBoxUCObjName = new PropTextBoxUC();
            this.checkBoxUCAllWritesSuccessful = new PropCheckBoxUC();
            this.checkBoxUCInProcess = new PropCheckBoxUC();
            this.groupBoxPresentValue = new GroupBox();
            this.comboBoxPresentValue = new ComboBox();
            this.buttonWritePresentValue = new Button();
            this.tabPage1 = new TabPage();
            this.listViewActionOverview = new ListView();
            this.tabPage3 = new TabPage();
            this.buttonWriteActions = new Button();
            this.buttonActionDelete = new Button();
            this.buttonActionAdd = new Button();
            this.extGridActionCommands = new ALROREN.Controls.ExtGrid();
            this.contextMenuStripActionCommands = new ContextMenuStrip(this.components);
            this.toolStripMenuItemActionCommandProperties = new ToolStripMenuItem();
            this.toolStripMenuItemActionCommandAdd = new ToolStripMenuItem();
            this.toolStripMenuItemActionCommandDelete = new ToolStripMenuItem();
            this.toolStripMenuItemActionCommandCopy = new ToolStripMenuItem();
            this.toolStripMenuItemActionCommandPaste = new ToolStripMenuItem();
            this.imageListGrid = new ImageList(this.components);
            this.comboBoxAction = new ComboBox();
            this.toolTip = new ToolTip(this.components);
            this.labelPresentValue = new ValbeRix.CustomControls.AutoFontSizeLabel();
            this.textBoxUCProfileLocation = new PropTextBoxUC();
            label1 = new Label();
            this.tabControl.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxPresentValue.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((ISupportInitialize)this.extGridActionCommands).BeginInit();
            this.contextMenuStripActionCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 16);
            label1.Name = "label1";
            label1.Size = new Size(40, 13);
            label1.TabIndex = 23;
            label1.Text = "Action:";
            // 
            // groupBoxPresentValueUnit
            // 
            this.groupBoxPresentValueUnit.Location = new Point(0, 0);
            this.groupBoxPresentValueUnit.Name = "groupBoxPresentValueUnit";
            this.groupBoxPresentValueUnit.Size = new Size(440, 90);
            this.groupBoxPresentValueUnit.TabIndex = 3;
            this.groupBoxPresentValueUnit.TabStop = false;
            this.groupBoxPresentValueUnit.Text = "Present Value";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Location = new Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(897, 339);
            this.tabControl.TabIndex = 4;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCAllWritesSuccessful);
            this.tabPage2.Controls.Add(this.checkBoxUCInProcess);
            this.tabPage2.Controls.Add(this.groupBoxPresentValue);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(889, 313);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnetPropertyID.PROFILE_NAME;
            this.textBoxUCProfileName.Size = new Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 57;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnetPropertyID.DESCRIPTION;
            this.textBoxUCDescr.Size = new Size(431, 50);
            this.textBoxUCDescr.TabIndex = 56;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnetPropertyID.OBJECT_NAME;
            this.textBoxUCObjName.Size = new Size(431, 50);
            this.textBoxUCObjName.TabIndex = 55;
            // 
            // checkBoxUCAllWritesSuccessful
            // 
            this.checkBoxUCAllWritesSuccessful.Location = new Point(6, 114);
            this.checkBoxUCAllWritesSuccessful.Name = "checkBoxUCAllWritesSuccessful";
            this.checkBoxUCAllWritesSuccessful.PropertyId = BACnetPropertyID.ALL_WRITES_SUCCESSFUL;
            this.checkBoxUCAllWritesSuccessful.Size = new Size(282, 46);
            this.checkBoxUCAllWritesSuccessful.TabIndex = 13;
            // 
            // checkBoxUCInProcess
            // 
            this.checkBoxUCInProcess.Location = new Point(6, 62);
            this.checkBoxUCInProcess.Name = "checkBoxUCInProcess";
            this.checkBoxUCInProcess.PropertyId = BACnetPropertyID.IN_PROCESS;
            this.checkBoxUCInProcess.Size = new Size(282, 46);
            this.checkBoxUCInProcess.TabIndex = 12;
            // 
            // groupBoxPresentValue
            // 
            this.groupBoxPresentValue.Controls.Add(this.comboBoxPresentValue);
            this.groupBoxPresentValue.Controls.Add(this.buttonWritePresentValue);
            this.groupBoxPresentValue.Location = new Point(6, 6);
            this.groupBoxPresentValue.Name = "groupBoxPresentValue";
            this.groupBoxPresentValue.Size = new Size(282, 50);
            this.groupBoxPresentValue.TabIndex = 0;
            this.groupBoxPresentValue.TabStop = false;
            this.groupBoxPresentValue.Text = "Present-Value";
            // 
            // comboBoxPresentValue
            // 
            this.comboBoxPresentValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPresentValue.FormattingEnabled = true;
            this.comboBoxPresentValue.Location = new Point(7, 19);
            this.comboBoxPresentValue.Name = "comboBoxPresentValue";
            this.comboBoxPresentValue.Size = new Size(235, 21);
            this.comboBoxPresentValue.TabIndex = 2;
            // 
            // buttonWritePresentValue
            // 
            this.buttonWritePresentValue.Image = Properties.Resources.Send2IO_16;
            this.buttonWritePresentValue.ImeMode = ImeMode.NoControl;
            this.buttonWritePresentValue.Location = new Point(248, 12);
            this.buttonWritePresentValue.Name = "buttonWritePresentValue";
            this.buttonWritePresentValue.Size = new Size(28, 28);
            this.buttonWritePresentValue.TabIndex = 1;
            this.buttonWritePresentValue.UseVisualStyleBackColor = true;
            this.buttonWritePresentValue.Click += new EventHandler(this.buttonWritePresentValue_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listViewActionOverview);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(889, 313);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Übersicht Actions";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listViewActionOverview
            // 
            this.listViewActionOverview.Dock = DockStyle.Fill;
            this.listViewActionOverview.FullRowSelect = true;
            this.listViewActionOverview.GridLines = true;
            this.listViewActionOverview.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewActionOverview.HideSelection = false;
            this.listViewActionOverview.Location = new Point(0, 0);
            this.listViewActionOverview.MultiSelect = false;
            this.listViewActionOverview.Name = "listViewActionOverview";
            this.listViewActionOverview.Size = new Size(889, 313);
            this.listViewActionOverview.TabIndex = 4;
            this.listViewActionOverview.UseCompatibleStateImageBehavior = false;
            this.listViewActionOverview.View = View.Details;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.buttonWriteActions);
            this.tabPage3.Controls.Add(this.buttonActionDelete);
            this.tabPage3.Controls.Add(this.buttonActionAdd);
            this.tabPage3.Controls.Add(label1);
            this.tabPage3.Controls.Add(this.extGridActionCommands);
            this.tabPage3.Controls.Add(this.comboBoxAction);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(889, 313);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Actions";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // buttonWriteActions
            // 
            this.buttonWriteActions.Image = Properties.Resources.Send2IO_16;
            this.buttonWriteActions.ImeMode = ImeMode.NoControl;
            this.buttonWriteActions.Location = new Point(849, 8);
            this.buttonWriteActions.Name = "buttonWriteActions";
            this.buttonWriteActions.Size = new Size(28, 28);
            this.buttonWriteActions.TabIndex = 29;
            this.buttonWriteActions.UseVisualStyleBackColor = true;
            this.buttonWriteActions.Click += new EventHandler(this.buttonWriteActions_Click);
            // 
            // buttonActionDelete
            // 
            this.buttonActionDelete.Enabled = false;
            this.buttonActionDelete.Location = new Point(422, 11);
            this.buttonActionDelete.Name = "buttonActionDelete";
            this.buttonActionDelete.Size = new Size(120, 23);
            this.buttonActionDelete.TabIndex = 28;
            this.buttonActionDelete.Text = "Action löschen";
            this.buttonActionDelete.UseVisualStyleBackColor = true;
            this.buttonActionDelete.Click += new EventHandler(this.buttonActionDelete_Click);
            // 
            // buttonActionAdd
            // 
            this.buttonActionAdd.Location = new Point(296, 11);
            this.buttonActionAdd.Name = "buttonActionAdd";
            this.buttonActionAdd.Size = new Size(120, 23);
            this.buttonActionAdd.TabIndex = 27;
            this.buttonActionAdd.Text = "Action hinzufügen";
            this.buttonActionAdd.UseVisualStyleBackColor = true;
            this.buttonActionAdd.Click += new EventHandler(this.buttonActionAdd_Click);
            // 
            // extGridActionCommands
            // 
            this.extGridActionCommands.ContextMenuStrip = this.contextMenuStripActionCommands;
            this.extGridActionCommands.Header.AllowPress = false;
            this.extGridActionCommands.ImageList = this.imageListGrid;
            this.extGridActionCommands.Location = new Point(3, 60);
            this.extGridActionCommands.Name = "extGridActionCommands";
            this.extGridActionCommands.RowMode = true;
            this.extGridActionCommands.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.extGridActionCommands.Size = new Size(883, 250);
            this.extGridActionCommands.TabIndex = 22;
            this.extGridActionCommands.RequestCellToolTipText += new TenTec.Windows.iGridLib.iGRequestCellToolTipTextEventHandler(this.extGridActionCommands_RequestCellToolTipText);
            this.extGridActionCommands.DoubleClick += new EventHandler(this.extGridActionCommands_DoubleClick);
            // 
            // contextMenuStripActionCommands
            // 
            this.contextMenuStripActionCommands.Items.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemActionCommandProperties,
                this.toolStripMenuItemActionCommandAdd,
                this.toolStripMenuItemActionCommandDelete,
                this.toolStripMenuItemActionCommandCopy,
                this.toolStripMenuItemActionCommandPaste});
            this.contextMenuStripActionCommands.Name = "contextMenuStripActionCommands";
            this.contextMenuStripActionCommands.Size = new Size(158, 114);
            this.contextMenuStripActionCommands.Opening += new CancelEventHandler(this.contextMenuStripActionCommands_Opening);
            // 
            // toolStripMenuItemActionCommandProperties
            // 
            this.toolStripMenuItemActionCommandProperties.Name = "toolStripMenuItemActionCommandProperties";
            this.toolStripMenuItemActionCommandProperties.Size = new Size(157, 22);
            this.toolStripMenuItemActionCommandProperties.Text = "&Eigenschaften...";
            this.toolStripMenuItemActionCommandProperties.Click += new EventHandler(this.toolStripMenuItemActionCommandProperties_Click);
            // 
            // toolStripMenuItemActionCommandAdd
            // 
            this.toolStripMenuItemActionCommandAdd.Name = "toolStripMenuItemActionCommandAdd";
            this.toolStripMenuItemActionCommandAdd.Size = new Size(157, 22);
            this.toolStripMenuItemActionCommandAdd.Text = "&Neu...";
            this.toolStripMenuItemActionCommandAdd.Click += new EventHandler(this.toolStripMenuItemActionCommandAdd_Click);
            // 
            // toolStripMenuItemActionCommandDelete
            // 
            this.toolStripMenuItemActionCommandDelete.Name = "toolStripMenuItemActionCommandDelete";
            this.toolStripMenuItemActionCommandDelete.Size = new Size(157, 22);
            this.toolStripMenuItemActionCommandDelete.Text = "&Löschen";
            this.toolStripMenuItemActionCommandDelete.Click += new EventHandler(this.toolStripMenuItemActionCommandDelete_Click);
            // 
            // toolStripMenuItemActionCommandCopy
            // 
            this.toolStripMenuItemActionCommandCopy.Name = "toolStripMenuItemActionCommandCopy";
            this.toolStripMenuItemActionCommandCopy.Size = new Size(157, 22);
            this.toolStripMenuItemActionCommandCopy.Text = "&Kopieren";
            this.toolStripMenuItemActionCommandCopy.Click += new EventHandler(this.toolStripMenuItemActionCommandCopy_Click);
            // 
            // toolStripMenuItemActionCommandPaste
            // 
            this.toolStripMenuItemActionCommandPaste.Name = "toolStripMenuItemActionCommandPaste";
            this.toolStripMenuItemActionCommandPaste.Size = new Size(157, 22);
            this.toolStripMenuItemActionCommandPaste.Text = "&Einfügen";
            this.toolStripMenuItemActionCommandPaste.Click += new EventHandler(this.toolStripMenuItemActionCommandPaste_Click);
            // 
            // imageListGrid
            // 
            this.imageListGrid.ImageStream = (ImageListStreamer)resources.GetObject("imageListGrid.ImageStream");
            this.imageListGrid.TransparentColor = Color.Transparent;
            this.imageListGrid.Images.SetKeyName(0, "Ok_Green_16.png");
            // 
            // comboBoxAction
            // 
            this.comboBoxAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAction.FormattingEnabled = true;
            this.comboBoxAction.Location = new Point(49, 13);
            this.comboBoxAction.Name = "comboBoxAction";
            this.comboBoxAction.Size = new Size(217, 21);
            this.comboBoxAction.TabIndex = 6;
            this.comboBoxAction.SelectedIndexChanged += new EventHandler(this.comboBoxAction_SelectedIndexChanged);
            // 
            // labelPresentValue
            // 
            this.labelPresentValue.BackColor = Color.LightBlue;
            this.labelPresentValue.BorderStyle = BorderStyle.Fixed3D;
            this.labelPresentValue.Font = new Font("Microsoft Sans Serif", 27.75F);
            this.labelPresentValue.Location = new Point(7, 24);
            this.labelPresentValue.Name = "labelPresentValue";
            this.labelPresentValue.Size = new Size(427, 49);
            this.labelPresentValue.TabIndex = 5;
            this.labelPresentValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnetPropertyID.PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 60;
            // 
            // ObjAttrCommandUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelPresentValue);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.groupBoxPresentValueUnit);
            this.Name = "ObjAttrCommandUC";
            this.Size = new Size(900, 440);
            this.tabControl.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxPresentValue.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((ISupportInitialize)this.extGridActionCommands).EndInit();
            this.contextMenuStripActionCommands.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
