/*
 * Describes record type 710.01, a potable water store under a Kenngrößen record. It holds volumes,
 * heat exchanger areas and pressures split by upper and lower heat exchanger, plus temperatures,
 * standby loss, heat-up time and pump data. Blatt20TgaNummer reaches it through its
 * Trinkwasserspeicher property with the code "710.01".
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.01", "Trinkwasserspeicher (710.01)", "700")]
    public class Trinkwasserspeicher : Vdi3805RecordIndexed
    {
        public Trinkwasserspeicher(Vdi3805Library vdi3805Library,
            string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Is null when the parent is absent or not a Kenngrößen, as with the sibling 710 records.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        /// <summary>
        /// Fields 03 to 08 come in upper/lower pairs, with odd numbers for the upper heat exchanger
        /// and even numbers for the lower one. The pairs cover potable water volume first, then
        /// heating water volume, then exchanger area.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(03, "Speicherinhalt über oberen Wärmeübertrager erwärmbar", "l")]
        public double? SpeicherinhaltÜberOberenWärmeübertragerErwärmbar { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(04, "Speicherinhalt über unteren Wärmeübertrager erwärmbar", "l")]
        public double? SpeicherinhaltÜberUnterenWärmeübertragerErwärmbar { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(05, "Heizwasserinhalt über oberen Wärmeübertrager erwärmbar", "l")]
        [Description("Heizschlange (primär)")]
        public double? HeizwasserinhaltÜberOberenWärmeübertragerErwärmbar { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(06, "Heizwasserinhalt über unteren Wärmeübertrager erwärmbar", "l")]
        public double? HeizwasserinhaltÜberUnterenWärmeübertragerErwärmbar { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(07, "Wärmetauscherfläche über oberen Wärmeübertrager erwärmbar", "m²")]
        [Description("Heizschlange (primär)")]
        public double? WärmetauscherflächeÜberOberenWärmeübertragerErwärmbar { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(08, "Wärmetauscherfläche über unteren Wärmeübertrager erwärmbar", "m²")]
        public double? WärmetauscherflächeÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Pressures in bar follow the same split: 09 is the potable water side, and 10 and 11 are
        /// the upper and lower exchanger.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(09, "Maximaler Betriebsdruck Warmwasser", "bar")]
        public double? MaximalerBetriebsdruckWarmwasser { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Maximaler Betriebsdruck über oberen Wärmeübertrager erwärmbar", "bar")]
        public double? MaximalerBetriebsdruckÜberOberenWärmeübertragerErwärmbar { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Maximaler Betriebsdruck über unteren Wärmeübertrager erwärmbar", "bar")]
        public double? MaximalerBetriebsdruckÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// N_L is dimensionless ("-") and is given for the conditions in its description, T_VK = 80
        /// °C and T_BW = 60 °C.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Leistungskennzahl N_L", "-")]
        [Description("T_VK = 80 °C, T_BW = 60 °C")]
        public double? Leistungskennzahl { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Maximale Heizwasservorlauftemperatur", "°C")]
        public double? MaximaleHeizwasservorlauftemperatur { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(14, "Maximale Speichertemperatur", "°C")]
        public double? MaximaleSpeichertemperatur { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(15, "Bereitschafts-Wärmeverlust", "kWh/d")]
        [Description("nach DIN 4753-8")]
        public double? BereitschaftsWärmeverlust { get; set; }

        /// <summary>
        /// Heat-up time is in minutes. Its display label is the property name itself rather than a
        /// spaced German label like the others.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "AufheizzeitVon10Auf60", "min")]
        [Description("Wärmeerzeuger warm (T_K = 80 °C) bei maximaler Dauerleistung")]
        public double? AufheizzeitVon10Auf60 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(17, "Elektrische Leistungsaufnahme Speicherladepumpe", "W")]
        [Description("bei 100 % Belastung")]
        public double? ElektrischeLeistungsaufnahmeSpeicherladepumpe { get; set; }

        /// <summary>
        /// The yes/no flags use 1 = Ja and 0 = Nein, the same codes as in Speicher though listed in
        /// the other order. A null value keeps "not given" apart from 0.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(18, "Speicherladepumpe geregelt")]
        [Description("1=Ja; 0=Nein")]
        public int? SpeicherladepumpeGeregelt { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(19, "Elektrische Leistungsaufnahme Zirkulationspumpe", "W")]
        public double? ElektrischeLeistungsaufnahmeZirkulationspumpe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(20, "Zirkulationspumpe eingebaut")]
        [Description("1=Ja; 0=Nein")]
        public int? ZirkulationspumpeEingebaut { get; set; }
    }
}
