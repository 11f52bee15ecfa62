using System.Drawing;

namespace ALROREN.Common.License.Vendor.Control178
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
    public class GetRacFileForm
    {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        public class ResourceNames
        {
            
            public const string buttonClose_ImeMode = "buttonClose.ImeMode";
            
            public const string buttonClose_Location = "buttonClose.Location";
            
            public const string buttonClose_Size = "buttonClose.Size";
            
            public const string buttonClose_TabIndex = "buttonClose.TabIndex";
            
            public const string buttonClose_Text = "buttonClose.Text";
            
            public const string buttonDeleteContainer_ImeMode = "buttonDeleteContainer.ImeMode";
            
            public const string buttonDeleteContainer_Location = "buttonDeleteContainer.Location";
            
            public const string buttonDeleteContainer_Size = "buttonDeleteContainer.Size";
            
            public const string buttonDeleteContainer_TabIndex = "buttonDeleteContainer.TabIndex";
            
            public const string buttonDeleteContainer_Text = "buttonDeleteContainer.Text";
            
            public const string buttonGetRacFile_ImeMode = "buttonGetRacFile.ImeMode";
            
            public const string buttonGetRacFile_Location = "buttonGetRacFile.Location";
            
            public const string buttonGetRacFile_Size = "buttonGetRacFile.Size";
            
            public const string buttonGetRacFile_TabIndex = "buttonGetRacFile.TabIndex";
            
            public const string buttonGetRacFile_Text = "buttonGetRacFile.Text";
            
            public const string extGrid1_Footer_Height = "extGrid1.Footer.Height";
            
            public const string extGrid1_Location = "extGrid1.Location";
            
            public const string extGrid1_Size = "extGrid1.Size";
            
            public const string extGrid1_TabIndex = "extGrid1.TabIndex";
            
            public const string label1_AutoSize = "label1.AutoSize";
            
            public const string label1_ImeMode = "label1.ImeMode";
            
            public const string label1_Location = "label1.Location";
            
            public const string label1_Size = "label1.Size";
            
            public const string label1_TabIndex = "label1.TabIndex";
            
            public const string label1_Text = "label1.Text";
        }
        
        public GetRacFileForm()
        {
        }
        
        public static object InternalSyncObject
        {
            get
            {
                if ((_internalSyncObject == null))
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
                if ((_resourceManager == null))
                {
                    lock(InternalSyncObject)
                    {
                        if ((_resourceManager == null))
                        {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("ALROREN.Common.License.Vendor.Control178.GetRacFileForm", typeof(GetRacFileForm).Assembly));
                        }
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
        
        public static global::System.Windows.Forms.ImeMode buttonClose_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonClose.ImeMode", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point buttonClose_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonClose.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size buttonClose_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonClose.Size", _resourceCulture)));
            }
        }
        
        public static int buttonClose_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("buttonClose.TabIndex", _resourceCulture)));
            }
        }
        
        public static string buttonClose_Text
        {
            get
            {
                return ResourceManager.GetString("buttonClose.Text", _resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.ImeMode buttonDeleteContainer_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonDeleteContainer.ImeMode", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point buttonDeleteContainer_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonDeleteContainer.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size buttonDeleteContainer_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonDeleteContainer.Size", _resourceCulture)));
            }
        }
        
        public static int buttonDeleteContainer_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("buttonDeleteContainer.TabIndex", _resourceCulture)));
            }
        }
        
        public static string buttonDeleteContainer_Text
        {
            get
            {
                return ResourceManager.GetString("buttonDeleteContainer.Text", _resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.ImeMode buttonGetRacFile_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonGetRacFile.ImeMode", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point buttonGetRacFile_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonGetRacFile.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size buttonGetRacFile_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonGetRacFile.Size", _resourceCulture)));
            }
        }
        
        public static int buttonGetRacFile_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("buttonGetRacFile.TabIndex", _resourceCulture)));
            }
        }
        
        public static string buttonGetRacFile_Text
        {
            get
            {
                return ResourceManager.GetString("buttonGetRacFile.Text", _resourceCulture);
            }
        }
        
        public static int extGrid1_Footer_Height
        {
            get
            {
                return ((int)(ResourceManager.GetObject("extGrid1.Footer.Height", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point extGrid1_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("extGrid1.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size extGrid1_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("extGrid1.Size", _resourceCulture)));
            }
        }
        
        public static int extGrid1_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("extGrid1.TabIndex", _resourceCulture)));
            }
        }
        
        public static bool label1_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject("label1.AutoSize", _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.ImeMode label1_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("label1.ImeMode", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point label1_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("label1.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size label1_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("label1.Size", _resourceCulture)));
            }
        }
        
        public static int label1_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("label1.TabIndex", _resourceCulture)));
            }
        }
        
        public static string label1_Text
        {
            get
            {
                return ResourceManager.GetString("label1.Text", _resourceCulture);
            }
        }
    }
}
