/*
 * Shows BACnet device and object data in the main form's grids and keeps the displayed cells in
 * step with newly read properties. fillGridDevicesBackupRestore puts a stored database record
 * directly above the live device data for each device, and setRowHistDiffColor and
 * setCellHistDiffColor compare the two rows cell by cell. fillGridObjects picks a type-specific
 * filler for an object list. fillGridObjectsDefault builds one row per object, with each object
 * kept in the row's Tag, and then sorts the grid. updateGridObjectsDefault later receives the
 * properties read for one row, checks that the row still holds the same object, and changes only
 * the cells whose value differs. It then passes the next row index to readNextExtProperties. The
 * remaining handlers give column 3 its sort order and supply the header and cell tooltips for the
 * object grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using BACnet;
using BACnet.Access;
using BACnet.Types;
using BACnet.UI;
using ValbeRix.Properties;
using Lannonex.Data;
using ALROREN.Controls;
using ALROREN.Database;
using ALROREN.Trend;
using TenTec.Windows.iGridLib;


namespace ValbeRix
{
    // -----------------------------------------------------------------------------
    // main application form
    public partial class MainForm : Form, ITextProvider, ITrendConfig
    {




        // Die einzelnen Elemente sind nach Gerätenummer und Objekt-Id sortiert.



        // -------------------------------------------------------------------------
        private void fillGridDevicesBackupRestore(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {
            // Clearing first means every fill starts from new cells, so colours and bold fonts
            // that setCellHistDiffColor set on an earlier fill are not carried over; that method
            // only sets highlighting and never resets it.
            extGridDevicesBackupRestore.Rows.Clear();
            gridBeginUpdate(extGridDevicesBackupRestore);

            // iGRID.Sort() funktioniert nicht wie gewünscht bei unterschiedener Anzahl von Cells.
            // Von daher müssen zwei Rows pro Gerät angzeigt werden: oben die Datensätze aus der Datenbank,
            // darunter die tatsächlichen Daten. Der Sort würde die beiden Rows pro Gerät auseinanderreissen.
            // Von daher sind die Datensätze schon hier gemäß Sortierreihenfolge zu reihen.
            List<DeviceRef> deviceRefList = DeviceRef.CreateList(bacnetDeviceList, histData);

            // Each device takes a pair of rows in CreateList order: with three devices the grid
            // gets 6 rows, and the device at list index 1 uses row 2 for its database record and
            // row 3 for its live data.
            extGridDevicesBackupRestore.Rows.Count = deviceRefList.Count * 2;

            for (int i = 0; i < deviceRefList.Count; i++)
            {
                DeviceRef deviceRef = deviceRefList[i];

                // DB Row 
                iGRow histRow = extGridDevicesBackupRestore.Rows[i * 2];

                histRow.Cells[0].ValueType = typeof(string);
                histRow.Cells[0].ReadOnly = iGBool.True;
                // When no stored record exists, the first two columns show IDS_NA and the others
                // show an empty string. Because the live row normally has a value there, those
                // cells are marked as differing.
                histRow.Cells[0].Value = (deviceRef.HistDevice != null) ? deviceRef.HistDevice.InstNum.ToString() : Resources.IDS_NA;

                histRow.Cells[1].ValueType = typeof(string);
                histRow.Cells[1].ReadOnly = iGBool.True;
                histRow.Cells[1].Value = (deviceRef.HistDevice != null) ? deviceRef.HistDevice.VendorName : Resources.IDS_NA;

                histRow.Cells[2].ValueType = typeof(string);
                histRow.Cells[2].ReadOnly = iGBool.True;
                histRow.Cells[2].Value = (deviceRef.HistDevice != null) ? deviceRef.HistDevice.ModelName : "";

                histRow.Cells[3].ValueType = typeof(string);
                histRow.Cells[3].ReadOnly = iGBool.True;
                histRow.Cells[3].Value = (deviceRef.HistDevice != null) ? deviceRef.HistDevice.FirmwareRevision : "";

                histRow.Cells[4].ValueType = typeof(string);
                histRow.Cells[4].ReadOnly = iGBool.True;
                histRow.Cells[4].Value = (deviceRef.HistDevice != null) ? deviceRef.HistDevice.LastRestoreTime : "";

                histRow.Cells[5].ValueType = typeof(string);
                histRow.Cells[5].ReadOnly = iGBool.True;
                // The nested conditional yields an empty string both when the stored device is
                // missing and when its timeout is null; otherwise it yields the timeout number as
                // text.
                histRow.Cells[5].Value = (deviceRef.HistDevice != null) ? (deviceRef.HistDevice.BackupFailureTimeout != null) ? deviceRef.HistDevice.BackupFailureTimeout.Value.ToString() : "" : "";

                // Grid Row

                iGRow row = extGridDevicesBackupRestore.Rows[i * 2 + 1];

                // The live row uses the same column order as the database row, so column c of one
                // row is compared with column c of the other. All six cells are strings, so the
                // comparison takes its string branch.
                row.Cells[0].ValueType = typeof(string);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = (deviceRef.BACnetDevice != null) ? deviceRef.BACnetDevice.DeviceNumber.ToString() : Resources.IDS_NA;

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = (deviceRef.BACnetDevice != null) ? deviceRef.BACnetDevice.BACnetDeviceObject.VendorName : Resources.IDS_NA;

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = (deviceRef.BACnetDevice != null) ? deviceRef.BACnetDevice.BACnetDeviceObject.ModelName : "";

                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                row.Cells[3].Value = (deviceRef.BACnetDevice != null) ? deviceRef.BACnetDevice.BACnetDeviceObject.FirmwareRevision : "";

                row.Cells[4].ValueType = typeof(string);
                row.Cells[4].ReadOnly = iGBool.True;
                row.Cells[4].Value = (deviceRef.BACnetDevice != null) ? deviceRef.BACnetDevice.BACnetDeviceObject.LastRestoreTime : "";

                row.Cells[5].ValueType = typeof(string);
                row.Cells[5].ReadOnly = iGBool.True;
                row.Cells[5].Value = (deviceRef.BACnetDevice != null) ? (deviceRef.BACnetDevice.BACnetDeviceObject.BackupFailureTimeout != null) ? deviceRef.BACnetDevice.BACnetDeviceObject.BackupFailureTimeout.Value.ToString() : "" : "";

                // Change-Color
                setRowHistDiffColor(histRow, row, extGridDevicesBackupRestore);
            }

            // No Sort call follows, unlike in the object grid, so the row pairs stay in the order
            // built above.
            gridEndUpdate(extGridDevicesBackupRestore);
        }

        // -------------------------------------------------------------------------
        private void setRowHistDiffColor(iGRow histRow, iGRow row, iGrid grid)
        {
            // The loop count comes from the database row; both rows belong to the same grid, so
            // the live row has the same columns.
            for (int c = 0; c < histRow.Cells.Count; c++)
            {
                iGCell histCell = histRow.Cells[c];
                iGCell cell = row.Cells[c];

                setCellHistDiffColor(histCell, cell, grid);
            }
        }

        // -------------------------------------------------------------------------
        private void setCellHistDiffColor(iGCell histCell, iGCell cell, iGrid grid)
        {
            // The if-else chain is checked in order, and the first branch that matches decides
            // whether the two cells count as different.
            bool diff = false;

            // A difference in declared value type counts as a change before any values are looked
            // at.
            if (histCell.ValueType != cell.ValueType)
            {
                diff = true;
            }
            else if ((histCell.Value != null) && (cell.Value == null))
            {
                diff = true;
            }
            else if ((histCell.Value == null) && (cell.Value != null))
            {
                diff = true;
            }
            else if ((histCell.Value == null) && (cell.Value == null))
            {
                // Two null values count as equal, so neither cell is highlighted.
                diff = false;
            }
            else if (histCell.ValueType == typeof(string))
            {
                // The C# string operators compare ordinally and with case, so "Abc" and "abc"
                // count as different.
                string v1 = (string)histCell.Value;
                string v2 = (string)cell.Value;

                if (v1 != v2)
                {
                    diff = true;
                }
            }
            else if (histCell.ValueType == typeof(int?))
            {
                // From here on both values are known to be non-null, so each typed branch compares
                // the two cast values directly.
                int? v1 = (int?)histCell.Value;
                int? v2 = (int?)cell.Value;

                if (v1 != v2)
                {
                    diff = true;
                }
            }
            else if (histCell.ValueType == typeof(int))
            {
                int v1 = (int)histCell.Value;
                int v2 = (int)cell.Value;

                if (v1 != v2)
                {
                    diff = true;
                }
            }
            else if (histCell.ValueType == typeof(uint?))
            {
                uint? v1 = (uint?)histCell.Value;
                uint? v2 = (uint?)cell.Value;

                if (v1 != v2)
                {
                    diff = true;
                }
            }
            else if (histCell.ValueType == typeof(uint))
            {
                uint v1 = (uint)histCell.Value;
                uint v2 = (uint)cell.Value;

                if (v1 != v2)
                {
                    diff = true;
                }
            }
            else if (histCell.ValueType == typeof(double?))
            {
                double? v1 = (double?)histCell.Value;
                double? v2 = (double?)cell.Value;

                if (v1 != v2)
                {
                    diff = true;
                }
            }
            else if (histCell.ValueType == typeof(double))
            {
                // Doubles are compared exactly: a value computed as 0.1 + 0.2 does not equal a
                // stored 0.3, so the cell would be marked.
                double v1 = (double)histCell.Value;
                double v2 = (double)cell.Value;

                if (v1 != v2)
                {
                    diff = true;
                }
            }
            else if (histCell.ValueType == typeof(GridObjectIdentifier))
            {
                // Identifiers count as equal when both the object type and the instance number
                // match; the other fields of the identifier are not looked at.
                GridObjectIdentifier v1 = (GridObjectIdentifier)histCell.Value;
                GridObjectIdentifier v2 = (GridObjectIdentifier)cell.Value;

                if (v1.ObjId.Type != v2.ObjId.Type)
                {
                    diff = true;
                }

                if (v1.ObjId.InstNum != v2.ObjId.InstNum)
                {
                    diff = true;
                }
            }
            else
            {
                // Any value type not listed above is always marked as a difference, even when the
                // values are equal.
                diff = true;
            }

            // Both cells get the same colour and a bold copy of the grid font, so a change shows
            // in the database row and in the live row alike.
            if (diff)
            {
                histCell.ForeColor = histDiffColor;
                cell.ForeColor = histDiffColor;
                histCell.Font = new Font(grid.Font, FontStyle.Bold);
                cell.Font = new Font(grid.Font, FontStyle.Bold);
            }
        }

        // -------------------------------------------------------------------------
        private void fillGridObjects(BACnetObjectType objType, int deviceNumber, List<BACnetObject> bacnetObjectList)
        {
            // One object list can fill more than one grid: notification classes fill both the
            // assigned and the unassigned view, the two trend log types share one filler, and
            // every other type goes to the default grid.
            switch (objType)
            {
                case BACnetObjectType.OBJECT_CALENDAR:
                    fillGridObjectsCalendar(deviceNumber, bacnetObjectList);
                    break;

                case BACnetObjectType.OBJECT_DEVICE:
                    fillGridObjectsDevice(deviceNumber, bacnetObjectList);
                    break;

                case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                    fillGridObjectsNotificationClassAssigned(deviceNumber, bacnetObjectList);
                    fillGridObjectsNotificationClassUnassigned(deviceNumber, bacnetObjectList);
                    break;

                case BACnetObjectType.OBJECT_SCHEDULE:
                    fillGridObjectsSchedule(deviceNumber, bacnetObjectList);
                    break;

                case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                case BACnetObjectType.OBJECT_TRENDLOG:
                    fillGridObjectsTrendlog(deviceNumber, bacnetObjectList);
                    break;

                default:
                    fillGridObjectsDefault(deviceNumber, bacnetObjectList);
                    break;
            }
        }

        // -------------------------------------------------------------------------
        private void fillGridObjectsDefault(int deviceNumber, List<BACnetObject> bacnetObjectList)
        {
            // The rows are cleared and the row count is set inside a begin/end update pair, so the
            // whole list shows at once.
            extGridObjectsDefault.Rows.Clear();
            gridBeginUpdate(extGridObjectsDefault);
            extGridObjectsDefault.Rows.Count = bacnetObjectList.Count;

            for (int i = 0; i < bacnetObjectList.Count; i++)
            {
                BACnetObject bacnetObject = bacnetObjectList[i];
                iGRow row = extGridObjectsDefault.Rows[i];

                // The Tag keeps the object, so updateGridObjectsDefault can later check that a row
                // still belongs to the object it read.
                row.Tag = bacnetObject;

                row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                row.Cells[0].ReadOnly = iGBool.True;
                // The identifier cell holds a GridObjectIdentifier rather than text; only the
                // object id is supplied here.
                row.Cells[0].Value = new GridObjectIdentifier(bacnetObject.ObjId, null, null);

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = bacnetObject.ObjName;

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = bacnetObject.Descr;

                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                // The present value and units columns start empty; updateGridObjectsDefault fills
                // them once the properties have been read.
                row.Cells[3].Value = "";

                row.Cells[4].ValueType = typeof(string);
                row.Cells[4].ReadOnly = iGBool.True;
                row.Cells[4].Value = "";

                // The numeric and icon columns start without a value and get their values or
                // images later.
                row.Cells[5].ValueType = typeof(double);
                row.Cells[5].ReadOnly = iGBool.True;
                row.Cells[5].Value = null;

                row.Cells[6].ValueType = typeof(int);
                row.Cells[6].ReadOnly = iGBool.True;
                row.Cells[6].Value = null;
                row.Cells[6].AuxValue = null;

                row.Cells[7].ValueType = typeof(int);
                row.Cells[7].ReadOnly = iGBool.True;
                row.Cells[7].Value = null;

                row.Cells[8].ValueType = typeof(int);
                row.Cells[8].ReadOnly = iGBool.True;
                row.Cells[8].Value = null;

                row.Cells[9].ValueType = typeof(int);
                row.Cells[9].ReadOnly = iGBool.True;
                row.Cells[9].Value = null;

                row.Cells[ObjectsImageIndexCmdPrio11].ValueType = typeof(int);
                row.Cells[ObjectsImageIndexCmdPrio11].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio11].Value = null;

                row.Cells[ObjectsImageIndexCmdPrio12].ValueType = typeof(int);
                row.Cells[ObjectsImageIndexCmdPrio12].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio12].Value = null;

                row.Cells[ObjectsImageIndexCmdPrio13].ValueType = typeof(int);
                row.Cells[ObjectsImageIndexCmdPrio13].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio13].Value = null;

                row.Cells[ObjectsImageIndexCmdPrio14].ValueType = typeof(string);
                row.Cells[ObjectsImageIndexCmdPrio14].ReadOnly = iGBool.True;
                // This column shows the display text for the object type, looked up from the
                // numeric type value.
                row.Cells[ObjectsImageIndexCmdPrio14].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetObjectType), (int)bacnetObject.ObjId.Type);

                row.Cells[ObjectsImageIndexCmdPrio15].ValueType = typeof(int);
                row.Cells[ObjectsImageIndexCmdPrio15].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio15].Value = null;

                row.Cells[ObjectsImageIndexCmdPrio16].ValueType = typeof(int);
                row.Cells[ObjectsImageIndexCmdPrio16].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio16].Value = null;

                // The lookup key combines the device number with the object's type and instance
                // number.
                DevObjCrossReference devObjRef = new DevObjCrossReference(new DevObjReference(deviceNumber, bacnetObject.ObjId.Type, bacnetObject.ObjId.InstNum));

                // List.BinarySearch only gives a correct answer if TrendDevObjCrossRefList is
                // sorted by the same comparison DevObjCrossReference uses; a result of 0 or more
                // means the object is a trend source and gets the trend icon.
                if (TrendDevObjCrossRefList.BinarySearch(devObjRef) >= 0)
                {
                    row.Cells[ObjectsImageIndexCmdPrio15].ImageIndex = getTrendImageIndex();
                }
                else
                {
                    // An image index of -1 leaves the cell without an icon.
                    row.Cells[ObjectsImageIndexCmdPrio15].ImageIndex = -1;
                }

                // The same sorted-list rule applies to ScheduleDevObjCrossRefList, which decides
                // whether the schedule icon is shown.
                if (ScheduleDevObjCrossRefList.BinarySearch(devObjRef) >= 0)
                {
                    row.Cells[ObjectsImageIndexCmdPrio16].ImageIndex = getScheduleImageIndex();
                }
                else
                {
                    row.Cells[ObjectsImageIndexCmdPrio16].ImageIndex = -1;
                }
            }

            // After sorting, row positions no longer match the indexes in bacnetObjectList, which
            // is why rows are tied to their objects through Tag.
            extGridObjectsDefault.Sort();
            gridEndUpdate(extGridObjectsDefault);
        }

        // -------------------------------------------------------------------------
        private void updateGridObjectsDefault(BACnetObject bacnetObject, List<BACnetProperty> propertyList, int rowIndex)
        {
            // While the form is closing, communication is stopped and the grid is not touched.
            if (IsClosing)
            {
                StopCommunication();
                return;
            }

            // A row index past the end of the grid ends the chain of reads by clearing
            // readExtPropertiesInProgress.
            if (rowIndex >= extGridObjectsDefault.Rows.Count)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            iGRow row = extGridObjectsDefault.Rows[rowIndex];
            BACnetObject rowObject = (BACnetObject)row.Tag;

            // This is a reference comparison. It fails when the grid has been refilled or
            // re-sorted since the read began, and the chain then stops without writing data into
            // the wrong row.
            if (bacnetObject != rowObject)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            // A null property list changes no cells, but the next row is still requested.
            if (propertyList != null)
            {
                foreach (BACnetProperty prop in propertyList)
                {
                    switch (prop.PropertyId)
                    {
                        case BACnetPropertyID.PROP_DESCRIPTION:
                            // Each case writes a cell only when the new value differs from the
                            // shown one, so unchanged rows are not rewritten.
                            string shownText = (string)row.Cells[2].Value;
                            string description = ((LannonexCharString)prop.Value).Value;

                            if (shownText != description)
                            {
                                row.Cells[2].Value = description;
                            }
                            break;

                        case BACnetPropertyID.PROP_PRESENT_VALUE:
                            BACnetProcessObject scheduleRefObj = null;

                            // For schedules, findScheduleRefObject searches the same property list
                            // for the referenced object, which is passed to the formatter together
                            // with the value.
                            if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_SCHEDULE)
                            {
                                scheduleRefObj = findScheduleRefObject(bacnetObject, propertyList);
                            }

                            shownText = (string)row.Cells[3].Value;
                            string displayText = (string)bacnetObject.FormatDisplayObject(prop, scheduleRefObj);

                            if (shownText != displayText)
                            {
                                row.Cells[3].Value = displayText;
                            }
                            break;

                        case BACnetPropertyID.PROP_UNITS:
                            shownText = (string)row.Cells[4].Value;
                            string units = "";
                            LannonexType lannonexType = prop.Value;

                            // Units are only shown for an enumerated value; a null or other value
                            // type leaves the column empty.
                            if ((lannonexType != null) && (lannonexType.AppDataType == LannonexType.BACnetAppDataType.APP_ENUMERATED))
                            {
                                units = GetUnitTextShort((BACnetEngineeringUnits)((LannonexEnumerated)lannonexType).GetEnumValue<BACnetUnits>());
                            }

                            if (shownText != units)
                            {
                                row.Cells[4].Value = units;
                            }
                            break;

                        case BACnetPropertyID.PROP_ELAPSED_ACTIVE_TIME:
                            double? dval1 = (double?)row.Cells[5].Value;
                            // The unsigned value is divided by 3600 to convert seconds to hours:
                            // 5400 becomes 1.5.
                            double dval2 = Convert.ToDouble(((LannonexUnsigned)prop.Value).Value) / 3600.0;

                            if (dval1 != dval2)
                            {
                                row.Cells[5].Value = dval2;
                            }
                            break;

                        case BACnetPropertyID.PROP_PRIORITY_ARRAY:
                            {
                                int idx1 = row.Cells[6].ImageIndex;
                                int idx2 = -1;
                                LannonexType type = prop.Value;

                                // Only a non-null priority array value of array type is looked at;
                                // anything else leaves idx2 at -1 and clears the icon.
                                if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.APP_PRIORITY_ARRAY && type.BasicType == LannonexType.BasicTypes.ARRAY)
                                {
                                    var array = (LannonexArray<LannonexPriorityValue>)type;

                                    // The array must have exactly 16 slots; any other size also
                                    // clears the icon.
                                    if (array.Count == 16)
                                    {
                                        // The loop uses the 1-based priority number and stops at
                                        // the first non-null slot, the highest active priority. If
                                        // slots 1 to 7 are null and slot 8 holds a value, i is 8
                                        // and OdbCmdPrioList[7] supplies the symbol.
                                        for (int i = 1; i <= array.Items.Count; i++)
                                        {
                                            if (!array.Items[i - 1].IsNull)
                                            {
                                                idx2 = GetCmdPrioImageIndex(prjSettings.OdbCmdPrioList[i-1].Symbol, i);
                                                if (idx1 != idx2)
                                                {
                                                    // AuxValue keeps the 1-based priority number, and
                                                    // the cell tooltip reads it back. It is only written
                                                    // when the icon changes.
                                                    row.Cells[6].AuxValue = i;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                                // If no slot is set, idx2 stays -1 and the command priority icon
                                // is removed.
                                if (idx1 != idx2)
                                {
                                    row.Cells[6].ImageIndex = idx2;
                                }
                            }
                            break;

                        case BACnetPropertyID.PROP_STATUS_FLAGS:
                            {
                                int idx1_il = row.Cells[7].ImageIndex;
                                int idx2_il = -1;
                                int idx1_fl = row.Cells[8].ImageIndex;
                                int idx2_fl = -1;
                                int idx1_or = row.Cells[9].ImageIndex;
                                int idx2_or = -1;
                                int idx1_of = row.Cells[ObjectsImageIndexCmdPrio11].ImageIndex;
                                int idx2_of = -1;
                                LannonexType type = prop.Value;

                                // If the status flags are not a bit string, all four idx2 values
                                // stay -1 and all four status icons are cleared.
                                if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.APP_BIT_STRING)
                                {
                                    var value = (ILannonexStatusFlagsBits)type;
                                    var flags = (OdbStatusFlags)(int)((LannonexBitString)type).Flags;
                                    // By default all three transitions count as acknowledged. This
                                    // default is replaced only when PROP_ACKED_TRANSITIONS was
                                    // read as a bit string.
                                    var eventTransition = BACnetEventTransitions.TRANSITION_TO_NORMAL | BACnetEventTransitions.TRANSITION_TO_OFFNORMAL | BACnetEventTransitions.TRANSITION_TO_FAULT;
                                    var propEventTransitions = new BACnetProperty(BACnetPropertyID.PROP_ACKED_TRANSITIONS);
                                    // List.BinarySearch only finds the acknowledged-transitions
                                    // property if propertyList is sorted by the comparison
                                    // BACnetProperty uses.
                                    int ip = propertyList.BinarySearch(propEventTransitions);

                                    if (ip >= 0)
                                    {
                                        propEventTransitions = propertyList[ip];
                                        LannonexType propEventTransitionsType = propEventTransitions.Value;

                                        if (propEventTransitionsType != null && propEventTransitionsType.AppDataType == LannonexType.BACnetAppDataType.APP_BIT_STRING)
                                        {
                                            eventTransition = ((ILannonexEventTransitionBits)propEventTransitionsType).EventTransitions;
                                        }
                                    }

                                    // The in-alarm and fault columns each get the prioritized
                                    // symbol for their own flag, worked out from the same flags
                                    // and acknowledgement state.
                                    idx2_il = getStatusImageIndex(OdbStatusIcons.GetPriorizedStatusSymbol(flags, eventTransition, OdbStatusFlags.InAlarm));
                                    idx2_fl = getStatusImageIndex(OdbStatusIcons.GetPriorizedStatusSymbol(flags, eventTransition, OdbStatusFlags.Fault));

                                    // The overridden and out-of-service icons are shown only while
                                    // their flag is set; otherwise they stay at -1.
                                    if (value.Overridden)
                                    {
                                        idx2_or = getStatusImageIndex(OdbStatusSymbol.Ovr);
                                    }

                                    if (value.OutOfService)
                                    {
                                        idx2_of = getStatusImageIndex(OdbStatusSymbol.OoS);
                                    }
                                }

                                if (idx1_il != idx2_il)
                                {
                                    row.Cells[7].ImageIndex = idx2_il;
                                }

                                if (idx1_fl != idx2_fl)
                                {
                                    row.Cells[8].ImageIndex = idx2_fl;
                                }

                                if (idx1_or != idx2_or)
                                {
                                    row.Cells[9].ImageIndex = idx2_or;
                                }

                                if (idx1_of != idx2_of)
                                {
                                    row.Cells[ObjectsImageIndexCmdPrio11].ImageIndex = idx2_of;
                                }
                            }
                            break;

                        case BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE:
                            {
                                int idx1 = row.Cells[ObjectsImageIndexCmdPrio12].ImageIndex;
                                int idx2 = -1;
                                LannonexType type = prop.Value;

                                // Unlike the status flags, a value that is not Boolean leaves the
                                // current icon as it is instead of clearing it.
                                if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.APP_BOOLEAN)
                                {
                                    if (((LannonexBoolean)type).Value)
                                    {
                                        idx2 = getEventDetectionEnableImageIndex();
                                    }
                                    if (idx1 != idx2)
                                    {
                                        row.Cells[ObjectsImageIndexCmdPrio12].ImageIndex = idx2;
                                    }
                                }
                            }
                            break;

                        case BACnetPropertyID.PROP_EVENT_ALGORITHM_INHIBIT:
                            {
                                int idx1 = row.Cells[ObjectsImageIndexCmdPrio13].ImageIndex;
                                int idx2 = -1;
                                LannonexType type = prop.Value;

                                // A true inhibit value shows the icon and false clears it; as
                                // above, a value that is not Boolean leaves the cell unchanged.
                                if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.APP_BOOLEAN)
                                {
                                    if (((LannonexBoolean)type).Value)
                                    {
                                        idx2 = getEventAlgorithmInhibitImageIndex();
                                    }
                                    if (idx1 != idx2)
                                    {
                                        row.Cells[ObjectsImageIndexCmdPrio13].ImageIndex = idx2;
                                    }
                                }
                            }
                            break;

                        case BACnetPropertyID.PROP_EVENT_TIME_STAMPS:
                            // For every type except device, the object is cast to
                            // BACnetProcessObject and the time stamps are stored on that object;
                            // no grid cell changes.
                            if (bacnetObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE)
                            {
                                var procObj = (BACnetProcessObject)bacnetObject;
                                LannonexType type = prop.Value;

                                if (type != null && type.AppDataType == LannonexType.BACnetAppDataType.APP_EVENT_TIME_STAMPS && type.BasicType == LannonexType.BasicTypes.ARRAY)
                                {
                                    procObj.EventTimeStamps = (LannonexArray<LannonexTimestamp>)type;
                                }
                            }
                            break;
                    }
                }
            }

            // The next index comes from the row's current position in the grid, not from a list
            // index. The guards at the top of this method end the chain by clearing
            // readExtPropertiesInProgress.
            readNextExtProperties(row.Index + 1, extGridObjectsDefault);
        }

        // -------------------------------------------------------------------------
        private void extGridObjectsDefault_CustomSort(object sender, iGCustomSortEventArgs e)
        {
            // Beim Sort als string enthält der Messwert eventuell Blank
            // Bei einem Vergleich mit einem numerischen Wert steht der dann aber weit oben in der Kolonne
            if (e.ColIndex == 3)
            {
                // Only column 3, the present value, gets custom handling; for other columns
                // e.Result is not set here.
                string value1Text = (string)e.Value1;
                string value2Text = (string)e.Value2;
                double val1;
                double val2;
                // double.TryParse uses the current culture, so whether "1,5" or "1.5" counts as a
                // number depends on the system settings.
                bool ret1 = double.TryParse(value1Text, out val1);
                bool ret2 = double.TryParse(value2Text, out val2);

                // Numeric texts sort before non-numeric ones: comparing "12.5" with "" gives -1.
                if (ret1 && !ret2)
                {
                    e.Result = -1;
                }
                else if (!ret1 && ret2)
                {
                    e.Result = 1;
                }
                else if (ret1 && ret2)
                {
                    // Two numbers are compared by value, so "3" comes before "12.5", although a
                    // text comparison would put "12.5" first.
                    e.Result = val1.CompareTo(val2);
                }
                else
                {
                    // When neither text is a number, they are compared as text without regard to
                    // case.
                    e.Result = string.Compare(value1Text, value2Text, true);
                }
            }
        }

        // -------------------------------------------------------------------------
        private void extGridObjectsDefault_RequestColHdrToolTipText(object sender, iGRequestColHdrToolTipTextEventArgs e)
        {
            // Only columns 6 to 12 get a fixed header tooltip; other columns get no text from this
            // handler.
            switch (e.ColIndex)
            {
                case 6:     // CmdPrio
                    e.Text = "Befehlspriorität";
                    break;
                case 7:     // InAlarmFlag
                    e.Text = "In-Alarm";
                    break;
                case 8:     // FaultFlag
                    e.Text = "Fault";
                    break;
                case 9:     // OverriddenFlag
                    e.Text = "Overridden";
                    break;
                case 10:    // OutOfServiceFlag
                    e.Text = "Out-Of-Service";
                    break;
                case 11:    // EventDetectionEnable
                    e.Text = "Event-Detection-Enable";
                    break;
                case 12:    // EventAlgorithmInhibit
                    e.Text = "Event-Algorithm-Inhibit";
                    break;
            }
        }

        // -------------------------------------------------------------------------
        private void extGridObjectsDefault_RequestCellToolTipText(object sender, iGRequestCellToolTipTextEventArgs e)
        {
            switch (e.ColIndex)
            {
                case 6:     // CmdPrio
                    // A cell with no AuxValue has no active priority, so it gets no tooltip.
                    if (extGridObjectsDefault.Cells[e.RowIndex, e.ColIndex].AuxValue == null)
                    {
                        e.Text = "";
                    }
                    else
                    {
                        // AuxValue holds the 1-based priority, so a value of 8 reads
                        // OdbCmdPrioList[7].
                        int knz = (int)extGridObjectsDefault.Cells[e.RowIndex, e.ColIndex].AuxValue;
                        OdbCmdPrio cmdPrio = prjSettings.OdbCmdPrioList[knz - 1];
                        e.Text = cmdPrio.Text;
                    }
                    break;

                case 7:     // StatusIcons
                case 8:
                case 9:
                case 10:
                    // The four status columns share one lookup from the cell's image index to a
                    // resource text; any image index not listed gives an empty tooltip.
                    switch (extGridObjectsDefault.Cells[e.RowIndex, e.ColIndex].ImageIndex)
                    {
                        case ObjectsImageIndexInAlActive:
                            e.Text = Resources.IDS_STATUSFLAG_INALACTIVE;
                            break;

                        case 21:
                            e.Text = Resources.IDS_STATUSFLAG_INALACTIVEACKED;
                            break;

                        case 22:
                            e.Text = Resources.IDS_STATUSFLAG_INALINACTIVENOTACKED;
                            break;

                        case 23:
                            e.Text = Resources.IDS_STATUSFLAG_FAULTACTIVE;
                            break;

                        case 24:
                            e.Text = Resources.IDS_STATUSFLAG_FAULTACTIVEACKED;
                            break;

                        case 25:
                            e.Text = Resources.IDS_STATUSFLAG_FAULTINACTIVENOTACKED;
                            break;

                        case 26:
                            e.Text = Resources.IDS_STATUSFLAG_OVERRIDDEN;
                            break;

                        case 27:
                            e.Text = Resources.IDS_STATUSFLAG_OUTOFSERVICE;
                            break;

                        default:
                            e.Text = string.Empty;
                            break;
                    }
                    break;

                case 11:    // EventDetectionEnable
                    // Only the image index checked here gives a tooltip text; any other index,
                    // including -1, gives an empty one.
                    if (extGridObjectsDefault.Cells[e.RowIndex, e.ColIndex].ImageIndex == 30) // enabled
                    {
                        e.Text = "Event-Detection-Enable";
                    }
                    else
                    {
                        e.Text = string.Empty;
                    }
                    break;

                case 12:    // EventAlgorithmInhibit
                    if (extGridObjectsDefault.Cells[e.RowIndex, e.ColIndex].ImageIndex == ObjectsImageIndexEventAlgorithmInhibit) // Inhibit
                    {
                        e.Text = "Event-Algorithm-Inhibit";
                    }
                    else
                    {
                        e.Text = string.Empty;
                    }
                    break;

                case 14:
                    // Columns 14 and 15 show a tooltip only while the cell holds the trend or
                    // schedule image index set by fillGridObjectsDefault.
                    if (extGridObjectsDefault.Cells[e.RowIndex, e.ColIndex].ImageIndex == ObjectsImageIndexTrend)
                    {
                        e.Text = "Trendanzeige";
                    }
                    else
                    {
                        e.Text = string.Empty;
                    }
                    break;

                case 15:
                    if (extGridObjectsDefault.Cells[e.RowIndex, e.ColIndex].ImageIndex == ObjectsImageIndexSchedule)
                    {
                        e.Text = "Zeitprogramm";
                    }
                    else
                    {
                        e.Text = string.Empty;
                    }
                    break;
            }
        }

    }
}
