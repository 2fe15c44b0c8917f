/*
 * Maps the 710.19 filtration record onto nullable properties for fields 3 to 24. Several fields
 * depend on others: field 4 names the filter type when the codes in field 3 do not fit, and field
 * 8's amount is read in the unit chosen by field 7. The mechanical protective filter has its own
 * group of fields, 20 to 24. None of these dependencies are enforced here; Vdi3805RecordIndexed
 * handles construction from the raw data.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records;

[VdiRecord(17, "710.19", "Wasserbehandlung/Filtration (710.19)", "700", false, false)]
public class WasserbehandlungFiltration : Vdi3805RecordIndexed
{
    public WasserbehandlungFiltration(Vdi3805Library vdi3805Library, string originalData,
                                      VdiRecordInformation recordInformation)
        : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// Typed parent accessor that returns null unless the base parent is a VentilGrunddaten.
    /// </summary>
    [Browsable(false)]
    public VentilGrunddaten? ParentRecord => base.ParentRecord as VentilGrunddaten;

    /// <summary>
    /// The code list runs 1–3 and then 5–10, so a value of 4 has no listed meaning.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, "Art der Filtration", false)]
    [Description("1=Eisenfilter, 2=Nitratfilter, 3=Entsäuerungsanlage, 5=Mehrschichtfilter, 6=Aktiv Kohlefilter, 7=Membranfilteration, 8=Manganfilteration, 9=sonstiges, 10=Mechanischer Filter (Schutzfilter)")]
    public int? ArtDerFiltration { get; set; }

    /// <summary>
    /// Free-text name used when none of the codes in field 3 describes the filter.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Bezeichnung der Filtrationsart", false)]
    [Description("Wenn lft. Nr.3 nicht zutreffend ist dies Feld zu füllen")]
    public string? BezeichnungDerFiltrationsart { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(5, "Bezeichnung Steuerventil", false)]
    [Description("1= Zentralsteuerventil, 2= Einzelventile, Unbesetzt, falls nicht zutreffend")]
    public int? BezeichnungSteuerventil { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(6, "Anzahl Filterbehälter", "Stück", false)]
    [Description("Unbesetzt, falls nicht zutreffend")]
    public double? AnzahlFilterbehälter { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(7, "Einheiten Filterfüllung", false)]
    [Description("1=Liter, 2=kg, Unbesetzt, falls nicht zutreffend")]
    public int? EinheitenFilterfüllung { get; set; }

    /// <summary>
    /// The amount is read in the unit chosen by EinheitenFilterfüllung. For example, 50 with unit
    /// code 1 means 50 litres, and with code 2 it means 50 kg.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(8, "Filterfüllung", false)]
    [Description("50 Unbesetzt, falls nicht zutreffend")]
    public double? Filterfüllung { get; set; }

    /// <summary>
    /// The sample mixes several fill materials with their own amounts, so it is kept as free text
    /// next to the numeric field 8.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(9, "Beschreibung der Füllung", false)]
    [Description("80 l Calcite / 50 kg Stützkies, Unbesetzt, falls nicht zutreffend")]
    public string? BeschreibungDerFüllung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(10, "Material des Filterbehälters", false)]
    [Description("GFK, nicht rostender Stahl, Unbesetzt, falls nicht zutreffend")]
    public string? MaterialDesFilterbehälters { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(11, "Druckluft Anschluss", false)]
    [Description("0= ohne, 1= mit, Unbesetzt, falls nicht zutreffend")]
    public int? DruckluftAnschluss { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(12, "Druckluft Luftleistung", "l/min.", false)]
    [Description("Unbesetzt, falls nicht zutreffend")]
    public double? DruckluftLuftleistung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(13, "Druckluft Betriebsdruck", "bar", false)]
    [Description("Unbesetzt, falls nicht zutreffend")]
    public double? DruckluftBetriebsdruck { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(14, "Rückspülung Volumenstrom", "m³/h", false)]
    public double? RückspülungVolumenstrom { get; set; }

    /// <summary>
    /// The name leaves out "minimaler Fließdruck" from the display text. "3,0" is a sample pressure
    /// in bar written with a decimal comma.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(15, "Rückspülung (minimaler Fließdruck)", "bar", false)]
    [Description("3,0")]
    public double? Rückspülung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(16, "Rückspülgebläse", false)]
    [Description("0= Nein, 1= Ja, 2 = optional Unbesetzt, falls nicht zutreffend")]
    public int? Rückspülgebläse { get; set; }

    /// <summary>
    /// Min and Max form the inlet pressure range of the untreated water. Both use the same unit
    /// string, and the class does not check that Min is at most Max.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(17, "Min. Eingangbetriebsdruck", "1,0 · 105 Pa", false)]
    [Description("Anmerkung: (für Wasserbehandlung entspricht min. Fließdruck des unbehandelten Wassers)")]
    public double? Min { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(18, "Max. Eingangbetriebsdruck", "1,0 · 105 Pa", false)]
    [Description("Anmerkung: (für Wasserbehandlung entspricht max. Eingangsdruck des unbehandelten Wassers)")]
    public double? Max { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(19, "Rückspülwasser", "m³", false)]
    [Description("Unbesetzt, falls nicht zutreffend")]
    public double? Rückspülwasser { get; set; }

    /// <summary>
    /// First of the fields 20 to 24 that describe the mechanical protective filter, which is code
    /// 10 in ArtDerFiltration.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(20, "Typ Mechanischer Filter (Schutzfilter)", false)]
    [Description("1=Wechselfilter, 2=Rückspülfilter")]
    public int? TypMechanischerFilter { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(21, "Art der Rückspülung", false)]
    [Description("1=Manuell, 2=Automatik integriert, 3=Automatik nachrüstbar, 4=keine")]
    public int? ArtDerRückspülung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(22, "Auslösung der automatischen Rückspülung", false)]
    [Description("1=Zeit, 2=Differenzdruck, 3=Zeit/Differenzdruck, 4=sonstiges")]
    public int? AuslösungDerAutomatischenRückspülung { get; set; }

    /// <summary>
    /// A string because the value may be a single mesh size or a range such as "95-140".
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(23, "Maschenweite der Mechanischer Filter (Schutzfilter)", "µm", false)]
    [Description("z.B. 100 oder 95-140 Einzelwert oder Bereich")]
    public string? MaschenweiteDerMechanischerFilter { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(24, "Material des Filtereinsatzes (Schutzfilter)", false)]
    public string? MaterialDesFiltereinsatzes { get; set; }
}
