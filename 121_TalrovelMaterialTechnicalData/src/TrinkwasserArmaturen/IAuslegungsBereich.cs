using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Einstellbare Bereiche für Drosselarmaturen
    /// </summary>
    public interface IAuslegungsBereich
    {
        /// <summary>
        /// Lower end of the temperature range the design range applies to.
        /// </summary>
        Temperatur TemperaturMin { get; }
        /// <summary>
        /// Upper end of that temperature range; TemperaturMin is expected to be no higher than
        /// this.
        /// </summary>
        Temperatur TemperaturMax { get; }

        /// <summary>
        /// Both Kv bounds are nullable, so a design range may give no Kv limits at all.
        /// </summary>
        KvWert? KvWertMin { get; }
        KvWert? KvWertMax { get; }

        /// <summary>
        /// Checks whether the given Kv value falls inside this design range.
        /// </summary>
        bool IsPassenderKvWert(KvWert kvWert);

        /// <summary>
        ///     Prüft, ob die Temperatur zum Auslegungsbereich passt.
        /// </summary>
        /// <param name="temperatur">gesuchte Temperatur</param>
        /// <returns>true, wenn die Temperatur passt</returns>
        bool IsPassendeTemperatur(Temperatur temperatur);

        /// <summary>
        /// Minimale Einstellung
        /// Adjustmentwerte wie auf dem drossel Armatur
        /// </summary>
        double MinAdjustment { get; }

        /// <summary>
        /// Maximale Einstellung
        /// Adjustmentwerte wie auf dem drossel Armatur
        /// </summary>
        double MaxAdjustment { get; }

        /// <summary>
        /// Defaultwert der Einstellung in MAnuelle Verwendung
        /// Adjustmentwerte wie auf dem drossel Armatur
        /// </summary>
        double DefaultAdjustment { get; }

        /// <summary>
        /// Spezifische Funktion der Drosselarmatur
        /// </summary>
        string Function { get; }
    }
}
