/*
 * Describes accessories that depend on nominal size, pipe and similar values, as one indexed
 * record below record 700. It stores a pipe-material key and name, outside diameter and wall
 * thickness in mm, and links to records of types 300, 400 and 450. ZubehörVektor records name this
 * class as their parent.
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
    "710.07",
    "Zubehör als f(DN, Rohr usw.) (710.07)",
    "700",
    false,
    false
)]
public class ZubehörAlsF : Vdi3805RecordIndexed
{
    /// <inheritdoc />
    protected override void InitializeProperties()
    {
        // Only calls the base initialization and adds no setup of its own.
        base.InitializeProperties();
    }

    [Browsable(false)]
    public VentilGrunddaten ParentRecord => null!;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "Kennung Rohrmaterial")]
    [Description("siehe Hinweis VDI 3805 Blatt 17")]
    public string? KennungRohrmaterial { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(4, "Bezeichnung Rohrmaterial")]
    public string? BezeichnungRohrmaterial { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(5, "Außendurchmesser Rohr", "mm")]
    public double? AußendruchmesserRohr { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(6, "Rohrwanddicke", "mm")]
    public double? Rohrwanddicke { get; set; }

    /// <summary>
    /// A RecordLink with a private setter, so outside code cannot assign the link directly;
    /// Index400 and Index450 are built the same way.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(7, "Index Anschlussart aus Satzart 300")]
    public RecordLink? Index300 { get; private set; }

    [Category("Satzdaten")]
    [VdiDisplayName(8, "Index Gehäusewerkstoff aus Satzart 400")]
    public RecordLink? Index400 { get; private set; }

    [Category("Satzdaten")]
    [VdiDisplayName(9, "Index Oberfläche aus Satzart 450")]
    public RecordLink? Index450 { get; private set; }
}
