/*
 * Holds the base data of one apartment transfer station: product name, ratings, temperature and
 * pressure limits, water volumes and electrical supply. It builds on the shared component data of
 * Bauteildaten. Each property carries a category, a display name with its unit and a field number
 * from 4 to 26 in order, and some carry a description of their codes. Most values are nullable, so
 * a field that is not set stays null instead of reading as zero. ToString returns the product
 * name, so lists show the station by that name.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt1001.Records;

/// <summary>
/// Binds the class to sheet 1001 and record type "700", and names "110" as the related record type.
/// </summary>
[VdiRecord(1001, "700", "WohnungsÜbergabeStation Grunddaten (700)", "110", true)]
public class WohnungsUebergabeStationGrunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Bauteildaten(vdi3805Library, originalData, recordInformation)
{
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Produktname")]
    public string Produktname { get; set; }

    /// <summary>
    /// Coded as 2, 3 or 4 for the number of primary pipes, with null when no choice is given.
    /// </summary>
    [Category("Satzdaten")]
    [Description("2=2-Leitersystem, 3=3-Leitersystem, 4=4-Leitersystem")]
    [VdiDisplayName(5, "Wahl der Anbindung (primär)", "-")]
    public int? WahlDerAnbindungPrimär { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(6, "Max. Leistung heizungsseitig (sekundär)", "kW")]
    public double? MaxLeistungHeizungsseitigSekundär { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(7, "Max. Leistung trinkwasserseitig", "kW")]
    public double? MaxLeistungTrinkwasserseitig { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(8, "Maximale Betriebstemperatur (heizungsseitig)", "°C")]
    public double? MaximaleBetriebstemperaturHeizungsseitig { get; set; }

    /// <summary>
    /// Pairs with field 11: the primary flow must exceed the 45 °C hot-water target by at least
    /// that margin.
    /// </summary>
    [Category("Satzdaten")]
    [Description("Zur Warmwasserbereitung von 45°C")]
    [VdiDisplayName(9, "Mindest-Vorlauftemperatur (primär)", "°C")]
    public double? MindestVorlauftemperaturPrimär { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(10, "Maximale Vorlauftemperatur (sekundär)", "°C")]
    public double? MaximaleVorlauftemperaturSekundär { get; set; }

    /// <summary>
    /// Worked example: a flow of 60 °C for potable hot water at 45 °C gives 60 − 45 = 15 K.
    /// </summary>
    [Category("Satzdaten")]
    [Description("Z.B.: 15K (VL 60°C zu PWH 45°C)")]
    [VdiDisplayName(11, "Minimale Temperaturüberhöhung zur Warmwasserbereitung", "K")]
    public double? MinimaleTemperaturüberhöhungZurWarmwasserbereitung { get; set; }

    /// <summary>
    /// Together with field 13, this gives the settable hot-water range, for example 40 to 60 °C.
    /// </summary>
    [Category("Satzdaten")]
    [Description("Z.B.: 40")]
    [VdiDisplayName(12, "Minimal einstellbare Trinkwarmwassertemperatur", "°C")]
    public double? MinimalEinstellbareTrinkwarmwassertemperatur { get; set; }

    [Category("Satzdaten")]
    [Description("Z.B.: 60")]
    [VdiDisplayName(13, "Maximal einstellbare Trinkwarmwassertemperatur", "°C")]
    public double? MaximalEinstellbareTrinkwarmwassertemperatur { get; set; }

    /// <summary>
    /// Unlike its neighbours this value is not nullable, so when it is not set it reads 0 and not
    /// null.
    /// </summary>
    [Category("Satzdaten")]
    [Description("Z.B.: 12")]
    [VdiDisplayName(14, "Max. Entnahme / Durchfluss (Trinkwarmwasser)", "l/min")]
    public double MaximaleEntnahmeTrinkwarmwasser { get; set; }

    [Category("Satzdaten")]
    [Description("Z.B.: 10")]
    [VdiDisplayName(15, "Maximaler Betriebsüberdruck heizungsseitig", "bar")]
    public double? MaximalerBetriebsüberdruckHeizungsseitig { get; set; }

    [Category("Satzdaten")]
    [Description("Z.B.: 10")]
    [VdiDisplayName(16, "Maximaler Betriebsüberdruck trinkwasserseitig", "bar")]
    public double? MaximalerBetriebsüberdruckTrinkwasserseitig { get; set; }

    [Category("Satzdaten")]
    [Description("Z.B.: 2,5")]
    [VdiDisplayName(17, "Minimaler Fließdruck Trinkwasser kalt", "bar")]
    public double? MinimalerFließdruckTrinkwasserKalt { get; set; }

    [Category("Satzdaten")]
    [Description("Der Wohnungsübergabestation")]
    [VdiDisplayName(18, "Wasserinhalt trinkwasserseitig", "l")]
    public double? WasserinhaltTrinkwasserseitig { get; set; }

    [Category("Satzdaten")]
    [Description("Der Wohnungsübergabestation")]
    [VdiDisplayName(19, "Wasserinhalt heizungsseitig", "l")]
    public double? WasserinhaltHeizungsseitig { get; set; }

    /// <summary>
    /// Kept as a nullable int and not a bool, so 0 (no), 1 (yes) and not set stay distinct.
    /// </summary>
    [Category("Satzdaten")]
    [Description("0=nein, 1=ja")]
    [VdiDisplayName(20, "Elektrischer Anschluss")]
    public int? ElektrischerAnschluss { get; set; }

    [Category("Satzdaten")]
    [Description("Z.B. 24, 110, 230, 240")]
    [VdiDisplayName(21, "Nenn-/ Betriebsspannung für Wohnungsübergabestation / Anschlusseinheit", "V")]
    public double? Betriebsspannung { get; set; }

    /// <summary>
    /// Codes 1 to 3 tell whether the voltage in field 21 is AC, DC or mixed.
    /// </summary>
    [Category("Satzdaten")]
    [Description("1= Wechselspannung (AC), 2 = Gleichspannung(DC), 3 = Mischspannung(AC / DC)")]
    [VdiDisplayName(22, "Art der Nenn-/ Betriebsspannung", "-")]
    public int? ArtDerBetriebsspannung { get; set; }

    [Category("Satzdaten")]
    [Description("Untere Funktionsgrenze")]
    [VdiDisplayName(23, "Min. Betriebsspannung", "V")]
    public double? MinBetriebsspannung { get; set; }

    [Category("Satzdaten")]
    [Description("Obere Funktionsgrenze")]
    [VdiDisplayName(24, "Max. Betriebsspannung", "V")]
    public double? MaxBetriebsspannung { get; set; }

    /// <summary>
    /// Stores a code and not a frequency in Hz: 3 means the unit takes both 50 and 60 Hz, 4 means
    /// other.
    /// </summary>
    [Category("Satzdaten")]
    [Description("1= 50, 2 = 60, 3 = 50 / 60, 4 = sonstige")]
    [VdiDisplayName(25, "Nennfrequenz (nach DIN IEC 38) bezogen auf Feld Nenn -/ Betriebsspannung", "Hz")]
    public int? NennFrequenz { get; set; }

    [Category("Satzdaten")]
    [Description("1= 50, 2 = 60, 3 = 50 / 60, 4 = sonstige")]
    [VdiDisplayName(26, "Schutzart Elektrisch")]
    public string SchutzartElektrisch { get; set; }

    public override string ToString()
    {
        // Returns null when no product name is set.
        return Produktname;
    }
}
