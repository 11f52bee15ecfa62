
/*
 * Holds this assembly's version constants and parses the composed file version into a
 * System.Version for callers.
 */
namespace ALROREN.Common.Assemblies
{
   /// <summary>
   /// AppVersion.cs
   /// </summary>
   internal class AppVersion : BaseVersion
   {
      public const string Build = "509";
      public const string FileVersion = "2.4." + Build + ".0";
      public const string AssemblyVersion = "1.0.0.0";          // Versioning when dll is updated
      public const string Title = "Core Types";
      public const string Description = "";      

      public static System.Version GetFileVersion()
      {
         return new System.Version( FileVersion );
      }

   } // AppVersion
}
