namespace Talrovel.VDI3805.Blatt29.Records.Properties
{
    /// <summary>
    /// The strings of this assembly's resource file (src/Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Talrovel.VDI3805.Blatt29.Records.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Looks up a localized string similar to DN {0}.
        /// </summary>
        internal static string QuerschnittsbezogeneRohrdaten_ToString_Nennwaß => ResourceManager.GetString("QuerschnittsbezogeneRohrdaten_ToString_Nennwaß");
    }
}
