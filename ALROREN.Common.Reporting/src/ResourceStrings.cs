/*
 * Looks up the report builder's texts by key through one shared ResourceManager, in the culture
 * held in Culture. Each text property fetches its string anew on every read, so changing Culture
 * affects the next read.
 */
namespace ALROREN.Common.Reporting {
  /// <summary>
  /// Texts of the report builder, from ResourceStrings.resx.
  /// </summary>
  internal class ResourceStrings {
    private static System.Resources.ResourceManager _resourceManager;
    private static System.Globalization.CultureInfo _resourceCulture;
    internal ResourceStrings() {
    }
    internal static System.Resources.ResourceManager ResourceManager {
      get {
        if ((_resourceManager == null)) {
          // CompareExchange stores the new manager only while the field is still null, so when two
          // threads race, both return the same instance and the losing one is dropped.
          System.Threading.Interlocked.CompareExchange(ref _resourceManager, new System.Resources.ResourceManager("ALROREN.Common.Reporting.ResourceStrings", typeof(ResourceStrings).Assembly), null);
        }
        return _resourceManager;
      }
    }
    internal static System.Globalization.CultureInfo Culture {
      get {
        return _resourceCulture;
      }
      set {
        _resourceCulture = value;
      }
    }
    /// <summary>Footer text with the creation time as {0}.</summary>
    internal static string IDS_CREATE_DATE {
      get {
        // With a null culture, GetString uses the current UI culture.
        return ResourceManager.GetString("IDS_CREATE_DATE", _resourceCulture);
      }
    }
    /// <summary>A List &amp; Label formula giving "Page n of m".</summary>
    internal static string IDS_FOOTER_PAGES {
      get {
        return ResourceManager.GetString("IDS_FOOTER_PAGES", _resourceCulture);
      }
    }
    internal static string IDS_ERROR_DATATYPE_IMAGE_COLUMN {
      get {
        return ResourceManager.GetString("IDS_ERROR_DATATYPE_IMAGE_COLUMN", _resourceCulture);
      }
    }
  }
}
