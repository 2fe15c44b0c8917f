using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// Repräsentiert ein Produkt mit definiertem Ein- und Ausgang.
    /// </summary>
    public interface IProduktMitEinUndAusgang
    {
        /// <summary>
        /// Eingang
        /// </summary>
        IGeometrieAnschlussDaten Eingang { get; }

        /// <summary>
        /// Ausgang.
        /// </summary>
        IGeometrieAnschlussDaten Ausgang { get; }
    }
}
