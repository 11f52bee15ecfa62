/*
 * Shows a dialog that lists restart-notification recipients in a read-only grid with one row per
 * recipient, filling in device details from devices already found in MainForm's scan tree or,
 * failing that, from an asynchronous property read. The constructor builds the columns and then
 * fills the rows. Each reader that is started is kept in a shared list guarded by a lock. The
 * completion handler moves onto the UI thread, drops the reader from the list, restores the cursor
 * once none remain, and writes the results or the error into the row passed as the event tag.
 * Closing stops pending readers and saves the window bounds and column layout, which Load applies
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using BACnet.Types;
using Lannonex.Data;
using ALROREN.Common;

namespace ValbeRix
{
    public class RestartNotificationRecipientsForm : Form
    {
		#region Public Constructors

		/// <summary>
		/// The reader list must exist before fillGrid, which adds to it, and initGrid must run
		/// first because fillGrid addresses cells by column position.
		/// </summary>
		public RestartNotificationRecipientsForm(LannonexArray<LannonexRecipient> lannonexArray)
        {
            InitializeComponent();

			Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.PROP_RESTART_NOTIFICATION_RECIPIENTS, null);
			unknownDevicePropertiesReaderList = new List<UnknownDevicePropertiesReader>();
            initGrid();
            fillGrid(lannonexArray);
        }

		#endregion Public Constructors

		#region Private Methods

		/// <summary>
		/// Fills one row per recipient: a recipient that matches a scanned device gets its cached
		/// details at once, otherwise a property read is started whose result arrives later through
		/// unknownDevicePropertiesReader_ReaderCompleted.
		/// </summary>
		private void fillGrid(LannonexArray<LannonexRecipient> lannonexArray)
		{
			extGrid.Rows.Clear();

			try
			{
				// Maps device number to scanned device; Dictionary.Add throws on a repeated device
				// number, which the catch below reports, and the remaining rows are not filled.
				Dictionary<int, BACnetDevice> deviceInstanceAndBACnetDevices = new Dictionary<int, BACnetDevice>();
				// Each top-level scan node is cast to BACnetDeviceTreeNode and its Tag to
				// BACnetDevice, so a node of another kind throws and ends filling through the
				// catch.
				foreach (BACnetDeviceTreeNode bacnetDeviceTreeNode in MainForm.Current.ScanTreeNode.Nodes)
				{
					BACnetDevice bacnetDevice = (BACnetDevice)bacnetDeviceTreeNode.Tag;
					deviceInstanceAndBACnetDevices.Add(bacnetDevice.DeviceNumber, bacnetDevice);
				}

				// Preallocates the rows so that row i always corresponds to Items[i].
				extGrid.Rows.Count = lannonexArray.Items.Count;
                for (int i = 0; i < lannonexArray.Items.Count; i++)
                {
                    LannonexRecipient lannonexRecipient = lannonexArray.Items[i];
					iGRow iGrow = extGrid.Rows[i];
					// The row keeps its recipient in its Tag.
					iGrow.Tag = lannonexRecipient;

					iGrow.Cells[(int)ColumnTypeGrid.Recipient].ValueType = typeof(string);
					iGrow.Cells[(int)ColumnTypeGrid.Recipient].ReadOnly = iGBool.True;
                    iGrow.Cells[(int)ColumnTypeGrid.Recipient].Value = lannonexRecipient.FormatDisplayString().TrimRoundBrackets();

					//determine if this recipient is known/controlled
					BACnetDevice bacnetDevice = null;
					// Device recipients are matched by instance number; TryGetValue leaves
					// bacnetDevice null when no scanned device has that number.
					if (lannonexRecipient.Tag == BACnetRecipientType.Device)
					{
						deviceInstanceAndBACnetDevices.TryGetValue(lannonexRecipient.Device.InstNum, out bacnetDevice);
					}
					else if (lannonexRecipient.Tag == BACnetRecipientType.Address)
					{
						// Address recipients are matched by comparing the display strings of the
						// addresses, and the first scanned device that matches wins.
						foreach (BACnetDevice bd in deviceInstanceAndBACnetDevices.Values)
						{
							if (lannonexRecipient.Address.FormatDisplayString() == bd.Address.FormatDisplayString())
							{
								bacnetDevice = bd;
								break;
							}
						}
					}

					// All cells are typed and made read-only whether or not a device matched; the
					// int and uint types let the ByValue sort order these columns numerically.
					iGrow.Cells[(int)ColumnTypeGrid.DevInstNum].ValueType = typeof(int);
					iGrow.Cells[(int)ColumnTypeGrid.DevInstNum].ReadOnly = iGBool.True;

					iGrow.Cells[(int)ColumnTypeGrid.NetworkNumber].ValueType = typeof(uint);
					iGrow.Cells[(int)ColumnTypeGrid.NetworkNumber].ReadOnly = iGBool.True;

					iGrow.Cells[(int)ColumnTypeGrid.MacAddress].ValueType = typeof(string);
					iGrow.Cells[(int)ColumnTypeGrid.MacAddress].ReadOnly = iGBool.True;

					iGrow.Cells[(int)ColumnTypeGrid.ObjName].ValueType = typeof(string);
					iGrow.Cells[(int)ColumnTypeGrid.ObjName].ReadOnly = iGBool.True;

					iGrow.Cells[(int)ColumnTypeGrid.Descr].ValueType = typeof(string);
					iGrow.Cells[(int)ColumnTypeGrid.Descr].ReadOnly = iGBool.True;

					iGrow.Cells[(int)ColumnTypeGrid.Location].ValueType = typeof(string);
					iGrow.Cells[(int)ColumnTypeGrid.Location].ReadOnly = iGBool.True;

					iGrow.Cells[(int)ColumnTypeGrid.VendorName].ValueType = typeof(string);
					iGrow.Cells[(int)ColumnTypeGrid.VendorName].ReadOnly = iGBool.True;

					iGrow.Cells[(int)ColumnTypeGrid.CommunicationState].ValueType = typeof(string);
					iGrow.Cells[(int)ColumnTypeGrid.CommunicationState].ReadOnly = iGBool.True;

					// A matched device supplies every column from its cached data, and no read is
					// started, so CommunicationState stays empty.
					if (bacnetDevice != null)
					{
						iGrow.Cells[(int)ColumnTypeGrid.DevInstNum].Value = bacnetDevice.DeviceNumber;
						iGrow.Cells[(int)ColumnTypeGrid.NetworkNumber].Value = bacnetDevice.Address.NetworkNumber;
						iGrow.Cells[(int)ColumnTypeGrid.MacAddress].Value = bacnetDevice.Address.MacAddress.FormatDisplayString();
						iGrow.Cells[(int)ColumnTypeGrid.ObjName].Value = bacnetDevice.BACnetDeviceObject.ObjName;                        
						iGrow.Cells[(int)ColumnTypeGrid.Descr].Value = bacnetDevice.BACnetDeviceObject.Descr;
						iGrow.Cells[(int)ColumnTypeGrid.Location].Value = bacnetDevice.BACnetDeviceObject.Location;
						iGrow.Cells[(int)ColumnTypeGrid.VendorName].Value = bacnetDevice.BACnetDeviceObject.VendorName;
					}
					else
					{
						//we have to read some info
						BACnetDeviceObject bacnetDeviceObject = null;
						// These four properties feed the name, description, location and vendor
						// columns; the completion handler maps each one back by its property id.
						List<BACnetPropertyID> bacnetPropertyIDList = new List<BACnetPropertyID>();
                        bacnetPropertyIDList.Add(BACnetPropertyID.PROP_OBJECT_NAME);
                        bacnetPropertyIDList.Add(BACnetPropertyID.PROP_DESCRIPTION);
                        bacnetPropertyIDList.Add(BACnetPropertyID.PROP_LOCATION);
                        bacnetPropertyIDList.Add(BACnetPropertyID.PROP_VENDOR_NAME);

                        // For a device recipient the instance number is shown at once, and a new
                        // device and device-object identifier built from that number tell the
                        // reader what to query.
                        if (lannonexRecipient.Tag == BACnetRecipientType.Device)
						{
							iGrow.Cells[(int)ColumnTypeGrid.DevInstNum].Value = lannonexRecipient.Device.InstNum;
							bacnetDevice = new BACnetDevice(lannonexRecipient.Device.InstNum);
							bacnetDeviceObject = new BACnetDeviceObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, lannonexRecipient.Device.InstNum), bacnetDevice);
							UnknownDevicePropertiesReader unknownDevicePropertiesReader = new UnknownDevicePropertiesReader();
							// The reader is added and the wait cursor set before StartRead, so a
							// completion that comes back quickly still finds the reader in the
							// list to remove.
							lock (unknownDevicePropertiesReaderList)
							{
                                unknownDevicePropertiesReaderList.Add(unknownDevicePropertiesReader);
                                Cursor = Cursors.WaitCursor;
                            }
							unknownDevicePropertiesReader.ReaderCompleted += unknownDevicePropertiesReader_ReaderCompleted;
							// The row is passed as the read's tag, so the completion handler knows
							// which row to fill.
							unknownDevicePropertiesReader.StartRead(bacnetDeviceObject, bacnetPropertyIDList.ToArray(), iGrow);
                        }
                        else if (lannonexRecipient.Tag == BACnetRecipientType.Address)
						{
							// For an address recipient, the network number and MAC come from the
							// recipient itself until a read fills in the rest.
							iGrow.Cells[(int)ColumnTypeGrid.NetworkNumber].Value = lannonexRecipient.Address.NetworkNumber;
							iGrow.Cells[(int)ColumnTypeGrid.MacAddress].Value = lannonexRecipient.Address.MacAddress.FormatDisplayString();
							// Broadcast addresses are not read, so their name, description,
							// location, vendor and state cells stay empty.
							if (!lannonexRecipient.Address.IsBroadcast)
							{
								UnknownDevicePropertiesReader unknownDevicePropertiesReader = new UnknownDevicePropertiesReader();
								lock (unknownDevicePropertiesReaderList)
								{
									unknownDevicePropertiesReaderList.Add(unknownDevicePropertiesReader);
									Cursor = Cursors.WaitCursor;
								}
								unknownDevicePropertiesReader.ReaderCompleted += unknownDevicePropertiesReader_ReaderCompleted;
								unknownDevicePropertiesReader.StartRead(lannonexRecipient.Address, bacnetPropertyIDList.ToArray(), iGrow);
                            }
                        }
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the loop; rows filled and readers started before it remain in
				// place.
				MessageBox.Show(this, ex.Message, ValbeRix.Properties.Resources.IDS_APP_TITLE,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Header texts are joined into one comma-separated string and split again, so none of them
		/// may contain a comma; the nine resulting headers must line up with ids, widths and
		/// ColumnTypeGrid.
		/// </summary>
		private void initGrid()
		{
			string s = ValbeRix.Properties.Resources.IDS_RECIPIENT + ',' +
								LannonexSequence.GetDisplayStringForType(typeof(LannonexDevObjReference), 1)  + ',' + 
								ValbeRix.Properties.Resources.IDS_NETWORKNUMBER + ',' +
								ValbeRix.Properties.Resources.IDS_MACADDRESS;
			foreach (BACnet.Types.BACnetPropertyID bacnetPropertyID in new BACnet.Types.BACnetPropertyID[]
			{
				BACnetPropertyID.PROP_OBJECT_NAME,
				BACnetPropertyID.PROP_DESCRIPTION,
				BACnetPropertyID.PROP_LOCATION,
				BACnetPropertyID.PROP_VENDOR_NAME,
			})
			{
				if (!string.IsNullOrWhiteSpace(s))
					s += ',';
				s += MainForm.Current.GetBACnetPropertyText(bacnetPropertyID, null);
			}
			s += ',' + ValbeRix.Properties.Resources.IDS_COMMUNICATION_STATE;

			string[] headers = s.Split(',');

			// One width per column, in ColumnTypeGrid order.
			int[] widths = new int[] { 150, 100, 120, 120, 150, 180, 100, 100, 250 };

			string[] ids = new string[] { "Recipient", "DevInstNum", "NetworkNumber", "MacAddress", "ObjName", "Descr", "Location", "VendorName", "CommunicationState" };

			extGrid.RowMode = true;

			extGrid.GridLines.ExtendMode = iGGridLinesMode.Both;
			extGrid.Cols.Clear();
			for (int i = 0; i < ids.Length; i++)
			{
				// The loop index doubles as the ColumnTypeGrid value, so ids must keep the enum's
				// order.
				iGCol column = extGrid.Cols.Add(ids[i], headers[i], widths[i]);
				column.SortType = iGSortType.ByValue;
				column.MinWidth = 30;

				// Instance number, network number and MAC are centred, and all other columns are
				// left-aligned.
				switch ((ColumnTypeGrid)i)
				{
					case ColumnTypeGrid.DevInstNum:
					case ColumnTypeGrid.NetworkNumber:
					case ColumnTypeGrid.MacAddress:
						column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;
						column.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
						break;

					default:
						column.ColHdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
						column.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
						break;
				}

				//save the column type
				extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
			}

			//iGrid settings
			extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
			extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
			extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			//tag
			extGrid.Tag = widths;
		}

		/// <summary>
		/// Stops every reader still pending so no completion arrives after closing, then stores the
		/// window bounds and column layout in project settings for the next open.
		/// </summary>
		private void RestartNotificationRecipientsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			foreach (UnknownDevicePropertiesReader unknownDevicePropertiesReader in unknownDevicePropertiesReaderList)
			{
				unknownDevicePropertiesReader.Stop();
			}

			MainForm.Current.PrjSettings.RestartNotificationRecipientsFrame = FormBounds.GetBounds(this);
			MainForm.Current.PrjSettings.RestartNotificationRecipientsGridColumns = extGrid.GetLayout();
		}

		/// <summary>
		/// Runs after the constructor, so a saved layout replaces the one from initGrid; blank
		/// settings leave the designer and initGrid layout in place.
		/// </summary>
		private void RestartNotificationRecipientsForm_Load(object sender, EventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.RestartNotificationRecipientsFrame))
			{
				FormBounds.ApplyBounds(this, MainForm.Current.PrjSettings.RestartNotificationRecipientsFrame);
			}

			if (!string.IsNullOrWhiteSpace(MainForm.Current.PrjSettings.RestartNotificationRecipientsGridColumns))
			{
				extGrid.SetLayout(MainForm.Current.PrjSettings.RestartNotificationRecipientsGridColumns);
			}
		}
		/// <summary>
		/// Reader completions may arrive off the UI thread; in that case the handler calls itself
		/// again through Invoke, which waits until the UI thread has run it.
		/// </summary>
		private void unknownDevicePropertiesReader_ReaderCompleted(object sender, ReadPropertiesEventArgs e)
		{
			if (InvokeRequired)
			{
				PropertiesReaderCompletedDelegate propertiesReaderCompletedDelegate = new PropertiesReaderCompletedDelegate(unknownDevicePropertiesReader_ReaderCompleted);
				this.Invoke(propertiesReaderCompletedDelegate, new object[] { sender, e });
			}
			else
			{
				UnknownDevicePropertiesReader unknownDevicePropertiesReader = (UnknownDevicePropertiesReader)sender;
                lock (unknownDevicePropertiesReaderList)
                {
                    // The wait cursor is cleared only when the last outstanding reader finishes.
                    unknownDevicePropertiesReaderList.Remove(unknownDevicePropertiesReader);
                    if(unknownDevicePropertiesReaderList.Count==0)
                    {
						Cursor = Cursors.Default;
					}
                }
				
				iGRow iGRow = (iGRow)e.Tag;
				// On failure the error goes into the state column and the whole row turns red.
				if (e.IsError)
				{
					iGRow.Cells[(int)ColumnTypeGrid.CommunicationState].Value = e.Error;
					iGRow.CellStyle.ForeColor = Color.Red;
				}
				else
				{
					// On success the instance number, network number and MAC come from the device
					// the reader resolved, which fills the instance number for address recipients.
					iGRow.Cells[(int)ColumnTypeGrid.DevInstNum].Value = e.BACnetObject.BACnetDevice.DeviceNumber;
					iGRow.Cells[(int)ColumnTypeGrid.NetworkNumber].Value = e.BACnetObject.BACnetDevice.Address.NetworkNumber;
					iGRow.Cells[(int)ColumnTypeGrid.MacAddress].Value = e.BACnetObject.BACnetDevice.Address.MacAddress.FormatDisplayString();
					foreach (BACnetProperty bacnetProperty in e.PropertyList)
					{
						LannonexType lannonexDataType = bacnetProperty.Value;
						switch (bacnetProperty.PropertyId)
						{
							case BACnetPropertyID.PROP_DESCRIPTION:
								// Only a non-null character-string value is written; any other
								// type leaves the cell as it was.
								if (lannonexDataType != null && lannonexDataType.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
								{
									iGRow.Cells[(int)ColumnTypeGrid.Descr].Value = ((LannonexCharString)lannonexDataType).Value;
								}
								break;
							case BACnetPropertyID.PROP_OBJECT_NAME:
                                if (lannonexDataType != null && lannonexDataType.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                                {
                                    iGRow.Cells[(int)ColumnTypeGrid.ObjName].Value = ((LannonexCharString)lannonexDataType).Value;
                                }								
								break;
							case BACnetPropertyID.PROP_LOCATION:
                                if (lannonexDataType != null && lannonexDataType.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                                {
                                    iGRow.Cells[(int)ColumnTypeGrid.Location].Value = ((LannonexCharString)lannonexDataType).Value;
                                }								
								break;
							case BACnetPropertyID.PROP_VENDOR_NAME:
                                if (lannonexDataType != null && lannonexDataType.AppDataType == LannonexType.BACnetAppDataType.CharacterString)
                                {
                                    iGRow.Cells[(int)ColumnTypeGrid.VendorName].Value = ((LannonexCharString)lannonexDataType).Value;
                                }								
								break;
						}
					}
				}
			}
		}

		#endregion Private Methods
		#region Protected Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #endregion Protected Methods

        #region Private Enumerations

        /// <summary>
        /// The values are grid column indices and must stay in the same order as ids, widths and
        /// headers in initGrid.
        /// </summary>
        private enum ColumnTypeGrid
        {
            Recipient,
            DevInstNum,
            NetworkNumber,
            MacAddress,
            ObjName,
            Descr,
            Location,
            VendorName,
            CommunicationState
            
        }

		#endregion Private Enumerations

		#region Private Delegates

		/// <summary>
		/// Has the same signature as the completion handler so that it can be passed to Invoke.
		/// </summary>
		private delegate void PropertiesReaderCompletedDelegate(object sender, ReadPropertiesEventArgs e);

		#endregion Private Delegates

		#region Private Fields

		private System.ComponentModel.IContainer components = null;
		private ALROREN.Controls.ExtGrid extGrid;
        private Button buttonClose;
		/// <summary>
		/// Readers started but not yet completed; both fillGrid and the completion handler change
		/// it under a lock on the list itself.
		/// </summary>
		private List<UnknownDevicePropertiesReader> unknownDevicePropertiesReaderList;

		#endregion Private Fields

		#region Private Methods

		/// <summary>
		/// Designer layout: the close button returns DialogResult.OK and is the AcceptButton, so
		/// Enter presses it, and the FormClosing and Load handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestartNotificationRecipientsForm));
			extGrid = new ALROREN.Controls.ExtGrid();
			buttonClose = new Button();
			((ISupportInitialize)extGrid).BeginInit();
			SuspendLayout();

			// extGrid
			resources.ApplyResources(extGrid, "extGrid");
			extGrid.Name = "extGrid";
			extGrid.RowMode = true;

			//buttonClose
			resources.ApplyResources(buttonClose, "buttonClose");
			buttonClose.DialogResult = DialogResult.OK;
            buttonClose.Name = "buttonClose";
            buttonClose.UseVisualStyleBackColor = true;

			// RestartNotificationRecipientsForm
			AcceptButton = buttonClose;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(this.buttonClose);
			Controls.Add(extGrid);
			MinimizeBox = false;
			Name = "RestartNotificationRecipientsForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Show;

			FormClosing += new FormClosingEventHandler(RestartNotificationRecipientsForm_FormClosing);
			Load += new EventHandler(RestartNotificationRecipientsForm_Load);
			((ISupportInitialize)extGrid).EndInit();
			ResumeLayout(false);
		}

		#endregion Private Methods
	}
}
