using System;
using System.Reflection;

using ALROREN.Common;
using ALROREN.Common.Assemblies;

namespace ALROREN.Common.Assemblies
{
	/// <summary>
	/// Summary description for BaseVersion.
	/// </summary>
	internal class  BaseVersion
	{
		// Product:
		public const String ProductShort = "Core components";
		public const String ProductLong = "Core components";

		// Company:
		public const String CompanyShort = "ALROREN";
		public const String CompanyLong = "ALROREN Example Systems Ltd";

		// Copyright:
		public const String CopyrightShort = "Copyright © 2011 - 2023";
		public const String CopyrightLong = "Copyright © ALROREN Example Systems Ltd 2011 - 2023";

		// Version:
		public const String ProductVersion = null;
		/// <summary>
		/// The parts are strings so they can be concatenated into other const strings; AppVersion
		/// joins them as major.minor.build.0.
		/// </summary>
		public const String ProductVersionMajor = "2";
		public const String ProductVersionMinor = "4";
		
		// Product Identifcation Number:
		public const Int32 ProductId = 10;

		// Assembly:
		public const String AssemblyVersionMajor = "1";
		/// <summary>
		/// Used only as the major.minor prefix of the four-part assembly version.
		/// </summary>
		public const String AssemblyVersionMinor = "0";

	}
}
