using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Pressure-reducing valve whose outlet pressure depends on the flow.
    /// </summary>
    public interface IDruckminderer : IArmaturMitNennweitenAbhängigenDruckverlust, ITrinkwasserArmatur
    {
        /// <summary>
        ///     Durchflussabhängiger Ausgangsdruck des Druckminderers. Der Ausgangsdruck wird jeweils für verschiedene Massenströ
        ///     me angegeben
        /// </summary>
        IKennlinieFürEinstellbaresVentil<Druck> AusgangsseitigerDruck { get; }

        /// <summary> Der Massenstrom des Wassers </summary>
        Massenstrom Massenstrom { get; }

        /// <summary>
        /// Mindesenstrom des Produktes
        /// </summary>
        Volumenstrom? MinimalerDurchfluss { get; }
    }
}
