using System.Windows.Forms;
using ValbeRix.ObjAttr.PropertyUserControls;

namespace ValbeRix;

partial class ObjAttrTimeValueUC
{
	/// <summary>
	/// Erforderliche Designervariable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	private TabControl tabControl;
	private TabPage tabPage2;
	private ToolTip toolTip;
	private TabPage tabPageCmdPrio;
	private PictureBox pictureBoxCmdPrio;
	private PropCheckBoxUC checkBoxUCOutOfService;
	private PropTextBoxUC textBoxUCProfileName;
	private PropTextBoxUC textBoxUCDescr;
	private PropTextBoxUC textBoxUCObjName;
	private PropStatusFlagsUC propStatusFlagsUC;
	private PropPriorityArrayUC priorityArrayUC;
	private PropPresentValuePriorityUC presentValuePriorityUC;
	private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
	private PropPresentValueUC presentValueUC;
	private PropButton2UC propButton2UCRelinquishDefault;
	private PropComboBoxUC comboBoxUCReliability;
	private PropTextBoxUC textBoxUCProfileLocation;

	/// <summary>
	/// Verwendete Ressourcen bereinigen.
	/// </summary>
	/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
    
	#region Vom Komponenten-Designer generierter Code

	/// <summary>
	/// Erforderliche Methode für die Designerunterstützung.
	/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		tabControl = new TabControl();
		tabPage2 = new TabPage();
		comboBoxUCReliability = new PropComboBoxUC();
		checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
		presentValuePriorityUC = new PropPresentValuePriorityUC();
		textBoxUCProfileName = new PropTextBoxUC();
		textBoxUCDescr = new PropTextBoxUC();
		textBoxUCObjName = new PropTextBoxUC();
		checkBoxUCOutOfService = new PropCheckBoxUC();
		tabPageCmdPrio = new TabPage();
		propButton2UCRelinquishDefault = new PropButton2UC();
		priorityArrayUC = new PropPriorityArrayUC();
		toolTip = new ToolTip(components);
		pictureBoxCmdPrio = new PictureBox();
		propStatusFlagsUC = new PropStatusFlagsUC();
		presentValueUC = new PropPresentValueUC();
		textBoxUCProfileLocation = new PropTextBoxUC();
		tabControl.SuspendLayout();
		tabPage2.SuspendLayout();
		tabPageCmdPrio.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBoxCmdPrio).BeginInit();
		SuspendLayout();
		// 
		// tabControl
		// 
		tabControl.Controls.Add(tabPage2);
		tabControl.Controls.Add(tabPageCmdPrio);
		tabControl.Location = new System.Drawing.Point(0, 96);
		tabControl.Name = "tabControl";
		tabControl.SelectedIndex = 0;
		tabControl.Size = new System.Drawing.Size(897, 400);
		tabControl.TabIndex = 7;
		// 
		// tabPage2
		// 
		tabPage2.Controls.Add(textBoxUCProfileLocation);
		tabPage2.Controls.Add(comboBoxUCReliability);
		tabPage2.Controls.Add(checkBoxUCReliabilityEvaluationInhibit);
		tabPage2.Controls.Add(presentValuePriorityUC);
		tabPage2.Controls.Add(textBoxUCProfileName);
		tabPage2.Controls.Add(textBoxUCDescr);
		tabPage2.Controls.Add(textBoxUCObjName);
		tabPage2.Controls.Add(checkBoxUCOutOfService);
		tabPage2.Location = new System.Drawing.Point(4, 22);
		tabPage2.Name = "tabPage2";
		tabPage2.Padding = new Padding(3);
		tabPage2.Size = new System.Drawing.Size(889, 374);
		tabPage2.TabIndex = 1;
		tabPage2.Text = "Datenbeschaffung";
		tabPage2.UseVisualStyleBackColor = true;
		// 
		// comboBoxUCReliability
		// 
		comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
		comboBoxUCReliability.Name = "comboBoxUCReliability";
		comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELIABILITY;
		comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
		comboBoxUCReliability.TabIndex = 68;
		// 
		// checkBoxUCReliabilityEvaluationInhibit
		// 
		checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
		checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
		checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELIABILITY_EVALUATION_INHIBIT;
		checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
		checkBoxUCReliabilityEvaluationInhibit.TabIndex = 67;
		// 
		// presentValuePriorityUC
		// 
		presentValuePriorityUC.Location = new System.Drawing.Point(6, 166);
		presentValuePriorityUC.Name = "presentValuePriorityUC";
		presentValuePriorityUC.SinglePriority = null;
		presentValuePriorityUC.SinglePriorityValue = null;
		presentValuePriorityUC.Size = new System.Drawing.Size(200, 106);
		presentValuePriorityUC.TabIndex = 66;
		// 
		// textBoxUCProfileName
		// 
		textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
		textBoxUCProfileName.Name = "textBoxUCProfileName";
		textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME;
		textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
		textBoxUCProfileName.TabIndex = 54;
		// 
		// textBoxUCDescr
		// 
		textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
		textBoxUCDescr.Name = "textBoxUCDescr";
		textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION;
		textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
		textBoxUCDescr.TabIndex = 53;
		// 
		// textBoxUCObjName
		// 
		textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
		textBoxUCObjName.Name = "textBoxUCObjName";
		textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME;
		textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
		textBoxUCObjName.TabIndex = 52;
		// 
		// checkBoxUCOutOfService
		// 
		checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
		checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
		checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OUT_OF_SERVICE;
		checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
		checkBoxUCOutOfService.TabIndex = 11;
		// 
		// tabPageCmdPrio
		// 
		tabPageCmdPrio.Controls.Add(propButton2UCRelinquishDefault);
		tabPageCmdPrio.Controls.Add(priorityArrayUC);
		tabPageCmdPrio.Location = new System.Drawing.Point(4, 22);
		tabPageCmdPrio.Name = "tabPageCmdPrio";
		tabPageCmdPrio.Size = new System.Drawing.Size(889, 374);
		tabPageCmdPrio.TabIndex = 2;
		tabPageCmdPrio.Text = "Priority Array";
		tabPageCmdPrio.UseVisualStyleBackColor = true;
		// 
		// propButton2UCRelinquishDefault
		// 
		propButton2UCRelinquishDefault.Location = new System.Drawing.Point(595, 4);
		propButton2UCRelinquishDefault.Name = "propButton2UCRelinquishDefault";
		propButton2UCRelinquishDefault.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELINQUISH_DEFAULT;
		propButton2UCRelinquishDefault.Size = new System.Drawing.Size(291, 50);
		propButton2UCRelinquishDefault.TabIndex = 66;
		// 
		// priorityArrayUC
		// 
		priorityArrayUC.Location = new System.Drawing.Point(4, 4);
		priorityArrayUC.Name = "priorityArrayUC";
		priorityArrayUC.Size = new System.Drawing.Size(585, 355);
		priorityArrayUC.TabIndex = 63;
		// 
		// pictureBoxCmdPrio
		// 
		pictureBoxCmdPrio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		pictureBoxCmdPrio.Location = new System.Drawing.Point(403, 39);
		pictureBoxCmdPrio.Name = "pictureBoxCmdPrio";
		pictureBoxCmdPrio.Size = new System.Drawing.Size(16, 16);
		pictureBoxCmdPrio.TabIndex = 9;
		pictureBoxCmdPrio.TabStop = false;
		// 
		// propStatusFlagsUC
		//
		propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
		propStatusFlagsUC.Name = "propStatusFlagsUC";
		propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.PROP_STATUS_FLAGS;
		propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
		propStatusFlagsUC.TabIndex = 10;
		//
		// presentValueUC
		//
		presentValueUC.Location = new System.Drawing.Point(0, 0);
		presentValueUC.Name = "presentValueUC";
		presentValueUC.Size = new System.Drawing.Size(440, 90);
		presentValueUC.TabIndex = 11;
		
		// 
		// textBoxUCProfileLocation
		// 
		textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
		textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
		textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
		textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
		textBoxUCProfileLocation.TabIndex = 69;
		//
		// ObjAttrTimeValueUC
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(presentValueUC);
		Controls.Add(propStatusFlagsUC);
		Controls.Add(pictureBoxCmdPrio);
		Controls.Add(tabControl);
		Name = "ObjAttrTimeValueUC";
		Size = new System.Drawing.Size(900, 500);
		tabControl.ResumeLayout(false);
		tabPage2.ResumeLayout(false);
		tabPageCmdPrio.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBoxCmdPrio).EndInit();
		ResumeLayout(false);
	}

	#endregion
}
