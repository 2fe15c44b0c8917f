/*
 * Describes the VDI 3805 sheet-20 record "710.01" (drinking-water storage tank) as a class whose
 * attributes carry its metadata: a record attribute on the class, and on each property a field
 * position, label, unit, property-grid category and optional description. Each property getter
 * returns null and each setter discards its value, so an instance reports every field as empty.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt20.Records
{
    /// <summary>
    /// The first argument, 20, matches the sheet in the namespace, and the second is the record
    /// number that the caption repeats in parentheses.
    /// </summary>
    [VdiRecord(20, "710.01", "Trinkwasserspeicher (710.01)", "700")]
    public class Trinkwasserspeicher : Vdi3805RecordIndexed
    {

        /// <summary>
        /// Browsable(false) keeps this link out of a property grid's listing, and it returns null
        /// on every read.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => null;


        /// <summary>
        /// Field positions run from 3 to 20 in declaration order; the third argument is the unit
        /// shown with the label, and every field shares the "Satzdaten" category so a grid groups
        /// them together.
        /// </summary>
        [VdiDisplayName(3, "Speicherinhalt über oberen Wärmeübertrager erwärmbar", "l")]
        [Category("Satzdaten")]
        public double? SpeicherinhaltÜberOberenWärmeübertragerErwärmbar { get => null; set { } }

        [VdiDisplayName(4, "Speicherinhalt über unteren Wärmeübertrager erwärmbar", "l")]
        [Category("Satzdaten")]
        public double? SpeicherinhaltÜberUnterenWärmeübertragerErwärmbar { get => null; set { } }

        /// <summary>
        /// Description supplies help text that a property grid shows for the selected field; only
        /// some fields carry one.
        /// </summary>
        [VdiDisplayName(5, "Heizwasserinhalt über oberen Wärmeübertrager erwärmbar", "l")]
        [Category("Satzdaten")]
        [Description("Heizschlange (primär)")]
        public double? HeizwasserinhaltÜberOberenWärmeübertragerErwärmbar { get => null; set { } }
        
        [VdiDisplayName(6, "Heizwasserinhalt über unteren Wärmeübertrager erwärmbar", "l")]
        [Category("Satzdaten")]
        public double? HeizwasserinhaltÜberUnterenWärmeübertragerErwärmbar { get => null; set { } }

        [VdiDisplayName(7, "Wärmetauscherfläche über oberen Wärmeübertrager erwärmbar", "m²")]
        [Category("Satzdaten")]
        [Description("Heizschlange (primär)")]
        public double? WärmetauscherflächeÜberOberenWärmeübertragerErwärmbar { get => null; set { } }

        [VdiDisplayName(8, "Wärmetauscherfläche über unteren Wärmeübertrager erwärmbar", "m²")]
        [Category("Satzdaten")]
        public double? WärmetauscherflächeÜberUnterenWärmeübertragerErwärmbar { get => null; set { } }

        [VdiDisplayName(9, "Maximaler Betriebsdruck Warmwasser", "bar")]
        [Category("Satzdaten")]
        public double? MaximalerBetriebsdruckWarmwasser { get => null; set { } }

        [VdiDisplayName(10, "Maximaler Betriebsdruck über oberen Wärmeübertrager erwärmbar", "bar")]
        [Category("Satzdaten")]
        public double? MaximalerBetriebsdruckÜberOberenWärmeübertragerErwärmbar { get => null; set { } }

        [VdiDisplayName(11, "Maximaler Betriebsdruck über unteren Wärmeübertrager erwärmbar", "bar")]
        [Category("Satzdaten")]
        public double? MaximalerBetriebsdruckÜberUnterenWärmeübertragerErwärmbar { get => null; set { } }

        /// <summary>
        /// The description records the temperatures under which the figure applies, since the value
        /// is dimensionless ("-").
        /// </summary>
        [VdiDisplayName(12, "Leistungskennzahl N_L", "-")]
        [Category("Satzdaten")]
        [Description("T_VK = 80 °C, T_BW = 60 °C")]
        public double? Leistungskennzahl { get => null; set { } }

        [VdiDisplayName(13, "Maximale Heizwasservorlauftemperatur", "°C")]
        [Category("Satzdaten")]
        public double? MaximaleHeizwasservorlauftemperatur { get => null; set { } }

        [VdiDisplayName(14, "Maximale Speichertemperatur", "°C")]
        [Category("Satzdaten")]
        public double? MaximaleSpeichertemperatur { get => null; set { } }

        [VdiDisplayName(15, "Bereitschafts-Wärmeverlust", "kWh/d")]
        [Category("Satzdaten")]
        [Description("nach DIN 4753-8")]
        public double? BereitschaftsWärmeverlust { get => null; set { } }

        [VdiDisplayName(16, "AufheizzeitVon10Auf60", "min")]
        [Category("Satzdaten")]
        [Description("Wärmeerzeuger warm (T_K = 80 °C) bei maximaler Dauerleistung")]
        public double? AufheizzeitVon10Auf60 { get => null; set { } }

        [VdiDisplayName(17, "Elektrische Leistungsaufnahme Speicherladepumpe", "W")]
        [Category("Satzdaten")]
        [Description("bei 100 % Belastung")]
        public double? ElektrischeLeistungsaufnahmeSpeicherladepumpe { get => null; set { } }

        /// <summary>
        /// A flag stored as a nullable int with 1 for yes and 0 for no, so its display attribute
        /// passes no unit, unlike the measured double fields.
        /// </summary>
        [VdiDisplayName(18, "Speicherladepumpe geregelt")]
        [Category("Satzdaten")]
        [Description("1=Ja; 0=Nein")]
        public int? SpeicherladepumpeGeregelt { get => null; set { } }

        [VdiDisplayName(19, "Elektrische Leistungsaufnahme Zirkulationspumpe", "W")]
        [Category("Satzdaten")]
        public double? ElektrischeLeistungsaufnahmeZirkulationspumpe { get => null; set { } }

        /// <summary>
        /// Same 1/0 flag convention as the regulated-pump field, closing the record at position 20.
        /// </summary>
        [VdiDisplayName(20, "Zirkulationspumpe eingebaut")]
        [Category("Satzdaten")]
        [Description("1=Ja; 0=Nein")]
        public int? ZirkulationspumpeEingebaut { get => null; set { } }
    }
}
