using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
    /// <summary>
    ///  Differenzdruckregler DN15 – DN200
    /// </summary>
    public interface IDifferenzDruckRegler : IHeizungsArmatur, IBerechneDruckverlustAble, IEinstellungsAbhängigerDruckverlust, IBauteilMitZweiAnschlüssen, IProduktMitEinUndAusgang
    {
        /// <summary>
        ///  Grafische Abbildung: Differenzdruck-Regelbereich von "maximaler Differenzdruck" - bis zu "minimaler Differenzdruck" von Regelarmaturen.
        /// </summary>
        IKennlinieFürEinstellbaresVentil<DruckVerlust> DifferenzDruckKennlinie { get; }

        /// <summary>
        ///  Grafische Darstellung: Einstellwert und KVs-Wert (Regelbereich von "minimaler Durchfluss" - bis zu "maximalem Durchfluss" von Regelarmaturen)
        /// </summary>
        IKennlinieFürEinstellbaresVentil<KvWert> KvWertKennlinie { get; }

        /// <summary>
        /// Maximaler möglicher Differenzdruck, den der Regler einstellen kann.
        /// </summary>
        DruckVerlust? MaximalerDruckVerlust { get; }

        /// <summary>
        /// Maximale einstellbarer Kv-Wert des Ventils
        /// </summary>
        KvWert MaximalerKvWert { get; }

        /// <summary>
        ///  Minimale einstellbarer Kv-Wert des Ventils
        /// </summary>
        KvWert MinimalerKvWert { get; }
    }
}
