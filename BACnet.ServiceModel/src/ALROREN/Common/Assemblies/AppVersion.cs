/*
 * Builds this assembly's version strings at compile time from the BaseVersion constants plus a
 * local build number.
 */
using System;
using System.Reflection;

namespace ALROREN.Common.Assemblies
{
	/// <summary>
	/// Summary description for Version.
	/// </summary>
	internal class  AppVersion : BaseVersion
	{
		public const String Build = "202";			
		public const String FileVersion = ProductVersionMajor + "." + ProductVersionMinor + "." + Build + ".0";
		public const String AssemblyVersion = AssemblyVersionMajor + "." + AssemblyVersionMinor + ".0.0";

		public const String Title = "BACnet Service Model";
		public const String Description = "";

		public static Version GetFileVersion()
		{
			// Parses the four-part FileVersion string into a System.Version.
			return( new Version( FileVersion ) );
		}
	}
}
