/*
 * Shows the BACnet/IP foreign device tables of known devices in a read-only, sortable grid. On
 * load, the form queues a Read-Foreign-Device-Table request to each device whose MAC address is
 * six octets long. It then fills rows from the ACK messages that arrive through the session's
 * network event. Replies are matched to devices by source-address string, and each device number's
 * table is shown at most once per form. Window bounds and column layout are restored from project
 * settings on load and saved on close, when the event handler is also detached.
 */
using BACnet;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;
using Lannonex.Data;
using ALROREN.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    public class ReadFdtForm : Form
    {
        /// <summary>
        /// Member order must match the fields, widths and header arrays in initGrid, because column
        /// indexes are cast to this enum and cells are addressed by (int) of it.
        /// </summary>
        private enum ColumnTypeGrid
        {
            DevInstNum,
            Entry,
            ObjName,
            Descr,
            IpAddr,
            UdpPort,
            TimeToLive,
            Location,
        }

        /// <summary>
        /// Keyed by address string; the event handler looks replies up with
        /// LannonexAddress.ToString() of the source, so keys must use that same format or every
        /// reply is dropped.
        /// </summary>
        private Dictionary<string, BACnetDevice> bacnetDeviceDictionary;
        /// <summary>
        /// Device numbers whose ACK has already been added to the grid, so repeated replies do not
        /// duplicate rows.
        /// </summary>
        private HashSet<int> devInstNumHashSet;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonClose;
        private ALROREN.Controls.ExtGrid extGrid;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonExport;

        /// <summary>
        /// The constructor only builds the grid; requests are not sent until the Load event.
        /// </summary>
        public ReadFdtForm(Dictionary<string, BACnetDevice> bacnetDeviceDictionary)
        {
            InitializeComponent();
            this.bacnetDeviceDictionary = bacnetDeviceDictionary;
            devInstNumHashSet = new HashSet<int>();
            initControls();
        }

        void initControls()
        {
            initGrid();
        }

        void initGrid()
        {
            // The resource string must hold at least eight comma-separated headers, since the loop
            // indexes cols[i] for every field.
            string[] cols = ValbeRix.Properties.Resources.IDS_FDT_COLS.Split(new char[] { ',' });
            int[] widths = new int[] { 120, 80, 170, 150, 150, 80, 150, 150 };
            string[] fields = new string[] { "DevInstNum", "Entry", "ObjName", "Descr", "IpAddr", "UdpPort", "TimeToLive", "Location" };

            // Initial layout for iGrid
            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = iGGridLinesMode.GridAndCells;
            extGrid.Cols.Clear();
            for (int i = 0; i < fields.Length; i++)
            {
                var cx = extGrid.Cols.Add(fields[i], cols[i], widths[i]);
                cx.SortType = iGSortType.ByValue;

                cx.MinWidth = 30;

                // The default branch catches ObjName, Descr and Location, which stay left-aligned;
                // the other five columns are centred.
                switch ((ColumnTypeGrid)i)
                {
                    // Left
                    default:
                        cx.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        cx.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                        break;
                    // Center
                    case ColumnTypeGrid.DevInstNum:
                    case ColumnTypeGrid.Entry:
                    case ColumnTypeGrid.IpAddr:
                    case ColumnTypeGrid.UdpPort:
                    case ColumnTypeGrid.TimeToLive:
                        cx.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        cx.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                        break;
                }
                extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }
            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            // Save for default column widths
            extGrid.Tag = widths;
            // sort columns
            extGrid.SortObject.Add("DevInstNum");
            extGrid.SortObject.Add("Entry");
            // Sorting by device number and then Entry puts each device's own table entry, numbered
            // 0, first within its group.
            extGrid.Sort();
        }

        private void ReadFdtForm_Load(object sender, EventArgs e)
        {
            // A blank saved value leaves the designer's bounds and layout in place.
            if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.FdtFrame))
            {
                FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.FdtFrame);
            }
            if (!String.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.FdtGridColumns))
            {
                extGrid.SetLayout(MainForm.Current.PrjSettings.FdtGridColumns);
            }

            // Subscribes before any request is queued so that an early reply still reaches the
            // handler.
            BACnetSession.NetworkEvent += bacnetSession_NetworkEvent;
            foreach (var bacDev in bacnetDeviceDictionary.Values)
            {
                // Devices with any other MAC length get no request and therefore never appear in
                // the grid.
                if (bacDev.Address.MacAddress.OctetString.Length == 6)
                {
                    // Exceptions from building or queueing a request are discarded, so the loop
                    // goes on to the remaining devices.
                    try
                    {
                        BACnetNetworkManagementMessage nmm = new BACnetNetworkManagementMessage(new BACnetNmmBvll(BACnetBvllType.READ_FOREIGN_DEVICE_TABLE));
                        BACnetAddress dest = new BACnetAddress(bacDev.Address);
                        BACnetSendNetworkManagementMessageRequest req = new BACnetSendNetworkManagementMessageRequest(dest, nmm);
                        BACnetSession.RequestHandler.EnqueueRequest(req);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private delegate void NetworkEventDelegate(object sender, BACnetNetworkHookEventArgs<BACnetNetworkManagementMessage> e);
        private void bacnetSession_NetworkEvent(object sender, BACnetNetworkHookEventArgs<BACnetNetworkManagementMessage> e)
        {
            // The session may raise the event off the UI thread; Invoke re-enters this method on
            // the form's thread and blocks until it finishes.
            if (InvokeRequired)
            {
                var d = new NetworkEventDelegate(bacnetSession_NetworkEvent);
                Invoke(d, new object[] { sender, e });
                return;
            }
            if (e.Failed)
            {
                return;
            }

            LannonexAddress devAddr = e.Context.Source.ToLannonexAddress();
            BACnetDevice bacDev;
            // Replies from addresses not in the dictionary are ignored, as are failed events,
            // non-BVLL messages and other BVLL types below.
            if (!bacnetDeviceDictionary.TryGetValue(devAddr.ToString(), out bacDev))
            {
                return;
            }

            BACnetNetworkManagementMessage info = e.Context.Info;
            BACnetNmmType type = info.NmmType;
            if (type != BACnetNmmType.Bvll)
            {
                return;
            }

            BACnetNmmBvll bvll = info.Bvll;
            BACnetBvllType bvllType = bvll.BvllType;
            if (bvllType != BACnetBvllType.READ_FOREIGN_DEVICE_TABLE_ACK)
            {
                return;
            }

            // Only the first ACK per device number is used, even if two dictionary entries share a
            // number.
            if (devInstNumHashSet.Contains(bacDev.DeviceNumber))
            {
                return;
            }
            devInstNumHashSet.Add(bacDev.DeviceNumber);

            BACnetBvllReadFdt ack = bvll.ReadFdtAck;
            int fdtEntryCnt = ack.EntryCount;
            // BeginUpdate and EndUpdate bracket the row additions so the grid redraws once.
            extGrid.BeginUpdate();
            // Entries matching the device's own IPv4 address get 0 and the rest are numbered from
            // 1 in table order. For example, with three entries where the second matches, the
            // Entry values are 1, 0, 2.
            int entry = 1;
            for (int i = 0; i < fdtEntryCnt; i++)
            {
                BACnetBvllFdtEntry fdtEntry = ack.Entries[i];
                int index;
                // The length check guards GetIPv4Addr, which reads the address from the MAC
                // octets.
                if (bacDev.Address.MacAddress.OctetString.Length >= 6 && fdtEntry.IpAddr.Equals(bacDev.Address.GetIPv4Addr()))
                {
                    index = 0;
                }
                else
                {
                    index = entry++;
                }
                // Only the IP address, UDP port and time-to-live come from the table entry; the
                // other five columns repeat the device's own data on every row.
                var row = extGrid.Rows.Add();
                row.Cells[(int)ColumnTypeGrid.DevInstNum].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.DevInstNum].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.DevInstNum].Value = bacDev.DeviceNumber;

                row.Cells[(int)ColumnTypeGrid.Entry].ValueType = typeof(int);
                row.Cells[(int)ColumnTypeGrid.Entry].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.Entry].Value = index;

                row.Cells[(int)ColumnTypeGrid.ObjName].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.ObjName].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.ObjName].Value = bacDev.DeviceName;

                row.Cells[(int)ColumnTypeGrid.Descr].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.Descr].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.Descr].Value = bacDev.Descr;

                row.Cells[(int)ColumnTypeGrid.IpAddr].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.IpAddr].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.IpAddr].Value = MainForm.FormatIpAddr(fdtEntry.IpAddr);

                row.Cells[(int)ColumnTypeGrid.UdpPort].ValueType = typeof(ushort);
                row.Cells[(int)ColumnTypeGrid.UdpPort].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.UdpPort].Value = fdtEntry.UdpPort;

                row.Cells[(int)ColumnTypeGrid.TimeToLive].ValueType = typeof(uint);
                row.Cells[(int)ColumnTypeGrid.TimeToLive].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.TimeToLive].Value = fdtEntry.TimeToLive;

                row.Cells[(int)ColumnTypeGrid.Location].ValueType = typeof(string);
                row.Cells[(int)ColumnTypeGrid.Location].ReadOnly = iGBool.True;
                row.Cells[(int)ColumnTypeGrid.Location].Value = bacDev.BACnetDeviceObject.Location;
            }
            // New rows are appended at the end, so re-sorting restores the DevInstNum/Entry order
            // set in initGrid.
            extGrid.Sort();
            extGrid.EndUpdate();
        }

        private void ReadFdtForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching stops the session from calling this handler after the form closes; the
            // saved frame and layout are what Load reapplies next time.
            BACnetSession.NetworkEvent -= bacnetSession_NetworkEvent;
            MainForm.Current.PrjSettings.FdtFrame = FormBounds.GetBounds(this);
            MainForm.Current.PrjSettings.FdtGridColumns = extGrid.GetLayout();
        }

        /// <summary>
        /// Shared by export and print, so both reflect the grid's current contents under the "FDT"
        /// name and the IDS_FDT title.
        /// </summary>
        DataTable createPrintData()
        {
            return MainForm.Current.CreatePrintDataDefault("FDT", extGrid, ValbeRix.Properties.Resources.IDS_FDT, "", true);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            MainForm.Current.ExportReportCSV(createPrintData(), this, null, null, true, null);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            MainForm.Current.ShowReportBuilder(createPrintData(), this, null);
        }

        /// <summary>
        /// Disposes designer components before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Close returns DialogResult.OK and is the AcceptButton, so Enter closes the form. The
        /// Load and FormClosing hooks wired here drive the request and save logic above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadFdtForm));
            this.buttonClose = new System.Windows.Forms.Button();
            this.extGrid = new ALROREN.Controls.ExtGrid();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // extGrid
            // 
            resources.ApplyResources(this.extGrid, "extGrid");
            this.extGrid.Header.AllowPress = false;
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            this.extGrid.SelectionMode = iGSelectionMode.MultiExtended;
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // ReadFdtForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "ReadFdtForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReadFdtForm_FormClosing);
            this.Load += new System.EventHandler(this.ReadFdtForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
