/*
 * Lists one accessory entry for a ZubehörAlsF record: a link to a type 900 record, a multiplier
 * per fitting or assembly, and a code for optional or fixed. Its parent code 710.07 matches the
 * record code of ZubehörAlsF.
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
    "710.71",
    "Zubehörvektor (710.71)",
    "710.07",
    false,
    false
)]
public class ZubehörVektor : Vdi3805RecordIndexed
{
    /// <inheritdoc />
    protected override void InitializeProperties()
    {
        base.InitializeProperties();
    }

    [Browsable(false)]
    public ZubehörAlsF ParentRecord => null!;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "Index auf Satzart 900 (Zubehör)")]
    [Description("1 bis 2147483647")]
    public RecordLink? Index900 { get; private set; }

    /// <summary>
    /// The upper bound 2147483647 equals int.MaxValue, yet the value is stored as a double.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Multiplikator je Armatur bzw. Baugruppe")]
    [Description("1 bis 2147483647")]
    public double? Multiplikator { get; set; }

    /// <summary>
    /// A plain string, so the type alone does not limit it to o or f.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, "Kennung")]
    [Description("o=optional; f=fest")]
    public string? Kennung { get; set; }
}
