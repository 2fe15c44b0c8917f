/*
 * Maps the 710.20 ozone system record onto nullable numeric and text properties for fields 3 to
 * 10, with units carried in the display-name attributes. Construction and field parsing are handed
 * to Vdi3805RecordIndexed.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records;

[VdiRecord(17, "710.20", "Wasserbehandlung/Ozonanlage (710.20)", "700", false, false)]
public class WasserbehandlungOzonanlage : Vdi3805RecordIndexed
{
    public WasserbehandlungOzonanlage(Vdi3805Library vdi3805Library, string originalData,
                                      VdiRecordInformation recordInformation)
        : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// Returns null when the base parent is missing or is not a VentilGrunddaten.
    /// </summary>
    [Browsable(false)]
    public VentilGrunddaten? ParentRecord => base.ParentRecord as VentilGrunddaten;

    /// <summary>
    /// Forms an inlet pressure range with MaxEingangbetriebsdruck. No ordering between the two is
    /// enforced.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, "Min. Eingangbetriebsdruck", "1,0 · 105 Pa", false)]
    [Description("Anmerkung: (für Wasserbehandlung entspricht min. Fließdruck des unbehandelten Wassers)")]
    public double? MinEingangbetriebsdruck { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(4, "Max. Eingangbetriebsdruck", "1,0 · 105 Pa", false)]
    [Description("Anmerkung: (für Wasserbehandlung entspricht max. Eingangsdruck des unbehandelten Wassers)")]
    public double? MaxEingangbetriebsdruck { get; set; }

    /// <summary>
    /// Description values such as "80" and "20" are samples tied to DIN 19627, not bounds that the
    /// property checks.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, "Ozonleistung", "g/h", false)]
    [Description("80 nach DIN 19627")]
    public double? Ozonleistung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(6, "Ozonkonzentration", "g/m³", false)]
    [Description("20 nach DIN 19627")]
    public double? Ozonkonzentration { get; set; }

    /// <summary>
    /// Free text. "Luft" is a sample feed gas, not a fixed value.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(7, "Bezeichnung des Einsatzgas", false)]
    [Description("Luft")]
    public string? BezeichnungDesEinsatzgas { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(8, "Max. rel. Luftfeuchtigkeit", "%", false)]
    [Description("60")]
    public double? MaxRelLuftfeuchte { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(9, "Kühlwasserdurchsatz bei 4-17°C", "l/h", false)]
    [Description("70")]
    public double? KühlwasserdurchsatzBei4 { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(10, "Luftbedarf (nur Ozonerzeugung)", "m³/h", false)]
    [Description("4,0")]
    public double? Luftbedarf { get; set; }
}
