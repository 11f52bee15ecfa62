namespace ValbeRix {
    public partial class ObjAttrNetworkPortUC {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.propButtonUCEventMessageTextsConfig = new ValbeRix.PropButtonUC();
            this.propButtonUCEventMessageTexts = new ValbeRix.PropButtonUC();
            this.checkBoxUCEventDetectionEnable = new ValbeRix.PropCheckBoxUC();
            this.buttonUCEventTimeStamps = new ValbeRix.PropButtonUC();
            this.textBoxUCEventState = new ValbeRix.PropTextBoxUC();
            this.comboBoxUCNotifyType = new ValbeRix.PropComboBoxUC();
            this.bitStringUCAckedTransitions = new ValbeRix.PropBitStringUC();
            this.bitStringUCEventEnable = new ValbeRix.PropBitStringUC();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.notificationClassUC = new ValbeRix.PropNotificationClassUC();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBoxUCCommandValidationResult = new ValbeRix.PropTextBoxUC();
            this.textBoxUCCurrentHealth = new ValbeRix.PropTextBoxUC();
            this.textBoxUCAdditionalReferencePorts = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCChangesPending = new ValbeRix.PropCheckBoxUC();
            this.numericUpDownUCReferencePort = new ValbeRix.PropNumericUpDownUC();
            this.comboBoxUCProtocolLevel = new ValbeRix.PropComboBoxUC();
            this.comboBoxUCNetworkType = new ValbeRix.PropComboBoxUC();
            this.comboBoxUCReliability = new ValbeRix.PropComboBoxUC();
            this.checkBoxUCReliabilityEvaluationInhibit = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCProfileLocation = new ValbeRix.PropTextBoxUC();
            this.textBoxUCProfileName = new ValbeRix.PropTextBoxUC();
            this.textBoxUCDescr = new ValbeRix.PropTextBoxUC();
            this.textBoxUCObjName = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCOutOfService = new ValbeRix.PropCheckBoxUC();
            this.tabPageIPV4 = new System.Windows.Forms.TabPage();
            this.buttonUCIpv4RoutingTable = new ValbeRix.PropButtonUC();
            this.textBoxUCIpv4MacAddress = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUCIpv4ApduLength = new ValbeRix.PropNumericUpDownUC();
            this.comboBoxUCIpv4NetworkNumberQuality = new ValbeRix.PropComboBoxUC();
            this.numericUpDownUCIpv4NetworkNumber = new ValbeRix.PropNumericUpDownUC();
            this.listBoxUCIpDnsServer = new ValbeRix.PropListBoxUC();
            this.numericUpIpv4DownUCUnitFdSubscriptionLifetime = new ValbeRix.PropNumericUpDownUnitUC();
            this.numericUpDownUCUnitIpDhcpLeaseTimeRemaining = new ValbeRix.PropNumericUpDownUnitUC();
            this.numericUpDownUCUnitIpDhcpLeaseTime = new ValbeRix.PropNumericUpDownUnitUC();
            this.textBoxUCIpv4FdBbmdAddress = new ValbeRix.PropTextBoxUC();
            this.textBoxUCIpv4BbmdForeignDeviceTable = new ValbeRix.PropTextBoxUC();
            this.textBoxUCIpv4BbmdBroadcastDistributionTable = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCIpv4BbmdAcceptFdRegistrations = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCIpGlobalAddress = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCIpNatTraversal = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCIpDhcpServer = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCIpDhcpEnable = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCIpMulticastAddress = new ValbeRix.PropTextBoxUC();
            this.textBoxUCIpDefaultGateway = new ValbeRix.PropTextBoxUC();
            this.textBoxUCIpSubnetMask = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUCIpUdpPort = new ValbeRix.PropNumericUpDownUC();
            this.textBoxUCIpAddress = new ValbeRix.PropTextBoxUC();
            this.comboBoxUCIpMode = new ValbeRix.PropComboBoxUC();
            this.tabPageIPV6 = new System.Windows.Forms.TabPage();
            this.numericUpDownUCIpv6UnitFdSubscriptionLifetime = new ValbeRix.PropNumericUpDownUnitUC();
            this.textBoxUCIpv6FdBbmdAddress = new ValbeRix.PropTextBoxUC();
            this.textBoxUCIpv6BbmdForeignDeviceTable = new ValbeRix.PropTextBoxUC();
            this.textBoxUCIpv6BbmdBroadcastDistributionTable = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCIpv6BbmdAcceptFdRegistrations = new ValbeRix.PropCheckBoxUC();
            this.buttonUCIpv6RoutingTable = new ValbeRix.PropButtonUC();
            this.buttonUCVirtualMACAddressTable = new ValbeRix.PropButtonUC();
            this.textBoxUCIpv6MacAddress = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUCIpv6ApduLength = new ValbeRix.PropNumericUpDownUC();
            this.comboBoxUCIpv6NetworkNumberQuality = new ValbeRix.PropComboBoxUC();
            this.numericUpDownUCIpv6NetworkNumber = new ValbeRix.PropNumericUpDownUC();
            this.listBoxUCIpV6DnsServer = new ValbeRix.PropListBoxUC();
            this.numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining = new ValbeRix.PropNumericUpDownUnitUC();
            this.numericUpDownUCUnitIpV6DhcpLeaseTime = new ValbeRix.PropNumericUpDownUnitUC();
            this.textBoxUCIpV6ZoneIndex = new ValbeRix.PropTextBoxUC();
            this.textBoxUCIpV6DhcpServer = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCIpV6AutoAddressingEnable = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCIpV6MulticastAddress = new ValbeRix.PropTextBoxUC();
            this.textBoxUCIpV6DefaultGateway = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUCIpV6UdpPort = new ValbeRix.PropNumericUpDownUC();
            this.numericUpDownUCIpV6PrefixLength = new ValbeRix.PropNumericUpDownUC();
            this.textBoxUCIpV6Address = new ValbeRix.PropTextBoxUC();
            this.comboBoxUCIpV6Mode = new ValbeRix.PropComboBoxUC();
            this.tabPageMSTP = new System.Windows.Forms.TabPage();
            this.textBoxUCMstpMacAddress = new ValbeRix.PropTextBoxUC();
            this.buttonUCMstpRoutingTable = new ValbeRix.PropButtonUC();
            this.numericUpDownUCMstpApduLength = new ValbeRix.PropNumericUpDownUC();
            this.comboBoxUCMstpNetworkNumberQuality = new ValbeRix.PropComboBoxUC();
            this.numericUpDownUCMstpNetworkNumber = new ValbeRix.PropNumericUpDownUC();
            this.textBoxUCSubordinateAddressBinding = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCAutoSubordinateDiscovery = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCManualSubordinateAddressBinding = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCSubordinateProxyEnable = new ValbeRix.PropCheckBoxUC();
            this.numericUpDownUCMaxInfoFrames = new ValbeRix.PropNumericUpDownUC();
            this.numericUpDownUCMaxManager = new ValbeRix.PropNumericUpDownUC();
            this.tabPageSecureConnectBase = new System.Windows.Forms.TabPage();
            this.buttonUCScRoutingTable = new ValbeRix.PropButtonUC();
            this.textBoxUCCertificateSigningRequestFile = new ValbeRix.PropTextBoxUC();
            this.textBoxUCIssuerCertificateFiles = new ValbeRix.PropTextBoxUC();
            this.textBoxUCOperationalCertificateFile = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUCScHeartBeatTimeout = new ValbeRix.PropNumericUpDownUnitUC();
            this.numericUpDownUCScDisconnectWaitTimeout = new ValbeRix.PropNumericUpDownUnitUC();
            this.numericUpDownUCScConnectWaitTimeout = new ValbeRix.PropNumericUpDownUnitUC();
            this.numericUpDownUCScMaximumReconnectTime = new ValbeRix.PropNumericUpDownUnitUC();
            this.numericUpDownUCScMinimumReconnectTime = new ValbeRix.PropNumericUpDownUnitUC();
            this.numericUpDownUCMaxNpduLengthAccepted = new ValbeRix.PropNumericUpDownUC();
            this.numericUpDownUCMaxBvlcLengthAccepted = new ValbeRix.PropNumericUpDownUC();
            this.textBoxUCScMacAddress = new ValbeRix.PropTextBoxUC();
            this.numericUpDownUCScApduLength = new ValbeRix.PropNumericUpDownUC();
            this.comboBoxUCScNetworkNumberQuality = new ValbeRix.PropComboBoxUC();
            this.numericUpDownUCScNetworkNumber = new ValbeRix.PropNumericUpDownUC();
            this.tabPageSecureConnectHub = new System.Windows.Forms.TabPage();
            this.textBoxUCSCFailedConnectionRequests = new ValbeRix.PropTextBoxUC();
            this.textBoxUCSCDirectConnectConnectionStatus = new ValbeRix.PropTextBoxUC();
            this.textBoxUCSCDirectConnectBinding = new ValbeRix.PropTextBoxUC();
            this.textBoxUCSCDirectConnectAcceptUris = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCSCDirectConnectAcceptEnable = new ValbeRix.PropCheckBoxUC();
            this.checkBoxUCSCDirectConnectInitiateEnable = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCSCHubFunctionConnectionStatus = new ValbeRix.PropTextBoxUC();
            this.textBoxUCSCHubFunctionBinding = new ValbeRix.PropTextBoxUC();
            this.textBoxUCSCHubFunctionAcceptUris = new ValbeRix.PropTextBoxUC();
            this.checkBoxUCSCHubFunctionEnable = new ValbeRix.PropCheckBoxUC();
            this.textBoxUCSCFailoverHubConnectionStatus = new ValbeRix.PropTextBoxUC();
            this.textBoxUCSCPrimaryHubConnectionStatus = new ValbeRix.PropTextBoxUC();
            this.textBoxUCScHubConnectorState = new ValbeRix.PropTextBoxUC();
            this.textBoxUCScFailoverHubUri = new ValbeRix.PropTextBoxUC();
            this.textBoxUCScPrimaryHubUri = new ValbeRix.PropTextBoxUC();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.propStatusFlagsUC = new ValbeRix.PropStatusFlagsUC();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPageIPV4.SuspendLayout();
            this.tabPageIPV6.SuspendLayout();
            this.tabPageMSTP.SuspendLayout();
            this.tabPageSecureConnectBase.SuspendLayout();
            this.tabPageSecureConnectHub.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPageIPV4);
            this.tabControl.Controls.Add(this.tabPageIPV6);
            this.tabControl.Controls.Add(this.tabPageMSTP);
            this.tabControl.Controls.Add(this.tabPageSecureConnectBase);
            this.tabControl.Controls.Add(this.tabPageSecureConnectHub);
            this.tabControl.Location = new System.Drawing.Point(0, 96);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(897, 493);
            this.tabControl.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTextsConfig);
            this.tabPage1.Controls.Add(this.propButtonUCEventMessageTexts);
            this.tabPage1.Controls.Add(this.checkBoxUCEventDetectionEnable);
            this.tabPage1.Controls.Add(this.buttonUCEventTimeStamps);
            this.tabPage1.Controls.Add(this.textBoxUCEventState);
            this.tabPage1.Controls.Add(this.comboBoxUCNotifyType);
            this.tabPage1.Controls.Add(this.bitStringUCAckedTransitions);
            this.tabPage1.Controls.Add(this.bitStringUCEventEnable);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(889, 467);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Ereignisbehandlung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // propButtonUCEventMessageTextsConfig
            // 
            this.propButtonUCEventMessageTextsConfig.Location = new System.Drawing.Point(233, 220);
            this.propButtonUCEventMessageTextsConfig.Margin = new System.Windows.Forms.Padding(4);
            this.propButtonUCEventMessageTextsConfig.Name = "propButtonUCEventMessageTextsConfig";
            this.propButtonUCEventMessageTextsConfig.PropertyId = ((BACnet.Types.BACnetPropertyID)(352));
            this.propButtonUCEventMessageTextsConfig.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTextsConfig.TabIndex = 55;
            // 
            // propButtonUCEventMessageTexts
            // 
            this.propButtonUCEventMessageTexts.Location = new System.Drawing.Point(233, 191);
            this.propButtonUCEventMessageTexts.Margin = new System.Windows.Forms.Padding(4);
            this.propButtonUCEventMessageTexts.Name = "propButtonUCEventMessageTexts";
            this.propButtonUCEventMessageTexts.PropertyId = ((BACnet.Types.BACnetPropertyID)(351));
            this.propButtonUCEventMessageTexts.Size = new System.Drawing.Size(200, 23);
            this.propButtonUCEventMessageTexts.TabIndex = 54;
            // 
            // checkBoxUCEventDetectionEnable
            // 
            this.checkBoxUCEventDetectionEnable.Location = new System.Drawing.Point(6, 6);
            this.checkBoxUCEventDetectionEnable.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCEventDetectionEnable.Name = "checkBoxUCEventDetectionEnable";
            this.checkBoxUCEventDetectionEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(353));
            this.checkBoxUCEventDetectionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCEventDetectionEnable.TabIndex = 50;
            // 
            // buttonUCEventTimeStamps
            // 
            this.buttonUCEventTimeStamps.Location = new System.Drawing.Point(233, 162);
            this.buttonUCEventTimeStamps.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUCEventTimeStamps.Name = "buttonUCEventTimeStamps";
            this.buttonUCEventTimeStamps.PropertyId = ((BACnet.Types.BACnetPropertyID)(130));
            this.buttonUCEventTimeStamps.Size = new System.Drawing.Size(200, 23);
            this.buttonUCEventTimeStamps.TabIndex = 49;
            // 
            // textBoxUCEventState
            // 
            this.textBoxUCEventState.Location = new System.Drawing.Point(233, 6);
            this.textBoxUCEventState.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCEventState.Name = "textBoxUCEventState";
            this.textBoxUCEventState.PropertyId = ((BACnet.Types.BACnetPropertyID)(36));
            this.textBoxUCEventState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCEventState.TabIndex = 48;
            // 
            // comboBoxUCNotifyType
            // 
            this.comboBoxUCNotifyType.Location = new System.Drawing.Point(6, 158);
            this.comboBoxUCNotifyType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCNotifyType.Name = "comboBoxUCNotifyType";
            this.comboBoxUCNotifyType.PropertyId = ((BACnet.Types.BACnetPropertyID)(72));
            this.comboBoxUCNotifyType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNotifyType.TabIndex = 47;
            // 
            // bitStringUCAckedTransitions
            // 
            this.bitStringUCAckedTransitions.Location = new System.Drawing.Point(233, 62);
            this.bitStringUCAckedTransitions.Margin = new System.Windows.Forms.Padding(4);
            this.bitStringUCAckedTransitions.Name = "bitStringUCAckedTransitions";
            this.bitStringUCAckedTransitions.PropertyId = ((BACnet.Types.BACnetPropertyID)(0));
            this.bitStringUCAckedTransitions.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCAckedTransitions.TabIndex = 38;
            // 
            // bitStringUCEventEnable
            // 
            this.bitStringUCEventEnable.Location = new System.Drawing.Point(6, 58);
            this.bitStringUCEventEnable.Margin = new System.Windows.Forms.Padding(4);
            this.bitStringUCEventEnable.Name = "bitStringUCEventEnable";
            this.bitStringUCEventEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(35));
            this.bitStringUCEventEnable.Size = new System.Drawing.Size(200, 94);
            this.bitStringUCEventEnable.TabIndex = 36;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.notificationClassUC);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(889, 467);
            this.tabPage3.TabIndex = 2;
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
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBoxUCCommandValidationResult);
            this.tabPage2.Controls.Add(this.textBoxUCCurrentHealth);
            this.tabPage2.Controls.Add(this.textBoxUCAdditionalReferencePorts);
            this.tabPage2.Controls.Add(this.checkBoxUCChangesPending);
            this.tabPage2.Controls.Add(this.numericUpDownUCReferencePort);
            this.tabPage2.Controls.Add(this.comboBoxUCProtocolLevel);
            this.tabPage2.Controls.Add(this.comboBoxUCNetworkType);
            this.tabPage2.Controls.Add(this.comboBoxUCReliability);
            this.tabPage2.Controls.Add(this.checkBoxUCReliabilityEvaluationInhibit);
            this.tabPage2.Controls.Add(this.textBoxUCProfileLocation);
            this.tabPage2.Controls.Add(this.textBoxUCProfileName);
            this.tabPage2.Controls.Add(this.textBoxUCDescr);
            this.tabPage2.Controls.Add(this.textBoxUCObjName);
            this.tabPage2.Controls.Add(this.checkBoxUCOutOfService);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(889, 467);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Datenbeschaffung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBoxUCCommandValidationResult
            // 
            this.textBoxUCCommandValidationResult.Location = new System.Drawing.Point(229, 336);
            this.textBoxUCCommandValidationResult.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCCommandValidationResult.Name = "textBoxUCCommandValidationResult";
            this.textBoxUCCommandValidationResult.PropertyId = ((BACnet.Types.BACnetPropertyID)(510));
            this.textBoxUCCommandValidationResult.Size = new System.Drawing.Size(653, 50);
            this.textBoxUCCommandValidationResult.TabIndex = 98;
            // 
            // textBoxUCCurrentHealth
            // 
            this.textBoxUCCurrentHealth.Location = new System.Drawing.Point(229, 278);
            this.textBoxUCCurrentHealth.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCCurrentHealth.Name = "textBoxUCCurrentHealth";
            this.textBoxUCCurrentHealth.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194307));
            this.textBoxUCCurrentHealth.Size = new System.Drawing.Size(653, 50);
            this.textBoxUCCurrentHealth.TabIndex = 97;
            // 
            // textBoxUCAdditionalReferencePorts
            // 
            this.textBoxUCAdditionalReferencePorts.Location = new System.Drawing.Point(6, 336);
            this.textBoxUCAdditionalReferencePorts.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCAdditionalReferencePorts.Name = "textBoxUCAdditionalReferencePorts";
            this.textBoxUCAdditionalReferencePorts.PropertyId = ((BACnet.Types.BACnetPropertyID)(508));
            this.textBoxUCAdditionalReferencePorts.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCAdditionalReferencePorts.TabIndex = 96;
            // 
            // checkBoxUCChangesPending
            // 
            this.checkBoxUCChangesPending.Location = new System.Drawing.Point(229, 6);
            this.checkBoxUCChangesPending.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCChangesPending.Name = "checkBoxUCChangesPending";
            this.checkBoxUCChangesPending.PropertyId = ((BACnet.Types.BACnetPropertyID)(416));
            this.checkBoxUCChangesPending.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCChangesPending.TabIndex = 76;
            // 
            // numericUpDownUCReferencePort
            // 
            this.numericUpDownUCReferencePort.Location = new System.Drawing.Point(6, 278);
            this.numericUpDownUCReferencePort.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCReferencePort.Name = "numericUpDownUCReferencePort";
            this.numericUpDownUCReferencePort.PropertyId = ((BACnet.Types.BACnetPropertyID)(483));
            this.numericUpDownUCReferencePort.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCReferencePort.TabIndex = 75;
            // 
            // comboBoxUCProtocolLevel
            // 
            this.comboBoxUCProtocolLevel.Location = new System.Drawing.Point(6, 222);
            this.comboBoxUCProtocolLevel.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCProtocolLevel.Name = "comboBoxUCProtocolLevel";
            this.comboBoxUCProtocolLevel.PropertyId = ((BACnet.Types.BACnetPropertyID)(482));
            this.comboBoxUCProtocolLevel.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCProtocolLevel.TabIndex = 74;
            // 
            // comboBoxUCNetworkType
            // 
            this.comboBoxUCNetworkType.Location = new System.Drawing.Point(6, 166);
            this.comboBoxUCNetworkType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCNetworkType.Name = "comboBoxUCNetworkType";
            this.comboBoxUCNetworkType.PropertyId = ((BACnet.Types.BACnetPropertyID)(427));
            this.comboBoxUCNetworkType.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCNetworkType.TabIndex = 73;
            // 
            // comboBoxUCReliability
            // 
            this.comboBoxUCReliability.Location = new System.Drawing.Point(6, 6);
            this.comboBoxUCReliability.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCReliability.Name = "comboBoxUCReliability";
            this.comboBoxUCReliability.PropertyId = ((BACnet.Types.BACnetPropertyID)(103));
            this.comboBoxUCReliability.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCReliability.TabIndex = 72;
            // 
            // checkBoxUCReliabilityEvaluationInhibit
            // 
            this.checkBoxUCReliabilityEvaluationInhibit.Location = new System.Drawing.Point(6, 62);
            this.checkBoxUCReliabilityEvaluationInhibit.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCReliabilityEvaluationInhibit.Name = "checkBoxUCReliabilityEvaluationInhibit";
            this.checkBoxUCReliabilityEvaluationInhibit.PropertyId = ((BACnet.Types.BACnetPropertyID)(357));
            this.checkBoxUCReliabilityEvaluationInhibit.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCReliabilityEvaluationInhibit.TabIndex = 67;
            // 
            // textBoxUCProfileLocation
            // 
            this.textBoxUCProfileLocation.Location = new System.Drawing.Point(452, 174);
            this.textBoxUCProfileLocation.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCProfileLocation.Name = "textBoxUCProfileLocation";
            this.textBoxUCProfileLocation.PropertyId = ((BACnet.Types.BACnetPropertyID)(485));
            this.textBoxUCProfileLocation.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileLocation.TabIndex = 59;
            // 
            // textBoxUCProfileName
            // 
            this.textBoxUCProfileName.Location = new System.Drawing.Point(452, 118);
            this.textBoxUCProfileName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCProfileName.Name = "textBoxUCProfileName";
            this.textBoxUCProfileName.PropertyId = ((BACnet.Types.BACnetPropertyID)(168));
            this.textBoxUCProfileName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCProfileName.TabIndex = 58;
            // 
            // textBoxUCDescr
            // 
            this.textBoxUCDescr.Location = new System.Drawing.Point(452, 62);
            this.textBoxUCDescr.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCDescr.Name = "textBoxUCDescr";
            this.textBoxUCDescr.PropertyId = ((BACnet.Types.BACnetPropertyID)(28));
            this.textBoxUCDescr.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCDescr.TabIndex = 57;
            // 
            // textBoxUCObjName
            // 
            this.textBoxUCObjName.Location = new System.Drawing.Point(452, 6);
            this.textBoxUCObjName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCObjName.Name = "textBoxUCObjName";
            this.textBoxUCObjName.PropertyId = ((BACnet.Types.BACnetPropertyID)(77));
            this.textBoxUCObjName.Size = new System.Drawing.Size(431, 50);
            this.textBoxUCObjName.TabIndex = 56;
            // 
            // checkBoxUCOutOfService
            // 
            this.checkBoxUCOutOfService.Location = new System.Drawing.Point(6, 114);
            this.checkBoxUCOutOfService.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCOutOfService.Name = "checkBoxUCOutOfService";
            this.checkBoxUCOutOfService.PropertyId = ((BACnet.Types.BACnetPropertyID)(81));
            this.checkBoxUCOutOfService.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCOutOfService.TabIndex = 36;
            // 
            // tabPageIPV4
            // 
            this.tabPageIPV4.Controls.Add(this.buttonUCIpv4RoutingTable);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpv4MacAddress);
            this.tabPageIPV4.Controls.Add(this.numericUpDownUCIpv4ApduLength);
            this.tabPageIPV4.Controls.Add(this.comboBoxUCIpv4NetworkNumberQuality);
            this.tabPageIPV4.Controls.Add(this.numericUpDownUCIpv4NetworkNumber);
            this.tabPageIPV4.Controls.Add(this.listBoxUCIpDnsServer);
            this.tabPageIPV4.Controls.Add(this.numericUpIpv4DownUCUnitFdSubscriptionLifetime);
            this.tabPageIPV4.Controls.Add(this.numericUpDownUCUnitIpDhcpLeaseTimeRemaining);
            this.tabPageIPV4.Controls.Add(this.numericUpDownUCUnitIpDhcpLeaseTime);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpv4FdBbmdAddress);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpv4BbmdForeignDeviceTable);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpv4BbmdBroadcastDistributionTable);
            this.tabPageIPV4.Controls.Add(this.checkBoxUCIpv4BbmdAcceptFdRegistrations);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpGlobalAddress);
            this.tabPageIPV4.Controls.Add(this.checkBoxUCIpNatTraversal);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpDhcpServer);
            this.tabPageIPV4.Controls.Add(this.checkBoxUCIpDhcpEnable);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpMulticastAddress);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpDefaultGateway);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpSubnetMask);
            this.tabPageIPV4.Controls.Add(this.numericUpDownUCIpUdpPort);
            this.tabPageIPV4.Controls.Add(this.textBoxUCIpAddress);
            this.tabPageIPV4.Controls.Add(this.comboBoxUCIpMode);
            this.tabPageIPV4.Location = new System.Drawing.Point(4, 22);
            this.tabPageIPV4.Name = "tabPageIPV4";
            this.tabPageIPV4.Size = new System.Drawing.Size(889, 467);
            this.tabPageIPV4.TabIndex = 3;
            this.tabPageIPV4.Text = "IP V4";
            this.tabPageIPV4.UseVisualStyleBackColor = true;
            // 
            // buttonUCIpv4RoutingTable
            // 
            this.buttonUCIpv4RoutingTable.Location = new System.Drawing.Point(6, 357);
            this.buttonUCIpv4RoutingTable.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUCIpv4RoutingTable.Name = "buttonUCIpv4RoutingTable";
            this.buttonUCIpv4RoutingTable.PropertyId = ((BACnet.Types.BACnetPropertyID)(428));
            this.buttonUCIpv4RoutingTable.Size = new System.Drawing.Size(200, 23);
            this.buttonUCIpv4RoutingTable.TabIndex = 107;
            // 
            // textBoxUCIpv4MacAddress
            // 
            this.textBoxUCIpv4MacAddress.Location = new System.Drawing.Point(6, 181);
            this.textBoxUCIpv4MacAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpv4MacAddress.Name = "textBoxUCIpv4MacAddress";
            this.textBoxUCIpv4MacAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(423));
            this.textBoxUCIpv4MacAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpv4MacAddress.TabIndex = 106;
            // 
            // numericUpDownUCIpv4ApduLength
            // 
            this.numericUpDownUCIpv4ApduLength.Location = new System.Drawing.Point(6, 123);
            this.numericUpDownUCIpv4ApduLength.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCIpv4ApduLength.Name = "numericUpDownUCIpv4ApduLength";
            this.numericUpDownUCIpv4ApduLength.PropertyId = ((BACnet.Types.BACnetPropertyID)(399));
            this.numericUpDownUCIpv4ApduLength.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCIpv4ApduLength.TabIndex = 105;
            // 
            // comboBoxUCIpv4NetworkNumberQuality
            // 
            this.comboBoxUCIpv4NetworkNumberQuality.Location = new System.Drawing.Point(6, 64);
            this.comboBoxUCIpv4NetworkNumberQuality.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCIpv4NetworkNumberQuality.Name = "comboBoxUCIpv4NetworkNumberQuality";
            this.comboBoxUCIpv4NetworkNumberQuality.PropertyId = ((BACnet.Types.BACnetPropertyID)(426));
            this.comboBoxUCIpv4NetworkNumberQuality.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCIpv4NetworkNumberQuality.TabIndex = 104;
            // 
            // numericUpDownUCIpv4NetworkNumber
            // 
            this.numericUpDownUCIpv4NetworkNumber.Location = new System.Drawing.Point(6, 6);
            this.numericUpDownUCIpv4NetworkNumber.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCIpv4NetworkNumber.Name = "numericUpDownUCIpv4NetworkNumber";
            this.numericUpDownUCIpv4NetworkNumber.PropertyId = ((BACnet.Types.BACnetPropertyID)(425));
            this.numericUpDownUCIpv4NetworkNumber.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCIpv4NetworkNumber.TabIndex = 103;
            // 
            // listBoxUCIpDnsServer
            // 
            this.listBoxUCIpDnsServer.EditOnly = false;
            this.listBoxUCIpDnsServer.Location = new System.Drawing.Point(450, 180);
            this.listBoxUCIpDnsServer.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxUCIpDnsServer.Name = "listBoxUCIpDnsServer";
            this.listBoxUCIpDnsServer.PropertyId = ((BACnet.Types.BACnetPropertyID)(406));
            this.listBoxUCIpDnsServer.ReadOnly = true;
            this.listBoxUCIpDnsServer.Size = new System.Drawing.Size(200, 79);
            this.listBoxUCIpDnsServer.TabIndex = 102;
            // 
            // numericUpIpv4DownUCUnitFdSubscriptionLifetime
            // 
            this.numericUpIpv4DownUCUnitFdSubscriptionLifetime.Location = new System.Drawing.Point(229, 349);
            this.numericUpIpv4DownUCUnitFdSubscriptionLifetime.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpIpv4DownUCUnitFdSubscriptionLifetime.Name = "numericUpIpv4DownUCUnitFdSubscriptionLifetime";
            this.numericUpIpv4DownUCUnitFdSubscriptionLifetime.PropertyId = ((BACnet.Types.BACnetPropertyID)(419));
            this.numericUpIpv4DownUCUnitFdSubscriptionLifetime.Size = new System.Drawing.Size(200, 50);
            this.numericUpIpv4DownUCUnitFdSubscriptionLifetime.TabIndex = 101;
            // 
            // numericUpDownUCUnitIpDhcpLeaseTimeRemaining
            // 
            this.numericUpDownUCUnitIpDhcpLeaseTimeRemaining.Location = new System.Drawing.Point(449, 379);
            this.numericUpDownUCUnitIpDhcpLeaseTimeRemaining.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCUnitIpDhcpLeaseTimeRemaining.Name = "numericUpDownUCUnitIpDhcpLeaseTimeRemaining";
            this.numericUpDownUCUnitIpDhcpLeaseTimeRemaining.PropertyId = ((BACnet.Types.BACnetPropertyID)(404));
            this.numericUpDownUCUnitIpDhcpLeaseTimeRemaining.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCUnitIpDhcpLeaseTimeRemaining.TabIndex = 100;
            // 
            // numericUpDownUCUnitIpDhcpLeaseTime
            // 
            this.numericUpDownUCUnitIpDhcpLeaseTime.Location = new System.Drawing.Point(449, 321);
            this.numericUpDownUCUnitIpDhcpLeaseTime.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCUnitIpDhcpLeaseTime.Name = "numericUpDownUCUnitIpDhcpLeaseTime";
            this.numericUpDownUCUnitIpDhcpLeaseTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(403));
            this.numericUpDownUCUnitIpDhcpLeaseTime.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCUnitIpDhcpLeaseTime.TabIndex = 99;
            // 
            // textBoxUCIpv4FdBbmdAddress
            // 
            this.textBoxUCIpv4FdBbmdAddress.Location = new System.Drawing.Point(229, 290);
            this.textBoxUCIpv4FdBbmdAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpv4FdBbmdAddress.Name = "textBoxUCIpv4FdBbmdAddress";
            this.textBoxUCIpv4FdBbmdAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(418));
            this.textBoxUCIpv4FdBbmdAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpv4FdBbmdAddress.TabIndex = 97;
            // 
            // textBoxUCIpv4BbmdForeignDeviceTable
            // 
            this.textBoxUCIpv4BbmdForeignDeviceTable.Location = new System.Drawing.Point(229, 232);
            this.textBoxUCIpv4BbmdForeignDeviceTable.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpv4BbmdForeignDeviceTable.Name = "textBoxUCIpv4BbmdForeignDeviceTable";
            this.textBoxUCIpv4BbmdForeignDeviceTable.PropertyId = ((BACnet.Types.BACnetPropertyID)(415));
            this.textBoxUCIpv4BbmdForeignDeviceTable.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpv4BbmdForeignDeviceTable.TabIndex = 96;
            // 
            // textBoxUCIpv4BbmdBroadcastDistributionTable
            // 
            this.textBoxUCIpv4BbmdBroadcastDistributionTable.Location = new System.Drawing.Point(229, 119);
            this.textBoxUCIpv4BbmdBroadcastDistributionTable.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpv4BbmdBroadcastDistributionTable.Name = "textBoxUCIpv4BbmdBroadcastDistributionTable";
            this.textBoxUCIpv4BbmdBroadcastDistributionTable.PropertyId = ((BACnet.Types.BACnetPropertyID)(414));
            this.textBoxUCIpv4BbmdBroadcastDistributionTable.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpv4BbmdBroadcastDistributionTable.TabIndex = 95;
            // 
            // checkBoxUCIpv4BbmdAcceptFdRegistrations
            // 
            this.checkBoxUCIpv4BbmdAcceptFdRegistrations.Location = new System.Drawing.Point(229, 177);
            this.checkBoxUCIpv4BbmdAcceptFdRegistrations.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCIpv4BbmdAcceptFdRegistrations.Name = "checkBoxUCIpv4BbmdAcceptFdRegistrations";
            this.checkBoxUCIpv4BbmdAcceptFdRegistrations.PropertyId = ((BACnet.Types.BACnetPropertyID)(413));
            this.checkBoxUCIpv4BbmdAcceptFdRegistrations.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCIpv4BbmdAcceptFdRegistrations.TabIndex = 94;
            // 
            // textBoxUCIpGlobalAddress
            // 
            this.textBoxUCIpGlobalAddress.Location = new System.Drawing.Point(229, 60);
            this.textBoxUCIpGlobalAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpGlobalAddress.Name = "textBoxUCIpGlobalAddress";
            this.textBoxUCIpGlobalAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(407));
            this.textBoxUCIpGlobalAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpGlobalAddress.TabIndex = 93;
            // 
            // checkBoxUCIpNatTraversal
            // 
            this.checkBoxUCIpNatTraversal.Location = new System.Drawing.Point(229, 6);
            this.checkBoxUCIpNatTraversal.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCIpNatTraversal.Name = "checkBoxUCIpNatTraversal";
            this.checkBoxUCIpNatTraversal.PropertyId = ((BACnet.Types.BACnetPropertyID)(410));
            this.checkBoxUCIpNatTraversal.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCIpNatTraversal.TabIndex = 92;
            // 
            // textBoxUCIpDhcpServer
            // 
            this.textBoxUCIpDhcpServer.Location = new System.Drawing.Point(670, 6);
            this.textBoxUCIpDhcpServer.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpDhcpServer.Name = "textBoxUCIpDhcpServer";
            this.textBoxUCIpDhcpServer.PropertyId = ((BACnet.Types.BACnetPropertyID)(405));
            this.textBoxUCIpDhcpServer.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpDhcpServer.TabIndex = 91;
            // 
            // checkBoxUCIpDhcpEnable
            // 
            this.checkBoxUCIpDhcpEnable.Location = new System.Drawing.Point(449, 267);
            this.checkBoxUCIpDhcpEnable.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCIpDhcpEnable.Name = "checkBoxUCIpDhcpEnable";
            this.checkBoxUCIpDhcpEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(402));
            this.checkBoxUCIpDhcpEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCIpDhcpEnable.TabIndex = 88;
            // 
            // textBoxUCIpMulticastAddress
            // 
            this.textBoxUCIpMulticastAddress.Location = new System.Drawing.Point(6, 388);
            this.textBoxUCIpMulticastAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpMulticastAddress.Name = "textBoxUCIpMulticastAddress";
            this.textBoxUCIpMulticastAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(409));
            this.textBoxUCIpMulticastAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpMulticastAddress.TabIndex = 86;
            // 
            // textBoxUCIpDefaultGateway
            // 
            this.textBoxUCIpDefaultGateway.Location = new System.Drawing.Point(449, 122);
            this.textBoxUCIpDefaultGateway.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpDefaultGateway.Name = "textBoxUCIpDefaultGateway";
            this.textBoxUCIpDefaultGateway.PropertyId = ((BACnet.Types.BACnetPropertyID)(401));
            this.textBoxUCIpDefaultGateway.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpDefaultGateway.TabIndex = 85;
            // 
            // textBoxUCIpSubnetMask
            // 
            this.textBoxUCIpSubnetMask.Location = new System.Drawing.Point(450, 64);
            this.textBoxUCIpSubnetMask.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpSubnetMask.Name = "textBoxUCIpSubnetMask";
            this.textBoxUCIpSubnetMask.PropertyId = ((BACnet.Types.BACnetPropertyID)(411));
            this.textBoxUCIpSubnetMask.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpSubnetMask.TabIndex = 84;
            // 
            // numericUpDownUCIpUdpPort
            // 
            this.numericUpDownUCIpUdpPort.Location = new System.Drawing.Point(6, 298);
            this.numericUpDownUCIpUdpPort.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCIpUdpPort.Name = "numericUpDownUCIpUdpPort";
            this.numericUpDownUCIpUdpPort.PropertyId = ((BACnet.Types.BACnetPropertyID)(412));
            this.numericUpDownUCIpUdpPort.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCIpUdpPort.TabIndex = 83;
            // 
            // textBoxUCIpAddress
            // 
            this.textBoxUCIpAddress.Location = new System.Drawing.Point(450, 6);
            this.textBoxUCIpAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpAddress.Name = "textBoxUCIpAddress";
            this.textBoxUCIpAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(400));
            this.textBoxUCIpAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpAddress.TabIndex = 82;
            // 
            // comboBoxUCIpMode
            // 
            this.comboBoxUCIpMode.Location = new System.Drawing.Point(6, 240);
            this.comboBoxUCIpMode.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCIpMode.Name = "comboBoxUCIpMode";
            this.comboBoxUCIpMode.PropertyId = ((BACnet.Types.BACnetPropertyID)(408));
            this.comboBoxUCIpMode.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCIpMode.TabIndex = 74;
            // 
            // tabPageIPV6
            // 
            this.tabPageIPV6.Controls.Add(this.numericUpDownUCIpv6UnitFdSubscriptionLifetime);
            this.tabPageIPV6.Controls.Add(this.textBoxUCIpv6FdBbmdAddress);
            this.tabPageIPV6.Controls.Add(this.textBoxUCIpv6BbmdForeignDeviceTable);
            this.tabPageIPV6.Controls.Add(this.textBoxUCIpv6BbmdBroadcastDistributionTable);
            this.tabPageIPV6.Controls.Add(this.checkBoxUCIpv6BbmdAcceptFdRegistrations);
            this.tabPageIPV6.Controls.Add(this.buttonUCIpv6RoutingTable);
            this.tabPageIPV6.Controls.Add(this.buttonUCVirtualMACAddressTable);
            this.tabPageIPV6.Controls.Add(this.textBoxUCIpv6MacAddress);
            this.tabPageIPV6.Controls.Add(this.numericUpDownUCIpv6ApduLength);
            this.tabPageIPV6.Controls.Add(this.comboBoxUCIpv6NetworkNumberQuality);
            this.tabPageIPV6.Controls.Add(this.numericUpDownUCIpv6NetworkNumber);
            this.tabPageIPV6.Controls.Add(this.listBoxUCIpV6DnsServer);
            this.tabPageIPV6.Controls.Add(this.numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining);
            this.tabPageIPV6.Controls.Add(this.numericUpDownUCUnitIpV6DhcpLeaseTime);
            this.tabPageIPV6.Controls.Add(this.textBoxUCIpV6ZoneIndex);
            this.tabPageIPV6.Controls.Add(this.textBoxUCIpV6DhcpServer);
            this.tabPageIPV6.Controls.Add(this.checkBoxUCIpV6AutoAddressingEnable);
            this.tabPageIPV6.Controls.Add(this.textBoxUCIpV6MulticastAddress);
            this.tabPageIPV6.Controls.Add(this.textBoxUCIpV6DefaultGateway);
            this.tabPageIPV6.Controls.Add(this.numericUpDownUCIpV6UdpPort);
            this.tabPageIPV6.Controls.Add(this.numericUpDownUCIpV6PrefixLength);
            this.tabPageIPV6.Controls.Add(this.textBoxUCIpV6Address);
            this.tabPageIPV6.Controls.Add(this.comboBoxUCIpV6Mode);
            this.tabPageIPV6.Location = new System.Drawing.Point(4, 22);
            this.tabPageIPV6.Name = "tabPageIPV6";
            this.tabPageIPV6.Size = new System.Drawing.Size(889, 467);
            this.tabPageIPV6.TabIndex = 4;
            this.tabPageIPV6.Text = "IP V6";
            this.tabPageIPV6.UseVisualStyleBackColor = true;
            // 
            // numericUpDownUCIpv6UnitFdSubscriptionLifetime
            // 
            this.numericUpDownUCIpv6UnitFdSubscriptionLifetime.Location = new System.Drawing.Point(229, 273);
            this.numericUpDownUCIpv6UnitFdSubscriptionLifetime.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCIpv6UnitFdSubscriptionLifetime.Name = "numericUpDownUCIpv6UnitFdSubscriptionLifetime";
            this.numericUpDownUCIpv6UnitFdSubscriptionLifetime.PropertyId = ((BACnet.Types.BACnetPropertyID)(419));
            this.numericUpDownUCIpv6UnitFdSubscriptionLifetime.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCIpv6UnitFdSubscriptionLifetime.TabIndex = 117;
            // 
            // textBoxUCIpv6FdBbmdAddress
            // 
            this.textBoxUCIpv6FdBbmdAddress.Location = new System.Drawing.Point(229, 214);
            this.textBoxUCIpv6FdBbmdAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpv6FdBbmdAddress.Name = "textBoxUCIpv6FdBbmdAddress";
            this.textBoxUCIpv6FdBbmdAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(418));
            this.textBoxUCIpv6FdBbmdAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpv6FdBbmdAddress.TabIndex = 116;
            // 
            // textBoxUCIpv6BbmdForeignDeviceTable
            // 
            this.textBoxUCIpv6BbmdForeignDeviceTable.Location = new System.Drawing.Point(229, 156);
            this.textBoxUCIpv6BbmdForeignDeviceTable.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpv6BbmdForeignDeviceTable.Name = "textBoxUCIpv6BbmdForeignDeviceTable";
            this.textBoxUCIpv6BbmdForeignDeviceTable.PropertyId = ((BACnet.Types.BACnetPropertyID)(415));
            this.textBoxUCIpv6BbmdForeignDeviceTable.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpv6BbmdForeignDeviceTable.TabIndex = 115;
            // 
            // textBoxUCIpv6BbmdBroadcastDistributionTable
            // 
            this.textBoxUCIpv6BbmdBroadcastDistributionTable.Location = new System.Drawing.Point(229, 43);
            this.textBoxUCIpv6BbmdBroadcastDistributionTable.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpv6BbmdBroadcastDistributionTable.Name = "textBoxUCIpv6BbmdBroadcastDistributionTable";
            this.textBoxUCIpv6BbmdBroadcastDistributionTable.PropertyId = ((BACnet.Types.BACnetPropertyID)(414));
            this.textBoxUCIpv6BbmdBroadcastDistributionTable.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpv6BbmdBroadcastDistributionTable.TabIndex = 114;
            // 
            // checkBoxUCIpv6BbmdAcceptFdRegistrations
            // 
            this.checkBoxUCIpv6BbmdAcceptFdRegistrations.Location = new System.Drawing.Point(229, 101);
            this.checkBoxUCIpv6BbmdAcceptFdRegistrations.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCIpv6BbmdAcceptFdRegistrations.Name = "checkBoxUCIpv6BbmdAcceptFdRegistrations";
            this.checkBoxUCIpv6BbmdAcceptFdRegistrations.PropertyId = ((BACnet.Types.BACnetPropertyID)(413));
            this.checkBoxUCIpv6BbmdAcceptFdRegistrations.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCIpv6BbmdAcceptFdRegistrations.TabIndex = 113;
            // 
            // buttonUCIpv6RoutingTable
            // 
            this.buttonUCIpv6RoutingTable.Location = new System.Drawing.Point(229, 12);
            this.buttonUCIpv6RoutingTable.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUCIpv6RoutingTable.Name = "buttonUCIpv6RoutingTable";
            this.buttonUCIpv6RoutingTable.PropertyId = ((BACnet.Types.BACnetPropertyID)(428));
            this.buttonUCIpv6RoutingTable.Size = new System.Drawing.Size(200, 23);
            this.buttonUCIpv6RoutingTable.TabIndex = 112;
            // 
            // buttonUCVirtualMACAddressTable
            // 
            this.buttonUCVirtualMACAddressTable.Location = new System.Drawing.Point(6, 238);
            this.buttonUCVirtualMACAddressTable.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUCVirtualMACAddressTable.Name = "buttonUCVirtualMACAddressTable";
            this.buttonUCVirtualMACAddressTable.PropertyId = ((BACnet.Types.BACnetPropertyID)(429));
            this.buttonUCVirtualMACAddressTable.Size = new System.Drawing.Size(200, 23);
            this.buttonUCVirtualMACAddressTable.TabIndex = 111;
            // 
            // textBoxUCIpv6MacAddress
            // 
            this.textBoxUCIpv6MacAddress.Location = new System.Drawing.Point(6, 180);
            this.textBoxUCIpv6MacAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpv6MacAddress.Name = "textBoxUCIpv6MacAddress";
            this.textBoxUCIpv6MacAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(423));
            this.textBoxUCIpv6MacAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpv6MacAddress.TabIndex = 110;
            // 
            // numericUpDownUCIpv6ApduLength
            // 
            this.numericUpDownUCIpv6ApduLength.Location = new System.Drawing.Point(6, 122);
            this.numericUpDownUCIpv6ApduLength.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCIpv6ApduLength.Name = "numericUpDownUCIpv6ApduLength";
            this.numericUpDownUCIpv6ApduLength.PropertyId = ((BACnet.Types.BACnetPropertyID)(399));
            this.numericUpDownUCIpv6ApduLength.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCIpv6ApduLength.TabIndex = 109;
            // 
            // comboBoxUCIpv6NetworkNumberQuality
            // 
            this.comboBoxUCIpv6NetworkNumberQuality.Location = new System.Drawing.Point(6, 64);
            this.comboBoxUCIpv6NetworkNumberQuality.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCIpv6NetworkNumberQuality.Name = "comboBoxUCIpv6NetworkNumberQuality";
            this.comboBoxUCIpv6NetworkNumberQuality.PropertyId = ((BACnet.Types.BACnetPropertyID)(426));
            this.comboBoxUCIpv6NetworkNumberQuality.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCIpv6NetworkNumberQuality.TabIndex = 108;
            // 
            // numericUpDownUCIpv6NetworkNumber
            // 
            this.numericUpDownUCIpv6NetworkNumber.Location = new System.Drawing.Point(6, 6);
            this.numericUpDownUCIpv6NetworkNumber.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCIpv6NetworkNumber.Name = "numericUpDownUCIpv6NetworkNumber";
            this.numericUpDownUCIpv6NetworkNumber.PropertyId = ((BACnet.Types.BACnetPropertyID)(425));
            this.numericUpDownUCIpv6NetworkNumber.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCIpv6NetworkNumber.TabIndex = 107;
            // 
            // listBoxUCIpV6DnsServer
            // 
            this.listBoxUCIpV6DnsServer.EditOnly = false;
            this.listBoxUCIpV6DnsServer.Location = new System.Drawing.Point(450, 64);
            this.listBoxUCIpV6DnsServer.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxUCIpV6DnsServer.Name = "listBoxUCIpV6DnsServer";
            this.listBoxUCIpV6DnsServer.PropertyId = ((BACnet.Types.BACnetPropertyID)(441));
            this.listBoxUCIpV6DnsServer.ReadOnly = true;
            this.listBoxUCIpV6DnsServer.Size = new System.Drawing.Size(200, 79);
            this.listBoxUCIpV6DnsServer.TabIndex = 103;
            // 
            // numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining
            // 
            this.numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining.Location = new System.Drawing.Point(449, 263);
            this.numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining.Name = "numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining";
            this.numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining.PropertyId = ((BACnet.Types.BACnetPropertyID)(444));
            this.numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining.TabIndex = 102;
            // 
            // numericUpDownUCUnitIpV6DhcpLeaseTime
            // 
            this.numericUpDownUCUnitIpV6DhcpLeaseTime.Location = new System.Drawing.Point(449, 205);
            this.numericUpDownUCUnitIpV6DhcpLeaseTime.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCUnitIpV6DhcpLeaseTime.Name = "numericUpDownUCUnitIpV6DhcpLeaseTime";
            this.numericUpDownUCUnitIpV6DhcpLeaseTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(443));
            this.numericUpDownUCUnitIpV6DhcpLeaseTime.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCUnitIpV6DhcpLeaseTime.TabIndex = 101;
            // 
            // textBoxUCIpV6ZoneIndex
            // 
            this.textBoxUCIpV6ZoneIndex.Location = new System.Drawing.Point(450, 379);
            this.textBoxUCIpV6ZoneIndex.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpV6ZoneIndex.Name = "textBoxUCIpV6ZoneIndex";
            this.textBoxUCIpV6ZoneIndex.PropertyId = ((BACnet.Types.BACnetPropertyID)(446));
            this.textBoxUCIpV6ZoneIndex.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpV6ZoneIndex.TabIndex = 98;
            // 
            // textBoxUCIpV6DhcpServer
            // 
            this.textBoxUCIpV6DhcpServer.Location = new System.Drawing.Point(449, 321);
            this.textBoxUCIpV6DhcpServer.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpV6DhcpServer.Name = "textBoxUCIpV6DhcpServer";
            this.textBoxUCIpV6DhcpServer.PropertyId = ((BACnet.Types.BACnetPropertyID)(445));
            this.textBoxUCIpV6DhcpServer.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpV6DhcpServer.TabIndex = 97;
            // 
            // checkBoxUCIpV6AutoAddressingEnable
            // 
            this.checkBoxUCIpV6AutoAddressingEnable.Location = new System.Drawing.Point(449, 151);
            this.checkBoxUCIpV6AutoAddressingEnable.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCIpV6AutoAddressingEnable.Name = "checkBoxUCIpV6AutoAddressingEnable";
            this.checkBoxUCIpV6AutoAddressingEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(442));
            this.checkBoxUCIpV6AutoAddressingEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCIpV6AutoAddressingEnable.TabIndex = 94;
            // 
            // textBoxUCIpV6MulticastAddress
            // 
            this.textBoxUCIpV6MulticastAddress.Location = new System.Drawing.Point(6, 385);
            this.textBoxUCIpV6MulticastAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpV6MulticastAddress.Name = "textBoxUCIpV6MulticastAddress";
            this.textBoxUCIpV6MulticastAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(440));
            this.textBoxUCIpV6MulticastAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpV6MulticastAddress.TabIndex = 89;
            // 
            // textBoxUCIpV6DefaultGateway
            // 
            this.textBoxUCIpV6DefaultGateway.Location = new System.Drawing.Point(450, 6);
            this.textBoxUCIpV6DefaultGateway.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpV6DefaultGateway.Name = "textBoxUCIpV6DefaultGateway";
            this.textBoxUCIpV6DefaultGateway.PropertyId = ((BACnet.Types.BACnetPropertyID)(439));
            this.textBoxUCIpV6DefaultGateway.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpV6DefaultGateway.TabIndex = 88;
            // 
            // numericUpDownUCIpV6UdpPort
            // 
            this.numericUpDownUCIpV6UdpPort.Location = new System.Drawing.Point(6, 327);
            this.numericUpDownUCIpV6UdpPort.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCIpV6UdpPort.Name = "numericUpDownUCIpV6UdpPort";
            this.numericUpDownUCIpV6UdpPort.PropertyId = ((BACnet.Types.BACnetPropertyID)(438));
            this.numericUpDownUCIpV6UdpPort.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCIpV6UdpPort.TabIndex = 85;
            // 
            // numericUpDownUCIpV6PrefixLength
            // 
            this.numericUpDownUCIpV6PrefixLength.Location = new System.Drawing.Point(229, 389);
            this.numericUpDownUCIpV6PrefixLength.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCIpV6PrefixLength.Name = "numericUpDownUCIpV6PrefixLength";
            this.numericUpDownUCIpV6PrefixLength.PropertyId = ((BACnet.Types.BACnetPropertyID)(437));
            this.numericUpDownUCIpV6PrefixLength.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCIpV6PrefixLength.TabIndex = 84;
            // 
            // textBoxUCIpV6Address
            // 
            this.textBoxUCIpV6Address.Location = new System.Drawing.Point(229, 331);
            this.textBoxUCIpV6Address.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIpV6Address.Name = "textBoxUCIpV6Address";
            this.textBoxUCIpV6Address.PropertyId = ((BACnet.Types.BACnetPropertyID)(436));
            this.textBoxUCIpV6Address.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIpV6Address.TabIndex = 83;
            // 
            // comboBoxUCIpV6Mode
            // 
            this.comboBoxUCIpV6Mode.Location = new System.Drawing.Point(6, 269);
            this.comboBoxUCIpV6Mode.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCIpV6Mode.Name = "comboBoxUCIpV6Mode";
            this.comboBoxUCIpV6Mode.PropertyId = ((BACnet.Types.BACnetPropertyID)(435));
            this.comboBoxUCIpV6Mode.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCIpV6Mode.TabIndex = 75;
            // 
            // tabPageMSTP
            // 
            this.tabPageMSTP.Controls.Add(this.textBoxUCMstpMacAddress);
            this.tabPageMSTP.Controls.Add(this.buttonUCMstpRoutingTable);
            this.tabPageMSTP.Controls.Add(this.numericUpDownUCMstpApduLength);
            this.tabPageMSTP.Controls.Add(this.comboBoxUCMstpNetworkNumberQuality);
            this.tabPageMSTP.Controls.Add(this.numericUpDownUCMstpNetworkNumber);
            this.tabPageMSTP.Controls.Add(this.textBoxUCSubordinateAddressBinding);
            this.tabPageMSTP.Controls.Add(this.checkBoxUCAutoSubordinateDiscovery);
            this.tabPageMSTP.Controls.Add(this.textBoxUCManualSubordinateAddressBinding);
            this.tabPageMSTP.Controls.Add(this.checkBoxUCSubordinateProxyEnable);
            this.tabPageMSTP.Controls.Add(this.numericUpDownUCMaxInfoFrames);
            this.tabPageMSTP.Controls.Add(this.numericUpDownUCMaxManager);
            this.tabPageMSTP.Location = new System.Drawing.Point(4, 22);
            this.tabPageMSTP.Name = "tabPageMSTP";
            this.tabPageMSTP.Size = new System.Drawing.Size(889, 467);
            this.tabPageMSTP.TabIndex = 5;
            this.tabPageMSTP.Text = "MSTP";
            this.tabPageMSTP.UseVisualStyleBackColor = true;
            // 
            // textBoxUCMstpMacAddress
            // 
            this.textBoxUCMstpMacAddress.Location = new System.Drawing.Point(233, 6);
            this.textBoxUCMstpMacAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCMstpMacAddress.Name = "textBoxUCMstpMacAddress";
            this.textBoxUCMstpMacAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(423));
            this.textBoxUCMstpMacAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCMstpMacAddress.TabIndex = 103;
            // 
            // buttonUCMstpRoutingTable
            // 
            this.buttonUCMstpRoutingTable.Location = new System.Drawing.Point(6, 181);
            this.buttonUCMstpRoutingTable.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUCMstpRoutingTable.Name = "buttonUCMstpRoutingTable";
            this.buttonUCMstpRoutingTable.PropertyId = ((BACnet.Types.BACnetPropertyID)(428));
            this.buttonUCMstpRoutingTable.Size = new System.Drawing.Size(200, 23);
            this.buttonUCMstpRoutingTable.TabIndex = 102;
            // 
            // numericUpDownUCMstpApduLength
            // 
            this.numericUpDownUCMstpApduLength.Location = new System.Drawing.Point(6, 123);
            this.numericUpDownUCMstpApduLength.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCMstpApduLength.Name = "numericUpDownUCMstpApduLength";
            this.numericUpDownUCMstpApduLength.PropertyId = ((BACnet.Types.BACnetPropertyID)(399));
            this.numericUpDownUCMstpApduLength.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCMstpApduLength.TabIndex = 101;
            // 
            // comboBoxUCMstpNetworkNumberQuality
            // 
            this.comboBoxUCMstpNetworkNumberQuality.Location = new System.Drawing.Point(6, 64);
            this.comboBoxUCMstpNetworkNumberQuality.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCMstpNetworkNumberQuality.Name = "comboBoxUCMstpNetworkNumberQuality";
            this.comboBoxUCMstpNetworkNumberQuality.PropertyId = ((BACnet.Types.BACnetPropertyID)(426));
            this.comboBoxUCMstpNetworkNumberQuality.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCMstpNetworkNumberQuality.TabIndex = 100;
            // 
            // numericUpDownUCMstpNetworkNumber
            // 
            this.numericUpDownUCMstpNetworkNumber.Location = new System.Drawing.Point(6, 6);
            this.numericUpDownUCMstpNetworkNumber.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCMstpNetworkNumber.Name = "numericUpDownUCMstpNetworkNumber";
            this.numericUpDownUCMstpNetworkNumber.PropertyId = ((BACnet.Types.BACnetPropertyID)(425));
            this.numericUpDownUCMstpNetworkNumber.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCMstpNetworkNumber.TabIndex = 99;
            // 
            // textBoxUCSubordinateAddressBinding
            // 
            this.textBoxUCSubordinateAddressBinding.Location = new System.Drawing.Point(6, 379);
            this.textBoxUCSubordinateAddressBinding.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSubordinateAddressBinding.Name = "textBoxUCSubordinateAddressBinding";
            this.textBoxUCSubordinateAddressBinding.PropertyId = ((BACnet.Types.BACnetPropertyID)(171));
            this.textBoxUCSubordinateAddressBinding.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCSubordinateAddressBinding.TabIndex = 98;
            // 
            // checkBoxUCAutoSubordinateDiscovery
            // 
            this.checkBoxUCAutoSubordinateDiscovery.Location = new System.Drawing.Point(6, 325);
            this.checkBoxUCAutoSubordinateDiscovery.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCAutoSubordinateDiscovery.Name = "checkBoxUCAutoSubordinateDiscovery";
            this.checkBoxUCAutoSubordinateDiscovery.PropertyId = ((BACnet.Types.BACnetPropertyID)(169));
            this.checkBoxUCAutoSubordinateDiscovery.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCAutoSubordinateDiscovery.TabIndex = 97;
            // 
            // textBoxUCManualSubordinateAddressBinding
            // 
            this.textBoxUCManualSubordinateAddressBinding.Location = new System.Drawing.Point(6, 266);
            this.textBoxUCManualSubordinateAddressBinding.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCManualSubordinateAddressBinding.Name = "textBoxUCManualSubordinateAddressBinding";
            this.textBoxUCManualSubordinateAddressBinding.PropertyId = ((BACnet.Types.BACnetPropertyID)(170));
            this.textBoxUCManualSubordinateAddressBinding.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCManualSubordinateAddressBinding.TabIndex = 96;
            // 
            // checkBoxUCSubordinateProxyEnable
            // 
            this.checkBoxUCSubordinateProxyEnable.Location = new System.Drawing.Point(6, 212);
            this.checkBoxUCSubordinateProxyEnable.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCSubordinateProxyEnable.Name = "checkBoxUCSubordinateProxyEnable";
            this.checkBoxUCSubordinateProxyEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(172));
            this.checkBoxUCSubordinateProxyEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCSubordinateProxyEnable.TabIndex = 95;
            // 
            // numericUpDownUCMaxInfoFrames
            // 
            this.numericUpDownUCMaxInfoFrames.Location = new System.Drawing.Point(233, 123);
            this.numericUpDownUCMaxInfoFrames.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCMaxInfoFrames.Name = "numericUpDownUCMaxInfoFrames";
            this.numericUpDownUCMaxInfoFrames.PropertyId = ((BACnet.Types.BACnetPropertyID)(63));
            this.numericUpDownUCMaxInfoFrames.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCMaxInfoFrames.TabIndex = 87;
            // 
            // numericUpDownUCMaxManager
            // 
            this.numericUpDownUCMaxManager.Location = new System.Drawing.Point(233, 64);
            this.numericUpDownUCMaxManager.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCMaxManager.Name = "numericUpDownUCMaxManager";
            this.numericUpDownUCMaxManager.PropertyId = ((BACnet.Types.BACnetPropertyID)(64));
            this.numericUpDownUCMaxManager.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCMaxManager.TabIndex = 86;
            // 
            // tabPageSecureConnectBase
            // 
            this.tabPageSecureConnectBase.Controls.Add(this.buttonUCScRoutingTable);
            this.tabPageSecureConnectBase.Controls.Add(this.textBoxUCCertificateSigningRequestFile);
            this.tabPageSecureConnectBase.Controls.Add(this.textBoxUCIssuerCertificateFiles);
            this.tabPageSecureConnectBase.Controls.Add(this.textBoxUCOperationalCertificateFile);
            this.tabPageSecureConnectBase.Controls.Add(this.numericUpDownUCScHeartBeatTimeout);
            this.tabPageSecureConnectBase.Controls.Add(this.numericUpDownUCScDisconnectWaitTimeout);
            this.tabPageSecureConnectBase.Controls.Add(this.numericUpDownUCScConnectWaitTimeout);
            this.tabPageSecureConnectBase.Controls.Add(this.numericUpDownUCScMaximumReconnectTime);
            this.tabPageSecureConnectBase.Controls.Add(this.numericUpDownUCScMinimumReconnectTime);
            this.tabPageSecureConnectBase.Controls.Add(this.numericUpDownUCMaxNpduLengthAccepted);
            this.tabPageSecureConnectBase.Controls.Add(this.numericUpDownUCMaxBvlcLengthAccepted);
            this.tabPageSecureConnectBase.Controls.Add(this.textBoxUCScMacAddress);
            this.tabPageSecureConnectBase.Controls.Add(this.numericUpDownUCScApduLength);
            this.tabPageSecureConnectBase.Controls.Add(this.comboBoxUCScNetworkNumberQuality);
            this.tabPageSecureConnectBase.Controls.Add(this.numericUpDownUCScNetworkNumber);
            this.tabPageSecureConnectBase.Location = new System.Drawing.Point(4, 22);
            this.tabPageSecureConnectBase.Name = "tabPageSecureConnectBase";
            this.tabPageSecureConnectBase.Size = new System.Drawing.Size(889, 467);
            this.tabPageSecureConnectBase.TabIndex = 6;
            this.tabPageSecureConnectBase.Text = "Secure Connect Allgemein";
            this.tabPageSecureConnectBase.UseVisualStyleBackColor = true;
            // 
            // buttonUCScRoutingTable
            // 
            this.buttonUCScRoutingTable.Location = new System.Drawing.Point(229, 412);
            this.buttonUCScRoutingTable.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUCScRoutingTable.Name = "buttonUCScRoutingTable";
            this.buttonUCScRoutingTable.PropertyId = ((BACnet.Types.BACnetPropertyID)(428));
            this.buttonUCScRoutingTable.Size = new System.Drawing.Size(200, 23);
            this.buttonUCScRoutingTable.TabIndex = 128;
            // 
            // textBoxUCCertificateSigningRequestFile
            // 
            this.textBoxUCCertificateSigningRequestFile.Location = new System.Drawing.Point(229, 354);
            this.textBoxUCCertificateSigningRequestFile.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCCertificateSigningRequestFile.Name = "textBoxUCCertificateSigningRequestFile";
            this.textBoxUCCertificateSigningRequestFile.PropertyId = ((BACnet.Types.BACnetPropertyID)(509));
            this.textBoxUCCertificateSigningRequestFile.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCCertificateSigningRequestFile.TabIndex = 127;
            // 
            // textBoxUCIssuerCertificateFiles
            // 
            this.textBoxUCIssuerCertificateFiles.Location = new System.Drawing.Point(229, 296);
            this.textBoxUCIssuerCertificateFiles.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCIssuerCertificateFiles.Name = "textBoxUCIssuerCertificateFiles";
            this.textBoxUCIssuerCertificateFiles.PropertyId = ((BACnet.Types.BACnetPropertyID)(511));
            this.textBoxUCIssuerCertificateFiles.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCIssuerCertificateFiles.TabIndex = 126;
            // 
            // textBoxUCOperationalCertificateFile
            // 
            this.textBoxUCOperationalCertificateFile.Location = new System.Drawing.Point(229, 238);
            this.textBoxUCOperationalCertificateFile.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCOperationalCertificateFile.Name = "textBoxUCOperationalCertificateFile";
            this.textBoxUCOperationalCertificateFile.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194306));
            this.textBoxUCOperationalCertificateFile.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCOperationalCertificateFile.TabIndex = 125;
            // 
            // numericUpDownUCScHeartBeatTimeout
            // 
            this.numericUpDownUCScHeartBeatTimeout.Location = new System.Drawing.Point(229, 180);
            this.numericUpDownUCScHeartBeatTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCScHeartBeatTimeout.Name = "numericUpDownUCScHeartBeatTimeout";
            this.numericUpDownUCScHeartBeatTimeout.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194323));
            this.numericUpDownUCScHeartBeatTimeout.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCScHeartBeatTimeout.TabIndex = 123;
            // 
            // numericUpDownUCScDisconnectWaitTimeout
            // 
            this.numericUpDownUCScDisconnectWaitTimeout.Location = new System.Drawing.Point(229, 122);
            this.numericUpDownUCScDisconnectWaitTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCScDisconnectWaitTimeout.Name = "numericUpDownUCScDisconnectWaitTimeout";
            this.numericUpDownUCScDisconnectWaitTimeout.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194314));
            this.numericUpDownUCScDisconnectWaitTimeout.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCScDisconnectWaitTimeout.TabIndex = 122;
            // 
            // numericUpDownUCScConnectWaitTimeout
            // 
            this.numericUpDownUCScConnectWaitTimeout.Location = new System.Drawing.Point(229, 64);
            this.numericUpDownUCScConnectWaitTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCScConnectWaitTimeout.Name = "numericUpDownUCScConnectWaitTimeout";
            this.numericUpDownUCScConnectWaitTimeout.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194308));
            this.numericUpDownUCScConnectWaitTimeout.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCScConnectWaitTimeout.TabIndex = 121;
            // 
            // numericUpDownUCScMaximumReconnectTime
            // 
            this.numericUpDownUCScMaximumReconnectTime.Location = new System.Drawing.Point(229, 6);
            this.numericUpDownUCScMaximumReconnectTime.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCScMaximumReconnectTime.Name = "numericUpDownUCScMaximumReconnectTime";
            this.numericUpDownUCScMaximumReconnectTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194326));
            this.numericUpDownUCScMaximumReconnectTime.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCScMaximumReconnectTime.TabIndex = 120;
            // 
            // numericUpDownUCScMinimumReconnectTime
            // 
            this.numericUpDownUCScMinimumReconnectTime.Location = new System.Drawing.Point(6, 354);
            this.numericUpDownUCScMinimumReconnectTime.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCScMinimumReconnectTime.Name = "numericUpDownUCScMinimumReconnectTime";
            this.numericUpDownUCScMinimumReconnectTime.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194327));
            this.numericUpDownUCScMinimumReconnectTime.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCScMinimumReconnectTime.TabIndex = 119;
            // 
            // numericUpDownUCMaxNpduLengthAccepted
            // 
            this.numericUpDownUCMaxNpduLengthAccepted.Location = new System.Drawing.Point(6, 296);
            this.numericUpDownUCMaxNpduLengthAccepted.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCMaxNpduLengthAccepted.Name = "numericUpDownUCMaxNpduLengthAccepted";
            this.numericUpDownUCMaxNpduLengthAccepted.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194305));
            this.numericUpDownUCMaxNpduLengthAccepted.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCMaxNpduLengthAccepted.TabIndex = 116;
            // 
            // numericUpDownUCMaxBvlcLengthAccepted
            // 
            this.numericUpDownUCMaxBvlcLengthAccepted.Location = new System.Drawing.Point(6, 238);
            this.numericUpDownUCMaxBvlcLengthAccepted.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCMaxBvlcLengthAccepted.Name = "numericUpDownUCMaxBvlcLengthAccepted";
            this.numericUpDownUCMaxBvlcLengthAccepted.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194304));
            this.numericUpDownUCMaxBvlcLengthAccepted.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCMaxBvlcLengthAccepted.TabIndex = 115;
            // 
            // textBoxUCScMacAddress
            // 
            this.textBoxUCScMacAddress.Location = new System.Drawing.Point(6, 180);
            this.textBoxUCScMacAddress.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCScMacAddress.Name = "textBoxUCScMacAddress";
            this.textBoxUCScMacAddress.PropertyId = ((BACnet.Types.BACnetPropertyID)(423));
            this.textBoxUCScMacAddress.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCScMacAddress.TabIndex = 114;
            // 
            // numericUpDownUCScApduLength
            // 
            this.numericUpDownUCScApduLength.Location = new System.Drawing.Point(6, 122);
            this.numericUpDownUCScApduLength.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCScApduLength.Name = "numericUpDownUCScApduLength";
            this.numericUpDownUCScApduLength.PropertyId = ((BACnet.Types.BACnetPropertyID)(399));
            this.numericUpDownUCScApduLength.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCScApduLength.TabIndex = 113;
            // 
            // comboBoxUCScNetworkNumberQuality
            // 
            this.comboBoxUCScNetworkNumberQuality.Location = new System.Drawing.Point(6, 64);
            this.comboBoxUCScNetworkNumberQuality.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxUCScNetworkNumberQuality.Name = "comboBoxUCScNetworkNumberQuality";
            this.comboBoxUCScNetworkNumberQuality.PropertyId = ((BACnet.Types.BACnetPropertyID)(426));
            this.comboBoxUCScNetworkNumberQuality.Size = new System.Drawing.Size(200, 50);
            this.comboBoxUCScNetworkNumberQuality.TabIndex = 112;
            // 
            // numericUpDownUCScNetworkNumber
            // 
            this.numericUpDownUCScNetworkNumber.Location = new System.Drawing.Point(6, 6);
            this.numericUpDownUCScNetworkNumber.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownUCScNetworkNumber.Name = "numericUpDownUCScNetworkNumber";
            this.numericUpDownUCScNetworkNumber.PropertyId = ((BACnet.Types.BACnetPropertyID)(425));
            this.numericUpDownUCScNetworkNumber.Size = new System.Drawing.Size(200, 50);
            this.numericUpDownUCScNetworkNumber.TabIndex = 111;
            // 
            // tabPageSecureConnectHub
            // 
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCSCFailedConnectionRequests);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCSCDirectConnectConnectionStatus);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCSCDirectConnectBinding);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCSCDirectConnectAcceptUris);
            this.tabPageSecureConnectHub.Controls.Add(this.checkBoxUCSCDirectConnectAcceptEnable);
            this.tabPageSecureConnectHub.Controls.Add(this.checkBoxUCSCDirectConnectInitiateEnable);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCSCHubFunctionConnectionStatus);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCSCHubFunctionBinding);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCSCHubFunctionAcceptUris);
            this.tabPageSecureConnectHub.Controls.Add(this.checkBoxUCSCHubFunctionEnable);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCSCFailoverHubConnectionStatus);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCSCPrimaryHubConnectionStatus);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCScHubConnectorState);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCScFailoverHubUri);
            this.tabPageSecureConnectHub.Controls.Add(this.textBoxUCScPrimaryHubUri);
            this.tabPageSecureConnectHub.Location = new System.Drawing.Point(4, 22);
            this.tabPageSecureConnectHub.Name = "tabPageSecureConnectHub";
            this.tabPageSecureConnectHub.Size = new System.Drawing.Size(889, 467);
            this.tabPageSecureConnectHub.TabIndex = 7;
            this.tabPageSecureConnectHub.Text = "Secure Connect Hub";
            this.tabPageSecureConnectHub.UseVisualStyleBackColor = true;
            // 
            // textBoxUCSCFailedConnectionRequests
            // 
            this.textBoxUCSCFailedConnectionRequests.Location = new System.Drawing.Point(449, 346);
            this.textBoxUCSCFailedConnectionRequests.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSCFailedConnectionRequests.Name = "textBoxUCSCFailedConnectionRequests";
            this.textBoxUCSCFailedConnectionRequests.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194315));
            this.textBoxUCSCFailedConnectionRequests.Size = new System.Drawing.Size(437, 50);
            this.textBoxUCSCFailedConnectionRequests.TabIndex = 146;
            // 
            // textBoxUCSCDirectConnectConnectionStatus
            // 
            this.textBoxUCSCDirectConnectConnectionStatus.Location = new System.Drawing.Point(448, 288);
            this.textBoxUCSCDirectConnectConnectionStatus.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSCDirectConnectConnectionStatus.Name = "textBoxUCSCDirectConnectConnectionStatus";
            this.textBoxUCSCDirectConnectConnectionStatus.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194312));
            this.textBoxUCSCDirectConnectConnectionStatus.Size = new System.Drawing.Size(437, 50);
            this.textBoxUCSCDirectConnectConnectionStatus.TabIndex = 145;
            // 
            // textBoxUCSCDirectConnectBinding
            // 
            this.textBoxUCSCDirectConnectBinding.Location = new System.Drawing.Point(449, 230);
            this.textBoxUCSCDirectConnectBinding.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSCDirectConnectBinding.Name = "textBoxUCSCDirectConnectBinding";
            this.textBoxUCSCDirectConnectBinding.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194311));
            this.textBoxUCSCDirectConnectBinding.Size = new System.Drawing.Size(437, 50);
            this.textBoxUCSCDirectConnectBinding.TabIndex = 144;
            // 
            // textBoxUCSCDirectConnectAcceptUris
            // 
            this.textBoxUCSCDirectConnectAcceptUris.Location = new System.Drawing.Point(448, 172);
            this.textBoxUCSCDirectConnectAcceptUris.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSCDirectConnectAcceptUris.Name = "textBoxUCSCDirectConnectAcceptUris";
            this.textBoxUCSCDirectConnectAcceptUris.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194310));
            this.textBoxUCSCDirectConnectAcceptUris.Size = new System.Drawing.Size(437, 50);
            this.textBoxUCSCDirectConnectAcceptUris.TabIndex = 143;
            // 
            // checkBoxUCSCDirectConnectAcceptEnable
            // 
            this.checkBoxUCSCDirectConnectAcceptEnable.Location = new System.Drawing.Point(448, 118);
            this.checkBoxUCSCDirectConnectAcceptEnable.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCSCDirectConnectAcceptEnable.Name = "checkBoxUCSCDirectConnectAcceptEnable";
            this.checkBoxUCSCDirectConnectAcceptEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194309));
            this.checkBoxUCSCDirectConnectAcceptEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCSCDirectConnectAcceptEnable.TabIndex = 142;
            // 
            // checkBoxUCSCDirectConnectInitiateEnable
            // 
            this.checkBoxUCSCDirectConnectInitiateEnable.Location = new System.Drawing.Point(448, 64);
            this.checkBoxUCSCDirectConnectInitiateEnable.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCSCDirectConnectInitiateEnable.Name = "checkBoxUCSCDirectConnectInitiateEnable";
            this.checkBoxUCSCDirectConnectInitiateEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194313));
            this.checkBoxUCSCDirectConnectInitiateEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCSCDirectConnectInitiateEnable.TabIndex = 141;
            // 
            // textBoxUCSCHubFunctionConnectionStatus
            // 
            this.textBoxUCSCHubFunctionConnectionStatus.Location = new System.Drawing.Point(448, 6);
            this.textBoxUCSCHubFunctionConnectionStatus.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSCHubFunctionConnectionStatus.Name = "textBoxUCSCHubFunctionConnectionStatus";
            this.textBoxUCSCHubFunctionConnectionStatus.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194321));
            this.textBoxUCSCHubFunctionConnectionStatus.Size = new System.Drawing.Size(437, 50);
            this.textBoxUCSCHubFunctionConnectionStatus.TabIndex = 140;
            // 
            // textBoxUCSCHubFunctionBinding
            // 
            this.textBoxUCSCHubFunctionBinding.Location = new System.Drawing.Point(6, 408);
            this.textBoxUCSCHubFunctionBinding.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSCHubFunctionBinding.Name = "textBoxUCSCHubFunctionBinding";
            this.textBoxUCSCHubFunctionBinding.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194320));
            this.textBoxUCSCHubFunctionBinding.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCSCHubFunctionBinding.TabIndex = 139;
            // 
            // textBoxUCSCHubFunctionAcceptUris
            // 
            this.textBoxUCSCHubFunctionAcceptUris.Location = new System.Drawing.Point(6, 350);
            this.textBoxUCSCHubFunctionAcceptUris.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSCHubFunctionAcceptUris.Name = "textBoxUCSCHubFunctionAcceptUris";
            this.textBoxUCSCHubFunctionAcceptUris.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194319));
            this.textBoxUCSCHubFunctionAcceptUris.Size = new System.Drawing.Size(437, 50);
            this.textBoxUCSCHubFunctionAcceptUris.TabIndex = 138;
            // 
            // checkBoxUCSCHubFunctionEnable
            // 
            this.checkBoxUCSCHubFunctionEnable.Location = new System.Drawing.Point(6, 296);
            this.checkBoxUCSCHubFunctionEnable.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxUCSCHubFunctionEnable.Name = "checkBoxUCSCHubFunctionEnable";
            this.checkBoxUCSCHubFunctionEnable.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194322));
            this.checkBoxUCSCHubFunctionEnable.Size = new System.Drawing.Size(200, 46);
            this.checkBoxUCSCHubFunctionEnable.TabIndex = 137;
            // 
            // textBoxUCSCFailoverHubConnectionStatus
            // 
            this.textBoxUCSCFailoverHubConnectionStatus.Location = new System.Drawing.Point(6, 238);
            this.textBoxUCSCFailoverHubConnectionStatus.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSCFailoverHubConnectionStatus.Name = "textBoxUCSCFailoverHubConnectionStatus";
            this.textBoxUCSCFailoverHubConnectionStatus.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194316));
            this.textBoxUCSCFailoverHubConnectionStatus.Size = new System.Drawing.Size(437, 50);
            this.textBoxUCSCFailoverHubConnectionStatus.TabIndex = 136;
            // 
            // textBoxUCSCPrimaryHubConnectionStatus
            // 
            this.textBoxUCSCPrimaryHubConnectionStatus.Location = new System.Drawing.Point(6, 180);
            this.textBoxUCSCPrimaryHubConnectionStatus.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCSCPrimaryHubConnectionStatus.Name = "textBoxUCSCPrimaryHubConnectionStatus";
            this.textBoxUCSCPrimaryHubConnectionStatus.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194324));
            this.textBoxUCSCPrimaryHubConnectionStatus.Size = new System.Drawing.Size(437, 50);
            this.textBoxUCSCPrimaryHubConnectionStatus.TabIndex = 135;
            // 
            // textBoxUCScHubConnectorState
            // 
            this.textBoxUCScHubConnectorState.Location = new System.Drawing.Point(6, 122);
            this.textBoxUCScHubConnectorState.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCScHubConnectorState.Name = "textBoxUCScHubConnectorState";
            this.textBoxUCScHubConnectorState.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194318));
            this.textBoxUCScHubConnectorState.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCScHubConnectorState.TabIndex = 125;
            // 
            // textBoxUCScFailoverHubUri
            // 
            this.textBoxUCScFailoverHubUri.Location = new System.Drawing.Point(6, 64);
            this.textBoxUCScFailoverHubUri.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCScFailoverHubUri.Name = "textBoxUCScFailoverHubUri";
            this.textBoxUCScFailoverHubUri.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194317));
            this.textBoxUCScFailoverHubUri.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCScFailoverHubUri.TabIndex = 120;
            // 
            // textBoxUCScPrimaryHubUri
            // 
            this.textBoxUCScPrimaryHubUri.Location = new System.Drawing.Point(6, 6);
            this.textBoxUCScPrimaryHubUri.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxUCScPrimaryHubUri.Name = "textBoxUCScPrimaryHubUri";
            this.textBoxUCScPrimaryHubUri.PropertyId = ((BACnet.Types.BACnetPropertyID)(4194325));
            this.textBoxUCScPrimaryHubUri.Size = new System.Drawing.Size(200, 50);
            this.textBoxUCScPrimaryHubUri.TabIndex = 119;
			// 
			// propStatusFlagsUC
			// 
			this.propStatusFlagsUC.Location = new System.Drawing.Point(453, 0);
			this.propStatusFlagsUC.Margin = new System.Windows.Forms.Padding(4);
			this.propStatusFlagsUC.Name = "propStatusFlagsUC";
			this.propStatusFlagsUC.PropertyId = ((BACnet.Types.BACnetPropertyID)(111));
			this.propStatusFlagsUC.Size = new System.Drawing.Size(440, 90);
			this.propStatusFlagsUC.TabIndex = 8;
			// 
			// ObjAttrNetworkPortUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.propStatusFlagsUC);
			this.Controls.Add(this.tabControl);
			this.Name = "ObjAttrNetworkPortUC";
			this.Size = new System.Drawing.Size(900, 583);
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPageIPV4.ResumeLayout(false);
			this.tabPageIPV6.ResumeLayout(false);
			this.tabPageMSTP.ResumeLayout(false);
			this.tabPageSecureConnectBase.ResumeLayout(false);
			this.tabPageSecureConnectHub.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage tabPage3;
        private PropNotificationClassUC notificationClassUC;
        private PropCheckBoxUC checkBoxUCOutOfService;
        private PropBitStringUC bitStringUCEventEnable;
        private PropBitStringUC bitStringUCAckedTransitions;
        private PropTextBoxUC textBoxUCProfileLocation;
        private PropTextBoxUC textBoxUCProfileName;
        private PropTextBoxUC textBoxUCDescr;
        private PropTextBoxUC textBoxUCObjName;
        private PropComboBoxUC comboBoxUCNotifyType;
        private PropTextBoxUC textBoxUCEventState;
        private PropButtonUC buttonUCEventTimeStamps;
        private PropStatusFlagsUC propStatusFlagsUC;
        private PropCheckBoxUC checkBoxUCEventDetectionEnable;
        private PropButtonUC propButtonUCEventMessageTextsConfig;
        private PropButtonUC propButtonUCEventMessageTexts;
        private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
        private PropComboBoxUC comboBoxUCReliability;
        private PropComboBoxUC comboBoxUCProtocolLevel;
        private PropComboBoxUC comboBoxUCNetworkType;
        private PropNumericUpDownUC numericUpDownUCReferencePort;
        private PropCheckBoxUC checkBoxUCChangesPending;
        private System.Windows.Forms.TabPage tabPageIPV4;
        private System.Windows.Forms.TabPage tabPageIPV6;
        private System.Windows.Forms.TabPage tabPageMSTP;
        private PropTextBoxUC textBoxUCIpAddress;
        private PropComboBoxUC comboBoxUCIpMode;
        private PropNumericUpDownUC numericUpDownUCIpUdpPort;
        private PropTextBoxUC textBoxUCIpMulticastAddress;
        private PropTextBoxUC textBoxUCIpDefaultGateway;
        private PropTextBoxUC textBoxUCIpSubnetMask;
        private PropCheckBoxUC checkBoxUCIpDhcpEnable;
        private PropCheckBoxUC checkBoxUCIpNatTraversal;
        private PropTextBoxUC textBoxUCIpDhcpServer;
        private PropTextBoxUC textBoxUCIpGlobalAddress;
        private PropCheckBoxUC checkBoxUCIpv4BbmdAcceptFdRegistrations;
        private PropTextBoxUC textBoxUCIpv4BbmdForeignDeviceTable;
        private PropTextBoxUC textBoxUCIpv4BbmdBroadcastDistributionTable;
        private PropTextBoxUC textBoxUCIpv4FdBbmdAddress;
        private PropComboBoxUC comboBoxUCIpV6Mode;
        private PropNumericUpDownUC numericUpDownUCIpV6PrefixLength;
        private PropTextBoxUC textBoxUCIpV6Address;
        private PropNumericUpDownUC numericUpDownUCIpV6UdpPort;
        private PropTextBoxUC textBoxUCIpV6MulticastAddress;
        private PropTextBoxUC textBoxUCIpV6DefaultGateway;
        private PropTextBoxUC textBoxUCIpV6ZoneIndex;
        private PropTextBoxUC textBoxUCIpV6DhcpServer;
        private PropCheckBoxUC checkBoxUCIpV6AutoAddressingEnable;
        private PropTextBoxUC textBoxUCSubordinateAddressBinding;
        private PropCheckBoxUC checkBoxUCAutoSubordinateDiscovery;
        private PropTextBoxUC textBoxUCManualSubordinateAddressBinding;
        private PropCheckBoxUC checkBoxUCSubordinateProxyEnable;
        private PropNumericUpDownUC numericUpDownUCMaxInfoFrames;
        private PropNumericUpDownUC numericUpDownUCMaxManager;
        private PropNumericUpDownUnitUC numericUpDownUCUnitIpDhcpLeaseTimeRemaining;
        private PropNumericUpDownUnitUC numericUpDownUCUnitIpDhcpLeaseTime;
        private PropNumericUpDownUnitUC numericUpDownUCUnitIpV6DhcpLeaseTimeRemaining;
        private PropNumericUpDownUnitUC numericUpDownUCUnitIpV6DhcpLeaseTime;
        private PropNumericUpDownUnitUC numericUpIpv4DownUCUnitFdSubscriptionLifetime;
        private PropListBoxUC listBoxUCIpDnsServer;
        private PropListBoxUC listBoxUCIpV6DnsServer;
        private System.Windows.Forms.TabPage tabPageSecureConnectBase;
        private PropTextBoxUC textBoxUCAdditionalReferencePorts;
        private PropTextBoxUC textBoxUCMstpMacAddress;
        private PropButtonUC buttonUCMstpRoutingTable;
        private PropNumericUpDownUC numericUpDownUCMstpApduLength;
        private PropComboBoxUC comboBoxUCMstpNetworkNumberQuality;
        private PropNumericUpDownUC numericUpDownUCMstpNetworkNumber;
        private PropComboBoxUC comboBoxUCIpv4NetworkNumberQuality;
        private PropNumericUpDownUC numericUpDownUCIpv4NetworkNumber;
        private PropTextBoxUC textBoxUCIpv4MacAddress;
        private PropNumericUpDownUC numericUpDownUCIpv4ApduLength;
        private PropButtonUC buttonUCIpv4RoutingTable;
        private PropTextBoxUC textBoxUCIpv6MacAddress;
        private PropNumericUpDownUC numericUpDownUCIpv6ApduLength;
        private PropComboBoxUC comboBoxUCIpv6NetworkNumberQuality;
        private PropNumericUpDownUC numericUpDownUCIpv6NetworkNumber;
        private PropTextBoxUC textBoxUCIpv6BbmdForeignDeviceTable;
        private PropTextBoxUC textBoxUCIpv6BbmdBroadcastDistributionTable;
        private PropCheckBoxUC checkBoxUCIpv6BbmdAcceptFdRegistrations;
        private PropButtonUC buttonUCIpv6RoutingTable;
        private PropButtonUC buttonUCVirtualMACAddressTable;
        private PropNumericUpDownUnitUC numericUpDownUCIpv6UnitFdSubscriptionLifetime;
        private PropTextBoxUC textBoxUCIpv6FdBbmdAddress;
        private PropTextBoxUC textBoxUCScMacAddress;
        private PropNumericUpDownUC numericUpDownUCScApduLength;
        private PropComboBoxUC comboBoxUCScNetworkNumberQuality;
        private PropNumericUpDownUC numericUpDownUCScNetworkNumber;
        private PropNumericUpDownUC numericUpDownUCMaxNpduLengthAccepted;
        private PropNumericUpDownUC numericUpDownUCMaxBvlcLengthAccepted;
        private PropNumericUpDownUnitUC numericUpDownUCScMinimumReconnectTime;
        private PropNumericUpDownUnitUC numericUpDownUCScMaximumReconnectTime;
        private PropNumericUpDownUnitUC numericUpDownUCScHeartBeatTimeout;
        private PropNumericUpDownUnitUC numericUpDownUCScDisconnectWaitTimeout;
        private PropNumericUpDownUnitUC numericUpDownUCScConnectWaitTimeout;
        private PropTextBoxUC textBoxUCOperationalCertificateFile;
        private PropTextBoxUC textBoxUCIssuerCertificateFiles;
        private PropTextBoxUC textBoxUCCertificateSigningRequestFile;
        private PropButtonUC buttonUCScRoutingTable;
        private PropTextBoxUC textBoxUCCurrentHealth;
        private PropTextBoxUC textBoxUCCommandValidationResult;
        private System.Windows.Forms.TabPage tabPageSecureConnectHub;
        private PropCheckBoxUC checkBoxUCSCDirectConnectAcceptEnable;
        private PropCheckBoxUC checkBoxUCSCDirectConnectInitiateEnable;
        private PropTextBoxUC textBoxUCSCHubFunctionConnectionStatus;
        private PropTextBoxUC textBoxUCSCHubFunctionBinding;
        private PropTextBoxUC textBoxUCSCHubFunctionAcceptUris;
        private PropCheckBoxUC checkBoxUCSCHubFunctionEnable;
        private PropTextBoxUC textBoxUCSCFailoverHubConnectionStatus;
        private PropTextBoxUC textBoxUCSCPrimaryHubConnectionStatus;
        private PropTextBoxUC textBoxUCScHubConnectorState;
        private PropTextBoxUC textBoxUCScFailoverHubUri;
        private PropTextBoxUC textBoxUCScPrimaryHubUri;
        private PropTextBoxUC textBoxUCSCFailedConnectionRequests;
        private PropTextBoxUC textBoxUCSCDirectConnectConnectionStatus;
        private PropTextBoxUC textBoxUCSCDirectConnectBinding;
        private PropTextBoxUC textBoxUCSCDirectConnectAcceptUris;
    }
}
