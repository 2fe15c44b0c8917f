/*
 * Describes one storage record of VDI 3805 sheet 20, keyed 710.01, whose attribute refers to 700,
 * as eighteen nullable properties for fields 3 to 20. Eight of them come in pairs for an upper and
 * a lower heat exchanger: heatable storage volume, heating-water volume, exchanger area and
 * maximum pressure. Two int? properties are yes/no flags coded 1 and 0, and the remaining doubles
 * carry units such as litres, m², bar, °C, kWh/d, min and W given in their display attributes.
 */
namespace Talrovel.VDI3805.Blatt20.Records;

using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

[VdiRecord(20, "710.01", "Trinkwasserspeicher (710.01)", "700")]
public class Trinkwasserspeicher : Vdi3805RecordIndexed
{
    [Browsable(false)]
    public Kenngrößen ParentRecord { get => null; }

    /// <summary>
    /// Fields 3 to 8 alternate upper then lower exchanger, so field 3 pairs with 4, 5 with 6 and 7
    /// with 8.
    /// </summary>
    [VdiDisplayName(3, "Speicherinhalt über oberen Wärmeübertrager erwärmbar", "l")]
    [Category("Satzdaten")]
    public double? SpeicherinhaltÜberOberenWärmeübertragerErwärmbar { get; set; }

    [VdiDisplayName(4, "Speicherinhalt über unteren Wärmeübertrager erwärmbar", "l")]
    [Category("Satzdaten")]
    public double? SpeicherinhaltÜberUnterenWärmeübertragerErwärmbar { get; set; }

    [VdiDisplayName(5, "Heizwasserinhalt über oberen Wärmeübertrager erwärmbar", "l")]
    [Description("Heizschlange (primär)")]
    [Category("Satzdaten")]
    public double? HeizwasserinhaltÜberOberenWärmeübertragerErwärmbar { get; set; }

    [VdiDisplayName(6, "Heizwasserinhalt über unteren Wärmeübertrager erwärmbar", "l")]
    [Category("Satzdaten")]
    public double? HeizwasserinhaltÜberUnterenWärmeübertragerErwärmbar { get; set; }

    [VdiDisplayName(7, "Wärmetauscherfläche über oberen Wärmeübertrager erwärmbar", "m²")]
    [Description("Heizschlange (primär)")]
    [Category("Satzdaten")]
    public double? WärmetauscherflächeÜberOberenWärmeübertragerErwärmbar { get; set; }

    [VdiDisplayName(8, "Wärmetauscherfläche über unteren Wärmeübertrager erwärmbar", "m²")]
    [Category("Satzdaten")]
    public double? WärmetauscherflächeÜberUnterenWärmeübertragerErwärmbar { get; set; }

    /// <summary>
    /// Field 9 is the single pressure limit for the hot-water side; fields 10 and 11 then repeat
    /// the upper/lower pairing for the exchangers.
    /// </summary>
    [VdiDisplayName(9, "Maximaler Betriebsdruck Warmwasser", "bar")]
    [Category("Satzdaten")]
    public double? MaximalerBetriebsdruckWarmwasser { get; set; }

    [VdiDisplayName(10, "Maximaler Betriebsdruck über oberen Wärmeübertrager erwärmbar", "bar")]
    [Category("Satzdaten")]
    public double? MaximalerBetriebsdruckÜberOberenWärmeübertragerErwärmbar { get; set; }

    [VdiDisplayName(11, "Maximaler Betriebsdruck über unteren Wärmeübertrager erwärmbar", "bar")]
    [Category("Satzdaten")]
    public double? MaximalerBetriebsdruckÜberUnterenWärmeübertragerErwärmbar { get; set; }

    /// <summary>
    /// Unit "-" marks a dimensionless value, valid only for the test temperatures in the
    /// description.
    /// </summary>
    [VdiDisplayName(12, "Leistungskennzahl N_L", "-")]
    [Description("T_VK = 80 °C, T_BW = 60 °C")]
    [Category("Satzdaten")]
    public double? Leistungskennzahl { get; set; }

    [VdiDisplayName(13, "Maximale Heizwasservorlauftemperatur", "°C")]
    [Category("Satzdaten")]
    public double? MaximaleHeizwasservorlauftemperatur { get; set; }

    [VdiDisplayName(14, "Maximale Speichertemperatur", "°C")]
    [Category("Satzdaten")]
    public double? MaximaleSpeichertemperatur { get; set; }

    /// <summary>
    /// Stand-by loss per day, the same unit as the storage record's heat-loss field.
    /// </summary>
    [VdiDisplayName(15, "Bereitschafts-Wärmeverlust", "kWh/d")]
    [Description("nach DIN 4753-8")]
    [Category("Satzdaten")]
    public double? BereitschaftsWärmeverlust { get; set; }

    /// <summary>
    /// Time in minutes to heat from 10 to 60 under the stated generator condition.
    /// </summary>
    [VdiDisplayName(16, "AufheizzeitVon10Auf60", "min")]
    [Description("Wärmeerzeuger warm (T_K = 80 °C) bei maximaler Dauerleistung")]
    [Category("Satzdaten")]
    public double? AufheizzeitVon10Auf60 { get; set; }

    [VdiDisplayName(17, "Elektrische Leistungsaufnahme Speicherladepumpe", "W")]
    [Description("bei 100 % Belastung")]
    [Category("Satzdaten")]
    public double? ElektrischeLeistungsaufnahmeSpeicherladepumpe { get; set; }

    /// <summary>
    /// Flag coded 1 for yes and 0 for no; other integers or null are stored unchanged.
    /// </summary>
    [VdiDisplayName(18, "Speicherladepumpe geregelt")]
    [Description("1=Ja; 0=Nein")]
    [Category("Satzdaten")]
    public int? SpeicherladepumpeGeregelt { get; set; }

    [VdiDisplayName(19, "Elektrische Leistungsaufnahme Zirkulationspumpe", "W")]
    [Category("Satzdaten")]
    public double? ElektrischeLeistungsaufnahmeZirkulationspumpe { get; set; }

    /// <summary>
    /// Same 1/0 flag coding as field 18; null means the field holds no value.
    /// </summary>
    [VdiDisplayName(20, "Zirkulationspumpe eingebaut")]
    [Description("1=Ja; 0=Nein")]
    [Category("Satzdaten")]
    public int? ZirkulationspumpeEingebaut { get; set; }
}
