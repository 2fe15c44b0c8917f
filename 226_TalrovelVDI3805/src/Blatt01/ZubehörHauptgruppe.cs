using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01;

/// <summary>
/// Satzart 830, Produktebene (VDI 3805 Blatt 1, Seite 53, 2017)
/// </summary>
[VdiRecord(1, "830", "Zubehörhauptgruppe (830)", "110", false, false)]
public class ZubehörHauptgruppe(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Vdi3805RecordIndexed(vdi3805Library, originalData, recordInformation)
{
    #region Motherclass overrides

    /// <summary>
    /// The cast yields null when the base parent is not a ProduktHauptgruppeI, so callers must
    /// handle null even though a parent record exists.
    /// </summary>
    [Browsable(false)]
    public new ProduktHauptgruppeI? ParentRecord => base.ParentRecord as ProduktHauptgruppeI;

    /// <summary>
    /// The link must exist before the base initialisation fills its Index from field 3.
    /// </summary>
    protected override void InitializeProperties()
    {
        IndexzeigerAufSatzart930 = new RecordLink("930", this);
        base.InitializeProperties();
    }

    #endregion Motherclass overrides

    /// <summary>
    /// Indexzeiger auf Satzart 930 (830 - 3)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, "Indexzeiger auf Satzart 930", false), Description(@"Satzart 930 enthält die Zubehör-Auswahl I.")]
    public RecordLink? IndexzeigerAufSatzart930 { get; set; }
}
