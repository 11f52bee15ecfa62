using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace ValbeRix.Plausibility
{
    /// <summary>
    /// Strongly typed access to the layout resources of the client COV increment check dialog.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.ObfuscationAttribute(ApplyToMembers = true, Exclude = true)]
    public class PlausibilityClientCovIncrementForm
    {
        #region --- fields -----------------------------------------------------------------------

        private static ResourceManager _resourceManager;

        private static object _internalSyncObject;

        private static CultureInfo _resourceCulture;

        #endregion


        #region --- resource access --------------------------------------------------------------

        public static object InternalSyncObject
        {
            get
            {
                if (_internalSyncObject == null)
                {
                    Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    lock (InternalSyncObject)
                    {
                        if (_resourceManager == null)
                        {
                            Interlocked.Exchange(ref _resourceManager,
                                new ResourceManager("ValbeRix.Plausibility.PlausibilityClientCovIncrementForm", typeof(PlausibilityClientCovIncrementForm).Assembly));
                        }
                    }
                }
                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        #endregion


        #region --- resources --------------------------------------------------------------------

        public static Point buttonCancel_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonCancel_Location, _resourceCulture); }
        }

        public static Size buttonCancel_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonCancel_Size, _resourceCulture); }
        }

        public static int buttonCancel_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonCancel_TabIndex, _resourceCulture); }
        }

        public static string buttonCancel_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonCancel_Text, _resourceCulture); }
        }

        public static Point buttonCheck_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonCheck_Location, _resourceCulture); }
        }

        public static Size buttonCheck_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonCheck_Size, _resourceCulture); }
        }

        public static int buttonCheck_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonCheck_TabIndex, _resourceCulture); }
        }

        public static string buttonCheck_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonCheck_Text, _resourceCulture); }
        }

        public static Point buttonOk_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonOk_Location, _resourceCulture); }
        }

        public static Size buttonOk_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonOk_Size, _resourceCulture); }
        }

        public static int buttonOk_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonOk_TabIndex, _resourceCulture); }
        }

        public static string buttonOk_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonOk_Text, _resourceCulture); }
        }

        public static Point errorProvider_TrayLocation
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.errorProvider_TrayLocation, _resourceCulture); }
        }

        public static bool label1_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.label1_AutoSize, _resourceCulture); }
        }

        public static bool label1_GenerateMember
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.label1_GenerateMember, _resourceCulture); }
        }

        public static ImeMode label1_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.label1_ImeMode, _resourceCulture); }
        }

        public static Point label1_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.label1_Location, _resourceCulture); }
        }

        public static Size label1_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.label1_Size, _resourceCulture); }
        }

        public static int label1_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.label1_TabIndex, _resourceCulture); }
        }

        public static string label1_Text
        {
            get { return ResourceManager.GetString(ResourceNames.label1_Text, _resourceCulture); }
        }

        public static bool labelClientCovIncrement_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.labelClientCovIncrement_AutoSize, _resourceCulture); }
        }

        public static ImeMode labelClientCovIncrement_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.labelClientCovIncrement_ImeMode, _resourceCulture); }
        }

        public static Point labelClientCovIncrement_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.labelClientCovIncrement_Location, _resourceCulture); }
        }

        public static Size labelClientCovIncrement_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.labelClientCovIncrement_Size, _resourceCulture); }
        }

        public static int labelClientCovIncrement_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.labelClientCovIncrement_TabIndex, _resourceCulture); }
        }

        public static string labelClientCovIncrement_Text
        {
            get { return ResourceManager.GetString(ResourceNames.labelClientCovIncrement_Text, _resourceCulture); }
        }

        public static Point textBoxClientCovIncrement_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.textBoxClientCovIncrement_Location, _resourceCulture); }
        }

        public static Size textBoxClientCovIncrement_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.textBoxClientCovIncrement_Size, _resourceCulture); }
        }

        public static int textBoxClientCovIncrement_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.textBoxClientCovIncrement_TabIndex, _resourceCulture); }
        }

        #endregion


        #region --- types ------------------------------------------------------------------------

        public class ResourceNames
        {
            public const string buttonCancel_Location = "buttonCancel.Location";
            public const string buttonCancel_Size = "buttonCancel.Size";
            public const string buttonCancel_TabIndex = "buttonCancel.TabIndex";
            public const string buttonCancel_Text = "buttonCancel.Text";
            public const string buttonCheck_Location = "buttonCheck.Location";
            public const string buttonCheck_Size = "buttonCheck.Size";
            public const string buttonCheck_TabIndex = "buttonCheck.TabIndex";
            public const string buttonCheck_Text = "buttonCheck.Text";
            public const string buttonOk_Location = "buttonOk.Location";
            public const string buttonOk_Size = "buttonOk.Size";
            public const string buttonOk_TabIndex = "buttonOk.TabIndex";
            public const string buttonOk_Text = "buttonOk.Text";
            public const string errorProvider_TrayLocation = "errorProvider.TrayLocation";
            public const string label1_AutoSize = "label1.AutoSize";
            public const string label1_GenerateMember = "label1.GenerateMember";
            public const string label1_ImeMode = "label1.ImeMode";
            public const string label1_Location = "label1.Location";
            public const string label1_Size = "label1.Size";
            public const string label1_TabIndex = "label1.TabIndex";
            public const string label1_Text = "label1.Text";
            public const string labelClientCovIncrement_AutoSize = "labelClientCovIncrement.AutoSize";
            public const string labelClientCovIncrement_ImeMode = "labelClientCovIncrement.ImeMode";
            public const string labelClientCovIncrement_Location = "labelClientCovIncrement.Location";
            public const string labelClientCovIncrement_Size = "labelClientCovIncrement.Size";
            public const string labelClientCovIncrement_TabIndex = "labelClientCovIncrement.TabIndex";
            public const string labelClientCovIncrement_Text = "labelClientCovIncrement.Text";
            public const string textBoxClientCovIncrement_Location = "textBoxClientCovIncrement.Location";
            public const string textBoxClientCovIncrement_Size = "textBoxClientCovIncrement.Size";
            public const string textBoxClientCovIncrement_TabIndex = "textBoxClientCovIncrement.TabIndex";
        }

        #endregion
    }
}
