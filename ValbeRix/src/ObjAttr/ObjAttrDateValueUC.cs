using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace ValbeRix.ObjAttr
{
    /// <summary>
    /// Strongly typed access to the layout resources of the date value editor.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.ObfuscationAttribute(ApplyToMembers = true, Exclude = true)]
    public class ObjAttrDateValueUC
    {
        private static ResourceManager _resourceManager;

        private static object _internalSyncObject;

        private static CultureInfo _resourceCulture;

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
                                new ResourceManager("ValbeRix.ObjAttr.ObjAttrDateValueUC", typeof(ObjAttrDateValueUC).Assembly));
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

        public static Point toolTip_TrayLocation
        {
            get { return (Point)ResourceManager.GetObject(ResourceNames.toolTip_TrayLocation, _resourceCulture); }
        }

        public class ResourceNames
        {
            public const string toolTip_TrayLocation = "toolTip.TrayLocation";
        }
    }
}
