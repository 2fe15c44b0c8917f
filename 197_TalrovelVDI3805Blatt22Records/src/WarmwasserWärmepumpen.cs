/*
 * Holds the domestic hot water heat pump record. It covers air temperature operating limits,
 * coefficient of performance, compressor power, fan and duct flags, water and source temperatures
 * and air flow. Several properties have descriptions saying not to use them any more. All are
 * nullable auto-properties under Satzdaten, and the constructor only forwards to
 * Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class WarmwasserWärmepumpen : Vdi3805RecordIndexed
    {
        public WarmwasserWärmepumpen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        { }

        /// <summary>
        /// One of several properties marked not to be used, which remain ordinary settable
        /// properties.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Anmerkung:  nicht mehr verwenden")]
        public double? Nenninhalt { get; set; }

        [Category("Satzdaten")]
        [Description("Anmerkung:  nicht mehr verwenden")]
        public double? Betriebsdruck { get; set; }

        /// <summary>
        /// The lower and upper air temperature limits are independent values with no ordering
        /// check.
        /// </summary>
        [Category("Satzdaten")]
        public double? LufttemperaturUntereEinsatzgrenze { get; set; }

        [Category("Satzdaten")]
        public double? LufttemperaturObereEinsatzgrenze { get; set; }

        [Category("Satzdaten")]
        [Description("Anmerkung:  nicht mehr verwenden")]
        public double? LeistungsaufnahmeZusatzheizung { get; set; }

        /// <summary>
        /// Its description relates it to two other numbered fields, as with Verdichterleistung. The
        /// link is not expressed in code.
        /// </summary>
        [Category("Satzdaten")]
        [Description("bezogen auf lfd. Nr. 17 und 18")]
        public double? Leistungszahl { get; set; }

        [Category("Satzdaten")]
        [Description("Anmerkung:  nicht mehr verwenden")]
        public double? MaximaleTrinkwassertemperatur { get; set; }

        [Category("Satzdaten")]
        [Description("Anmerkung:  nicht mehr verwenden")]
        public double? EinbindungSolar { get; set; }

        [Category("Satzdaten")]
        [Description("Anmerkung:  nicht mehr verwenden")]
        public double? WärmetauscherflächeSolar { get; set; }

        [Category("Satzdaten")]
        [Description("Anmerkung:  nicht mehr verwenden")]
        public double? Heizungsanschluss { get; set; }

        [Category("Satzdaten")]
        [Description("bezogen auf lfd. Nr. 17 und lfd. Nr. 18")]
        public double? Verdichterleistung { get; set; }

        [Category("Satzdaten")]
        [Description("Anmerkung:  nicht mehr verwenden")]
        public double? WärmetauscherflächeHeizung { get; set; }

        /// <summary>
        /// Flags holding 0 or 1, where null stays distinct from 0.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Luftkanalanschluss { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Lüfter { get; set; }

        [Category("Satzdaten")]
        public double? Trinkwassertemperatur { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. Kellerluft oder Außenluft")]
        public double? Quellentemperatur { get; set; }

        [Category("Satzdaten")]
        public double? Luftdurchsatz { get; set; }
    }
}
