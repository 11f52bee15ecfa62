using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace ALROREN.Common.Assemblies
{
    internal class BaseVersion
    {
        public const string ProductShort 		= "Core components";
        public const string ProductLong  		= "Core components";

        public const string CompanyShort 		= "ALROREN";
        public const string CompanyLong  		= "ALROREN Sample Systems GmbH";

        public const string CopyrightShort 	= "Copyright © 2011 - 2023";
        public const string CopyrightLong  	= "Copyright © ALROREN Sample Systems GmbH 2011 - 2023";

        /// <summary>
        /// Holds null, so concatenating it yields the same text as an empty string.
        /// </summary>
        public const string ProductVersion        = null;
		public const string ProductVersionMajor   = "2";
		public const string ProductVersionMinor   = "4";

		public const int 	ProductId				= 10;
		public const string AssemblyVersionMajor 	= "1";
		public const string AssemblyVersionMinor 	= "0";
    }

	/// <summary>
	/// This attribute is used to tag an assembly with a product release number as quasi serial number
	/// </summary>
	[AttributeUsage( AttributeTargets.Assembly )]
	[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	internal sealed class AssemblyProductIdAttribute: Attribute
	{
		// Attribute contain a private member of the type and name as the Attribute positional parameter
		private int productId;

		// An Attribute has at least one non-default constructor, taking as parameters
		// those marked as Attribute positional parameters
		public AssemblyProductIdAttribute( int id )
		{
			// The id is also writable through ProductId after construction.
			productId  = id;
		}

		// Showing the product release as int means we can use this value in arithmetic calculations
		public int ProductId { get { return productId; } set { productId = value; } }
	}

    /// <summary>
    /// the build field of this class serves as a unique identifier which version of LannonexScheduleUI the application is based on
	/// it will be incremented directly after updating the product to a new version in a build configuration
    /// </summary>
    internal class AppVersion : BaseVersion
    {
    
		/// <summary>
		/// Kept as a string because it is concatenated into the constant FileVersion; it must stay
		/// numeric or GetFileVersion throws.
		/// </summary>
		private const string build					= "208";

		/// <summary>
		/// Version number of the Assembly
		/// ProductVersionMajor + ProductVersionMinor + build count + 0
		/// </summary>
		public const string			FileVersion			= ProductVersionMajor + "." + ProductVersionMinor
		                                                    + "." + AppVersion.build + "." + "0";
	
		public const string			AssemblyVersion		= BaseVersion.AssemblyVersionMajor 
															+ "." + BaseVersion.AssemblyVersionMinor + "." + "0" + "." + "0";

		public const string			Title				= "LannonexScheduleUI";
		public const string         Description				= ""; 
		public const string         KeyFile                 = @"d:\pvsrc\global\c#\CAStrongNameKeys.snk";

		#region SQL Application Name
		/// <summary>
		/// Provides SQL Application name to be set for an open connection.
		/// Interesting because loads of possible App names can occur.
		/// </summary>

		public static string SqlApplicationName
		{
			get
			{
				// Gives "Core components LannonexScheduleUI" and is rebuilt on every read.
				return BaseVersion.ProductShort + " " + AppVersion.Title ;
			}
		}
		#endregion SQL Application Name

		#region GetFileVersion
		/// <summary>
		/// Returns the file version
		/// </summary>
		/// <returns>Returns the file version</returns>
		/// <remarks>can be called without instantiation</remarks>
		public static System.Version GetFileVersion()
		{
			return new Version( AppVersion.FileVersion );
		}
		#endregion GetFileVersion

    }
}
