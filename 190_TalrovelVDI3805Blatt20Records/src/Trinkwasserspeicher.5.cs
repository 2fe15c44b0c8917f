using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{

    /// <summary>
    /// Die Datensätze mit Satznummern 710.01 bis 710.99 enthalten je die Kenndaten eines Trinkwasserspeichers.
    /// </summary>
    [VdiRecord(20, "710.01", "Trinkwasserspeicher (710.01)", "700", false, false)]
    public class Trinkwasserspeicher:Vdi3805RecordIndexed
    {

        [Browsable(false)]
        public new Kenngrößen ParentRecord { get; }
        /// <summary>
        /// Speicherinhalt, der ohne den Einsatz von Zusatzheizung durch den oberen Wärmeübertrager erwärmt werden kann.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Speicherinhalt über oberen Wärmeübertrager erwärmbar", "l", false)]
        public double? SpeicherinhaltÜberOberenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Speicherinhalt, der ohne den Einsatz von Zusatzheizung durch den unteren Wärmeübertrager erwärmt werden kann.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Speicherinhalt über unteren Wärmeübertrager erwärmbar", "l", false)]
        public double? SpeicherinhaltÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Heizwasserinhalt des oberen Wärmeübertragers.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Heizwasserinhalt über oberen Wärmeübertrager erwärmbar", "l", false)]
        [Description("Heizschlange (primär)")]
        public double? HeizwasserinhaltÜberOberenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Heizwasserinhalt des unteren Wärmeübertragers.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Heizwasserinhalt über unteren Wärmeübertrager erwärmbar", "l", false)]
        public double? HeizwasserinhaltÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Wärmetauscherfläche des oberen Wärmeübertragers
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(7, "Wärmetauscherfläche über oberen Wärmeübertrager erwärmbar", "m²", false)]
        [Description("Heizschlange (primär)")]
        public double? WärmetauscherflächeÜberOberenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Wärmetauscherfläche des unteren Wärmeübertragers
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(8, "Wärmetauscherfläche über unteren Wärmeübertrager erwärmbar", "m²", false)]
        public double? WärmetauscherflächeÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Maximaler Betriebsdruck für die Warmwasserseite
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Maximaler Betriebsdruck Warmwasser", "bar", false)]
        public double? MaximalerBetriebsdruckWarmwasser { get; set; }

        /// <summary>
        /// Maximaler Betriebsdruck für den oberen Wärmeübertrager
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(10, "Maximaler Betriebsdruck über oberen Wärmeübertrager erwärmbar", "bar", false)]
        public double? MaximalerBetriebsdruckÜberOberenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Maximaler Betriebsdruck für den unteren Wärmeübertrager
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(11, "Maximaler Betriebsdruck über unteren Wärmeübertrager erwärmbar", "bar", false)]
        public double? MaximalerBetriebsdruckÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Leistungskennzahl des einmodulierenden Wärmeerzeugers. Das ist das Verhältnis der max. Dauernutzleistung des Wärmeerzeugers zum Nennwärmebedarf des Speichers bei einer Speichertemperatur von 60 °C und einer Wassernachspeisung von 10 °C.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(12, "Leistungskennzahl N_L", "-", false)]
        [Description("T_VK = 80 °C, T_BW = 60 °C")]
        public double? Leistungskennzahl { get; set; }

        /// <summary>
        /// Maximale Heizwasservorlauftemperatur
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(13, "Maximale Heizwasservorlauftemperatur", "°C", false)]
        public double? MaximaleHeizwasservorlauftemperatur { get; set; }

        /// <summary>
        /// Temperaturobergrenze für die Einstellung der Speichertemperatur
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(14, "Maximale Speichertemperatur", "°C", false)]
        public double? MaximaleSpeichertemperatur { get; set; }

        /// <summary>
        /// Bereitschaftswärmeverlust des Speichers - bezogen auf die bei der Ermittlung gegebene Behältertemperatur.
        /// Der Bereitschaftswärmeverlust des Speichers in Kilowattstunden pro Tag; bezogen auf die bei der Ermittlung gegebene Behältertemperatur.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(15, "Bereitschafts-Wärmeverlust", "kWh/d", false)]
        [Description("nach DIN 4753-8")]
        public double? BereitschaftsWärmeverlust { get; set; }

        /// <summary>
        /// Zeit in Minuten, die benötigt wird, um den Speicher bei einer Anfangstemperatur von 10 °C auf 60 °C bei nach den Unterlagen unveränderter Einstellung von Wärmeerzeuger, Speicherregler und ggf. Mischer bei maximaler Dauerheizleistung aufzuheizen.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(16, "AufheizzeitVon10Auf60", "min", false)]
        [Description("Wärmeerzeuger warm (T_K = 80 °C) bei maximaler Dauerleistung")]
        public double? AufheizzeitVon10Auf60 { get; set; }

        /// <summary>
        /// Elektrische Leistungsaufnahme der Speicherladepumpe
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(17, "Elektrische Leistungsaufnahme Speicherladepumpe", "W", false)]
        [Description("bei 100 % Belastung")]
        public double? ElektrischeLeistungsaufnahmeSpeicherladepumpe { get; set; }

        /// <summary>
        /// Speicherladepumpe geregelt
        /// </summary>
        /// <Values>(1=Ja;0=Nein)</Values>
        [Category("Satzdaten"), VdiDisplayName(18, "Speicherladepumpe geregelt", false)]
        [Description("1=Ja; 0=Nein")]
        public int? SpeicherladepumpeGeregelt { get; set; }

        /// <summary>
        /// Elektrische Leistungsaufnahme der Zirkulationspumpe
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(19, "Elektrische Leistungsaufnahme Zirkulationspumpe", "W", false)]
        public double? ElektrischeLeistungsaufnahmeZirkulationspumpe { get; set; }

        /// <summary>
        /// Zirkulationspumpe eingebaut
        /// </summary>
        /// <Values>(1=Ja;0=Nein)</Values>
        [Category("Satzdaten"), VdiDisplayName(20, "Zirkulationspumpe eingebaut", false)]
        [Description("1=Ja; 0=Nein")]
        public int? ZirkulationspumpeEingebaut { get; set; }
    }
}
