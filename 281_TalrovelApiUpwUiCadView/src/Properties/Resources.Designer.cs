namespace Talrovel.Api.Upw.Ui.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("Talrovel.Api.Upw.Ui.Properties.Resources",
                typeof(Resources).Assembly);

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string HideableHandlesCreationService_Flächen =>
            ResourceManager.GetString("HideableHandlesCreationService_Flächen", Culture);

        internal static string HideableHandlesCreationService_Dachflächen =>
            ResourceManager.GetString("HideableHandlesCreationService_Dachflächen", Culture);

        internal static string HideableHandlesCreationService_Freiflächen =>
            ResourceManager.GetString("HideableHandlesCreationService_Freiflächen", Culture);

        internal static string HideableHandlesCreationService_Räume =>
            ResourceManager.GetString("HideableHandlesCreationService_Räume", Culture);
    }
}
