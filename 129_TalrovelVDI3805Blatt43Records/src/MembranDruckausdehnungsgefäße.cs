/*
 * Defines record type 710.01 of sheet 43, under parent record 700. It holds the factory
 * pre-pressure in kPa and a description, both nullable.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt43.Records
{
  [VdiRecord(blattNummer: 43, recordId: "710.01", description: "Membran-Druckausdehnungsgefäße (710.01)", parentId: "700")]
  public class MembranDruckausdehnungsgefäße : Vdi3805RecordIndexed
  {
    public MembranDruckausdehnungsgefäße(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// Blatt43TgaNummer reaches this record through the index at positions 53 to 57.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 03, displayName: "werkseitiger Vordruck", unit: "kPa")]
    public double? WerkseitigerVordruck { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 04, displayName: "Beschreibung")]
    public string? Beschreibung { get; set; }
  }
}
