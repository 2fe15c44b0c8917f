/*
 * Describes one design range of a valve. Temperature limits are stored in °C and optional Kv
 * limits in m³/h, and both are exposed as domain types, alongside adjustment values and a function
 * string. The two checks test a value against these limits inclusively, and a missing Kv limit
 * leaves that side open.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class AuslegungsBereich : IAuslegungsBereich
    {
        public double TemperaturMinInGradC { get; set; }
        public double TemperaturMaxInGradC { get; set; }
        public double? KvWertMinInM3ProH { get; set; }
        public double? KvWertMaxInM3ProH { get; set; }
        public Temperatur TemperaturMin => Temperatur.FromGradC(TemperaturMinInGradC);
        public Temperatur TemperaturMax => Temperatur.FromGradC(TemperaturMaxInGradC);
        /// <summary>
        /// A null stored limit stays null instead of being converted, and the domain value is
        /// rebuilt on every read.
        /// </summary>
        public KvWert? KvWertMin => KvWertMinInM3ProH == null ? (KvWert?)null : KvWert.FromM3ProH((double)KvWertMinInM3ProH);
        public KvWert? KvWertMax => KvWertMaxInM3ProH is null ? (KvWert?)null : KvWert.FromM3ProH((double)KvWertMaxInM3ProH);
        public double MinAdjustment { get; set; }
        public double MaxAdjustment { get; set; }
        public double DefaultAdjustment { get; set; }
        public string Function { get; set; }

        public bool IsPassenderKvWert(KvWert kvWert)
        {
            // Each side passes when its limit is absent. For example, with min 1.0, no max and
            // kvWert 5.0, both conditions hold and the result is true.
            return (KvWertMin == null || kvWert >= KvWertMin) && (KvWertMax == null || kvWert <= KvWertMax);
        }

        public bool IsPassendeTemperatur(Temperatur temperatur)
        {
            // Both temperature limits always exist, and both ends are inclusive. If the minimum
            // exceeds the maximum, no temperature passes.
            return temperatur >= TemperaturMin && temperatur <= TemperaturMax;
        }
    }
}
