/*
 * Holds one indexed record of flow data under record key 710.02. It stores flow pressure, step
 * count and fitting flow for a single outlet, then the same three values separately for the cold
 * and warm sides of a mixing fitting. After these come minimum and ISO flow pressure, minimum,
 * design and upper flow, a scald guard flag and a maximum outlet temperature. Every value is a
 * nullable auto-property, so an absent field remains null. The first VdiDisplayName argument is
 * the running field number, and field 18 cites it when it refers to number 14.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.02", "Daten B / Durchflüsse (710.02)", "700", false, false)]
    public class TypspezifischeDatenB : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Not shown in property grids, and being get-only it can only be set by a constructor of
        /// this class.
        /// </summary>
        [Browsable(false)]
        public VentilGrunddaten ParentRecord
        {
            get;
        }

        [VdiDisplayName(3, "Fließdruck", "bar")]
        [Category("Satzdaten"), Description("Einzelentnahmestelle, Einzelentnahme bei Mischarmatur")]
        public double? Fließdruck
        {
            get; set;
        }

        /// <summary>
        /// Empty (null) means a continuous setting and 0 means the last setting; the cold and warm
        /// step counts at fields 7 and 10 follow the same rule.
        /// </summary>
        [VdiDisplayName(4, "Zahl der Schritte der Einstellung")]
        [Category("Satzdaten"), Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
        public int? SchritteEinstellung
        {
            get; set;
        }

        [VdiDisplayName(5, "Entnahmearmaturendurchfluss", "kg/h")]
        [Category("Satzdaten")]
        public double? Entnahmearmaturendurchfluss
        {
            get; set;
        }

        [VdiDisplayName(6, "Fließdruck Mischwasser Kalt", "bar")]
        [Category("Satzdaten"), Description("Mischbatterie")]
        public double? FließdruckMischwasserKalt
        {
            get; set;
        }

        [VdiDisplayName(7, "Zahl der Schritte der Einstellung")]
        [Category("Satzdaten"), Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
        public int? SchritteEinstellungKalt
        {
            get; set;
        }

        [VdiDisplayName(8, "Entnahmearmaturendurchfluss Mischwasser kalt", "kg/h")]
        [Category("Satzdaten")]
        public double? EntnahmearmaturendurchflussMischwasserKalt
        {
            get; set;
        }

        [VdiDisplayName(9, "Fließdruck Mischwasser warm", "bar")]
        [Category("Satzdaten"), Description("Mischbatterie")]
        public double? FließdruckMischwasserWarm
        {
            get; set;
        }

        [VdiDisplayName(10, "Zahl der Schritte der Einstellung")]
        [Category("Satzdaten"), Description("bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung")]
        public int? SchritteEinstellungWarm
        {
            get; set;
        }

        [VdiDisplayName(11, "Entnahmearmaturendurchfluss Mischwasser Warm", "kg/h")]
        [Category("Satzdaten")]
        public double? EntnahmearmaturendurchflussMischwasserWarm
        {
            get; set;
        }

        /// <summary>
        /// The ranges in this and the following descriptions are documentation only, and these
        /// auto-properties accept any double, including values outside them.
        /// </summary>
        [VdiDisplayName(12, "Mindestfließdruck", "bar")]
        [Category("Satzdaten"), Description("0,0001 bis 99")]
        public double? Mindestfließdruck
        {
            get; set;
        }

        [VdiDisplayName(13, "Fließdruck ISO", "bar")]
        [Category("Satzdaten"), Description("0,0001 bis 99 nach DIN EN ISO 3822-2")]
        public double? FließdruckIso
        {
            get; set;
        }

        /// <summary>
        /// From here the flow fields 14 to 16 use l/min instead of the kg/h of the fitting flows
        /// above.
        /// </summary>
        [VdiDisplayName(14, "Mindestdurchfluss (Vmin)/Entnahmedurchfluss", "l/min")]
        [Category("Satzdaten"), Description("0,01 bis 9999")]
        public double? Mindestdurchfluss
        {
            get; set;
        }

        [VdiDisplayName(15, "Berechnungsdurchfluss", "l/min")]
        [Category("Satzdaten"), Description("0,01 bis 9999")]
        public double? Berechnungsdurchfluss
        {
            get; set;
        }

        [VdiDisplayName(16, "oberer Durchfluss (Vo)", "l/min")]
        [Category("Satzdaten"), Description("0,01 bis 9999")]
        public double? ObererDurchfluss
        {
            get; set;
        }

        /// <summary>
        /// Yes is encoded as 1 and no as 2, not 0, while null leaves the field empty.
        /// </summary>
        [VdiDisplayName(17, "Komforttknopf/Sicherheitssperre gegen Verbrühen")]
        [Category("Satzdaten"), Description("1 = ja; 2 = nein")]
        public int? Sicherheitssperre
        {
            get; set;
        }

        /// <summary>
        /// This value belongs to field 14, Mindestdurchfluss, and its range of -60 to 999 °C is not
        /// checked.
        /// </summary>
        [VdiDisplayName(18, "maximale Auslauftemperatur (zu lfd. Nr. 14)", "°C")]
        [Category("Satzdaten"), Description("-60 bis 999")]
        public double? MaximaleAuslauftemperatur
        {
            get; set;
        }

    }
}
