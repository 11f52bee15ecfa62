namespace ValbeRix
{
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0." +
        "0")]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public partial class CharStringAssignmentForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox listBoxValues;

        private System.Windows.Forms.Button buttonCancel;

        private System.Windows.Forms.Button buttonOk;

        private System.Windows.Forms.TextBox textBoxNewValue;

        private System.Windows.Forms.Button buttonAddValue;

        private System.Windows.Forms.Button buttonRemoveValue;
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;

        public CharStringAssignmentForm()
        {
            InitializeComponent();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharStringAssignmentForm));
            this.listBoxValues = new System.Windows.Forms.ListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.textBoxNewValue = new System.Windows.Forms.TextBox();
            this.buttonAddValue = new System.Windows.Forms.Button();
            this.buttonRemoveValue = new System.Windows.Forms.Button();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // listBoxValues
            // 
            this.listBoxValues.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxValues, "listBoxValues");
            this.listBoxValues.Name = "listBoxValues";
            this.listBoxValues.Sorted = true;
            this.listBoxValues.SelectedIndexChanged += new System.EventHandler(this.listBoxValues_SelectedIndexChanged);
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
            // textBoxNewValue
            // 
            resources.ApplyResources(this.textBoxNewValue, "textBoxNewValue");
            this.textBoxNewValue.Name = "textBoxNewValue";
            // 
            // buttonAddValue
            // 
            resources.ApplyResources(this.buttonAddValue, "buttonAddValue");
            this.buttonAddValue.Name = "buttonAddValue";
            this.buttonAddValue.UseVisualStyleBackColor = true;
            this.buttonAddValue.Click += new System.EventHandler(this.buttonAddValue_Click);
            // 
            // buttonRemoveValue
            // 
            resources.ApplyResources(this.buttonRemoveValue, "buttonRemoveValue");
            this.buttonRemoveValue.Name = "buttonRemoveValue";
            this.buttonRemoveValue.UseVisualStyleBackColor = true;
            this.buttonRemoveValue.Click += new System.EventHandler(this.buttonRemoveValue_Click);
            // 
            // CharStringAssignmentForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(label1);
            this.Controls.Add(this.buttonRemoveValue);
            this.Controls.Add(this.buttonAddValue);
            this.Controls.Add(this.textBoxNewValue);
            this.Controls.Add(label2);
            this.Controls.Add(this.listBoxValues);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharStringAssignmentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CharStringAssignmentForm_FormClosing);
            this.Load += new System.EventHandler(this.CharStringAssignmentForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    lock (InternalSyncObject)
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ValbeRix.CharStringAssignmentForm", typeof(CharStringAssignmentForm).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                }
                return _resourceManager;
            }
        }
        
        public static object InternalSyncObject
        {
            get
            {
                if (object.ReferenceEquals(_internalSyncObject, null))
                {
                    object temp = new object();
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, temp, null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return _resourceCulture;}
            set { _resourceCulture = value;}
        }

        public static System.Windows.Forms.ImeMode buttonAddValue_ImeMode
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonAddValue.ImeMode",_resourceCulture);
                return ((System.Windows.Forms.ImeMode)(obj));
            }
        }
        
        public static System.Drawing.Point buttonAddValue_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonAddValue.Location", _resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size buttonAddValue_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonAddValue.Size", _resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonAddValue_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonAddValue.TabIndex", _resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string buttonAddValue_Text
        {
            get
            {
                return ResourceManager.GetString("buttonAddValue.Text", _resourceCulture);
            }
        }
        
        public static System.Windows.Forms.ImeMode buttonCancel_ImeMode
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonCancel.ImeMode", _resourceCulture);
                return ((System.Windows.Forms.ImeMode)(obj));
            }
        }
        
        public static System.Drawing.Point buttonCancel_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonCancel.Location", _resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size buttonCancel_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonCancel.Size", _resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonCancel_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonCancel.TabIndex", _resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string buttonCancel_Text
        {
            get
            {
                return ResourceManager.GetString("buttonCancel.Text", _resourceCulture);
            }
        }
        
        public static System.Windows.Forms.ImeMode buttonOk_ImeMode
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonOk.ImeMode", _resourceCulture);
                return ((System.Windows.Forms.ImeMode)(obj));
            }
        }
        
        public static System.Drawing.Point buttonOk_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonOk.Location", _resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size buttonOk_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonOk.Size", _resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonOk_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonOk.TabIndex", _resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string buttonOk_Text
        {
            get
            {
                return ResourceManager.GetString("buttonOk.Text", _resourceCulture);
            }
        }
        
        public static System.Windows.Forms.ImeMode buttonRemoveValue_ImeMode
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonRemoveValue.ImeMode", _resourceCulture);
                return ((System.Windows.Forms.ImeMode)(obj));
            }
        }
        
        public static System.Drawing.Point buttonRemoveValue_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonRemoveValue.Location", _resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size buttonRemoveValue_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonRemoveValue.Size", _resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int buttonRemoveValue_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("buttonRemoveValue.TabIndex", _resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string buttonRemoveValue_Text
        {
            get
            {
                return ResourceManager.GetString("buttonRemoveValue.Text", _resourceCulture);
            }
        }
        
        public static bool label1_AutoSize
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.AutoSize", _resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static bool label1_GenerateMember
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.GenerateMember", _resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Point label1_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.Location", _resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size label1_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.Size", _resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int label1_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.TabIndex", _resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string label1_Text
        {
            get
            {
                return ResourceManager.GetString("label1.Text", _resourceCulture);
            }
        }
        
        public static bool label2_AutoSize
        {
            get
            {
                object obj = ResourceManager.GetObject("label2.AutoSize", _resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static bool label2_GenerateMember
        {
            get
            {
                object obj = ResourceManager.GetObject("label2.GenerateMember", _resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Windows.Forms.ImeMode label2_ImeMode
        {
            get
            {
                object obj = ResourceManager.GetObject("label2.ImeMode", _resourceCulture);
                return ((System.Windows.Forms.ImeMode)(obj));
            }
        }
        
        public static System.Drawing.Point label2_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("label2.Location", _resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size label2_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("label2.Size", _resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int label2_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("label2.TabIndex", _resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static string label2_Text
        {
            get
            {
                return ResourceManager.GetString("label2.Text", _resourceCulture);
            }
        }
        
        public static bool listBoxValues_HorizontalScrollbar
        {
            get
            {
                object obj = ResourceManager.GetObject("listBoxValues.HorizontalScrollbar", _resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static bool listBoxValues_IntegralHeight
        {
            get
            {
                object obj = ResourceManager.GetObject("listBoxValues.IntegralHeight", _resourceCulture);
                return ((bool)(obj));
            }
        }
        
        public static System.Drawing.Point listBoxValues_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("listBoxValues.Location", _resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size listBoxValues_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("listBoxValues.Size", _resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int listBoxValues_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("listBoxValues.TabIndex", _resourceCulture);
                return ((int)(obj));
            }
        }
        
        public static System.Drawing.Point textBoxNewValue_Location
        {
            get
            {
                object obj = ResourceManager.GetObject("textBoxNewValue.Location", _resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        public static System.Drawing.Size textBoxNewValue_Size
        {
            get
            {
                object obj = ResourceManager.GetObject("textBoxNewValue.Size", _resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        public static int textBoxNewValue_TabIndex
        {
            get
            {
                object obj = ResourceManager.GetObject("textBoxNewValue.TabIndex", _resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Contains constants for each resource name.
        /// </summary>
        public class ResourceNames
        {
            
            public const string buttonAddValue_ImeMode = "buttonAddValue.ImeMode";
            
            public const string buttonAddValue_Location = "buttonAddValue.Location";
            
            public const string buttonAddValue_Size = "buttonAddValue.Size";
            
            public const string buttonAddValue_TabIndex = "buttonAddValue.TabIndex";
            
            public const string buttonAddValue_Text = "buttonAddValue.Text";
            
            public const string buttonCancel_ImeMode = "buttonCancel.ImeMode";
            
            public const string buttonCancel_Location = "buttonCancel.Location";
            
            public const string buttonCancel_Size = "buttonCancel.Size";
            
            public const string buttonCancel_TabIndex = "buttonCancel.TabIndex";
            
            public const string buttonCancel_Text = "buttonCancel.Text";
            
            public const string buttonOk_ImeMode = "buttonOk.ImeMode";
            
            public const string buttonOk_Location = "buttonOk.Location";
            
            public const string buttonOk_Size = "buttonOk.Size";
            
            public const string buttonOk_TabIndex = "buttonOk.TabIndex";
            
            public const string buttonOk_Text = "buttonOk.Text";
            
            public const string buttonRemoveValue_ImeMode = "buttonRemoveValue.ImeMode";
            
            public const string buttonRemoveValue_Location = "buttonRemoveValue.Location";
            
            public const string buttonRemoveValue_Size = "buttonRemoveValue.Size";
            
            public const string buttonRemoveValue_TabIndex = "buttonRemoveValue.TabIndex";
            
            public const string buttonRemoveValue_Text = "buttonRemoveValue.Text";
            
            public const string label1_AutoSize = "label1.AutoSize";
            
            public const string label1_GenerateMember = "label1.GenerateMember";
            
            public const string label1_Location = "label1.Location";
            
            public const string label1_Size = "label1.Size";
            
            public const string label1_TabIndex = "label1.TabIndex";
            
            public const string label1_Text = "label1.Text";
            
            public const string label2_AutoSize = "label2.AutoSize";
            
            public const string label2_GenerateMember = "label2.GenerateMember";
            
            public const string label2_ImeMode = "label2.ImeMode";
            
            public const string label2_Location = "label2.Location";
            
            public const string label2_Size = "label2.Size";
            
            public const string label2_TabIndex = "label2.TabIndex";
            
            public const string label2_Text = "label2.Text";
            
            public const string listBoxValues_HorizontalScrollbar = "listBoxValues.HorizontalScrollbar";
            
            public const string listBoxValues_IntegralHeight = "listBoxValues.IntegralHeight";
            
            public const string listBoxValues_Location = "listBoxValues.Location";
            
            public const string listBoxValues_Size = "listBoxValues.Size";
            
            public const string listBoxValues_TabIndex = "listBoxValues.TabIndex";
            
            public const string textBoxNewValue_Location = "textBoxNewValue.Location";
            
            public const string textBoxNewValue_Size = "textBoxNewValue.Size";
            
            public const string textBoxNewValue_TabIndex = "textBoxNewValue.TabIndex";
        }
    }
}
