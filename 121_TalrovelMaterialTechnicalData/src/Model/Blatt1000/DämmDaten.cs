namespace Talrovel.Material.TechnicalData.Model.Blatt1000
{
    using Talrovel.Common.Domaintypes.Geometrie;

    /// <summary>
    ///     Basisklasse für alle Arten von Dämmungen.
    /// </summary>
    public class DämmDaten : ProduktDaten
    {
        /// <summary>
        ///     Gets or sets the inner diameter.
        /// </summary>
        public Länge InnenDurchmesser { get; set; }
    }
}
