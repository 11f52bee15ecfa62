using System.Runtime.CompilerServices;

using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace ValbeRix.ObjAttr.PropertyUserControls {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class PropTextBoxClientCOVIncrementUC  {
		private static global::System.Resources.ResourceManager _resourceManager;
		
		private static object _internalSyncObject;
		
		private static global::System.Globalization.CultureInfo _resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public PropTextBoxClientCOVIncrementUC() {
		}
		
		public static object InternalSyncObject {
			get {
				if ((_internalSyncObject == null)) {
					object tmpSyncObject = new object();
					global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, tmpSyncObject, null);
				}
				return _internalSyncObject;
			}
		}
		#region More specific members of the resource wrapper class
		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(_resourceManager, null)) {
					lock (InternalSyncObject) {
						if (object.ReferenceEquals(_resourceManager, null)) {
							_resourceManager = new global::System.Resources.ResourceManager("ValbeRix.ObjAttr.PropertyUserControls.PropTextBoxClientCOVIncrementUC", typeof(PropTextBoxClientCOVIncrementUC).Assembly);
						}
					}
				}
				return _resourceManager;
			}
		}
		
		/// <summary>
		/// Gets or sets the culture used for resource lookups by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return _resourceCulture;
			}
			set {
				_resourceCulture = value;
			}
		}
		#endregion
		
		/// <summary>
		/// Returns a 'Point' instance for resource named 'toolTip.TrayLocation'.
		/// </summary>
		public static global::System.Drawing.Point toolTip_TrayLocation {
			get {
				return ((global::System.Drawing.Point)(ResourceManager.GetObject("toolTip.TrayLocation", _resourceCulture)));
			}
		}
		
		public class ResourceNames {
			public const string toolTip_TrayLocation = "toolTip.TrayLocation";
		}
	}
}
