/*
 * Maps the 710.71 accessory vector record, which links an accessory entry to a record of type 900
 * with a multiplier and an optional/fixed marker. Unlike the 710.18–710.23 records, its attribute
 * names "710.07" and its parent is cast to ZubehörAlsF.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt17.Records;

[VdiRecord(17, "710.71", "Zubehörvektor (710.71)", "710.07", false, false)]
public class ZubehörVektor : Vdi3805RecordIndexed
{
    public ZubehörVektor(Vdi3805Library vdi3805Library, string originalData,
                         VdiRecordInformation recordInformation)
        : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// Creates the link to type 900 before the base initialization runs, so it already exists
    /// during that call. Index900 stays null until this method has run.
    /// </summary>
    protected override void InitializeProperties()
    {
        Index900 = new RecordLink("900", this);

        base.InitializeProperties();
    }

    [Browsable(false)]
    public ZubehörAlsF? ParentRecord => base.ParentRecord as ZubehörAlsF;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "Index auf Satzart 900 (Zubehör)", false)]
    [Description("1 bis 2147483647")]
    public RecordLink Index900 { get; private set; } = default!;

    /// <summary>
    /// The range in the description is not checked here, so any double or null can be set.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Multiplikator je Armatur bzw. Baugruppe", false)]
    [Description("1 bis 2147483647")]
    public double? Multiplikator { get; set; }

    /// <summary>
    /// Per its description, "o" marks the accessory as optional and "f" as fixed. Any string is
    /// accepted.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, "Kennung", false)]
    [Description("o=optional; f=fest")]
    public string? Kennung { get; set; }
}
