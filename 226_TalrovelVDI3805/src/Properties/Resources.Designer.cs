namespace Talrovel.VDI3805.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("Talrovel.VDI3805.Properties.Resources", typeof(Resources).Assembly);

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string UnknownRecord_ToString_Unbekannter_Datensatz => ResourceManager.GetString("UnknownRecord_ToString_Unbekannter_Datensatz", Culture);

        internal static string Vdi3805Library_ReadRecord_Fehler_beim_verarbeiten_von_Zeile => ResourceManager.GetString("Vdi3805Library_ReadRecord_Fehler_beim_verarbeiten_von_Zeile", Culture);

        internal static string Vdi3805Record_DisplayName_Datensatz => ResourceManager.GetString("Vdi3805Record_DisplayName_Datensatz", Culture);
    }
}
