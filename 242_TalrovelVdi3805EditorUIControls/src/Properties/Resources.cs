namespace Talrovel.Vdi3805.Editor.UI.Controls.Properties
{
    /// <summary>
    /// The strings of this assembly's resource file (src/Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Talrovel.Vdi3805.Editor.UI.Controls.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Looks up a localized string similar to Sanitärarmaturen.
        /// </summary>
        internal static string Vdi3805ProductSelector_Sanitärarmaturen => ResourceManager.GetString("Vdi3805ProductSelector_Sanitärarmaturen");

        /// <summary>
        /// Looks up a localized string similar to Heizungsarmaturen.
        /// </summary>
        internal static string Vdi3805ProductSelector_Heizungsarmaturen => ResourceManager.GetString("Vdi3805ProductSelector_Heizungsarmaturen");
    }
}
