namespace ValbeRix.StructuredView
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
    public class StructuredViewWatchlistForm {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public StructuredViewWatchlistForm() {
        }

        /// <summary>
        ///   Returns the object used to synchronize creation of the ResourceManager.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resourceManager == null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("ValbeRix.StructuredView.StructuredViewWatchlistForm", typeof(StructuredViewWatchlistForm).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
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

        public static global::System.Drawing.Size contextMenuStripGrid_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("contextMenuStripGrid.Size", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point contextMenuStripGrid_TrayLocation {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("contextMenuStripGrid.TrayLocation", _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.DockStyle extGrid_Dock {
            get {
                return ((global::System.Windows.Forms.DockStyle)(ResourceManager.GetObject("extGrid.Dock", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point extGrid_Location {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("extGrid.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size extGrid_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("extGrid.Size", _resourceCulture)));
            }
        }
        
        public static int extGrid_TabIndex {
            get {
                return ((int)(ResourceManager.GetObject("extGrid.TabIndex", _resourceCulture)));
            }
        }

        public static global::System.Drawing.Size imageListGrid_ImageSize {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("imageListGrid.ImageSize", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point imageListGrid_TrayLocation {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("imageListGrid.TrayLocation", _resourceCulture)));
            }
        }

        public static global::System.Windows.Forms.DockStyle splitContainer_Dock {
            get {
                return ((global::System.Windows.Forms.DockStyle)(ResourceManager.GetObject("splitContainer.Dock", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point splitContainer_Location {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("splitContainer.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size splitContainer_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("splitContainer.Size", _resourceCulture)));
            }
        }
        
        public static int splitContainer_SplitterDistance {
            get {
                return ((int)(ResourceManager.GetObject("splitContainer.SplitterDistance", _resourceCulture)));
            }
        }
        
        public static int splitContainer_TabIndex {
            get {
                return ((int)(ResourceManager.GetObject("splitContainer.TabIndex", _resourceCulture)));
            }
        }

        public static global::System.Drawing.Point statusStrip_Location {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("statusStrip.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size statusStrip_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("statusStrip.Size", _resourceCulture)));
            }
        }
        
        public static int statusStrip_TabIndex {
            get {
                return ((int)(ResourceManager.GetObject("statusStrip.TabIndex", _resourceCulture)));
            }
        }
        
        public static string statusStrip_Text {
            get {
                return ResourceManager.GetString("statusStrip.Text", _resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point statusStrip_TrayLocation {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("statusStrip.TrayLocation", _resourceCulture)));
            }
        }

        public static global::System.Windows.Forms.DockStyle structuredViewTreeViewUC_Dock {
            get {
                return ((global::System.Windows.Forms.DockStyle)(ResourceManager.GetObject("structuredViewTreeViewUC.Dock", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point structuredViewTreeViewUC_Location {
            get {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("structuredViewTreeViewUC.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size structuredViewTreeViewUC_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("structuredViewTreeViewUC.Size", _resourceCulture)));
            }
        }
        
        public static int structuredViewTreeViewUC_TabIndex {
            get {
                return ((int)(ResourceManager.GetObject("structuredViewTreeViewUC.TabIndex", _resourceCulture)));
            }
        }

        public static global::System.Drawing.Size toolStripMenuItemSelectInTree_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("toolStripMenuItemSelectInTree.Size", _resourceCulture)));
            }
        }
        
        public static string toolStripMenuItemSelectInTree_Text {
            get {
                return ResourceManager.GetString("toolStripMenuItemSelectInTree.Text", _resourceCulture);
            }
        }

        public static global::System.Drawing.Size toolStripStatusLabel1_Size {
            get {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("toolStripStatusLabel1.Size", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.ContentAlignment toolStripStatusLabel1_TextAlign {
            get {
                return ((global::System.Drawing.ContentAlignment)(ResourceManager.GetObject("toolStripStatusLabel1.TextAlign", _resourceCulture)));
            }
        }
        
        public class ResourceNames {
            
            public const string contextMenuStripGrid_Size = "contextMenuStripGrid.Size";
            public const string contextMenuStripGrid_TrayLocation = "contextMenuStripGrid.TrayLocation";
            public const string extGrid_Dock = "extGrid.Dock";
            public const string extGrid_Location = "extGrid.Location";
            public const string extGrid_Size = "extGrid.Size";
            public const string extGrid_TabIndex = "extGrid.TabIndex";
            public const string imageListGrid_ImageSize = "imageListGrid.ImageSize";
            public const string imageListGrid_TrayLocation = "imageListGrid.TrayLocation";
            public const string splitContainer_Dock = "splitContainer.Dock";
            public const string splitContainer_Location = "splitContainer.Location";
            public const string splitContainer_Size = "splitContainer.Size";
            public const string splitContainer_SplitterDistance = "splitContainer.SplitterDistance";
            public const string splitContainer_TabIndex = "splitContainer.TabIndex";
            public const string statusStrip_Location = "statusStrip.Location";
            public const string statusStrip_Size = "statusStrip.Size";
            public const string statusStrip_TabIndex = "statusStrip.TabIndex";
            public const string statusStrip_Text = "statusStrip.Text";
            public const string statusStrip_TrayLocation = "statusStrip.TrayLocation";
            public const string structuredViewTreeViewUC_Dock = "structuredViewTreeViewUC.Dock";
            public const string structuredViewTreeViewUC_Location = "structuredViewTreeViewUC.Location";
            public const string structuredViewTreeViewUC_Size = "structuredViewTreeViewUC.Size";
            public const string structuredViewTreeViewUC_TabIndex = "structuredViewTreeViewUC.TabIndex";
            public const string toolStripMenuItemSelectInTree_Size = "toolStripMenuItemSelectInTree.Size";
            public const string toolStripMenuItemSelectInTree_Text = "toolStripMenuItemSelectInTree.Text";
            public const string toolStripStatusLabel1_Size = "toolStripStatusLabel1.Size";
            public const string toolStripStatusLabel1_TextAlign = "toolStripStatusLabel1.TextAlign";
        }
    }
}
