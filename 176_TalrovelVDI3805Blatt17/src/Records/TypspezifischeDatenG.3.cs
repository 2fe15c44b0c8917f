/*
 * Holds the type-specific data of a measuring device as one indexed record below record 700. It
 * stores pressure-loss and pressure-measuring ranges in bar, flow speeds in m/s, flow rates in
 * m³/h, two coded fields and a free-text output description. Each property maps through
 * VdiDisplayName to a field number starting at 3. All properties are nullable, so any field can
 * stay empty.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Interfaces;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Records.RecordProperties;
using Talrovel.VDI3805.Validation;

namespace Talrovel.VDI3805.Blatt17.Records;

[VdiRecord(
    17,
    "710.08",
    "Daten G / Messeinrichtungen (710.08)",
    "700",
    false,
    false
)]
public class TypspezifischeDatenG : Vdi3805RecordIndexed
{
    /// <summary>
    /// Yields null through the null-forgiving operator, so the property gives no parent instance;
    /// its type names the parent record class.
    /// </summary>
    [Browsable(false)]
    public VentilGrunddaten ParentRecord => null!;

    /// <summary>
    /// The description gives the range only as text with a decimal comma; the auto-property setter
    /// accepts any double, negatives included.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, "minimaler Druckverlust", "bar")]
    [Description("0,00 bis 99999,00")]
    public double? MinimalerDruckverlust { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(4, "maximaler Druckverlust", "bar")]
    [Description("0,00 bis 99999,00")]
    public double? MaximalerDruckverlust { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(5, "Druckmessbereich von", "bar")]
    [Description("0,00 bis 99999,00")]
    public double? DruckmessbereichVon { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(6, "Druckmessbereich bis", "bar")]
    [Description("0,00 bis 99999,00")]
    public double? DruckmessbereichBis { get; set; }

    /// <summary>
    /// The lfd. Nr. 3 in the display name is field 3 of this record, MinimalerDruckverlust; field 8
    /// likewise refers to field 4, MaximalerDruckverlust.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(7, "minimale Fließgeschwindigkeit (bezogen auf lfd. Nr. 3)", "m/s")]
    [Description("0,00 bis 99,00")]
    public double? MinimaleFließgeschwindigkeit { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(8, "maximale Fließgeschwindigkeit (bezogen auf lfd. Nr. 4)", "m/s")]
    [Description("0,00 bis 99,00")]
    public double? MaximaleFließgeschwindigkeit { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(9, "minimaler Durchfluss", "m³/h")]
    [Description("0,00 bis 99999,00")]
    public double? MinimalerDurchfluss { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(10, "maximaler Durchfluss", "m³/h")]
    [Description("0,00 bis 99999,00")]
    public double? MaximalerDurchfluss { get; set; }

    /// <summary>
    /// Holds a code rather than a quantity; the description points to a table for what each number
    /// means, and Einbaulage below works the same way.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(11, "Messanzeige")]
    [Description("1 bis 999 (siehe VDI 3805 Blatt 17 - Tabelle 5)")]
    public int? Messanzeige { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(12, "Einbaulage")]
    [Description("1 bis 999 (siehe VDI 3805 Blatt 17 - Tabelle 6)")]
    public int? Einbaulage { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(13, "Messwert-Ausgang")]
    [Description("z.B. Rechteckfrequenz 0/5 VDC, Stromausgang (4..20) mA")]
    public string? MesswertAusgang { get; set; }
}
