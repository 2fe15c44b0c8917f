/*
 * Extends the shared geometry cross-reference record as record type 720 of sheet 43, which is
 * required and sits under parent 700. It adds two record links, at field indexes 18 and 19, that
 * point to record types 710.01 and 710.02.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt43.Records
{
  [VdiRecord(blattNummer: 43, recordId: "720", description: "Querverweis Geometrie (720)", parentId: "700", required: true)]
  public class Blatt43QuerverweisGeometrie : QuerverweisGeometrie
  {
    public Blatt43QuerverweisGeometrie(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// Both links are created before the base initialization runs, so they already exist when that
    /// step is reached. Because their setters are private, only this class can replace them.
    /// </summary>
    protected override void InitializeProperties()
    {
      Index710_01 = new RecordLink(recordType: "710.01", parent: this);
      Index710_02 = new RecordLink(recordType: "710.02", parent: this);
      base.InitializeProperties();
    }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 18, displayName: "Indexzeiger auf Satzart 710.01")]
    public RecordLink Index710_01 { get; private set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 19, displayName: "Indexzeiger auf Satzart 710.02")]
    public RecordLink Index710_02 { get; private set; }
  }
}
