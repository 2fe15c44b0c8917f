using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    ///     Sicherheitsventil für Trinkwassererwärmer, Speicher und Heizkessel
    /// </summary>
    public interface ISicherheitsVentil : ITrinkwasserArmatur
    {
        /// <summary>
        /// Gibt die maximale Leistung des Wärmeerzeugers an
        /// </summary>
        Leistung? MaximaleHeizleistungWärmeerzeuger { get; }

        /// <summary>
        /// Gibt das TWW Wärmespeichervolumen an
        /// </summary>
        Volumen? NennvolumenTrinkwassererwärmer { get; }

        /// <summary>
        /// Gibt die Anschlussdaten der Armatur an
        /// </summary>
        IGeometrieAnschlussDaten AnschlussDaten { get; }
    }
}
