/*
 * Holds one type A setting record for a heating fitting. The setting is stored both as free text
 * and as a number, alongside a step width, three flow coefficient values, a pressure limit and a
 * working pressure. Every member is nullable.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public class TypspezifischeDatenA
    {
        public TemperaturDifferenz? Regeldifferenz { get; set; }

        /// <summary>
        /// The text and number forms of the setting are independent fields. Either one, both or
        /// neither may be filled.
        /// </summary>
        public string EinstellungAAlphanumerisch { get; set; }

        public double? EinstellungANumerisch { get; set; }

        public double? SchrittweiteDerEinstellung { get; set; }

        public KvWert? Kv { get; set; }

        public KvWert? Kvb { get; set; }

        public KvWert? Kvs { get; set; }

        public Druck? Dpmax { get; set; }

        public Druck? Wirkdruck { get; set; }
    }
}
