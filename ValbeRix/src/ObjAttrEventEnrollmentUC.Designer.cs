namespace ValbeRix
{
    partial class ObjAttrEventEnrollmentUC
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TabPage tabPage1;
            this.groupBoxObjPropRef = new System.Windows.Forms.GroupBox();
            this.buttonSelectObjPropRef = new System.Windows.Forms.Button();
            this.textBoxObjPropRef = new System.Windows.Forms.TextBox();
            this.buttonWriteObjPropRef = new System.Windows.Forms.Button();
            this.propButtonUCEventMessageTextsConfig = new ValbeRix.PropButtonUC();
            this.propButtonUCEventMessageTexts = new ValbeRix.PropButtonUC();
            this.referenceUCEventAlgorithmInhibitRef = new ValbeRix.PropReferenceUC();
            this.numericUpDownUCTimeDelayNormal = new ValbeRix.PropNumericUpDownUC();
            this.checkBoxUCEventAlgorithmInhibit = new ValbeRix.PropCheckBoxUC();
            this.checkBoxUCEventDetectionEnable = new ValbeRix.PropCheckBoxUC();
            this.buttonUCEventTimeStamps = new ValbeRix.PropButtonUC();
            this.comboBoxUCNotifyType = new ValbeRix.PropComboBoxUC();
            this.textBoxUCEventState = new ValbeRix.PropTextBoxUC();
            this.bitStringUCAckedTransitions = new ValbeRix.PropBitStringUC();
            this.bitStringUCEventEnable = new ValbeRix.PropBitStringUC();
            System.Windows.Forms.TabPage tabPage2;
            this.comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.groupBoxDevObjPropRefValueUnit = new System.Windows.Forms.GroupBox();
            this.textBoxDevObjPropRefValue = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageEP = new System.Windows.Forms.TabPage();
            this.groupBoxEventParameters = new System.Windows.Forms.GroupBox();
            this.buttonWriteEventParameters = new System.Windows.Forms.Button();
            this.panelEventParameters = new System.Windows.Forms.Panel();
            this.comboBoxEventParameters = new System.Windows.Forms.ComboBox();
            this.textBoxUCEventType = new ValbeRix.PropTextBoxUC();
            this.tabPageFP = new System.Windows.Forms.TabPage();
            this.groupBoxFaultParameters = new System.Windows.Forms.GroupBox();
            this.buttonWriteFaultParameters = new System.Windows.Forms.Button();
            this.panelFaultParameters = new System.Windows.Forms.Panel();
            this.comboBoxFaultParameters = new System.Windows.Forms.ComboBox();
            this.textBoxUCFaultType = new ValbeRix.PropTextBoxUC();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new ValbeRix.PropNotificationClassUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabPage2 = new System.Windows.Forms.TabPage();
            tabPage1.SuspendLayout();
            this.groupBoxObjPropRef.SuspendLayout();
            tabPage2.SuspendLayout();
            this.groupBoxDevObjPropRefValueUnit.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageEP.SuspendLayout();
            this.groupBoxEventParameters.SuspendLayout();
            this.tabPageFP.SuspendLayout();
            this.groupBoxFaultParameters.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(this.propButtonUCEventMessageTextsConfig);
            tabPage1.Controls.Add(this.propButtonUCEventMessageTexts);
            tabPage1.Controls.Add(this.referenceUCEventAlgorithmInhibitRef);
            tabPage1.Controls.Add(this.numericUpDownUCTimeDelayNormal);
            tabPage1.Controls.Add(this.checkBoxUCEventAlgorithmInhibit);
            tabPage1.Controls.Add(this.checkBoxUCEventDetectionEnable);
            tabPage1.Controls.Add(this.buttonUCEventTimeStamps);
            tabPage1.Controls.Add(this.comboBoxUCNotifyType);
            tabPage1.Controls.Add(this.textBoxUCEventState);
            tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            tabPage1.Controls.Add(this.bitStringUCEventEnable);
            tabPage1.Controls.Add(this.groupBoxObjPropRef);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(889, 381);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Ereignisbehandlung allgemein";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBoxObjPropRef
            // 
            this.groupBoxObjPropRef.Controls.Add(this.buttonSelectObjPropRef);
            this.groupBoxObjPropRef.Controls.Add(this.textBoxObjPropRef);
            this.groupBoxObjPropRef.Controls.Add(this.buttonWriteObjPropRef);
            this.groupBoxObjPropRef.Enabled = false;
            this.groupBoxObjPropRef.Location = new System.Drawing.Point(6, 226);
            this.groupBoxObjPropRef.Name = "groupBoxObjPropRef";
            this.groupBoxObjPropRef.Size = new System.Drawing.Size(427, 50);
            this.groupBoxObjPropRef.TabIndex = 29;
            this.groupBoxObjPropRef.TabStop = false;
            this.groupBoxObjPropRef.Text = "Object-Property-Reference";
            // 
            // buttonSelectObjPropRef
            // 
            this.buttonSelectObjPropRef.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelectObjPropRef.Location = new System.Drawing.Point(359, 13);
            this.buttonSelectObjPropRef.Name = "buttonSelectObjPropRef";
            this.buttonSelectObjPropRef.Size = new System.Drawing.Size(28, 28);
            this.buttonSelectObjPropRef.TabIndex = 2;
            this.buttonSelectObjPropRef.Text = "...";
            this.buttonSelectObjPropRef.UseVisualStyleBackColor = true;
            this.buttonSelectObjPropRef.Click += new System.EventHandler(this.buttonSelectObjPropRef_Click);
            // 
            // textBoxObjPropRef
            // 
            this.textBoxObjPropRef.Location = new System.Drawing.Point(7, 21);
            this.textBoxObjPropRef.Name = "textBoxObjPropRef";
            this.textBoxObjPropRef.ReadOnly = true;
            this.textBoxObjPropRef.Size = new System.Drawing.Size(346, 20);
            this.textBoxObjPropRef.TabIndex = 0;
            // 
            // buttonWriteObjPropRef
            // 
            this.buttonWriteObjPropRef.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWriteObjPropRef.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWriteObjPropRef.Location = new System.Drawing.Point(393, 13);
            this.buttonWriteObjPropRef.Name = "buttonWriteObjPropRef";
            this.buttonWriteObjPropRef.Size = new System.Drawing.Size(28, 28);
            this.buttonWriteObjPropRef.TabIndex = 1;
            this.buttonWriteObjPropRef.UseVisualStyleBackColor = true;
            this.buttonWriteObjPropRef.Click += new System.EventHandler(this.buttonWriteObjPropRef_Click);
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.EventMessageTextsConfig;
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 54;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.EventMessageTexts;
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 53;
            // 
            // referenceUCEventAlgorithmInhibitRef
            // 
            this.referenceUCEventAlgorithmInhibitRef.Location = new System.Drawing.Point(6, 170);
            this.referenceUCEventAlgorithmInhibitRef.Name = "referenceUCEventAlgorithmInhibitRef";
            this.referenceUCEventAlgorithmInhibitRef.PropertyId = BACnet.Types.BACnetPropertyID.EventAlgorithmInhibitRef;
            this.referenceUCEventAlgorithmInhibitRef.Size = new System.Drawing.Size(427, 50);
            this.referenceUCEventAlgorithmInhibitRef.TabIndex = 52;
            // 
            // numericUpDownUCTimeDelayNormal
            // 
            this.numericUpDownUCTimeDelayNormal.Location = new System.Drawing.Point(233, 62);
            this.numericUpDownUCTimeDelayNormal.Name = "numericUpDownUCTimeDelayNormal";
            this.numericUpDownUCTimeDelayNormal.PropertyId = BACnet.Types.BACnetPropertyID.TimeDelayNormal;
            this.numericUpDownUCTimeDelayNormal.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCTimeDelayNormal.TabIndex = 51;
            // 
            // checkBoxUCEventAlgorithmInhibit
            // 
            this.checkBoxUCEventAlgorithmInhibit.Location = new System.Drawing.Point(233, 118);
            this.checkBoxUCEventAlgorithmInhibit.Name = "checkBoxUCEventAlgorithmInhibit";
            this.checkBoxUCEventAlgorithmInhibit.PropertyId = BACnet.Types.BACnetPropertyID.EventAlgorithmInhibit;
            this.checkBoxUCEventAlgorithmInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventAlgorithmInhibit.TabIndex = 50;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.EventDetectionEnable;
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 49;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.EventTimeStamps;
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 48;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 6);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.NotifyType;
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 47;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.EventState;
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 43;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.AckedTransitions;
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 38;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.EventEnable;
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 36;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            tabPage2.Controls.Add(this.comboBoxUCReliability);
            tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            tabPage2.Controls.Add(this.textBoxUCObjName);
            tabPage2.Controls.Add(this.textBoxUCProfileName);
            tabPage2.Controls.Add(this.textBoxUCDescr);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(889, 381);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Datenbeschaffung";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.Reliability;
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 62;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.ReliabilityEvaluationInhibit;
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 58;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.ObjectName;
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 57;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.ProfileName;
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 56;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.descr;
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 55;
            // 
            // groupBoxDevObjPropRefValueUnit
            // 
            this.groupBoxDevObjPropRefValueUnit.Controls.Add(this.textBoxDevObjPropRefValue);
            this.groupBoxDevObjPropRefValueUnit.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDevObjPropRefValueUnit.Name = "groupBoxDevObjPropRefValueUnit";
            this.groupBoxDevObjPropRefValueUnit.Size = new System.Drawing.Size(440, 90);
            this.groupBoxDevObjPropRefValueUnit.TabIndex = 0;
            this.groupBoxDevObjPropRefValueUnit.TabStop = false;
            this.groupBoxDevObjPropRefValueUnit.Text = "ObjectPropertyReference";
            // 
            // textBoxDevObjPropRefValue
            // 
            this.textBoxDevObjPropRefValue.BackColor = System.Drawing.Color.LightBlue;
            this.textBoxDevObjPropRefValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F);
            this.textBoxDevObjPropRefValue.Location = new System.Drawing.Point(7, 24);
            this.textBoxDevObjPropRefValue.Name = "textBoxDevObjPropRefValue";
            this.textBoxDevObjPropRefValue.ReadOnly = true;
            this.textBoxDevObjPropRefValue.Size = new System.Drawing.Size(387, 49);
            this.textBoxDevObjPropRefValue.TabIndex = 0;
            this.textBoxDevObjPropRefValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(tabPage1);
            this.tabControl.Controls.Add(this.tabPageEP);
            this.tabControl.Controls.Add(this.tabPageFP);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(tabPage2);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 407);
            this.tabControl.TabIndex = 2;
            // 
            // tabPageEP
            // 
            this.tabPageEP.Controls.Add(this.groupBoxEventParameters);
            this.tabPageEP.Controls.Add(this.textBoxUCEventType);
            this.tabPageEP.Location = new System.Drawing.Point(4, 22);
            this.tabPageEP.Name = "tabPageEP";
            this.tabPageEP.Size = new System.Drawing.Size(889, 381);
            this.tabPageEP.TabIndex = 2;
            this.tabPageEP.Text = "Ereignisbehandlung / Event Parameter";
            this.tabPageEP.UseVisualStyleBackColor = true;
            // 
            // groupBoxEventParameters
            // 
            this.groupBoxEventParameters.Controls.Add(this.buttonWriteEventParameters);
            this.groupBoxEventParameters.Controls.Add(this.panelEventParameters);
            this.groupBoxEventParameters.Controls.Add(this.comboBoxEventParameters);
            this.groupBoxEventParameters.Location = new System.Drawing.Point(233, 6);
            this.groupBoxEventParameters.Name = "groupBoxEventParameters";
            this.groupBoxEventParameters.Size = new System.Drawing.Size(332, 372);
            this.groupBoxEventParameters.TabIndex = 46;
            this.groupBoxEventParameters.TabStop = false;
            this.groupBoxEventParameters.Text = "EventParameters";
            // 
            // buttonWriteEventParameters
            // 
            this.buttonWriteEventParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWriteEventParameters.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWriteEventParameters.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWriteEventParameters.Location = new System.Drawing.Point(298, 14);
            this.buttonWriteEventParameters.Name = "buttonWriteEventParameters";
            this.buttonWriteEventParameters.Size = new System.Drawing.Size(28, 28);
            this.buttonWriteEventParameters.TabIndex = 16;
            this.buttonWriteEventParameters.UseVisualStyleBackColor = true;
            this.buttonWriteEventParameters.Click += new System.EventHandler(this.buttonWriteEventParameters_Click);
            // 
            // panelEventParameters
            // 
            this.panelEventParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEventParameters.Location = new System.Drawing.Point(6, 56);
            this.panelEventParameters.Margin = new System.Windows.Forms.Padding(0);
            this.panelEventParameters.Name = "panelEventParameters";
            this.panelEventParameters.Size = new System.Drawing.Size(320, 310);
            this.panelEventParameters.TabIndex = 14;
            // 
            // comboBoxEventParameters
            // 
            this.comboBoxEventParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEventParameters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventParameters.FormattingEnabled = true;
            this.comboBoxEventParameters.Location = new System.Drawing.Point(6, 19);
            this.comboBoxEventParameters.Name = "comboBoxEventParameters";
            this.comboBoxEventParameters.Size = new System.Drawing.Size(286, 21);
            this.comboBoxEventParameters.TabIndex = 13;
            this.comboBoxEventParameters.SelectedIndexChanged += new System.EventHandler(this.comboBoxEventParameters_SelectedIndexChanged);
            // 
            // textBoxUCEventType
            // 
            this.textBoxUCEventType.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCEventType.Name = "textBoxUCEventType";
            this.textBoxUCEventType.PropertyId = BACnet.Types.BACnetPropertyID.EventType;
            this.textBoxUCEventType.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventType.TabIndex = 45;
            // 
            // tabPageFP
            // 
            this.tabPageFP.Controls.Add(this.groupBoxFaultParameters);
            this.tabPageFP.Controls.Add(this.textBoxUCFaultType);
            this.tabPageFP.Location = new System.Drawing.Point(4, 22);
            this.tabPageFP.Name = "tabPageFP";
            this.tabPageFP.Size = new System.Drawing.Size(889, 381);
            this.tabPageFP.TabIndex = 4;
            this.tabPageFP.Text = "Fehlerbehandlung / Fault Parameter";
            this.tabPageFP.UseVisualStyleBackColor = true;
            // 
            // groupBoxFaultParameters
            // 
            this.groupBoxFaultParameters.Controls.Add(this.buttonWriteFaultParameters);
            this.groupBoxFaultParameters.Controls.Add(this.panelFaultParameters);
            this.groupBoxFaultParameters.Controls.Add(this.comboBoxFaultParameters);
            this.groupBoxFaultParameters.Location = new System.Drawing.Point(233, 6);
            this.groupBoxFaultParameters.Name = "groupBoxFaultParameters";
            this.groupBoxFaultParameters.Size = new System.Drawing.Size(332, 372);
            this.groupBoxFaultParameters.TabIndex = 47;
            this.groupBoxFaultParameters.TabStop = false;
            this.groupBoxFaultParameters.Text = "FaultParameters";
            // 
            // buttonWriteFaultParameters
            // 
            this.buttonWriteFaultParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWriteFaultParameters.Image = global::ValbeRix.Properties.Resources.Send2IO_16;
            this.buttonWriteFaultParameters.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWriteFaultParameters.Location = new System.Drawing.Point(298, 14);
            this.buttonWriteFaultParameters.Name = "buttonWriteFaultParameters";
            this.buttonWriteFaultParameters.Size = new System.Drawing.Size(28, 28);
            this.buttonWriteFaultParameters.TabIndex = 15;
            this.buttonWriteFaultParameters.UseVisualStyleBackColor = true;
            this.buttonWriteFaultParameters.Click += new System.EventHandler(this.buttonWriteFaultParameters_Click);
            // 
            // panelFaultParameters
            // 
            this.panelFaultParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFaultParameters.Location = new System.Drawing.Point(6, 56);
            this.panelFaultParameters.Margin = new System.Windows.Forms.Padding(0);
            this.panelFaultParameters.Name = "panelFaultParameters";
            this.panelFaultParameters.Size = new System.Drawing.Size(320, 310);
            this.panelFaultParameters.TabIndex = 14;
            // 
            // comboBoxFaultParameters
            // 
            this.comboBoxFaultParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFaultParameters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFaultParameters.FormattingEnabled = true;
            this.comboBoxFaultParameters.Location = new System.Drawing.Point(6, 19);
            this.comboBoxFaultParameters.Name = "comboBoxFaultParameters";
            this.comboBoxFaultParameters.Size = new System.Drawing.Size(286, 21);
            this.comboBoxFaultParameters.TabIndex = 13;
            this.comboBoxFaultParameters.SelectedIndexChanged += new System.EventHandler(this.comboBoxFaultParameters_SelectedIndexChanged);
            // 
            // textBoxUCFaultType
            // 
            this.textBoxUCFaultType.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCFaultType.Name = "textBoxUCFaultType";
            this.textBoxUCFaultType.PropertyId = BACnet.Types.BACnetPropertyID.FaultType;
            this.textBoxUCFaultType.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCFaultType.TabIndex = 44;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.notificationClassUC);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(889, 381);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Notification-Class";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // notificationClassUC
            // 
            this.notificationClassUC.Location = new System.Drawing.Point(6, 6);
            this.notificationClassUC.Margin = new System.Windows.Forms.Padding(0);
            this.notificationClassUC.Name = "notificationClassUC";
            this.notificationClassUC.Size = new System.Drawing.Size(427, 184);
            this.notificationClassUC.TabIndex = 0;
            // 
            // propStatusFlagsUC
            // 
            this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            this.propStatusFlagsUC.Name = "propStatusFlagsUC";
            this.propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.StatusFlags;
            this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            this.propStatusFlagsUC.TabIndex = 3;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.ProfileLocation;
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 63;
            // 
            // ObjAttrEventEnrollmentUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propStatusFlagsUC);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.groupBoxDevObjPropRefValueUnit);
            this.Name = "ObjAttrEventEnrollmentUC";
            this.Size = new System.Drawing.Size(900, 506);
            tabPage1.ResumeLayout(false);
            this.groupBoxObjPropRef.ResumeLayout(false);
            this.groupBoxObjPropRef.PerformLayout();
            tabPage2.ResumeLayout(false);
            this.groupBoxDevObjPropRefValueUnit.ResumeLayout(false);
            this.groupBoxDevObjPropRefValueUnit.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageEP.ResumeLayout(false);
            this.groupBoxEventParameters.ResumeLayout(false);
            this.tabPageFP.ResumeLayout(false);
            this.groupBoxFaultParameters.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TextBox textBoxDevObjPropRefValue;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBoxDevObjPropRefValueUnit;
        private System.Windows.Forms.GroupBox groupBoxObjPropRef;
        private System.Windows.Forms.Button buttonSelectObjPropRef;
        private System.Windows.Forms.TextBox textBoxObjPropRef;
        private System.Windows.Forms.Button buttonWriteObjPropRef;
        private System.Windows.Forms.TabPage tabPageEP;
        private System.Windows.Forms.TabPage tabPage3;
        private PropNotificationClassUC notificationClassUC;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropTextBoxUC textBoxUCEventState;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropReferenceUC referenceUCEventAlgorithmInhibitRef;
        private PropNumericUpDownUC numericUpDownUCTimeDelayNormal;
        private PropCheckBoxUC checkBoxUCEventAlgorithmInhibit;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropComboBoxUC comboBoxUCReliability;
        private PropStatusFlagsUC propStatusFlagsUC;
        private System.Windows.Forms.TabPage tabPageFP;
        private PropTextBoxUC textBoxUCFaultType;
        private PropTextBoxUC textBoxUCEventType;
        private System.Windows.Forms.GroupBox groupBoxEventParameters;
        private System.Windows.Forms.ComboBox comboBoxEventParameters;
        private System.Windows.Forms.Panel panelEventParameters;
        private System.Windows.Forms.GroupBox groupBoxFaultParameters;
        private System.Windows.Forms.Panel panelFaultParameters;
        private System.Windows.Forms.ComboBox comboBoxFaultParameters;
        private System.Windows.Forms.Button buttonWriteFaultParameters;
        private System.Windows.Forms.Button buttonWriteEventParameters;
        private PropTextBoxUC textBoxUCProfileLocation;
    }
}
