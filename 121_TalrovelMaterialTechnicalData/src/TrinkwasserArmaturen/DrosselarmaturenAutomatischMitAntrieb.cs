/*
 * Declares interfaces only: an actuated valve contract combining three base contracts exposes a
 * design range, which carries Kv bounds and decides whether a given Kv value fits.
 */
namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Material.TechnicalData.RohreFormstücke;

    public interface IDrosselArmaturAutomatischMitAntrieb : IDrosselArmatur, ITrinkwasserArmatur, IBauteilMitZweiAnschlüssen
    {
        IAuslegungsBereichArmaturMitAntrieb AuslegungsBereichArmaturMitAntrieb { get; }

    }

    public interface IAuslegungsBereichArmaturMitAntrieb
    {
        /// <summary>
        /// Nullable, so a range may lack a lower bound, while the maximum is always required.
        /// </summary>
        KvWert? KvWertMin { get; }

        KvWert KvWertMax { get; }

        bool IsPassenderKvWert(KvWert kvWert);
    }
}
