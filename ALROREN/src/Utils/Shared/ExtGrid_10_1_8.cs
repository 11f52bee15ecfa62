namespace ALROREN.Utils.Shared
{
	using System.Reflection;

	/// <summary>
	///   A strongly-typed resource class.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
	public class ExtGrid_10_1_8
	{

		private static global::System.Resources.ResourceManager _resourceManager;
		private static object _internalSyncObject;
		private static global::System.Globalization.CultureInfo _resourceCulture;
		public ExtGrid_10_1_8()
		{
		}
		
		/// <summary>
		/// internal reference to an object used to synchronize access to the shared static resources.
		/// </summary>
		public static object InternalSyncObject
		{
			get
			{
				if ((_internalSyncObject == null))
				{
					// CompareExchange installs the new object only if the field is still null, so
					// threads racing here all end up locking the same instance.
					global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
				}
				return _internalSyncObject;
			}
		}
		
		/// <summary>
		///  Returns the lazy-initialized cached resource manager.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{ 
				if ((_resourceManager == null))
				{
					// Double-checked creation: the outer null test skips the lock once the manager
					// exists, and the inner test stops a second thread from building another one.
					global::System.Threading.Monitor.Enter(InternalSyncObject);
					try
					{
						if ((_resourceManager == null))
						{
							System.Resources.ResourceManager rs = new System.Resources.ResourceManager("ALROREN.Utils.Shared.ExtGrid 10.1.8", typeof(ExtGrid_10_1_8).Assembly);
							// The manager is published only after it is fully constructed, so
							// readers that skip the lock never see a half-built instance.
							global::System.Threading.Interlocked.Exchange(ref _resourceManager, rs);
						}
					}
					finally
					{
						global::System.Threading.Monitor.Exit(InternalSyncObject);
					}
				}
				return _resourceManager;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				// Null by default, which makes lookups use the current thread's CurrentUICulture.
				return _resourceCulture;
			}
			set
			{
				_resourceCulture = value;
			}
		}
		
		
		
		public class ResourceNames
		{
			public ResourceNames()
			{
			}
		}
	}
}
