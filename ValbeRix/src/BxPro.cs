/*
 * Provides two Windows Forms pieces for BACnet devices: a dialog that creates a schedule object on
 * a device, and a panel that lists and starts file backups of a device. The dialog checks its
 * fields, builds a CreateObject request from the checked options and queues it without waiting.
 * The pending name and description fields carry the values from the OK click to the completion
 * handler, which records the new object in the device's list and tree. The panel reads backup
 * files from a per-device folder and starts a backup under a typed or generated name. The
 * isValidating flag ties its button click to the name check that runs during validation.
 */
using Lannonex.Data;
using Lannonex.Data.Schedule;
using Lannonex.Data.ServiceInfo;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;
using BACnet.UI;
using ValbeRix.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ValbeRix
{
	/// <summary>
	/// The form keeps the device tree node it was opened from. Both createObject and the completion
	/// handler cast that node's Tag to BACnetDevice, so the Tag must hold one.
	/// </summary>
	public class NewScheduleForm : Form
	{
		/// <summary>
		/// InitializeComponent must run first, because ActiveControl and initControls use the
		/// controls it creates.
		/// </summary>
		public NewScheduleForm(BACnetDeviceTreeNode bacnetDeviceTreeNode)
		{
			this.InitializeComponent();
			this.bacnetDeviceTreeNode = bacnetDeviceTreeNode;
			base.ActiveControl = this.textBoxObjName;
            this.initControls();
		}

        /// <summary>
        /// Runs after InitializeComponent, so these captions replace any text applied from
        /// resources with MainForm's text for each property ID.
        /// </summary>
        private void initControls()
        {
            this.labelObjName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ObjectName);
            this.checkBoxDescr.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.Description);
            this.checkBoxProfileName.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ProfileName);
            this.checkBoxWeeklySchedule.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.WeeklySchedule);
            this.checkBoxExceptionSchedule.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.ExceptionSchedule);
        }

        private void NewScheduleForm_Load(object sender, EventArgs e)
		{
			this.errorProvider.Clear();
		}

		/// <summary>
		/// The OK button has no DialogResult, so clicking it never closes the dialog by itself.
		/// Only a successful completion closes it.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			if (!this.validateAttributes())
			{
				return;
			}
			this.createObject();
		}

		/// <summary>
		/// Stops at the first invalid field. Whitespace-only text counts as empty, and sent values
		/// are trimmed.
		/// </summary>
		private bool validateAttributes()
		{
			// Checks run in a fixed order: name, then description, then profile name. Optional
			// fields whose box is unchecked are not checked at all.
			if (string.IsNullOrWhiteSpace(this.textBoxObjName.Text))
			{
				this.errorProvider.SetError(this.textBoxObjName, Resources.IDS_E_INVALID);
				return false;
			}
			if (this.checkBoxDescr.Checked && string.IsNullOrWhiteSpace(this.textBoxDescr.Text))
			{
				this.errorProvider.SetError(this.textBoxDescr, Resources.IDS_E_INVALID);
				return false;
			}
            if (this.checkBoxProfileName.Checked && string.IsNullOrWhiteSpace(this.textBoxProfileName.Text))
            {
                this.errorProvider.SetError(this.textBoxProfileName, Resources.IDS_E_INVALID);
                return false;
            }
            return true;
		}

		/// <summary>
		/// With the box unchecked the spinner is disabled, and createObject sends only the object
		/// type so that the device picks the instance.
		/// </summary>
		private void checkBoxInstNum_CheckedChanged(object sender, EventArgs e)
		{
			this.numericUpDownInstNum.Enabled = this.checkBoxInstNum.Checked;
		}

        private void checkBoxDescr_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxDescr.Enabled = this.checkBoxDescr.Checked;
        }

        private void checkBoxProfileName_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxProfileName.Enabled = this.checkBoxProfileName.Checked;
        }

        /// <summary>
        /// Only the object name is always sent. Each other property is added only when its box is
        /// checked, so unchecked properties are left to the device.
        /// </summary>
        private void createObject()
		{
			// The request needs the device's address, string type and maximum APDU length.
			BACnetDevice data = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;
			using (BACnetObjectSpecifier bacnetObjectSpecifier = new BACnetObjectSpecifier())
			{
				if (this.checkBoxInstNum.Checked)
				{
					// The spinner's maximum of 4194302 keeps the instance below 4194303, the
					// largest 22-bit BACnet instance, which the standard reserves. So the cast to
					// int cannot overflow.
					using (BACnetObjectID bacnetObjectID = new BACnetObjectID(BACnetObjectType.OBJECT_SCHEDULE, (int)this.numericUpDownInstNum.Value))
					{
						bacnetObjectSpecifier.InitID(bacnetObjectID);
					}
				}
				else
				{
					bacnetObjectSpecifier.InitType(BACnetObjectType.OBJECT_SCHEDULE);
				}
				BACnetCreateObjectRequest bacnetCreateObjectRequest = new BACnetCreateObjectRequest(new BACnetAddress(data.Address), bacnetObjectSpecifier, 5);
				// Text goes through the device's StringType, so the character encoding follows the
				// device. For example, "  Hall  " is sent as "Hall".
				bacnetCreateObjectRequest.AddPropValue(BACnetPropertyID.ObjectName, null, BACnetConvert.ToContents(new LannonexCharString(this.textBoxObjName.Text.Trim()), data.StringType), null);
                if (this.checkBoxDescr.Checked)
                {
                    bacnetCreateObjectRequest.AddPropValue(BACnetPropertyID.Description, null, BACnetConvert.ToContents(new LannonexCharString(this.textBoxDescr.Text.Trim()), data.StringType), null);
                }
				if (this.checkBoxProfileName.Checked)
				{
					bacnetCreateObjectRequest.AddPropValue(BACnetPropertyID.ProfileName, null, BACnetConvert.ToContents(new LannonexCharString(this.textBoxProfileName.Text.Trim()), data.StringType), null);
				}
                if (this.checkBoxWeeklySchedule.Checked)
                {
                    LannonexArray<LannonexDailySchedule> lannonexArray = new LannonexArray<LannonexDailySchedule>();
                    // A BACnet weekly schedule has exactly seven entries, one per day from Monday
                    // to Sunday. Each starts with no time-value pairs.
                    for (int i = 0; i < 7; i++)
                    {
                        lannonexArray.Items.Add(new LannonexDailySchedule());
                    }
                    bacnetCreateObjectRequest.AddPropValue(BACnetPropertyID.WeeklySchedule, null, BACnetConvert.ToContents(lannonexArray, data.StringType), null);
                }
                if (this.checkBoxExceptionSchedule.Checked)
                {
                    // The exception schedule is sent as an empty list, so the object starts with
                    // no special events.
                    LannonexArray<LannonexSpecialEvent> lannonexArray2 = new LannonexArray<LannonexSpecialEvent>();
                    bacnetCreateObjectRequest.AddPropValue(BACnetPropertyID.ExceptionSchedule, null, BACnetConvert.ToContents(lannonexArray2, data.StringType), null);
                }
				// The APDU settings depend on the largest APDU that this device accepts.
				bacnetCreateObjectRequest.APDUProperties = MainForm.Current.BuildBACnetAPDUProperties(data.MaxAPDULengthAccepted);
				// The handler is attached before the request is enqueued, so it is in place before
				// any completion.
				bacnetCreateObjectRequest.Completed += this.createObjectRequest_Completed;
				// Captured here because this runs from the OK click on the UI thread. The dialog
				// stays open until the request completes.
				bacnetCreateObjectRequest.SyncContext = SynchronizationContext.Current;
				// Copies are kept because the text boxes can still change while the request is
				// pending. The completion handler reads these copies, not the controls.
				this.pendingObjName = this.textBoxObjName.Text.Trim();
				this.pendingDescr = this.checkBoxDescr.Checked ? this.textBoxDescr.Text.Trim() : "";
				// Blocks a second request while one is pending. The completion handler turns the
				// button back on only after a failure.
				this.buttonOk.Enabled = false;
				BACnetSession.RequestHandler.EnqueueRequest(bacnetCreateObjectRequest);
			}
		}

		/// <summary>
		/// On failure the error is shown and the dialog stays open for another try. DialogResult is
		/// set only on success.
		/// </summary>
		private void createObjectRequest_Completed(BACnetRequest sender)
		{
			// The request that started this completion also carries the result and the ID returned
			// by the device.
			BACnetCreateObjectRequest createObjectRequest = (BACnetCreateObjectRequest)sender;
			if (!createObjectRequest.Succeeded)
			{
				// If the dialog was closed while the request was pending, the failure is dropped
				// without a message.
				if (base.IsDisposed)
				{
					return;
				}
				this.buttonOk.Enabled = true;
				MessageBox.Show(this, createObjectRequest.GetErrorDetails().FormatDisplayString(), Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Uses the ID returned by the device rather than the spinner value, which matters when
			// the device chose the instance.
			LannonexObjectIdentifier id = createObjectRequest.ObjectID.ToLannonexObjectIdentifier();
			BACnetDevice bacnetDevice = (BACnetDevice)this.bacnetDeviceTreeNode.Tag;
			// The name and description are the ones sent with the request. An
			// unchecked description is stored as an empty string.
			BACnetProcessObject bacnetObject = new BACnetProcessObject(id, this.pendingObjName, this.pendingDescr, bacnetDevice);
			// On success the object is added to the list and tree before the IsDisposed check, so
			// a created object is recorded even if the dialog has already closed.
			int num = bacnetDevice.BACnetObjectList.Add(bacnetObject, false);
			new BACnetObjectTreeNode(bacnetObject, this.bacnetDeviceTreeNode, new int?(num));
			if (base.IsDisposed)
			{
				return;
			}
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Cancel has DialogResult.Cancel and is the form's CancelButton, so Escape or Cancel
		/// closes the dialog at once. A pending request is not withdrawn.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewScheduleForm));
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.checkBoxInstNum = new CheckBox();
            this.numericUpDownInstNum = new NumericUpDown();
            this.labelObjName = new Label();
            this.textBoxObjName = new TextBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.textBoxDescr = new TextBox();
            this.checkBoxDescr = new CheckBox();
            this.checkBoxProfileName = new CheckBox();
            this.textBoxProfileName = new TextBox();
            this.checkBoxWeeklySchedule = new CheckBox();
            this.checkBoxExceptionSchedule = new CheckBox();
            ((ISupportInitialize)this.numericUpDownInstNum).BeginInit();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBoxInstNum, "checkBoxInstNum");
            this.checkBoxInstNum.Name = "checkBoxInstNum";
            this.checkBoxInstNum.UseVisualStyleBackColor = true;
            this.checkBoxInstNum.CheckedChanged += new EventHandler(this.checkBoxInstNum_CheckedChanged);
            resources.ApplyResources(this.numericUpDownInstNum, "numericUpDownInstNum");
            this.numericUpDownInstNum.Maximum = new decimal(new int[]
            {
                4194302,
                0,
                0,
                0
            });
            this.numericUpDownInstNum.Name = "numericUpDownInstNum";
            resources.ApplyResources(this.labelObjName, "labelObjName");
            this.labelObjName.Name = "labelObjName";
            resources.ApplyResources(this.textBoxObjName, "textBoxObjName");
            this.textBoxObjName.Name = "textBoxObjName";
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.textBoxDescr, "textBoxDescr");
            this.textBoxDescr.Name = "textBoxDescr";
            resources.ApplyResources(this.checkBoxDescr, "checkBoxDescr");
            this.checkBoxDescr.Name = "checkBoxDescr";
            this.checkBoxDescr.UseVisualStyleBackColor = true;
            this.checkBoxDescr.CheckedChanged += new EventHandler(this.checkBoxDescr_CheckedChanged);
            resources.ApplyResources(this.checkBoxProfileName, "checkBoxProfileName");
            this.checkBoxProfileName.Name = "checkBoxProfileName";
            this.checkBoxProfileName.UseVisualStyleBackColor = true;
            this.checkBoxProfileName.CheckedChanged += new EventHandler(this.checkBoxProfileName_CheckedChanged);
            resources.ApplyResources(this.textBoxProfileName, "textBoxProfileName");
            this.textBoxProfileName.Name = "textBoxProfileName";
            resources.ApplyResources(this.checkBoxWeeklySchedule, "checkBoxWeeklySchedule");
            this.checkBoxWeeklySchedule.Name = "checkBoxWeeklySchedule";
            this.checkBoxWeeklySchedule.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBoxExceptionSchedule, "checkBoxExceptionSchedule");
            this.checkBoxExceptionSchedule.Name = "checkBoxExceptionSchedule";
            this.checkBoxExceptionSchedule.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            base.Controls.Add(this.checkBoxExceptionSchedule);
            base.Controls.Add(this.checkBoxWeeklySchedule);
            base.Controls.Add(this.checkBoxProfileName);
            base.Controls.Add(this.textBoxProfileName);
            base.Controls.Add(this.checkBoxDescr);
            base.Controls.Add(this.textBoxDescr);
            base.Controls.Add(this.textBoxObjName);
            base.Controls.Add(this.labelObjName);
            base.Controls.Add(this.numericUpDownInstNum);
            base.Controls.Add(this.checkBoxInstNum);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOk);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NewScheduleForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.Load += new EventHandler(this.NewScheduleForm_Load);
            ((ISupportInitialize)this.numericUpDownInstNum).EndInit();
            ((ISupportInitialize)this.errorProvider).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

		private BACnetDeviceTreeNode bacnetDeviceTreeNode;
		/// <summary>
		/// Set in createObject and read in createObjectRequest_Completed. Together with
		/// pendingDescr, it records what was sent with the latest request.
		/// </summary>
		private string pendingObjName;
		private string pendingDescr;
		private IContainer components;
		private Button buttonOk;
        private Button buttonCancel;
		private CheckBox checkBoxInstNum;
		private NumericUpDown numericUpDownInstNum;
        private Label labelObjName;
        private TextBox textBoxObjName;
		private ErrorProvider errorProvider;
		private TextBox textBoxDescr;
		private CheckBox checkBoxExceptionSchedule;
		private CheckBox checkBoxWeeklySchedule;
        private CheckBox checkBoxProfileName;
        private TextBox textBoxProfileName;
        private CheckBox checkBoxDescr;
    }

    /// <summary>
    /// A user control that lists a device's stored backups and starts new ones. It is built from
    /// the two-argument constructor.
    /// </summary>
    public class CmdServiceBackupUC : UserControl
	{
		/// <summary>
		/// Each value is also the column index used for that column's cells.
		/// </summary>
		private enum ColumnTypeGrid
		{
			BackupName,
			Timestamp
		}

		/// <summary>
		/// Set only by the two-argument constructor. initControls and refreshExistingBackups read
		/// it, and both are called only after it is set.
		/// </summary>
		private BACnetDeviceObject bacnetDeviceObject_;
		/// <summary>
		/// True only while btnDownload_Click runs validation, so the empty-name error appears only
		/// when a backup is started.
		/// </summary>
		private bool isValidating;
		private IContainer components;
		private Button btnDownload;
		private ToolTip toolTip;
		private TextBox textBoxName;
		private TextBox textBoxPassword;
		private Label label2;
		private Label labelName;
		private CheckBox checkBoxAutoCreate;
		private ALROREN.Controls.ExtGrid extGrid;
		private ErrorProvider errorProvider;

		public CmdServiceBackupUC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The field must be assigned before initControls and refreshExistingBackups, because both
		/// read the device from it.
		/// </summary>
		public CmdServiceBackupUC(BACnetDeviceObject bacnetDeviceObject, ObjAttrDeviceUC deviceUC) : this()
		{
			bacnetDeviceObject_ = bacnetDeviceObject;
			initControls();
			refreshExistingBackups();
		}

		#region Mode
		/// <summary>
		/// Setting Enabled to false on the control disables every child control too, the grid
		/// included.
		/// </summary>
		private void initControls()
		{
			// The whole panel is disabled unless the device supports all five services. A backup
			// needs reinitialize, property access and file transfer in both directions.
			if (!bacnetDeviceObject_.BACnetDevice.ServicesBits.IsReinitializeDeviceSupported
				|| !bacnetDeviceObject_.BACnetDevice.ServicesBits.IsReadPropertySupported
				|| !bacnetDeviceObject_.BACnetDevice.ServicesBits.IsWritePropertySupported
				|| !bacnetDeviceObject_.BACnetDevice.ServicesBits.IsAtomicWriteFileSupported
				|| !bacnetDeviceObject_.BACnetDevice.ServicesBits.IsAtomicReadFileSupported)
			{
				Enabled = false;
			}
			toolTip.SetToolTip(btnDownload, Resources.IDS_BACKUP);

			// Without the WriteProperties licence bit only the backup button is disabled. The list
			// of existing backups stays usable.
			if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) != MainForm.LicenseActivationFlags.WriteProperties)
			{
				btnDownload.Enabled = false;
			}
			errorProvider.Clear();

			// InitializeComponent starts the auto-name box checked, so this call disables the name
			// box and its label from the start.
			updateControlStates();
			initGrid();
		}

		private void initGrid()
		{
			// The resource must hold at least two comma-separated titles, or colTitle[i] throws.
			var colTitle = Resources.IDS_BACKUP_COLS.Split(',');
			int[] gridWidths = { 200, 200 };
			string[] columnProperty = { "BackupName", "Timestamp" };
			extGrid.RowMode = true;
			extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;
			extGrid.Cols.Clear();
			for (var i = 0; i < columnProperty.Length; i++)
			{
				// The titles are taken in order, so the first title labels BackupName and the
				// second labels Timestamp.
				var col = extGrid.Cols.Add(columnProperty[i], colTitle[i], gridWidths[i]);
				col.SortType = TenTec.Windows.iGridLib.iGSortType.ByText;
				col.MinWidth = 30;
				if (i == 1)
				{
					col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
					col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
					col.SortType = TenTec.Windows.iGridLib.iGSortType.ByValue;
				}
				else
				{
					col.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
					col.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
				}
				// Column order must match ColumnTypeGrid, because the enum values are used
				// directly as cell indices.
				extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
			}

			//Coloring the gridlines
			extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
			extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;

			extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;

			extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
			extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

			extGrid.Tag = gridWidths;

			// The sort is set once here. refreshExistingBackups calls Sort again after refilling,
			// so the order holds after every refresh.
			extGrid.SortObject.Add("Timestamp");
			extGrid.Sort();
		}
		#endregion
		#region Events
		/// <summary>
		/// Disabling the name box in auto mode also makes textBoxName_Validating skip the
		/// empty-name check.
		/// </summary>
		private void updateControlStates()
		{
			bool autoCreate = checkBoxAutoCreate.Checked;
			labelName.Enabled = !autoCreate;
			textBoxName.Enabled = !autoCreate;
		}

		/// <summary>
		/// ValidateChildren raises Validating on the child controls, where the name box rejects an
		/// empty name while isValidating is true. A cancelled validation skips the whole backup.
		/// </summary>
		private void btnDownload_Click(object sender, EventArgs e)
		{
			// The flag lets textBoxName_Validating report an empty name only when a backup is
			// started, not whenever focus leaves the box.
			isValidating = true;
			if (ValidateChildren())
			{
				string backupName;
				if (!checkBoxAutoCreate.Checked)
				{
					backupName = textBoxName.Text;
					// The loop breaks at the first row that matches, so the overwrite question is
					// asked at most once.
					foreach (TenTec.Windows.iGridLib.iGRow row in extGrid.Rows)
					{
						// The match ignores case because each backup is a file named after it, and
						// Windows file names ignore case.
						if (string.Compare(row.Cells[(int)ColumnTypeGrid.BackupName].Text, backupName, true /*ignoreCase*/) == 0)
						{
							string strMsg = Resources.IDS_QUERY_BACKUP_OVERWRITEFormat(backupName);
							// The resource text holds a literal backslash followed by n, and this
							// turns each one into a real line break.
							strMsg = strMsg.Replace("\\n", Environment.NewLine);
							// Only Yes overwrites. No and Cancel both abort the backup.
							if (MessageBox.Show(this, strMsg,
								Resources.IDS_APP_TITLE, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
							{
								return;
							}
							break;
						}
					}
				}
				else
				{
					// For example, instance 1234 gives "1234_" followed by the local time as
					// yyyyMMdd_HHmmss. Two backups in the same second would get the same name, and
					// auto names are not checked against the list.
					backupName = string.Format("{0}_{1}", bacnetDeviceObject_.ObjId.InstNum, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
				}
				// The device folder is created here, since the backup must write into it.
				LannonexBackupHandler handler = new LannonexBackupHandler(bacnetDeviceObject_.BACnetDevice, LannonexBackupMode.Backup, textBoxPassword.Text, getBackupDeviceDir(true), backupName);
				BackupExecuteForm backupDlg = new BackupExecuteForm(handler, LannonexBackupMode.Backup);
				// Only an OK result from the backup dialog shows the message and refreshes the
				// list. Any other result leaves the list as it was.
				if (backupDlg.ShowDialog(this) == DialogResult.OK)
				{
					var strMsg = Resources.IDS_BACKUP_SUCCEEDEDFormat(handler.BackupName, handler.FilesProcessed);

					MessageBox.Show(this, strMsg, Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
					refreshExistingBackups();
				}
			}

			isValidating = false;
		}

		/// <summary>
		/// Each *.bnb file in the device folder becomes one row. The file name without its
		/// extension is the backup name, and the file's last write time is the timestamp.
		/// </summary>
		private void refreshExistingBackups()
		{
			extGrid.BeginUpdate();
			// Cleared first so that repeated refreshes do not duplicate rows.
			extGrid.Rows.Clear();
			// Passes false so that listing never creates an empty device folder. A missing folder
			// returns null and leaves the grid empty.
			string dir = getBackupDeviceDir(false);
			if (!string.IsNullOrWhiteSpace(dir))
			{
				foreach (string e in System.IO.Directory.EnumerateFiles(dir, "*.bnb"))
				{
					DateTime fileLastModified = System.IO.File.GetLastWriteTime(e);
					// Uses the current culture's short date and time formats, so the shown text
					// depends on the user's locale.
					string displayStr = fileLastModified.ToShortDateString() + " " + fileLastModified.ToShortTimeString();
					TenTec.Windows.iGridLib.iGRow row = extGrid.Rows.Add();
					row.Cells[(int)ColumnTypeGrid.BackupName].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
					row.Cells[(int)ColumnTypeGrid.BackupName].Value = System.IO.Path.GetFileNameWithoutExtension(e);
					row.Cells[(int)ColumnTypeGrid.Timestamp].ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
					row.Cells[(int)ColumnTypeGrid.Timestamp].Value = displayStr;
					// Stores the write time as a FILETIME count of 100-ns ticks as well, since the
					// display string does not order chronologically.
					row.Cells[(int)ColumnTypeGrid.Timestamp].AuxValue = fileLastModified.ToFileTime();
				}
			}

			// Sorts again by the Timestamp sort set up in initGrid. It runs even when the grid is
			// empty.
			extGrid.Sort();
			extGrid.EndUpdate();
		}
		#endregion
        #region Event Handler
        private void checkBoxAutoCreate_CheckedChanged(object sender, EventArgs e)
		{
			updateControlStates();
		}

		/// <summary>
		/// In auto-name mode the selection does not touch the name box.
		/// </summary>
		private void extGrid_SelectionChanged(object sender, EventArgs e)
		{
			if (!checkBoxAutoCreate.Checked)
			{
				if (extGrid.SelectedRows.Count > 0)
				{
					// Copies the chosen backup's name into the name box only in manual mode, which
					// sets up an overwrite of that backup.
					textBoxName.Text = extGrid.SelectedRows[0].Cells[(int)ColumnTypeGrid.BackupName].Text;
				}
			}
		}

		/// <summary>
		/// Clears the error icon once the name box passes validation.
		/// </summary>
		private void textBoxName_Validated(object sender, EventArgs e)
		{
			errorProvider.SetError((Control)sender, null);
		}

		/// <summary>
		/// The check needs all three conditions at once: isValidating is true, the box is enabled,
		/// and the text is empty.
		/// </summary>
		private void textBoxName_Validating(object sender, CancelEventArgs e)
		{
			// Skipped when the box is disabled in auto-name mode. Only an empty string is
			// rejected, so whitespace passes here.
			if (isValidating && textBoxName.Enabled && string.IsNullOrEmpty(textBoxName.Text))
			{
				errorProvider.SetError((Control)sender, Resources.IDS_E_INVALID_BACKUP_NAME);
				e.Cancel = true;
			}
		}
		#endregion
		#region utility
		/// <summary>
		/// For example, instance 1234 gives "Device_1234" inside the project's backup path. With
		/// createDeviceDirPath set to false, a missing device folder returns null and no folder is
		/// created.
		/// </summary>
		private string getBackupDeviceDir(bool createDeviceDirPath)
		{
			string backupDir = MainForm.Current.PrjInfo.GetBackupPath();
			// The root backup folder is created even when createDeviceDirPath is false. Only the
			// per-device folder is optional.
			if (!System.IO.Directory.Exists(backupDir))
			{
				System.IO.Directory.CreateDirectory(backupDir);
			}

			string result = System.IO.Path.Combine(backupDir, string.Format("Device_{0}", bacnetDeviceObject_.ObjId.InstNum));
			if (!System.IO.Directory.Exists(result))
			{
				if (createDeviceDirPath)
				{
					System.IO.Directory.CreateDirectory(result);
				}
				else
				{
					return null;
				}
			}
			return result;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The auto-name box starts checked, and the password box masks input with the system
		/// password character.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			btnDownload = new Button();
			toolTip = new ToolTip(components);
			textBoxName = new TextBox();
			textBoxPassword = new TextBox();
			label2 = new Label();
			labelName = new Label();
			checkBoxAutoCreate = new CheckBox();
			extGrid = new ALROREN.Controls.ExtGrid();
			errorProvider = new ErrorProvider(components);
			ColumnHeader columnHeaderName = new ColumnHeader();
			ColumnHeader columnHeaderDate = new ColumnHeader();
			Label label1 = new Label();
			((ISupportInitialize)extGrid).BeginInit();
			((ISupportInitialize)errorProvider).BeginInit();
			SuspendLayout();
			columnHeaderName.Text = "Backup-Name";
			columnHeaderName.Width = 165;
			columnHeaderDate.Text = "Änderungsdatum";
			columnHeaderDate.Width = 100;
			label1.AutoSize = true;
			label1.Location = new Point(3, 1);
			label1.Name = "label1";
			label1.Size = new Size(113, 13);
			label1.TabIndex = 11;
			label1.Text = "Vorhandene Backups:";
			btnDownload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnDownload.Image = Resources.Send2PDM_16;
			btnDownload.Location = new Point(482, 0);
			btnDownload.Name = "btnDownload";
			btnDownload.Size = new Size(28, 28);
			btnDownload.TabIndex = 6;
			btnDownload.UseVisualStyleBackColor = true;
			btnDownload.Click += new EventHandler(btnDownload_Click);
			textBoxName.Location = new Point(134, 162);
			textBoxName.Name = "textBoxName";
			textBoxName.Size = new Size(342, 20);
			textBoxName.TabIndex = 12;
			textBoxName.Validating += new CancelEventHandler(textBoxName_Validating);
			textBoxName.Validated += new EventHandler(textBoxName_Validated);
			textBoxPassword.Location = new Point(134, 188);
			textBoxPassword.Name = "textBoxPassword";
			textBoxPassword.Size = new Size(342, 20);
			textBoxPassword.TabIndex = 16;
			textBoxPassword.UseSystemPasswordChar = true;
			label2.AutoSize = true;
			label2.ImeMode = ImeMode.NoControl;
			label2.Location = new Point(3, 191);
			label2.Name = "label2";
			label2.Size = new Size(53, 13);
			label2.TabIndex = 15;
			label2.Text = "&Passwort:";
			labelName.AutoSize = true;
			labelName.Location = new Point(3, 165);
			labelName.Name = "labelName";
			labelName.Size = new Size(125, 13);
			labelName.TabIndex = 14;
			labelName.Text = "&Name für neues Backup:";
			checkBoxAutoCreate.AutoSize = true;
			checkBoxAutoCreate.Checked = true;
			checkBoxAutoCreate.CheckState = CheckState.Checked;
			checkBoxAutoCreate.Location = new Point(4, 139);
			checkBoxAutoCreate.Name = "checkBoxAutoCreate";
			checkBoxAutoCreate.Size = new Size(210, 17);
			checkBoxAutoCreate.TabIndex = 13;
			checkBoxAutoCreate.Text = "Backup-Namen  &automatisch erzeugen";
			checkBoxAutoCreate.UseVisualStyleBackColor = true;
			checkBoxAutoCreate.CheckedChanged += new EventHandler(checkBoxAutoCreate_CheckedChanged);
			extGrid.Location = new Point(4, 17);
			extGrid.Name = "extGrid";
			extGrid.RowMode = true;
			extGrid.Size = new Size(472, 116);
			extGrid.TabIndex = 23;
			extGrid.SelectionChanged += new EventHandler(extGrid_SelectionChanged);
			errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			errorProvider.ContainerControl = this;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(extGrid);
			Controls.Add(textBoxName);
			Controls.Add(textBoxPassword);
			Controls.Add(label2);
			Controls.Add(labelName);
			Controls.Add(checkBoxAutoCreate);
			Controls.Add(label1);
			Controls.Add(btnDownload);
			Name = "CmdServiceBackupUC";
			Size = new Size(517, 214);
			((ISupportInitialize)extGrid).EndInit();
			((ISupportInitialize)errorProvider).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
