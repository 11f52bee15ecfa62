using System;
using ALROREN.Common;
namespace ALROREN.Common.Assemblies
{
  internal class BaseVersion
  {
    public const string ProductShort = "Core components";
    public const string ProductLong = "Core components";
    public const string CompanyShort = "ALROREN";
    public const string CompanyLong = "ALROREN Example Systems Ltd";
    public const string CopyrightShort = "Copyright © 2011 - 2022";
    public const string CopyrightLong = "Copyright © ALROREN Example Systems Ltd 2011 - 2022";

    public const string ProductVersion = null;
    /// <summary>
    /// The major and minor parts are strings so derived classes can join them with "." into version
    /// constants at compile time.
    /// </summary>
    public const string ProductVersionMajor = "2";
    public const string ProductVersionMinor = "4";
    public const int ProductId = 10;
    public const string AssemblyVersionMajor = "1";
    public const string AssemblyVersionMinor = "0";
  }

  #region Custom Attributes

  /// <summary>
  /// Applies to assemblies only and leaves AllowMultiple at its default of false, so an assembly
  /// can carry at most one product id.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly)]
  [global::System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
  internal sealed class AssemblyProductIdAttribute : System.Attribute
  {
    private int productId;

    /// <summary>
    /// The constructor argument supplies the id positionally in an attribute declaration; the
    /// property can be read back through reflection.
    /// </summary>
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

  #endregion Custom Attributes
}
