/*
 * Builds an attribute editor for a BACnet octet string value object: present value and status
 * flags sit above a tab control, whose data tab holds reliability, out-of-service,
 * reliability-evaluation-inhibit, present-value-priority, object name, description, profile name
 * and profile location editors, and whose priority array tab holds the priority array and
 * relinquish default. InitializeComponent ties most editors to a property through PropertyId. The
 * constructor flag decides which tab initControls selects. updateControls is empty, so this class
 * adds no update logic of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BACnet;
using BACnet.ServiceModel;
using BACnet.Types;
using System.Data.SqlClient;
using Lannonex.Data;
using BACnet.UI;
using ValbeRix.ObjAttr.PropertyUserControls;

namespace ValbeRix
{
    /// <summary>
    /// Attribute editor user control for the BACnetOctetStringValue object class.
    /// </summary>
    public class ObjAttrOctetStringValueUC : ObjAttrUserControl
    {
        /// <summary>
        /// False leaves the first tab showing, since the designer sets SelectedIndex to 0. Only
        /// initControls reads this flag.
        /// </summary>
        private bool selectCmdPrioTab = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public ObjAttrOctetStringValueUC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with option to activate priority array TAB
        /// </summary>
        /// <param name="selectCmdPrioTab">Indication of activation of priority array TAB</param>
        public ObjAttrOctetStringValueUC(bool selectCmdPrioTab)
            : this()
        {
            // The this() chain runs InitializeComponent first, so the tab pages already exist. The
            // flag is only stored here and acted on later in initControls.
            this.selectCmdPrioTab = selectCmdPrioTab;
        }

        /// <summary>
        /// Procedure to initialize the combo boxes with the appropriate value sets.
        /// </summary>
        protected override void initControls()
        {
            // Make the tab control the active control or the obj id box will
            // highlight when switching to another tab.
            this.ActiveControl = tabControl;

            // The flag is checked only here, so it must be set before initControls runs. The
            // parameterised constructor does that.
            if (this.selectCmdPrioTab)
            {
                // SelectedTab names the page object itself rather than an index, so this still
                // picks the right page if the pages are reordered.
                this.tabControl.SelectedTab = tabPageCmdPrio;
            }
        }

        /// <summary>
        /// Update the control from the details struct. Usually overridden, not necessary for this type object.
        /// </summary>
        protected override void updateControls()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, as on a finalizer path, managed members are left alone and
            // only base cleanup runs.
            if (disposing && (components != null))
            {
                // The ToolTip is created with this container, so disposing the container also
                // disposes the tooltip.
                components.Dispose();
            }
            // This runs whether or not disposing is true, so base cleanup is never skipped.
            base.Dispose(disposing);
        }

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
            this.comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            this.presentValuePriorityUC = new ValbeRix.PropPresentValuePriorityUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCOutOfService = new ValbeRix.PropCheckBoxUC();
            this.tabPageCmdPrio = new System.Windows.Forms.TabPage();
            this.propButton2UCRelinquishDefault = new ValbeRix.ObjAttr.PropertyUserControls.PropButton2UC();
            this.priorityArrayUC = new ValbeRix.PropPriorityArrayUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxCmdPrio = new System.Windows.Forms.PictureBox();
            this.propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            this.presentValueUC = new ValbeRix.PropPresentValueUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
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
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 400);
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
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 374);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.RELIABILITY;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 68;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.RELIABILITY_EVALUATION_INHIBIT;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 67;
            // 
            // presentValuePriorityUC
            // 
            this.presentValuePriorityUC.Location = new System.Drawing.Point(6, 166);
            this.presentValuePriorityUC.Name = "presentValuePriorityUC";
            this.presentValuePriorityUC.SinglePriority = null;
            this.presentValuePriorityUC.SinglePriorityValue = null;
            this.presentValuePriorityUC.Size = new System.Drawing.Size(200, 106);
            this.presentValuePriorityUC.TabIndex = 66;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROFILE_NAME;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 54;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.DESCRIPTION;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 53;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.OBJECT_NAME;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 52;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.OUT_OF_SERVICE;
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 11;
            // 
            // tabPageCmdPrio
            // 
            this.tabPageCmdPrio.Controls.Add(this.propButton2UCRelinquishDefault);
            this.tabPageCmdPrio.Controls.Add(this.priorityArrayUC);
            this.tabPageCmdPrio.Location = new System.Drawing.Point(4, 22);
            this.tabPageCmdPrio.Name = "tabPageCmdPrio";
            this.tabPageCmdPrio.Size = new System.Drawing.Size(889, 374);
            this.tabPageCmdPrio.TabIndex = 2;
            this.tabPageCmdPrio.Text = "Priority Array";
            this.tabPageCmdPrio.UseVisualStyleBackColor = true;
            // 
            // propButton2UCRelinquishDefault
            // 
            this.propButton2UCRelinquishDefault.Location = new System.Drawing.Point(595, 4);
            this.propButton2UCRelinquishDefault.Name = "propButton2UCRelinquishDefault";
            this.propButton2UCRelinquishDefault.PropertyId = BACnet.Types.BACnetPropertyID.RELINQUISH_DEFAULT;
            this.propButton2UCRelinquishDefault.Size = new System.Drawing.Size(291, 50);
            this.propButton2UCRelinquishDefault.TabIndex = 65;
            // 
            // priorityArrayUC
            // 
            this.priorityArrayUC.Location = new System.Drawing.Point(4, 4);
            this.priorityArrayUC.Name = "priorityArrayUC";
            this.priorityArrayUC.Size = new System.Drawing.Size(585, 355);
            this.priorityArrayUC.TabIndex = 63;
            // 
            // pictureBoxCmdPrio
            // 
            this.pictureBoxCmdPrio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxCmdPrio.Location = new System.Drawing.Point(403, 39);
            this.pictureBoxCmdPrio.Name = "pictureBoxCmdPrio";
            this.pictureBoxCmdPrio.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxCmdPrio.TabIndex = 9;
            this.pictureBoxCmdPrio.TabStop = false;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.STATUS_FLAGS;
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
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROFILE_LOCATION;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 69;
            // 
            // ObjAttrOctetStringValueUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.presentValueUC);
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.pictureBoxCmdPrio);
            this.Controls.Add(this.tabControl);
            this.Name = "ObjAttrOctetStringValueUC";
            this.Size = new System.Drawing.Size(900, 500);
            this.tabControl.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPageCmdPrio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCmdPrio)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Holds the non-control components, here the ToolTip, so Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPage2;
        private ToolTip toolTip;
        /// <summary>
        /// Read by initControls to switch to this page when the constructor flag is set.
        /// </summary>
        private TabPage tabPageCmdPrio;
        /// <summary>
        /// Sits on the control itself, outside the tab control, at 16x16 between the present value
        /// and status flags editors.
        /// </summary>
        private PictureBox pictureBoxCmdPrio;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropStatusFlagsUC propStatusFlagsUC;
        /// <summary>
        /// No PropertyId is set here, unlike most sibling editors.
        /// </summary>
        private PropPriorityArrayUC priorityArrayUC;
        /// <summary>
        /// SinglePriority and SinglePriorityValue start as null.
        /// </summary>
        private PropPresentValuePriorityUC presentValuePriorityUC;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropPresentValueUC presentValueUC;
        private ValbeRix.ObjAttr.PropertyUserControls.PropButton2UC propButton2UCRelinquishDefault;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUC textBoxUCProfileLocation;
    }
}
