/*
 * Dialog that shows a fixed, read-only target path and takes a free-text comment for saving
 * historical BACnet data. The time stamp, scan filter and device list are only passed through from
 * the constructor. When the form closes with OK, HistSaveForm_FormClosing validates and then
 * builds a HistData from those values plus the comment and writes it to the path; any other close
 * writes nothing.
 */
using ValbeRix.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRix {
	/// <summary>
	/// Requestform, um historische BACnet-Daten zu speichern
	/// </summary>
	public class HistSaveForm : Form {
		#region Private Fields

		private string filePath;
		private DateTime timeStamp;
		private BACnet.UI.ScanFilter scanFilter;
		private List<BACnetDevice> bacnetDeviceList;

		#endregion
		#region Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelFilePath;
		private System.Windows.Forms.TextBox textBoxFilePath;
		private System.Windows.Forms.Label labelComment;
		private System.Windows.Forms.TextBox textBoxComment;
		private System.Windows.Forms.ErrorProvider errorProvider;

		#endregion


		public HistSaveForm(string filePath, DateTime timeStamp, BACnet.UI.ScanFilter scanFilter, List<BACnetDevice> bacnetDeviceList) {
			InitializeComponent();

			this.filePath = filePath;
			this.timeStamp = timeStamp;
			this.scanFilter = scanFilter;
			this.bacnetDeviceList = bacnetDeviceList;

			// Focus starts on the comment box, the only editable field.
			this.ActiveControl = this.textBoxComment;

			initControls();
		}

		private void initControls() {
			this.textBoxFilePath.Text = this.filePath;
		}

		private void HistSaveForm_Load(object sender, EventArgs e) {
		}

		private void HistSaveForm_FormClosing(object sender, FormClosingEventArgs e) {
			// buttonSave sets DialogResult to OK; Cancel or closing the window any other way skips
			// saving.
			if( this.DialogResult != System.Windows.Forms.DialogResult.OK ) {
				return;
			}

			if( validateAttributes() ) {
				storeAttributes();
			}
			else {
				// Cancelling the close keeps the dialog open so the input can be corrected.
				e.Cancel = true;
				return;
			}
		}

		private bool validateAttributes() {
			int err = 0;

			this.errorProvider.Clear();

			// err is never raised here, so after clearing old error marks the method returns true.
			return (err == 0);
		}

		private void storeAttributes() {
			HistData histData = new HistData(this.timeStamp, this.textBoxComment.Text, this.scanFilter, this.bacnetDeviceList);

			try {
				// An exception from Write is not handled here and passes on out of
				// HistSaveForm_FormClosing.
				HistData.Write(this.filePath, histData);
			}
			catch( Exception ex ) {
				throw ex;
			}
		}

		#region Standardmethoden

		/// <summary>
		/// Ressourcen nach Beendigung des Dialogs freigeben.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing && (this.components != null) ) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		///  Erforderliche Methode für die Designerunterstützung.
		///  Der Inhalt der Methode darf mit dem Code-Editor nicht geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistSaveForm));
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelFilePath = new System.Windows.Forms.Label();
			this.textBoxFilePath = new System.Windows.Forms.TextBox();
			this.labelComment = new System.Windows.Forms.Label();
			this.textBoxComment = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonSave
			// 
			this.buttonSave.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// labelFilePath
			// 
			resources.ApplyResources(this.labelFilePath, "labelFilePath");
			this.labelFilePath.Name = "labelFilePath";
			// 
			// textBoxFilePath
			// 
			resources.ApplyResources(this.textBoxFilePath, "textBoxFilePath");
			this.textBoxFilePath.Name = "textBoxFilePath";
			this.textBoxFilePath.ReadOnly = true;
			// 
			// labelComment
			// 
			resources.ApplyResources(this.labelComment, "labelComment");
			this.labelComment.Name = "labelComment";
			// 
			// textBoxComment
			// 
			resources.ApplyResources(this.textBoxComment, "textBoxComment");
			this.textBoxComment.Name = "textBoxComment";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// HistSaveForm_
			// 
			this.AcceptButton = this.buttonSave;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.textBoxComment);
			this.Controls.Add(this.labelComment);
			this.Controls.Add(this.textBoxFilePath);
			this.Controls.Add(this.labelFilePath);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HistSaveForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HistSaveForm_FormClosing);
			this.Load += new System.EventHandler(this.HistSaveForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
