/*
 * Collects compile-time product, company and version strings, and AppVersion extends BaseVersion
 * so that its version constants are built by concatenating the inherited major and minor parts.
 * AssemblyProductIdAttribute lets an assembly be tagged with an integer product id that can be
 * read back through ProductId.
 */
using System;

namespace ALROREN.Common.Assemblies
{
	class BaseVersion
	{
		public const string ProductShort				= "Core components";
		public const string ProductLong					= "Core components (DEBUG)";

		public const string CompanyShort				= "ALROREN";
		public const string CompanyLong					= "ALROREN Example Industries Ltd";

		public const string CopyrightShort				= "Copyright © 2011 - 2022";
		public const string CopyrightLong				= "Copyright © ALROREN Example Industries Ltd 2011 - 2022";

		public const string ProductVersion						= null;

		public const string ProductVersionMajor			= "2";
		public const string ProductVersionMinor			= "4";

		/// <summary>
		/// The unique ID of the product
		/// </summary>
		public const int ProductId = 10;
		
		public const string AssemblyVersionMajor = "1";
		public const string AssemblyVersionMinor = "0";
	}

	/// <summary>
	/// The attribute to identify the product id
	/// </summary>
	[global::System.AttributeUsage(global::System.AttributeTargets.Assembly)]
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	sealed class AssemblyProductIdAttribute : global::System.Attribute
	{
		int productId;

		#region Constructors

		/// <summary>
		/// Creates a new instance of the product id.
		/// </summary>
		/// <param name="id">The product id.</param>
		public AssemblyProductIdAttribute(int id) : base()
		{
			this.productId = id;
		}
		#endregion

		#region Interface

		/// <summary>
		/// Because it has a setter, the id can also be supplied as a named argument where the
		/// attribute is applied; AttributeUsage limits it to assemblies.
		/// </summary>
		public int ProductId
		{
			get { return productId; }
			set { productId = value; }
		}
		#endregion
	}
	class AppVersion : BaseVersion
	{
		public const string Build					= "201";

		public const string FileVersion				= ProductVersionMajor + "." + ProductVersionMinor + "." + Build + ".0";
		public const string AssemblyVersion			= AssemblyVersionMajor + "." + AssemblyVersionMinor + ".0.0";

		public const string Title					= "BACnet.UI"; 
		public const string Description				= @"";

		public const string KeyFile					= @"d:\pvsrc\global\c#\CAStrongNameKeys.snk";
		
		/// <summary>
		/// Parses FileVersion, so that constant must stay four dot-separated integers, here giving
		/// Major 2, Minor 4, Build 201 and Revision 0.
		/// </summary>
		public static System.Version GetFileVersion(){return new System.Version(FileVersion);}
	}
}
