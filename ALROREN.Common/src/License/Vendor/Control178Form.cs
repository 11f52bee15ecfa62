/*
 * Shows the licence that an IVendorLicenseManager returns and lets the user install container and
 * update files through that manager. On Load, and again after every install attempt (whether it
 * succeeded or threw), updateLicense clears all fields and reads the licence anew, so no values
 * from an earlier read remain. The serial id of the last successful read is kept in serialId and
 * passed to GetRacFileForm.
 */
namespace ALROREN.Common.License.Vendor
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Licence information (Extras > Licence info): shows the licence that the licence manager reads,
	/// or the error it reports, and installs CodeMeter container and update files. Its texts and
	/// layout come from the resources named by Control178.Control178Form.
	/// </summary>
	public class Control178Form : Form
	{
		private IVendorLicenseManager licenseManager;
		/// <summary>
		/// Null until a licence has been read successfully.
		/// </summary>
		private int? serialId;

		public Control178Form(IVendorLicenseManager licenseManager)
		{
			this.licenseManager = licenseManager;

			this.InitializeComponent();
		}

		private void Control178Form_Load(object sender, EventArgs e) => this.updateLicense();

		/// <summary>
		/// Reads the licence again; on failure the fields stay empty and textBoxError shows the
		/// licence manager's message and code.
		/// </summary>
		private void updateLicense()
		{
			this.textBoxPrjName.Text = "";
			this.textBoxPrjTag.Text = "";
			this.textBoxMaxObjects.Text = "";
			this.textBoxMaxVersion.Text = "";
			this.textBoxDongleID.Text = "";
			this.textBoxCmContainer.Text = "";
			this.textBoxError.Text = "";
			this.listBox1.Items.Clear();
			// Reset before reading, so a failed read never leaves the previous serial for the
			// request dialog.
			this.serialId = null;

			if (!this.licenseManager.GetLicense(out byte[] rawData, out int errorCode, out string errorMsg))
			{
				this.textBoxError.Text = string.Format("{0} ({1})", errorMsg, errorCode);
				return;
			}

			var license = new LicenseConverter(rawData);
			this.serialId = license.SerialId;
			this.textBoxPrjName.Text = license.PrjName;
			this.textBoxPrjTag.Text = license.PrjTag;
			this.textBoxMaxObjects.Text = license.MaxObjects.ToString();
			// Joins only the first three parts of MaxVersion, so {2, 5, 1, 7} gives "2.5.1". An
			// array with fewer than three parts throws ArgumentOutOfRangeException.
			this.textBoxMaxVersion.Text = string.Join(".", Array.ConvertAll(license.MaxVersion, v => v.ToString()), 0, 3);
			this.textBoxDongleID.Text = license.SerialId.ToString();
			this.textBoxCmContainer.Text = license.CmContainer;
			foreach (int id in license.GetActiveExtensions())
			{
				// Each active id is cast to ActivationId to look up its display text.
				this.listBox1.Items.Add(LicenseConverter.GetExtensionText((VendorLicense.ActivationId)id));
			}
		}

		private string selectFile(string filter)
		{
			using (var dialog = new OpenFileDialog { Filter = filter })
			{
				// Null on cancel, which the click handlers treat as doing nothing.
				return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
			}
		}

		private void buttonInstalLif_Click(object sender, EventArgs e)
		{
			var path = this.selectFile("CodeMeter licence file (*.WibuCmLif)|*.WibuCmLif");
			if (path == null)
			{
				return;
			}
			try
			{
				var result = this.licenseManager.InstallContainer(path, out ushort boxMask, out uint serialNumber);
				// The box mask and serial number come from the out parameters in both cases; only
				// the wording differs for a container that was already installed.
				_ = MessageBox.Show(this,
					result == VendorLicense.Result.ContainerAllreadyInstalled
						? $"The container {boxMask}-{serialNumber} is already installed."
						: $"The container {boxMask}-{serialNumber} was installed.",
					Text);
			}
			catch (Exception ex)
			{
				// Any install exception is shown here instead of propagating, and the licence is
				// still reloaded below.
				_ = MessageBox.Show(this, ex.Message, Text);
			}
			this.updateLicense();
		}

		private void buttonInstallRauFile_Click(object sender, EventArgs e)
		{
			var path = this.selectFile("CodeMeter update file (*.WibuCmRaU)|*.WibuCmRaU");
			if (path == null)
			{
				return;
			}
			try
			{
				this.licenseManager.InstallRemoteUpdate(path);
				_ = MessageBox.Show(this, "The update file was installed.", Text);
			}
			catch (Exception ex)
			{
				_ = MessageBox.Show(this, ex.Message, Text);
			}
			this.updateLicense();
		}

		private void buttonGetRacFile_Click(object sender, EventArgs e)
		{
			// Modal and disposed on close; serialId may be null here.
			using (var form = new GetRacFileForm(this.licenseManager, this.serialId))
			{
				form.ShowDialog(this);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts, positions and sizes come from the resources through ApplyResources. buttonClose
		/// only carries DialogResult.OK and is the AcceptButton, so Enter or a click ends the modal
		/// dialog.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control178.Control178Form));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxPrjName = new System.Windows.Forms.TextBox();
			this.textBoxPrjTag = new System.Windows.Forms.TextBox();
			this.textBoxMaxObjects = new System.Windows.Forms.TextBox();
			this.textBoxMaxVersion = new System.Windows.Forms.TextBox();
			this.textBoxDongleID = new System.Windows.Forms.TextBox();
			this.textBoxCmContainer = new System.Windows.Forms.TextBox();
			this.textBoxError = new System.Windows.Forms.TextBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.buttonInstalLif = new System.Windows.Forms.Button();
			this.buttonInstallRauFile = new System.Windows.Forms.Button();
			this.buttonGetRacFile = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.textBoxPrjName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.textBoxPrjTag);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.textBoxMaxObjects);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.textBoxMaxVersion);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.textBoxDongleID);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.listBox1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.textBoxCmContainer);
			this.groupBox2.Controls.Add(this.buttonInstalLif);
			this.groupBox2.Controls.Add(this.buttonInstallRauFile);
			this.groupBox2.Controls.Add(this.buttonGetRacFile);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// labels
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// text boxes (read only: they show the licence)
			// 
			resources.ApplyResources(this.textBoxPrjName, "textBoxPrjName");
			this.textBoxPrjName.Name = "textBoxPrjName";
			this.textBoxPrjName.ReadOnly = true;
			resources.ApplyResources(this.textBoxPrjTag, "textBoxPrjTag");
			this.textBoxPrjTag.Name = "textBoxPrjTag";
			this.textBoxPrjTag.ReadOnly = true;
			resources.ApplyResources(this.textBoxMaxObjects, "textBoxMaxObjects");
			this.textBoxMaxObjects.Name = "textBoxMaxObjects";
			this.textBoxMaxObjects.ReadOnly = true;
			resources.ApplyResources(this.textBoxMaxVersion, "textBoxMaxVersion");
			this.textBoxMaxVersion.Name = "textBoxMaxVersion";
			this.textBoxMaxVersion.ReadOnly = true;
			resources.ApplyResources(this.textBoxDongleID, "textBoxDongleID");
			this.textBoxDongleID.Name = "textBoxDongleID";
			this.textBoxDongleID.ReadOnly = true;
			resources.ApplyResources(this.textBoxCmContainer, "textBoxCmContainer");
			this.textBoxCmContainer.Name = "textBoxCmContainer";
			this.textBoxCmContainer.ReadOnly = true;
			resources.ApplyResources(this.textBoxError, "textBoxError");
			this.textBoxError.Name = "textBoxError";
			this.textBoxError.ReadOnly = true;
			// 
			// listBox1
			// 
			resources.ApplyResources(this.listBox1, "listBox1");
			this.listBox1.Name = "listBox1";
			// 
			// buttons
			// 
			resources.ApplyResources(this.buttonInstalLif, "buttonInstalLif");
			this.buttonInstalLif.Name = "buttonInstalLif";
			this.buttonInstalLif.UseVisualStyleBackColor = true;
			this.buttonInstalLif.Click += new System.EventHandler(this.buttonInstalLif_Click);
			resources.ApplyResources(this.buttonInstallRauFile, "buttonInstallRauFile");
			this.buttonInstallRauFile.Name = "buttonInstallRauFile";
			this.buttonInstallRauFile.UseVisualStyleBackColor = true;
			this.buttonInstallRauFile.Click += new System.EventHandler(this.buttonInstallRauFile_Click);
			resources.ApplyResources(this.buttonGetRacFile, "buttonGetRacFile");
			this.buttonGetRacFile.Name = "buttonGetRacFile";
			this.buttonGetRacFile.UseVisualStyleBackColor = true;
			this.buttonGetRacFile.Click += new System.EventHandler(this.buttonGetRacFile_Click);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// Control178Form
			// 
			this.AcceptButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.textBoxError);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Control178Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Control178Form_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBoxPrjName;
		private System.Windows.Forms.TextBox textBoxPrjTag;
		private System.Windows.Forms.TextBox textBoxMaxObjects;
		private System.Windows.Forms.TextBox textBoxMaxVersion;
		private System.Windows.Forms.TextBox textBoxDongleID;
		private System.Windows.Forms.TextBox textBoxCmContainer;
		private System.Windows.Forms.TextBox textBoxError;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button buttonInstalLif;
		private System.Windows.Forms.Button buttonInstallRauFile;
		private System.Windows.Forms.Button buttonGetRacFile;
		private System.Windows.Forms.Button buttonClose;
	}
}
