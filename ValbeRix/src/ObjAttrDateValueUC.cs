/*
 * Windows Forms user control derived from ObjAttrUserControl that shows BACnet property editors,
 * each bound through PropertyId. Present value and status flags sit at the top, and below them a
 * tab control holds one page of object properties (reliability, out-of-service, names,
 * description, profile) and one page with the priority array and relinquish default. The flag
 * constructor stores its flag after this() has built the layout, and initControls uses the flag to
 * open the priority array page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValbeRix.ObjAttr;

namespace ValbeRix
{
    /// <summary>
    /// Summary description for ObjAttrDateValueUC.
    /// </summary>
    public class ObjAttrDateValueUC : ObjAttrUserControl
    {
        #region member vars


        /// <summary>
        /// False unless the flag constructor sets it, which leaves the first tab page selected.
        /// </summary>
        private bool selectCmdPrioTab;

        #endregion

        #region components

        private System.ComponentModel.IContainer components;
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
        private ValbeRix.ObjAttr.PropertyUserControls.PropButton2UC propButton2UCRelinquishDefault;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUC textBoxUCProfileLocation;

        #endregion

        #region public methods

        /// <summary>
        /// Instantiate an ObjAttrDateValueUC instance.
        /// </summary>
        public ObjAttrDateValueUC() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Instantiate an ObjAttrDateValueUC instance.
        /// </summary>
        public ObjAttrDateValueUC(bool selectCmdPrioTab)
            : this()
        {
            // The layout is complete at this point because this() ran first; the flag only matters
            // once initControls runs.
            this.selectCmdPrioTab = selectCmdPrioTab;
        }

        #endregion


        #region protected methods

        protected override void initControls()
        {
            this.ActiveControl = tabControl;

            // Replaces the designer's SelectedIndex of 0 so that the control opens on the priority
            // array page.
            if (this.selectCmdPrioTab)
                tabControl.SelectedTab = this.tabPageCmdPrio;
        }

        /// <summary>
        /// Intentionally empty, so this control adds nothing when its controls are refreshed.
        /// </summary>
        protected override void updateControls()
        {
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The tool tip was created with the components container, so disposing the container
            // releases it; this happens only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.comboBoxUCReliability = new PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            this.presentValuePriorityUC = new PropPresentValuePriorityUC();
            this.textBoxUCProfileName = new PropTextBoxUC();
            this.textBoxUCDescr = new PropTextBoxUC();
            this.textBoxUCObjName = new PropTextBoxUC();
            this.checkBoxUCOutOfService = new PropCheckBoxUC();
            this.tabPageCmdPrio = new System.Windows.Forms.TabPage();
            this.propButton2UCRelinquishDefault = new ValbeRix.ObjAttr.PropertyUserControls.PropButton2UC();
            this.priorityArrayUC = new PropPriorityArrayUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxCmdPrio = new System.Windows.Forms.PictureBox();
            this.propStatusFlagsUC = new PropStatusFlagsUC();
            this.presentValueUC = new PropPresentValueUC();
            this.textBoxUCProfileLocation = new PropTextBoxUC();
            this.tabControl.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPageCmdPrio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCmdPrio)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPageCmdPrio);
            this.tabControl.Location = new System.Drawing.Point(0, 0x60);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(0x381, 400);
            this.tabControl.TabIndex = 7;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.presentValuePriorityUC);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Location = new System.Drawing.Point(4, 0x16);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(0x379, 0x176);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.Reliability;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 68;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.ReliabilityEvaluationInhibit;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 0x2e);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 67;
            // 
            // presentValuePriorityUC
            // 
            this.presentValuePriorityUC.Location = new System.Drawing.Point(6, 0xa6);
            this.presentValuePriorityUC.Name = "presentValuePriorityUC";
            this.presentValuePriorityUC.SinglePriority = null;
            this.presentValuePriorityUC.SinglePriorityValue = null;
            this.presentValuePriorityUC.Size = new System.Drawing.Size(200, 106);
            this.presentValuePriorityUC.TabIndex = 66;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(0x1c4, 0x76);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.ProfileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(0x1af, 0x32);
            this.textBoxUCProfileName.TabIndex = 0x36;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(0x1c4, 0x3e);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.Description;
            this.textBoxUCDescr.Size = new System.Drawing.Size(0x1af, 0x32);
            this.textBoxUCDescr.TabIndex = 0x35;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(0x1c4, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.ObjectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(0x1af, 0x32);
            this.textBoxUCObjName.TabIndex = 0x34;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.OutOfService;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 0x2e);
            this.checkBoxUCOutOfService.TabIndex = 11;
            // 
            // tabPageCmdPrio
            // 
            this.tabPageCmdPrio.Controls.Add(this.propButton2UCRelinquishDefault);
            this.tabPageCmdPrio.Controls.Add(this.priorityArrayUC);
            this.tabPageCmdPrio.Location = new System.Drawing.Point(4, 0x16);
            this.tabPageCmdPrio.Name = "tabPageCmdPrio";
            this.tabPageCmdPrio.Size = new System.Drawing.Size(0x379, 0x176);
            this.tabPageCmdPrio.TabIndex = 2;
            this.tabPageCmdPrio.Text = "Priority Array";
            this.tabPageCmdPrio.UseVisualStyleBackColor = true;
            // 
            // propButton2UCRelinquishDefault
            // 
            this.propButton2UCRelinquishDefault.Location = new System.Drawing.Point(0x253, 4);
            this.propButton2UCRelinquishDefault.Name = "propButton2UCRelinquishDefault";
            this.propButton2UCRelinquishDefault.PropertyId = BACnet.Types.BACnetPropertyID.RelinquishDefault;
            this.propButton2UCRelinquishDefault.Size = new System.Drawing.Size(0x123, 0x32);
            this.propButton2UCRelinquishDefault.TabIndex = 0x42;
            // 
            // priorityArrayUC
            // 
            this.priorityArrayUC.Location = new System.Drawing.Point(4, 4);
            this.priorityArrayUC.Name = "priorityArrayUC";
            this.priorityArrayUC.Size = new System.Drawing.Size(0x249, 0x163);
            this.priorityArrayUC.TabIndex = 0x3f;
            // 
            // pictureBoxCmdPrio
            // 
            this.pictureBoxCmdPrio.ImeMode = ImeMode.NoControl;
            this.pictureBoxCmdPrio.Location = new System.Drawing.Point(0x193, 0x27);
            this.pictureBoxCmdPrio.Name = "pictureBoxCmdPrio";
            this.pictureBoxCmdPrio.Size = new System.Drawing.Size(0x10, 0x10);
            this.pictureBoxCmdPrio.TabIndex = 9;
            this.pictureBoxCmdPrio.TabStop = false;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(0x1c5, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.StatusFlags;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 10;
            // 
            // presentValueUC
            // 
            this.presentValueUC.Location = new System.Drawing.Point(0, 0);
            this.presentValueUC.Name = "presentValueUC";
            this.presentValueUC.Size = new System.Drawing.Size(440, 90);
            this.presentValueUC.TabIndex = 11;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(0x1c4, 0xae);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.ProfileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(0x1af, 0x32);
            this.textBoxUCProfileLocation.TabIndex = 0x45;
            // 
            // ObjAttrDateValueUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.pictureBoxCmdPrio);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrDateValueUC";
            this.Size = new System.Drawing.Size(900, 500);
            this.tabControl.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPageCmdPrio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCmdPrio)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

    }
}
