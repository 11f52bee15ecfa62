/*
 * Fills the main form's read-only overview grids from a list of discovered BACnet devices,
 * optionally next to saved history data. Each fill method clears its grid and writes the rows
 * between gridBeginUpdate and gridEndUpdate. Every cell gets a value type, a read-only flag and a
 * value. The history variants write two rows per entry: the saved one at an even index and the
 * current one right after it. That pair then goes to setRowHistDiffColor. The device and vendor
 * grids size their rows up front, while the address and object grids add rows one by one because
 * their row count is only known after filtering.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using BACnet.Types;
using BACnet.UI;

using ALROREN.Database;
using ALROREN.Controls;
using ALROREN.Collections.Generic;
using ALROREN.Trend;

using Lannonex.Data;



using ValbeRix.Properties;


namespace ValbeRix
{
    public partial class MainForm : Form, ITextProvider, ITrendConfig
    {
        #region Private Functions

        /// <summary>
        /// Writes one row per device, in list order, so row i always shows bacnetDeviceList[i]. The
        /// last four cells are indexed by ObjectsImageIndexCmdPrio11 to ObjectsImageIndexCmdPrio14
        /// instead of the column enum. They hold system status, string type text, serial number and
        /// UUID.
        /// </summary>
        private void fillGridOverviewDevices(List<BACnetDevice> bacnetDeviceList)
        {
            // Old rows are removed before the count is set. This keeps rows from a previous fill
            // from keeping their old cell settings when the new list is shorter or longer.
            extGridOverviewDevices.Rows.Clear();

            gridBeginUpdate(extGridOverviewDevices);

            // Setting Count creates all rows at once, so the loop can index Rows[i] directly
            // instead of adding rows. An empty list leaves the grid with no rows.
            extGridOverviewDevices.Rows.Count = bacnetDeviceList.Count;
            for (int i = 0; i < bacnetDeviceList.Count; i++)
            {
                BACnetDevice bacnetDevice = bacnetDeviceList[i];

                iGRow row = extGridOverviewDevices.Rows[i];

                // The type is set before the value. Here the instance number is an Int32, while
                // the history variant types the same column as String so it can hold the
                // not-available text.
                row.Cells[(int)ColumnTypeGridOverviewDevices.DevInstNum].ValueType = typeof(Int32);
                row.Cells[(int)ColumnTypeGridOverviewDevices.DevInstNum].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevices.DevInstNum].Value = bacnetDevice.DeviceNumber;

                row.Cells[(int)ColumnTypeGridOverviewDevices.ObjName].ValueType = typeof(String);
                row.Cells[(int)ColumnTypeGridOverviewDevices.ObjName].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevices.ObjName].Value = bacnetDevice.BACnetDeviceObject.ObjName;

                row.Cells[(int)ColumnTypeGridOverviewDevices.Descr].ValueType = typeof(String);
                row.Cells[(int)ColumnTypeGridOverviewDevices.Descr].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevices.Descr].Value = bacnetDevice.BACnetDeviceObject.Descr;

                row.Cells[(int)ColumnTypeGridOverviewDevices.Location].ValueType = typeof(String);
                row.Cells[(int)ColumnTypeGridOverviewDevices.Location].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevices.Location].Value = bacnetDevice.BACnetDeviceObject.Location;

                row.Cells[(int)ColumnTypeGridOverviewDevices.ProfileName].ValueType = typeof(String);
                row.Cells[(int)ColumnTypeGridOverviewDevices.ProfileName].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevices.ProfileName].Value = bacnetDevice.BACnetDeviceObject.ProfileName;

                row.Cells[(int)ColumnTypeGridOverviewDevices.VendorName].ValueType = typeof(String);
                row.Cells[(int)ColumnTypeGridOverviewDevices.VendorName].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevices.VendorName].Value = bacnetDevice.BACnetDeviceObject.VendorName;

                row.Cells[(int)ColumnTypeGridOverviewDevices.ModelName].ValueType = typeof(String);
                row.Cells[(int)ColumnTypeGridOverviewDevices.ModelName].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevices.ModelName].Value = bacnetDevice.BACnetDeviceObject.ModelName;

                row.Cells[(int)ColumnTypeGridOverviewDevices.FirmwareRevision].ValueType = typeof(String);
                row.Cells[(int)ColumnTypeGridOverviewDevices.FirmwareRevision].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevices.FirmwareRevision].Value = bacnetDevice.BACnetDeviceObject.FirmwareRevision;

                // Typed as plain UInt32 because a current device always has an address here. The
                // history variant uses UInt32? so a missing device can leave the cell null.
                row.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].ValueType = typeof(UInt32);
                row.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].Value = bacnetDevice.Address.NetworkNumber;

                row.Cells[(int)ColumnTypeGridOverviewDevices.MacAddress].ValueType = typeof(String);
                row.Cells[(int)ColumnTypeGridOverviewDevices.MacAddress].ReadOnly = iGBool.True;
                // The MAC octets are turned into text by FormatDisplayString. The history rows
                // reuse that formatting so both rows of a pair look alike.
                row.Cells[(int)ColumnTypeGridOverviewDevices.MacAddress].Value = bacnetDevice.Address.MacAddress.FormatDisplayString();

                row.Cells[ObjectsImageIndexCmdPrio11].ValueType = typeof(String);
                row.Cells[ObjectsImageIndexCmdPrio11].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio11].Value = bacnetDevice.BACnetDeviceObject.SystemStatus;

                row.Cells[ObjectsImageIndexCmdPrio12].ValueType = typeof(String);
                row.Cells[ObjectsImageIndexCmdPrio12].ReadOnly = iGBool.True;
                // The string type enum is cast to int and looked up against
                // typeof(BACnetStringType) to get its display text, not the raw number.
                row.Cells[ObjectsImageIndexCmdPrio12].Value = LannonexEnumerated.GetDisplayStringForType(typeof(BACnetStringType), (int)bacnetDevice.StringType);

                row.Cells[ObjectsImageIndexCmdPrio13].ValueType = typeof(String);
                row.Cells[ObjectsImageIndexCmdPrio13].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio13].Value = bacnetDevice.BACnetDeviceObject.SerialNumber;

                row.Cells[ObjectsImageIndexCmdPrio14].ValueType = typeof(String);
                row.Cells[ObjectsImageIndexCmdPrio14].ReadOnly = iGBool.True;
                row.Cells[ObjectsImageIndexCmdPrio14].Value = bacnetDevice.BACnetDeviceObject.Uuid;
            }

            // Closes the update bracket opened before the loop. Every fill method in this part
            // pairs the two calls around its row writes.
            gridEndUpdate(extGridOverviewDevices);
        }

        /// <summary>
        /// Shows saved and current devices side by side. DeviceRef.CreateList gives one entry per
        /// pairing. Entry i fills row 2i from HistDevice and row 2i+1 from BACnetDevice, and either
        /// side may be null. With three entries the grid gets six rows, and entry 1 uses rows 2 and
        /// 3. A missing side shows IDS_NA as the instance number, empty strings elsewhere and a
        /// null network number.
        /// </summary>
        private void fillGridOverviewDevices(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {
            extGridOverviewDevices.Rows.Clear();

            gridBeginUpdate(extGridOverviewDevices);

            // The loop treats both HistDevice and BACnetDevice of each entry as possibly null. It
            // null-checks each one before every cell it reads.
            List<DeviceRef> deviceRefList = DeviceRef.CreateList(bacnetDeviceList, histData);

            // Two rows per entry: one for the saved state and one for the current state.
            extGridOverviewDevices.Rows.Count = deviceRefList.Count * 2;
            for (int i = 0; i < deviceRefList.Count; i++)
            {
                DeviceRef deviceRef = deviceRefList[i];

                // Even row: the saved device taken from histData.
                iGRow rowHist = extGridOverviewDevices.Rows[i * 2];

                // String rather than Int32 so the same column can show either the instance number
                // as text or the IDS_NA text when there is no saved device.
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.DevInstNum].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.DevInstNum].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.DevInstNum].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.InstNum.ToString() : Resources.IDS_NA;

                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.ObjName].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.ObjName].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.ObjName].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.ObjName : "";

                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.Descr].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.Descr].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.Descr].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.Descr : "";

                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.Location].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.Location].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.Location].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.Location : "";

                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.ProfileName].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.ProfileName].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.ProfileName].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.ProfileName : "";

                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.VendorName].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.VendorName].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.VendorName].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.VendorName : "";

                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.ModelName].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.ModelName].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.ModelName].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.ModelName : "";

                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.FirmwareRevision].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.FirmwareRevision].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.FirmwareRevision].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.FirmwareRevision : "";

                // Nullable so a missing saved device can leave the cell empty instead of showing
                // zero.
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].ValueType = typeof(UInt32?);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].ReadOnly = iGBool.True;
                if (deviceRef.HistDevice != null)
                {
                    rowHist.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].Value = deviceRef.HistDevice.NetworkNumber;
                }
                else
                {
                    rowHist.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].Value = null;
                }

                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.MacAddress].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.MacAddress].ReadOnly = iGBool.True;
                // The saved MAC is wrapped in a LannonexAddress so it is formatted the same way as the
                // current address in the row below.
                rowHist.Cells[(int)ColumnTypeGridOverviewDevices.MacAddress].Value = deviceRef.HistDevice != null ? new LannonexAddress(deviceRef.HistDevice.NetworkNumber, deviceRef.HistDevice.MacAddress).MacAddress.FormatDisplayString() : "";

                rowHist.Cells[ObjectsImageIndexCmdPrio11].ValueType = typeof(String);
                rowHist.Cells[ObjectsImageIndexCmdPrio11].ReadOnly = iGBool.True;
                // Missing saved devices get empty strings rather than IDS_NA. Only the instance
                // number column marks the row as not available.
                rowHist.Cells[ObjectsImageIndexCmdPrio11].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.SystemStatus : "";

                rowHist.Cells[ObjectsImageIndexCmdPrio12].ValueType = typeof(String);
                rowHist.Cells[ObjectsImageIndexCmdPrio12].ReadOnly = iGBool.True;
                // Same enum-to-text lookup as the current row, applied to the saved string type.
                rowHist.Cells[ObjectsImageIndexCmdPrio12].Value = deviceRef.HistDevice != null ? LannonexEnumerated.GetDisplayStringForType(typeof(BACnetStringType), (int)deviceRef.HistDevice.StringType) : "";

                rowHist.Cells[ObjectsImageIndexCmdPrio13].ValueType = typeof(String);
                rowHist.Cells[ObjectsImageIndexCmdPrio13].ReadOnly = iGBool.True;
                rowHist.Cells[ObjectsImageIndexCmdPrio13].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.SerialNumber : "";

                rowHist.Cells[ObjectsImageIndexCmdPrio14].ValueType = typeof(String);
                rowHist.Cells[ObjectsImageIndexCmdPrio14].ReadOnly = iGBool.True;
                rowHist.Cells[ObjectsImageIndexCmdPrio14].Value = deviceRef.HistDevice != null ? deviceRef.HistDevice.Uuid : "";

                
                // Odd row: the current discovered device for the same entry. It directly follows
                // its saved row.
                iGRow rowCur = extGridOverviewDevices.Rows[i * 2 + 1];

                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.DevInstNum].ValueType = typeof(String);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.DevInstNum].ReadOnly = iGBool.True;
                // IDS_NA here means the saved device has no current counterpart in this entry.
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.DevInstNum].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.DeviceNumber.ToString() : Resources.IDS_NA;

                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.ObjName].ValueType = typeof(String);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.ObjName].ReadOnly = iGBool.True;
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.ObjName].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.ObjName : "";

                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.Descr].ValueType = typeof(String);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.Descr].ReadOnly = iGBool.True;
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.Descr].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.Descr : "";

                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.Location].ValueType = typeof(String);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.Location].ReadOnly = iGBool.True;
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.Location].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.Location : "";

                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.ProfileName].ValueType = typeof(String);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.ProfileName].ReadOnly = iGBool.True;
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.ProfileName].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.ProfileName : "";

                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.VendorName].ValueType = typeof(String);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.VendorName].ReadOnly = iGBool.True;
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.VendorName].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.VendorName : "";

                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.ModelName].ValueType = typeof(String);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.ModelName].ReadOnly = iGBool.True;
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.ModelName].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.ModelName : "";

                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.FirmwareRevision].ValueType = typeof(String);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.FirmwareRevision].ReadOnly = iGBool.True;
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.FirmwareRevision].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.FirmwareRevision : "";

                // Nullable for the same reason as the saved row, so a missing current device
                // leaves the cell null.
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].ValueType = typeof(UInt32?);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].ReadOnly = iGBool.True;
                if (deviceRef.BACnetDevice != null)
                {
                    rowCur.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].Value = deviceRef.BACnetDevice.Address.NetworkNumber;
                }
                else
                {
                    rowCur.Cells[(int)ColumnTypeGridOverviewDevices.NetworkNumber].Value = null;
                }

                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.MacAddress].ValueType = typeof(String);
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.MacAddress].ReadOnly = iGBool.True;
                // Only the current device's MAC is formatted directly from its address. The saved
                // row first has to build a LannonexAddress.
                rowCur.Cells[(int)ColumnTypeGridOverviewDevices.MacAddress].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.Address.MacAddress.FormatDisplayString() : "";

                rowCur.Cells[ObjectsImageIndexCmdPrio11].ValueType = typeof(String);
                rowCur.Cells[ObjectsImageIndexCmdPrio11].ReadOnly = iGBool.True;
                rowCur.Cells[ObjectsImageIndexCmdPrio11].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.SystemStatus : "";

                rowCur.Cells[ObjectsImageIndexCmdPrio12].ValueType = typeof(String);
                rowCur.Cells[ObjectsImageIndexCmdPrio12].ReadOnly = iGBool.True;
                rowCur.Cells[ObjectsImageIndexCmdPrio12].Value = deviceRef.BACnetDevice != null ? LannonexEnumerated.GetDisplayStringForType(typeof(BACnetStringType), (int)deviceRef.BACnetDevice.StringType) : "";

                rowCur.Cells[ObjectsImageIndexCmdPrio13].ValueType = typeof(String);
                rowCur.Cells[ObjectsImageIndexCmdPrio13].ReadOnly = iGBool.True;
                rowCur.Cells[ObjectsImageIndexCmdPrio13].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.SerialNumber : "";

                rowCur.Cells[ObjectsImageIndexCmdPrio14].ValueType = typeof(String);
                rowCur.Cells[ObjectsImageIndexCmdPrio14].ReadOnly = iGBool.True;
                rowCur.Cells[ObjectsImageIndexCmdPrio14].Value = deviceRef.BACnetDevice != null ? deviceRef.BACnetDevice.BACnetDeviceObject.Uuid : "";


                // Called only after both rows of the pair are fully written, so it receives the
                // final cell values of the saved and current rows.
                setRowHistDiffColor(rowHist, rowCur, extGridOverviewDevices);
            }


            gridEndUpdate(extGridOverviewDevices);
        }

        /// <summary>
        /// Counts current devices per vendor identifier and writes one row per distinct vendor with
        /// its name, id and count. Devices whose VendorIdentifier is null are not counted at all.
        /// For vendor ids 5, 5 and 8 the grid gets two rows: 5 with count 2 and 8 with count 1.
        /// </summary>
        private void fillGridOverviewVendors(List<BACnetDevice> bacnetDeviceList)
        {
            extGridOverviewVendors.Rows.Clear();

            gridBeginUpdate(extGridOverviewVendors);


            // Count BACnet devices per vendor
            Dictionary<UInt32, int> dictVendorCount = new Dictionary<UInt32, int>();
            foreach (BACnetDevice bacnetDevice in bacnetDeviceList)
            {
                // A null vendor identifier means the device is skipped and adds to no count.
                if (bacnetDevice.BACnetDeviceObject.VendorIdentifier != null)
                {
                    // The first device of a vendor adds the key with count 1. Later ones increment
                    // it, so each id appears once.
                    if (dictVendorCount.ContainsKey(bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value))
                    {
                        dictVendorCount[bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value]++;
                    }
                    else
                    {
                        dictVendorCount.Add(bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value, 1);
                    }
                }
            }

            // One row per distinct vendor id; an empty or all-null list gives no rows.
            extGridOverviewVendors.Rows.Count = dictVendorCount.Count;
            int rowIndex = 0;
            // Rows follow the dictionary's enumeration order, which is not sorted by vendor id.
            foreach (var vendor in dictVendorCount)
            {
                UInt32 vendorId = vendor.Key;
                int vendorCount = vendor.Value;

                // The vendor name comes from the id. The devices' own VendorName text is not used
                // here.
                String vendorName = GetVendorName(vendorId);

                iGRow row = extGridOverviewVendors.Rows[rowIndex++];

                row.Cells[(int)ColumnTypeGridOverviewVendors.VendorName].ValueType = typeof(String);
                row.Cells[(int)ColumnTypeGridOverviewVendors.VendorName].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewVendors.VendorName].Value = vendorName;

                row.Cells[(int)ColumnTypeGridOverviewVendors.VendorId].ValueType = typeof(Int32);
                row.Cells[(int)ColumnTypeGridOverviewVendors.VendorId].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewVendors.VendorId].Value = vendorId;

                row.Cells[(int)ColumnTypeGridOverviewVendors.Count].ValueType = typeof(Int32);
                row.Cells[(int)ColumnTypeGridOverviewVendors.Count].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGridOverviewVendors.Count].Value = vendorCount;
            }

            gridEndUpdate(extGridOverviewVendors);
        }

        /// <summary>
        /// Compares vendors between saved history and current discovery. It builds an ascending,
        /// duplicate-free list of all vendor ids from both sources and keeps a separate count for
        /// each source. Each vendor gets a saved row at 2k and a current row at 2k+1. A vendor
        /// missing from one source shows IDS_NA as the name and empty id and count in that source's
        /// row. Names come from a binary search in bacVendorList.
        /// </summary>
        private void fillGridOverviewVendors(List<BACnetDevice> bacnetDeviceList, HistData histData)
        {
            extGridOverviewVendors.Rows.Clear();

            gridBeginUpdate(extGridOverviewVendors);


            // Create list of all available vendors
            List<UInt32> vendorAllList = new List<UInt32>();

            // Count BACnet devices per vendor
            Dictionary<UInt32, int> dictVendorHistCount = new Dictionary<UInt32, int>();
            // First pass over the saved devices: collects vendor ids into the union list and
            // counts saved devices per id. Devices with a null identifier are skipped.
            foreach (HistDevice histDevice in histData.DeviceList)
            {
                if (histDevice.VendorIdentifier != null)
                {
                    // When the id is missing, BinarySearch returns the bitwise complement of its
                    // insertion point, so ~iFoundId keeps the list sorted. For a list of 5 and 12,
                    // searching 8 returns ~1 and inserting at 1 gives 5, 8, 12. Found ids are not
                    // inserted again.
                    int iFoundId = vendorAllList.BinarySearch(histDevice.VendorIdentifier.Value);
                    if (iFoundId < 0)
                    {
                        vendorAllList.Insert(~iFoundId, histDevice.VendorIdentifier.Value);
                    }

                    // The count per source is kept apart from the union list. A vendor can then
                    // appear in the list with zero in one of the two dictionaries.
                    if (dictVendorHistCount.ContainsKey(histDevice.VendorIdentifier.Value))
                    {
                        dictVendorHistCount[histDevice.VendorIdentifier.Value]++;
                    }
                    else
                    {
                        dictVendorHistCount.Add(histDevice.VendorIdentifier.Value, 1);
                    }
                }
            }


            // Count BACnet discovery devices per vendor
            Dictionary<UInt32, int> dictVendorDiscCount = new Dictionary<UInt32, int>();
            // Second pass over the current devices. It extends the same sorted union and counts
            // into its own dictionary, so vendors seen only now still get a row pair.
            foreach (BACnetDevice bacnetDevice in bacnetDeviceList)
            {
                if (bacnetDevice.BACnetDeviceObject.VendorIdentifier != null)
                {
                    int iFoundId = vendorAllList.BinarySearch(bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value);
                    if (iFoundId < 0)
                    {
                        vendorAllList.Insert(~iFoundId, bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value);
                    }

                    if (dictVendorDiscCount.ContainsKey(bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value))
                    {
                        dictVendorDiscCount[bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value]++;
                    }
                    else
                    {
                        dictVendorDiscCount.Add(bacnetDevice.BACnetDeviceObject.VendorIdentifier.Value, 1);
                    }
                }
            }

            // Fill in grid
            extGridOverviewVendors.Rows.Count = vendorAllList.Count * 2;

            // rowIndex counts vendors, not rows. Vendor k writes rows 2k and 2k+1, and vendors
            // appear in ascending id order because vendorAllList is kept sorted.
            int rowIndex = 0;
            foreach (UInt32 vendorId in vendorAllList)
            {
                // Zero count and empty name are the defaults for a vendor absent from the saved
                // data. The row writes below test the count, not the name.
                int vendorHistCount = 0;
                String vendorHistName = "";
                if (dictVendorHistCount.ContainsKey(vendorId))
                {
                    vendorHistCount = dictVendorHistCount[vendorId];

                    // The name lookup uses a BACnetVendor built from the id as the search key.
                    // This needs bacVendorList sorted in the order its BinarySearch comparison
                    // uses. If the id is not found, the name stays empty even though the count is
                    // set.
                    BACnetObjectWizardForm.BACnetVendor vendorSearch = new BACnetObjectWizardForm.BACnetVendor((int)vendorId);
                    int iFoundVendor = bacVendorList.BinarySearch(vendorSearch);
                    if (iFoundVendor >= 0)
                    {
                        vendorHistName = bacVendorList[iFoundVendor].Name;
                    }
                }

                int vendorDiscCount = 0;
                String vendorDiscName = "";
                // The same lookup is repeated for the discovery side. A vendor present in only one
                // source therefore gets a name only in that source's row.
                if (dictVendorDiscCount.ContainsKey(vendorId))
                {
                    vendorDiscCount = dictVendorDiscCount[vendorId];

                    BACnetObjectWizardForm.BACnetVendor vendorSearch = new BACnetObjectWizardForm.BACnetVendor((int)vendorId);
                    int iFoundVendorDisc = bacVendorList.BinarySearch(vendorSearch);
                    if (iFoundVendorDisc >= 0)
                    {
                        vendorDiscName = bacVendorList[iFoundVendorDisc].Name;
                    }
                }


                iGRow rowHist = extGridOverviewVendors.Rows[rowIndex * 2];

                rowHist.Cells[(int)ColumnTypeGridOverviewVendors.VendorName].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewVendors.VendorName].ReadOnly = iGBool.True;
                // All three cells are String so they can mix text with empty values. For vendor 8
                // seen only in discovery, this saved row shows IDS_NA and two empty cells, and the
                // row below shows the name, 8 and the count.
                rowHist.Cells[(int)ColumnTypeGridOverviewVendors.VendorName].Value = vendorHistCount == 0 ? Resources.IDS_NA : vendorHistName;

                rowHist.Cells[(int)ColumnTypeGridOverviewVendors.VendorId].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewVendors.VendorId].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewVendors.VendorId].Value = vendorHistCount == 0 ? "" : vendorId.ToString();

                rowHist.Cells[(int)ColumnTypeGridOverviewVendors.Count].ValueType = typeof(String);
                rowHist.Cells[(int)ColumnTypeGridOverviewVendors.Count].ReadOnly = iGBool.True;
                rowHist.Cells[(int)ColumnTypeGridOverviewVendors.Count].Value = vendorHistCount == 0 ? "" : vendorHistCount.ToString();

                
                // Odd row: the current discovery data for the same vendor id.
                iGRow rowActDisc = extGridOverviewVendors.Rows[rowIndex * 2 + 1];

                rowActDisc.Cells[(int)ColumnTypeGridOverviewVendors.VendorName].ValueType = typeof(String);
                rowActDisc.Cells[(int)ColumnTypeGridOverviewVendors.VendorName].ReadOnly = iGBool.True;
                rowActDisc.Cells[(int)ColumnTypeGridOverviewVendors.VendorName].Value = vendorDiscCount == 0 ? Resources.IDS_NA : vendorDiscName;

                rowActDisc.Cells[(int)ColumnTypeGridOverviewVendors.VendorId].ValueType = typeof(String);
                rowActDisc.Cells[(int)ColumnTypeGridOverviewVendors.VendorId].ReadOnly = iGBool.True;
                rowActDisc.Cells[(int)ColumnTypeGridOverviewVendors.VendorId].Value = vendorDiscCount == 0 ? "" : vendorId.ToString();

                rowActDisc.Cells[(int)ColumnTypeGridOverviewVendors.Count].ValueType = typeof(String);
                rowActDisc.Cells[(int)ColumnTypeGridOverviewVendors.Count].ReadOnly = iGBool.True;
                rowActDisc.Cells[(int)ColumnTypeGridOverviewVendors.Count].Value = vendorDiscCount == 0 ? "" : vendorDiscCount.ToString();


                // Receives the saved and current vendor rows once both hold their final values.
                setRowHistDiffColor(rowHist, rowActDisc, extGridOverviewVendors);

                // Advanced only after both rows are written, so the next vendor starts at the next
                // even row.
                rowIndex++;
            }

            gridEndUpdate(extGridOverviewVendors);
        }

        /// <summary>
        /// Lists only devices whose MAC address is six octets long and whose port, read from those
        /// octets, lies between 0xBAC0 and 0xBACF inclusive, that is 47808 to 47823. Other devices
        /// get no row. Rows are added one at a time and sorted at the end.
        /// </summary>
        private void fillGridOverviewAddr(List<BACnetDevice> bacnetDeviceList)
        {
            extGridOverviewAddr.Rows.Clear();

            gridBeginUpdate(extGridOverviewAddr);

            for (int i = 0; i < bacnetDeviceList.Count; i++)
            {
                BACnetDevice bacnetDevice = bacnetDeviceList[i];

                // Six octets is the length this method treats as an IPv4 address plus port. Any
                // other MAC length is skipped before the port is read.
                if (bacnetDevice.Address.MacAddress.OctetString.Length == 6)
                {
                    // The port is read from the raw octets only for the range test. The displayed
                    // port is taken from the address object further down.
                    UInt32 ipPort = LannonexAddress.GetIPv4Port(bacnetDevice.Address.MacAddress.OctetString);
                    
                    // Example: a port of 47808 passes and the device gets a row; a port of 47824
                    // is just above the range and the device is left out.
                    if (ipPort >= 0xBAC0 && ipPort <= 0xBACF)
                    {
                        // Rows.Add is used because the number of matching devices is only known
                        // after filtering.
                        iGRow row = extGridOverviewAddr.Rows.Add();

                        row.Cells[(int)ColumnTypeGridOverviewAddr.DevInstNum].ValueType = typeof(Int32);
                        row.Cells[(int)ColumnTypeGridOverviewAddr.DevInstNum].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGridOverviewAddr.DevInstNum].Value = bacnetDevice.DeviceNumber;

                        row.Cells[(int)ColumnTypeGridOverviewAddr.IpAddress].ValueType = typeof(String);
                        row.Cells[(int)ColumnTypeGridOverviewAddr.IpAddress].ReadOnly = iGBool.True;
                        // Shows address and port as one text in the form address:port.
                        // FormatIpAddr turns the IPv4 address into text.
                        row.Cells[(int)ColumnTypeGridOverviewAddr.IpAddress].Value = String.Format("{0}:{1}", FormatIpAddr(bacnetDevice.Address.GetIPv4Addr()), bacnetDevice.Address.GetIPv4Port());

                        row.Cells[(int)ColumnTypeGridOverviewAddr.Location].ValueType = typeof(String);
                        row.Cells[(int)ColumnTypeGridOverviewAddr.Location].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGridOverviewAddr.Location].Value = bacnetDevice.BACnetDeviceObject.Location;

                        row.Cells[(int)ColumnTypeGridOverviewAddr.Descr].ValueType = typeof(String);
                        row.Cells[(int)ColumnTypeGridOverviewAddr.Descr].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGridOverviewAddr.Descr].Value = bacnetDevice.BACnetDeviceObject.Descr;

                        row.Cells[(int)ColumnTypeGridOverviewAddr.ObjName].ValueType = typeof(String);
                        row.Cells[(int)ColumnTypeGridOverviewAddr.ObjName].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGridOverviewAddr.ObjName].Value = bacnetDevice.BACnetDeviceObject.ObjName;

                        row.Cells[(int)ColumnTypeGridOverviewAddr.VendorName].ValueType = typeof(String);
                        row.Cells[(int)ColumnTypeGridOverviewAddr.VendorName].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGridOverviewAddr.VendorName].Value = bacnetDevice.BACnetDeviceObject.VendorName;

                        row.Cells[(int)ColumnTypeGridOverviewAddr.ModelName].ValueType = typeof(String);
                        row.Cells[(int)ColumnTypeGridOverviewAddr.ModelName].ReadOnly = iGBool.True;
                        row.Cells[(int)ColumnTypeGridOverviewAddr.ModelName].Value = bacnetDevice.BACnetDeviceObject.ModelName;
                    }
                }
            }

            // Sorted after all rows are in and before the update bracket closes, using the grid's
            // current sort settings. Row order therefore does not follow the device list.
            extGridOverviewAddr.Sort();

            gridEndUpdate(extGridOverviewAddr);
        }

        /// <summary>
        /// Writes one row for every object of the listed types in every device, across all devices.
        /// The row shows the owning device, the object id and name, the present value, the unit,
        /// the limits and the notification class with its description. Objects of any other type
        /// get no row.
        /// </summary>
        private void fillGridOverviewSwGwNc(List<BACnetDevice> bacnetDeviceList)
        {
            extGridOverviewSwGwNc.Rows.Clear();

            gridBeginUpdate(extGridOverviewSwGwNc);

            for (int i = 0; i < bacnetDeviceList.Count; i++)
            {
                BACnetDevice bacnetDevice = bacnetDeviceList[i];

                for (int j = 0; j < bacnetDevice.BACnetObjectList.Count; j++)
                {
                    BACnetObject bacnetObject = bacnetDevice.BACnetObjectList[j];

                    // Only the types listed here are treated as BACnetProcessObject and shown. All
                    // others fall through to the default branch.
                    switch (bacnetObject.ObjId.Type)
                    {
                        case BACnetObjectType.OBJECT_ANALOG_INPUT:
                        case BACnetObjectType.OBJECT_ANALOG_OUTPUT:
                        case BACnetObjectType.OBJECT_ANALOG_VALUE:
                        case BACnetObjectType.OBJECT_BINARY_INPUT:
                        case BACnetObjectType.OBJECT_BINARY_OUTPUT:
                        case BACnetObjectType.OBJECT_BINARY_VALUE:
                        case BACnetObjectType.OBJECT_EVENT_ENROLLMENT:
                        case BACnetObjectType.OBJECT_LOOP:
                        case BACnetObjectType.OBJECT_MULTI_STATE_INPUT:
                        case BACnetObjectType.OBJECT_MULTI_STATE_OUTPUT:
                        case BACnetObjectType.OBJECT_NOTIFICATION_CLASS:
                        case BACnetObjectType.OBJECT_MULTI_STATE_VALUE:
                        case BACnetObjectType.OBJECT_TRENDLOG:
                        case BACnetObjectType.OBJECT_ACCUMULATOR:
                        case BACnetObjectType.OBJECT_PULSE_CONVERTER:
                        case BACnetObjectType.OBJECT_TREND_LOG_MULTIPLE:
                            // Every listed type must be stored as a BACnetProcessObject. Otherwise
                            // this cast throws an InvalidCastException.
                            BACnetProcessObject bacnetProcessObject = (BACnetProcessObject)bacnetObject;

                            // Rows are added per matching object, so the row count is only known
                            // once all devices have been walked.
                            iGRow row = extGridOverviewSwGwNc.Rows.Add();

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.DevInstNum].ValueType = typeof(Int32);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.DevInstNum].ReadOnly = iGBool.True;
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.DevInstNum].Value = bacnetDevice.DeviceNumber;

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.DevObjName].ValueType = typeof(String);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.DevObjName].ReadOnly = iGBool.True;
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.DevObjName].Value = bacnetDevice.DeviceName;

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.ObjId].ValueType = typeof(GridObjectIdentifier);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.ObjId].ReadOnly = iGBool.True;
                            // The identifier is wrapped in a GridObjectIdentifier with two null
                            // extra arguments before it goes into the cell.
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.ObjId].Value = new GridObjectIdentifier(bacnetProcessObject.ObjId, null, null);

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.ObjName].ValueType = typeof(String);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.ObjName].ReadOnly = iGBool.True;
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.ObjName].Value = bacnetProcessObject.ObjName;

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.Descr].ValueType = typeof(String);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.Descr].ReadOnly = iGBool.True;
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.Descr].Value = bacnetProcessObject.Descr;

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.PresentValue].ValueType = typeof(String);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.PresentValue].ReadOnly = iGBool.True;
                            // A present value is wrapped in a PRESENT_VALUE property and formatted
                            // by the object itself. When there is no present value the cell is
                            // left null.
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.PresentValue].Value = bacnetProcessObject.PresentValue != null ? bacnetObject.FormatDisplayObject(new BACnetProperty(BACnetPropertyID.PRESENT_VALUE, bacnetProcessObject.PresentValue), null) : null;

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.Unit].ValueType = typeof(String);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.Unit].ReadOnly = iGBool.True;
                            // Short unit text when a unit id exists, otherwise an empty string.
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.Unit].Value = bacnetProcessObject.UnitId != null ? GetUnitTextShort(bacnetProcessObject.UnitId.Value) : "";

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.LowLimitEnable].ValueType = typeof(String);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.LowLimitEnable].ReadOnly = iGBool.True;
                            // An enabled limit shows as an X, and a disabled one as an empty cell.
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.LowLimitEnable].Value = bacnetProcessObject.LowLimitEnable ? "X" : "";

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.LowLimit].ValueType = typeof(Double);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.LowLimit].ReadOnly = iGBool.True;
                            // Both a missing limit and a NaN limit give a null cell, so NaN never
                            // appears as text. A low limit of 5.0 shows as 5, and NaN shows as
                            // empty.
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.LowLimit].Value = bacnetProcessObject.LowLimit != null ? (!Double.IsNaN(bacnetProcessObject.LowLimit.Value) ? bacnetProcessObject.LowLimit.Value : (double?)null) : null;

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.HighLimitEnable].ValueType = typeof(String);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.HighLimitEnable].ReadOnly = iGBool.True;
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.HighLimitEnable].Value = bacnetProcessObject.HighLimitEnable ? "X" : "";

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.HighLimit].ValueType = typeof(Double);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.HighLimit].ReadOnly = iGBool.True;
                            // Same null-or-NaN rule as the low limit.
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.HighLimit].Value = bacnetProcessObject.HighLimit != null ? (!Double.IsNaN(bacnetProcessObject.HighLimit.Value) ? bacnetProcessObject.HighLimit.Value : (double?)null) : null;

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.NotificationClass].ValueType = typeof(Int32);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.NotificationClass].ReadOnly = iGBool.True;
                            // The cast to object gives the conditional a common type with null, so
                            // a missing class leaves the cell empty.
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.NotificationClass].Value = bacnetProcessObject.NotificationClass != null ? (object)bacnetProcessObject.NotificationClass.Value : null;

                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.NotificationClassDescr].ValueType = typeof(String);
                            row.Cells[(int)ColumnTypeGridOverviewSwGwNc.NotificationClassDescr].ReadOnly = iGBool.True;
                            // The description cell is always set: to the notification class
                            // object's description, or to an empty string when there is no class
                            // or no such object.
                            if (bacnetProcessObject.NotificationClass != null)
                            {
                                // Builds a search key of type notification class with the
                                // referenced class number as its instance. For NotificationClass 3
                                // it looks for notification-class instance 3 in the same device.
                                // The BinarySearch needs the device's object list sorted in the
                                // order its comparison uses.
                                BACnetProcessObject ncObjSearch = new BACnetProcessObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_NOTIFICATION_CLASS, (int)bacnetProcessObject.NotificationClass.Value));
                                int iFoundNc = bacnetDevice.BACnetObjectList.BinarySearch(ncObjSearch);
                                if (iFoundNc >= 0)
                                {
                                    // The matching entry is cast back to BACnetProcessObject so
                                    // its description can be read.
                                    ncObjSearch = (BACnetProcessObject)bacnetDevice.BACnetObjectList[iFoundNc];
                                    row.Cells[(int)ColumnTypeGridOverviewSwGwNc.NotificationClassDescr].Value = ncObjSearch.Descr;
                                }
                                else
                                {
                                    row.Cells[(int)ColumnTypeGridOverviewSwGwNc.NotificationClassDescr].Value = "";
                                }
                            }
                            else
                            {
                                row.Cells[(int)ColumnTypeGridOverviewSwGwNc.NotificationClassDescr].Value = "";
                            }

                            break;
                        default:
                            // continue moves on to the next object, so objects of unlisted types
                            // are skipped without adding a row.
                            continue;
                    }
                }
            }

            // Closes the update bracket after all devices and objects have been walked.
            gridEndUpdate(extGridOverviewSwGwNc);
        }
        #endregion
    }
}
