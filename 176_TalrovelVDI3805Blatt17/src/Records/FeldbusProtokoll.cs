/*
 * Maps one VDI 3805 Blatt 17 record of type 710.22 onto typed properties. The constructor passes
 * the raw line and record metadata to Vdi3805RecordIndexed, and the attributes give the shared
 * framework each field's position, display text and code list.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records;

[VdiRecord(17, "710.22", "Feldbus Protokoll (710.22)", "700", false, false)]
public class FeldbusProtokoll : Vdi3805RecordIndexed
{
    public FeldbusProtokoll(Vdi3805Library vdi3805Library, string originalData,
                            VdiRecordInformation recordInformation)
        : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// Gives the base parent a typed view. The as-cast returns null when there is no parent or when
    /// the parent is not a VentilGrunddaten.
    /// </summary>
    [Browsable(false)]
    public VentilGrunddaten? ParentRecord => base.ParentRecord as VentilGrunddaten;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "Feldbus Protokoll", false)]
    [Description("0 = keines, 1 = BACnet MS/TP, 2 = Modbus RTU, 3 = BACnet IP, 4 = Modbus TCP, 5 = MP-Bus, 6 = KNX, 7 = Cloud-Einbindung , 8 = CANopen, 99 = sonstige")]
    public int? Protokoll { get; set; }

    /// <summary>
    /// Per its description, field 4 only matters when field 3 (Protokoll) is 99. This class accepts
    /// any text regardless.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Beschreibung Feldbus Protokoll", false)]
    [Description("Wenn lfd. Nr. 3 = 99")]
    public string? BeschreibungFeldbusProtokoll { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(5, "Zertifizierung vorhanden", false)]
    [Description("0 = nein, 1 = BTL, 2 = KNX")]
    public int? ZertifizierungVorhanden { get; set; }
}
