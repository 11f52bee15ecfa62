/*
 * Holds compile-time naming and version constants. AppVersion inherits the major and minor parts
 * from BaseVersion and concatenates them into dotted version strings. A separate assembly-level
 * attribute carries an integer product id that is read back through its property.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ALROREN.Common.Assemblies
{
	/// <summary>
	/// Common Assembly Version information for all application and library DLLs
	/// </summary>
	public class BaseVersion
	{
		// name information
		public const string ProductShort = "Core components";
		public const string ProductLong = "Core components";
		public const string CompanyShort = @"Contoso";
		public const string CompanyLong = "Contoso Ltd";
		public const string CopyrightShort = "Copyright © 2011 - 2022";
		public const string CopyrightLong = "Copyright © Contoso Ltd 2011 - 2022";

		// product version information
		public const string ProductVersion = null;
		public const string ProductVersionMajor = "2";
		public const string ProductVersionMinor = "4";
		public const int ProductId = 10;

		// assembly version information
		public const string AssemblyVersionMajor = "1";
		public const string AssemblyVersionMinor = "0";
	}
}

namespace ALROREN.Common.Assemblies
{
	[AttributeUsage(AttributeTargets.Assembly)]
	[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)] 
	public sealed class AssemblyProductIdAttribute : System.Attribute
	{
		/// <summary>
		/// Set from the constructor argument; the public setter can overwrite it later.
		/// </summary>
		int productId;

		public AssemblyProductIdAttribute(int id)
		{
			productId = id;
		}

		public int ProductId
		{
			get { return productId; }
			set { productId = value; }
		}
	}
}

namespace ALROREN.Common.Assemblies
{
	public class AppVersion : BaseVersion
	{
		public const string Build = "201";
		public const string FileVersion = ProductVersionMajor + "." + ProductVersionMinor + "." + Build + ".0";
		public const string AssemblyVersion = AssemblyVersionMajor + "." + AssemblyVersionMinor + "." + "0.0";

		public const string Title = @"BACnet Framework Data";
		public const string Description = "";

        public static Version GetFileVersion()
        {
            return new Version(FileVersion);
        }
    }
}
