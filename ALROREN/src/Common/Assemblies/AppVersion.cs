/*
 * Provides this assembly's version strings as compile-time constants by joining version parts
 * inherited from BaseVersion with a local build number; it also parses the file version into a
 * Version and builds a display name.
 */
using System;
using ALROREN.Common;

namespace ALROREN.Common.Assemblies
{
  #region class VersionInfo

  internal class AppVersion : BaseVersion
  {
    private const string build = "203";
    public const string FileVersion = ProductVersionMajor + "." +
                                      ProductVersionMinor + "." +
                                      build + "." +
                                      "0";

    public const string AssemblyVersion = AssemblyVersionMajor + "." + // do not touch or change to autorun !
                                          AssemblyVersionMinor + "." +
                                          "0" + "." +
                                          "0";

    public const string Title = "core utilities";
    public const string Description = "";

    public static string SqlApplicationName
    {
      // Evaluates to "Core components core utilities".
      get { return ProductShort + " " + Title; }
    }

    /// <summary>
    /// Parses the constant each time it is called, so each call returns a new Version instance.
    /// </summary>
    public static Version GetFileVersion()
    {
      return new Version(FileVersion);
    }
  }

  #endregion
}
