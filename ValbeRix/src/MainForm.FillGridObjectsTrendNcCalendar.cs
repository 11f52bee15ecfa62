/*
 * Fills and refreshes four read-only iGrid tables for the selected BACnet device: trend logs,
 * objects with an assigned notification class, objects whose notification class matches no entry
 * in a given list, and calendars. Each fill method sizes its grid to the objects it shows, tags
 * every row with its object, seeds placeholder cells and then sorts. Each update method takes one
 * row's property results, checks that the row still holds that object, writes only cells whose
 * value differs, and passes the next row index to readNextExtProperties. The trend log update may
 * start a second read, and its completion handler writes that row's COV cell later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using TenTec.Windows.iGridLib;

namespace ValbeRix {
    public partial class MainForm : Form {
        /// <summary>
        /// Builds one row per trend log object. Rows are addressed later by index, and the object
        /// stored in Tag is what lets the update step confirm it still has the right row.
        /// </summary>
        private void fillGridObjectsTrendlog(int deviceNumber, List<BACnetObject> bacnetObjectList)
        {
            // Zeilen/Spalten Grid

            extGridObjectsTrendlog.Rows.Clear();

            // Rows are cleared before the update bracket opens and sorted before it closes. Every
            // change that fills the grid therefore sits between gridBeginUpdate and gridEndUpdate.
            gridBeginUpdate(extGridObjectsTrendlog);

            // Setting Count creates every row at once, so each row can then be filled through the
            // indexer.
            extGridObjectsTrendlog.Rows.Count = bacnetObjectList.Count;

            for (int index = 0; index < bacnetObjectList.Count; index++)
            {
                BACnetObject bacnetObject = bacnetObjectList[index];

                iGRow row = extGridObjectsTrendlog.Rows[index];
                row.Tag = bacnetObject;
                row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                row.Cells[0].ReadOnly = iGBool.True;
                // The identifier cell holds a GridObjectIdentifier rather than text. Any sorting
                // or display of column 0 works on that type.
                row.Cells[0].Value = new GridObjectIdentifier(bacnetObject.ObjId, null, null);

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = bacnetObject.ObjName;

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = bacnetObject.Descr;

                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                // The Enable, COV and time columns start as empty strings, and the logging type
                // and numeric columns start as null. The update step compares against these
                // starting values, so a first read that returns the same value leaves the cell
                // unchanged.
                row.Cells[3].Value = "";

                row.Cells[4].ValueType = typeof(string);
                row.Cells[4].ReadOnly = iGBool.True;
                row.Cells[4].Value = null;

                row.Cells[5].ValueType = typeof(int);
                row.Cells[5].ReadOnly = iGBool.True;
                row.Cells[5].Value = null;
                
                row.Cells[6].ValueType = typeof(string);
                row.Cells[6].ReadOnly = iGBool.True;
                row.Cells[6].Value = "";

                row.Cells[7].ValueType = typeof(int);
                row.Cells[7].ReadOnly = iGBool.True;
                row.Cells[7].Value = null;
                
                row.Cells[8].ValueType = typeof(string);
                row.Cells[8].ReadOnly = iGBool.True;
                row.Cells[8].Value = "";
                
                row.Cells[9].ValueType = typeof(string);
                row.Cells[9].ReadOnly = iGBool.True;
                row.Cells[9].Value = "";
                
                row.Cells[ObjectsImageIndexCmdPrio11].ValueType = typeof(string);
                row.Cells[ObjectsImageIndexCmdPrio11].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio11].Value = "";
                
                row.Cells[ObjectsImageIndexCmdPrio12].ValueType = typeof(string);
                row.Cells[ObjectsImageIndexCmdPrio12].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio12].Value = "";
            }

            // Rows are sorted after they are filled, so a row's index no longer matches its
            // position in bacnetObjectList. Later code always finds an object's row through Tag.
            extGridObjectsTrendlog.Sort();

            gridEndUpdate(extGridObjectsTrendlog);
        }

        /// <summary>
        /// Handles the property read for the trend log in row rowIndex. It copies the simple
        /// properties into their cells, then chooses what column 6 shows. Column 6 takes the log
        /// interval if it is set, else an explicit client COV increment, else the COV increment of
        /// the referenced analog-type source object, which is read asynchronously.
        /// </summary>
        private void updateGridObjectsTrendlog(BACnetObject bacnetObject, List<BACnetProperty> propertyList, int rowIndex)
        {
            // While the form is closing, communication stops and the chain ends here.
            // readNextExtProperties is not called.
            if (IsClosing)
            {
                StopCommunication();
                return;
            }

            // An index past the last row means the chain has run through the grid, so the
            // in-progress flag is cleared.
            if (rowIndex >= extGridObjectsTrendlog.Rows.Count)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            iGRow row = extGridObjectsTrendlog.Rows[rowIndex];
            BACnetObject bacnetObjectFocusedRow = (BACnetObject)row.Tag;

            // The row at rowIndex may now hold a different object than the one these properties
            // belong to. In that case nothing is written and the chain stops, with the flag
            // cleared, so results never land on the wrong row.
            if (ReferenceEquals(bacnetObject, bacnetObjectFocusedRow) == false)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            if (propertyList != null)
            {
                // These four values are gathered across the whole loop and evaluated only after
                // it. The order of properties in the list therefore does not change the column 6
                // result.
                LannonexDevObjPropReference recordCountDataRef = null;
                uint? recordCount = null;
                double? copIncrement = null;
                string copIncrementValue = null;

                foreach (BACnetProperty property in propertyList)
                {
                    switch (property.PropertyId)
                    {
                        // Beschreibung
                        case BACnetPropertyID.Description:
                            {
                                string currentValue = (string)row.Cells[2].Value;
                                string value = ((LannonexCharString)property.Value).Value;
                                if (currentValue != value)
                                {
                                    row.Cells[2].Value = value;
                                }
                                break;
                            }
                        // Enable
                        case BACnetPropertyID.Enable:
                            {
                                string currentValue = (string)row.Cells[3].Value;
                                string value = (string)bacnetObject.FormatDisplayObject(property);
                                if (currentValue != value)
                                {
                                    row.Cells[3].Value = value;
                                }
                                break;
                            }
                        // Logging Type
                        case BACnetPropertyID.LoggingType:
                            {
                                string currentValue = (string)row.Cells[4].Value;
                                string value = (string)bacnetObject.FormatDisplayObject(property);
                                if (currentValue != value)
                                {
                                    row.Cells[4].Value = value;
                                }
                                break;
                            }
                        // Log-Intervall
                        case BACnetPropertyID.LogInterval:
                            {
                                // Column 5 is compared as a nullable uint against the interval
                                // read. An interval of 0 counts as "no interval", so the cell goes
                                // back to null and the COV fallback below can apply.
                                uint? currentValue = (uint?)row.Cells[5].Value;
                                recordCount = null;
                                if (property.Value != null && property.Value.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
                                {
                                    recordCount = ((LannonexUnsigned)property.Value).Value;
                                    // Example: LogInterval read as Unsigned 0 sets recordCount to
                                    // null, and it stays null. A missing value or a non-Unsigned
                                    // value also leaves it null.
                                    if (recordCount == 0)
                                    {
                                        recordCount = null;
                                    }
                                }
                                if (currentValue != recordCount)
                                {
                                    if (recordCount.HasValue == true)
                                    {
                                        // The cell gets the formatted property, not the raw number
                                        // held in recordCount.
                                        row.Cells[5].Value = bacnetObject.FormatDisplayObject(property);
                                    }
                                    else
                                    {
                                        row.Cells[5].Value = null;
                                    }
                                }
                                break;
                            }
                        // Client COV Inc
                        case BACnetPropertyID.ClientCovIncrement:
                            {
                                // Only a ClientCov value is used. A default increment leaves
                                // copIncrement null, which lets the data source fallback run. An
                                // explicit increment keeps both the number and its display text.
                                if (property.Value != null && property.Value.AppDataType == LannonexType.BACnetAppDataType.ClientCov)
                                {
                                    LannonexClientCOV covIncrement = (LannonexClientCOV)property.Value;

                                    if (covIncrement.IsDefaultIncrement)
                                    {
                                        copIncrement = null;
                                    }
                                    else
                                    {
                                        copIncrement = covIncrement.IncrementValue;
                                        copIncrementValue = (string)bacnetObject.FormatDisplayObject(property);
                                    }
                                }
                                break;
                            }
                        // Datenquelle
                        case BACnetPropertyID.LogDeviceObjectProperty:
                            {
                                // Trend log multiple objects skip this property entirely, so their
                                // recordCountDataRef stays null and the data source fallback never
                                // runs for them.
                                if (bacnetObject.ObjId.Type != BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE)
                                {
                                    if (property.Value != null && property.Value.AppDataType == LannonexType.BACnetAppDataType.DevObjPropRef)
                                    {
                                        recordCountDataRef = (LannonexDevObjPropReference)property.Value;

                                        // When the reference has no device ID, the property value
                                        // is completed in place with this object's own device
                                        // number. The device lookup below then always has a number
                                        // to match.
                                        if (recordCountDataRef.HasDeviceID == false)
                                        {
                                            recordCountDataRef.DeviceID = new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, bacnetObject.BACnetDevice.DeviceNumber);
                                        }
                                    }
                                    else
                                    {
                                        recordCountDataRef = null;
                                    }
                                }
                                break;
                            }
                        // Puffergröße
                        case BACnetPropertyID.BufferSize:
                            {
                                uint? currentValue = (uint?)row.Cells[7].Value;
                                // Buffer size is shown as the value returned by
                                // FormatDisplayObject, cast to a nullable uint.
                                uint? value = (uint?)bacnetObject.FormatDisplayObject(property);
                                if (currentValue != value)
                                {
                                    row.Cells[7].Value = value;
                                }
                                break;
                            }
                        // Event State
                        case BACnetPropertyID.EventState:
                            {
                                string currentValue = (string)row.Cells[8].Value;
                                string value = (string)bacnetObject.FormatDisplayObject(property);
                                if (currentValue != value)
                                {
                                    row.Cells[8].Value = value;
                                }
                                break;
                            }
                        // Start Time
                        case BACnetPropertyID.StartTime:
                            {
                                string currentValue = (string)row.Cells[9].Value;
                                string value = (string)bacnetObject.FormatDisplayObject(property);
                                if (currentValue != value)
                                {
                                    row.Cells[9].Value = value;
                                }
                                break;
                            }
                        // Stop Time
                        case BACnetPropertyID.StopTime:
                            {
                                // Stop time and stop-when-full are written to columns 10 and 11 by
                                // index. The fill method set up those columns through
                                // ObjectsImageIndexCmdPrio11 and ObjectsImageIndexCmdPrio12.
                                string currentValue = (string)row.Cells[10].Value;
                                string value = (string)bacnetObject.FormatDisplayObject(property);
                                if (currentValue != value)
                                {
                                    row.Cells[10].Value = value;
                                }
                                break;
                            }
                        // Stop When Full
                        case BACnetPropertyID.StopWhenFull:
                            {
                                string currentValue = (string)row.Cells[11].Value;
                                string value = (string)bacnetObject.FormatDisplayObject(property);
                                if (currentValue != value)
                                {
                                    row.Cells[11].Value = value;
                                }
                                break;
                            }
                    }
                }

                // Log-Intervall nicht vorhanden,
                // dann COV-Inc verwenden, falls vorhanden
                // dann Datenquelle verwenden, falls vorhanden

                string newValue = null;
                // Set when the COV increment will come from a separate read. It stops column 6
                // from being overwritten below, because the read's completion handler fills it
                // instead.
                bool readReferencedObject = false;

                // First fallback: no log interval but an explicit client COV increment. Column 6
                // shows that increment's display text.
                if (    recordCount == null 
                    &&  copIncrement != null
                    &&  copIncrementValue != null
                )
                {
                    newValue = copIncrementValue;
                }

                // Second fallback: no interval and no explicit increment, but a data source
                // reference. Example: interval 0, default client increment, source set to analog
                // input 3 on device 100. The analog input branch then searches device 100 for that
                // object.
                if (    recordCount == null
                    &&  copIncrement == null
                    &&  recordCountDataRef != null
                )
                {
                    // Only these six source object types are followed. Any other source type
                    // leaves newValue null, so column 6 is cleared.
                    if (    recordCountDataRef.ObjectID.Type == BACnetObjectType.OBJECT_ANALOG_INPUT
                        ||  recordCountDataRef.ObjectID.Type == BACnetObjectType.OBJECT_ANALOG_OUTPUT
                        ||  recordCountDataRef.ObjectID.Type == BACnetObjectType.OBJECT_ANALOG_VALUE
                        ||  recordCountDataRef.ObjectID.Type == BACnetObjectType.OBJECT_LOOP
                        ||  recordCountDataRef.ObjectID.Type == BACnetObjectType.OBJECT_PULSE_CONVERTER
                        ||  recordCountDataRef.ObjectID.Type == BACnetObjectType.OBJECT_LIGHTING_OUTPUT
                    )
                    {
                        readReferencedObject = true;

                        BACnetObject bacnetObjectRef = null;
                        // Searches the devices under scanTreeNode for the referenced device number
                        // and stops at the first match, whether or not the object is found there.
                        foreach (BACnetDeviceTreeNode bacnetDeviceTreeNode in scanTreeNode.Nodes)
                        {
                            BACnetDevice bacnetDevice = (BACnetDevice)bacnetDeviceTreeNode.Tag;
                            if (bacnetDevice.DeviceNumber == recordCountDataRef.DeviceID.InstNum)
                            {
                                BACnetProcessObject bacnetProcessObject = new BACnetProcessObject(recordCountDataRef.ObjectID);
                                // BinarySearch only works if the device's BACnetObjectList is
                                // sorted by the comparer that BACnetProcessObject uses. A negative
                                // result means the object is not in the list.
                                int index = bacnetDevice.BACnetObjectList.BinarySearch(bacnetProcessObject);
                                if (index >= 0)
                                {
                                    bacnetObjectRef = bacnetDevice.BACnetObjectList[index];
                                }

                                break;
                            }
                        }

                        // When the source object is not found, no read starts, yet
                        // readReferencedObject is still true. Column 6 keeps its previous value.
                        if (bacnetObjectRef != null)
                        {
                            PropertiesReader readerTrendlogCOVInc = new PropertiesReader();
                            readerTrendlogCOVInc.ReaderCompleted += new EventHandler<ReadPropertiesEventArgs>(readerTrendlogCOVInc_ReaderCompleted);
                            // The trend log object is passed as the read's tag. The completion
                            // handler uses it to find this row again, since the rows may have
                            // moved by then.
                            readerTrendlogCOVInc.StartRead(bacnetObjectRef, new BACnetPropertyID[] 
                            { 
                                BACnetPropertyID.CovIncrement 
                            }, bacnetObject);
                        }
                    }
                }

                // Covers every case without a pending read. With an interval present, newValue is
                // null and column 6 is cleared. Otherwise column 6 shows the COV text or is
                // cleared.
                if (readReferencedObject == false && (string)row.Cells[6].Value != newValue)
                {
                    row.Cells[6].Value = newValue;
                }
            }

            // Runs even when propertyList is null, so a failed or empty read still moves the chain
            // on to the next row.
            readNextExtProperties(rowIndex + 1, extGridObjectsTrendlog);
        }

        /// <summary>
        /// Completion handler for the source object's COV increment read. It puts the formatted
        /// increment into column 6 of the trend log row that started the read.
        /// </summary>
        void readerTrendlogCOVInc_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
        {
            // On an error, or when no values were read, column 6 keeps whatever it showed before.
            if (e.IsError == true)
            {
                return;
            }

            if (e.PropertyList == null)
            {
                // no Values Read!

                return;
            }

            // This lookup requires e.PropertyList to be sorted by the comparer that BACnetProperty
            // uses. A negative index means CovIncrement was not returned.
            BACnetProperty propSearch = new BACnetProperty(BACnetPropertyID.CovIncrement);
            int index = e.PropertyList.BinarySearch(propSearch);
            if (index >= 0)
            {
                propSearch = e.PropertyList[index];

                // e.Tag is the trend log object given to StartRead, not the source object whose
                // property was read.
                BACnetProcessObject bacnetObject = (BACnetProcessObject)e.Tag;

                // The row is found by reference through Tag, because sorting or refilling may have
                // moved it. If no row holds that object any more, nothing is written.
                for (int trendRowIndex = 0; trendRowIndex < extGridObjectsTrendlog.Rows.Count; trendRowIndex++)
                {
                    iGRow trendRow = extGridObjectsTrendlog.Rows[trendRowIndex];
                    BACnetObject rowObject = (BACnetObject)trendRow.Tag;

                    if (ReferenceEquals(bacnetObject, rowObject) == true)
                    {
                        string currentValue = (string)trendRow.Cells[6].Value;
                        // The value is formatted through the trend log row's object, even though
                        // the property came from the source object.
                        string value = (string)rowObject.FormatDisplayObject(propSearch);
                        if (currentValue != value)
                        {
                            trendRow.Cells[6].Value = value;
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one row per object in bacnetObjectList, with a notification class number column,
        /// three acknowledgement columns and three priority columns.
        /// </summary>
        private void fillGridObjectsNotificationClassAssigned(int deviceNumber, List<BACnetObject> bacnetObjectList)
        {
            // Zeilen/Spalten Grid

            extGridObjectsNotificationClassAssigned.Rows.Clear();

            gridBeginUpdate(extGridObjectsNotificationClassAssigned);

            extGridObjectsNotificationClassAssigned.Rows.Count = bacnetObjectList.Count;

            for (int index = 0; index < bacnetObjectList.Count; index++)
            {
                BACnetObject bacnetObject = bacnetObjectList[index];

                iGRow row = extGridObjectsNotificationClassAssigned.Rows[index];
                row.Tag = bacnetObject;
                row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = new GridObjectIdentifier(bacnetObject.ObjId, null, null);

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = bacnetObject.ObjName;

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = bacnetObject.Descr;

                // Columns 3 and 7 to 9 start as null numbers, and columns 4 to 6 start as empty
                // strings. Those starting values match what the update step writes when a property
                // is missing or malformed.
                row.Cells[3].ValueType = typeof(int);
                row.Cells[3].ReadOnly = iGBool.True;
                row.Cells[3].Value = null;

                row.Cells[4].ValueType = typeof(string);
                row.Cells[4].ReadOnly = iGBool.True;
                row.Cells[4].Value = "";
                
                row.Cells[5].ValueType = typeof(string);
                row.Cells[5].ReadOnly = iGBool.True;
                row.Cells[5].Value = "";
                
                row.Cells[6].ValueType = typeof(string);
                row.Cells[6].ReadOnly = iGBool.True;
                row.Cells[6].Value = "";
                
                row.Cells[7].ValueType = typeof(int);
                row.Cells[7].ReadOnly = iGBool.True;
                row.Cells[7].Value = null;
               
				row.Cells[8].ValueType = typeof(int);
				row.Cells[8].ReadOnly = iGBool.True;
				row.Cells[8].Value = null;

				row.Cells[9].ValueType = typeof(int);
				row.Cells[9].ReadOnly = iGBool.True;
				row.Cells[9].Value = null;
            }

            extGridObjectsNotificationClassAssigned.Sort();

            gridEndUpdate(extGridObjectsNotificationClassAssigned);
        }

        /// <summary>
        /// Handles the property read for one row of the assigned-notification-class grid. The row
        /// guards, the compare-before-write rule and the chain to the next row work as in the trend
        /// log update.
        /// </summary>
        private void updateGridObjectsNotificationClassAssigned(BACnetObject bacnetObject, List<BACnetProperty> propertyList, int rowIndex)
        {
            if (IsClosing)
            {
                StopCommunication();
                return;
            }

            if (rowIndex >= extGridObjectsNotificationClassAssigned.Rows.Count)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            iGRow row = extGridObjectsNotificationClassAssigned.Rows[rowIndex];
            BACnetObject bacnetObjectFocusedRow = (BACnetObject)row.Tag;

            // Results for an object that no longer sits in this row are dropped, and the chain
            // stops with the flag cleared.
            if (ReferenceEquals(bacnetObject, bacnetObjectFocusedRow) == false)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            if (propertyList != null)
            {
                // The display texts for true and false are built once per call from
                // LannonexBoolean values. This keeps the acknowledgement columns in the same
                // format the type uses elsewhere.
                string boolDisplayTraits = ((LannonexType)new LannonexBoolean(true)).FormatDisplayString();
                string protectDisplayTraits = ((LannonexType)new LannonexBoolean(false)).FormatDisplayString();

                foreach (BACnetProperty property in propertyList)
                {
                    switch (property.PropertyId)
                    {
                        // Beschreibung
                        case BACnetPropertyID.Description:
                            {
                                string currentValue = (string)row.Cells[2].Value;
                                string value = ((LannonexCharString)property.Value).Value;
                                if (currentValue != value)
                                {
                                    row.Cells[2].Value = value;
                                }
                                break;
                            }
                        // Notification Class
                        case BACnetPropertyID.NotificationClass:
                            {
                                uint? currentValue = (uint?)row.Cells[3].Value;
                                uint? value = (uint?)bacnetObject.FormatDisplayObject(property);
                                if  (currentValue != value)
                                {
                                    row.Cells[3].Value = value;
                                }

                                // The number is flagged when it differs from this object's own
                                // instance number, or when the value is missing or not Unsigned.
                                // Example: an object with instance 5 and class 5 shows in black
                                // regular text, while class 7 shows in red bold.
                                bool valueBoolean = false;
                                if (property.Value != null && property.Value.AppDataType == LannonexType.BACnetAppDataType.Unsigned)
                                {
                                    if (((LannonexUnsigned)property.Value).Value != bacnetObject.ObjId.InstNum)
                                    {
                                        valueBoolean = true;
                                    }
                                }
                                else
                                {
                                    valueBoolean = true;
                                }

                                // A missing cell font counts as Regular. The colour and font are
                                // replaced only when either one changes, so repeated refreshes do
                                // not create a new Font each time.
                                Color colorCurrent = row.Cells[3].ForeColor;
                                Color colorNew = Color.Black;
                                FontStyle fontCurrent = FontStyle.Regular;
                                if (row.Cells[3].Font != null)
                                {
                                    fontCurrent = row.Cells[3].Font.Style;
                                }
                                FontStyle fontNew = FontStyle.Regular;
                                if (valueBoolean == true)
                                {
                                    colorNew = Color.Red;
                                    fontNew = FontStyle.Bold;
                                }
                                if (colorCurrent != colorNew || fontCurrent != fontNew)
                                {
                                    row.Cells[3].ForeColor = colorNew;
                                    row.Cells[3].Font = new Font(extGridObjectsNotificationClassAssigned.Font, fontNew);
                                }
                                break;
                            }
                        // Ack Required
                        case BACnetPropertyID.AckRequired:
                            {
                                // All three columns reset to empty strings unless the value holds
                                // event transition bits. A missing or other-typed value therefore
                                // clears the row's acknowledgement display.
                                string currentValue0 = (string)row.Cells[4].Value;
                                string value0 = "";
                                string currentValue1 = (string)row.Cells[5].Value;
                                string value1 = "";
                                string currentValue2 = (string)row.Cells[6].Value;
                                string value2 = "";
                                if (    property.Value != null 
                                    &&  property.Value.AppDataType == LannonexType.BACnetAppDataType.EventTransitionBits
                                )
                                {
                                    value0 = ((ILannonexEventTransitionBits)property.Value).ToOffNormal ? boolDisplayTraits : protectDisplayTraits;
                                    value1 = ((ILannonexEventTransitionBits)property.Value).ToFault ? boolDisplayTraits : protectDisplayTraits;
                                    value2 = ((ILannonexEventTransitionBits)property.Value).ToNormal ? boolDisplayTraits : protectDisplayTraits;
                                }
                                if  (currentValue0 != value0)
                                {
                                    row.Cells[4].Value = value0;
                                }
                                if  (currentValue1 != value1)
                                {
                                    row.Cells[5].Value = value1;
                                }
                                if  (currentValue2 != value2)
                                {
                                    row.Cells[6].Value = value2;
                                }
                                break;
                            }
                        // Priority
                        case BACnetPropertyID.Priority:
                            {
                                // The three priority columns are filled only from an Unsigned
                                // array of exactly three entries, taken in order. Any other shape,
                                // such as two entries, sets all three cells to null.
                                uint? currentValue0 = (uint?)row.Cells[7].Value;
                                uint? value0 = null;
                                uint? currentValue1 = (uint?)row.Cells[8].Value;
                                uint? value1 = null;
                                uint? currentValue2 = (uint?)row.Cells[9].Value;
                                uint? value2 = null;

                                if (    property.Value != null
                                    &&  property.Value.AppDataType == LannonexType.BACnetAppDataType.Unsigned
                                    &&  property.Value.BasicType == LannonexType.BasicTypes.Array
                                )
                                {
                                    LannonexArray<LannonexUnsigned> arr = (LannonexArray<LannonexUnsigned>)property.Value;
                                    if (arr.Count == 3)
                                    {
                                        LannonexUnsigned item0 = arr.Items[0];
                                        LannonexUnsigned item1 = arr.Items[1];
                                        LannonexUnsigned item2 = arr.Items[2];

                                        value0 = item0.Value;
                                        value1 = item1.Value;
                                        value2 = item2.Value;
                                    }
                                }
                                if  (currentValue0 != value0)
                                {
                                    row.Cells[7].Value = value0;
                                }
                                if  (currentValue1 != value1)
                                {
                                    row.Cells[8].Value = value1;
                                }
                                if  (currentValue2 != value2)
                                {
                                    row.Cells[9].Value = value2;
                                }
                                break;
                            }
                    }
                }
            }

            // Moves on to the next row whatever the property list held.
            readNextExtProperties(rowIndex + 1, extGridObjectsNotificationClassAssigned);
        }

        /// <summary>
        /// Lists the selected device's objects whose notification class matches none of the objects
        /// in bacnetObjectList. Device objects and objects without a notification class are
        /// skipped.
        /// </summary>
        private void fillGridObjectsNotificationClassUnassigned(int deviceNumber, List<BACnetObject> bacnetObjectList)
        {
            // Assumes the selected tree node sits below a device node whose children are object
            // type nodes, each holding object nodes.
            BACnetDeviceTreeNode bacnetDeviceTreeNode = (BACnetDeviceTreeNode)treeView.SelectedNode.Parent;

            List<BACnetProcessObject> bacnetProcessObjectList = new List<BACnetProcessObject>();
            foreach (BACnetObjectTypeTreeNode typeNode in bacnetDeviceTreeNode.Nodes)
            {
                foreach (BACnetObjectTreeNode objectNode in typeNode.Nodes)
                {
                    BACnetObject bacnetObject = (BACnetObject)objectNode.Tag;

                    if (bacnetObject.ObjId.Type != BACnetObjectType.OBJECT_DEVICE)
                    {
                        // Every object other than a device object is cast to BACnetProcessObject
                        // so that its NotificationClass can be read.
                        BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetObject;
                        if (bacnetProcessObject.NotificationClass != null)
                        {
                            bool found = false;
                            // Linear scan for each object, so the cost grows with the number of
                            // device objects times the list length. Example: if the list holds
                            // classes 1 and 2, an object with class 5 is added and one with class
                            // 1 is not.
                            foreach (BACnetProcessObject bacnetProcessObject2 in bacnetObjectList)
                            {
                                if (    bacnetProcessObject2.NotificationClass != null
                                    &&  bacnetProcessObject2.NotificationClass.Value == bacnetProcessObject.NotificationClass.Value
                                )
                                {
                                    found = true;
                                    break;
                                }
                            }

                            if (found == false)
                            {
                                bacnetProcessObjectList.Add(bacnetProcessObject);
                            }
                        }
                    }
                }
            }

            // Zeilen/Spalten Grid

            extGridObjectsNotificationClassUnassigned.Rows.Clear();

            gridBeginUpdate(extGridObjectsNotificationClassUnassigned);

            // The grid is sized to the filtered list, not to bacnetObjectList.
            extGridObjectsNotificationClassUnassigned.Rows.Count = bacnetProcessObjectList.Count;

            for (int index = 0; index < bacnetProcessObjectList.Count; index++)
            {
                BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetProcessObjectList[index];

                iGRow row = extGridObjectsNotificationClassUnassigned.Rows[index];
                row.Tag = bacnetProcessObject;
                row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = new GridObjectIdentifier(bacnetProcessObject.ObjId, null, null);
                
                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = bacnetProcessObject.ObjName;                

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = bacnetProcessObject.Descr;

                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                // Column 3 holds the class number as a uint, unboxed from the nullable value. The
                // filter above guarantees it is not null here.
                row.Cells[3].Value = (uint)bacnetProcessObject.NotificationClass;
            }

            extGridObjectsNotificationClassUnassigned.Sort();

            gridEndUpdate(extGridObjectsNotificationClassUnassigned);
        }

        /// <summary>
        /// Builds one row per calendar object. Column 3 starts empty and is later filled with the
        /// formatted present value.
        /// </summary>
        private void fillGridObjectsCalendar(int deviceNumber, List<BACnetObject> bacnetObjectList)
        {
            // Zeilen/Spalten Grid

            extGridObjectsCalendar.Rows.Clear();

            gridBeginUpdate(extGridObjectsCalendar);

            extGridObjectsCalendar.Rows.Count = bacnetObjectList.Count;

            for (int index = 0; index < bacnetObjectList.Count; index++)
            {
                BACnetObject bacnetObject = bacnetObjectList[index];

                iGRow row = extGridObjectsCalendar.Rows[index];
                row.Tag = bacnetObject;
                row.Cells[0].ValueType = typeof(GridObjectIdentifier);
                row.Cells[0].ReadOnly = iGBool.True;
                row.Cells[0].Value = new GridObjectIdentifier(bacnetObject.ObjId, null, null);

                row.Cells[1].ValueType = typeof(string);
                row.Cells[1].ReadOnly = iGBool.True;
                row.Cells[1].Value = bacnetObject.ObjName;

                row.Cells[2].ValueType = typeof(string);
                row.Cells[2].ReadOnly = iGBool.True;
                row.Cells[2].Value = bacnetObject.Descr;

                row.Cells[3].ValueType = typeof(string);
                row.Cells[3].ReadOnly = iGBool.True;
                row.Cells[3].Value = "";
            }

            extGridObjectsCalendar.Sort();

            gridEndUpdate(extGridObjectsCalendar);
        }

        /// <summary>
        /// Handles one calendar row's property read. Only the description and present value are
        /// copied, then the chain moves on to the next row.
        /// </summary>
        private void updateGridObjectsCalendar(BACnetObject bacnetObject, List<BACnetProperty> propertyList, int rowIndex)
        {
            if (IsClosing)
            {
                StopCommunication();
                return;
            }

            if (rowIndex >= extGridObjectsCalendar.Rows.Count)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            iGRow row = extGridObjectsCalendar.Rows[rowIndex];
            BACnetObject bacnetObjectFocusedRow = (BACnetObject)row.Tag;

            // The row must still hold the object that was read. Otherwise the chain stops and the
            // flag is cleared.
            if (ReferenceEquals(bacnetObject, bacnetObjectFocusedRow) == false)
            {
                readExtPropertiesInProgress = false;
                return;
            }

            if (propertyList != null)
            {
                foreach (BACnetProperty property in propertyList)
                {
                    switch (property.PropertyId)
                    {
                        // Beschreibung
                        case BACnetPropertyID.Description:
                            {
                                string currentValue = (string)row.Cells[2].Value;
                                string value = ((LannonexCharString)property.Value).Value;
                                if (currentValue != value)
                                {
                                    row.Cells[2].Value = value;
                                }
                                break;
                            }
                        // The present value is shown as the text that FormatDisplayObject returns
                        // for this object.
                        case BACnetPropertyID.PresentValue:
                            {
                                string currentValue = (string)row.Cells[3].Value;
                                string value = (string)bacnetObject.FormatDisplayObject(property);
                                if (currentValue != value)
                                {
                                    row.Cells[3].Value = value;
                                }
                                break;
                            }
                    }
                }
            }

            // Moves on to the next calendar row. Once the index passes the last row, the next call
            // clears the in-progress flag.
            readNextExtProperties(rowIndex + 1, extGridObjectsCalendar);
        }
    }
}
