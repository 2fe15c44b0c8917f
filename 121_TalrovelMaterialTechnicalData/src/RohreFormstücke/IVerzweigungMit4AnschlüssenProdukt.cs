namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Interface für Produkte mit 4 Anschlüssen wie z.b. HydraulikWeiche
    /// </summary>
    public interface IVerzweigungMit4AnschlüssenProdukt : IVerzweigungsProdukt
    {
        /// <summary>
        /// Second branch connection, in addition to the single branch of the base interface, so
        /// four connections in all.
        /// </summary>
        IGeometrieAnschlussDaten VerzweigungsAnschlussAbzweig2 { get; }
    }
}
