/*
 * Holds the type-specific data of a ring-main fitting as one indexed record below record 700: the
 * flow through the straight passage in l/h and the pressure difference across it in hPa.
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
    "710.11",
    "Daten J / Ringleitungsarmatur (710.11)",
    "700",
    false,
    false
)]
public class TypspezifischeDatenJ : Vdi3805RecordIndexed
{
    [Browsable(false)]
    public VentilGrunddaten ParentRecord => null!;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "Durchfluss im Durchgang", "l/h")]
    [Description("0,0001 bis 999999")]
    public double? DurchflussImDurchgang { get; set; }

    /// <summary>
    /// Unlike the flow field above, this range allows negative values down to -99999.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Druckdifferenz im Durchgang", "hPa")]
    [Description("-99999 bis 99999")]
    public double? DruckdifferenzImDurchgang { get; set; }
}
