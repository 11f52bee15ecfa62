namespace ValbeRix
{
    using System;
    using System.Reflection;
    
    
    public partial class NewAveragingForm : global::System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBoxProfileName;
        private System.Windows.Forms.TextBox textBoxProfileName;
        private System.Windows.Forms.CheckBox checkBoxDescr;
        private System.Windows.Forms.TextBox textBoxDescr;
        private System.Windows.Forms.TextBox textBoxObjName;
        private System.Windows.Forms.Label labelObjName;
        private System.Windows.Forms.NumericUpDown numericUpDownInstNum;
        private System.Windows.Forms.CheckBox checkBoxInstNum;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.ErrorProvider errorProvider;
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValbeRix.NewAveragingForm));
            this.checkBoxProfileName = new System.Windows.Forms.CheckBox();
            this.textBoxProfileName = new System.Windows.Forms.TextBox();
            this.checkBoxDescr = new System.Windows.Forms.CheckBox();
            this.textBoxDescr = new System.Windows.Forms.TextBox();
            this.textBoxObjName = new System.Windows.Forms.TextBox();
            this.labelObjName = new System.Windows.Forms.Label();
            this.numericUpDownInstNum = new System.Windows.Forms.NumericUpDown();
            this.checkBoxInstNum = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxProfileName
            // 
            resources.ApplyResources(this.checkBoxProfileName, "checkBoxProfileName");
            this.checkBoxProfileName.Name = "checkBoxProfileName";
            this.checkBoxProfileName.UseVisualStyleBackColor = true;
            this.checkBoxProfileName.CheckedChanged += new System.EventHandler(this.checkBoxProfileName_CheckedChanged);
            // 
            // textBoxProfileName
            // 
            resources.ApplyResources(this.textBoxProfileName, "textBoxProfileName");
            this.textBoxProfileName.Name = "textBoxProfileName";
            // 
            // checkBoxDescr
            // 
            resources.ApplyResources(this.checkBoxDescr, "checkBoxDescr");
            this.checkBoxDescr.Name = "checkBoxDescr";
            this.checkBoxDescr.UseVisualStyleBackColor = true;
            this.checkBoxDescr.CheckedChanged += new System.EventHandler(this.checkBoxDescr_CheckedChanged);
            // 
            // textBoxDescr
            // 
            resources.ApplyResources(this.textBoxDescr, "textBoxDescr");
            this.textBoxDescr.Name = "textBoxDescr";
            // 
            // textBoxObjName
            // 
            resources.ApplyResources(this.textBoxObjName, "textBoxObjName");
            this.textBoxObjName.Name = "textBoxObjName";
            // 
            // labelObjName
            // 
            resources.ApplyResources(this.labelObjName, "labelObjName");
            this.labelObjName.Name = "labelObjName";
            // 
            // numericUpDownInstNum
            // 
            resources.ApplyResources(this.numericUpDownInstNum, "numericUpDownInstNum");
            this.numericUpDownInstNum.Maximum = new decimal(new int[] {
            4194302,
            0,
            0,
            0});
            this.numericUpDownInstNum.Name = "numericUpDownInstNum";
            // 
            // checkBoxInstNum
            // 
            resources.ApplyResources(this.checkBoxInstNum, "checkBoxInstNum");
            this.checkBoxInstNum.Name = "checkBoxInstNum";
            this.checkBoxInstNum.UseVisualStyleBackColor = true;
            this.checkBoxInstNum.CheckedChanged += new System.EventHandler(this.checkBoxInstNum_CheckedChanged);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // NewAveragingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.checkBoxProfileName);
            this.Controls.Add(this.textBoxProfileName);
            this.Controls.Add(this.checkBoxDescr);
            this.Controls.Add(this.textBoxDescr);
            this.Controls.Add(this.textBoxObjName);
            this.Controls.Add(this.labelObjName);
            this.Controls.Add(this.numericUpDownInstNum);
            this.Controls.Add(this.checkBoxInstNum);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewAveragingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.NewAveragingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInstNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        public NewAveragingForm()
        {
        }
        
        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(_internalSyncObject, null))
                {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("ValbeRix.NewAveragingForm", typeof(NewAveragingForm).Assembly));
                        }
                    }
                    finally
                    {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }
        
        public static global::System.Windows.Forms.AnchorStyles buttonCancel_Anchor
        {
            get
            {
                return ((global::System.Windows.Forms.AnchorStyles)(ResourceManager.GetObject(ResourceNames.buttonCancel_Anchor, _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.ImeMode buttonCancel_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject(ResourceNames.buttonCancel_ImeMode, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point buttonCancel_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.buttonCancel_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size buttonCancel_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.buttonCancel_Size, _resourceCulture)));
            }
        }
        
        public static int buttonCancel_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.buttonCancel_TabIndex, _resourceCulture)));
            }
        }
        
        public static string buttonCancel_Text
        {
            get
            {
                return ResourceManager.GetString(ResourceNames.buttonCancel_Text, _resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.AnchorStyles buttonOk_Anchor
        {
            get
            {
                return ((global::System.Windows.Forms.AnchorStyles)(ResourceManager.GetObject(ResourceNames.buttonOk_Anchor, _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.ImeMode buttonOk_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject(ResourceNames.buttonOk_ImeMode, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point buttonOk_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.buttonOk_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size buttonOk_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.buttonOk_Size, _resourceCulture)));
            }
        }
        
        public static int buttonOk_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.buttonOk_TabIndex, _resourceCulture)));
            }
        }
        
        public static string buttonOk_Text
        {
            get
            {
                return ResourceManager.GetString(ResourceNames.buttonOk_Text, _resourceCulture);
            }
        }
        
        public static bool checkBoxDescr_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject(ResourceNames.checkBoxDescr_AutoSize, _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.ImeMode checkBoxDescr_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject(ResourceNames.checkBoxDescr_ImeMode, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point checkBoxDescr_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.checkBoxDescr_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size checkBoxDescr_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.checkBoxDescr_Size, _resourceCulture)));
            }
        }
        
        public static int checkBoxDescr_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.checkBoxDescr_TabIndex, _resourceCulture)));
            }
        }
        
        public static string checkBoxDescr_Text
        {
            get
            {
                return ResourceManager.GetString(ResourceNames.checkBoxDescr_Text, _resourceCulture);
            }
        }
        
        public static bool checkBoxInstNum_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject(ResourceNames.checkBoxInstNum_AutoSize, _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.ImeMode checkBoxInstNum_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject(ResourceNames.checkBoxInstNum_ImeMode, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point checkBoxInstNum_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.checkBoxInstNum_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size checkBoxInstNum_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.checkBoxInstNum_Size, _resourceCulture)));
            }
        }
        
        public static int checkBoxInstNum_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.checkBoxInstNum_TabIndex, _resourceCulture)));
            }
        }
        
        public static string checkBoxInstNum_Text
        {
            get
            {
                return ResourceManager.GetString(ResourceNames.checkBoxInstNum_Text, _resourceCulture);
            }
        }
        
        public static bool checkBoxProfileName_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject(ResourceNames.checkBoxProfileName_AutoSize, _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.ImeMode checkBoxProfileName_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject(ResourceNames.checkBoxProfileName_ImeMode, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point checkBoxProfileName_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.checkBoxProfileName_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size checkBoxProfileName_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.checkBoxProfileName_Size, _resourceCulture)));
            }
        }
        
        public static int checkBoxProfileName_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.checkBoxProfileName_TabIndex, _resourceCulture)));
            }
        }
        
        public static string checkBoxProfileName_Text
        {
            get
            {
                return ResourceManager.GetString(ResourceNames.checkBoxProfileName_Text, _resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point errorProvider_TrayLocation
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.errorProvider_TrayLocation, _resourceCulture)));
            }
        }
        
        public static bool labelObjName_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject(ResourceNames.labelObjName_AutoSize, _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.ImeMode labelObjName_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject(ResourceNames.labelObjName_ImeMode, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point labelObjName_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.labelObjName_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size labelObjName_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.labelObjName_Size, _resourceCulture)));
            }
        }
        
        public static int labelObjName_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.labelObjName_TabIndex, _resourceCulture)));
            }
        }
        
        public static string labelObjName_Text
        {
            get
            {
                return ResourceManager.GetString(ResourceNames.labelObjName_Text, _resourceCulture);
            }
        }
        
        public static bool numericUpDownInstNum_Enabled
        {
            get
            {
                return ((bool)(ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_Enabled, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point numericUpDownInstNum_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size numericUpDownInstNum_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_Size, _resourceCulture)));
            }
        }
        
        public static int numericUpDownInstNum_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_TabIndex, _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.HorizontalAlignment numericUpDownInstNum_TextAlign
        {
            get
            {
                return ((global::System.Windows.Forms.HorizontalAlignment)(ResourceManager.GetObject(ResourceNames.numericUpDownInstNum_TextAlign, _resourceCulture)));
            }
        }
        
        public static bool textBoxDescr_Enabled
        {
            get
            {
                return ((bool)(ResourceManager.GetObject(ResourceNames.textBoxDescr_Enabled, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxDescr_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.textBoxDescr_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxDescr_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.textBoxDescr_Size, _resourceCulture)));
            }
        }
        
        public static int textBoxDescr_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.textBoxDescr_TabIndex, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxObjName_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.textBoxObjName_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxObjName_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.textBoxObjName_Size, _resourceCulture)));
            }
        }
        
        public static int textBoxObjName_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.textBoxObjName_TabIndex, _resourceCulture)));
            }
        }
        
        public static bool textBoxProfileName_Enabled
        {
            get
            {
                return ((bool)(ResourceManager.GetObject(ResourceNames.textBoxProfileName_Enabled, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxProfileName_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject(ResourceNames.textBoxProfileName_Location, _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxProfileName_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject(ResourceNames.textBoxProfileName_Size, _resourceCulture)));
            }
        }
        
        public static int textBoxProfileName_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject(ResourceNames.textBoxProfileName_TabIndex, _resourceCulture)));
            }
        }
        
        public class ResourceNames
        {
            
            public const string buttonCancel_Anchor = "buttonCancel.Anchor";
            
            public const string buttonCancel_ImeMode = "buttonCancel.ImeMode";
            
            public const string buttonCancel_Location = "buttonCancel.Location";
            
            public const string buttonCancel_Size = "buttonCancel.Size";
            
            public const string buttonCancel_TabIndex = "buttonCancel.TabIndex";
            
            public const string buttonCancel_Text = "buttonCancel.Text";
            
            public const string buttonOk_Anchor = "buttonOk.Anchor";
            
            public const string buttonOk_ImeMode = "buttonOk.ImeMode";
            
            public const string buttonOk_Location = "buttonOk.Location";
            
            public const string buttonOk_Size = "buttonOk.Size";
            
            public const string buttonOk_TabIndex = "buttonOk.TabIndex";
            
            public const string buttonOk_Text = "buttonOk.Text";
            
            public const string checkBoxDescr_AutoSize = "checkBoxDescr.AutoSize";
            
            public const string checkBoxDescr_ImeMode = "checkBoxDescr.ImeMode";
            
            public const string checkBoxDescr_Location = "checkBoxDescr.Location";
            
            public const string checkBoxDescr_Size = "checkBoxDescr.Size";
            
            public const string checkBoxDescr_TabIndex = "checkBoxDescr.TabIndex";
            
            public const string checkBoxDescr_Text = "checkBoxDescr.Text";
            
            public const string checkBoxInstNum_AutoSize = "checkBoxInstNum.AutoSize";
            
            public const string checkBoxInstNum_ImeMode = "checkBoxInstNum.ImeMode";
            
            public const string checkBoxInstNum_Location = "checkBoxInstNum.Location";
            
            public const string checkBoxInstNum_Size = "checkBoxInstNum.Size";
            
            public const string checkBoxInstNum_TabIndex = "checkBoxInstNum.TabIndex";
            
            public const string checkBoxInstNum_Text = "checkBoxInstNum.Text";
            
            public const string checkBoxProfileName_AutoSize = "checkBoxProfileName.AutoSize";
            
            public const string checkBoxProfileName_ImeMode = "checkBoxProfileName.ImeMode";
            
            public const string checkBoxProfileName_Location = "checkBoxProfileName.Location";
            
            public const string checkBoxProfileName_Size = "checkBoxProfileName.Size";
            
            public const string checkBoxProfileName_TabIndex = "checkBoxProfileName.TabIndex";
            
            public const string checkBoxProfileName_Text = "checkBoxProfileName.Text";
            
            public const string errorProvider_TrayLocation = "errorProvider.TrayLocation";
            
            public const string labelObjName_AutoSize = "labelObjName.AutoSize";
            
            public const string labelObjName_ImeMode = "labelObjName.ImeMode";
            
            public const string labelObjName_Location = "labelObjName.Location";
            
            public const string labelObjName_Size = "labelObjName.Size";
            
            public const string labelObjName_TabIndex = "labelObjName.TabIndex";
            
            public const string labelObjName_Text = "labelObjName.Text";
            
            public const string numericUpDownInstNum_Enabled = "numericUpDownInstNum.Enabled";
            
            public const string numericUpDownInstNum_Location = "numericUpDownInstNum.Location";
            
            public const string numericUpDownInstNum_Size = "numericUpDownInstNum.Size";
            
            public const string numericUpDownInstNum_TabIndex = "numericUpDownInstNum.TabIndex";
            
            public const string numericUpDownInstNum_TextAlign = "numericUpDownInstNum.TextAlign";
            
            public const string textBoxDescr_Enabled = "textBoxDescr.Enabled";
            
            public const string textBoxDescr_Location = "textBoxDescr.Location";
            
            public const string textBoxDescr_Size = "textBoxDescr.Size";
            
            public const string textBoxDescr_TabIndex = "textBoxDescr.TabIndex";
            
            public const string textBoxObjName_Location = "textBoxObjName.Location";
            
            public const string textBoxObjName_Size = "textBoxObjName.Size";
            
            public const string textBoxObjName_TabIndex = "textBoxObjName.TabIndex";
            
            public const string textBoxProfileName_Enabled = "textBoxProfileName.Enabled";
            
            public const string textBoxProfileName_Location = "textBoxProfileName.Location";
            
            public const string textBoxProfileName_Size = "textBoxProfileName.Size";
            
            public const string textBoxProfileName_TabIndex = "textBoxProfileName.TabIndex";
        }
    }
}
