/*
 * Fills and refreshes the form's BACnet grids: a device object list, a schedule object list, the
 * property list of the selected tree object, and the objects that share the selected object's
 * notification class. Each fill method clears its grid, writes read-only rows between
 * gridBeginUpdate and gridEndUpdate, keeps the source object in the row Tag, and sorts. The device
 * and schedule update methods each handle one row's read result and then call
 * readNextExtProperties with the next row index, so values arrive row by row until the index
 * passes the end and readExtPropertiesInProgress is cleared. checkGridProperties stores the new
 * property list in curPropertyList and then either rebuilds or refreshes the property grid; both
 * paths use BinarySearch, so every property list must already be sorted. Schedule and calendar
 * values are also passed to the week, year and loop user controls, using the tree (device node,
 * then type nodes, then object nodes) to find referenced objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Linq;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.Types;
using BACnet.UI;
using Lannonex.Data;
using ALROREN.Database;
using ALROREN.Trend;
using TenTec.Windows.iGridLib;
using System.Xml.Serialization;
using Lannonex.ScheduleUI;
using Lannonex.Data.Schedule;
using System.ComponentModel;
using Microsoft.VisualBasic.PowerPacks;
using ALROREN.Controls;

namespace ValbeRix
{
    public partial class MainForm : Form, ALROREN.Database.ITextProvider, ALROREN.Trend.ITrendConfig
    {
        #region Objects, Properties and Notification

        /// <summary>
        /// Rebuilds the device-objects grid with one read-only row per object. Columns 3 to 8 come
        /// from the owning device's device object and address, so rows of objects on the same
        /// device repeat those values. An empty list leaves the grid with no rows.
        /// </summary>
        private void fillGridObjectsDevice(int deviceNumber, List<BACnetObject> bacnetObjectList)
        {
            extGridObjectsDevice.Rows.Clear();
            gridBeginUpdate(extGridObjectsDevice);
            // Setting Rows.Count creates every row at once, so the loop can index rows by i
            // instead of adding one per pass.
            extGridObjectsDevice.Rows.Count = bacnetObjectList.Count;
            for (int i = 0; i < bacnetObjectList.Count; i++)
            {
                BACnetObject bacnetObject = bacnetObjectList[i];

                iGRow row = extGridObjectsDevice.Rows[i];
                // The update methods cast this Tag back and compare it by reference to check that
                // a read result still belongs to this row.
                row.Tag = bacnetObject;

                row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = new GridObjectIdentifier(bacnetObject.ObjId);

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = bacnetObject.ObjName;

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = bacnetObject.Descr;

                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                row.Cells[3].Value = bacnetObject.BACnetDevice.BACnetDeviceObject.Location;

                row.Cells[4].ValueType = typeof(string);
                row.Cells[4].ReadOnly = iGBool.True;
                row.Cells[4].Value = bacnetObject.BACnetDevice.BACnetDeviceObject.VendorName;

                row.Cells[5].ValueType = typeof(string);
                row.Cells[5].ReadOnly = iGBool.True;
                row.Cells[5].Value = bacnetObject.BACnetDevice.BACnetDeviceObject.ModelName;

                row.Cells[6].ValueType = typeof(string);
                row.Cells[6].ReadOnly = iGBool.True;
                row.Cells[6].Value = bacnetObject.BACnetDevice.BACnetDeviceObject.SystemStatus;

                row.Cells[7].ValueType = typeof(uint);
                row.Cells[7].ReadOnly = iGBool.True;
                // The network number is stored as a uint cell, not as text, unlike the other
                // device columns.
                row.Cells[7].Value = bacnetObject.BACnetDevice.Address.NetworkNumber;

                row.Cells[8].ValueType = typeof(string);
                row.Cells[8].ReadOnly = iGBool.True;
                // Cast to LannonexType so that the LannonexType display formatting is used for the MAC
                // address.
                row.Cells[8].Value = ((LannonexType)bacnetObject.BACnetDevice.Address.MacAddress).FormatDisplayString();
            }
            // Sorting happens after the rows are filled, so grid order can differ from
            // bacnetObjectList order; the rowIndex used by updateGridObjectsDevice refers to the
            // sorted positions.
            extGridObjectsDevice.Sort();
            gridEndUpdate(extGridObjectsDevice);
        }

        /// <summary>
        /// Handles the properties read for one row and then moves the chain on to the next row.
        /// Checks run in this order: form closing, index past the end, row no longer holding this
        /// object. Only Description is applied, and only to column 2. For a 3-row grid, a call with
        /// rowIndex 2 updates row 2 and passes 3 to readNextExtProperties; any call here with
        /// rowIndex 3 stops at the bounds check and clears readExtPropertiesInProgress.
        /// </summary>
        private void updateGridObjectsDevice(BACnetObject bacnetObject, List<BACnetProperty> propertyList, int rowIndex)
        {
            // Exception, wenn das Programm gerade beendet wurde
            if (IsClosing)
            {
                // Communication is stopped and nothing further is requested, so the row chain ends
                // here while the form is closing.
                StopCommunication();
                return;
            }

            // Das obere Ende ist erreicht
            if (rowIndex >= extGridObjectsDevice.Rows.Count)
            {
                // Clearing the flag without another readNextExtProperties call is what ends a full
                // pass over the grid.
                readExtPropertiesInProgress = false;
                return;
            }

            iGRow row = extGridObjectsDevice.Rows[rowIndex];
            BACnetObject acBacnetObject = (BACnetObject)row.Tag;

            // The grid may have been refilled or resorted since this read started, so the row at
            // rowIndex can hold another object. Stopping here keeps the result from being written
            // into the wrong row.
            if (bacnetObject != acBacnetObject)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            // A null list skips the cell updates, but the chain still goes on to the next row
            // below.
            if (propertyList != null)
            {
                foreach (BACnetProperty bacnetProperty in propertyList)
                {
                    // Description
                    if (bacnetProperty.PropertyId == BACnetPropertyID.Description)
                    {
                        // Assumes the Description value is a LannonexCharString; any other value type
                        // throws at this cast.
                        string newDescr = ((LannonexCharString)bacnetProperty.Value).Value;
                        string curDescr = (string)row.Cells[2].Value;

                        // The string comparison is by value, so the cell is written only when the
                        // text actually changed.
                        if (curDescr != newDescr)
                        {
                            row.Cells[2].Value = newDescr;
                        }
                    }
                }
            }

            // The chain continues even when no property in the list matched.
            readNextExtProperties(rowIndex + 1, extGridObjectsDevice);
        }
        /// <summary>
        /// Same layout as the device grid but with four columns. The present-value column starts as
        /// an empty string and is filled only when updateGridObjectsSchedule later receives a
        /// PresentValue property for the row.
        /// </summary>
        private void fillGridObjectsSchedule(int deviceNumber, List<BACnetObject> bacnetObjectList)
        {
            extGridObjectsSchedule.Rows.Clear();
            gridBeginUpdate(extGridObjectsSchedule);
            extGridObjectsSchedule.Rows.Count = bacnetObjectList.Count;
            for (int i = 0; i < bacnetObjectList.Count; i++)
            {
                BACnetObject bacnetObject = bacnetObjectList[i];

                iGRow row = extGridObjectsSchedule.Rows[i];
                row.Tag = bacnetObject;

                row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = new GridObjectIdentifier(bacnetObject.ObjId);

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = bacnetObject.ObjName;

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = bacnetObject.Descr;

                // Present value
                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                row.Cells[3].Value = "";
            }
            extGridObjectsSchedule.Sort();
            gridEndUpdate(extGridObjectsSchedule);
        }

        /// <summary>
        /// Works like updateGridObjectsDevice, with the same closing, bounds and row-identity
        /// checks and the same hand-off to the next row. It handles Description for column 2 and
        /// PresentValue for column 3 and ignores every other property id. For a Schedule object the
        /// present value is formatted together with the object that findScheduleRefObject finds in
        /// the same property list; for other types that argument is null.
        /// </summary>
        private void updateGridObjectsSchedule(BACnetObject bacnetObject, List<BACnetProperty> propertyList, int rowIndex)
        {
            // Exception, wenn das Programm gerade beendet wurde
            if (IsClosing)
            {
                StopCommunication();
                return;
            }

            // Das obere Ende ist erreicht
            if (rowIndex >= extGridObjectsSchedule.Rows.Count)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            iGRow row = extGridObjectsSchedule.Rows[rowIndex];
            BACnetObject acBacnetObject = (BACnetObject)row.Tag;

            if (bacnetObject != acBacnetObject)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            if (propertyList != null)
            {
                foreach (BACnetProperty bacnetProperty in propertyList)
                {
                    switch (bacnetProperty.PropertyId)
                    {
                        // Description
                        case BACnetPropertyID.Description:
                            {
                                // As in the device grid, the Description value is cast to
                                // LannonexCharString, so any other value type throws here.
                                string newDescr = ((LannonexCharString)bacnetProperty.Value).Value;
                                string curDescr = (string)row.Cells[2].Value;

                                if (curDescr != newDescr)
                                {
                                    row.Cells[2].Value = newDescr;
                                }
                            }
                            break;
                        // Present value
                        case BACnetPropertyID.PresentValue:
                            {
                                BACnetProcessObject scheduleRefObject = null;
                                // Only Schedule objects carry a reference list to search; other
                                // object types are formatted without a referenced object.
                                if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_SCHEDULE) // 17=Schedule
                                {
                                    scheduleRefObject = findScheduleRefObject(bacnetObject, propertyList);
                                }

                                // The result is cast to string, so a formatter result of any other
                                // non-null type throws InvalidCastException.
                                string newPresentValue = (string)bacnetObject.FormatDisplayObject(bacnetProperty, scheduleRefObject);
                                string curPresentValue = (string)row.Cells[3].Value;

                                if (curPresentValue != newPresentValue)
                                {
                                    row.Cells[3].Value = newPresentValue;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            readNextExtProperties(rowIndex + 1, extGridObjectsSchedule);
        }
        /// <summary>
        /// Acts only when the selected tree node is an object node whose Tag is this same object;
        /// results for anything else are dropped. It then publishes the new ObjAttrInfo and chooses
        /// between a full rebuild and an in-place refresh. A rebuild happens when the new list is
        /// empty, the grid is empty, or any row's property has no match in the new list. For
        /// example, if the grid shows three properties and one is missing from the new list, the
        /// grid is rebuilt. If the list only gains properties, the refresh path is taken, and it
        /// rewrites only the rows that already exist.
        /// </summary>
        private void checkGridProperties(BACnetObject bacnetObject, List<BACnetProperty> propertyList)
        {
            BaseTreeNode node = (BaseTreeNode)treeView.SelectedNode;

            if (node.NodeType != BaseTreeNode.TreeNodeType.BACnetObject)
            {
                return;
            }

            if ((BACnetObject)node.Tag != bacnetObject)
            {
                return;
            }

            // The attribute info and its event go out for every result that matches the selected
            // object, whichever grid path follows.
            objAttrInfo = new ObjAttrInfo(bacnetObject, propertyList);
            FireObjAttrInfoEvent();

            bool reload = false;
            if ((propertyList.Count == 0) || (extGridProperties.Rows.Count == 0))
            {
                reload = true;
            }
            else
            {
                foreach (iGRow row in extGridProperties.Rows)
                {
                    // BinarySearch requires propertyList to be sorted by the same comparison
                    // BACnetProperty uses; whether a match is found depends on that comparison.
                    BACnetProperty bacnetProperty = (BACnetProperty)row.Tag;

                    if (propertyList.BinarySearch(bacnetProperty) < 0)
                    {
                        reload = true;
                        break;
                    }
                }
            }

            // Both fillGridProperties and updateGridProperties read curPropertyList rather than
            // taking a list argument, so it must be assigned before either is called.
            curPropertyList = propertyList;

            if (reload == true)
            {
                fillGridProperties(bacnetObject);
            }
            else
            {
                updateGridProperties(bacnetObject);
            }
        }
        /// <summary>
        /// Rebuilds the property grid from curPropertyList. updatePropertyUserControls runs for
        /// every property before the filter is applied, so the calendar and schedule controls are
        /// updated even when their property is hidden. The Standard filter keeps standard property
        /// ids, Proprietary keeps the others, All keeps every property, and any other filter value
        /// produces no rows. The object type's default property is shown in bold.
        /// updateObjectUserControls runs once at the end with the full list.
        /// </summary>
        private void fillGridProperties(BACnetObject bacnetObject)
        {
            BaseTreeNode node = (BaseTreeNode)treeView.SelectedNode;

            PropertyFilter propertyFilter = (PropertyFilter)comboBoxPropertyFilter.SelectedItem;

            extGridProperties.Rows.Clear();
            gridBeginUpdate(extGridProperties);
            for (int i = 0; i < curPropertyList.Count; i++)
            {
                BACnetProperty bacnetProperty = curPropertyList[i];

                updatePropertyUserControls(bacnetObject, bacnetProperty, curPropertyList, node);

                switch (propertyFilter.Filter)
                {
                    case LannonexPropertyFilter.Standard:
                        if (!BACnetPropertyIdHelper.IsStandard(bacnetProperty.PropertyId))
                        {
                            continue;
                        }
                        break;
                    case LannonexPropertyFilter.Proprietary:
                        if (BACnetPropertyIdHelper.IsStandard(bacnetProperty.PropertyId))
                        {
                            continue;
                        }
                        break;
                    case LannonexPropertyFilter.All:
                        break;
                    default:
                        // An unrecognised filter value skips the row for every property.
                        continue;
                }

                iGRow row = extGridProperties.Rows.Add();
                row.Tag = bacnetProperty;
                BACnetProcessObject scheduleRefObject = null;
                // Only a Schedule's PresentValue row needs the referenced object; every other row
                // formats with null.
                if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_SCHEDULE && // 17=Schedule
                    bacnetProperty.PropertyId == BACnetPropertyID.PresentValue)
                {
                    scheduleRefObject = findScheduleRefObject(bacnetObject, curPropertyList);
                }

                object displayValue = bacnetObject.FormatDisplayObject(bacnetProperty, scheduleRefObject);

                row.Cells[0].ValueType = typeof(int);
                row.Cells[0].ReadOnly = iGBool.True;
                // Column 0 holds the numeric property id as an int, and column 1 holds its display
                // name.
                row.Cells[0].Value = (int)bacnetProperty.PropertyId;

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)bacnetProperty.PropertyId);

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = displayValue;

                // A null result means the object type has no default property, and no row is shown
                // in bold.
                BACnetPropertyID? defaultBACnetPropertyID = OdbObject.GetDefaultBACnetPropertyID(bacnetObject.ObjId.Type);
                if ((defaultBACnetPropertyID != null) && (bacnetProperty.PropertyId == defaultBACnetPropertyID.Value))
                {
                    row.CellStyle.Font = new Font(extGridProperties.Font, FontStyle.Bold);
                }
            }
            extGridProperties.Sort();
            gridEndUpdate(extGridProperties);

            // This runs after the grid is complete, so the loop control sees the whole property
            // list, not only the filtered rows.
            updateObjectUserControls(bacnetObject, curPropertyList, node);

        }

        /// <summary>
        /// Refreshes the existing rows in place without adding or removing any, so row order, bold
        /// styling and the filter result set by fillGridProperties stay as they are. Each row's
        /// property is looked up in curPropertyList by id, and the newer instance replaces the row
        /// Tag and cell values. The loop stops at the first row whose id is not found, leaving that
        /// row and any later ones unchanged.
        /// </summary>
        private void updateGridProperties(BACnetObject bacnetObject)
        {
            BaseTreeNode node = (BaseTreeNode)treeView.SelectedNode;

            foreach (iGRow row in extGridProperties.Rows)
            {
                BACnetProperty bacnetProperty = (BACnetProperty)row.Tag;
                // The search pattern carries only the property id, so it can find the new instance
                // in the sorted curPropertyList.
                BACnetProperty findPattern = new BACnetProperty(bacnetProperty.PropertyId);
                int index = curPropertyList.BinarySearch(findPattern);
                if (index < 0)
                {
                    break;
                }

                bacnetProperty = curPropertyList[index];
                // Replacing the Tag with the new instance means the next checkGridProperties
                // compares against current property objects.
                row.Tag = bacnetProperty;

                BACnetProcessObject scheduleRefObject = null;
                if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_SCHEDULE && // 17=Schedule
                    bacnetProperty.PropertyId == BACnetPropertyID.PresentValue)
                {
                    scheduleRefObject = findScheduleRefObject(bacnetObject, curPropertyList);
                }
                object newDisplayValue = bacnetObject.FormatDisplayObject(bacnetProperty, scheduleRefObject);

                row.Cells[0].ValueType = typeof(int);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = (int)bacnetProperty.PropertyId;

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetPropertyID), (int)bacnetProperty.PropertyId);

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = newDisplayValue;

                // Unlike fillGridProperties, this is called only for properties that already have
                // a visible row.
                updatePropertyUserControls(bacnetObject, bacnetProperty, curPropertyList, node);
            }

            updateObjectUserControls(bacnetObject, curPropertyList, node);
        }

        /// <summary>
        /// Returns the object that a Schedule's first ListOfObjectPropertyReferences entry points
        /// at, or null. It returns null when the property is missing, is not an array of
        /// DevObjPropRef, is empty, or points at a Device object, or when the object cannot be
        /// found. A reference without a device id is looked up in the schedule's own device object
        /// list. A reference with a device id is looked up in the object list of the scan-tree
        /// device whose DeviceNumber matches that id's instance number. Both lookups use
        /// BinarySearch, so these object lists must be sorted. Entries after the first are never
        /// examined.
        /// </summary>
        private BACnetProcessObject findScheduleRefObject(BACnetObject bacnetObject, List<BACnetProperty> propertyList)
        {
            BACnetProcessObject scheduleRefObject = null;

            BACnetProperty findPattern = new BACnetProperty(BACnetPropertyID.ListOfObjectPropertyReferences);
            int index = propertyList.BinarySearch(findPattern);
            if (index >= 0)
            {
                findPattern = propertyList[index];
                LannonexType tmpType = findPattern.Value;
                if ((tmpType != null) &&
                    (tmpType.BasicType == LannonexType.BasicTypes.Array) &&
                    (tmpType.AppDataType == LannonexType.BACnetAppDataType.DevObjPropRef))
                {
                    LannonexArray<LannonexDevObjPropReference> tmpArray = (LannonexArray<LannonexDevObjPropReference>)tmpType;
                    if (tmpArray.Count > 0)
                    {
                        LannonexDevObjPropReference devObjPropRef = tmpArray.Items[0];
                        // References to Device objects give null here.
                        if (devObjPropRef.ObjectID.Type != BACnetObjectType.OBJECT_DEVICE) // 8=Device
                        {
                            // The pattern carries only the referenced object id, which the sorted
                            // object list is searched against.
                            BACnetProcessObject findScheduleRefPattern = new BACnetProcessObject(devObjPropRef.ObjectID);
                            if (!devObjPropRef.HasDeviceID)
                            {
                                int refIndex = bacnetObject.BACnetDevice.BACnetObjectList.BinarySearch(findScheduleRefPattern);
                                if (refIndex >= 0)
                                {
                                    scheduleRefObject = (BACnetProcessObject)bacnetObject.BACnetDevice.BACnetObjectList[refIndex];
                                }
                            }
                            else
                            {
                                foreach (BACnetDeviceTreeNode deviceTreeNode in ScanTreeNode.Nodes)
                                {
                                    BACnetDevice curBACnetDevice = (BACnetDevice)deviceTreeNode.Tag;
                                    if (devObjPropRef.DeviceID.InstNum == curBACnetDevice.DeviceNumber)
                                    {
                                        int refIndex = curBACnetDevice.BACnetObjectList.BinarySearch(findScheduleRefPattern);
                                        if (refIndex >= 0)
                                        {
                                            scheduleRefObject = (BACnetProcessObject)curBACnetDevice.BACnetObjectList[refIndex];
                                        }
                                        // The search stops at the first device whose number
                                        // matches, whether or not the object was found in it.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return scheduleRefObject;
        }

        /// <summary>
        /// Only Loop objects update a user control. The device node is the grandparent of the
        /// selected object node, following the tree's device, type, object nesting.
        /// </summary>
        private void updateObjectUserControls(BACnetObject bacnetObject, List<BACnetProperty> propertyList, BaseTreeNode baseTreeNode)
        {
            if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_LOOP) // 12=Loop
            {
                BACnetDeviceTreeNode deviceTreeNode = (BACnetDeviceTreeNode)baseTreeNode.Parent.Parent;
                loopUserControl.Init(propertyList, deviceTreeNode);
            }
        }

        /// <summary>
        /// Sends calendar and schedule data to the matching user control. A Calendar's DateList
        /// goes to the year calendar. A Schedule's WeeklySchedule is combined with other properties
        /// from the same sorted list: the state texts of the first referenced object, the effective
        /// period, the exception schedule, and resolved calendar references. All of these go to the
        /// week calendar. Other properties and object types are ignored.
        /// </summary>
        private void updatePropertyUserControls(BACnetObject bacnetObject, BACnetProperty bacnetProperty, List<BACnetProperty> propertyList, BaseTreeNode baseTreeNode)
        {
            switch (bacnetProperty.PropertyId)
            {
                // Date list
                case BACnetPropertyID.DateList:
                    if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_CALENDAR) // 6=Calendar
                    {
                        LannonexType value = bacnetProperty.Value;
                        if ((value != null) && value.IsArray && (value.AppDataType == LannonexType.BACnetAppDataType.CalendarEntry))
                        {
                            LannonexArray<LannonexCalendarEntry> calendarEntryArray = (LannonexArray<LannonexCalendarEntry>)value;
                            yearCalendarUserControl.UpdateData(calendarEntryArray);
                            // The control's Tag keeps the same array that was passed to
                            // UpdateData.
                            yearCalendarUserControl.Tag = calendarEntryArray;
                        }
                    }
                    break;
                // Weekly schedule
                case BACnetPropertyID.WeeklySchedule:
                    if (bacnetObject.ObjId.Type == BACnetObjectType.OBJECT_SCHEDULE) // 17=Schedule
                    {
                        // Each of these stays null when its source is missing or of another type,
                        // and weekCalendarUserControl.Init receives that null.
                        LannonexDateRange effectivePeriod = null;
                        BACnetProperty exceptionScheduleProperty = null;
                        List<string> stateTextList = null;
                        BACnetObjectType? objectType = null;
                        BACnetProperty findPattern1 = new BACnetProperty(BACnetPropertyID.ListOfObjectPropertyReferences);
                        int propertyIndex = propertyList.BinarySearch(findPattern1);
                        if (propertyIndex >= 0)
                        {
                            findPattern1 = propertyList[propertyIndex];
                            LannonexType tmpType1 = findPattern1.Value;
                            if ((tmpType1 != null) &&
                                tmpType1.IsArray &&
                                (tmpType1.AppDataType == LannonexType.BACnetAppDataType.DevObjPropRef))
                            {
                                LannonexArray<LannonexDevObjPropReference> tmpArray = (LannonexArray<LannonexDevObjPropReference>)tmpType1;
                                if (tmpArray.Items.Count > 0)
                                {
                                    LannonexDevObjPropReference devObjPropRef = tmpArray.Items[0];
                                    // State texts and objectType are set only when the first
                                    // reference targets the PresentValue of a binary or
                                    // multi-state input, output or value object; any other target
                                    // leaves both null.
                                    if (devObjPropRef.PropertyID == BACnetPropertyID.PresentValue)
                                    {
                                        switch (devObjPropRef.ObjectID.Type)
                                        {
                                            case BACnetObjectType.OBJECT_BINARY_INPUT:
                                            case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                                            case BACnetObjectType.OBJECT_BINARY_VALUE:
                                            case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                                            case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                                            case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                                                objectType = devObjPropRef.ObjectID.Type;
                                                BACnetDeviceTreeNode deviceTreeNode = null;
                                                // Without a device id the reference is to the
                                                // schedule's own device, which is the grandparent of
                                                // the selected node. Otherwise the scan tree is
                                                // searched by device number, and deviceTreeNode
                                                // stays null if no device matches.
                                                if (!devObjPropRef.HasDeviceID)
                                                {
                                                    deviceTreeNode = (BACnetDeviceTreeNode)baseTreeNode.Parent.Parent;
                                                }
                                                else
                                                {
                                                    foreach (BACnetDeviceTreeNode curDeviceTreeNode in scanTreeNode.Nodes)
                                                    {
                                                        if (((BACnetDevice)curDeviceTreeNode.Tag).DeviceNumber == devObjPropRef.DeviceID.InstNum)
                                                        {
                                                            deviceTreeNode = curDeviceTreeNode;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (deviceTreeNode != null)
                                                {
                                                    // Finds the type node for the referenced type, then
                                                    // the object node with the same instance number; the
                                                    // second break leaves the type loop once the state
                                                    // texts have been found.
                                                    foreach (BACnetObjectTypeTreeNode curObjectTypeTreeNode in deviceTreeNode.Nodes)
                                                    {
                                                        if ((BACnetObjectType)curObjectTypeTreeNode.Tag == devObjPropRef.ObjectID.Type)
                                                        {
                                                            foreach (BACnetObjectTreeNode objectTreeNode in curObjectTypeTreeNode.Nodes)
                                                            {
                                                                BACnetProcessObject curBACnetProcessObject = (BACnetProcessObject)objectTreeNode.Tag;
                                                                if (curBACnetProcessObject.ObjId.InstNum == devObjPropRef.ObjectID.InstNum)
                                                                {
                                                                    stateTextList = curBACnetProcessObject.StateTextList;
                                                                    break;
                                                                }
                                                            }
                                                            if (stateTextList != null)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }

                        // The effective period is used only when its value really is a DateRange.
                        findPattern1 = new BACnetProperty(BACnetPropertyID.EffectivePeriod);
                        propertyIndex = propertyList.BinarySearch(findPattern1);
                        if (propertyIndex >= 0)
                        {
                            LannonexType tmpType1 = propertyList[propertyIndex].Value;
                            if ((tmpType1 != null) && (tmpType1.AppDataType == LannonexType.BACnetAppDataType.DateRange))
                            {
                                effectivePeriod = (LannonexDateRange)tmpType1;
                            }
                        }

                        // Only the property is kept here; its value type is checked below before
                        // it is used.
                        findPattern1 = new BACnetProperty(BACnetPropertyID.ExceptionSchedule);
                        propertyIndex = propertyList.BinarySearch(findPattern1);
                        if (propertyIndex >= 0)
                        {
                            exceptionScheduleProperty = propertyList[propertyIndex];
                        }

                        {
                            // The block gives this tmpType1 its own scope apart from the earlier
                            // ones.
                            LannonexType tmpType1 = bacnetProperty.Value;
                            if ((tmpType1 != null) && tmpType1.IsArray && (tmpType1.AppDataType == LannonexType.BACnetAppDataType.DailySchedule))
                            {
                                LannonexArray<LannonexDailySchedule> weeklySchedule = (LannonexArray<LannonexDailySchedule>)tmpType1;
                                LannonexArray<LannonexSpecialEvent> exceptionSchedule = null;
                                if ((exceptionScheduleProperty != null) &&
                                    (exceptionScheduleProperty.Value != null) &&
                                    exceptionScheduleProperty.Value.IsArray &&
                                    (exceptionScheduleProperty.Value.AppDataType == LannonexType.BACnetAppDataType.SpecialEvent))
                                {
                                    exceptionSchedule = (LannonexArray<LannonexSpecialEvent>)exceptionScheduleProperty.Value;
                                }

                                // The list passed to Init is never null; it is empty when there is
                                // no exception schedule or no reference resolves.
                                List<SpecialEventCalRef> specialEventCalRefList = new List<SpecialEventCalRef>();
                                if (exceptionSchedule != null)
                                {
                                    foreach (LannonexSpecialEvent curSpecialEvent in exceptionSchedule.Items)
                                    {
                                        // Only events whose period is not a CalendarEntry are
                                        // resolved. The period's CalReference is matched by type
                                        // and instance number against object nodes under the
                                        // selected object's own device, and the calendar's
                                        // CalendarDateList is paired with the reference. A
                                        // reference that matches nothing adds no entry.
                                        if (curSpecialEvent.Period.Tag != BACnetPeriodType.CalendarEntry)
                                        {
                                            foreach (BACnetObjectTypeTreeNode typeTreeNode in ((BACnetDeviceTreeNode)baseTreeNode.Parent.Parent).Nodes)
                                            {
                                                if ((BACnetObjectType)typeTreeNode.Tag == curSpecialEvent.Period.CalReference.Type)
                                                {
                                                    foreach (BACnetObjectTreeNode curCalendarTreeNode in typeTreeNode.Nodes)
                                                    {
                                                        BACnetProcessObject curCalendar = (BACnetProcessObject)curCalendarTreeNode.Tag;
                                                        if (curCalendar.ObjId.InstNum == curSpecialEvent.Period.CalReference.InstNum)
                                                        {
                                                            specialEventCalRefList.Add(new SpecialEventCalRef(curSpecialEvent.Period.CalReference, curCalendar.CalendarDateList));
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Init runs only when the WeeklySchedule value is an array of
                                // DailySchedule; otherwise the week control is left as it was.
                                weekCalendarUserControl.Init(weeklySchedule, exceptionSchedule, specialEventCalRefList, stateTextList, objectType, effectivePeriod);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Lists the objects under the selected object's device whose NotificationClass equals the
        /// selected object's. The grid is cleared first, so when the selected object has no
        /// notification class the grid is left empty and the tab text is not changed. For example,
        /// if the selected object has class 5, objects with class 5 are listed, and objects with
        /// another class or none are skipped.
        /// </summary>
        private void fillGridNotificationClassObjects()
        {
            BaseTreeNode node = (BaseTreeNode)treeView.SelectedNode;
            extGridNotificationClassObjects.Rows.Clear();

            uint? nc = ((BACnetProcessObject)node.Tag).NotificationClass;
            if (nc == null)
            {
                return;
            }

            // This reads the same NotificationClass again; it is known to be non-null after the
            // check above.
            uint nCnr = (uint)((BACnetProcessObject)node.Tag).NotificationClass;
            tabPageNotificationClassObjects.Text = Properties.Resources.IDS_TABPAGE_NC_OBJECTSFormat(nCnr);

            // The grandparent of the selected object node is its device node, whose children are
            // the object type nodes.
            BACnetDeviceTreeNode deviceTreeNode = (BACnetDeviceTreeNode)node.Parent.Parent;

            List<BACnetProcessObject> filteredObjectList = new List<BACnetProcessObject>();

            foreach (BACnetObjectTypeTreeNode curObjectTypeTreeNode in deviceTreeNode.Nodes)
            {
                foreach (BACnetObjectTreeNode objectTreeNode in curObjectTypeTreeNode.Nodes)
                {
                    BACnetObject bacnetObject = (BACnetObject)objectTreeNode.Tag;

                    // Device and Notification Class objects are excluded before the cast, and only
                    // the remaining object types are treated as BACnetProcessObject.
                    if ((bacnetObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE) &&
                        (bacnetObject.ObjId.Type != BACnetObjectType.OBJECT_NOTIFICATION_CLASS))
                    {
                        BACnetProcessObject curBACnetProcessObject = (BACnetProcessObject)bacnetObject;
                        nc = curBACnetProcessObject.NotificationClass;
                        if (nc != null)
                        {
                            if ((uint)curBACnetProcessObject.NotificationClass == nCnr)
                            {
                                filteredObjectList.Add(curBACnetProcessObject);
                            }
                        }
                    }
                }
            }

            gridBeginUpdate(extGridNotificationClassObjects);
            // Rows are created up front from the filtered count, as in the other fill methods, and
            // then filled by index.
            extGridNotificationClassObjects.Rows.Count = filteredObjectList.Count;
            for (int i = 0; i < filteredObjectList.Count; i++)
            {
                BACnetProcessObject bacnetObject = filteredObjectList[i];

                iGRow row = extGridNotificationClassObjects.Rows[i];
                row.Tag = bacnetObject;

                row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = new GridObjectIdentifier(bacnetObject.ObjId);

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = bacnetObject.ObjName;

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = bacnetObject.Descr;
            }
            extGridNotificationClassObjects.Sort();
            gridEndUpdate(extGridNotificationClassObjects);
        }

        #region Print

        /// <summary>
        /// All print work is done by setupReportBuilder; this menu handler only calls it with true.
        /// </summary>
        private void toolStripMenuItemFilePrint_Click(object sender, EventArgs e)
        {
            setupReportBuilder(true);
        }

        #endregion
    }
}
