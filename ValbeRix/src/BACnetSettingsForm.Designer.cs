using System;
using System.Drawing;
using System.Windows.Forms;

using Lannonex.Data;

using BACnet.Types;

namespace ValbeRix
{
    public class BACnetSettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGenerally;
        private System.Windows.Forms.TabPage tabPageCmdPrio;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.CheckBox checkBoxForceReadProperty;
        private System.Windows.Forms.TabPage tabPageAPDU;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.ComboBox comboBoxMaxLength;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.Label labelWindowSize;
        private System.Windows.Forms.ComboBox comboBoxSegmentation;
        private System.Windows.Forms.Label labelSegmentation;
        private System.Windows.Forms.NumericUpDown numericUpDownNumRetries;
        private System.Windows.Forms.Label labelSegmentTimeout;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxSegToSend;
        private System.Windows.Forms.Label labelMaxLength;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxSegments;
        private System.Windows.Forms.Label labelMaxSegments;
        private System.Windows.Forms.Label labelMaxSegToSend;
        private System.Windows.Forms.NumericUpDown numericUpDownSegmentTimeout;
        private System.Windows.Forms.Label labelNumRetries;
        private System.Windows.Forms.NumericUpDown numericUpDownWindowSize;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeout;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeaderPrio;
        private System.Windows.Forms.ColumnHeader columnHeaderDescr;
        private System.Windows.Forms.Label labelPrio;
        private System.Windows.Forms.ComboBox comboBoxSymbol;
        private System.Windows.Forms.TextBox textBoxDescr;
        private System.Windows.Forms.Label labelSymbol;
        private System.Windows.Forms.Label labelDescr;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxNrOfPendingRequests;
        private System.Windows.Forms.TabPage tabPageSc;
        private System.Windows.Forms.Button btnDeviceUuidRefresh;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxDeviceUuid;

        public BACnetSettingsForm()
        {
            InitializeComponent();
            initControls();

            maskedTextBoxDeviceUuid.ValidatingType = typeof(GuidValidator);
            this.ActiveControl = checkBoxForceReadProperty;
        }

        private void initControls()
        {
            checkBoxForceReadProperty.Checked = MainForm.ForceReadProperty;
            numericUpDownMaxNrOfPendingRequests.Value = MainForm.Current.PrjSettings.MaxNrOfPendingRequests;

            for (int i = 1; i < 17; ++i)
            {
                Image img = ALROREN.Database.OdbStatusIcons.GetCommandPrioIcon(i, ALROREN.Database.OdbCommandPrioSymbol.Default).ToBitmap();
                imageList.Images.Add(img);
            }
            imageList.Images.Add(ALROREN.Database.OdbStatusIcons.GetCommandPrioIcon(-1, ALROREN.Database.OdbCommandPrioSymbol.LifeSafety));
            imageList.Images.Add(ALROREN.Database.OdbStatusIcons.GetCommandPrioIcon(-1, ALROREN.Database.OdbCommandPrioSymbol.UnitProtect));
            imageList.Images.Add(ALROREN.Database.OdbStatusIcons.GetCommandPrioIcon(-1, ALROREN.Database.OdbCommandPrioSymbol.Manual));
            imageList.Images.Add(ALROREN.Database.OdbStatusIcons.GetCommandPrioIcon(-1, ALROREN.Database.OdbCommandPrioSymbol.Schedule));

            comboBoxSymbol.Items.Add(Properties.Resources.IDS_ODB_COMMAND_SYMBOL_DISABLED);
            comboBoxSymbol.Items.Add(Properties.Resources.IDS_ODB_COMMAND_SYMBOL_DEFAULT);
            comboBoxSymbol.Items.Add(Properties.Resources.IDS_ODB_COMMAND_SYMBOL_LIFESAFETY);
            comboBoxSymbol.Items.Add(Properties.Resources.IDS_ODB_COMMAND_SYMBOL_UNITPROTECT);
            comboBoxSymbol.Items.Add(Properties.Resources.IDS_ODB_COMMAND_SYMBOL_MANUAL);
            comboBoxSymbol.Items.Add(Properties.Resources.IDS_ODB_COMMAND_SYMBOL_SCHEDULE);

            try
            {
                foreach (OdbCmdPrio odbCmdPrio in MainForm.Current.PrjSettings.OdbCmdPrioList)
                {
                    OdbCmdPrio clone = new OdbCmdPrio(odbCmdPrio);
                    ListViewItem item = new ListViewItem(String.Format("[{0}]", clone.Priority));
                    item.SubItems.Add(clone.Text);
                    item.ImageIndex = MainForm.Current.GetCmdPrioImageIndex(clone.Symbol, clone.Priority);
                    item.Tag = clone;

                    this.listView.Items.Add(item);
                }

                listView.Refresh();
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            textBoxDescr.Text = "";
            textBoxDescr.Enabled = false;
            comboBoxSymbol.SelectedIndex = 0;
            comboBoxSymbol.Enabled = false;

            foreach (BACnetSegmentation seg in Enum.GetValues(typeof(BACnetSegmentation)))
            {
                comboBoxSegmentation.Items.Add(LannonexEnumerated.GetDisplayStringForType(typeof(BACnetSegmentation), (int)seg));
            }
            LannonexAPDUProperties APDUDefaults = new LannonexAPDUProperties();
            labelTimeout.Text += String.Format(" ({0}...{1} / {2}):", numericUpDownTimeout.Minimum, numericUpDownTimeout.Maximum, APDUDefaults.Timeout);
            labelWindowSize.Text += String.Format(" ({0}):", APDUDefaults.WindowSize);
            labelSegmentation.Text += String.Format(" ({0}):", comboBoxSegmentation.Items[(int)APDUDefaults.Segmentation]);
            labelSegmentTimeout.Text += String.Format(" ({0}...{1} / {2}):", numericUpDownSegmentTimeout.Minimum, numericUpDownSegmentTimeout.Maximum, APDUDefaults.SegmentTimeout);
            labelMaxLength.Text += String.Format(" ({0}):", APDUDefaults.MaxLength);
            labelMaxSegments.Text += String.Format(" ({0}...{1} / {2}):", numericUpDownMaxSegments.Minimum, numericUpDownMaxSegments.Maximum, APDUDefaults.MaxSegments);
            labelMaxSegToSend.Text += String.Format(" ({0}...{1} / {2}):", numericUpDownMaxSegToSend.Minimum, numericUpDownMaxSegToSend.Maximum, APDUDefaults.MaxSegToSend);
            labelNumRetries.Text += String.Format(" ({0}...{1} / {2}):", numericUpDownNumRetries.Minimum, numericUpDownNumRetries.Maximum, APDUDefaults.NumRetries);
            numericUpDownTimeout.Value = MainForm.Current.PrjSettings.APDUProperties.Timeout;
            numericUpDownWindowSize.Value = MainForm.Current.PrjSettings.APDUProperties.WindowSize;
            comboBoxSegmentation.SelectedIndex = (int)MainForm.Current.PrjSettings.APDUProperties.Segmentation;
            numericUpDownSegmentTimeout.Value = MainForm.Current.PrjSettings.APDUProperties.SegmentTimeout;
            comboBoxMaxLength.Items.Add(50);
            comboBoxMaxLength.Items.Add(128);
            comboBoxMaxLength.Items.Add(206);
            comboBoxMaxLength.Items.Add(480);
            comboBoxMaxLength.Items.Add(1024);
            comboBoxMaxLength.Items.Add(1476);
            if (comboBoxMaxLength.Items.Contains(MainForm.Current.PrjSettings.APDUProperties.MaxLength))
            {
                comboBoxMaxLength.SelectedItem = MainForm.Current.PrjSettings.APDUProperties.MaxLength;
            }
            else
            {
                comboBoxMaxLength.SelectedItem = 1476;
            }
            numericUpDownMaxSegments.Value = MainForm.Current.PrjSettings.APDUProperties.MaxSegments;
            numericUpDownMaxSegToSend.Value = MainForm.Current.PrjSettings.APDUProperties.MaxSegToSend;
            numericUpDownNumRetries.Value = MainForm.Current.PrjSettings.APDUProperties.NumRetries;

            maskedTextBoxDeviceUuid.Text = MainForm.Current.AppSettings.BACnetScConfig.DeviceUuid.Replace("-", "");
        }

        private void BACnetSettingsForm_Load(object sender, EventArgs e)
        {
        }

        private void BACnetSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;

            // Validate the input
            if (this.validateAttributes())
                this.storeAttributes();
            else
                e.Cancel = true;
        }

        private bool validateAttributes()
        {
            // Validate the GUID
            try
            {
                GuidValidator.Parse(this.maskedTextBoxDeviceUuid.Text.Trim());
            }
            catch (Exception)
            {
                this.tabControl.SelectedTab = this.tabPageSc;
                this.errorProvider.SetError(this.btnDeviceUuidRefresh, Properties.Resources.IDS_E_INVALID);
                return false;
            }

            return true;
        }

        private void storeAttributes()
        {
            MainForm.ForceReadProperty = this.checkBoxForceReadProperty.Checked;
            MainForm.Current.PrjSettings.MaxNrOfPendingRequests = (int)this.numericUpDownMaxNrOfPendingRequests.Value;
            MainForm.Current.PrjSettings.APDUProperties.Timeout = (int)this.numericUpDownTimeout.Value;
            MainForm.Current.PrjSettings.APDUProperties.WindowSize = (int)this.numericUpDownWindowSize.Value;
            MainForm.Current.PrjSettings.APDUProperties.Segmentation = (BACnetSegmentation)comboBoxSegmentation.SelectedIndex;
            MainForm.Current.PrjSettings.APDUProperties.SegmentTimeout = (int)this.numericUpDownSegmentTimeout.Value;
            MainForm.Current.PrjSettings.APDUProperties.MaxLength = (int)comboBoxMaxLength.SelectedItem;
            MainForm.Current.PrjSettings.APDUProperties.MaxSegments = (int)this.numericUpDownMaxSegments.Value;
            MainForm.Current.PrjSettings.APDUProperties.MaxSegToSend = (int)this.numericUpDownMaxSegToSend.Value;
            MainForm.Current.PrjSettings.APDUProperties.NumRetries = (int)this.numericUpDownNumRetries.Value;

            Guid uuid = GuidValidator.Parse(this.maskedTextBoxDeviceUuid.Text.Trim());
            MainForm.Current.AppSettings.BACnetScConfig.DeviceUuid = uuid.ToString();

            System.Collections.Generic.List<OdbCmdPrio> prios = new System.Collections.Generic.List<OdbCmdPrio>();
            foreach (ListViewItem item in listView.Items)
            {
                OdbCmdPrio odbCmdPrio = (OdbCmdPrio)item.Tag;
                prios.Add(odbCmdPrio);
            }
            MainForm.Current.PrjSettings.OdbCmdPrioList = prios;
        }

        private void comboBoxSegmentation_DrawItem(object sender, DrawItemEventArgs e)
        {
            this.comboBoxDrawItemCenter(sender, e);
        }

        private void comboBoxMaxLength_DrawItem(object sender, DrawItemEventArgs e)
        {
            this.comboBoxDrawItemCenter(sender, e);
        }

        private void comboBoxDrawItemCenter(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            string text = string.Empty;

            if (e.Index >= 0)
                text = ((ComboBox)sender).Items[e.Index].ToString();

            // initialize the flags for centering the text
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter;

            // Draw the text using the TextRenderer class
            TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, e.ForeColor, flags);

            e.DrawFocusRectangle();

        }

        private void buttonDefault_Click(object sender, EventArgs e)
        {
            LannonexAPDUProperties APDUProperties = new LannonexAPDUProperties();
            numericUpDownTimeout.Value = APDUProperties.Timeout;
            numericUpDownWindowSize.Value = APDUProperties.WindowSize;
            comboBoxSegmentation.SelectedIndex = (int)APDUProperties.Segmentation;
            numericUpDownSegmentTimeout.Value = APDUProperties.SegmentTimeout;
            comboBoxMaxLength.SelectedItem = APDUProperties.MaxLength;
            numericUpDownMaxSegments.Value = APDUProperties.MaxSegments;
            numericUpDownMaxSegToSend.Value = APDUProperties.MaxSegToSend;
            numericUpDownNumRetries.Value = APDUProperties.NumRetries;
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count != 1)
            {
                textBoxDescr.Text = "";
                textBoxDescr.Enabled = false;
                comboBoxSymbol.SelectedIndex = 0;
                comboBoxSymbol.Enabled = false;
                return;
            }
            OdbCmdPrio item = (OdbCmdPrio)listView.SelectedItems[0].Tag;
            textBoxDescr.Text = item.Text;
            textBoxDescr.Enabled = true;
            comboBoxSymbol.SelectedIndex = (int)item.Symbol;
            comboBoxSymbol.Enabled = true;
        }

        private void comboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection selIndexCollection = listView.SelectedIndices;
            if (selIndexCollection.Count != 1)
                return;
            ListViewItem lvItem = listView.Items[selIndexCollection[0]];
            OdbCmdPrio odbCmdPrio = (OdbCmdPrio)lvItem.Tag;
            if ((int)odbCmdPrio.Symbol != comboBoxSymbol.SelectedIndex)
            {
                odbCmdPrio.Symbol = (ALROREN.Database.OdbCommandPrioSymbol)comboBoxSymbol.SelectedIndex;
                lvItem.ImageIndex = MainForm.Current.GetCmdPrioImageIndex(odbCmdPrio.Symbol, odbCmdPrio.Priority);
                lvItem.SubItems[1].Text = odbCmdPrio.Text;
            }
        }

        private void textBoxDescr_Validated(object sender, EventArgs e)
        {
            errorProvider.SetError(textBoxDescr, null);
            ListView.SelectedIndexCollection selIndexCollection = listView.SelectedIndices;
            if (selIndexCollection.Count != 1)
                return;
            ListViewItem lvItem = listView.Items[selIndexCollection[0]];
            OdbCmdPrio odbCmdPrio = (OdbCmdPrio)lvItem.Tag;
            if (odbCmdPrio.Text != textBoxDescr.Text)
            {
                odbCmdPrio.Text = textBoxDescr.Text;
                lvItem.SubItems[1].Text = odbCmdPrio.Text;
            }
        }



        private void textBoxDescr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the description being edited is checked: Mono validates every child when the
            // form closes, also this box while it is disabled and empty (no priority selected).
            if (textBoxDescr.Enabled && string.IsNullOrEmpty(textBoxDescr.Text))
            {
                this.tabControl.SelectedTab = this.tabPageCmdPrio;
                errorProvider.SetError(textBoxDescr, Properties.Resources.IDS_E_INVALID);
                e.Cancel = true;
            }
        }

        private void btnDeviceUuidRefresh_Click(object sender, EventArgs e)
        {
            // Inquire the user:
            if (MessageBox.Show(this, Properties.Resources.IDS_QUERY_DEVICEUUID_REFRESH, Properties.Resources.IDS_APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Create a new Guid
            this.maskedTextBoxDeviceUuid.Text = Guid.NewGuid().ToString().Replace("-", "");
        }

        private void maskedTextBoxDeviceUuid_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            if (e.IsValidInput)
                this.maskedTextBoxDeviceUuid.Text = e.ReturnValue.ToString().ToUpper();
            else
                this.errorProvider.SetError(this.btnDeviceUuidRefresh, Properties.Resources.IDS_E_INVALID);
        }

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.GroupBox groupBox;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BACnetSettingsForm));
            this.comboBoxMaxLength = new System.Windows.Forms.ComboBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.labelWindowSize = new System.Windows.Forms.Label();
            this.comboBoxSegmentation = new System.Windows.Forms.ComboBox();
            this.labelSegmentation = new System.Windows.Forms.Label();
            this.numericUpDownNumRetries = new System.Windows.Forms.NumericUpDown();
            this.labelSegmentTimeout = new System.Windows.Forms.Label();
            this.numericUpDownMaxSegToSend = new System.Windows.Forms.NumericUpDown();
            this.labelMaxLength = new System.Windows.Forms.Label();
            this.numericUpDownMaxSegments = new System.Windows.Forms.NumericUpDown();
            this.labelMaxSegments = new System.Windows.Forms.Label();
            this.labelMaxSegToSend = new System.Windows.Forms.Label();
            this.numericUpDownSegmentTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelNumRetries = new System.Windows.Forms.Label();
            this.numericUpDownWindowSize = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTimeout = new System.Windows.Forms.NumericUpDown();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGenerally = new System.Windows.Forms.TabPage();
            this.numericUpDownMaxNrOfPendingRequests = new System.Windows.Forms.NumericUpDown();
            this.checkBoxForceReadProperty = new System.Windows.Forms.CheckBox();
            this.tabPageCmdPrio = new System.Windows.Forms.TabPage();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeaderPrio = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescr = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.labelPrio = new System.Windows.Forms.Label();
            this.comboBoxSymbol = new System.Windows.Forms.ComboBox();
            this.textBoxDescr = new System.Windows.Forms.TextBox();
            this.labelSymbol = new System.Windows.Forms.Label();
            this.labelDescr = new System.Windows.Forms.Label();
            this.tabPageAPDU = new System.Windows.Forms.TabPage();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.tabPageSc = new System.Windows.Forms.TabPage();
            this.maskedTextBoxDeviceUuid = new System.Windows.Forms.MaskedTextBox();
            this.btnDeviceUuidRefresh = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            groupBox = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSegToSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSegments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSegmentTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWindowSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageGenerally.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNrOfPendingRequests)).BeginInit();
            this.tabPageCmdPrio.SuspendLayout();
            this.tabPageAPDU.SuspendLayout();
            this.tabPageSc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(this.comboBoxMaxLength);
            groupBox.Controls.Add(label10);
            groupBox.Controls.Add(this.labelTimeout);
            groupBox.Controls.Add(label9);
            groupBox.Controls.Add(this.labelWindowSize);
            groupBox.Controls.Add(this.comboBoxSegmentation);
            groupBox.Controls.Add(this.labelSegmentation);
            groupBox.Controls.Add(this.numericUpDownNumRetries);
            groupBox.Controls.Add(this.labelSegmentTimeout);
            groupBox.Controls.Add(this.numericUpDownMaxSegToSend);
            groupBox.Controls.Add(this.labelMaxLength);
            groupBox.Controls.Add(this.numericUpDownMaxSegments);
            groupBox.Controls.Add(this.labelMaxSegments);
            groupBox.Controls.Add(this.labelMaxSegToSend);
            groupBox.Controls.Add(this.numericUpDownSegmentTimeout);
            groupBox.Controls.Add(this.labelNumRetries);
            groupBox.Controls.Add(this.numericUpDownWindowSize);
            groupBox.Controls.Add(this.numericUpDownTimeout);
            resources.ApplyResources(groupBox, "groupBox");
            groupBox.Name = "groupBox";
            groupBox.TabStop = false;
            // 
            // comboBoxMaxLength
            // 
            this.comboBoxMaxLength.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMaxLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxLength.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMaxLength, "comboBoxMaxLength");
            this.comboBoxMaxLength.Name = "comboBoxMaxLength";
            this.comboBoxMaxLength.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxMaxLength_DrawItem);
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // labelTimeout
            // 
            resources.ApplyResources(this.labelTimeout, "labelTimeout");
            this.labelTimeout.Name = "labelTimeout";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // labelWindowSize
            // 
            resources.ApplyResources(this.labelWindowSize, "labelWindowSize");
            this.labelWindowSize.Name = "labelWindowSize";
            // 
            // comboBoxSegmentation
            // 
            this.comboBoxSegmentation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSegmentation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSegmentation.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSegmentation, "comboBoxSegmentation");
            this.comboBoxSegmentation.Name = "comboBoxSegmentation";
            this.comboBoxSegmentation.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSegmentation_DrawItem);
            // 
            // labelSegmentation
            // 
            resources.ApplyResources(this.labelSegmentation, "labelSegmentation");
            this.labelSegmentation.Name = "labelSegmentation";
            // 
            // numericUpDownNumRetries
            // 
            resources.ApplyResources(this.numericUpDownNumRetries, "numericUpDownNumRetries");
            this.numericUpDownNumRetries.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownNumRetries.Name = "numericUpDownNumRetries";
            this.numericUpDownNumRetries.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // labelSegmentTimeout
            // 
            resources.ApplyResources(this.labelSegmentTimeout, "labelSegmentTimeout");
            this.labelSegmentTimeout.Name = "labelSegmentTimeout";
            // 
            // numericUpDownMaxSegToSend
            // 
            resources.ApplyResources(this.numericUpDownMaxSegToSend, "numericUpDownMaxSegToSend");
            this.numericUpDownMaxSegToSend.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownMaxSegToSend.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxSegToSend.Name = "numericUpDownMaxSegToSend";
            this.numericUpDownMaxSegToSend.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // labelMaxLength
            // 
            resources.ApplyResources(this.labelMaxLength, "labelMaxLength");
            this.labelMaxLength.Name = "labelMaxLength";
            // 
            // numericUpDownMaxSegments
            // 
            resources.ApplyResources(this.numericUpDownMaxSegments, "numericUpDownMaxSegments");
            this.numericUpDownMaxSegments.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownMaxSegments.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxSegments.Name = "numericUpDownMaxSegments";
            this.numericUpDownMaxSegments.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // labelMaxSegments
            // 
            resources.ApplyResources(this.labelMaxSegments, "labelMaxSegments");
            this.labelMaxSegments.Name = "labelMaxSegments";
            // 
            // labelMaxSegToSend
            // 
            resources.ApplyResources(this.labelMaxSegToSend, "labelMaxSegToSend");
            this.labelMaxSegToSend.Name = "labelMaxSegToSend";
            // 
            // numericUpDownSegmentTimeout
            // 
            resources.ApplyResources(this.numericUpDownSegmentTimeout, "numericUpDownSegmentTimeout");
            this.numericUpDownSegmentTimeout.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.numericUpDownSegmentTimeout.Name = "numericUpDownSegmentTimeout";
            this.numericUpDownSegmentTimeout.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // labelNumRetries
            // 
            resources.ApplyResources(this.labelNumRetries, "labelNumRetries");
            this.labelNumRetries.Name = "labelNumRetries";
            // 
            // numericUpDownWindowSize
            // 
            resources.ApplyResources(this.numericUpDownWindowSize, "numericUpDownWindowSize");
            this.numericUpDownWindowSize.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDownWindowSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWindowSize.Name = "numericUpDownWindowSize";
            this.numericUpDownWindowSize.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDownTimeout
            // 
            resources.ApplyResources(this.numericUpDownTimeout, "numericUpDownTimeout");
            this.numericUpDownTimeout.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.numericUpDownTimeout.Name = "numericUpDownTimeout";
            this.numericUpDownTimeout.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGenerally);
            this.tabControl.Controls.Add(this.tabPageCmdPrio);
            this.tabControl.Controls.Add(this.tabPageAPDU);
            this.tabControl.Controls.Add(this.tabPageSc);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageGenerally
            // 
            this.tabPageGenerally.Controls.Add(label1);
            this.tabPageGenerally.Controls.Add(this.numericUpDownMaxNrOfPendingRequests);
            this.tabPageGenerally.Controls.Add(this.checkBoxForceReadProperty);
            resources.ApplyResources(this.tabPageGenerally, "tabPageGenerally");
            this.tabPageGenerally.Name = "tabPageGenerally";
            this.tabPageGenerally.UseVisualStyleBackColor = true;
            // 
            // numericUpDownMaxNrOfPendingRequests
            // 
            resources.ApplyResources(this.numericUpDownMaxNrOfPendingRequests, "numericUpDownMaxNrOfPendingRequests");
            this.numericUpDownMaxNrOfPendingRequests.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownMaxNrOfPendingRequests.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownMaxNrOfPendingRequests.Name = "numericUpDownMaxNrOfPendingRequests";
            this.numericUpDownMaxNrOfPendingRequests.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // checkBoxForceReadProperty
            // 
            resources.ApplyResources(this.checkBoxForceReadProperty, "checkBoxForceReadProperty");
            this.checkBoxForceReadProperty.Name = "checkBoxForceReadProperty";
            this.checkBoxForceReadProperty.UseVisualStyleBackColor = true;
            // 
            // tabPageCmdPrio
            // 
            this.tabPageCmdPrio.Controls.Add(this.listView);
            this.tabPageCmdPrio.Controls.Add(this.labelPrio);
            this.tabPageCmdPrio.Controls.Add(this.comboBoxSymbol);
            this.tabPageCmdPrio.Controls.Add(this.textBoxDescr);
            this.tabPageCmdPrio.Controls.Add(this.labelSymbol);
            this.tabPageCmdPrio.Controls.Add(this.labelDescr);
            resources.ApplyResources(this.tabPageCmdPrio, "tabPageCmdPrio");
            this.tabPageCmdPrio.Name = "tabPageCmdPrio";
            this.tabPageCmdPrio.UseVisualStyleBackColor = true;
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPrio,
            this.columnHeaderDescr});
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            resources.ApplyResources(this.listView, "listView");
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.SmallImageList = this.imageList;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeaderPrio
            // 
            resources.ApplyResources(this.columnHeaderPrio, "columnHeaderPrio");
            // 
            // columnHeaderDescr
            // 
            resources.ApplyResources(this.columnHeaderDescr, "columnHeaderDescr");
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // labelPrio
            // 
            resources.ApplyResources(this.labelPrio, "labelPrio");
            this.labelPrio.Name = "labelPrio";
            // 
            // comboBoxSymbol
            // 
            this.comboBoxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSymbol.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSymbol, "comboBoxSymbol");
            this.comboBoxSymbol.Name = "comboBoxSymbol";
            this.comboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.comboBoxSymbol_SelectedIndexChanged);
            // 
            // textBoxDescr
            // 
            resources.ApplyResources(this.textBoxDescr, "textBoxDescr");
            this.textBoxDescr.Name = "textBoxDescr";
            this.textBoxDescr.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDescr_Validating);
            this.textBoxDescr.Validated += new System.EventHandler(this.textBoxDescr_Validated);
            // 
            // labelSymbol
            // 
            resources.ApplyResources(this.labelSymbol, "labelSymbol");
            this.labelSymbol.Name = "labelSymbol";
            // 
            // labelDescr
            // 
            resources.ApplyResources(this.labelDescr, "labelDescr");
            this.labelDescr.Name = "labelDescr";
            // 
            // tabPageAPDU
            // 
            this.tabPageAPDU.Controls.Add(this.buttonDefault);
            this.tabPageAPDU.Controls.Add(groupBox);
            resources.ApplyResources(this.tabPageAPDU, "tabPageAPDU");
            this.tabPageAPDU.Name = "tabPageAPDU";
            this.tabPageAPDU.UseVisualStyleBackColor = true;
            // 
            // buttonDefault
            // 
            resources.ApplyResources(this.buttonDefault, "buttonDefault");
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // tabPageSc
            // 
            this.tabPageSc.Controls.Add(this.maskedTextBoxDeviceUuid);
            this.tabPageSc.Controls.Add(this.btnDeviceUuidRefresh);
            this.tabPageSc.Controls.Add(label2);
            resources.ApplyResources(this.tabPageSc, "tabPageSc");
            this.tabPageSc.Name = "tabPageSc";
            this.tabPageSc.UseVisualStyleBackColor = true;
            // 
            // maskedTextBoxDeviceUuid
            // 
            resources.ApplyResources(this.maskedTextBoxDeviceUuid, "maskedTextBoxDeviceUuid");
            this.maskedTextBoxDeviceUuid.Name = "maskedTextBoxDeviceUuid";
            this.maskedTextBoxDeviceUuid.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.maskedTextBoxDeviceUuid_TypeValidationCompleted);
            // 
            // btnDeviceUuidRefresh
            // 
            resources.ApplyResources(this.btnDeviceUuidRefresh, "btnDeviceUuidRefresh");
            this.btnDeviceUuidRefresh.Image = global::ValbeRix.Properties.Resources.Refresh_16;
            this.btnDeviceUuidRefresh.Name = "btnDeviceUuidRefresh";
            this.btnDeviceUuidRefresh.UseVisualStyleBackColor = true;
            this.btnDeviceUuidRefresh.Click += new System.EventHandler(this.btnDeviceUuidRefresh_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // BACnetSettingsForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BACnetSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BACnetSettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.BACnetSettingsForm_Load);
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSegToSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSegments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSegmentTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWindowSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageGenerally.ResumeLayout(false);
            this.tabPageGenerally.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNrOfPendingRequests)).EndInit();
            this.tabPageCmdPrio.ResumeLayout(false);
            this.tabPageCmdPrio.PerformLayout();
            this.tabPageAPDU.ResumeLayout(false);
            this.tabPageSc.ResumeLayout(false);
            this.tabPageSc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
