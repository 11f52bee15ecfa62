using System;
using System.Reflection;

namespace ALROREN.Common.Assemblies
{
	/// <summary>
	/// This attribute can be applied only at assembly level.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	[Obfuscation(Exclude=true, ApplyToMembers=true)]
	internal sealed class AssemblyProductIdAttribute : System.Attribute
	{
		private int productId;					// Product Id.

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="id">
		/// Product Id value.
		/// </param>
		public AssemblyProductIdAttribute(int id)
		{
			// The id is stored as given, with no range check.
			this.productId = id;	
		}
	
		/// <summary>
		/// Product Id property.
		/// </summary>
		public int ProductId
		{
			get
			{
				return this.productId;
			}
			set
			{
				this.productId = value;
			}
		}
	}
}
