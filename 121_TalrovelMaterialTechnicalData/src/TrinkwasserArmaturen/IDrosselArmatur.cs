/*
 * Contract for throttle valves that joins the nominal-width, pressure-loss and two-connection
 * traits with Kv bounds and a characteristic curve.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Interface für Drosselarmaturenmit stellbaren Kvwerten
    /// </summary>
    public interface IDrosselArmatur : ITrinkwasserArmatur, IArmaturMitNennweite, IBerechneDruckverlustAble, IBauteilMitZweiAnschlüssen
    {
        /// <summary>
        /// Together with GetMinKvWert, gives the bounds of the adjustable Kv range.
        /// </summary>
        KvWert GetMaxKvWert();

        KvWert GetMinKvWert();

        DatenReihe Kennlinie { get; }
    }
}
