namespace Talrovel.Material.TechnicalData.Model.Blatt1000
{
    using System.Collections.Generic;

    /// <summary>
    ///     Repräsentiert ein Dämmsystemdaten sprich Blatt1000.
    /// </summary>
    public class DämmSystemDaten : SystemDaten
    {
        /// <summary>
        ///     Gets or sets the list wich contains Schlauchdämmungsdaten.
        /// </summary>
        public List<SchlauchDämmungDaten> SchlauchDämmungen { get; set; }

        /// <summary>
        ///     Gets or sets the list which contains BrandschutzManschettendaten.
        /// </summary>
        public List<DämmDaten> BrandSchutzManschetten { get; set; }
    }
}
