namespace BACstack.Config.Properties
{
    /// <summary>
    /// Strongly-typed access to the dialog's message strings (Resources.resx beside this file).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("BACstack.Config.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string IDS_AppTitle => ResourceManager.GetString("IDS_AppTitle", Culture);

        internal static string IDS_E_Validate => ResourceManager.GetString("IDS_E_Validate", Culture);

        internal static string IDS_NetNumberWarning => ResourceManager.GetString("IDS_NetNumberWarning", Culture);

        internal static string IDS_QueryRemove => ResourceManager.GetString("IDS_QueryRemove", Culture);
    }
}
