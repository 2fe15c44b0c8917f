using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Model.Blatt17
{
    /// <summary>
    /// Auslegungsbereich Armatur daten
    /// </summary>
    public class AuslegungsBereichArmaturDaten : ProduktDaten
    {
        /// <summary>
        /// Temperatur Min
        /// </summary>
        public Temperatur TemperaturMin { get; set; }

        /// <summary>
        /// Temperatur Max
        /// </summary>
        public Temperatur TemperaturMax { get; set; }

        /// <summary>
        /// Kv Wert Min
        /// </summary>
        public KvWert? KvWertMin { get; set; }

        /// <summary>
        /// Kv Wert Max
        /// </summary>
        public KvWert? KvWertMax { get; set; }

        /// <summary>
        /// Gibt an welcher minimale Wert der Wert bzw. Temperatur einstellbar ist (dazugehöriges Topbit gesetzt)
        /// </summary>
        public double MinAdjustment { get; set; }

        /// <summary>
        /// Gibt an welcher maximale Wert der Wert bzw. Temperatur einstellbar ist (dazugehöriges Topbit gesetzt)
        /// </summary>
        public double MaxAdjustment { get; set; }

        /// <summary>
        /// Default Wert der einstellbath ist
        /// </summary>
        public double DefaultAdjustment { get; set; }

        /// <summary>
        /// Free-text value; it has no initializer and may be null.
        /// </summary>
        public string Function { get; set; }
    }
}
