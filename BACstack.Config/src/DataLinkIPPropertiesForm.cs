/*
 * Declares the IP data-link properties dialog's controls and builds them. The dialog has three
 * tabs: port settings, a BBMD table with add and remove buttons, and foreign-device settings. OK
 * and Cancel carry DialogResult values and also serve as the Accept and Cancel buttons. Checkbox,
 * list and button events are wired to handlers in the processing part of the class. The spinners
 * set the input ranges: port ID 1–255, network number 1–65534, max message 50–5000 and
 * reregistration timeout 1–9999999.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BACstack.Config
{
    internal partial class DataLinkIPPropertiesForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Port ID; validation rejects a value that another data link already uses.
        /// </summary>
        private NumericUpDown nudPortId;
        /// <summary>
        /// Network number; a duplicate only raises a yes/no warning.
        /// </summary>
        private NumericUpDown nudPortNetworkNumber;
        private GroupBox groupBox1;
        private NumericUpDown nudPortUdpPort;
        /// <summary>
        /// Drop-down list style, so the selection is always one of the strings added at load time.
        /// </summary>
        private ComboBox comboBoxPortIPAddr;
        private Button buttonCancel;
        private Button buttonOk;
        private TextBox textBoxFDIPAddr;
        private CheckBox checkBoxFDActive;
        private NumericUpDown nudFDUdpPort;
        private TextBox textBoxBBMDSubnetMask;
        private TabControl tabControl;
        private TabPage tabPagePort;
        private TabPage tabPageBBMD;
        private TabPage tabPageForeignDevice;
        /// <summary>
        /// Marks invalid inputs. It is created with the components container, so Dispose releases
        /// it.
        /// </summary>
        private ErrorProvider errorProvider;
        private CheckBox checkBoxBBMDActive;
        private GroupBox groupBoxBBMD;
        private CheckBox checkBoxBBMDTwoHop;
        /// <summary>
        /// Single-select list; each row's Tag holds its BBMD entry.
        /// </summary>
        private ListView listViewBBMD;
        private ColumnHeader columnHeaderUdpPort;
        private NumericUpDown nudBBMDUdpPort;
        private TextBox textBoxBBMDIpAddr;
        private Button buttonBBMDRemove;
        private Button buttonBBMDAdd;
        private NumericUpDown nudFDReRegTimeout;
        private Label labelFDUdpPort;
        private Label labelFDIPAddr;
        private Label labelFDReRegTimeout;
        private Label labelFDReRegTimeoutUnit;
        private NumericUpDown numericUpDownMaxMsgReq;
        /// <summary>
        /// First column, holding the row number.
        /// </summary>
        private ColumnHeader columnHeaderNr;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is null only if InitializeComponent never ran.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DataLinkIPPropertiesForm ) );
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.ColumnHeader columnHeaderIpAddr;
            System.Windows.Forms.ColumnHeader columnHeaderSubnetMask;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label8;
            this.labelFDUdpPort = new System.Windows.Forms.Label();
            this.labelFDIPAddr = new System.Windows.Forms.Label();
            this.labelFDReRegTimeout = new System.Windows.Forms.Label();
            this.textBoxFDIPAddr = new System.Windows.Forms.TextBox();
            this.checkBoxFDActive = new System.Windows.Forms.CheckBox();
            this.nudFDUdpPort = new System.Windows.Forms.NumericUpDown();
            this.nudPortId = new System.Windows.Forms.NumericUpDown();
            this.nudPortNetworkNumber = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nudPortUdpPort = new System.Windows.Forms.NumericUpDown();
            this.comboBoxPortIPAddr = new System.Windows.Forms.ComboBox();
            this.textBoxBBMDSubnetMask = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPagePort = new System.Windows.Forms.TabPage();
            this.numericUpDownMaxMsgReq = new System.Windows.Forms.NumericUpDown();
            this.tabPageBBMD = new System.Windows.Forms.TabPage();
            this.groupBoxBBMD = new System.Windows.Forms.GroupBox();
            this.buttonBBMDRemove = new System.Windows.Forms.Button();
            this.buttonBBMDAdd = new System.Windows.Forms.Button();
            this.nudBBMDUdpPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxBBMDIpAddr = new System.Windows.Forms.TextBox();
            this.listViewBBMD = new System.Windows.Forms.ListView();
            this.columnHeaderUdpPort = new System.Windows.Forms.ColumnHeader();
            this.checkBoxBBMDTwoHop = new System.Windows.Forms.CheckBox();
            this.checkBoxBBMDActive = new System.Windows.Forms.CheckBox();
            this.tabPageForeignDevice = new System.Windows.Forms.TabPage();
            this.labelFDReRegTimeoutUnit = new System.Windows.Forms.Label();
            this.nudFDReRegTimeout = new System.Windows.Forms.NumericUpDown();
            this.errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this.columnHeaderNr = new System.Windows.Forms.ColumnHeader();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            columnHeaderIpAddr = new System.Windows.Forms.ColumnHeader();
            columnHeaderSubnetMask = new System.Windows.Forms.ColumnHeader();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            ( (System.ComponentModel.ISupportInitialize)( this.nudFDUdpPort ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.nudPortId ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.nudPortNetworkNumber ) ).BeginInit();
            this.groupBox1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.nudPortUdpPort ) ).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPagePort.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDownMaxMsgReq ) ).BeginInit();
            this.tabPageBBMD.SuspendLayout();
            this.groupBoxBBMD.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.nudBBMDUdpPort ) ).BeginInit();
            this.tabPageForeignDevice.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.nudFDReRegTimeout ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.errorProvider ) ).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources( label1, "label1" );
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources( label2, "label2" );
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources( label3, "label3" );
            label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources( label4, "label4" );
            label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources( label5, "label5" );
            label5.Name = "label5";
            // 
            // columnHeaderIpAddr
            // 
            resources.ApplyResources( columnHeaderIpAddr, "columnHeaderIpAddr" );
            // 
            // columnHeaderSubnetMask
            // 
            resources.ApplyResources( columnHeaderSubnetMask, "columnHeaderSubnetMask" );
            // 
            // label6
            // 
            resources.ApplyResources( label6, "label6" );
            label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources( label7, "label7" );
            label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources( label8, "label8" );
            label8.Name = "label8";
            // 
            // labelFDUdpPort
            // 
            resources.ApplyResources( this.labelFDUdpPort, "labelFDUdpPort" );
            this.labelFDUdpPort.Name = "labelFDUdpPort";
            // 
            // labelFDIPAddr
            // 
            resources.ApplyResources( this.labelFDIPAddr, "labelFDIPAddr" );
            this.labelFDIPAddr.Name = "labelFDIPAddr";
            // 
            // labelFDReRegTimeout
            // 
            resources.ApplyResources( this.labelFDReRegTimeout, "labelFDReRegTimeout" );
            this.labelFDReRegTimeout.Name = "labelFDReRegTimeout";
            // 
            // textBoxFDIPAddr
            // 
            resources.ApplyResources( this.textBoxFDIPAddr, "textBoxFDIPAddr" );
            this.textBoxFDIPAddr.Name = "textBoxFDIPAddr";
            // 
            // checkBoxFDActive
            // 
            resources.ApplyResources( this.checkBoxFDActive, "checkBoxFDActive" );
            this.checkBoxFDActive.Name = "checkBoxFDActive";
            this.checkBoxFDActive.UseVisualStyleBackColor = true;
            this.checkBoxFDActive.CheckedChanged += new System.EventHandler( this.checkBoxFDActive_CheckedChanged );
            // 
            // nudFDUdpPort
            // 
            resources.ApplyResources( this.nudFDUdpPort, "nudFDUdpPort" );
            this.nudFDUdpPort.Maximum = new decimal( new int[] {
            99999,
            0,
            0,
            0} );
            this.nudFDUdpPort.Name = "nudFDUdpPort";
            this.nudFDUdpPort.Value = new decimal( new int[] {
            47808,
            0,
            0,
            0} );
            // 
            // nudPortId
            // 
            resources.ApplyResources( this.nudPortId, "nudPortId" );
            this.nudPortId.Maximum = new decimal( new int[] {
            255,
            0,
            0,
            0} );
            this.nudPortId.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.nudPortId.Name = "nudPortId";
            this.nudPortId.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            // 
            // nudPortNetworkNumber
            // 
            resources.ApplyResources( this.nudPortNetworkNumber, "nudPortNetworkNumber" );
            this.nudPortNetworkNumber.Maximum = new decimal( new int[] {
            65534,
            0,
            0,
            0} );
            this.nudPortNetworkNumber.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.nudPortNetworkNumber.Name = "nudPortNetworkNumber";
            this.nudPortNetworkNumber.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( label4 );
            this.groupBox1.Controls.Add( this.nudPortUdpPort );
            this.groupBox1.Controls.Add( label3 );
            this.groupBox1.Controls.Add( this.comboBoxPortIPAddr );
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // nudPortUdpPort
            // 
            resources.ApplyResources( this.nudPortUdpPort, "nudPortUdpPort" );
            this.nudPortUdpPort.Maximum = new decimal( new int[] {
            99999,
            0,
            0,
            0} );
            this.nudPortUdpPort.Name = "nudPortUdpPort";
            this.nudPortUdpPort.Value = new decimal( new int[] {
            47808,
            0,
            0,
            0} );
            // 
            // comboBoxPortIPAddr
            // 
            this.comboBoxPortIPAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortIPAddr.FormattingEnabled = true;
            resources.ApplyResources( this.comboBoxPortIPAddr, "comboBoxPortIPAddr" );
            this.comboBoxPortIPAddr.Name = "comboBoxPortIPAddr";
            // 
            // textBoxBBMDSubnetMask
            // 
            resources.ApplyResources( this.textBoxBBMDSubnetMask, "textBoxBBMDSubnetMask" );
            this.textBoxBBMDSubnetMask.Name = "textBoxBBMDSubnetMask";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources( this.buttonCancel, "buttonCancel" );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources( this.buttonOk, "buttonOk" );
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add( this.tabPagePort );
            this.tabControl.Controls.Add( this.tabPageBBMD );
            this.tabControl.Controls.Add( this.tabPageForeignDevice );
            resources.ApplyResources( this.tabControl, "tabControl" );
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPagePort
            // 
            this.tabPagePort.Controls.Add( label8 );
            this.tabPagePort.Controls.Add( this.numericUpDownMaxMsgReq );
            this.tabPagePort.Controls.Add( label1 );
            this.tabPagePort.Controls.Add( this.nudPortId );
            this.tabPagePort.Controls.Add( this.groupBox1 );
            this.tabPagePort.Controls.Add( label2 );
            this.tabPagePort.Controls.Add( this.nudPortNetworkNumber );
            resources.ApplyResources( this.tabPagePort, "tabPagePort" );
            this.tabPagePort.Name = "tabPagePort";
            this.tabPagePort.UseVisualStyleBackColor = true;
            // 
            // numericUpDownMaxMsgReq
            // 
            this.numericUpDownMaxMsgReq.Maximum = new decimal( new int[] {
            5000,
            0,
            0,
            0} );
            this.numericUpDownMaxMsgReq.Minimum = new decimal( new int[] {
            50,
            0,
            0,
            0} );
            resources.ApplyResources( this.numericUpDownMaxMsgReq, "numericUpDownMaxMsgReq" );
            this.numericUpDownMaxMsgReq.Name = "numericUpDownMaxMsgReq";
            this.numericUpDownMaxMsgReq.Value = new decimal( new int[] {
            50,
            0,
            0,
            0} );
            // 
            // tabPageBBMD
            // 
            this.tabPageBBMD.Controls.Add( this.groupBoxBBMD );
            this.tabPageBBMD.Controls.Add( this.checkBoxBBMDActive );
            resources.ApplyResources( this.tabPageBBMD, "tabPageBBMD" );
            this.tabPageBBMD.Name = "tabPageBBMD";
            this.tabPageBBMD.UseVisualStyleBackColor = true;
            // 
            // groupBoxBBMD
            // 
            this.groupBoxBBMD.Controls.Add( this.buttonBBMDRemove );
            this.groupBoxBBMD.Controls.Add( this.buttonBBMDAdd );
            this.groupBoxBBMD.Controls.Add( label7 );
            this.groupBoxBBMD.Controls.Add( this.nudBBMDUdpPort );
            this.groupBoxBBMD.Controls.Add( this.textBoxBBMDIpAddr );
            this.groupBoxBBMD.Controls.Add( label6 );
            this.groupBoxBBMD.Controls.Add( this.listViewBBMD );
            this.groupBoxBBMD.Controls.Add( this.checkBoxBBMDTwoHop );
            this.groupBoxBBMD.Controls.Add( this.textBoxBBMDSubnetMask );
            this.groupBoxBBMD.Controls.Add( label5 );
            resources.ApplyResources( this.groupBoxBBMD, "groupBoxBBMD" );
            this.groupBoxBBMD.Name = "groupBoxBBMD";
            this.groupBoxBBMD.TabStop = false;
            // 
            // buttonBBMDRemove
            // 
            resources.ApplyResources( this.buttonBBMDRemove, "buttonBBMDRemove" );
            this.buttonBBMDRemove.Name = "buttonBBMDRemove";
            this.buttonBBMDRemove.UseVisualStyleBackColor = true;
            this.buttonBBMDRemove.Click += new System.EventHandler( this.buttonBBMDRemove_Click );
            // 
            // buttonBBMDAdd
            // 
            resources.ApplyResources( this.buttonBBMDAdd, "buttonBBMDAdd" );
            this.buttonBBMDAdd.Name = "buttonBBMDAdd";
            this.buttonBBMDAdd.UseVisualStyleBackColor = true;
            this.buttonBBMDAdd.Click += new System.EventHandler( this.buttonBBMDAdd_Click );
            // 
            // nudBBMDUdpPort
            // 
            resources.ApplyResources( this.nudBBMDUdpPort, "nudBBMDUdpPort" );
            this.nudBBMDUdpPort.Maximum = new decimal( new int[] {
            99999,
            0,
            0,
            0} );
            this.nudBBMDUdpPort.Name = "nudBBMDUdpPort";
            this.nudBBMDUdpPort.Value = new decimal( new int[] {
            47808,
            0,
            0,
            0} );
            // 
            // textBoxBBMDIpAddr
            // 
            resources.ApplyResources( this.textBoxBBMDIpAddr, "textBoxBBMDIpAddr" );
            this.textBoxBBMDIpAddr.Name = "textBoxBBMDIpAddr";
            // 
            // listViewBBMD
            // 
            this.listViewBBMD.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNr,
            columnHeaderIpAddr,
            this.columnHeaderUdpPort,
            columnHeaderSubnetMask} );
            this.listViewBBMD.FullRowSelect = true;
            this.listViewBBMD.GridLines = true;
            this.listViewBBMD.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewBBMD.HideSelection = false;
            resources.ApplyResources( this.listViewBBMD, "listViewBBMD" );
            this.listViewBBMD.MultiSelect = false;
            this.listViewBBMD.Name = "listViewBBMD";
            this.listViewBBMD.UseCompatibleStateImageBehavior = false;
            this.listViewBBMD.View = System.Windows.Forms.View.Details;
            this.listViewBBMD.SelectedIndexChanged += new System.EventHandler( this.listViewBBMD_SelectedIndexChanged );
            // 
            // columnHeaderUdpPort
            // 
            resources.ApplyResources( this.columnHeaderUdpPort, "columnHeaderUdpPort" );
            // 
            // checkBoxBBMDTwoHop
            // 
            resources.ApplyResources( this.checkBoxBBMDTwoHop, "checkBoxBBMDTwoHop" );
            this.checkBoxBBMDTwoHop.Name = "checkBoxBBMDTwoHop";
            this.checkBoxBBMDTwoHop.UseVisualStyleBackColor = true;
            // 
            // checkBoxBBMDActive
            // 
            resources.ApplyResources( this.checkBoxBBMDActive, "checkBoxBBMDActive" );
            this.checkBoxBBMDActive.Name = "checkBoxBBMDActive";
            this.checkBoxBBMDActive.UseVisualStyleBackColor = true;
            this.checkBoxBBMDActive.CheckedChanged += new System.EventHandler( this.checkBoxBBMDActive_CheckedChanged );
            // 
            // tabPageForeignDevice
            // 
            this.tabPageForeignDevice.Controls.Add( this.labelFDReRegTimeoutUnit );
            this.tabPageForeignDevice.Controls.Add( this.nudFDReRegTimeout );
            this.tabPageForeignDevice.Controls.Add( this.labelFDReRegTimeout );
            this.tabPageForeignDevice.Controls.Add( this.textBoxFDIPAddr );
            this.tabPageForeignDevice.Controls.Add( this.checkBoxFDActive );
            this.tabPageForeignDevice.Controls.Add( this.labelFDIPAddr );
            this.tabPageForeignDevice.Controls.Add( this.nudFDUdpPort );
            this.tabPageForeignDevice.Controls.Add( this.labelFDUdpPort );
            resources.ApplyResources( this.tabPageForeignDevice, "tabPageForeignDevice" );
            this.tabPageForeignDevice.Name = "tabPageForeignDevice";
            this.tabPageForeignDevice.UseVisualStyleBackColor = true;
            // 
            // labelFDReRegTimeoutUnit
            // 
            resources.ApplyResources( this.labelFDReRegTimeoutUnit, "labelFDReRegTimeoutUnit" );
            this.labelFDReRegTimeoutUnit.Name = "labelFDReRegTimeoutUnit";
            // 
            // nudFDReRegTimeout
            // 
            resources.ApplyResources( this.nudFDReRegTimeout, "nudFDReRegTimeout" );
            this.nudFDReRegTimeout.Maximum = new decimal( new int[] {
            9999999,
            0,
            0,
            0} );
            this.nudFDReRegTimeout.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.nudFDReRegTimeout.Name = "nudFDReRegTimeout";
            this.nudFDReRegTimeout.Value = new decimal( new int[] {
            60,
            0,
            0,
            0} );
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // columnHeaderNr
            // 
            resources.ApplyResources( this.columnHeaderNr, "columnHeaderNr" );
            // 
            // DataLinkIPPropertiesForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add( this.tabControl );
            this.Controls.Add( this.buttonOk );
            this.Controls.Add( this.buttonCancel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataLinkIPPropertiesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.DataLinkIPPropertiesForm_FormClosing );
            ( (System.ComponentModel.ISupportInitialize)( this.nudFDUdpPort ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.nudPortId ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.nudPortNetworkNumber ) ).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.nudPortUdpPort ) ).EndInit();
            this.tabControl.ResumeLayout( false );
            this.tabPagePort.ResumeLayout( false );
            this.tabPagePort.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDownMaxMsgReq ) ).EndInit();
            this.tabPageBBMD.ResumeLayout( false );
            this.tabPageBBMD.PerformLayout();
            this.groupBoxBBMD.ResumeLayout( false );
            this.groupBoxBBMD.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.nudBBMDUdpPort ) ).EndInit();
            this.tabPageForeignDevice.ResumeLayout( false );
            this.tabPageForeignDevice.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.nudFDReRegTimeout ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.errorProvider ) ).EndInit();
            this.ResumeLayout( false );
        }

        #endregion
    }
}
