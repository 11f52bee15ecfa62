using System.Drawing;

namespace ALROREN.Common.License.Vendor.Control178
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
    public class Control178Form
    {
        private static global::System.Resources.ResourceManager _resourceManager;

        private static object _internalSyncObject;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        public class ResourceNames
        {
            
            public const string buttonClose_Location = "buttonClose.Location";
            
            public const string buttonClose_Size = "buttonClose.Size";
            
            public const string buttonClose_TabIndex = "buttonClose.TabIndex";
            
            public const string buttonClose_Text = "buttonClose.Text";
            
            public const string buttonGetRacFile_Location = "buttonGetRacFile.Location";
            
            public const string buttonGetRacFile_Size = "buttonGetRacFile.Size";
            
            public const string buttonGetRacFile_TabIndex = "buttonGetRacFile.TabIndex";
            
            public const string buttonGetRacFile_Text = "buttonGetRacFile.Text";
            
            public const string buttonInstalLif_Location = "buttonInstalLif.Location";
            
            public const string buttonInstalLif_Size = "buttonInstalLif.Size";
            
            public const string buttonInstalLif_TabIndex = "buttonInstalLif.TabIndex";
            
            public const string buttonInstalLif_Text = "buttonInstalLif.Text";
            
            public const string buttonInstallRauFile_ImeMode = "buttonInstallRauFile.ImeMode";
            
            public const string buttonInstallRauFile_Location = "buttonInstallRauFile.Location";
            
            public const string buttonInstallRauFile_Size = "buttonInstallRauFile.Size";
            
            public const string buttonInstallRauFile_TabIndex = "buttonInstallRauFile.TabIndex";
            
            public const string buttonInstallRauFile_Text = "buttonInstallRauFile.Text";
            
            public const string groupBox1_Location = "groupBox1.Location";
            
            public const string groupBox1_Size = "groupBox1.Size";
            
            public const string groupBox1_TabIndex = "groupBox1.TabIndex";
            
            public const string groupBox1_Text = "groupBox1.Text";
            
            public const string groupBox2_Location = "groupBox2.Location";
            
            public const string groupBox2_Size = "groupBox2.Size";
            
            public const string groupBox2_TabIndex = "groupBox2.TabIndex";
            
            public const string groupBox2_Text = "groupBox2.Text";
            
            public const string label1_AutoSize = "label1.AutoSize";
            
            public const string label1_Location = "label1.Location";
            
            public const string label1_Size = "label1.Size";
            
            public const string label1_TabIndex = "label1.TabIndex";
            
            public const string label1_Text = "label1.Text";
            
            public const string label2_AutoSize = "label2.AutoSize";
            
            public const string label2_Location = "label2.Location";
            
            public const string label2_Size = "label2.Size";
            
            public const string label2_TabIndex = "label2.TabIndex";
            
            public const string label2_Text = "label2.Text";
            
            public const string label3_AutoSize = "label3.AutoSize";
            
            public const string label3_Location = "label3.Location";
            
            public const string label3_Size = "label3.Size";
            
            public const string label3_TabIndex = "label3.TabIndex";
            
            public const string label3_Text = "label3.Text";
            
            public const string label4_AutoSize = "label4.AutoSize";
            
            public const string label4_ImeMode = "label4.ImeMode";
            
            public const string label4_Location = "label4.Location";
            
            public const string label4_Size = "label4.Size";
            
            public const string label4_TabIndex = "label4.TabIndex";
            
            public const string label4_Text = "label4.Text";
            
            public const string label5_AutoSize = "label5.AutoSize";
            
            public const string label5_Location = "label5.Location";
            
            public const string label5_Size = "label5.Size";
            
            public const string label5_TabIndex = "label5.TabIndex";
            
            public const string label5_Text = "label5.Text";
            
            public const string label6_AutoSize = "label6.AutoSize";
            
            public const string label6_Location = "label6.Location";
            
            public const string label6_Size = "label6.Size";
            
            public const string label6_TabIndex = "label6.TabIndex";
            
            public const string label6_Text = "label6.Text";
            
            public const string label9_ImeMode = "label9.ImeMode";
            
            public const string label9_Location = "label9.Location";
            
            public const string label9_Size = "label9.Size";
            
            public const string label9_TabIndex = "label9.TabIndex";
            
            public const string label9_Text = "label9.Text";
            
            public const string listBox1_Location = "listBox1.Location";
            
            public const string listBox1_Size = "listBox1.Size";
            
            public const string listBox1_TabIndex = "listBox1.TabIndex";
            
            public const string textBoxCmContainer_Location = "textBoxCmContainer.Location";
            
            public const string textBoxCmContainer_Size = "textBoxCmContainer.Size";
            
            public const string textBoxCmContainer_TabIndex = "textBoxCmContainer.TabIndex";
            
            public const string textBoxDongleID_Location = "textBoxDongleID.Location";
            
            public const string textBoxDongleID_Size = "textBoxDongleID.Size";
            
            public const string textBoxDongleID_TabIndex = "textBoxDongleID.TabIndex";
            
            public const string textBoxError_Location = "textBoxError.Location";
            
            public const string textBoxError_Multiline = "textBoxError.Multiline";
            
            public const string textBoxError_Size = "textBoxError.Size";
            
            public const string textBoxError_TabIndex = "textBoxError.TabIndex";
            
            public const string textBoxMaxObjects_Location = "textBoxMaxObjects.Location";
            
            public const string textBoxMaxObjects_Size = "textBoxMaxObjects.Size";
            
            public const string textBoxMaxObjects_TabIndex = "textBoxMaxObjects.TabIndex";
            
            public const string textBoxMaxVersion_Location = "textBoxMaxVersion.Location";
            
            public const string textBoxMaxVersion_Size = "textBoxMaxVersion.Size";
            
            public const string textBoxMaxVersion_TabIndex = "textBoxMaxVersion.TabIndex";
            
            public const string textBoxPrjName_Location = "textBoxPrjName.Location";
            
            public const string textBoxPrjName_Size = "textBoxPrjName.Size";
            
            public const string textBoxPrjName_TabIndex = "textBoxPrjName.TabIndex";
            
            public const string textBoxPrjTag_Location = "textBoxPrjTag.Location";
            
            public const string textBoxPrjTag_Size = "textBoxPrjTag.Size";
            
            public const string textBoxPrjTag_TabIndex = "textBoxPrjTag.TabIndex";
        }
        
        public Control178Form()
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
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("ALROREN.Common.License.Vendor.Control178.Control178Form", typeof(Control178Form).Assembly));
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
        
        public static global::System.Drawing.Point buttonInstalLif_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonInstalLif.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size buttonInstalLif_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonInstalLif.Size", _resourceCulture)));
            }
        }
        
        public static int buttonInstalLif_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("buttonInstalLif.TabIndex", _resourceCulture)));
            }
        }
        
        public static string buttonInstalLif_Text
        {
            get
            {
                return ResourceManager.GetString("buttonInstalLif.Text", _resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.ImeMode buttonInstallRauFile_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonInstallRauFile.ImeMode", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point buttonInstallRauFile_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonInstallRauFile.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size buttonInstallRauFile_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonInstallRauFile.Size", _resourceCulture)));
            }
        }
        
        public static int buttonInstallRauFile_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("buttonInstallRauFile.TabIndex", _resourceCulture)));
            }
        }
        
        public static string buttonInstallRauFile_Text
        {
            get
            {
                return ResourceManager.GetString("buttonInstallRauFile.Text", _resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point groupBox1_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("groupBox1.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size groupBox1_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("groupBox1.Size", _resourceCulture)));
            }
        }
        
        public static int groupBox1_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("groupBox1.TabIndex", _resourceCulture)));
            }
        }
        
        public static string groupBox1_Text
        {
            get
            {
                return ResourceManager.GetString("groupBox1.Text", _resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point groupBox2_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("groupBox2.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size groupBox2_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("groupBox2.Size", _resourceCulture)));
            }
        }
        
        public static int groupBox2_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("groupBox2.TabIndex", _resourceCulture)));
            }
        }
        
        public static string groupBox2_Text
        {
            get
            {
                return ResourceManager.GetString("groupBox2.Text", _resourceCulture);
            }
        }
        
        public static bool label1_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject("label1.AutoSize", _resourceCulture)));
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
        
        public static bool label2_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject("label2.AutoSize", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point label2_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("label2.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size label2_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("label2.Size", _resourceCulture)));
            }
        }
        
        public static int label2_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("label2.TabIndex", _resourceCulture)));
            }
        }
        
        public static string label2_Text
        {
            get
            {
                return ResourceManager.GetString("label2.Text", _resourceCulture);
            }
        }
        
        public static bool label3_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject("label3.AutoSize", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point label3_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("label3.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size label3_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("label3.Size", _resourceCulture)));
            }
        }
        
        public static int label3_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("label3.TabIndex", _resourceCulture)));
            }
        }
        
        public static string label3_Text
        {
            get
            {
                return ResourceManager.GetString("label3.Text", _resourceCulture);
            }
        }
        
        public static bool label4_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject("label4.AutoSize", _resourceCulture)));
            }
        }
        
        public static global::System.Windows.Forms.ImeMode label4_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("label4.ImeMode", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point label4_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("label4.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size label4_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("label4.Size", _resourceCulture)));
            }
        }
        
        public static int label4_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("label4.TabIndex", _resourceCulture)));
            }
        }
        
        public static string label4_Text
        {
            get
            {
                return ResourceManager.GetString("label4.Text", _resourceCulture);
            }
        }
        
        public static bool label5_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject("label5.AutoSize", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point label5_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("label5.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size label5_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("label5.Size", _resourceCulture)));
            }
        }
        
        public static int label5_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("label5.TabIndex", _resourceCulture)));
            }
        }
        
        public static string label5_Text
        {
            get
            {
                return ResourceManager.GetString("label5.Text", _resourceCulture);
            }
        }
        
        public static bool label6_AutoSize
        {
            get
            {
                return ((bool)(ResourceManager.GetObject("label6.AutoSize", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point label6_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("label6.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size label6_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("label6.Size", _resourceCulture)));
            }
        }
        
        public static int label6_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("label6.TabIndex", _resourceCulture)));
            }
        }
        
        public static string label6_Text
        {
            get
            {
                return ResourceManager.GetString("label6.Text", _resourceCulture);
            }
        }
        
        public static global::System.Windows.Forms.ImeMode label9_ImeMode
        {
            get
            {
                return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("label9.ImeMode", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point label9_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("label9.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size label9_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("label9.Size", _resourceCulture)));
            }
        }
        
        public static int label9_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("label9.TabIndex", _resourceCulture)));
            }
        }
        
        public static string label9_Text
        {
            get
            {
                return ResourceManager.GetString("label9.Text", _resourceCulture);
            }
        }
        
        public static global::System.Drawing.Point listBox1_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("listBox1.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size listBox1_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("listBox1.Size", _resourceCulture)));
            }
        }
        
        public static int listBox1_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("listBox1.TabIndex", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxCmContainer_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("textBoxCmContainer.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxCmContainer_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("textBoxCmContainer.Size", _resourceCulture)));
            }
        }
        
        public static int textBoxCmContainer_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("textBoxCmContainer.TabIndex", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxDongleID_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("textBoxDongleID.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxDongleID_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("textBoxDongleID.Size", _resourceCulture)));
            }
        }
        
        public static int textBoxDongleID_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("textBoxDongleID.TabIndex", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxError_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("textBoxError.Location", _resourceCulture)));
            }
        }
        
        public static bool textBoxError_Multiline
        {
            get
            {
                return ((bool)(ResourceManager.GetObject("textBoxError.Multiline", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxError_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("textBoxError.Size", _resourceCulture)));
            }
        }
        
        public static int textBoxError_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("textBoxError.TabIndex", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxMaxObjects_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("textBoxMaxObjects.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxMaxObjects_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("textBoxMaxObjects.Size", _resourceCulture)));
            }
        }
        
        public static int textBoxMaxObjects_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("textBoxMaxObjects.TabIndex", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxMaxVersion_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("textBoxMaxVersion.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxMaxVersion_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("textBoxMaxVersion.Size", _resourceCulture)));
            }
        }
        
        public static int textBoxMaxVersion_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("textBoxMaxVersion.TabIndex", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxPrjName_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("textBoxPrjName.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxPrjName_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("textBoxPrjName.Size", _resourceCulture)));
            }
        }
        
        public static int textBoxPrjName_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("textBoxPrjName.TabIndex", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Point textBoxPrjTag_Location
        {
            get
            {
                return ((global::System.Drawing.Point)(ResourceManager.GetObject("textBoxPrjTag.Location", _resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Size textBoxPrjTag_Size
        {
            get
            {
                return ((global::System.Drawing.Size)(ResourceManager.GetObject("textBoxPrjTag.Size", _resourceCulture)));
            }
        }
        
        public static int textBoxPrjTag_TabIndex
        {
            get
            {
                return ((int)(ResourceManager.GetObject("textBoxPrjTag.TabIndex", _resourceCulture)));
            }
        }
    }
}
