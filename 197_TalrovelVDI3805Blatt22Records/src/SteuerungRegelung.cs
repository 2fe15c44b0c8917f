/*
 * Holds the control record of a heat pump. It covers the numbers of operating programs and power
 * stages, a set of 0/1 flags for integrated controls, displays and interfaces, a control-type code
 * with its name, and a value named Stand. Every property is a nullable auto-property under
 * Satzdaten, and the constructor only forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class SteuerungRegelung : Vdi3805RecordIndexed
    {
        public SteuerungRegelung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Category("Satzdaten")]
        public int? AnzahlDerBetriebsprogramme { get; set; }

        /// <summary>
        /// Counts stages independently of Leistungsstufen in Grunddaten, and the two are not linked
        /// by code here.
        /// </summary>
        [Category("Satzdaten")]
        public int? ZahlDerLeistungsstufen { get; set; }

        /// <summary>
        /// Each 0/1 flag is an int?, so three states exist: null for no value, 0 for no and 1 for
        /// yes. Values other than 0 or 1 are not rejected.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? WarmwasserregelungIntegriert { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? SolarregelungIntegriert { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? MischerregelungIntegriert { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? KühlregelungIntegriert { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Schwimmbadregelung { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Betriebsartenanzeige { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Störungsanzeige { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? AnzeigeDerBetriebsstunden { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? AnzeigeDerEinschalthäufigkeit { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? FernbedienungMöglich { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Zeitschaltuhr { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? ExterneKontakte { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? ExternSteuerbar { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Bus { get; set; }

        /// <summary>
        /// The numeric code and BezeichnungDerRegelungsart below are stored separately, so a code
        /// and a name that disagree are not detected here.
        /// </summary>
        [Category("Satzdaten")]
        [Description("siehe Tabelle 1")]
        public int? KennzifferRegelungsart { get; set; }

        [Category("Satzdaten")]
        public string BezeichnungDerRegelungsart { get; set; }

        /// <summary>
        /// A second solar flag beside SolarregelungIntegriert. The two are independent properties
        /// and may hold different values.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? Solarregelung { get; set; }

        /// <summary>
        /// Its description makes it depend on another numbered field being 1, but no code here
        /// enforces that condition.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Angabe nach ErP, wenn Wert lfd. Nr. 21 = 1")]
        public double? Stand { get; set; }


    }
}
