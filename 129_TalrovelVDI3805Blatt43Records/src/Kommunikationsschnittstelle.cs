/*
 * Defines record type 710.41 of sheet 43, under parent record 700. It records which communication
 * interface a product offers to a higher-level control system, plus an optional text description.
 * Both fields are nullable.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt43.Records
{
  [VdiRecord(blattNummer: 43, recordId: "710.41", description: "Kommunikationsschnittstelle (710.41)", parentId: "700")]
  public class Kommunikationsschnittstelle : Vdi3805RecordIndexed
  {
    public Kommunikationsschnittstelle(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// The Description lists codes 0 to 14 and 99. The value is a plain int? without a range check,
    /// so an unlisted code such as 50 is kept as given.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 03, displayName: "Kommunikationsschnittstelle zum übergeordneten Leitsystem")]
    [Description("0 = keine; 1 = RS485; 2 = BACnet; 3 = LON; 4 = KNX/EIB; 5 = MP; 6 = M-Bus; 7 = Modbus; 8 = EnOcean; 9 = Z-Ware; 10 = CAN-Bus; 11 = ZigBee; 12 = PL-Link; 13 = Funkanbindung; 14 = TCP/IP; 99 = Sonstige")]
    public int? KommunikationsschnittstelleZumÜbergeordnetenLeitsystem { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 04, displayName: "Beschreibung der Schnittstelle")]
    public string? BeschreibungDerSchnittstelle { get; set; }
  }
}
