/*
 * Defines record type 710.03 of sheet 43, which states what a product under parent record 700 is
 * used for. Its three nullable fields are tagged with field indexes 03 to 05. The coded values are
 * kept as plain integers.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt43.Records
{
  [VdiRecord(blattNummer: 43, recordId: "710.03", description: "Anwendungsbereiche (710.03)", parentId: "700")]
  public class Anwendungsbereiche : Vdi3805RecordIndexed
  {
    public Anwendungsbereiche(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 03, displayName: "Anwendung")]
    [Description("1 = Heizungsanlagen; 2 = Solaranlagen; 3 = Kühlanlagen; 4 = Trinkwasseranlagen; 5 = Brauchwasseranlagen; 99 = sonstige")]
    public int? Anwendung { get; set; }

    /// <summary>
    /// Per its Description, this field only matters when Anwendung (field 3) is 99, but nothing in
    /// this class enforces that.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 04, displayName: "Beschreibung der Anwendung")]
    [Description("wenn Wert lfd. Nr. 3 = 99")]
    public string? BeschreibungDerAnwendung { get; set; }

    /// <summary>
    /// This is a 0/1 flag stored as int?, so null means the flag was not given.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 05, displayName: "mit Druckerhöhungsanlage")]
    [Description("0 = ohne; 1 = mit")]
    public int? MitDruckerhöhungsanlage { get; set; }
  }
}
