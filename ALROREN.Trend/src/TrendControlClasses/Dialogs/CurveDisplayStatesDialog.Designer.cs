namespace ALROREN.Trend.TrendControlClasses.Dialogs
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class CurveDisplayStatesDialog {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public CurveDisplayStatesDialog() {
        }
        
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    object temp = InternalSyncObject;
                    lock (temp) {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Resources.ResourceManager temp2 = new global::System.Resources.ResourceManager("ALROREN.Trend.TrendControlClasses.Dialogs.CurveDisplayStatesDialog", typeof(CurveDisplayStatesDialog).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp2);
                        }
                    }
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static global::System.Windows.Forms.ImeMode buttonCancel_ImeMode {
            get {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonCancel.ImeMode", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point buttonCancel_Location {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonCancel.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size buttonCancel_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonCancel.Size", _resourceCulture)));
            }
        }
        
        public static int buttonCancel_TabIndex {
            get {
                return ((int)(ResourceManager.GetObject("buttonCancel.TabIndex", _resourceCulture)));
            }
        }
        
        public static string buttonCancel_Text {
            get {
                return ResourceManager.GetString("buttonCancel.Text", _resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.ImeMode buttonOK_ImeMode {
            get {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonOK.ImeMode", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point buttonOK_Location {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonOK.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size buttonOK_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonOK.Size", _resourceCulture)));
            }
        }
        
        public static int buttonOK_TabIndex {
            get {
                return ((int)(ResourceManager.GetObject("buttonOK.TabIndex", _resourceCulture)));
            }
        }
        
        public static string buttonOK_Text {
            get {
                return ResourceManager.GetString("buttonOK.Text", _resourceCulture);
            }
        }
        
        public static bool checkBoxAllActivated_AutoSize {
            get {
                return ((bool)(ResourceManager.GetObject("checkBoxAllActivated.AutoSize", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point checkBoxAllActivated_Location {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("checkBoxAllActivated.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size checkBoxAllActivated_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("checkBoxAllActivated.Size", _resourceCulture)));
            }
        }
        
        public static int checkBoxAllActivated_TabIndex {
            get {
                return ((int)(ResourceManager.GetObject("checkBoxAllActivated.TabIndex", _resourceCulture)));
            }
        }
        
        public static string checkBoxAllActivated_Text {
            get {
                return ResourceManager.GetString("checkBoxAllActivated.Text", _resourceCulture);
            }
        }
        
        public static bool checkBoxAllDeactivated_AutoSize {
            get {
                return ((bool)(ResourceManager.GetObject("checkBoxAllDeactivated.AutoSize", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point checkBoxAllDeactivated_Location {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("checkBoxAllDeactivated.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size checkBoxAllDeactivated_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("checkBoxAllDeactivated.Size", _resourceCulture)));
            }
        }
        
        public static int checkBoxAllDeactivated_TabIndex {
            get {
                return ((int)(ResourceManager.GetObject("checkBoxAllDeactivated.TabIndex", _resourceCulture)));
            }
        }
        
        public static string checkBoxAllDeactivated_Text {
            get {
                return ResourceManager.GetString("checkBoxAllDeactivated.Text", _resourceCulture);
            }
        }
        
        public static int extGridCurveInfos_Header_Height {
            get {
                return ((int)(ResourceManager.GetObject("extGridCurveInfos.Header.Height", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point extGridCurveInfos_Location {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("extGridCurveInfos.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size extGridCurveInfos_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("extGridCurveInfos.Size", _resourceCulture)));
            }
        }
        
        public static int extGridCurveInfos_TabIndex {
            get {
                return ((int)(ResourceManager.GetObject("extGridCurveInfos.TabIndex", _resourceCulture)));
            }
        }
        
        public static object extGridCurveInfos_TreeCol {
            get {
                return ResourceManager.GetObject("extGridCurveInfos.TreeCol", _resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.ImageListStreamer imageList1_ImageStream {
            get {
                return ((global::System.Windows.Forms.ImageListStreamer)(ResourceManager.GetObject("imageList1.ImageStream", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point imageList1_TrayLocation {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("imageList1.TrayLocation", _resourceCulture)));
            }
        }
        
        public class ResourceNames {
            
            public const string buttonCancel_ImeMode = "buttonCancel.ImeMode";
            
            public const string buttonCancel_Location = "buttonCancel.Location";
            
            public const string buttonCancel_Size = "buttonCancel.Size";
            
            public const string buttonCancel_TabIndex = "buttonCancel.TabIndex";
            
            public const string buttonCancel_Text = "buttonCancel.Text";
            
            public const string buttonOK_ImeMode = "buttonOK.ImeMode";
            
            public const string buttonOK_Location = "buttonOK.Location";
            
            public const string buttonOK_Size = "buttonOK.Size";
            
            public const string buttonOK_TabIndex = "buttonOK.TabIndex";
            
            public const string buttonOK_Text = "buttonOK.Text";
            
            public const string checkBoxAllActivated_AutoSize = "checkBoxAllActivated.AutoSize";
            
            public const string checkBoxAllActivated_Location = "checkBoxAllActivated.Location";
            
            public const string checkBoxAllActivated_Size = "checkBoxAllActivated.Size";
            
            public const string checkBoxAllActivated_TabIndex = "checkBoxAllActivated.TabIndex";
            
            public const string checkBoxAllActivated_Text = "checkBoxAllActivated.Text";
            
            public const string checkBoxAllDeactivated_AutoSize = "checkBoxAllDeactivated.AutoSize";
            
            public const string checkBoxAllDeactivated_Location = "checkBoxAllDeactivated.Location";
            
            public const string checkBoxAllDeactivated_Size = "checkBoxAllDeactivated.Size";
            
            public const string checkBoxAllDeactivated_TabIndex = "checkBoxAllDeactivated.TabIndex";
            
            public const string checkBoxAllDeactivated_Text = "checkBoxAllDeactivated.Text";
            
            public const string extGridCurveInfos_Header_Height = "extGridCurveInfos.Header.Height";
            
            public const string extGridCurveInfos_Location = "extGridCurveInfos.Location";
            
            public const string extGridCurveInfos_Size = "extGridCurveInfos.Size";
            
            public const string extGridCurveInfos_TabIndex = "extGridCurveInfos.TabIndex";
            
            public const string extGridCurveInfos_TreeCol = "extGridCurveInfos.TreeCol";
            
            public const string imageList1_ImageStream = "imageList1.ImageStream";
            
            public const string imageList1_TrayLocation = "imageList1.TrayLocation";
        }
    }
}
