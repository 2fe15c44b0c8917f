/*
 * Defines record type 710.05 of sheet 43, one set of dimensions under parent record 700. Each
 * field is a nullable auto-property whose attributes give its category, field index, display name
 * and unit. Null means the field holds no value.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt43.Records
{
  [VdiRecord(blattNummer: 43, recordId: "710.05", description: "Abmessungen (710.05)", parentId: "700")]
  public class Abmessungen : Vdi3805RecordIndexed
  {
    public Abmessungen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// The Description lists codes 1 to 4, but the property is a plain int? with no range check, so
    /// any other number is kept unchanged.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 03, displayName: "Art der Maße")]
    [Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaße; 4 = Installationsmaße")]
    public int? ArtDerMaße { get; set; }

    /// <summary>
    /// Length, width and height are all in millimetres, while Masse at index 07 is in kilograms.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 04, displayName: "Länge", unit: "mm")]
    public double? Länge { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 05, displayName: "Breite", unit: "mm")]
    public double? Breite { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 06, displayName: "Höhe", unit: "mm")]
    public double? Höhe { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 07, displayName: "Masse", unit: "kg")]
    public double? Masse { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 08, displayName: "Beschreibung")]
    public string? Beschreibung { get; set; }
  }
}
