using System.Runtime.CompilerServices;

using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace ValbeRix.ObjAttr.DateTime {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class DateTimeForm  {
		private static global::System.Resources.ResourceManager _resourceManager;
		
		private static object _internalSyncObject;
		
		private static global::System.Globalization.CultureInfo _resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public DateTimeForm() {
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
							_resourceManager = new global::System.Resources.ResourceManager("ValbeRix.ObjAttr.DateTime.DateTimeForm", typeof(DateTimeForm).Assembly);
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
		/// Looks up a localized value of type 'AnchorStyles' for resource named 'buttonCancel.Anchor'.
		/// </summary>
		public static global::System.Windows.Forms.AnchorStyles buttonCancel_Anchor {
			get {
				return ((global::System.Windows.Forms.AnchorStyles)(ResourceManager.GetObject("buttonCancel.Anchor", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized value of type 'ImeMode' for resource named 'buttonCancel.ImeMode'.
		/// </summary>
		public static global::System.Windows.Forms.ImeMode buttonCancel_ImeMode {
			get {
				return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonCancel.ImeMode", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Point' instance for resource named 'buttonCancel.Location'.
		/// </summary>
		public static global::System.Drawing.Point buttonCancel_Location {
			get {
				return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonCancel.Location", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Size' instance for resource named 'buttonCancel.Size'.
		/// </summary>
		public static global::System.Drawing.Size buttonCancel_Size {
			get {
				return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonCancel.Size", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized value of type 'Int32' for resource named 'buttonCancel.TabIndex'.
		/// </summary>
		public static global::System.Int32 buttonCancel_TabIndex {
			get {
				return ((global::System.Int32)(ResourceManager.GetObject("buttonCancel.TabIndex", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized string for resource named 'buttonCancel.Text'.
		/// </summary>
		public static string buttonCancel_Text {
			get {
				return ResourceManager.GetString("buttonCancel.Text", _resourceCulture);
			}
		}

		/// <summary>
		/// Looks up a localized value of type 'AnchorStyles' for resource named 'buttonOk.Anchor'.
		/// </summary>
		public static global::System.Windows.Forms.AnchorStyles buttonOk_Anchor {
			get {
				return ((global::System.Windows.Forms.AnchorStyles)(ResourceManager.GetObject("buttonOk.Anchor", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized value of type 'ImeMode' for resource named 'buttonOk.ImeMode'.
		/// </summary>
		public static global::System.Windows.Forms.ImeMode buttonOk_ImeMode {
			get {
				return ((global::System.Windows.Forms.ImeMode)(ResourceManager.GetObject("buttonOk.ImeMode", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Point' instance for resource named 'buttonOk.Location'.
		/// </summary>
		public static global::System.Drawing.Point buttonOk_Location {
			get {
				return ((global::System.Drawing.Point)(ResourceManager.GetObject("buttonOk.Location", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Size' instance for resource named 'buttonOk.Size'.
		/// </summary>
		public static global::System.Drawing.Size buttonOk_Size {
			get {
				return ((global::System.Drawing.Size)(ResourceManager.GetObject("buttonOk.Size", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized value of type 'Int32' for resource named 'buttonOk.TabIndex'.
		/// </summary>
		public static global::System.Int32 buttonOk_TabIndex {
			get {
				return ((global::System.Int32)(ResourceManager.GetObject("buttonOk.TabIndex", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized string for resource named 'buttonOk.Text'.
		/// </summary>
		public static string buttonOk_Text {
			get {
				return ResourceManager.GetString("buttonOk.Text", _resourceCulture);
			}
		}

		/// <summary>
		/// Returns a boolean for resource named 'checkBoxUnspecified.AutoSize'.
		/// </summary>
		public static global::System.Boolean checkBoxUnspecified_AutoSize {
			get {
				return ((global::System.Boolean)(ResourceManager.GetObject("checkBoxUnspecified.AutoSize", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Point' instance for resource named 'checkBoxUnspecified.Location'.
		/// </summary>
		public static global::System.Drawing.Point checkBoxUnspecified_Location {
			get {
				return ((global::System.Drawing.Point)(ResourceManager.GetObject("checkBoxUnspecified.Location", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Size' instance for resource named 'checkBoxUnspecified.Size'.
		/// </summary>
		public static global::System.Drawing.Size checkBoxUnspecified_Size {
			get {
				return ((global::System.Drawing.Size)(ResourceManager.GetObject("checkBoxUnspecified.Size", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized value of type 'Int32' for resource named 'checkBoxUnspecified.TabIndex'.
		/// </summary>
		public static global::System.Int32 checkBoxUnspecified_TabIndex {
			get {
				return ((global::System.Int32)(ResourceManager.GetObject("checkBoxUnspecified.TabIndex", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized string for resource named 'checkBoxUnspecified.Text'.
		/// </summary>
		public static string checkBoxUnspecified_Text {
			get {
				return ResourceManager.GetString("checkBoxUnspecified.Text", _resourceCulture);
			}
		}

		/// <summary>
		/// Returns a 'Point' instance for resource named 'dateGridControl.Location'.
		/// </summary>
		public static global::System.Drawing.Point dateGridControl_Location {
			get {
				return ((global::System.Drawing.Point)(ResourceManager.GetObject("dateGridControl.Location", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Size' instance for resource named 'dateGridControl.Size'.
		/// </summary>
		public static global::System.Drawing.Size dateGridControl_Size {
			get {
				return ((global::System.Drawing.Size)(ResourceManager.GetObject("dateGridControl.Size", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized value of type 'Int32' for resource named 'dateGridControl.TabIndex'.
		/// </summary>
		public static global::System.Int32 dateGridControl_TabIndex {
			get {
				return ((global::System.Int32)(ResourceManager.GetObject("dateGridControl.TabIndex", _resourceCulture)));
			}
		}

		/// <summary>
		/// Returns a 'Point' instance for resource named 'timeGridControl.Location'.
		/// </summary>
		public static global::System.Drawing.Point timeGridControl_Location {
			get {
				return ((global::System.Drawing.Point)(ResourceManager.GetObject("timeGridControl.Location", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Returns a 'Size' instance for resource named 'timeGridControl.Size'.
		/// </summary>
		public static global::System.Drawing.Size timeGridControl_Size {
			get {
				return ((global::System.Drawing.Size)(ResourceManager.GetObject("timeGridControl.Size", _resourceCulture)));
			}
		}
		
		/// <summary>
		/// Looks up a localized value of type 'Int32' for resource named 'timeGridControl.TabIndex'.
		/// </summary>
		public static global::System.Int32 timeGridControl_TabIndex {
			get {
				return ((global::System.Int32)(ResourceManager.GetObject("timeGridControl.TabIndex", _resourceCulture)));
			}
		}

		public class ResourceNames {
			public const string buttonCancel_Anchor = "buttonCancel.Anchor";
			public const string buttonCancel_ImeMode = "buttonCancel.ImeMode";
			public const string buttonCancel_Location = "buttonCancel.Location";
			public const string buttonCancel_Size = "buttonCancel.Size";
			public const string buttonCancel_TabIndex = "buttonCancel.TabIndex";
			public const string buttonCancel_Text = "buttonCancel.Text";
			public const string buttonOk_Anchor = "buttonOk.Anchor";
			public const string buttonOk_ImeMode = "buttonOk.ImeMode";
			public const string buttonOk_Location = "buttonOk.Location";
			public const string buttonOk_Size = "buttonOk.Size";
			public const string buttonOk_TabIndex = "buttonOk.TabIndex";
			public const string buttonOk_Text = "buttonOk.Text";
			public const string checkBoxUnspecified_AutoSize = "checkBoxUnspecified.AutoSize";
			public const string checkBoxUnspecified_Location = "checkBoxUnspecified.Location";
			public const string checkBoxUnspecified_Size = "checkBoxUnspecified.Size";
			public const string checkBoxUnspecified_TabIndex = "checkBoxUnspecified.TabIndex";
			public const string checkBoxUnspecified_Text = "checkBoxUnspecified.Text";
			public const string dateGridControl_Location = "dateGridControl.Location";
			public const string dateGridControl_Size = "dateGridControl.Size";
			public const string dateGridControl_TabIndex = "dateGridControl.TabIndex";
			public const string timeGridControl_Location = "timeGridControl.Location";
			public const string timeGridControl_Size = "timeGridControl.Size";
			public const string timeGridControl_TabIndex = "timeGridControl.TabIndex";
		}
	}
}
