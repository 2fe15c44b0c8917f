using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Interface für Ringleitungsarmaturen
    /// </summary>
    public interface IRingleitungsArmatur : IArmaturMitNennweitenAbhängigenDruckverlust, IArmaturBetriebsGrenzen, ITrinkwasserArmatur
    {
        /// <summary>
        /// Substitutionskennlinie fürs Produkt,
        /// Ersatzkennlinie die stellvertretend für alle Adjustments steht, z.B. max. Kennlinie des Produktes
        /// </summary>
        DatenReihe<Volumenstrom, DruckVerlust> Kennlinie { get; }

        /// <summary>
        /// Gibt den Eingang der Ringleitungarmatur an
        /// </summary>
        IGeometrieAnschlussDaten EingangDurchgang { get; }

        /// <summary>
        /// Gibt die Ausgangsseite der Ringleitungsarmatur an
        /// </summary>
        IGeometrieAnschlussDaten AusgangDurchgang { get; }

        /// <summary>
        /// Gibt die Abgangsseite der Ringleitungsarmatur an
        /// </summary>
        IGeometrieAnschlussDaten AbgangRing { get; }

        /// <summary>
        /// Gibt die Zugangsseite der Ringleitungsarmatur an
        /// </summary>
        IGeometrieAnschlussDaten ZugangRing { get; }

        /// <summary>
        /// Gibt an, ob das Produkt Inliner-kompatibel ist.
        /// </summary>
        bool IsInlinerCompatibel { get; }
    }
}
