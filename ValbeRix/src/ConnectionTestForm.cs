/*
 * Runs a three-step connectivity check against one BACnet device, given its IP address and port,
 * and shows each step's result in a three-row grid. A Start click validates the address and first
 * sends a UDP datagram, blocking the UI thread until a reply arrives or five seconds pass. It then
 * queues a Read Property request whose completion handler, or failure path, starts the Who Is
 * step. Who Is subscribes to the session's I-Am event and broadcasts, and the matching I-Am fills
 * in the device, vendor id and vendor name fields. The shared fields ipAddress and instNum carry
 * data between the steps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BACnet.Access;
using BACnet.Access.ServiceInfo;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;
using BACnet.UI;
using TenTec.Windows.iGridLib;

namespace ValbeRix
{
    public partial class ConnectionTestForm : Form
    {
        /// <summary>
        /// Types of available columns
        /// </summary>
        private enum ColumnTypeGrid
        {
            /// <summary>
            /// Column order must follow this enum, because initGrid tags column i with
            /// (ColumnTypeGrid)i.
            /// </summary>
            Job,
            Result
        }

        /// <summary>
        /// Values are indexes into imageListGrid, whose keys are hourglass at 0, ok at 1 and red
        /// exclamation at 2; Unknown (-1) shows no image.
        /// </summary>
        private enum GridImageId
        {
            Unknown = -1,
            HourClass = 0,
            Ok = 1,
            Error = 2
        }

        /// <summary>
        /// Lets IAm re-invoke itself through Control.Invoke when the event is raised off the UI
        /// thread.
        /// </summary>
        private delegate void IAmDelegate(Object sender, BACnetHookEventArgs<BACnetIAmInfo> e);

        /// <summary>
        /// These indexes must match the order in which fillGrid adds its rows.
        /// </summary>
        private const int checkUdpRowIndex = 0;
        private const int checkReadPropertyRowIndex = 1;
        private const int checkWhoIsRowIndex = 2;

        /// <summary>
        /// Set by TryParse in buttonStart_Click and read by all three checks and by IAm.
        /// </summary>
        private IPAddress ipAddress;
        /// <summary>
        /// Null until Read Property returns an object id. It decides whether Who Is is limited to
        /// one instance and how IAm recognises the answering device.
        /// </summary>
        private int? instNum;

        public ConnectionTestForm()
        {
            InitializeComponent();
            // initGrid must run before fillGrid, because it clears and creates the columns that
            // the rows' Cells[0] and Cells[1] refer to.
            initGrid();
            fillGrid();
        }

        private void ConnectionTestForm_Load(object sender, EventArgs e)
        {
            errorProvider.Clear();
        }

        #region Grid

        /// <summary>
        /// Init grid
        /// </summary>
        private void initGrid()
        {
            //***********Prepare grid*************
            string[] columnNames = Properties.Resources.IDS_CONNECTION_TEST_COLS.Split(',');
            // Widths in pixels for the Job and Result columns; the array is also stored in
            // extGrid.Tag.
            int[] columnSizes = { 100, 760 };
            string[] columnFields = { "Job", "Result" };

            // RowMode for select row only
            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;

            // The only way to properly set the header's text align, width and other settings
            extGrid.Cols.Clear();

            // Default row height
            extGrid.DefaultRow.Height = 19;

            // The loop runs over columnFields, so the comma-separated resource string must supply
            // at least two names, or columnNames[i] throws.
            for (int i = 0; i < columnFields.Length; i++)
            {
                iGCol col = extGrid.Cols.Add(columnFields[i], columnNames[i], columnSizes[i]);
                col.SortType = iGSortType.None;
                col.MinWidth = 30;
                col.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
                col.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;
            extGrid.Tag = columnSizes;
        }

        private void fillGrid()
        {
            iGRow row;

            row = extGrid.Rows.Add();
            // Each row has the same shape: a read-only job name and an empty read-only result with
            // ImageIndex -1, which means no icon.
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = "UDP";
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = "";
            row.Cells[1].ImageIndex = -1;

            row = extGrid.Rows.Add();
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = "Read Property";
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = "";
            row.Cells[1].ImageIndex = -1;

            row = extGrid.Rows.Add();
            row.Cells[0].ReadOnly = iGBool.True;
            row.Cells[0].Value = "Who Is";
            row.Cells[1].ReadOnly = iGBool.True;
            row.Cells[1].Value = "";
            row.Cells[1].ImageIndex = -1;
        }

        private void updateGrid(int rowIndex, string error)
        {
            // Shows failure text next to the red exclamation icon. Update() repaints at once,
            // because the checks run on the UI thread and checkUdp can block it for seconds.
            iGRow row = extGrid.Rows[rowIndex];
            row.Cells[1].Value = error;
            row.Cells[1].ImageIndex = (int)GridImageId.Error;
            extGrid.Update();
        }
        
        private void updateGrid(int rowIndex, GridImageId imageId)
        {
            iGRow row = extGrid.Rows[rowIndex];
            // Clears any earlier error text, so the row shows only the icon: hourglass, ok, or
            // none for Unknown.
            row.Cells[1].Value = null;
            row.Cells[1].ImageIndex = (int)imageId;
            extGrid.Update();
        }

        #endregion

        private void buttonStart_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();

            // Results from the previous run are cleared before the address is validated, so stale
            // results disappear even when the input is rejected.
            updateGrid(checkUdpRowIndex, GridImageId.Unknown);
            updateGrid(checkReadPropertyRowIndex, GridImageId.Unknown);
            updateGrid(checkWhoIsRowIndex, GridImageId.Unknown);
            textBoxInstNum.Text = "";
            textBoxVendorId.Text = "";
            textBoxVendorName.Text = "";
            extGrid.Update();
            this.Update();

            // IP Addr
            if (String.IsNullOrWhiteSpace(textBoxIpAddr.Text))
            {
                errorProvider.SetError(textBoxIpAddr, Properties.Resources.IDS_IPADDRESS_INVALID);
                return;
            }
            else
            {
                try
                {
                    // Blank input is rejected above. Any string TryParse cannot read, IPv4 or
                    // IPv6, is flagged on the text box, and no check runs.
                    if (!IPAddress.TryParse(textBoxIpAddr.Text, out ipAddress))
                    {
                        errorProvider.SetError(textBoxIpAddr, Properties.Resources.IDS_IPADDRESS_INVALID);
                        return;
                    }
                }
                catch (Exception)
                {
                    errorProvider.SetError(textBoxIpAddr, Properties.Resources.IDS_IPADDRESS_INVALID);
                    return;
                }
            }

            // Reset so that a device number from an earlier run cannot narrow this run's Who Is or
            // its I-Am matching.
            instNum = null;

            // disable control while RequestHandler is servicing requests
            buttonStart.Enabled = false;
            // The button stays disabled until the finally block in checkWhoIs.
            buttonStart.Update();
            this.Cursor = Cursors.WaitCursor;

            // checkUdp finishes before checkReadProperty starts. The Read Property step then leads
            // to checkWhoIs through its Completed handler or its catch block.
            checkUdp();
            checkReadProperty();
        }

        private void checkUdp()
        {
            // Check port with UDP
            UdpClient udpClient = null;
            try
            {

                updateGrid(checkUdpRowIndex, GridImageId.HourClass);

                int port = (int)numericUpDownPort.Value;
                IPEndPoint endPoint = new IPEndPoint(ipAddress, port);
                udpClient = new UdpClient();
                // Receive below throws a SocketException after 5000 ms with no reply, and its
                // message is shown in the row.
                udpClient.Client.ReceiveTimeout = 5000;
                // For UDP, Connect only fixes the default remote end point that Send and Receive
                // use.
                udpClient.Connect(endPoint);
                byte[] buffer = { 0x81, 10, 0, 17, 1, 4, 2, 85, 0x30, 12, 12, 2, 0x3f, 255, 255, 25, 75 };
                udpClient.Send(buffer, buffer.Length);
                // Any reply datagram counts as success, and its content is not examined.
                udpClient.Receive(ref endPoint);
                updateGrid(checkUdpRowIndex, GridImageId.Ok);
            }
            catch (SocketException ex)
            {
                // Error code 10054 is shown as "port is closed". Any other socket error shows its
                // own message.
                if (ex.ErrorCode == 10054)
                {
                    updateGrid(checkUdpRowIndex, "port is closed");
                }
                else
                {
                    updateGrid(checkUdpRowIndex, ex.Message);
                }
            }
            catch (Exception ex)
            {
                updateGrid(checkUdpRowIndex, ex.Message);
            }
            finally
            {
                if (udpClient != null)
                {
                    try
                    {
                        // Close errors are swallowed so they cannot replace the result already
                        // shown.
                        udpClient.Close();
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        private void checkReadProperty()
        {
            try
            {
                updateGrid(checkReadPropertyRowIndex, GridImageId.HourClass);

                using(BACnetObjectID device = new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, 0x3FFFFF))
                {
                    BACnetReadPropertyRequest request = new BACnetReadPropertyRequest(
                        new BACnetAddress(ipAddress, (ushort)numericUpDownPort.Value),
                        device, BACnetPropertyID.PROP_OBJECT_IDENTIFIER);

                    // Per-request APDU settings are copied from the project settings when present;
                    // otherwise the property stays null.
                    request.APDUProperties = MainForm.Current.PrjSettings.APDUProperties == null ?
                        null : new BACnetAPDUProperties(MainForm.Current.PrjSettings.APDUProperties);
                    request.Completed += readPropertyReq_Completed;
                    // Passes the caller's SynchronizationContext to the request.
                    // readPropertyReq_Completed writes to controls directly, so it relies on being
                    // run on the UI thread.
                    request.SyncContext = SynchronizationContext.Current;

                    BACnetSession.RequestHandler.EnqueueRequest(request);
                }
            }
            catch (Exception ex)
            {
                updateGrid(checkReadPropertyRowIndex, ex.Message);
                // When queuing fails, Who Is still runs, without an instance number.
                checkWhoIs();
            }
        }

        private void readPropertyReq_Completed(BACnetRequest sender)
        {
            BACnetReadPropertyRequest req = (BACnetReadPropertyRequest)sender;

            // Each branch leads to checkWhoIs exactly once; the timeout branch calls it and
            // returns early.
            if (sender.IsStatusTimeout)
            {
                updateGrid(checkReadPropertyRowIndex, "Timeout");
                checkWhoIs();
                return;
            }
            else if (sender.Succeeded)
            {
                if (req.Value.Type != BACnetDataType.BACDT_OBJECT_ID)
                {
                    updateGrid(checkReadPropertyRowIndex, "invalid Value-Type");
                }
                else
                {
                    // Only a reply of type object id sets instNum. Any other type leaves instNum
                    // null, so Who Is then broadcasts without limits.
                    BACnetObjectID objId = new BACnetObjectID(req.Value.BufferPtr);
                    instNum = objId.InstNum;
                    updateGrid(checkReadPropertyRowIndex, GridImageId.Ok);
                    textBoxInstNum.Text = objId.InstNum.ToString();
                }
            }
            else
            {
                Lannonex.Data.LannonexType err = req.GetErrorDetails();
                updateGrid(checkReadPropertyRowIndex, err.FormatDisplayString());
            }

            checkWhoIs();
        }

        private void checkWhoIs()
        {
            try
            {
                updateGrid(checkWhoIsRowIndex, GridImageId.HourClass);
                // Removing the handler before adding it keeps exactly one subscription when Start
                // is clicked again.
                BACnetSession.IAm -= IAm;
                BACnetSession.IAm += new EventHandler<BACnetHookEventArgs<BACnetIAmInfo>>(IAm);
                BACnetWhoIsRequest request = null;
                if (instNum.HasValue)
                {
                    // With a known instance, the low and high limits are both that number, so only
                    // that device should answer.
                    request = new BACnetWhoIsRequest(BACnetAddrResolutionMethod.SendBroadcast, instNum.Value, instNum.Value);
                }
                else
                {
                    request = new BACnetWhoIsRequest(BACnetAddrResolutionMethod.SendBroadcast);
                }
                BACnetSession.RequestHandler.EnqueueRequest(request);
            }
            catch (Exception ex)
            {
                updateGrid(checkWhoIsRowIndex, ex.Message);
            }
            finally
            {
                // This runs once the Who Is request has been queued, not when the I-Am arrives.
                // Until a matching I-Am comes, the row keeps its hourglass.
                this.Cursor = Cursors.Default;
                buttonStart.Enabled = true;
            }
        }

        private void IAm(Object sender, BACnetHookEventArgs<BACnetIAmInfo> e)
        {
            if (this.InvokeRequired)
            {
                IAmDelegate d = new IAmDelegate(IAm);
                this.Invoke(d, new Object[] { sender, e });
            }
            else
            {
                // With a known instance, a match depends only on device number, whatever the
                // source address. Without one, the source IPv4 address and port must equal the
                // entered values.
                if (instNum.HasValue && instNum.Value == e.Context.Info.DeviceNumber)
                {
                    // Unsubscribes on the first match, so later I-Am messages cannot overwrite the
                    // fields.
                    BACnetSession.IAm -= IAm;
                    updateGrid(checkWhoIsRowIndex, GridImageId.Ok);
                    textBoxVendorId.Text = e.Context.Info.VendorID.ToString();
                    textBoxVendorName.Text = getVendorName(e.Context.Info.VendorID);
                }
                else if (!instNum.HasValue &&
                    e.Context.Source.GetIPv4Addr().Equals(ipAddress) &&
                    e.Context.Source.GetIPv4Port() == (ushort)numericUpDownPort.Value)
                {
                    BACnetSession.IAm -= IAm;
                    updateGrid(checkWhoIsRowIndex, GridImageId.Ok);
                    textBoxInstNum.Text = e.Context.Info.DeviceNumber.ToString();
                    textBoxVendorId.Text = e.Context.Info.VendorID.ToString();
                    textBoxVendorName.Text = getVendorName(e.Context.Info.VendorID);
                }
            }
        }

        /// <summary>
        /// Returns an empty string when there is no vendor list or no entry for the id.
        /// BinarySearch assumes the list is sorted in the order BACnetVendor compares by.
        /// </summary>
        private string getVendorName(int vendorId)
        {
            string retVal = "";
            if (MainForm.Current.BACVendorList != null)
            {
                BACnetObjectWizardForm.BACnetVendor vendor = new BACnetObjectWizardForm.BACnetVendor(vendorId);
                int index = MainForm.Current.BACVendorList.BinarySearch(vendor);
                if (index >= 0)
                {
                    retVal = MainForm.Current.BACVendorList[index].Name;
                }
            }
            return retVal;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // BACnetSession.IAm is reached through the type, so a handler left attached would keep
            // this form referenced and would keep calling into it after it closes.
            BACnetSession.IAm -= IAm;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Also unsubscribes when the form is closed some way other than the Close button.
            BACnetSession.IAm -= IAm;
            base.OnFormClosed(e);
        }
    }
}
