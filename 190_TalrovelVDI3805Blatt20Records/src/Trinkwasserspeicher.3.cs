using System.ComponentModel;
using Talrovel.VDI3805.Blatt20.Records;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    /// <summary>
    /// Trinkwasserspeicher (710.01)
    /// </summary>
    [VdiRecord(20, "710.01", "Trinkwasserspeicher (710.01)", "700", false, false)]
    public class Trinkwasserspeicher : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Parent record: "Kenngrößen"
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord { get { return null; } }

        /// <summary>
        /// Speicherinhalt über oberen Wärmeübertrager erwärmbar [l]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(3, "Speicherinhalt über oberen Wärmeübertrager erwärmbar", "l", false)]
        public double? SpeicherinhaltÜberOberenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Speicherinhalt über unteren Wärmeübertrager erwärmbar [l]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(4, "Speicherinhalt über unteren Wärmeübertrager erwärmbar", "l", false)]
        public double? SpeicherinhaltÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Heizwasserinhalt über oberen Wärmeübertrager erwärmbar [l]
        /// </summary>
        [Category("Satzdaten")]
        [Description("Heizschlange (primär)")]
        [VdiDisplayNameAttribute(5, "Heizwasserinhalt über oberen Wärmeübertrager erwärmbar", "l", false)]
        public double? HeizwasserinhaltÜberOberenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Heizwasserinhalt über unteren Wärmeübertrager erwärmbar [l]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(6, "Heizwasserinhalt über unteren Wärmeübertrager erwärmbar", "l", false)]
        public double? HeizwasserinhaltÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Wärmetauscherfläche über oberen Wärmeübertrager erwärmbar [m²]
        /// </summary>
        [Category("Satzdaten")]
        [Description("Heizschlange (primär)")]
        [VdiDisplayNameAttribute(7, "Wärmetauscherfläche über oberen Wärmeübertrager erwärmbar", "m²", false)]
        public double? WärmetauscherflächeÜberOberenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Wärmetauscherfläche über unteren Wärmeübertrager erwärmbar [m²]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(8, "Wärmetauscherfläche über unteren Wärmeübertrager erwärmbar", "m²", false)]
        public double? WärmetauscherflächeÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Maximaler Betriebsdruck Warmwasser [bar]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(9, "Maximaler Betriebsdruck Warmwasser", "bar", false)]
        public double? MaximalerBetriebsdruckWarmwasser { get; set; }

        /// <summary>
        /// Maximaler Betriebsdruck über oberen Wärmeübertrager erwärmbar [bar]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(10, "Maximaler Betriebsdruck über oberen Wärmeübertrager erwärmbar", "bar", false)]
        public double? MaximalerBetriebsdruckÜberOberenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Maximaler Betriebsdruck über unteren Wärmeübertrager erwärmbar [bar]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(11, "Maximaler Betriebsdruck über unteren Wärmeübertrager erwärmbar", "bar", false)]
        public double? MaximalerBetriebsdruckÜberUnterenWärmeübertragerErwärmbar { get; set; }

        /// <summary>
        /// Leistungskennzahl N_L [-]
        /// </summary>
        [Category("Satzdaten")]
        [Description("T_VK = 80 °C, T_BW = 60 °C")]
        [VdiDisplayNameAttribute(12, "Leistungskennzahl N_L", "-", false)]
        public double? Leistungskennzahl { get; set; }

        /// <summary>
        /// Maximale Heizwasservorlauftemperatur [°C]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(13, "Maximale Heizwasservorlauftemperatur", "°C", false)]
        public double? MaximaleHeizwasservorlauftemperatur { get; set; }

        /// <summary>
        /// Maximale Speichertemperatur [°C]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(14, "Maximale Speichertemperatur", "°C", false)]
        public double? MaximaleSpeichertemperatur { get; set; }

        /// <summary>
        /// Bereitschafts-Wärmeverlust [kWh/d]
        /// </summary>
        [Category("Satzdaten")]
        [Description("nach DIN 4753-8")]
        [VdiDisplayNameAttribute(15, "Bereitschafts-Wärmeverlust", "kWh/d", false)]
        public double? BereitschaftsWärmeverlust { get; set; }

        /// <summary>
        /// AufheizzeitVon10Auf60 [min]
        /// </summary>
        [Category("Satzdaten")]
        [Description("Wärmeerzeuger warm (T_K = 80 °C) bei maximaler Dauerleistung")]
        [VdiDisplayNameAttribute(16, "AufheizzeitVon10Auf60", "min", false)]
        public double? AufheizzeitVon10Auf60 { get; set; }

        /// <summary>
        /// Elektrische Leistungsaufnahme Speicherladepumpe [W]
        /// </summary>
        [Category("Satzdaten")]
        [Description("bei 100 % Belastung")]
        [VdiDisplayNameAttribute(17, "Elektrische Leistungsaufnahme Speicherladepumpe", "W", false)]
        public double? ElektrischeLeistungsaufnahmeSpeicherladepumpe { get; set; }

        /// <summary>
        /// Speicherladepumpe geregelt []
        /// </summary>
        [Category("Satzdaten")]
        [Description("1=Ja; 0=Nein")]
        [VdiDisplayNameAttribute(18, "Speicherladepumpe geregelt", false)]
        public int? SpeicherladepumpeGeregelt { get; set; }

        /// <summary>
        /// Elektrische Leistungsaufnahme Zirkulationspumpe [W]
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayNameAttribute(19, "Elektrische Leistungsaufnahme Zirkulationspumpe", "W", false)]
        public double? ElektrischeLeistungsaufnahmeZirkulationspumpe { get; set; }

        /// <summary>
        /// Zirkulationspumpe eingebaut []
        /// </summary>
        [Category("Satzdaten")]
        [Description("1=Ja; 0=Nein")]
        [VdiDisplayNameAttribute(20, "Zirkulationspumpe eingebaut", false)]
        public int? ZirkulationspumpeEingebaut { get; set; }

    }
}
