/*
 * Holds the type-specific settings of an overflow valve as one indexed record below record 700:
 * outlet pressure in bar, a numeric setting and a number of steps.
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
    "710.09",
    "Daten H / Überströmventil (710.09)",
    "700",
    false,
    false
)]
public class TypspezifischeDatenH : Vdi3805RecordIndexed
{
    [Browsable(false)]
    public VentilGrunddaten ParentRecord => null!;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "ausgangsseitiger Druck", "bar")]
    [Description("0,0 bis 99,0 standardmäßig Druck gegen Atmosphäre")]
    public double? AusgangsseitigerDruck { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(4, "Einstellung numerisch")]
    public double? EinstellungNumerisch { get; set; }

    /// <summary>
    /// Stored as a double although it counts steps; null lets the field stay empty, which the
    /// description allows besides 0,0 to 10000,0.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, "Zahl der Schritte")]
    [Description("leer oder 0,0 bis 10000,0")]
    public double? ZahlDerSchritte { get; set; }
}
