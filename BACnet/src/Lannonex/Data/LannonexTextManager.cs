using System.Resources;

namespace Lannonex.Data {
    /// <summary>
    /// Hands out the resource managers of the display texts. With UseNativeText the enum texts
    /// come from the native-language table (EnumTextNative), otherwise from EnumText.
    /// </summary>
    public static class LannonexTextManager {
        public static bool UseNativeText { get; set; }

        public static ResourceManager GetEnumTextResourceManager() {
            return UseNativeText ? Properties.EnumTextNative.ResourceManager : Properties.EnumText.ResourceManager;
        }

        public static ResourceManager GetBasicTextResourceManager() {
            return Properties.BasicText.ResourceManager;
        }
    }
}
