using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Material.TechnicalData.DruckhalteEinrichtungen
{
    /// <summary>
    /// Stellt einen Vakuumtank dar.
    /// </summary>
    public interface IVakuumtank : IProduktMitAnschlüssen, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck
    {
        /// <summary>
        /// Wie groß ist das Speichervolumen des Vakuumtanks?
        /// </summary>
        Volumen NennInhalt { get; }
    }
}
