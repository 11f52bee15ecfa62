using System.Runtime.CompilerServices;

using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace ValbeRix.ObjAttr.DateTime {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class TimeGridControl  {
		private static global::System.Resources.ResourceManager _resourceManager;
		
		private static object _internalSyncObject;
		
		private static global::System.Globalization.CultureInfo _resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TimeGridControl() {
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
							_resourceManager = new global::System.Resources.ResourceManager("ValbeRix.ObjAttr.DateTime.TimeGridControl", typeof(TimeGridControl).Assembly);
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
		/// Looks up a localized value of type 'DockStyle' for resource named 'extGrid.Dock'.
		/// </summary>
		public static global::System.Windows.Forms.DockStyle extGrid_Dock {
			get {
				return ((global::System.Windows.Forms.DockStyle)(ResourceManager.GetObject("extGrid.Dock", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Point' instance for resource named 'extGrid.Location'.
		/// </summary>
		public static global::System.Drawing.Point extGrid_Location {
			get {
				return ((global::System.Drawing.Point)(ResourceManager.GetObject("extGrid.Location", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Size' instance for resource named 'extGrid.Size'.
		/// </summary>
		public static global::System.Drawing.Size extGrid_Size {
			get {
				return ((global::System.Drawing.Size)(ResourceManager.GetObject("extGrid.Size", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized value of type 'Int32' for resource named 'extGrid.TabIndex'.
		/// </summary>
		public static global::System.Int32 extGrid_TabIndex {
			get {
				return ((global::System.Int32)(ResourceManager.GetObject("extGrid.TabIndex", _resourceCulture)));
			}
		}
		
		public class ResourceNames {
			public const string extGrid_Dock = "extGrid.Dock";
			public const string extGrid_Location = "extGrid.Location";
			public const string extGrid_Size = "extGrid.Size";
			public const string extGrid_TabIndex = "extGrid.TabIndex";
		}
	}
}
