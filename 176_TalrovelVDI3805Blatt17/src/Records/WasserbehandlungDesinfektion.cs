/*
 * Maps the 710.18 record, covering disinfection in water treatment, onto nullable properties for
 * fields 3 to 18. Field 3 (ArtDerDesinfektion) selects the method. Several later fields are
 * described as applying only to UV (code 1) or as unused for UV and thermal (code 6), but the
 * class stores whatever values are set without cross-checking them.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records;

[VdiRecord(17, "710.18", "Wasserbehandlung/Desinfektion (710.18)", "700", false, false)]
public class WasserbehandlungDesinfektion : Vdi3805RecordIndexed
{
    public WasserbehandlungDesinfektion(Vdi3805Library vdi3805Library, string originalData,
                                        VdiRecordInformation recordInformation)
        : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// Casts the base parent to VentilGrunddaten and returns null when it is of any other type.
    /// </summary>
    [Browsable(false)]
    public VentilGrunddaten? ParentRecord => base.ParentRecord as VentilGrunddaten;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "Art der Desinfektion", false)]
    [Description("1= UV, 2= Chlor, 3= Chlordioxid, 4= Chlorelektrolyse, 5= Wasserstoffperoxid, 6= Thermisch")]
    public int? ArtDerDesinfektion { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(4, "Nenndurchfluss (der Durchflussmesseinrichtung)", "m³/h", false)]
    public double? Nenndurchfluss { get; set; }

    /// <summary>
    /// The description "2" is a sample value, not a code list or a limit.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, "Impulsfolge (Durchflussmesseinrichtung)", "Liter/n", false)]
    [Description("2")]
    public double? Impulsfolge { get; set; }

    /// <summary>
    /// The description starts with the sample 100. It also says to leave the field empty when
    /// ArtDerDesinfektion is 1 (UV) or 6 (Thermisch).
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(6, "Inhalt Dosiergebinde/-behälter", "Liter", false)]
    [Description("100 Feld nicht verwenden bei Desinfektion mit UV und Thermisch")]
    public double? InhaltDosiergebinde { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(7, "Durchflussmesseinrichtung", false)]
    [Description("0= Nein, 1= Ja, 2 = optional")]
    public int? Durchflussmesseinrichtung { get; set; }

    /// <summary>
    /// UV-only field, so it only applies when ArtDerDesinfektion is 1. The leading "1,2" in the
    /// description is a sample written with a decimal comma.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(8, "Max. Durchflussleistung (Bestrahlungsdosis 400 Joule/m²)", "m³/h", false)]
    [Description("1,2 Feld verwenden nur bei Desinfektion mit UV")]
    public double? MaxDurchflussleistung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(9, "Min. UV-Transmission (nach 10mm) bezogen auf max. Durchflussleistung", "%", false)]
    [Description("96 Feld verwenden nur bei Desinfektion mit UV")]
    public double? MinUvTransmission { get; set; }

    /// <summary>
    /// The description gives the sample 8.000 hours with a dot as the thousands separator, not a
    /// decimal value of eight.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(10, "Max. Strahlernutzungsdauer", "h", false)]
    [Description("8.000 (ca. 1Jahr) Feld verwenden nur bei Desinfektion mit UV")]
    public double? MaxStrahlernutzungsdauer { get; set; }

    /// <summary>
    /// Unlike the other quantities in this record, the lamp count is an int?, so only whole numbers
    /// can be held.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(11, "Anzahl Strahler", "Stück", false)]
    [Description("Feld verwenden nur bei Desinfektion mit UV")]
    public int? AnzahlStrahler { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(12, "Strahlerleistung pro Strahler", "W", false)]
    [Description("Feld verwenden nur bei Desinfektion mit UV")]
    public double? StrahlerleistungProStrahler { get; set; }

    /// <summary>
    /// A 0/1 flag for the UV monitoring system, and like fields 8 to 12 it is meant only for UV
    /// units.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(13, "UV-Überwachungssystem", false)]
    [Description("0= Nein, 1= Ja Feld verwenden nur bei Desinfektion mit UV")]
    public int? Uv { get; set; }

    /// <summary>
    /// Nullable so that the field can stay empty ("Unbesetzt") when the dosing medium does not
    /// outgas.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(14, "Automatische Entlüftungseinrichtung (Verwendung nur bei ausgasenden Dosiermedien)", false)]
    [Description("0= Nein, 1= Ja, Unbesetzt, falls nicht zutreffend")]
    public int? AutomatischeEntlüftungseinrichtung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(15, "Schrittmotor", false)]
    [Description("0= Nein, 1= Ja, 2 = optional Unbesetzt, falls nicht zutreffend")]
    public int? Schrittmotor { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(16, "Störmeldung", false)]
    [Description("0= Nein, 1= Ja, 2 = optional")]
    public int? Störmeldung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(17, "Leermeldung", false)]
    [Description("0= Nein, 1= Ja, Feld nicht verwenden bei Desinfektion mit UV und Thermisch")]
    public int? Leermeldung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(18, "Automatische Absperreinrichtung", false)]
    [Description("0= Nein, 1= Ja, Feld verwenden nur bei Desinfektion mit UV")]
    public int? AutomatischeAbsperreinrichtung { get; set; }
}
