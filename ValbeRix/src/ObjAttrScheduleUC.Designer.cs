namespace ValbeRix
{
    partial class ObjAttrScheduleUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBoxPresentValueUnit = new System.Windows.Forms.GroupBox();
            textBoxPresentValue = new System.Windows.Forms.TextBox();
            tabControl = new System.Windows.Forms.TabControl();
            tabPageWeeklySchedule = new System.Windows.Forms.TabPage();
            tabPageExceptionSchedule = new System.Windows.Forms.TabPage();
            tabPageObjects = new System.Windows.Forms.TabPage();
            groupBoxListOfObjPropRefs = new System.Windows.Forms.GroupBox();
            listBoxListOfObjPropRefs = new System.Windows.Forms.ListBox();
            buttonWriteListOfObjPropRefs = new System.Windows.Forms.Button();
            buttonDeleteObjPropRef = new System.Windows.Forms.Button();
            buttonAddObjPropRef = new System.Windows.Forms.Button();
            groupBoxScheduleDefault = new System.Windows.Forms.GroupBox();
            comboBoxScheduleDefault = new System.Windows.Forms.ComboBox();
            buttonWriteScheduleDefault = new System.Windows.Forms.Button();
            groupBoxPrioForWriting = new System.Windows.Forms.GroupBox();
            comboBoxPrioForWriting = new System.Windows.Forms.ComboBox();
            buttonWritePrioForWriting = new System.Windows.Forms.Button();
            tabPageEvent = new System.Windows.Forms.TabPage();
            propButtonUCEventMessageTextsConfig = new PropButtonUC();
            propButtonUCEventMessageTexts = new PropButtonUC();
            buttonUCEventTimeStamps = new PropButtonUC();
            comboBoxUCNotifyType = new PropComboBoxUC();
            checkBoxUCEventDetectionEnable = new PropCheckBoxUC();
            bitStringUCEventEnable = new PropBitStringUC();
            textBoxUCEventState = new PropTextBoxUC();
            bitStringUCAckedTransitions = new PropBitStringUC();
            tabPageData = new System.Windows.Forms.TabPage();
            textBoxUCProfileLocation = new PropTextBoxUC();
            comboBoxUCReliability = new PropComboBoxUC();
            checkBoxUCReliabilityEvaluationInhibit = new PropCheckBoxUC();
            textBoxUCProfileName = new PropTextBoxUC();
            textBoxUCDescr = new PropTextBoxUC();
            textBoxUCObjName = new PropTextBoxUC();
            checkBoxUCOutOfService = new PropCheckBoxUC();
            groupBoxEffectivePeriod = new System.Windows.Forms.GroupBox();
            periodGridControl = new Lannonex.ScheduleUI.PeriodGridControl();
            buttonWriteEffectivePeriod = new System.Windows.Forms.Button();
            groupBoxPresentValue = new System.Windows.Forms.GroupBox();
            buttonWritePresentValue = new System.Windows.Forms.Button();
            comboBoxPresentValue = new System.Windows.Forms.ComboBox();
            toolTip = new System.Windows.Forms.ToolTip(components);
            propStatusFlagsUC = new PropStatusFlagsUC();
            checkBoxUCWriteEveryScheduledAction = new PropCheckBoxUC();
            groupBoxPresentValueUnit.SuspendLayout();
            tabControl.SuspendLayout();
            tabPageObjects.SuspendLayout();
            groupBoxListOfObjPropRefs.SuspendLayout();
            groupBoxScheduleDefault.SuspendLayout();
            groupBoxPrioForWriting.SuspendLayout();
            tabPageEvent.SuspendLayout();
            tabPageData.SuspendLayout();
            groupBoxEffectivePeriod.SuspendLayout();
            groupBoxPresentValue.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxPresentValueUnit
            // 
            groupBoxPresentValueUnit.Controls.Add(textBoxPresentValue);
            groupBoxPresentValueUnit.Location = new System.Drawing.Point(0, 0);
            groupBoxPresentValueUnit.Name = "groupBoxPresentValueUnit";
            groupBoxPresentValueUnit.Size = new System.Drawing.Size(440, 90);
            groupBoxPresentValueUnit.TabIndex = 0;
            groupBoxPresentValueUnit.TabStop = false;
            groupBoxPresentValueUnit.Text = "Present Value";
            // 
            // textBoxPresentValue
            // 
            textBoxPresentValue.BackColor = System.Drawing.Color.LightBlue;
            textBoxPresentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F);
            textBoxPresentValue.Location = new System.Drawing.Point(7, 24);
            textBoxPresentValue.Name = "textBoxPresentValue";
            textBoxPresentValue.ReadOnly = true;
            textBoxPresentValue.Size = new System.Drawing.Size(387, 49);
            textBoxPresentValue.TabIndex = 0;
            textBoxPresentValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPageWeeklySchedule);
            tabControl.Controls.Add(tabPageExceptionSchedule);
            tabControl.Controls.Add(tabPageObjects);
            tabControl.Controls.Add(tabPageEvent);
            tabControl.Controls.Add(tabPageData);
            tabControl.Location = new System.Drawing.Point(0, 96);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(897, 374);
            tabControl.TabIndex = 0;
            // 
            // tabPageWeeklySchedule
            // 
            tabPageWeeklySchedule.Location = new System.Drawing.Point(4, 22);
            tabPageWeeklySchedule.Name = "tabPageWeeklySchedule";
            tabPageWeeklySchedule.Padding = new System.Windows.Forms.Padding(3);
            tabPageWeeklySchedule.Size = new System.Drawing.Size(889, 348);
            tabPageWeeklySchedule.TabIndex = 0;
            tabPageWeeklySchedule.Text = "Wochenzeitplan";
            tabPageWeeklySchedule.UseVisualStyleBackColor = true;
            // 
            // tabPageExceptionSchedule
            // 
            tabPageExceptionSchedule.Location = new System.Drawing.Point(4, 22);
            tabPageExceptionSchedule.Name = "tabPageExceptionSchedule";
            tabPageExceptionSchedule.Padding = new System.Windows.Forms.Padding(3);
            tabPageExceptionSchedule.Size = new System.Drawing.Size(889, 348);
            tabPageExceptionSchedule.TabIndex = 2;
            tabPageExceptionSchedule.Text = "Sonderzeitplan";
            tabPageExceptionSchedule.UseVisualStyleBackColor = true;
            // 
            // tabPageObjects
            // 
            tabPageObjects.Controls.Add(groupBoxListOfObjPropRefs);
            tabPageObjects.Controls.Add(groupBoxScheduleDefault);
            tabPageObjects.Controls.Add(groupBoxPrioForWriting);
            tabPageObjects.Location = new System.Drawing.Point(4, 22);
            tabPageObjects.Name = "tabPageObjects";
            tabPageObjects.Size = new System.Drawing.Size(889, 348);
            tabPageObjects.TabIndex = 3;
            tabPageObjects.Text = "Objekte";
            tabPageObjects.UseVisualStyleBackColor = true;
            // 
            // groupBoxListOfObjPropRefs
            // 
            groupBoxListOfObjPropRefs.Controls.Add(listBoxListOfObjPropRefs);
            groupBoxListOfObjPropRefs.Controls.Add(buttonWriteListOfObjPropRefs);
            groupBoxListOfObjPropRefs.Controls.Add(buttonDeleteObjPropRef);
            groupBoxListOfObjPropRefs.Controls.Add(buttonAddObjPropRef);
            groupBoxListOfObjPropRefs.Enabled = false;
            groupBoxListOfObjPropRefs.Location = new System.Drawing.Point(6, 62);
            groupBoxListOfObjPropRefs.Name = "groupBoxListOfObjPropRefs";
            groupBoxListOfObjPropRefs.Size = new System.Drawing.Size(424, 118);
            groupBoxListOfObjPropRefs.TabIndex = 12;
            groupBoxListOfObjPropRefs.TabStop = false;
            groupBoxListOfObjPropRefs.Text = "List_Of_Object_Property_References";
            // 
            // listBoxListOfObjPropRefs
            // 
            listBoxListOfObjPropRefs.FormattingEnabled = true;
            listBoxListOfObjPropRefs.HorizontalScrollbar = true;
            listBoxListOfObjPropRefs.IntegralHeight = false;
            listBoxListOfObjPropRefs.Location = new System.Drawing.Point(6, 19);
            listBoxListOfObjPropRefs.Name = "listBoxListOfObjPropRefs";
            listBoxListOfObjPropRefs.Size = new System.Drawing.Size(297, 82);
            listBoxListOfObjPropRefs.TabIndex = 5;
            listBoxListOfObjPropRefs.SelectedIndexChanged += listBoxListOfObjPropRefs_SelectedIndexChanged;
            // 
            // buttonWriteListOfObjPropRefs
            // 
            buttonWriteListOfObjPropRefs.Image = Properties.Resources.Send2IO_16;
            buttonWriteListOfObjPropRefs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWriteListOfObjPropRefs.Location = new System.Drawing.Point(390, 16);
            buttonWriteListOfObjPropRefs.Name = "buttonWriteListOfObjPropRefs";
            buttonWriteListOfObjPropRefs.Size = new System.Drawing.Size(28, 28);
            buttonWriteListOfObjPropRefs.TabIndex = 2;
            buttonWriteListOfObjPropRefs.UseVisualStyleBackColor = true;
            buttonWriteListOfObjPropRefs.Click += buttonWriteListOfObjPropRefs_Click;
            // 
            // buttonDeleteObjPropRef
            // 
            buttonDeleteObjPropRef.Enabled = false;
            buttonDeleteObjPropRef.Location = new System.Drawing.Point(309, 50);
            buttonDeleteObjPropRef.Name = "buttonDeleteObjPropRef";
            buttonDeleteObjPropRef.Size = new System.Drawing.Size(75, 23);
            buttonDeleteObjPropRef.TabIndex = 4;
            buttonDeleteObjPropRef.Text = "Löschen";
            buttonDeleteObjPropRef.UseVisualStyleBackColor = true;
            buttonDeleteObjPropRef.Click += buttonDeleteObjPropRef_Click;
            // 
            // buttonAddObjPropRef
            // 
            buttonAddObjPropRef.Location = new System.Drawing.Point(309, 21);
            buttonAddObjPropRef.Name = "buttonAddObjPropRef";
            buttonAddObjPropRef.Size = new System.Drawing.Size(75, 23);
            buttonAddObjPropRef.TabIndex = 2;
            buttonAddObjPropRef.Text = "Hinzufügen";
            buttonAddObjPropRef.UseVisualStyleBackColor = true;
            buttonAddObjPropRef.Click += buttonAddObjPropRef_Click;
            // 
            // groupBoxScheduleDefault
            // 
            groupBoxScheduleDefault.Controls.Add(comboBoxScheduleDefault);
            groupBoxScheduleDefault.Controls.Add(buttonWriteScheduleDefault);
            groupBoxScheduleDefault.Enabled = false;
            groupBoxScheduleDefault.Location = new System.Drawing.Point(465, 6);
            groupBoxScheduleDefault.Name = "groupBoxScheduleDefault";
            groupBoxScheduleDefault.Size = new System.Drawing.Size(200, 50);
            groupBoxScheduleDefault.TabIndex = 11;
            groupBoxScheduleDefault.TabStop = false;
            groupBoxScheduleDefault.Text = "Schedule-Default";
            // 
            // comboBoxScheduleDefault
            // 
            comboBoxScheduleDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            comboBoxScheduleDefault.FormattingEnabled = true;
            comboBoxScheduleDefault.Location = new System.Drawing.Point(6, 19);
            comboBoxScheduleDefault.Name = "comboBoxScheduleDefault";
            comboBoxScheduleDefault.Size = new System.Drawing.Size(152, 21);
            comboBoxScheduleDefault.TabIndex = 13;
            // 
            // buttonWriteScheduleDefault
            // 
            buttonWriteScheduleDefault.Image = Properties.Resources.Send2IO_16;
            buttonWriteScheduleDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWriteScheduleDefault.Location = new System.Drawing.Point(164, 13);
            buttonWriteScheduleDefault.Name = "buttonWriteScheduleDefault";
            buttonWriteScheduleDefault.Size = new System.Drawing.Size(28, 28);
            buttonWriteScheduleDefault.TabIndex = 1;
            buttonWriteScheduleDefault.UseVisualStyleBackColor = true;
            buttonWriteScheduleDefault.Click += buttonWriteScheduleDefault_Click;
            // 
            // groupBoxPrioForWriting
            // 
            groupBoxPrioForWriting.Controls.Add(comboBoxPrioForWriting);
            groupBoxPrioForWriting.Controls.Add(buttonWritePrioForWriting);
            groupBoxPrioForWriting.Enabled = false;
            groupBoxPrioForWriting.Location = new System.Drawing.Point(6, 6);
            groupBoxPrioForWriting.Name = "groupBoxPrioForWriting";
            groupBoxPrioForWriting.Size = new System.Drawing.Size(424, 50);
            groupBoxPrioForWriting.TabIndex = 9;
            groupBoxPrioForWriting.TabStop = false;
            groupBoxPrioForWriting.Text = "Priority for Writing";
            // 
            // comboBoxPrioForWriting
            // 
            comboBoxPrioForWriting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPrioForWriting.FormattingEnabled = true;
            comboBoxPrioForWriting.Location = new System.Drawing.Point(7, 20);
            comboBoxPrioForWriting.Name = "comboBoxPrioForWriting";
            comboBoxPrioForWriting.Size = new System.Drawing.Size(377, 21);
            comboBoxPrioForWriting.TabIndex = 0;
            // 
            // buttonWritePrioForWriting
            // 
            buttonWritePrioForWriting.Image = Properties.Resources.Send2IO_16;
            buttonWritePrioForWriting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWritePrioForWriting.Location = new System.Drawing.Point(390, 13);
            buttonWritePrioForWriting.Name = "buttonWritePrioForWriting";
            buttonWritePrioForWriting.Size = new System.Drawing.Size(28, 28);
            buttonWritePrioForWriting.TabIndex = 1;
            buttonWritePrioForWriting.UseVisualStyleBackColor = true;
            buttonWritePrioForWriting.Click += buttonWritePrioForWriting_Click;
            // 
            // tabPageEvent
            // 
            tabPageEvent.Controls.Add(propButtonUCEventMessageTextsConfig);
            tabPageEvent.Controls.Add(propButtonUCEventMessageTexts);
            tabPageEvent.Controls.Add(buttonUCEventTimeStamps);
            tabPageEvent.Controls.Add(comboBoxUCNotifyType);
            tabPageEvent.Controls.Add(checkBoxUCEventDetectionEnable);
            tabPageEvent.Controls.Add(bitStringUCEventEnable);
            tabPageEvent.Controls.Add(textBoxUCEventState);
            tabPageEvent.Controls.Add(bitStringUCAckedTransitions);
            tabPageEvent.Location = new System.Drawing.Point(4, 22);
            tabPageEvent.Name = "tabPageEvent";
            tabPageEvent.Size = new System.Drawing.Size(889, 348);
            tabPageEvent.TabIndex = 4;
            tabPageEvent.Text = "Ereignisbehandlung";
            tabPageEvent.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(458, 220);
            propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            propButtonUCEventMessageTextsConfig.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS_CONFIG;
            propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            propButtonUCEventMessageTextsConfig.TabIndex = 56;
            // 
            // propButtonUCEventMessageTexts
            // 
            propButtonUCEventMessageTexts.Location = new System.Drawing.Point(458, 191);
            propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            propButtonUCEventMessageTexts.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_MESSAGE_TEXTS;
            propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            propButtonUCEventMessageTexts.TabIndex = 55;
            // 
            // buttonUCEventTimeStamps
            // 
            buttonUCEventTimeStamps.Location = new System.Drawing.Point(458, 162);
            buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            buttonUCEventTimeStamps.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_TIME_STAMPS;
            buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            buttonUCEventTimeStamps.TabIndex = 54;
            // 
            // comboBoxUCNotifyType
            // 
            comboBoxUCNotifyType.Location = new System.Drawing.Point(233, 6);
            comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            comboBoxUCNotifyType.PropertyId = BACnet.Types.BACnetPropertyID.PROP_NOTIFY_TYPE;
            comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            comboBoxUCNotifyType.TabIndex = 53;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            checkBoxUCEventDetectionEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_DETECTION_ENABLE;
            checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            checkBoxUCEventDetectionEnable.TabIndex = 49;
            // 
            // bitStringUCEventEnable
            // 
            bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            bitStringUCEventEnable.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_ENABLE;
            bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            bitStringUCEventEnable.TabIndex = 50;
            // 
            // textBoxUCEventState
            // 
            textBoxUCEventState.Location = new System.Drawing.Point(458, 6);
            textBoxUCEventState.Name = "textBoxUCEventState";
            textBoxUCEventState.PropertyId = BACnet.Types.BACnetPropertyID.PROP_EVENT_STATE;
            textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            textBoxUCEventState.TabIndex = 52;
            // 
            // bitStringUCAckedTransitions
            // 
            bitStringUCAckedTransitions.Location = new System.Drawing.Point(458, 62);
            bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            bitStringUCAckedTransitions.PropertyId = BACnet.Types.BACnetPropertyID.PROP_ACKED_TRANSITIONS;
            bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            bitStringUCAckedTransitions.TabIndex = 51;
            // 
            // tabPageData
            // 
            tabPageData.Controls.Add(checkBoxUCWriteEveryScheduledAction);
            tabPageData.Controls.Add(textBoxUCProfileLocation);
            tabPageData.Controls.Add(comboBoxUCReliability);
            tabPageData.Controls.Add(checkBoxUCReliabilityEvaluationInhibit);
            tabPageData.Controls.Add(textBoxUCProfileName);
            tabPageData.Controls.Add(textBoxUCDescr);
            tabPageData.Controls.Add(textBoxUCObjName);
            tabPageData.Controls.Add(checkBoxUCOutOfService);
            tabPageData.Controls.Add(groupBoxEffectivePeriod);
            tabPageData.Controls.Add(groupBoxPresentValue);
            tabPageData.Location = new System.Drawing.Point(4, 22);
            tabPageData.Name = "tabPageData";
            tabPageData.Padding = new System.Windows.Forms.Padding(3);
            tabPageData.Size = new System.Drawing.Size(889, 348);
            tabPageData.TabIndex = 1;
            tabPageData.Text = "Datenbeschaffung";
            tabPageData.UseVisualStyleBackColor = true;
            // 
            // textBoxUCProfileLocation
            // 
            textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            textBoxUCProfileLocation.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_LOCATION;
            textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            textBoxUCProfileLocation.TabIndex = 63;
            // 
            // comboBoxUCReliability
            // 
            comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            comboBoxUCReliability.Name = "comboBoxUCReliability";
            comboBoxUCReliability.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELIABILITY;
            comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            comboBoxUCReliability.TabIndex = 62;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            checkBoxUCReliabilityEvaluationInhibit.PropertyId = BACnet.Types.BACnetPropertyID.PROP_RELIABILITY_EVALUATION_INHIBIT;
            checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            checkBoxUCReliabilityEvaluationInhibit.TabIndex = 59;
            // 
            // textBoxUCProfileName
            // 
            textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            textBoxUCProfileName.Name = "textBoxUCProfileName";
            textBoxUCProfileName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_PROFILE_NAME;
            textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            textBoxUCProfileName.TabIndex = 57;
            // 
            // textBoxUCDescr
            // 
            textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            textBoxUCDescr.Name = "textBoxUCDescr";
            textBoxUCDescr.PropertyId = BACnet.Types.BACnetPropertyID.PROP_DESCRIPTION;
            textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            textBoxUCDescr.TabIndex = 56;
            // 
            // textBoxUCObjName
            // 
            textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            textBoxUCObjName.Name = "textBoxUCObjName";
            textBoxUCObjName.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OBJECT_NAME;
            textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            textBoxUCObjName.TabIndex = 55;
            // 
            // checkBoxUCOutOfService
            // 
            checkBoxUCOutOfService.Location = new System.Drawing.Point(233, 6);
            checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            checkBoxUCOutOfService.PropertyId = BACnet.Types.BACnetPropertyID.PROP_OUT_OF_SERVICE;
            checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            checkBoxUCOutOfService.TabIndex = 9;
            // 
            // groupBoxEffectivePeriod
            // 
            groupBoxEffectivePeriod.Controls.Add(periodGridControl);
            groupBoxEffectivePeriod.Controls.Add(buttonWriteEffectivePeriod);
            groupBoxEffectivePeriod.Enabled = false;
            groupBoxEffectivePeriod.Location = new System.Drawing.Point(6, 231);
            groupBoxEffectivePeriod.Name = "groupBoxEffectivePeriod";
            groupBoxEffectivePeriod.Size = new System.Drawing.Size(475, 112);
            groupBoxEffectivePeriod.TabIndex = 2;
            groupBoxEffectivePeriod.TabStop = false;
            groupBoxEffectivePeriod.Text = "Gültige Periode";
            // 
            // periodGridControl
            // 
            periodGridControl.Location = new System.Drawing.Point(7, 19);
            periodGridControl.Name = "periodGridControl";
            periodGridControl.Size = new System.Drawing.Size(428, 87);
            periodGridControl.TabIndex = 2;
            // 
            // buttonWriteEffectivePeriod
            // 
            buttonWriteEffectivePeriod.Image = Properties.Resources.Send2IO_16;
            buttonWriteEffectivePeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWriteEffectivePeriod.Location = new System.Drawing.Point(441, 19);
            buttonWriteEffectivePeriod.Name = "buttonWriteEffectivePeriod";
            buttonWriteEffectivePeriod.Size = new System.Drawing.Size(28, 28);
            buttonWriteEffectivePeriod.TabIndex = 1;
            buttonWriteEffectivePeriod.UseVisualStyleBackColor = true;
            buttonWriteEffectivePeriod.Click += buttonWriteEffectivePeriod_Click;
            // 
            // groupBoxPresentValue
            // 
            groupBoxPresentValue.Controls.Add(buttonWritePresentValue);
            groupBoxPresentValue.Controls.Add(comboBoxPresentValue);
            groupBoxPresentValue.Enabled = false;
            groupBoxPresentValue.Location = new System.Drawing.Point(233, 58);
            groupBoxPresentValue.Name = "groupBoxPresentValue";
            groupBoxPresentValue.Size = new System.Drawing.Size(200, 50);
            groupBoxPresentValue.TabIndex = 0;
            groupBoxPresentValue.TabStop = false;
            groupBoxPresentValue.Text = "Present-Value";
            // 
            // buttonWritePresentValue
            // 
            buttonWritePresentValue.Image = Properties.Resources.Send2IO_16;
            buttonWritePresentValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonWritePresentValue.Location = new System.Drawing.Point(165, 13);
            buttonWritePresentValue.Name = "buttonWritePresentValue";
            buttonWritePresentValue.Size = new System.Drawing.Size(28, 28);
            buttonWritePresentValue.TabIndex = 2;
            buttonWritePresentValue.UseVisualStyleBackColor = true;
            buttonWritePresentValue.Click += buttonWritePresentValue_Click;
            // 
            // comboBoxPresentValue
            // 
            comboBoxPresentValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            comboBoxPresentValue.FormattingEnabled = true;
            comboBoxPresentValue.Location = new System.Drawing.Point(7, 18);
            comboBoxPresentValue.Name = "comboBoxPresentValue";
            comboBoxPresentValue.Size = new System.Drawing.Size(152, 21);
            comboBoxPresentValue.TabIndex = 14;
            // 
            // propStatusFlagsUC
            // 
            propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
            propStatusFlagsUC.Name = "propStatusFlagsUC";
            propStatusFlagsUC.PropertyId = BACnet.Types.BACnetPropertyID.PROP_STATUS_FLAGS;
            propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
            propStatusFlagsUC.TabIndex = 2;
            // 
            // checkBoxUCWriteEveryScheduledAction
            // 
            checkBoxUCWriteEveryScheduledAction.Location = new System.Drawing.Point(6, 114);
            checkBoxUCWriteEveryScheduledAction.Name = "checkBoxUCWriteEveryScheduledAction";
            checkBoxUCWriteEveryScheduledAction.PropertyId = BACnet.Types.BACnetPropertyID.PROP_WRITE_EVERY_SCHEDULED_ACTION;
            checkBoxUCWriteEveryScheduledAction.Size = new System.Drawing.Size(200, 46);
            checkBoxUCWriteEveryScheduledAction.TabIndex = 64;
            // 
            // ObjAttrScheduleUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(propStatusFlagsUC);
            Controls.Add(tabControl);
            Controls.Add(groupBoxPresentValueUnit);
            Name = "ObjAttrScheduleUC";
            Size = new System.Drawing.Size(900, 478);
            groupBoxPresentValueUnit.ResumeLayout(false);
            groupBoxPresentValueUnit.PerformLayout();
            tabControl.ResumeLayout(false);
            tabPageObjects.ResumeLayout(false);
            groupBoxListOfObjPropRefs.ResumeLayout(false);
            groupBoxScheduleDefault.ResumeLayout(false);
            groupBoxPrioForWriting.ResumeLayout(false);
            tabPageEvent.ResumeLayout(false);
            tabPageData.ResumeLayout(false);
            groupBoxEffectivePeriod.ResumeLayout(false);
            groupBoxPresentValue.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageWeeklySchedule;
        private System.Windows.Forms.TabPage tabPageData;
        private System.Windows.Forms.GroupBox groupBoxPresentValue;
        private System.Windows.Forms.TextBox textBoxPresentValue;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBoxPresentValueUnit;
        private System.Windows.Forms.TabPage tabPageExceptionSchedule;
        private System.Windows.Forms.GroupBox groupBoxEffectivePeriod;
        private System.Windows.Forms.Button buttonWriteEffectivePeriod;
        private Lannonex.ScheduleUI.PeriodGridControl periodGridControl;
        private System.Windows.Forms.TabPage tabPageObjects;
        private System.Windows.Forms.GroupBox groupBoxPrioForWriting;
        private System.Windows.Forms.ComboBox comboBoxPrioForWriting;
        private System.Windows.Forms.Button buttonWritePrioForWriting;
        private System.Windows.Forms.GroupBox groupBoxScheduleDefault;
        private System.Windows.Forms.Button buttonWriteScheduleDefault;
        private System.Windows.Forms.GroupBox groupBoxListOfObjPropRefs;
        private System.Windows.Forms.Button buttonDeleteObjPropRef;
        private System.Windows.Forms.Button buttonAddObjPropRef;
        private System.Windows.Forms.Button buttonWriteListOfObjPropRefs;
        private System.Windows.Forms.ListBox listBoxListOfObjPropRefs;
        private System.Windows.Forms.ComboBox comboBoxScheduleDefault;
        private System.Windows.Forms.Button buttonWritePresentValue;
        private System.Windows.Forms.ComboBox comboBoxPresentValue;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropStatusFlagsUC propStatusFlagsUC;
        private System.Windows.Forms.TabPage tabPageEvent;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropBitStringUC bitStringUCEventEnable;
        private PropTextBoxUC textBoxUCEventState;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropComboBoxUC comboBoxUCReliability;
        private PropTextBoxUC textBoxUCProfileLocation;
        private PropCheckBoxUC checkBoxUCWriteEveryScheduledAction;
    }
}
