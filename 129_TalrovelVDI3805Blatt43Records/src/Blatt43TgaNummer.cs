/*
 * Extends the shared TGA-number record as record type 800 of sheet 43, under parent 110. It reads
 * two record indexes from fixed positions and uses them to look up the matching 710.01 and 710.02
 * records through Produktelementdaten. All four members are hidden from property grids.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt43.Records
{
  [VdiRecord(blattNummer: 43, recordId: "800", description: "TGA-Nummer (800)", parentId: "110", required: true)]
  public class Blatt43TgaNummer : TgaNummer
  {
    public Blatt43TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// The two spans are adjacent: 53 plus 5 gives 58, where the pressure-station index begins.
    /// </summary>
    [Browsable(false)]
    public int? MembranDruckausdehnungsgefäße_Index => GetRecordIndex(startIndex: 53, count: 05);

    [Browsable(false)]
    public int? Druckhaltestationen_Index => GetRecordIndex(startIndex: 58, count: 05);

    /// <summary>
    /// Because this is an expression-bodied property, the lookup runs again on every read, and no
    /// result is cached here.
    /// </summary>
    [Browsable(false)]
    public MembranDruckausdehnungsgefäße? MembranDruckausdehnungsgefäße => GetIndexedRecord<MembranDruckausdehnungsgefäße>(parent: Produktelementdaten, index: MembranDruckausdehnungsgefäße_Index, satzArt: "710.01");

    [Browsable(false)]
    public Druckhaltestationen? Druckhaltestationen => GetIndexedRecord<Druckhaltestationen>(parent: Produktelementdaten, index: Druckhaltestationen_Index, satzArt: "710.02");
  }
}
