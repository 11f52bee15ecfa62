using System.Runtime.CompilerServices;

using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace ValbeRix.ObjAttr.DateTime {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class DateGridControl  {
		private static global::System.Resources.ResourceManager _resourceManager;
		
		private static object _internalSyncObject;
		
		private static global::System.Globalization.CultureInfo _resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public DateGridControl() {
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
							_resourceManager = new global::System.Resources.ResourceManager("ValbeRix.ObjAttr.DateTime.DateGridControl", typeof(DateGridControl).Assembly);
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
		public class ResourceNames {
		}
	}
}
