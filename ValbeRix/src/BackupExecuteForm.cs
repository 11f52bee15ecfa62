/*
 * Modal progress dialog that starts the backup handler on load, polls its progress every three
 * seconds and closes with OK once the handler reports completion, or with Abort after showing the
 * error on failure. Completed is subscribed before Start so a quick finish is not missed.
 */
using System;
using System.Windows.Forms;
using Lannonex.Data.ServiceInfo;

namespace ValbeRix
{
	internal partial class BackupExecuteForm : Form
	{
		private LannonexBackupHandler backupHandler;

		public BackupExecuteForm(LannonexBackupHandler backupHandler, LannonexBackupMode mode)
		{
			this.backupHandler = backupHandler;

			InitializeComponent();

			this.DialogResult = DialogResult.None;

			// mode within text.
			this.Text = string.Format(this.Text, mode);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			backupHandler.Completed += backupHandler_Completed;

			this.Cursor = Cursors.WaitCursor;

			backupHandler.Start();
			getBackupStatus();
		}

		private void backupHandler_Completed(object sender, LannonexHandlerCompletedEventArgs e)
		{
			this.Cursor = Cursors.Default;
			if (!e.Succeeded)
			{
				timer.Stop();
				MessageBox.Show(this, e.ErrorDetails.ToString(), Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				this.DialogResult = DialogResult.Abort;
				this.Close();
			}
		}

		/// <summary>
		/// Blocks closing, including by the user, while DialogResult is None or Cancel; only OK or
		/// Abort let it close.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.None || this.DialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
			}
		}

		private void getBackupStatus()
		{
			if (!backupHandler.IsCompleted)
			{
				// Adjust a progress bar.
				progressBar.Value = backupHandler.GetProgress();

				timer.Start();
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Stopping first and letting getBackupStatus restart the timer keeps polls from
		/// overlapping.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			timer.Stop();
			getBackupStatus();
		}
	}
}
