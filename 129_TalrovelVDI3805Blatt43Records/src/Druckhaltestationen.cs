/*
 * Defines record type 710.02 of sheet 43, which describes a pressure-maintaining station under
 * parent record 700. It holds fourteen nullable fields at indexes 03 to 16: a coded station type,
 * output, pressure and temperature limits, electrical data, a sound level and several 0/1 feature
 * flags. The properties are plain auto-properties, so values are stored exactly as set and each
 * can be null.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt43.Records
{
  [VdiRecord(blattNummer: 43, recordId: "710.02", description: "Druckhaltestationen (710.02)", parentId: "700")]
  public class Druckhaltestationen : Vdi3805RecordIndexed
  {
    public Druckhaltestationen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// The Description lists codes 1 to 3 (compressor, pump, external). The field is an int? with
    /// no range check.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 03, displayName: "Art der Druckhaltung")]
    [Description("1 = Kompressor; 2 = Pumpe; 3 = extern")]
    public int? ArtDerDruckhaltung { get; set; }

    /// <summary>
    /// Together with index 05, this forms a heat-generator output range in kW. The class does not
    /// check that the minimum is at most the maximum.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 04, displayName: "minimal abzusichernde Wärmeerzeuger-leistung", unit: "kW")]
    public double? MinimalAbzusicherndeWärmeerzeuger { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 05, displayName: "maximal abzusichernde Wärmeerzeuger-leistung", unit: "kW")]
    public double? MaximalAbzusicherndeWärmeerzeuger { get; set; }

    /// <summary>
    /// The minimum and maximum working pressures at indexes 06 and 07 are in kPa and, like the
    /// other pairs, are not compared against each other here.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 06, displayName: "minimal Arbeitsdruck der Druckhaltung", unit: "kPa")]
    public double? MinimalArbeitsdruckDerDruckhaltung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 07, displayName: "maximal Arbeitsdruck der Druckhaltung", unit: "kPa")]
    public double? MaximalArbeitsdruckDerDruckhaltung { get; set; }

    /// <summary>
    /// This is free text rather than a code, so formats such as 3/N/PE400V are stored as strings
    /// without being parsed.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 08, displayName: "elektrischer Anschluss")]
    [Description("z. B. 1/N/PE230V oder 2/N/PE400V oder 3/N/PE400V")]
    public string? ElektrischerAnschluss { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 09, displayName: "maximal elektrische Anschlussleistung", unit: "kW")]
    public double? MaximalElektrischeAnschlussleistung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 10, displayName: "Schallleistungspegel", unit: "db(A)")]
    public double? Schallleistungspegel { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 11, displayName: "minimal zulässige Umgebungstemperatur", unit: "°C")]
    public double? MinimalZulässigeUmgebungstemperatur { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 12, displayName: "maximal zulässige Umgebungstemperatur", unit: "°C")]
    public double? MaximalZulässigeUmgebungstemperatur { get; set; }

    /// <summary>
    /// This count is separate from the reserve flag at index 14, which is a 0/1 code rather than a
    /// number of units.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 13, displayName: "Anzahl der Pumpen/Kompressoren")]
    public int? AnzahlDerPumpenKompressoren { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 14, displayName: "mit Reserve-Pumpe/-Kompressor")]
    [Description("0 = ohne; 1 = mit")]
    public int? MitReserve { get; set; }

    /// <summary>
    /// Nachspeisung and Entgasung each use 0 for without and 1 for with, stored as int?.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 15, displayName: "Nachspeisung")]
    [Description("0 = ohne Nachspeisung; 1 = mit Nachspeisung")]
    public int? Nachspeisung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 16, displayName: "Entgasung")]
    [Description("0 = ohne Entgasung; 1 = mit Entgasung")]
    public int? Entgasung { get; set; }
  }
}
