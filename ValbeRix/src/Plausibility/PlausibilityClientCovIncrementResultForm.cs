using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace ValbeRix.Plausibility
{
    /// <summary>
    /// Strongly typed access to the layout resources of the client COV increment result dialog.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.ObfuscationAttribute(ApplyToMembers = true, Exclude = true)]
    public class PlausibilityClientCovIncrementResultForm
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
                                new ResourceManager("ValbeRix.Plausibility.PlausibilityClientCovIncrementResultForm", typeof(PlausibilityClientCovIncrementResultForm).Assembly));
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

        public static AnchorStyles buttonClose_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.buttonClose_Anchor, _resourceCulture); }
        }

        public static Point buttonClose_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonClose_Location, _resourceCulture); }
        }

        public static Size buttonClose_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonClose_Size, _resourceCulture); }
        }

        public static int buttonClose_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonClose_TabIndex, _resourceCulture); }
        }

        public static string buttonClose_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonClose_Text, _resourceCulture); }
        }

        public static AnchorStyles buttonExport_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.buttonExport_Anchor, _resourceCulture); }
        }

        public static Point buttonExport_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonExport_Location, _resourceCulture); }
        }

        public static Size buttonExport_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonExport_Size, _resourceCulture); }
        }

        public static int buttonExport_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonExport_TabIndex, _resourceCulture); }
        }

        public static string buttonExport_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonExport_Text, _resourceCulture); }
        }

        public static AnchorStyles buttonPrint_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.buttonPrint_Anchor, _resourceCulture); }
        }

        public static ImeMode buttonPrint_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.buttonPrint_ImeMode, _resourceCulture); }
        }

        public static Point buttonPrint_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.buttonPrint_Location, _resourceCulture); }
        }

        public static Size buttonPrint_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.buttonPrint_Size, _resourceCulture); }
        }

        public static int buttonPrint_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.buttonPrint_TabIndex, _resourceCulture); }
        }

        public static string buttonPrint_Text
        {
            get { return ResourceManager.GetString(ResourceNames.buttonPrint_Text, _resourceCulture); }
        }

        public static AnchorStyles extGrid_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.extGrid_Anchor, _resourceCulture); }
        }

        public static Point extGrid_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.extGrid_Location, _resourceCulture); }
        }

        public static Size extGrid_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.extGrid_Size, _resourceCulture); }
        }

        public static int extGrid_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.extGrid_TabIndex, _resourceCulture); }
        }

        public static AnchorStyles groupBoxClientCovIncrement_Anchor
        {
            get { return (AnchorStyles)ResourceManager.GetObject(ResourceNames.groupBoxClientCovIncrement_Anchor, _resourceCulture); }
        }

        public static Point groupBoxClientCovIncrement_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.groupBoxClientCovIncrement_Location, _resourceCulture); }
        }

        public static Size groupBoxClientCovIncrement_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.groupBoxClientCovIncrement_Size, _resourceCulture); }
        }

        public static int groupBoxClientCovIncrement_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.groupBoxClientCovIncrement_TabIndex, _resourceCulture); }
        }

        public static string groupBoxClientCovIncrement_Text
        {
            get { return ResourceManager.GetString(ResourceNames.groupBoxClientCovIncrement_Text, _resourceCulture); }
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

        public static bool labelClientCovIncrementCompare_AutoSize
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.labelClientCovIncrementCompare_AutoSize, _resourceCulture); }
        }

        public static bool labelClientCovIncrementCompare_GenerateMember
        {
            get { return (bool)ResourceManager.GetObject(ResourceNames.labelClientCovIncrementCompare_GenerateMember, _resourceCulture); }
        }

        public static ImeMode labelClientCovIncrementCompare_ImeMode
        {
            get { return (ImeMode)ResourceManager.GetObject(ResourceNames.labelClientCovIncrementCompare_ImeMode, _resourceCulture); }
        }

        public static Point labelClientCovIncrementCompare_Location
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.labelClientCovIncrementCompare_Location, _resourceCulture); }
        }

        public static Size labelClientCovIncrementCompare_Size
        {
            get { return (Size)ResourceManager.GetObject(ResourceNames.labelClientCovIncrementCompare_Size, _resourceCulture); }
        }

        public static int labelClientCovIncrementCompare_TabIndex
        {
            get { return (int)ResourceManager.GetObject(ResourceNames.labelClientCovIncrementCompare_TabIndex, _resourceCulture); }
        }

        public static string labelClientCovIncrementCompare_Text
        {
            get { return ResourceManager.GetString(ResourceNames.labelClientCovIncrementCompare_Text, _resourceCulture); }
        }

        #endregion


        #region --- types ------------------------------------------------------------------------

        public class ResourceNames
        {
            public const string buttonClose_Anchor = "buttonClose.Anchor";
            public const string buttonClose_Location = "buttonClose.Location";
            public const string buttonClose_Size = "buttonClose.Size";
            public const string buttonClose_TabIndex = "buttonClose.TabIndex";
            public const string buttonClose_Text = "buttonClose.Text";
            public const string buttonExport_Anchor = "buttonExport.Anchor";
            public const string buttonExport_Location = "buttonExport.Location";
            public const string buttonExport_Size = "buttonExport.Size";
            public const string buttonExport_TabIndex = "buttonExport.TabIndex";
            public const string buttonExport_Text = "buttonExport.Text";
            public const string buttonPrint_Anchor = "buttonPrint.Anchor";
            public const string buttonPrint_ImeMode = "buttonPrint.ImeMode";
            public const string buttonPrint_Location = "buttonPrint.Location";
            public const string buttonPrint_Size = "buttonPrint.Size";
            public const string buttonPrint_TabIndex = "buttonPrint.TabIndex";
            public const string buttonPrint_Text = "buttonPrint.Text";
            public const string extGrid_Anchor = "extGrid.Anchor";
            public const string extGrid_Location = "extGrid.Location";
            public const string extGrid_Size = "extGrid.Size";
            public const string extGrid_TabIndex = "extGrid.TabIndex";
            public const string groupBoxClientCovIncrement_Anchor = "groupBoxClientCovIncrement.Anchor";
            public const string groupBoxClientCovIncrement_Location = "groupBoxClientCovIncrement.Location";
            public const string groupBoxClientCovIncrement_Size = "groupBoxClientCovIncrement.Size";
            public const string groupBoxClientCovIncrement_TabIndex = "groupBoxClientCovIncrement.TabIndex";
            public const string groupBoxClientCovIncrement_Text = "groupBoxClientCovIncrement.Text";
            public const string labelClientCovIncrement_AutoSize = "labelClientCovIncrement.AutoSize";
            public const string labelClientCovIncrement_ImeMode = "labelClientCovIncrement.ImeMode";
            public const string labelClientCovIncrement_Location = "labelClientCovIncrement.Location";
            public const string labelClientCovIncrement_Size = "labelClientCovIncrement.Size";
            public const string labelClientCovIncrement_TabIndex = "labelClientCovIncrement.TabIndex";
            public const string labelClientCovIncrement_Text = "labelClientCovIncrement.Text";
            public const string labelClientCovIncrementCompare_AutoSize = "labelClientCovIncrementCompare.AutoSize";
            public const string labelClientCovIncrementCompare_GenerateMember = "labelClientCovIncrementCompare.GenerateMember";
            public const string labelClientCovIncrementCompare_ImeMode = "labelClientCovIncrementCompare.ImeMode";
            public const string labelClientCovIncrementCompare_Location = "labelClientCovIncrementCompare.Location";
            public const string labelClientCovIncrementCompare_Size = "labelClientCovIncrementCompare.Size";
            public const string labelClientCovIncrementCompare_TabIndex = "labelClientCovIncrementCompare.TabIndex";
            public const string labelClientCovIncrementCompare_Text = "labelClientCovIncrementCompare.Text";
        }

        #endregion
    }
}
