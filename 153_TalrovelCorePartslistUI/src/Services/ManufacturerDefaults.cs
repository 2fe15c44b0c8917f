namespace Talrovel.Core.Partslist.UI.Services
{
    /// <summary>
    /// Standardisierte Hersteller-Konstanten für die Stückliste.
    /// </summary>
    public static class ManufacturerDefaults
    {
        /// <summary>
        /// Anzeigename für nicht zugeordnete Hersteller.
        /// </summary>
        public const string UnknownManufacturerName = "unbekannt";

        /// <summary>
        /// Technischer Standardwert für neutrale Hersteller-Zuordnung.
        /// </summary>
        public const string NeutralManufacturerId = "neutral";
    }
}
