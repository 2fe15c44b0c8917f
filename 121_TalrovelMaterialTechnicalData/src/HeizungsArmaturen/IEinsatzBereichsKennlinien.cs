using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
    /// <summary>
    ///  EinsatzBereichsKennlinien
    /// </summary>
    /// <typeparam name="TValue"></typeparam>
    public interface IEinsatzBereichsKennlinien<TValue>
    {
        /// <summary>
        ///  Öffnungsdruck
        /// </summary>
        IKennlinieFürEinstellbaresVentil<Druck> AnsprechdruckKennlinie { get; }

        /// <summary>
        ///  Kennline des VentilTypes
        /// </summary>
        IKennlinieFürEinstellbaresVentil<TValue> Kennlinie { get; }
    }
}
