using System.Reflection;
using ALROREN.Common.Assemblies;

namespace ALROREN.Common.Assemblies
{
    class AppVersion : BaseVersion
    {
        // All release builds must have a unique build number
        // All snapshot builds have the same build number. If they are installed,
        // the previous snapshot  must be deinstalled.
        public const string Build = "107";
        // Used by install program
        public const string FileVersion = ProductVersionMajor + "." + ProductVersionMinor + "." + Build + ".0";

        public const string AssemblyVersion = AssemblyVersionMajor + "." + AssemblyVersionMinor + "." + "0" + "." + "0";

        // Common to all SubModules in this project:
        public const string Title = "Control178Mng";
        public const string Description = "";
  

        public static System.Version GetFileVersion()
        {
            return new System.Version(AppVersion.FileVersion);
        }
    }
}
