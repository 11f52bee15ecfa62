/*
 * A WinForms control that lists the backup files (*.bnb) kept for one BACnet device and restores
 * the selected one. The device-taking constructor stores the device, then initControls sets up the
 * tooltip, checkbox text, button state and grid columns, and RefreshExistingBackups fills one row
 * per file with its name and last-write time. Selecting exactly one row enables the restore button
 * when licensed. Clicking it asks for confirmation and builds a LannonexBackupHandler in Restore
 * mode from the password, device folder, backup name and cold-start option. The handler then runs
 * inside a modal BackupExecuteForm.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using TenTec.Windows.iGridLib;
using BACnet;
using BACnet.Types;
using Lannonex.Data.ServiceInfo;
using Lannonex.Data;

namespace ValbeRix
{
    public class CmdServiceRestoreUC : UserControl
    {
        private BACnetDeviceObject bacnetDeviceObject;
		private System.ComponentModel.IContainer components;
		private Button btnDownload;
		private ToolTip toolTip;
        private TextBox textBoxPassword;
        private Label label2;
        private CheckBox checkBoxColdstart;
        private ALROREN.Controls.ExtGrid extGrid;

        public CmdServiceRestoreUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The field must be set before initControls and RefreshExistingBackups, since both read
        /// the device through it.
        /// </summary>
        public CmdServiceRestoreUC(BACnetDeviceObject bacnetDeviceObject, ObjAttrDeviceUC deviceUC) : this()
		{
            this.bacnetDeviceObject = bacnetDeviceObject;

			initControls();
			RefreshExistingBackups();
		}

        private void initControls()
        {
            // If the device lacks any one of these five services, the whole control is disabled.
            if (!bacnetDeviceObject.BACnetDevice.ServicesBits.IsReinitializeDeviceSupported ||
                !bacnetDeviceObject.BACnetDevice.ServicesBits.IsReadPropertySupported ||
                !bacnetDeviceObject.BACnetDevice.ServicesBits.IsWritePropertySupported ||
                !bacnetDeviceObject.BACnetDevice.ServicesBits.IsAtomicWriteFileSupported ||
                !bacnetDeviceObject.BACnetDevice.ServicesBits.IsAtomicReadFileSupported)
            {
                Enabled = false;
            }

            toolTip.SetToolTip(btnDownload, Properties.Resources.IDS_RESTORE);
			// The designer text holds a {0} placeholder, which is filled with the name of the
			// coldstart reinit type.
			checkBoxColdstart.Text = string.Format(checkBoxColdstart.Text, BACnetReinitType.coldstart);
            // The grid has no rows yet, so this leaves the button disabled until a row is
            // selected.
            updateControlStates();

            initGrid();
        }

        private void initGrid()
        {
            // The resource string must yield at least two comma-separated headers, or colText[i]
            // throws for the second column.
            string[] colText = Properties.Resources.IDS_RESTORE_COLS.Split(',');
            int[] colWidths = new int[] { 200, 200 };
            string[] cols = new string[] { "BackupName", "Timestamp" };

            extGrid.RowMode = true;
            extGrid.GridLines.ExtendMode = TenTec.Windows.iGridLib.iGGridLinesMode.Both;

            extGrid.Cols.Clear();
            for (int i = 0; i < cols.Length; i++)
            {
                iGCol iGCol = extGrid.Cols.Add(cols[i], colText[i], colWidths[i]);
                iGCol.SortType = TenTec.Windows.iGridLib.iGSortType.ByText;
                iGCol.MinWidth = 30;
                // The Timestamp column shows culture-dependent short date text, which need not
                // sort in time order. It uses Custom sorting, so extGrid_CustomSort compares the
                // file times in AuxValue instead.
                if (i == (int)ColumnTypeGrid.Timestamp)
                {
                    iGCol.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                    iGCol.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
                    iGCol.SortType = TenTec.Windows.iGridLib.iGSortType.Custom;
                }
                else
                {
                    iGCol.ColHdrStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                    iGCol.CellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
                }
                extGrid.Cols[i].Tag = (ColumnTypeGrid)i;
            }

            extGrid.GridLines.Horizontal.Color = SystemColors.ControlLight;
            extGrid.GridLines.Vertical.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalExtended.Color = SystemColors.ControlLight;
            extGrid.GridLines.HorizontalLastRow.Color = SystemColors.ControlLight;
            extGrid.GridLines.VerticalLastCol.Color = SystemColors.ControlLight;

            extGrid.Tag = colWidths;

            // This sets the default order to Timestamp. RefreshExistingBackups calls Sort again
            // after each reload, so the order holds.
            extGrid.SortObject.Add("Timestamp");
            extGrid.Sort();
        }

        private void updateControlStates()
        {
            // Without the WriteProperties license flag the button stays disabled whatever is
            // selected.
            if ((MainForm.Current.LicenseActivation & MainForm.LicenseActivationFlags.WriteProperties) !=
                MainForm.LicenseActivationFlags.WriteProperties)
            {
                btnDownload.Enabled = false;
                return;
            }

            // btnDownload_Click reads SelectedRows[0], which relies on this rule that exactly one
            // row is selected.
            btnDownload.Enabled = (extGrid.SelectedRows.Count == 1);
        }

		private void btnDownload_Click(object sender, EventArgs e)
        {
            string msg = Properties.Resources.IDS_QUERY_RESTORE_WARNING;
            // The resource holds literal backslash-n sequences, and this turns them into real line
            // breaks.
            msg = msg.Replace("\\n", Environment.NewLine);
            DialogResult result = MessageBox.Show(this, msg, LannonexBackupMode.Restore.ToString(),
                                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
            // Both No and Cancel abort the restore.
            if (result != DialogResult.Yes)
            {
                return;
            }

            // This is the file name without its .bnb extension, as stored by
            // RefreshExistingBackups.
            string backupName = extGrid.SelectedRows[0].Cells[(int)ColumnTypeGrid.BackupName].Text;
            LannonexBackupOptions backupOptions = LannonexBackupOptions.None;
            if (checkBoxColdstart.Checked)
            {
                backupOptions |= LannonexBackupOptions.IssueColdStartAfterRestore;
            }
            LannonexBackupHandler backupHandler = new LannonexBackupHandler(
                bacnetDeviceObject.BACnetDevice, LannonexBackupMode.Restore,
                textBoxPassword.Text, getBackupDeviceDir(), backupName, backupOptions);
            
            BackupExecuteForm fBackupExec = new BackupExecuteForm(backupHandler, LannonexBackupMode.Restore);
            if (fBackupExec.ShowDialog(this) == DialogResult.OK)
            {
                // The success message appears only when the execute dialog returns OK, and any
                // other result shows nothing.
                msg = Properties.Resources.IDS_RESTORE_SUCCEEDEDFormat(backupHandler.BackupName, backupHandler.FilesProcessed);
                MessageBox.Show(this, msg, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void RefreshExistingBackups()
        {
            // The rows are rebuilt from disk on each call, inside BeginUpdate/EndUpdate, so the
            // grid repaints once.
            extGrid.BeginUpdate();
            extGrid.Rows.Clear();

            string backupDeviceDir = getBackupDeviceDir();
            // getBackupDeviceDir returns null when the device folder does not exist, and then the
            // grid stays empty.
            if (!string.IsNullOrWhiteSpace(backupDeviceDir))
            {
                foreach (string fileName in Directory.EnumerateFiles(backupDeviceDir, "*.bnb"))
                {
                    DateTime dataTime = File.GetLastWriteTime(fileName);
                    string timestamp = dataTime.ToShortDateString() + " " + dataTime.ToShortTimeString();
                    iGRow row = extGrid.Rows.Add();
                    row.Cells[0].ReadOnly = iGBool.True;
                    row.Cells[0].Value = Path.GetFileNameWithoutExtension(fileName);
                    row.Cells[1].ReadOnly = iGBool.True;
                    row.Cells[1].Value = timestamp;
                    // The raw file time (a long) is kept beside the display text for the custom
                    // Timestamp sort.
                    row.Cells[1].AuxValue = dataTime.ToFileTime();
                }
            }
            extGrid.Sort();
            extGrid.EndUpdate();
        }

		private void checkBoxAutoCreate_CheckedChanged(object sender, EventArgs e)
		{
		}

        private void extGrid_SelectionChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }

        // Only the Timestamp column sorts custom, by the file time kept in AuxValue.
        private void extGrid_CustomSort(object sender, iGCustomSortEventArgs e)
        {
            // The cast to long holds because RefreshExistingBackups sets AuxValue on every
            // Timestamp cell.
            e.Result = ((long)extGrid.Cells[e.RowIndex1, e.ColIndex].AuxValue).CompareTo((long)extGrid.Cells[e.RowIndex2, e.ColIndex].AuxValue);
        }

        private string getBackupDeviceDir()
        {
            // The backup root is created if missing, but the device subfolder is not. For instance
            // number 1234 the path is the root plus Device_1234, and null is returned when that
            // folder does not exist.
            string backupDir = MainForm.Current.PrjInfo.GetBackupPath();
            if (!Directory.Exists(backupDir))
            {
                Directory.CreateDirectory(backupDir);
            }

            string backupDeviceDir = Path.Combine(backupDir, string.Format("Device_{0}", bacnetDeviceObject.ObjId.InstNum));
            if (!Directory.Exists(backupDeviceDir))
            {
                return null;
            }
            return backupDeviceDir;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDownload = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxColdstart = new System.Windows.Forms.CheckBox();
            this.extGrid = new ALROREN.Controls.ExtGrid();
            System.Windows.Forms.ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Restore-Name";
            columnHeader1.Width = 165;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Änderungsdatum";
            columnHeader2.Width = 100;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 1);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(113, 13);
            label1.TabIndex = 11;
            label1.Text = "Vorhandene Backups:";
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.Image = global::ValbeRix.Properties.Resources.Send2PDM_16;
            this.btnDownload.Location = new System.Drawing.Point(482, 0);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(28, 28);
            this.btnDownload.TabIndex = 6;
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(134, 162);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(342, 20);
            this.textBoxPassword.TabIndex = 16;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(3, 165);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "&Passwort:";
            // 
            // checkBoxColdstart
            // 
            this.checkBoxColdstart.AutoSize = true;
            this.checkBoxColdstart.Checked = true;
            this.checkBoxColdstart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxColdstart.Location = new System.Drawing.Point(4, 139);
            this.checkBoxColdstart.Name = "checkBoxColdstart";
            this.checkBoxColdstart.Size = new System.Drawing.Size(244, 17);
            this.checkBoxColdstart.TabIndex = 13;
            this.checkBoxColdstart.Text = "Im Anschluß Reinitialize Device({0}) ausführen";
            this.checkBoxColdstart.UseVisualStyleBackColor = true;
            this.checkBoxColdstart.CheckedChanged += new System.EventHandler(this.checkBoxAutoCreate_CheckedChanged);
            // 
            // extGrid
            // 
            this.extGrid.Location = new System.Drawing.Point(4, 17);
            this.extGrid.Name = "extGrid";
            this.extGrid.RowMode = true;
            this.extGrid.Size = new System.Drawing.Size(472, 116);
            this.extGrid.TabIndex = 23;
            this.extGrid.SelectionChanged += new System.EventHandler(this.extGrid_SelectionChanged);
            this.extGrid.CustomSort += new TenTec.Windows.iGridLib.iGCustomSortEventHandler(this.extGrid_CustomSort);
            // 
            // CmdServiceRestoreUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extGrid);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBoxColdstart);
            this.Controls.Add(label1);
            this.Controls.Add(this.btnDownload);
            this.Name = "CmdServiceRestoreUC";
            this.Size = new System.Drawing.Size(517, 190);
            ((System.ComponentModel.ISupportInitialize)(this.extGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The values match the grid column indices 0 and 1, which are used for cell access and
        /// column tags.
        /// </summary>
        private enum ColumnTypeGrid
        {
            BackupName = 0,
            Timestamp
        }
    }
}
