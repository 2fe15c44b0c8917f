using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Interface für nicht selbstregelnde Drosselarmaturen, deren KV-Wert manuell eingestellt werden kann
    /// </summary>
    public interface IDrosselArmaturManuell : IDrosselArmatur
    {
        /// <summary>
        /// Geht die Kennlinie des Produktes durch und versucht den Kvwert zu finden
        /// </summary>
        /// <param name="kvWert" >Gewünschter Kvwert, den die Armatur haben soll</param>
        /// <returns> Gefundene Einstellung an der Armatuir</returns>
        string TryBerechneEinstellwert(KvWert kvWert);

        /// <summary>
        /// Geht die Kennlinie des Produktes durch und versucht den Kvwert zu finden
        /// </summary>
        /// <param name="einstellung" >Gefundene Einstellung an der Armatur</param>
        /// <returns>Gewünschter Kvwert, den die Armatur haben soll</returns>
        KvWert? TryBerechneKvwert(double einstellung);

        /// <summary>
        /// Curve mapping each setting to a Kv value; both Try methods above search it, and they
        /// return null or an empty string when nothing fits.
        /// </summary>
        IKennlinieFürEinstellbaresVentil<KvWert> KvWertKennlinie { get; }
    }
}
