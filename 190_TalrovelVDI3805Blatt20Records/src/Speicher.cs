/*
 * Describes record type 710.03, a solar, buffer or combination store whose values sit below a
 * Kenngrößen record (type 700). Each nullable property carries a VdiDisplayName number, a unit and
 * a German label. Blatt20TgaNummer finds an instance through its Speicher property by looking up
 * "710.03" with the index it reads.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    /// <summary>
    /// The fourth argument, "700", is the record type of Kenngrößen, which is the parent type that
    /// ParentRecord below expects.
    /// </summary>
    [VdiRecord(20, "710.03", "Solarspeicher/Pufferspeicher/Kombispeicher (710.03)", "700")]
    public class Speicher : Vdi3805RecordIndexed
    {
        public Speicher(Vdi3805Library vdi3805Library,
            string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Narrows the base ParentRecord to Kenngrößen with as, so it yields null when the parent
        /// is missing or of another type. Callers must check for null before reading Produktname or
        /// the efficiency values from it. Browsable(false) keeps it out of property grids.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        /// <summary>
        /// The numbers passed to VdiDisplayName run from 03 to 24 in declaration order, and no
        /// property in this class carries number 10.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(03, "Gesamtvolumen", "l")]
        public double? Gesamtvolumen { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(04, "Volumen trinkwasser", "l")]
        public double? VolumenTrinkwasser { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(05, "Volumen Heizungswasser", "l")]
        public double? VolumenHeizungswasser { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(06, "Bereitschaftsvolumen", "l")]
        public double? Bereitschaftsvolumen { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(07, "Volumenanteil Heizungswasser für Trinkwassererwärmung", "l")]
        public double? VolumenanteilHeizungswasserFürTrinkwassererwärmung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(08, "Wärmeübertragerfläche für Trinkwasser", "m²")]
        public double? WärmeübertragerflächeFürTrinkwasser { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(09, "Wärmeübertragerfläche für Heizung", "m²")]
        public double? WärmeübertragerflächeFürHeizung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Wärmeübertragerfläche Solar", "m²")]
        public double? WärmeübertragerflächeSolar { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Maximaler Betriebsüberdruck Warmwasser", "bar")]
        public double? MaximalerBetriebsüberdruckWarmwasser { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Maximaler Betriebsüberdruck Heizung", "bar")]
        public double? MaximalerBetriebsüberdruckHeizung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(14, "Maximaler Betriebsüberdruck Sonstiges", "bar")]
        public double? MaximalerBetriebsüberdruckSonstiges { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(15, "Maximale Heizungsvorlauftemperatur", "°C")]
        public double? MaximaleHeizungsvorlauftemperatur { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(16, "Maximale Speicherwassertemperatur", "°C")]
        public double? MaximaleSpeicherwassertemperatur { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(17, "Maximale Vorlauftemperatur Solar", "°C")]
        public double? MaximaleVorlauftemperaturSolar { get; set; }

        /// <summary>
        /// The standby loss is a daily energy in kWh/d, while the pump powers after it are in W.
        /// Values keep those units, since nothing in this class converts them.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(18, "Bereitschaftswärmeverlust", "kWh/d")]
        public double? Bereitschaftswärmeverlust { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(19, "Elektr. Leistungsaufnahme Speicherladepumpe", "W")]
        [Description("bei 100% Belastung")]
        public double? ElektrLeistungsaufnahmeSpeicherladepumpe { get; set; }

        /// <summary>
        /// Yes/no flags are kept as int? coded 0 or 1 by their descriptions rather than as bool?,
        /// so null stays distinct from 0 = nein.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(20, "Speicherladepumpe geregelt")]
        [Description("0 = nein; 1 = ja")]
        public int? SpeicherladepumpeGeregelt { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(21, "Elektrische Leistungsaufnahme Zirkulationspumpe", "W")]
        public double? ElektrischeLeistungsaufnahmeZirkulationspumpe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(22, "Zirkulationspumpe eingebaut")]
        [Description("0 = nein; 1 = ja")]
        public int? ZirkulationspumpeEingebaut { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(23, "Zirkulationspumpe geregelt")]
        [Description("0 = nein; 1 = ja")]
        public int? ZirkulationspumpeGeregelt { get; set; }

        /// <summary>
        /// Speichertyp selects among the three store kinds named in the class label; for example, 2
        /// means Pufferspeicher and 3 means Kombispeicher.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(24, "Speichertyp")]
        [Description("1 = Solarspeicher; 2 = Pufferspeicher; 3 = Kombispeicher")]
        public int? Speichertyp { get; set; }
    }
}
